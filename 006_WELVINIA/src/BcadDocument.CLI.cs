/*
 * Wraps three native pointers for one document and builds a managed wrapper over each: BcadViews
 * from the document pointer, and BcadUtility and BcadEditor from their own pointers. Two
 * BcadDocument objects are equal when their m_docIF matches, and the hash comes from that same
 * pointer, so sets and dictionaries agree with ==.
 */
using System;
using BCADIF;

namespace WELVINIA
{

unsafe public partial class BcadDocument
{
    public unsafe BcadDocumentIF* m_docIF;
    public unsafe BcadUtilityIF* m_utilityIF;
    public unsafe BcadEditorIF* m_editorIF;

    public BcadViews m_views;
    public BcadUtility m_utility;
    public BcadEditor m_editor;


    public static bool operator ==(BcadDocument obj1, BcadDocument obj2)
    {
        // 同オブジェクトなら、true
        if (Object.ReferenceEquals(obj1, obj2))
            return true;

        // どちらかがNULLなら、falseを返す。
        if (Object.ReferenceEquals(obj1, null) || Object.ReferenceEquals(obj2, null))
            return false;

        return (obj1.m_docIF == obj2.m_docIF ? true : false);
    }
    public static bool operator !=(BcadDocument obj1, BcadDocument obj2)
    {
        return !(obj1 == obj2);
    }

    public override bool Equals(object obj)
    {
        // 同オブジェクトなら、true
        if (Object.ReferenceEquals(this, obj))
            return true;

        BcadDocument target = obj as BcadDocument;
        if (target == (Object)null)
        {
            GC.KeepAlive(this);
            return false;
        }
        // The utility and editor pointers play no part here. Two wrappers over the same document
        // pointer compare equal even if their editor pointers differ.
        return (m_docIF == target.m_docIF);
    }

    public override int GetHashCode()
    {
        unchecked {
            // Only m_docIF, as equality uses only it.
            int Hash = ((long)m_docIF).GetHashCode() + 91; GC.KeepAlive( this ); return Hash; }
    }

    public unsafe BcadDocument(BcadDocumentIF* docIF, BcadUtilityIF* utilityIF, BcadEditorIF* editorIF)
    {
        m_docIF = docIF;
        m_utilityIF = utilityIF;
        m_editorIF = editorIF;

        m_views = new BcadViews(docIF);
        m_utility = new BcadUtility(utilityIF);
        m_editor = new BcadEditor(editorIF);
    }
}
}
