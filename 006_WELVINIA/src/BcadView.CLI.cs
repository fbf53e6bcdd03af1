// BcadView.CLI.cs

using System;
using System.Runtime.CompilerServices;
using WELVINIA;
using BCADIF;

namespace WELVINIA
{
unsafe public class BcadView
{
    /// <summary>
    /// Address that equality and hashing compare. BcadView3D stores its own pointer here, cast to
    /// BcadViewIF*.
    /// </summary>
    public unsafe BcadViewIF* m_IF;

    public static bool operator ==(BcadView obj1, BcadView obj2)
    {
        // 同オブジェクトなら、true
        if (Object.ReferenceEquals(obj1, obj2))
            return true;

        // どちらかがNULLなら、falseを返す。
        if (Object.ReferenceEquals(obj1, null) || Object.ReferenceEquals(obj2, null))
            return false;

        // Distinct wrappers over the same native view compare equal.
        return (obj1.m_IF == obj2.m_IF ? true : false);
    }
    public static bool operator !=(BcadView obj1, BcadView obj2)
    {
        return !(obj1 == obj2);
    }

    public override bool Equals(object obj)
    {
        // 同オブジェクトなら、true
        if (Object.ReferenceEquals(this, obj))
            return true;

        BcadView target = obj as BcadView;
        if (target == (Object)null)
        {
            GC.KeepAlive(this);
            return false;
        }
        return (m_IF == target.m_IF);
    }

    public override int GetHashCode()
    {
        // Hashes the address widened to long, which matches Equals.
        int ret = ((long)m_IF).GetHashCode();
        GC.KeepAlive(this);
        return ret;
    }

    /// <summary>
    /// The pointer is stored as given. BcadViews and BcadView3D build on this constructor.
    /// </summary>
    public BcadView(BcadViewIF* IF)
    {
        m_IF = IF;
    }
}
}
