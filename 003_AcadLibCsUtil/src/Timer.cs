/*
 * Measures elapsed milliseconds from construction. Stop restarts the Stopwatch without resetting
 * it, so each Stop returns the running total, e.g. 100 and then 250, not the time since the
 * previous Stop.
 */
using System.Diagnostics; //Stopwatch

namespace AcadLibCsUtil
{
    public class Timer
    {
        readonly Stopwatch m_sw;

        public void Start()
        {
            m_sw.Start();
        }

        public long Stop()
        {
            m_sw.Stop();
            long result = m_sw.ElapsedMilliseconds;
            Start();
            return result;
        }

        public Timer()
        {
            m_sw = new Stopwatch();
            Start();
        }
    }
}
