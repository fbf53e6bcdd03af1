// The prompt results: status, the keyword typed, and the value.

namespace WELVINIA
{
public class BcadPromptResult
{
    private BcadPromptStatus m_status;
    private string m_stringResult;

    /// <summary>
    /// For every result kind but the string prompt, stringResult is the keyword, which is null when
    /// none was typed.
    /// </summary>
    public BcadPromptResult(BcadPromptStatus status, string stringResult)
    {
        m_status = status;
        m_stringResult = stringResult;
    }

    public BcadPromptStatus Status { get { return m_status; } }

    /// <summary>
    /// The keyword typed when Status is PromptStatusKeyword; the text typed for a string prompt.
    /// </summary>
    public string StringResult { get { return m_stringResult; } }
}

public class BcadPromptStringResult : BcadPromptResult
{
    /// <summary>
    /// A keyword wins over the typed text: keyword "Exit" gives StringResult "Exit", while keyword
    /// null and text "abc" give "abc"; Status tells which one it is.
    /// </summary>
    public BcadPromptStringResult(BcadPromptStatus status, string keyword, string value) : base(status, keyword ?? value)
    {
    }
}

public class BcadPromptDoubleResult : BcadPromptResult
{
    private double m_value;
    /// <summary>
    /// Value is the number the editor wrote back; BcadEditor starts it at 0, so a prompt that ends
    /// without writing one leaves 0 here, and Status tells which case it is.
    /// </summary>
    public BcadPromptDoubleResult(BcadPromptStatus status, string keyword, double value) : base(status, keyword) { m_value = value; }
    public double Value { get { return m_value; } }
}

public class BcadPromptIntegerResult : BcadPromptResult
{
    private int m_value;
    public BcadPromptIntegerResult(BcadPromptStatus status, string keyword, int value) : base(status, keyword) { m_value = value; }
    public int Value { get { return m_value; } }
}

public class BcadPromptPoint3dResult : BcadPromptResult
{
    private BcadPoint3d m_value;
    public BcadPromptPoint3dResult(BcadPromptStatus status, string keyword, BcadPoint3d value) : base(status, keyword) { m_value = value; }
    public BcadPoint3d Value { get { return m_value; } }
}
}
