/*
 * An axis-aligned 2D bounding box held as separate x and y ranges. It supports growth by points or
 * other boxes, scaling about the centre, containment tests, quartering, XML output and
 * transformation by a Matrix2d. Clear sets each minimum to Double.MaxValue and each maximum to
 * Double.MinValue, so the first added point makes the box that single point, and IsValid reports
 * false until then. transformBy calls GetCorners, Clear and Add in that order to rebuild the box.
 * The public setters and the four-value constructor store bounds unchecked.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using System.ComponentModel;

namespace AcadLibCs3d {
  /// <summary>
  /// Unlike Extent1d, the properties have setters, so a property grid can edit each bound directly.
  /// </summary>
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public class Extent2d {
    //data MEMBER ***************************************************************
    protected double m_minX;
    protected double m_maxX;
    protected double m_minY;
    protected double m_maxY;

    //PROPERTY ******************************************************************
    public double MinX {
      get {
        return m_minX;
      }
      set {
        m_minX = value;
      }
    }
    public double MaxX {
      get {
        return m_maxX;
      }
      set {
        m_maxX = value;
      }
    }
    public double MinY {
      get {
        return m_minY;
      }
      set {
        m_minY = value;
      }
    }
    public double MaxY {
      get {
        return m_maxY;
      }
      set {
        m_maxY = value;
      }
    }

    public double GetMinX() {
      return m_minX;
    }
    public double GetMaxX() {
      return m_maxX;
    }
    public double GetMinY() {
      return m_minY;
    }
    public double GetMaxY() {
      return m_maxY;
    }

    //OPERATOR ******************************************************************
    public static bool operator ==(Extent2d ImpliedObject, Extent2d e) {
      // Same null handling as Extent1d: reference-equal operands are equal, a single null is
      // unequal, and otherwise all four bounds are compared.
      if (object.ReferenceEquals(ImpliedObject, e)) return true;
      if (object.ReferenceEquals(ImpliedObject, null) || object.ReferenceEquals(e, null)) return false;
      return ImpliedObject.isEqualTo(e);
    }

    public static bool operator !=(Extent2d ImpliedObject, Extent2d e) {
      return (!(ImpliedObject == e));
    }

    // METHOD ********************************************************************
    public bool isEqualTo(Extent2d e) {
      return Common3d._Equal(m_minX, e.m_minX) &&
        Common3d._Equal(m_maxX, e.m_maxX) &&
        Common3d._Equal(m_minY, e.m_minY) &&
        Common3d._Equal(m_maxY, e.m_maxY);
    }

    public Point2d GetMinPt() {
      return new Point2d(m_minX, m_minY);
    }

    public Point2d GetMaxPt() {
      return new Point2d(m_maxX, m_maxY);
    }

    public Point2d GetCenter() {
      double midX = (m_maxX + m_minX) * 0.5;
      double midY = (m_maxY + m_minY) * 0.5;
      return new Point2d(midX, midY);
    }
    // DESCRIPTION: CCW(正順)で提供する
    public List<Point2d> GetCorners() {
      // The corners start at the lower-left, (minX, minY), then go to (maxX, minY), (maxX, maxY)
      // and (minX, maxY).
      List<Point2d> vecPts = new List<Point2d>() { new Point2d(m_minX, m_minY), new Point2d(m_maxX, m_minY), new Point2d(m_maxX, m_maxY), new Point2d(m_minX, m_maxY) };
      return vecPts;
    }

    public double GetWidth() {
      return m_maxX - m_minX;
    }

    public double GetHeight() {
      return m_maxY - m_minY;
    }

    public void Add(Extent2d ext) {
      // Union with another box. A cleared ext leaves this box unchanged because its sentinels lose
      // every Min and Max, and a cleared box takes ext's bounds.
      m_minX = System.Math.Min(m_minX, ext.m_minX);
      m_minY = System.Math.Min(m_minY, ext.m_minY);
      m_maxX = System.Math.Max(m_maxX, ext.m_maxX);
      m_maxY = System.Math.Max(m_maxY, ext.m_maxY);
    }

    public void Add(Point2d pt) {
      // Each coordinate updates its own range independently, so adding (3, -1) to [0, 2] x [0, 2]
      // gives [0, 3] x [-1, 2].
      m_minX = System.Math.Min(m_minX, pt.x);
      m_minY = System.Math.Min(m_minY, pt.y);
      m_maxX = System.Math.Max(m_maxX, pt.x);
      m_maxY = System.Math.Max(m_maxY, pt.y);
    }

    public void Add(in List<Point2d> pts) {
      foreach (var item in pts) {
        Add(item);
      }
    }

    public void Add(in List<List<Point2d>> ptss) {
      foreach (var item in ptss) {
        Add(item);
      }
    }

    public void Emerge(double ratio) {
      // Each axis is scaled separately about the centre. [0, 4] x [0, 2] with ratio 2 gives diffX
      // = 2 and diffY = 1, so the box becomes [-2, 6] x [-1, 3]; a ratio of 0 or less throws
      // ExceptionAssert.
      Diagnostics._ASSERT(ratio > 0.0, System.Reflection.MethodBase.GetCurrentMethod().Name);
      double w = m_maxX - m_minX;
      double h = m_maxY - m_minY;
      double diffX = (w * ratio - w) * 0.5;
      double diffY = (h * ratio - h) * 0.5;
      m_maxX = m_maxX + diffX;
      m_maxY = m_maxY + diffY;
      m_minX = m_minX - diffX;
      m_minY = m_minY - diffY;
    }

    public void Clear() {
      m_minX = System.Double.MaxValue;
      m_maxX = System.Double.MinValue;
      m_minY = System.Double.MaxValue;
      m_maxY = System.Double.MinValue;
    }

    public bool IsValid() {
      // Any bound still at its sentinel means the box has received nothing since Clear; a single
      // point, with zero width and height, is valid.
      if (m_minX == System.Double.MaxValue || m_minY == System.Double.MaxValue || m_maxX == System.Double.MinValue || m_maxY == System.Double.MinValue) return false;
      if (m_minX > m_maxX) return false;
      if (m_minY > m_maxY) return false;
      return true;
    }

    public bool IsContain(Point2d pt, BORDER_ border) {
      // Both coordinates must pass Common._IsContain under the same border rule, and x is tested
      // first.
      if (!Common._IsContain(m_minX, pt.x, m_maxX, border)) return false;
      if (!Common._IsContain(m_minY, pt.y, m_maxY, border)) return false;
      return true;
    }

    public bool IsContain(Extent2d ext, BORDER_ border) {
      // All four corners of ext must pass, so ext is contained only if it lies entirely within
      // this box under the border rule.
      foreach (var corner in ext.GetCorners()) {
        if (!IsContain(corner, border)) return false;
      }
      return true;
    }

    public List<Extent2d> GetOctants() {
      // Splits at the centre into four boxes, x outer and y inner. For [0, 4] x [0, 2] the centre
      // is (2, 1), and the order is [0,2]x[0,1], [0,2]x[1,2], [2,4]x[0,1], [2,4]x[1,2].
      List<Extent2d> vec = new List<Extent2d>(new Extent2d[GetOctantsCnt()]);
      int p = 0;
      double cx = (m_maxX + m_minX) * 0.5;
      double cy = (m_maxY + m_minY) * 0.5;
      for (uint ix = 0; ix < 2; ix++) {
        double x_min = ix == 0 ? m_minX : cx;
        double x_max = ix == 0 ? cx : m_maxX;
        for (uint iy = 0; iy < 2; iy++) {
          double y_min = iy == 0 ? m_minY : cy;
          double y_max = iy == 0 ? cy : m_maxY;
          vec[p++] = new Extent2d(x_min, x_max, y_min, y_max);
        }
      }
      return new List<Extent2d>(vec);
    }

    public static uint GetOctantsCnt() {
      return 4;
    }

    public Extent2d transformBy(Matrix2d mat) {
      // The corners must be taken before Clear, because Clear overwrites the bounds they are built
      // from. Each corner is then run through transformBy(mat) and added, and the box is changed
      // in place and returned.
      List<Point2d> corners = GetCorners();
      Clear();
      foreach (Point2d corner in corners) {
        corner.transformBy(mat);
        Add(corner);
      }
      return this;
    }

    //CONSTRUCTOR ***************************************************************
    public Extent2d(Extent2d a) {
      m_minX = a.m_minX;
      m_maxX = a.m_maxX;
      m_minY = a.m_minY;
      m_maxY = a.m_maxY;
    }

    public Extent2d() {
      Clear();
    }
    public Extent2d(double minX, double maxX, double minY, double maxY) {
      m_minX = minX;
      m_maxX = maxX;
      m_minY = minY;
      m_maxY = maxY;
    }

    public Extent2d(List<Point2d> vecPts) {
      // Starts from the empty state, so an empty list leaves the box invalid.
      Clear();
      for (int i = 0; i < vecPts.Count; i++) {
        Add(vecPts[i]);
      }
    }

    public Extent2d(Point2d pt1, Point2d pt2) {
      // The order of the two points doesn't matter, because Add sorts each coordinate into min and
      // max; (3, 1) and (0, 5) give [0, 3] x [1, 5].
      Clear();
      Add(pt1);
      Add(pt2);
    }

    public virtual void Dispose() {
    }

    public override string ToString() {
      return string.Format("MinX={0}, MaxX={1}, MinY={2}, MaxY={3}", Common3d.toString(m_minX), Common3d.toString(m_maxX), Common3d.toString(m_minY), Common3d.toString(m_maxY));
    }

    public XElement getXElemnt() {
      // The root element is named after the runtime type, with minX, maxX, minY and maxY children
      // in that order.
      XElement pNode = new XElement(GetType().Name);
      XElement xMinX1 = new XElement("minX", Common3d.toString(m_minX));
      XElement xMaxX1 = new XElement("maxX", Common3d.toString(m_maxX));
      XElement xMinY1 = new XElement("minY", Common3d.toString(m_minY));
      XElement xMaxY1 = new XElement("maxY", Common3d.toString(m_maxY));
      pNode.Add(xMinX1);
      pNode.Add(xMaxX1);
      pNode.Add(xMinY1);
      pNode.Add(xMaxY1);
      return pNode;
    }

    public static List<Extent2d> _COPY(List<Extent2d> extents) {
      // Builds a new list of fresh Extent2d copies, so changing a copy does not affect the input
      // boxes.
      List<Extent2d> ret = new List<Extent2d>();
      foreach (var ext in extents) {
        ret.Add(new Extent2d(ext));
      }
      return ret;
    }
  }
}
