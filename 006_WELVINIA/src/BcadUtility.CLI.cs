// BcadUtilityCLI.cs

using System;
using System.Runtime.CompilerServices;
using BCADIF;

namespace WELVINIA
{
unsafe public partial class BcadUtility
{
    /// <summary>
    /// Native utility interface. It is protected so subclasses can call through it. Here it is read
    /// only by equality and hashing.
    /// </summary>
    protected unsafe BcadUtilityIF* m_IF;

    #region 比較
    public static bool operator ==(BcadUtility obj1, BcadUtility obj2)
    {
        // 同オブジェクトなら、true
        if (Object.ReferenceEquals(obj1, obj2))
            return true;

        // どちらかがNULLなら、falseを返す。
        if (Object.ReferenceEquals(obj1, null) || Object.ReferenceEquals(obj2, null))
            return false;

        return (obj1.m_IF == obj2.m_IF ? true : false);
    }
    public static bool operator !=(BcadUtility obj1, BcadUtility obj2)
    {
        return !(obj1 == obj2);
    }

    public override bool Equals(object obj)
    {
        // 同オブジェクトなら、true
        if (Object.ReferenceEquals(this, obj))
            return true;

        BcadUtility target = obj as BcadUtility;
        // The Object cast keeps this a reference check instead of a call back into the class's own
        // == overload.
        if (target == (Object)null)
        {
            GC.KeepAlive(this);
            return false;
        }
        return (m_IF == target.m_IF);
    }

    public override int GetHashCode()
    {
        // Hashes the address widened to long, so equal pointers give equal hashes.
        int ret = ((long)m_IF).GetHashCode();
        GC.KeepAlive(this);
        return ret;
    }
    #endregion

    /// <summary>
    /// The pointer is kept as given. BcadDocument passes its utility pointer here.
    /// </summary>
    public BcadUtility(BcadUtilityIF* IF)
    {
        m_IF = IF;
    }
}
}
