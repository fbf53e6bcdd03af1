/*
 * Gives each thread its own instance of _T, created on first use and stored in a static
 * ConcurrentDictionary keyed by the Thread object. Static fields belong to each closed generic
 * type, so every _T has a separate dictionary. Plane reads its tolerance through
 * MultiThreadInsntace<LibCs3dConfig>.kInstance, so a config assigned on one thread has no effect
 * on the others.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace AcadLibCs3d
{
    public class MultiThreadInsntace<_T> where _T : class, new()
    {
        public static ConcurrentDictionary<Thread, _T> m_kInstances = new ConcurrentDictionary<Thread, _T>();

        public static _T kInstance
        {
            get
            {
                var currentThread = Thread.CurrentThread;
                _T instance = null;
                if (m_kInstances.TryGetValue(currentThread, out instance)) return m_kInstances[currentThread];
                // The first read on a thread builds a default _T with its parameterless
                // constructor. Only this thread adds entries under its own key, so TryAdd is
                // expected to succeed.
                var _instance = new _T();
                var ok = m_kInstances.TryAdd(currentThread, _instance);
                if (!ok)
                    throw new Exception("MultiThreadInsntace::kInstance get error");

                return m_kInstances[currentThread];
            }
            set
            {
                var currentThread = Thread.CurrentThread;
                _T instance = null;
                if (m_kInstances.TryGetValue(currentThread, out instance))
                {
                    m_kInstances[currentThread] = value;
                    return;
                }

                // When the thread has no entry yet, a default _T is added first and then replaced
                // by value.
                var _instance = new _T();
                var ok = m_kInstances.TryAdd(currentThread, _instance);
                if (!ok)
                    throw new Exception("MultiThreadInsntace::kInstance get error");

                m_kInstances[currentThread] = value;
            }
        }
    }
}
