// STEPモデルの操作

using System;
using System.Runtime.CompilerServices;
using STPIF;

namespace WELVINIA
{
unsafe public partial class STEPDocument
{
    /// <summary>
    /// Both instance collections are built over this document. By STEPInstances equality, m_insts
    /// and m_headerInsts compare equal to each other.
    /// </summary>
    private STEPInstances m_insts;
    private STEPInstances m_headerInsts;
    private STEPEntities m_entities;
    private STEPTypeDescs m_typeDescs;
    // ドキュメント本体のポインタ
    public unsafe STPHelper* m_stp;

    public static bool operator ==(STEPDocument obj1, STEPDocument obj2)
    {
        // 同オブジェクトなら、true
        if (Object.ReferenceEquals(obj1, obj2))
            return true;

        // どちらかがNULLなら、falseを返す。
        if (Object.ReferenceEquals(obj1, null) || Object.ReferenceEquals(obj2, null))
            return false;

        // Documents are equal when they wrap the same STPHelper address.
        return (obj1.m_stp == obj2.m_stp ? true : false);
    }

    public static bool operator !=(STEPDocument obj1, STEPDocument obj2)
    {
        return !(obj1 == obj2);
    }

    public override bool Equals(object obj)
    {
        // 同オブジェクトなら、true
        if (Object.ReferenceEquals(this, obj))
            return true;

        STEPDocument target = obj as STEPDocument;
        if (target == (Object)null)
        {
            GC.KeepAlive( this );
            return false;
        }
        return (m_stp == target.m_stp);
    }

    public override int GetHashCode()
    {
        // The long hash of the address is taken, widened to long and hashed again. A non-negative
        // value passes through unchanged; a negative h becomes ~h.
        unchecked { int ret = ((long)((long)m_stp).GetHashCode()).GetHashCode(); GC.KeepAlive( this ); return ret; }
    }

    public STEPDocument(IntPtr stp)
    {
        // The child collections receive this document before m_stp is set. STEPInstances only
        // stores the reference.
        m_insts = new STEPInstances(this);
        m_headerInsts = new STEPInstances(this);
        m_entities = new STEPEntities(this);
        m_typeDescs = new STEPTypeDescs(this);
        // ToPointer yields the raw address. IntPtr.Zero gives a null m_stp, and two documents
        // built from Zero compare equal.
        m_stp = (STPHelper*)stp.ToPointer();
    }
}
}
