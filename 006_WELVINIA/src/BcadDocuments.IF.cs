// BcadDocuments: the members that call the native application interface.

using System;
using System.Collections.Generic;
using BCADIF;

namespace WELVINIA
{
unsafe public partial class BcadDocuments
{
    public BcadDocuments(BcadApplication application)
    {
        m_bcadApplication = application;
    }

    /// <summary>
    /// The open documents; each native document keeps one wrapper.
    /// </summary>
    public List<BcadDocument> Items
    {
        get
        {
            List<BcadDocument> ret = new List<BcadDocument>();
            foreach (IntPtr ptr in m_bcadApplication.m_IF->GetDocuments())
            {
                ret.Add(Wrap((BcadDocumentIF*)ptr));
            }
            return ret;
        }
    }

    private BcadDocument Wrap(BcadDocumentIF* docIF)
    {
        BcadDocument doc = Find(docIF);
        if (doc == null)
        {
            doc = new BcadDocument(docIF, docIF->GetUtility(), docIF->GetEditor());
            m_items.Add(doc);
        }
        return doc;
    }

    public int Count
    {
        get { return m_bcadApplication.m_IF->GetDocuments().Count; }
    }

    /// <summary>
    /// A new document from the IFC template; it becomes the active document.
    /// </summary>
    public BcadDocument Add()
    {
        return Wrap(m_bcadApplication.m_IF->AddDocument());
    }

    public BcadDocument Open(string path)
    {
        return Wrap(m_bcadApplication.m_IF->OpenDocument(path));
    }

    /// <summary>
    /// Closes every document.
    /// </summary>
    public void Close()
    {
        m_bcadApplication.m_IF->CloseAll();
    }
}
}
