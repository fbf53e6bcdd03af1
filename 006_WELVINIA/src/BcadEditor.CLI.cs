// BcadEditorCLI.cs

using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using BCADIF;

namespace WELVINIA
{

public partial class BcadEditor : IDisposable
{
    /// <summary>
    /// Native editor interface given at construction. It is the only state that equality and
    /// hashing read.
    /// </summary>
    private unsafe BcadEditorIF* m_IF;

    public unsafe BcadEditor(BcadEditorIF* IF)
    {
        m_IF = IF;
    }

    #region 比較
    public static unsafe bool operator ==(BcadEditor obj1, BcadEditor obj2)
    {
        // 同オブジェクトなら、true
        if (Object.ReferenceEquals(obj1, obj2))
            return true;

        // どちらかがNULLなら、falseを返す。
        if (Object.ReferenceEquals(obj1, null) || Object.ReferenceEquals(obj2, null))
            return false;

        return (obj1.m_IF == obj2.m_IF ? true : false);
    }
    public static bool operator !=(BcadEditor obj1, BcadEditor obj2)
    {
        return !(obj1 == obj2);
    }

    public override unsafe bool Equals(object obj)
    {
        // 同オブジェクトなら、true
        if (Object.ReferenceEquals(this, obj))
            return true;

        BcadEditor target = obj as BcadEditor;
        // The Object cast keeps this a reference check instead of a call back into the class's own
        // == overload.
        if (target == (Object)null)
        {
            GC.KeepAlive(this);
            return false;
        }
        return (m_IF == target.m_IF);
    }

    public override unsafe int GetHashCode()
    {
        // Hashes the address widened to long, so equal pointers give equal hashes, as Equals
        // requires.
        int ret = ((long)m_IF).GetHashCode();
        GC.KeepAlive(this);
        return ret;
    }
    #endregion

    #region IDisposable メンバ

    /// <summary>
    /// Managed cleanup runs only when disposing is true, which is the path Dispose() takes. A call
    /// with false does nothing here.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
            this.DisposeManaged();
    }
    public void Dispose()
    {
        this.Dispose(true);
        // After Dispose(true), SuppressFinalize takes the object off the finalization queue, so no
        // finalizer pass runs cleanup again.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
    #endregion

    /// <summary>
    /// Empty, so Dispose releases nothing, and m_IF keeps its value afterwards.
    /// </summary>
    private void DisposeManaged()
    {
    }
}
}
