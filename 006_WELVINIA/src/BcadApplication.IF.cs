// BcadApplication: the members that call the native application interface.

using BCADIF;

namespace WELVINIA
{
unsafe public partial class BcadApplication
{
    /// <summary>
    /// The host creates the one application object from its native interface; it becomes kInstance.
    /// </summary>
    public BcadApplication(BcadApplicationIF* IF)
    {
        m_IF = IF;
        m_bcadDocuments = new BcadDocuments(this);
        kInstance = this;
    }

    public BcadDocuments Documents
    {
        get { return m_bcadDocuments; }
    }

    /// <summary>
    /// Null when no document is open.
    /// </summary>
    public BcadDocument ActiveDocument
    {
        get { return Find(m_IF->GetActiveDocument()); }
    }

    /// <summary>
    /// Throws for an unknown name.
    /// </summary>
    public object GetVariable(string name)
    {
        return m_IF->GetVariable(name);
    }

    /// <summary>
    /// Throws for an unknown name and for a value the variable's type does not take.
    /// </summary>
    public void SetVariable(string name, object value)
    {
        m_IF->SetVariable(name, value);
    }

    public void Quit()
    {
        m_IF->Quit();
    }
}
}
