// STEPAttributes: the members that call the native instance.

using System;
using System.Collections.Generic;
using STPIF;

namespace WELVINIA
{
unsafe public partial class STEPAttributes
{
    /// <summary>
    /// The wrapper of the attribute's kind.
    /// </summary>
    private static STEPAttribute Wrap(Attr* attr)
    {
        // The native kind picks the wrapper class and the pointer cast; each call makes a new
        // wrapper.
        switch ((ATTRTYPE)attr->GetAttrType())
        {
            case ATTRTYPE.ATTRTYPE_INT: return new STEPAttributeInt((AttrInt*)attr);
            case ATTRTYPE.ATTRTYPE_ENUM: return new STEPAttributeEnum((AttrEnum*)attr);
            case ATTRTYPE.ATTRTYPE_REAL: return new STEPAttributeReal((AttrReal*)attr);
            case ATTRTYPE.ATTRTYPE_STR: return new STEPAttributeStr((AttrStr*)attr);
            case ATTRTYPE.ATTRTYPE_BOOLEAN: return new STEPAttributeBool((AttrBool*)attr);
            case ATTRTYPE.ATTRTYPE_INST: return new STEPAttributeInst((AttrInst*)attr);
            case ATTRTYPE.ATTRTYPE_BINARY: return new STEPAttributeBinary((AttrBinary*)attr);
            case ATTRTYPE.ATTRTYPE_SELECT: return new STEPAttributeSelect((AttrSelect*)attr);
            case ATTRTYPE.ATTRTYPE_AGGR: return new STEPAttributeAggregate((AttrAggr*)attr);
            // Every kind not listed above, LOGICAL among them, ends here as a
            // STEPAttributeLogical.
            default: return new STEPAttributeLogical((AttrLogical*)attr);
        }
    }

    public List<STEPAttribute> Items
    {
        get
        {
            List<STEPAttribute> ret = new List<STEPAttribute>();
            // Each read asks the instance for its attributes again and wraps them anew, so two
            // reads give separate wrapper objects for the same attributes.
            foreach (IntPtr ptr in m_inst.m_inst->GetAttributes())
            {
                ret.Add(Wrap((Attr*)ptr));
            }
            return ret;
        }
    }

    /// <summary>
    /// Count asks the native list directly, without wrapping.
    /// </summary>
    public int Count { get { return m_inst.m_inst->GetAttributes().Count; } }

    /// <summary>
    /// The name is matched without case; null when the entity has no such attribute.
    /// </summary>
    public STEPAttribute FindAttribute(string name)
    {
        Attr* attr = m_inst.m_inst->FindAttribute(name);
        // The null check comes first because Wrap reads the kind through the pointer.
        return attr == null ? null : Wrap(attr);
    }
}
}
