// BcadUtility: the members that call the native utility interface.

namespace WELVINIA
{
unsafe public partial class BcadUtility
{
    /// <summary>
    /// Writes a line on the prompt line.
    /// </summary>
    public void BcadPrompt(string msg) { m_IF->Prompt(msg); }

    public void ProgressBarSetMessage(string msg) { m_IF->ProgressBarSetMessage(msg); }

    /// <summary>
    /// Positions outside 0..max are passed on as they are.
    /// </summary>
    public void ProgressBarSetPos(int pos, int max) { m_IF->ProgressBarSetPos(pos, max); }

    public void ProgressBarClear() { m_IF->ProgressBarClear(); }
}
}
