/*
 * Sorted one-to-many map plus a comparer that never reports equality. multimap keeps one list per
 * key in SortedDictionary key order, and Add appends to that key's list or creates it.
 */
using System;
using System.Collections.Generic;

namespace AcadLibCs3d
{
    /// <summary>
    /// Turning 0 into 1 makes equal keys compare as greater, so a sorted collection using it keeps
    /// duplicates instead of rejecting them.
    /// </summary>
    public class DuplicateKeyComparer<TKey> : IComparer<TKey>
        where TKey : IComparable
    {
        public int Compare(TKey x, TKey y)
        {
            int result = x.CompareTo(y);
            if (result == 0) return 1;
            else return result;
        }
    }

    public sealed class multimap<TKey, TValue> : SortedDictionary<TKey, List<TValue>>
    {
        public void Add(TKey key, TValue value)
        {
            if (ContainsKey(key))
            {
                this[key].Add(value);
            }
            else
            {
                var val = new List<TValue>();
                val.Add(value);
                base.Add(key, val);
            }
        }
        public multimap()
        {
        }
        /// <summary>
        /// Rebuilds each list through Add, so the copy has its own lists holding the same values.
        /// </summary>
        public multimap(multimap<TKey, TValue> mm)
        {
            foreach( var pair in mm)
            {
                foreach( var value in pair.Value)
                {
                    this.Add(pair.Key, value);
                }
            }
        }
    }
}
