// BcadView3D.CLI.cs

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using WELVINIA;
using BCADIF;

namespace WELVINIA
{
unsafe public partial class BcadView3D: BcadView
{
    //- Step
    public void Vectorize(STEPInstance instance)
    {
        // Each single-instance overload wraps its argument in a one-element list and calls the
        // list overload, so both paths share one implementation.
        List<STEPInstance> instances = new List<STEPInstance>();
        instances.Add(instance);
        Vectorize(instances);
    }
    public void Select(STEPInstance instance)
    {
        List<STEPInstance> instances = new List<STEPInstance>();
        instances.Add(instance);
        Select(instances);
    }
    public void Zoom(STEPInstance instance)
    {
        List<STEPInstance> instances = new List<STEPInstance>();
        instances.Add(instance);
        Zoom(instances);
    }

    /// <summary>
    /// Negates the == in BcadView3D.IF.cs, which uses BcadView's pointer comparison.
    /// </summary>
    public static bool operator !=(BcadView3D obj1, BcadView3D obj2)
    {
        return !(obj1 == obj2);
    }

    /// <summary>
    /// The 3D interface pointer is cast to BcadViewIF* and kept in the base m_IF. Equality and
    /// hashing inherited from BcadView therefore compare this address.
    /// </summary>
    public BcadView3D(BcadView3DIF* IF): base((BcadViewIF*)IF)
    {
    }
}
}
