// BcadEditor: the prompts, which call the native editor interface.

namespace WELVINIA
{
unsafe public partial class BcadEditor
{
    /// <summary>
    /// Each prompt shows its message and keywords; Enter takes the default when one is used, and
    /// the editor asks again for a value outside the limits.
    /// </summary>
    public BcadPromptStringResult GetString(BcadPromptStringOptions options)
    {
        string value = null;
        string keyword = null;
        int status = m_IF->GetString(options.Native(), ref value, ref keyword);
        return new BcadPromptStringResult((BcadPromptStatus)status, keyword, value);
    }

    public BcadPromptDoubleResult GetDouble(BcadPromptDoubleOptions options)
    {
        double value = 0;
        string keyword = null;
        int status = m_IF->GetDouble(options.Native(), ref value, ref keyword);
        return new BcadPromptDoubleResult((BcadPromptStatus)status, keyword, value);
    }

    public BcadPromptIntegerResult GetInteger(BcadPromptIntegerOptions options)
    {
        int value = 0;
        string keyword = null;
        int status = m_IF->GetInteger(options.Native(), ref value, ref keyword);
        return new BcadPromptIntegerResult((BcadPromptStatus)status, keyword, value);
    }

    public BcadPromptPoint3dResult GetPoint3d(BcadPromptPoint3dOptions options)
    {
        double x = 0, y = 0, z = 0;
        string keyword = null;
        int status = m_IF->GetPoint3d(options.Native(), ref x, ref y, ref z, ref keyword);
        return new BcadPromptPoint3dResult((BcadPromptStatus)status, keyword, new BcadPoint3d(x, y, z));
    }

    public void WriteMessage(string message)
    {
        m_IF->WriteMessage(message);
    }
}
}
