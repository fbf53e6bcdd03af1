// BcadDocumentsCLI.cs

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.CompilerServices;
using WELVINIA;
using BCADIF;

namespace WELVINIA
{
public partial class BcadDocuments: IEnumerable
{
    /// <summary>
    /// Document wrappers that Find searches in list order. The list starts empty with each
    /// collection.
    /// </summary>
    private List<BcadDocument> m_items = new List<BcadDocument>();

    /// <summary>
    /// Equality and hashing of the collection go through this application reference, not through
    /// the items.
    /// </summary>
    private BcadApplication m_bcadApplication;

    // Documentクラスを得る
    unsafe private BcadDocument Find(BcadDocumentIF* docIF)
    {
        // Returns the first wrapper whose m_docIF equals docIF, or null when none matches. The
        // cost grows with the length of the list.
        foreach (BcadDocument item in m_items)
        {
            if (item.m_docIF == docIF)
            {
                GC.KeepAlive( this );
                return item;
            }
        }
        return null;
    }

    #region IEnumerable メンバ
    // Documentクラスのforeach対応
    public virtual IEnumerator GetEnumerator()
    {
        // The enumerator comes from the Items property. GC.KeepAlive keeps this object reachable
        // until the enumerator has been obtained.
        IEnumerator ret = this.Items.GetEnumerator();
        GC.KeepAlive(this);
        return ret;
    }
    #endregion
    public static bool operator ==(BcadDocuments obj1, BcadDocuments obj2)
    {
        // 同オブジェクトなら、true
        if (Object.ReferenceEquals(obj1, obj2))
            return true;

        // どちらかがNULLなら、falseを返す。
        if (Object.ReferenceEquals(obj1, null) || Object.ReferenceEquals(obj2, null))
            return false;

        // Uses BcadApplication's == operator, which compares interface pointers.
        return (obj1.m_bcadApplication == obj2.m_bcadApplication ? true : false);
    }
    public static bool operator !=(BcadDocuments obj1, BcadDocuments obj2)
    {
        return !(obj1 == obj2);
    }

    public override bool Equals(object obj)
    {
        // 同オブジェクトなら、true
        if (Object.ReferenceEquals(this, obj))
            return true;

        BcadDocuments target = obj as BcadDocuments;
        if (target == (Object)null)
        {
            GC.KeepAlive(this);
            return false;
        }
        bool ret = (m_bcadApplication == target.m_bcadApplication);
        GC.KeepAlive( this );
        return ret;
    }

    public override int GetHashCode()
    {
        // The application's int hash h is widened to long and hashed again. This leaves h
        // unchanged when h is 0 or more, and gives ~h when h is negative: 5 stays 5, and -1
        // becomes 0. A null application makes this throw NullReferenceException, yet == treats two
        // null applications as equal.
        int ret = ((long)m_bcadApplication.GetHashCode()).GetHashCode();
        GC.KeepAlive(this);
        return ret;
    }
}
}
