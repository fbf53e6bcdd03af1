/*
 * Forwards progress calls to an application-supplied ProgressBarIF, mostly through the shared
 * kInstance. Until SetProgressBarIF is called, or after it is given null, every call does nothing,
 * so library code can report progress whether or not a display is attached.
 */
using System.Windows.Forms;

namespace AcadLibCsUtil
{
    /// <summary>
    /// Implemented by the application that shows the progress; handed in through SetProgressBarIF.
    /// </summary>
    public interface ProgressBarIF
    {
        void ProgressBarIFClear();
        void ProgressBarIFSetPos(ref int pos, int count);
        void ProgressBarIFSetMesage(string msg);
    }

    public class ProgressBar
    {
        ProgressBarIF m_progressBarIF;

        public void SetProgressBarIF(ProgressBarIF progressBarIF)
        {
            m_progressBarIF = progressBarIF;
        }

        public void ProgressBarIFClear()
        {
            if (m_progressBarIF != null)
            {
                m_progressBarIF.ProgressBarIFClear();
            }
        }

        /// <summary>
        /// pos is passed by ref, so the implementation can change the caller's counter directly.
        /// </summary>
        public void ProgressBarIFSetPos(ref int pos, int count) //徐々に増やす場合
        {
            if (m_progressBarIF != null)
            {
                m_progressBarIF.ProgressBarIFSetPos(ref pos, count);
            }
        }

        public void ProgressBarIFSetMesage(string msg)
        {
            if(m_progressBarIF != null)
            {
                m_progressBarIF.ProgressBarIFSetMesage(msg);
            }
        }

        public static ProgressBar kInstance = new ProgressBar();

    }
}
