// STEPインスタンスの列挙操作

using System;
using System.Runtime.ExceptionServices;
using System.Collections;
using System.Runtime.CompilerServices;
using WELVINIA;

namespace WELVINIA
{
public partial class STEPInstances: IEnumerable
{
    /// <summary>
    /// Owning document. Equality and hashing follow it through STEPDocument's == operator, which
    /// compares m_stp.
    /// </summary>
    private STEPDocument m_doc;

    // STEPドキュメントのメンバをforeachで回す際に呼ばれる
    public virtual IEnumerator GetEnumerator()
    {
        // GC.KeepAlive keeps this object reachable until the Items enumerator has been obtained.
        IEnumerator ret = this.Items.GetEnumerator();
        GC.KeepAlive( this );
        return ret;
    }

    public static bool operator ==(STEPInstances obj1, STEPInstances obj2)
    {
        // 同オブジェクトなら、true
        if (Object.ReferenceEquals(obj1, obj2))
            return true;

        // どちらかがNULLなら、falseを返す。
        if (Object.ReferenceEquals(obj1, null) || Object.ReferenceEquals(obj2, null))
            return false;

        // Collections are equal when their documents share an m_stp address. A document's header
        // and main collections therefore match each other.
        return (obj1.m_doc == obj2.m_doc ? true : false);
    }

    public static bool operator !=(STEPInstances obj1, STEPInstances obj2)
    {
        return !(obj1 == obj2);
    }

    public override bool Equals(object obj)
    {
        // 同オブジェクトなら、true
        if (Object.ReferenceEquals(this, obj))
            return true;

        STEPInstances target = obj as STEPInstances;
        if (target == (Object)null)
        {
            GC.KeepAlive( this );
            return false;
        }
        bool ret = (m_doc == target.m_doc);
        GC.KeepAlive( this );
        return ret;
    }

    public override int GetHashCode()
    {
        // The document's int hash h is widened to long and hashed again. This keeps h when h is 0
        // or more and gives ~h when h is negative, so 7 stays 7. A null m_doc makes this throw
        // NullReferenceException.
        int ret = ((long)m_doc.GetHashCode()).GetHashCode();
        GC.KeepAlive( this );
        return ret;
    }

    public STEPInstances(STEPDocument doc)
    {
        // STEPDocument passes itself here before it sets m_stp, so nothing in this constructor
        // should read the document's pointer.
        m_doc = doc;
    }
}
}
