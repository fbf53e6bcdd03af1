// BcadViews: the members that call the native document interface.

using System;
using System.Collections.Generic;
using BCADIF;

namespace WELVINIA
{
unsafe public partial class BcadViews
{
    /// <summary>
    /// The document's views; a 3D view comes as a BcadView3D. Each native view keeps one wrapper.
    /// </summary>
    public List<BcadView> Items
    {
        get
        {
            List<BcadView> ret = new List<BcadView>();
            foreach (IntPtr ptr in m_docIF->GetViews())
            {
                BcadView view = m_items.Find(v => v.m_IF == (BcadViewIF*)ptr);
                if (view == null)
                {
                    view = ((BcadViewIF*)ptr)->Is3D() ? new BcadView3D((BcadView3DIF*)ptr) : new BcadView((BcadViewIF*)ptr);
                    m_items.Add(view);
                }
                ret.Add(view);
            }
            return ret;
        }
    }
}
}
