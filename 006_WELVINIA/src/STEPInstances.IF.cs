// STEPInstances: the members that call the native STEP model.

using System;
using System.Collections.Generic;
using STPIF;

namespace WELVINIA
{
unsafe public partial class STEPInstances
{
    internal bool m_header;

    internal static List<STEPInstance> Wrap(List<IntPtr> ptrs)
    {
        List<STEPInstance> ret = new List<STEPInstance>();
        foreach (IntPtr ptr in ptrs)
        {
            ret.Add(new STEPInstance((Instance*)ptr));
        }
        return ret;
    }

    public List<STEPInstance> Items
    {
        get { return Wrap(m_doc.m_stp->GetInstances(m_header)); }
    }

    public int Count
    {
        get { return m_doc.m_stp->GetInstances(m_header).Count; }
    }

    /// <summary>
    /// The entity name is matched without case; an unknown or abstract entity throws.
    /// </summary>
    public STEPInstance CreateInstance(string entityName)
    {
        return new STEPInstance(m_doc.m_stp->CreateInstance(entityName));
    }

    /// <summary>
    /// The instance is marked deleted; its wrapper reports IsDeleted.
    /// </summary>
    public void DeleteInstance(STEPInstance instance)
    {
        m_doc.m_stp->DeleteInstance(instance.m_inst);
    }

    /// <summary>
    /// The instance #id, or null when there is none.
    /// </summary>
    public STEPInstance FindInstance(int id)
    {
        Instance* inst = m_doc.m_stp->FindInstance(id);
        return inst == null ? null : new STEPInstance(inst);
    }

    /// <summary>
    /// The instances of the entity, and of its subtypes when includeDerived; never null.
    /// </summary>
    public List<STEPInstance> FindInstances(string entityName, bool includeDerived)
    {
        return Wrap(m_doc.m_stp->FindInstances(entityName, includeDerived));
    }
}
}
