// STEPDocument: the members that call the native STEP model.

namespace WELVINIA
{
unsafe public partial class STEPDocument
{
    public SCHEMA Schema { get { return (SCHEMA)m_stp->GetSchema(); } }

    /// <summary>
    /// The data section's instances.
    /// </summary>
    public STEPInstances Instnaces { get { return m_insts; } }

    /// <summary>
    /// FILE_DESCRIPTION, FILE_NAME and FILE_SCHEMA; the set is marked as the header set on first
    /// use, since both sets are built alike.
    /// </summary>
    public STEPInstances HeaderInstnaces
    {
        get
        {
            m_headerInsts.m_header = true;
            return m_headerInsts;
        }
    }

    public STEPEntities Entities { get { return m_entities; } }
    public STEPTypeDescs TypeDescs { get { return m_typeDescs; } }
}
}
