// BcadViewsCLI.cs

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.CompilerServices;
using WELVINIA;
using BCADIF;

namespace WELVINIA
{
unsafe public partial class BcadViews: IEnumerable
{
    /// <summary>
    /// Created empty in the constructor. The enumerator reads the Items property, not this field.
    /// </summary>
    private List<BcadView> m_items;
    // Document class によりセット
    public unsafe BcadDocumentIF* m_docIF;

    #region IEnumerable メンバ
    // Documentクラスのforeach対応
    public virtual IEnumerator GetEnumerator()
    {
        IEnumerator ret = this.Items.GetEnumerator();
        GC.KeepAlive(this);
        return ret;
    }
    #endregion
    /// <summary>
    /// Two view collections are equal when they belong to the same document pointer, whatever views
    /// they hold.
    /// </summary>
    public static bool operator ==(BcadViews obj1, BcadViews obj2)
    {
        // 同オブジェクトなら、true
        if (Object.ReferenceEquals(obj1, obj2))
            return true;

        // どちらかがNULLなら、falseを返す。
        if (Object.ReferenceEquals(obj1, null) || Object.ReferenceEquals(obj2, null))
            return false;

        return (obj1.m_docIF == obj2.m_docIF ? true : false);
    }
    public static bool operator !=(BcadViews obj1, BcadViews obj2)
    {
        return !(obj1 == obj2);
    }

    public override bool Equals(object obj)
    {
        // 同オブジェクトなら、true
        if (Object.ReferenceEquals(this, obj))
            return true;

        BcadViews target = obj as BcadViews;
        // The Object cast keeps this a reference check instead of a call back into the class's own
        // == overload.
        if (target == (Object)null)
        {
            GC.KeepAlive(this);
            return false;
        }
        return (m_docIF == target.m_docIF);
    }

    public override int GetHashCode()
    {
        // The pointer's long hash h is widened to long and hashed again. This keeps h when h is 0
        // or more, and turns a negative h into ~h, so -3 becomes 2.
        unchecked { int ret = ((long)((long)m_docIF).GetHashCode()).GetHashCode(); GC.KeepAlive(this); return ret; }
    }

    public BcadViews(BcadDocumentIF* docIF)
    {
        // BcadDocument passes its own document pointer here, so a document and its views hold the
        // same address.
        m_docIF = docIF;
        m_items = new List<BcadView>();
    }
}
}
