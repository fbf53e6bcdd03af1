// cli/BgCs/BcadCommandAttribute.cs

using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace WELVINIA
{
/// <summary>
/// AllowMultiple lets one method carry several Name/Exopsed pairs. Inherited = false keeps the
/// attribute from passing to overriding methods.
/// </summary>
[AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = false)]
public class BcadCommandAttribute: Attribute
{
    // Name取得設定プロパティ
    string m_Name;
    public string Name
    {
        get { return m_Name; }
        set { m_Name = value; }
    }
    // 公開取得設定プロパティ
    bool m_Exposed;
    public bool Exopsed
    {
        get { return m_Exposed; }
        set { m_Exposed = value; }
    }

    /// <summary>
    /// MarshalAs U1 records the bool parameter as a one-byte value.
    /// </summary>
    public BcadCommandAttribute(string _Name, [MarshalAs(UnmanagedType.U1)] bool _Exopsed)
    {
        Name = _Name;
        Exopsed = _Exopsed;
    }
}
}
