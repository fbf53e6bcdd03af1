// BcadPromptOptions.cs

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using COMMAND;

namespace WELVINIA
{
public partial class BcadPromptOptions: IDisposable
{
    #region プロパティ
    // メッセージ
    private string m_Message;
    public string Message
    {
        set { m_Message = value; }
        get { return m_Message; }
    }
    // getKeyword()で得たキーワードリスト
    private List<Keyword> m_Keywords;
    /// <summary>
    /// The setter replaces the whole list. Assigning null leaves Keywords null, unlike the empty
    /// list the constructor sets up.
    /// </summary>
    public List<Keyword> Keywords
    {
        set { m_Keywords = value; }
        get { return m_Keywords; }
    }
    #endregion

    /// <summary>
    /// Native prompt options this wrapper points at. It is protected so derived classes can reach
    /// it. Here only equality and hashing read it.
    /// </summary>
    protected unsafe PromptOptions* m_ptr;

    #region 比較
    public static unsafe bool operator ==(BcadPromptOptions obj1, BcadPromptOptions obj2)
    {
        // 同オブジェクトなら、true
        if (Object.ReferenceEquals(obj1, obj2))
            return true;

        // どちらかがNULLなら、falseを返す。
        if (Object.ReferenceEquals(obj1, null) || Object.ReferenceEquals(obj2, null))
            return false;

        return (obj1.m_ptr == obj2.m_ptr ? true : false);
    }
    public static bool operator !=(BcadPromptOptions obj1, BcadPromptOptions obj2)
    {
        return !(obj1 == obj2);
    }

    public override unsafe bool Equals(object obj)
    {
        // 同オブジェクトなら、true
        if (Object.ReferenceEquals(this, obj))
            return true;

        BcadPromptOptions target = obj as BcadPromptOptions;
        // The Object cast keeps this a reference check instead of a call back into the class's own
        // == overload.
        if (target == (Object)null)
        {
            GC.KeepAlive(this);
            return false;
        }
        return (m_ptr == target.m_ptr);
    }

    public override unsafe int GetHashCode()
    {
        int ret = ((long)m_ptr).GetHashCode();
        GC.KeepAlive(this);
        return ret;
    }
    #endregion

    /// <summary>
    /// Message starts as an empty string and Keywords as an empty list, so readers can use both
    /// without null checks. The pointer is stored as given.
    /// </summary>
    unsafe public BcadPromptOptions(PromptOptions* ptr)
    {
        m_ptr = ptr;
        m_Message = "";
        m_Keywords = new List<Keyword>();
    }

    /// <summary>
    /// Only keeps the object reachable. The Keyword items in m_Keywords are not disposed here.
    /// </summary>
    private void DisposeManaged()
    {
        GC.KeepAlive(this);
    }

    #region IDisposable メンバ

    /// <summary>
    /// Virtual so derived classes can run their own cleanup first and then call this version.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
            this.DisposeManaged();
    }
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    #endregion
}
}
