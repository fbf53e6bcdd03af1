// STEPInstance: the members that call the native instance.

namespace WELVINIA
{
unsafe public partial class STEPInstance
{
    public STEPAttributes Attributes { get { return m_attributes; } }

    /// <summary>
    /// The STEP number, #Id.
    /// </summary>
    public int Id { get { return m_inst->GetId(); } }

    /// <summary>
    /// The entity name as the schema writes it, e.g. IfcColumn.
    /// </summary>
    public string EntName { get { return m_inst->GetEntName(); } }

    public string DispName { get { return m_inst->GetDispName(); } }
    public STEPEntity Entity { get { return new STEPEntity(m_inst->GetEntity()); } }
    public bool IsDeleted { get { return m_inst->IsDeleted(); } }

    /// <summary>
    /// True for the instance's own entity and each of its supertypes.
    /// </summary>
    public bool IsDerivedFrom(string entityName) { return m_inst->IsDerivedFrom(entityName); }

    public bool HasAttribute(string attrName) { return m_inst->HasAttribute(attrName); }
}
}
