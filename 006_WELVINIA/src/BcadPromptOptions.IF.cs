// The prompt options: what each kind of prompt takes besides the message and keywords.

using System.Collections.Generic;
using COMMAND;

namespace WELVINIA
{
public partial class BcadPromptOptions
{
    /// <summary>
    /// The native options with the message and keywords set, for the editor to prompt with.
    /// </summary>
    internal unsafe PromptOptions* Native()
    {
        // Each call rebuilds the keyword pairs, key then description, from the current Keywords
        // and writes the message and keywords onto the same native options again, so changes made
        // between prompts reach the next prompt.
        List<KeyValuePair<string, string>> keywords = new List<KeyValuePair<string, string>>();
        foreach (Keyword keyword in Keywords)
        {
            keywords.Add(new KeyValuePair<string, string>(keyword.m_key, keyword.m_description));
        }
        m_ptr->SetMessage(Message);
        m_ptr->SetKeywords(keywords);
        return m_ptr;
    }
}

public partial class BcadPromptStringOptions
{
    /// <summary>
    /// The flag and the value are kept here as well as on the native side, since every SetDefault
    /// call needs both of them.
    /// </summary>
    private bool m_useDefaultValue;
    private string m_defaultValue = "";

    public unsafe BcadPromptStringOptions() : base(PromptOptions.Create())
    {
    }

    public unsafe bool UseDefaultValue
    {
        get { return m_useDefaultValue; }
        // Each setter sends the flag and the value together, so the order of setting does not
        // matter: DefaultValue = "x" with the flag off sends (false, "x"), and then
        // UseDefaultValue = true sends (true, "x").
        set { m_useDefaultValue = value; m_ptr->SetDefault(m_useDefaultValue, m_defaultValue); }
    }

    public unsafe string DefaultValue
    {
        get { return m_defaultValue; }
        set { m_defaultValue = value; m_ptr->SetDefault(m_useDefaultValue, m_defaultValue); }
    }

    public static bool operator ==(BcadPromptStringOptions obj1, BcadPromptStringOptions obj2)
    {
        // Casting obj2 makes the call resolve to the comparison for BcadPromptOptions rather than
        // back to this operator, which would call itself without end.
        return obj1 == (BcadPromptOptions)obj2;
    }
}

public class BcadPromptDoubleOptions : BcadPromptOptions
{
    private bool m_useDefaultValue;
    private double m_defaultValue;
    /// <summary>
    /// The limits start at the whole range of the type, so no value is refused for its size until a
    /// limit is set.
    /// </summary>
    private double m_lowerLimit = double.MinValue;
    private double m_upperLimit = double.MaxValue;

    public unsafe BcadPromptDoubleOptions() : base(PromptOptions.Create())
    {
    }

    public unsafe bool UseDefaultValue
    {
        get { return m_useDefaultValue; }
        set { m_useDefaultValue = value; m_ptr->SetDefault(m_useDefaultValue, m_defaultValue); }
    }

    public unsafe double DefaultValue
    {
        get { return m_defaultValue; }
        set { m_defaultValue = value; m_ptr->SetDefault(m_useDefaultValue, m_defaultValue); }
    }

    /// <summary>
    /// The editor refuses values below LowerLimit and asks again.
    /// </summary>
    public unsafe double LowerLimit
    {
        get { return m_lowerLimit; }
        // Both limits go to the native options on every change; the one not being set keeps its
        // last value.
        set { m_lowerLimit = value; m_ptr->SetLimits(m_lowerLimit, m_upperLimit); }
    }
}

public class BcadPromptIntegerOptions : BcadPromptOptions
{
    private bool m_useDefaultValue;
    private int m_defaultValue;
    private int m_lowerLimit = int.MinValue;
    private int m_upperLimit = int.MaxValue;

    public unsafe BcadPromptIntegerOptions() : base(PromptOptions.Create())
    {
    }

    public unsafe bool UseDefaultValue
    {
        get { return m_useDefaultValue; }
        set { m_useDefaultValue = value; m_ptr->SetDefault(m_useDefaultValue, m_defaultValue); }
    }

    public unsafe int DefaultValue
    {
        get { return m_defaultValue; }
        set { m_defaultValue = value; m_ptr->SetDefault(m_useDefaultValue, m_defaultValue); }
    }

    public unsafe int LowerLimit
    {
        get { return m_lowerLimit; }
        // Setting LowerLimit = 1 on fresh options sends (1, int.MaxValue).
        set { m_lowerLimit = value; m_ptr->SetLimits(m_lowerLimit, m_upperLimit); }
    }

    public unsafe int UpperLimit
    {
        get { return m_upperLimit; }
        set { m_upperLimit = value; m_ptr->SetLimits(m_lowerLimit, m_upperLimit); }
    }
}

public class BcadPromptPoint3dOptions : BcadPromptOptions
{
    private bool m_useDefaultValue;
    private BcadPoint3d m_defaultValue = new BcadPoint3d();

    public unsafe BcadPromptPoint3dOptions() : base(PromptOptions.Create())
    {
    }

    public unsafe bool UseDefaultValue
    {
        get { return m_useDefaultValue; }
        // The native side takes the point as an array of x, y and z.
        set { m_useDefaultValue = value; m_ptr->SetDefault(m_useDefaultValue, new double[] { m_defaultValue.x, m_defaultValue.y, m_defaultValue.z }); }
    }

    public unsafe BcadPoint3d DefaultValue
    {
        get { return m_defaultValue; }
        set { m_defaultValue = value; m_ptr->SetDefault(m_useDefaultValue, new double[] { m_defaultValue.x, m_defaultValue.y, m_defaultValue.z }); }
    }
}
}
