// STEPの属性(Instanceの属性)操作

using System;
using System.Collections;
using System.Runtime.CompilerServices;
using WELVINIA;

namespace WELVINIA
{
public partial class STEPAttributes: IEnumerable
{
    /// <summary>
    /// Owning instance. The collection's equality and hash follow it, and STEPInstance's ==
    /// compares the native Instance pointer.
    /// </summary>
    private STEPInstance m_inst;

    // STEPのクラスのメンバをforeachで回す際に呼ばれる
    public virtual IEnumerator GetEnumerator()
    {
        // GC.KeepAlive keeps this object reachable until the Items enumerator has been obtained.
        IEnumerator ret = this.Items.GetEnumerator();
        GC.KeepAlive( this );
        return ret;
    }

    public STEPAttribute Attribute(string Name)
    {
        // Returns FindAttribute's result as it is, with no type check. The AttributeAs methods
        // below add that check.
        return FindAttribute( Name );
    }
    public STEPAttributeBool AttributeAsBool(string Name)
    {
        // The as-cast yields null both when no attribute has that name and when the attribute has
        // another subtype, so both cases throw ExceptionCliInvlidType. Each AttributeAs method
        // below repeats this shape.
        STEPAttributeBool ret = FindAttribute( Name ) as STEPAttributeBool;
        if (ret == null)
        {
            // For example, asking AttributeAsInt for an attribute held as STEPAttributeReal
            // throws; the value is not converted.
            throw new ExceptionCliInvlidType ();
        }
        // Keeps this object reachable until the found attribute is returned.
        GC.KeepAlive( this );
        return ret;
    }
    public STEPAttributeInt AttributeAsInt(string Name)
    {
        STEPAttributeInt ret = FindAttribute( Name ) as STEPAttributeInt;
        if (ret == null)
        {
            throw new ExceptionCliInvlidType ();
        }
        GC.KeepAlive( this );
        return ret;
    }
    public STEPAttributeLogical AttributeAsLogical(string Name)
    {
        STEPAttributeLogical ret = FindAttribute( Name ) as STEPAttributeLogical;
        if (ret == null)
        {
            throw new ExceptionCliInvlidType ();
        }
        GC.KeepAlive( this );
        return ret;
    }
    public STEPAttributeReal AttributeAsReal(string Name)
    {
        STEPAttributeReal ret = FindAttribute( Name ) as STEPAttributeReal;
        if (ret == null)
        {
            throw new ExceptionCliInvlidType ();
        }
        GC.KeepAlive( this );
        return ret;
    }
    public STEPAttributeStr AttributeAsStr(string Name)
    {
        STEPAttributeStr ret = FindAttribute( Name ) as STEPAttributeStr;
        if (ret == null)
        {
            throw new ExceptionCliInvlidType ();
        }
        GC.KeepAlive( this );
        return ret;
    }
    public STEPAttributeEnum AttributeAsEnum(string Name)
    {
        STEPAttributeEnum ret = FindAttribute( Name ) as STEPAttributeEnum;
        if (ret == null)
        {
            throw new ExceptionCliInvlidType ();
        }
        GC.KeepAlive( this );
        return ret;
    }
    public STEPAttributeInst AttributeAsInst(string Name)
    {
        STEPAttributeInst ret = FindAttribute( Name ) as STEPAttributeInst;
        if (ret == null)
        {
            throw new ExceptionCliInvlidType ();
        }
        GC.KeepAlive( this );
        return ret;
    }
    public STEPAttributeBinary AttributeAsBinary(string Name)
    {
        STEPAttributeBinary ret = FindAttribute( Name ) as STEPAttributeBinary;
        if (ret == null)
        {
            throw new ExceptionCliInvlidType ();
        }
        GC.KeepAlive( this );
        return ret;
    }
    public STEPAttributeSelect AttributeAsSelect(string Name)
    {
        STEPAttributeSelect ret = FindAttribute( Name ) as STEPAttributeSelect;
        if (ret == null)
        {
            throw new ExceptionCliInvlidType ();
        }
        GC.KeepAlive( this );
        return ret;
    }
    public STEPAttributeAggregate AttributeAsAggregate(string Name)
    {
        STEPAttributeAggregate ret = FindAttribute( Name ) as STEPAttributeAggregate;
        if (ret == null)
        {
            throw new ExceptionCliInvlidType ();
        }
        GC.KeepAlive( this );
        return ret;
    }

    public static bool operator ==(STEPAttributes obj1, STEPAttributes obj2)
    {
        // 同オブジェクトなら、true
        if (Object.ReferenceEquals(obj1, obj2))
            return true;

        // どちらかがNULLなら、falseを返す。
        if (Object.ReferenceEquals(obj1, null) || Object.ReferenceEquals(obj2, null))
            return false;

        // Uses STEPInstance's == operator. Attribute collections built over distinct wrappers of
        // the same native instance are equal.
        return (obj1.m_inst == obj2.m_inst ? true : false);
    }

    public static bool operator !=(STEPAttributes obj1, STEPAttributes obj2)
    {
        return !(obj1 == obj2);
    }

    public override bool Equals(object obj)
    {
        // 同オブジェクトなら、true
        if (Object.ReferenceEquals(this, obj))
            return true;

        STEPAttributes target = obj as STEPAttributes;
        // The Object cast keeps this a reference check instead of a call back into the class's own
        // == overload.
        if (target == (Object)null)
        {
            GC.KeepAlive( this );
            return false;
        }
        bool ret = (m_inst == target.m_inst);
        GC.KeepAlive( this );
        return ret;
    }

    public override int GetHashCode()
    {
        // The instance's int hash h is widened to long and hashed again. This keeps h when h is 0
        // or more and gives ~h when h is negative. A null m_inst makes this throw
        // NullReferenceException.
        int ret = ((long)m_inst.GetHashCode()).GetHashCode();
        GC.KeepAlive( this );
        return ret;
    }

    public STEPAttributes(STEPInstance inst)
    {
        // STEPInstance builds this collection before it assigns its own m_inst. The owner's
        // pointer is therefore still null while this constructor runs.
        m_inst = inst;
    }
}
}
