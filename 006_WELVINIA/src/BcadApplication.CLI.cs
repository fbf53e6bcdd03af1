// BcadApplicationCLI.cs

using System;
using System.Runtime.ExceptionServices;
using System.Runtime.CompilerServices;
using WELVINIA;
using BCADIF;

namespace WELVINIA
{
unsafe public partial class BcadApplication
{
    /// <summary>
    /// Collection that Find walks through its Items property, so it must be assigned before Find is
    /// called.
    /// </summary>
    private BcadDocuments m_bcadDocuments;
    // COM IF
    public unsafe BcadApplicationIF* m_IF;

    // 唯一のインスタンス
    public static BcadApplication kInstance = null;

    /// <summary>
    /// Linear search for the document wrapper whose m_docIF equals the given pointer. The first
    /// match is returned, or null when none matches. The match is by address only, not by content.
    /// </summary>
    protected BcadDocument Find(BcadDocumentIF* IF)
    {
        foreach (BcadDocument item in m_bcadDocuments.Items)
        {
            if (item.m_docIF == IF)
            {
                GC.KeepAlive( this );
                return item;
            }
        }
        return null;
    }

    #region 比較関数
    public static bool operator ==(BcadApplication obj1, BcadApplication obj2)
    {
        // 同オブジェクトなら、true
        if (Object.ReferenceEquals(obj1, obj2))
            return true;

        // どちらかがNULLなら、falseを返す。
        if (Object.ReferenceEquals(obj1, null) || Object.ReferenceEquals(obj2, null))
            return false;

        // Equality follows the interface pointer, as the hash does.
        return (obj1.m_IF == obj2.m_IF ? true : false);
    }
    public static bool operator !=(BcadApplication obj1, BcadApplication obj2)
    {
        return !(obj1 == obj2);
    }

    public override bool Equals(object obj)
    {
        // 同オブジェクトなら、true
        if (Object.ReferenceEquals(this, obj))
            return true;

        BcadApplication target = obj as BcadApplication;
        // Casting null to Object makes C# use plain reference equality here. The class's own ==
        // overload can't take an Object operand, so it is not called.
        if (target == (Object)null)
        {
            GC.KeepAlive( this );
            return false;
        }
        bool ret = (m_IF == target.m_IF);
        GC.KeepAlive( this );
        return ret;
    }

    public override int GetHashCode()
    {
        // The pointer is widened to long and hashed, so both halves of a 64-bit address feed the
        // result. Equal pointers give equal hashes, which matches Equals.
        unchecked { int ret = ((long)m_IF).GetHashCode(); GC.KeepAlive( this ); return ret; }
    }
    #endregion
}
}
