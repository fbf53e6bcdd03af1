// BcadView3D: the members that call the native 3D view interface.

using System;
using System.Collections.Generic;
using BCADIF;

namespace WELVINIA
{
unsafe public partial class BcadView3D
{
    public static bool operator ==(BcadView3D obj1, BcadView3D obj2)
    {
        // Casting obj2 makes the call resolve to the comparison for BcadView instead of this
        // operator, which would call itself without end.
        return obj1 == (BcadView)obj2;
    }

    /// <summary>
    /// The native pointers of the instances.
    /// </summary>
    private static List<IntPtr> Native(List<STEPInstance> instances)
    {
        List<IntPtr> ret = new List<IntPtr>();
        foreach (STEPInstance instance in instances)
        {
            // The pointers keep the list's order; a null entry throws NullReferenceException here.
            ret.Add((IntPtr)instance.m_inst);
        }
        return ret;
    }

    /// <summary>
    /// m_IF can be cast to the 3D interface because BcadViews makes a BcadView3D only for a view
    /// whose Is3D() is true.
    /// </summary>
    public void Vectorize(List<STEPInstance> instances)
    {
        ((BcadView3DIF*)m_IF)->Vectorize(Native(instances));
    }

    public void Select(List<STEPInstance> instances)
    {
        ((BcadView3DIF*)m_IF)->Select(Native(instances));
    }

    public void Zoom(List<STEPInstance> instances)
    {
        ((BcadView3DIF*)m_IF)->Zoom(Native(instances));
    }
}
}
