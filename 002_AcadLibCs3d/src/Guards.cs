/*
 * Restore guards for a using block: each constructor copies a List or multimap, and Dispose clears
 * the caller's instance and refills it from that copy, which undoes any changes made in between.
 */
using System;
using System.Collections.Generic;

namespace AcadLibCs3d
{
    public class RestoreTArr<T> : IDisposable where T : class
    {
        public List<T> m_list;
        public List<T> m_listOrg;

        public RestoreTArr(ref List<T> list)
        {
            m_list = list;
            m_listOrg = new List<T>(list);
        }
        public void Dispose()
        {
            // Refilling in place keeps the caller's object, so every reference to it sees the
            // restored contents; element objects are shared, not copied.
            m_list.Clear();

            foreach (T t in m_listOrg)
            {
                m_list.Add(t);
            }
        }
    }
	public class RestoreTMultimap<_I, _II> : IDisposable
	{
		public multimap<_I, _II> m_list;
		public multimap<_I, _II> m_listOrg;
		public RestoreTMultimap(ref multimap<_I, _II> list)
		{
			m_list = list;
			m_listOrg = new multimap<_I, _II>(list);
		}
		public void Dispose()
		{
			m_list.Clear();

			foreach (var pair in m_listOrg) {
				foreach (var t in pair.Value) {
					m_list.Add(pair.Key, t);
				}
			}
		}
	}

}
