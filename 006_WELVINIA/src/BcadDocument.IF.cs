// BcadDocument: the members that call the native document interface.

using System;

namespace WELVINIA
{
unsafe public partial class BcadDocument
{
    private STEPDocument m_stepDocument;

    public BcadEditor Editor { get { return m_editor; } }
    public BcadUtility Utility { get { return m_utility; } }
    public BcadViews Views { get { return m_views; } }

    public STEPDocument StepDocument
    {
        get
        {
            if (m_stepDocument == null)
            {
                m_stepDocument = new STEPDocument((IntPtr)m_docIF->GetStepDocument());
            }
            return m_stepDocument;
        }
    }

    public string Path { get { return m_docIF->GetPath(); } }

    public void SendCommand(string command) { m_docIF->SendCommand(command); }
    public void Close() { m_docIF->Close(); }
    public void Activate() { m_docIF->Activate(); }
    public void SaveAs(string path) { m_docIF->SaveAs(path); }

    /// <summary>
    /// Undo takes back the changes made since the last mark; Redo puts them back.
    /// </summary>
    public void UndoMark() { m_docIF->UndoMark(); }
    public void Undo() { m_docIF->Undo(); }
    public void Redo() { m_docIF->Redo(); }
}
}
