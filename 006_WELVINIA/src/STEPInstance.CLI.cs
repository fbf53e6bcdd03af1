// STEPのインスタンスデータ操作

using System;
using System.Runtime.CompilerServices;
using STPIF;

namespace WELVINIA
{
unsafe public partial class STEPInstance
{
    /// <summary>
    /// Created in the constructor and bound to this wrapper, not to the native pointer.
    /// </summary>
    private STEPAttributes m_attributes;
    public unsafe Instance* m_inst;

    public static bool operator ==(STEPInstance obj1, STEPInstance obj2)
    {
        // 同オブジェクトなら、true
        if (Object.ReferenceEquals(obj1, obj2))
            return true;

        // どちらかがNULLなら、falseを返す。
        if (Object.ReferenceEquals(obj1, null) || Object.ReferenceEquals(obj2, null))
            return false;

        // Separate wrappers for one native Instance compare equal, even though each has its own
        // attribute collection.
        return (obj1.m_inst == obj2.m_inst ? true : false);
    }

    public static bool operator !=(STEPInstance obj1, STEPInstance obj2)
    {
        return !(obj1 == obj2);
    }

    public override bool Equals(object obj)
    {
        // 同オブジェクトなら、true
        if (Object.ReferenceEquals(this, obj))
            return true;

        STEPInstance target = obj as STEPInstance;
        if (target == (Object)null)
        {
            GC.KeepAlive( this );
            return false;
        }
        return (m_inst == target.m_inst);
    }

    public override int GetHashCode()
    {
        // Hashes the address widened to long, which matches Equals.
        int ret = ((long)m_inst).GetHashCode();
        GC.KeepAlive( this );
        return ret;
    }

    public STEPInstance(Instance* inst)
    {
        // The attribute collection is created before m_inst is assigned. Its constructor only
        // stores this reference.
        m_attributes = new STEPAttributes(this);
        m_inst = inst;
    }
}
}
