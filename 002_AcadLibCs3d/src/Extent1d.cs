/*
 * A one-dimensional bounding interval [min, max] that starts empty and grows as values are added.
 * It can be widened or shrunk about its centre, split into halves, compared, printed and written
 * to XML. An empty interval is encoded as min = Double.MaxValue and max = Double.MinValue, so the
 * first Add sets both ends to that value and IsValid can tell empty from filled. The two-value
 * constructor stores its bounds as given without ordering them.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using System.ComponentModel;

namespace AcadLibCs3d {
  /// <summary>
  /// ExpandableObjectConverter lets a property grid expand an instance into its public properties,
  /// here the read-only MinX and MaxX.
  /// </summary>
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public class Extent1d {
    //data MEMBER ***************************************************************
    protected double m_minX;
    protected double m_maxX;

    //PROPERTY ******************************************************************
    public double MinX {
      get {
        return m_minX;
      }
    }

    public double MaxX {
      get {
        return m_maxX;
      }
    }

    public double GetMinX() {
      return m_minX;
    }

    public double GetMaxX() {
      return m_maxX;
    }

    //OPERATOR ******************************************************************
    public static bool operator ==(Extent1d ImpliedObject, Extent1d e) {
      // Reference-equal operands, including two nulls, are equal; a single null is unequal;
      // otherwise the bounds are compared through isEqualTo.
      if (object.ReferenceEquals(ImpliedObject, e)) return true;
      if (object.ReferenceEquals(ImpliedObject, null) || object.ReferenceEquals(e, null)) return false;
      return ImpliedObject.isEqualTo(e);
    }

    public static bool operator !=(Extent1d ImpliedObject, Extent1d e) {
      return (!(ImpliedObject == e));
    }

    //METHOD ********************************************************************
    public bool isEqualTo(Extent1d e) {
      // e must be non-null. The == operator screens nulls before calling here, but direct callers
      // must do so themselves.
      return
        Common3d._Equal(m_minX, e.m_minX) &&
        Common3d._Equal(m_maxX, e.m_maxX);
    }

    public double GetMinPt() {
      return m_minX;
    }

    public double GetMaxPt() {
      return m_maxX;
    }

    public double GetCenter() {
      return (m_maxX + m_minX) * 0.5;
    }

    public List<double> GetCorners() {
      List<double> vecPts = new List<double>() { m_minX, m_maxX };
      return vecPts;
    }

    public double GetWidth() {
      return m_maxX - m_minX;
    }

    /// <summary>
    /// Min and Max against the sentinels of a cleared interval make the first value both ends; for
    /// example, Add(3) on an empty interval gives [3, 3].
    /// </summary>
    public void Add(double x) {
      m_minX = System.Math.Min(m_minX, x);
      m_maxX = System.Math.Max(m_maxX, x);
    }

    public void Add(in List<double> pts) {
      foreach (var item in pts) {
        Add(item);
      }
    }

    /// <summary>
    /// Each inner list goes through the List&lt;double&gt; overload, so nested values are merged
    /// one at a time.
    /// </summary>
    public void Add(in List<List<double>> ptss) {
      foreach (var item in ptss) {
        Add(item);
      }
    }

    /// <summary>
    /// Scales the width by ratio about the centre. For [0, 4] with ratio 1.5, diffX = (6 - 4) * 0.5
    /// = 1, giving [-1, 5]. A ratio below 1 shrinks the interval, and a ratio of 0 or less throws
    /// ExceptionAssert.
    /// </summary>
    public void Emerge(double ratio) {
      Diagnostics._ASSERT(ratio > 0.0, System.Reflection.MethodBase.GetCurrentMethod().Name);
      double w = m_maxX - m_minX;
      double diffX = (w * ratio - w) * 0.5;
      m_maxX = m_maxX + diffX;
      m_minX = m_minX - diffX;
    }

    public void Clear() {
      m_minX = System.Double.MaxValue;
      m_maxX = System.Double.MinValue;
    }

    public bool IsValid() {
      // An end still at its sentinel means no value has reached it since Clear. A single added
      // value gives min == max, which counts as valid.
      if (m_minX == System.Double.MaxValue || m_maxX == System.Double.MinValue) return false;
      if (m_minX > m_maxX) return false;
      return true;
    }

    public bool IsContain(Point2d pt, BORDER_ border) {
      // Only pt.x is tested; the border argument is passed on to Common._IsContain, which decides
      // how the end values count.
      if (!Common._IsContain(m_minX, pt.x, m_maxX, border)) return false;
      return true;
    }

    public bool IsContain(Extent2d ext, BORDER_ border) {
      // The 2D extent counts as contained when each of its four corners passes the point test,
      // which here looks only at the corners' x values.
      foreach (var corner in ext.GetCorners()) {
        if (!IsContain(corner, border)) return false;
      }
      return true;
    }

    public List<Extent1d> GetOctants() {
      // Splits at the centre into GetOctantsCnt() = 2 pieces, lower then upper; [0, 4] gives [0,
      // 2] and [2, 4], which share the centre value.
      List<Extent1d> vec = new List<Extent1d>(new Extent1d[GetOctantsCnt()]);
      int p = 0;
      double cx = (m_maxX + m_minX) * 0.5;
      for (uint ix = 0; ix < 2; ix++) {
        double x_min = ix == 0 ? m_minX : cx;
        double x_max = ix == 0 ? cx : m_maxX;
        vec[p++] = new Extent1d(x_min, x_max);
      }
      return new List<Extent1d>(vec);
    }

    public static uint GetOctantsCnt() {
      return 2;
    }
    //CONSTRUCTOR ***************************************************************
    public Extent1d(Extent1d a) {
      m_minX = a.m_minX;
      m_maxX = a.m_maxX;
    }

    public Extent1d() {
      Clear();
    }
    public Extent1d(double minX, double maxX) {
      m_minX = minX;
      m_maxX = maxX;
    }

    public Extent1d(List<double> vecPts) {
      // Starts from the empty state, so an empty list leaves the interval invalid.
      Clear();
      for (int i = 0; i < vecPts.Count; i++) {
        Add(vecPts[i]);
      }
    }

    public virtual void Dispose() {
    }

    public override string ToString() {
      return string.Format("MinX={0}, MaxX={1}", Common3d.toString(m_minX), Common3d.toString(m_maxX));
    }

    public XElement getXElemnt() {
      // The root element is named after the runtime type, so a derived class writes its own name;
      // the bounds are formatted by Common3d.toString.
      XElement pNode = new XElement(GetType().Name);
      XElement xMinX1 = new XElement("minX", Common3d.toString(m_minX));
      XElement xMaxX1 = new XElement("maxX", Common3d.toString(m_maxX));
      pNode.Add(xMinX1);
      pNode.Add(xMaxX1);
      return pNode;
    }

    public static List<Extent2d> _COPY(List<Extent2d> extents) {
      // Copies each Extent2d with its copy constructor, so the returned list shares no Extent2d
      // objects with the input.
      List<Extent2d> ret = new List<Extent2d>();
      foreach (var ext in extents) {
        ret.Add(new Extent2d(ext));
      }
      return ret;
    }
  }
}
