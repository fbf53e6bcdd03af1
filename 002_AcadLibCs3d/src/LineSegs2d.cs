/*
 * Holds an open or closed 2D polyline as an ordered list of vertices, where segment i runs from
 * m_pts[i] to m_pts[i + 1]. Lengths, segment lists and intersections are computed from that list
 * on each access, through Line2d objects. Parameter and segment-index queries copy the points into
 * a temporary LineSegs3d, delegate to it and convert its results back to 2D.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Xml.Linq;

namespace AcadLibCs3d
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class LineSegs2d:Curve2d
    {
        /// <summary>
        /// The setter stores the caller's list itself, while the constructors copy the points into
        /// this object's own list.
        /// </summary>
        public List<Point2d> Pts { get { return this.m_pts; } set { m_pts = value; } }

        /* member */
        [Browsable(false)]
        public List<Point2d> m_pts = new List<Point2d>();
        /// <summary>
        /// Is -1 for an empty list.
        /// </summary>
        [Browsable(false)]
        public int segCnt { get { return m_pts.Count - 1; } }
        [Browsable(false)]
        public double length
        {
            get {
                double length = 0;
                foreach (var line in lines)
                    length += line.length;
                return length;
            }
        }
        [Browsable(false)]
        public List<double> segLengths
        {
            get
            {
                var retValue = new List<double>();
                for (int i = 0; i < m_pts.Count - 1; i++)
                    retValue.Add(m_pts[i].distanceTo(m_pts[i + 1]));
                return retValue;
            }
        }

        [Browsable(false)]
        public List<Line2d> lines
        {
            // A fresh list is built on each access, so changing the returned list does not change
            // the polyline.
            get
            {
                var retValue = new List<Line2d>();
                for (int i = 0; i < m_pts.Count - 1; i++)
                    retValue.Add(new Line2d(m_pts[i], m_pts[i + 1]));
                return retValue;
            }
        }
        [Browsable(false)]
        public bool isCCW
        {
            get
            {
                // Requires a closed polyline. Sums the cross products of consecutive position
                // vectors (the shoelace sum); the wrap-around term pairs the last and first
                // vertex, which are equal here. For (0,0),(1,0),(1,1),(0,1),(0,0) the terms are
                // 0,1,1,0,0, so the sum is 2 and the result is true. A zero sum also counts as
                // counter-clockwise.
                Diagnostics._ASSERT(IsClosed());

                double sd = 0.0;
                List<Point2d> seq = new List<Point2d>(m_pts);
                for (int i = 0; i < seq.Count(); i++)
                {
                    Vector2d d1 = seq[i].asVector();
                    Vector2d d2 = seq[(i + 1) % seq.Count()].asVector();
                    sd += d1.crossProduct(d2);
                }
                return sd >= 0.0;
            }
        }

        /* function */
        public void transformBy(Matrix2d mat) { for (int i = 0; i < m_pts.Count; i++) { Point2d pt = m_pts[i]; pt.transformBy(mat); m_pts[i] = pt; } }
        /// <summary>
        /// Order-sensitive, so a reversed copy of the same polyline is not equal.
        /// </summary>
        public bool isEqualTo(LineSegs2d line)
        {
            if (m_pts.Count != line.m_pts.Count) return false;
            for (int i = 0; i < m_pts.Count; i++)
                if (!m_pts[i].isEqualTo(line.m_pts[i])) return false;
            return true;
        }
        /// <summary>
        /// This method and the index queries below build a new LineSegs3d on every call and convert
        /// its answers back with the two-argument Point2d and UnitVector2d constructors.
        /// </summary>
        public void GetPtD1(int i, out Point2d pt, out UnitVector2d d1)
        {
            var lseg3 = new LineSegs3d(m_pts);
            Point3d pt3; UnitVector3d d13;
            lseg3.GetPtD1(i, out pt3, out d13);
            pt = new Point2d(pt3, true);
            d1 = new UnitVector2d(d13, true);
        }
        public List<double> GetParams()
        {
            var lseg3 = new LineSegs3d(m_pts);
            return lseg3.GetParams();
        }

        public int GetLineSegIndex(Point2d pt)
        {
            var lseg3 = new LineSegs3d(m_pts);
            return lseg3.GetLineSegIndex(new Point3d(pt));
        }
        public int GetLineSegIndex(double t)
        {
            var lseg3 = new LineSegs3d(m_pts);
            return lseg3.GetLineSegIndex(t);
        }
        public int GetLongestSeg()
        {
            var lseg3 = new LineSegs3d(m_pts);
            return lseg3.GetLongestSeg();
        }

        /// <summary>
        /// A ray through a shared vertex hits both adjacent segments, so points equal under
        /// Common3d._Equal are kept only once.
        /// </summary>
        public List<Point2d> GetInt(Ray2d ray)
        {
            List<Point2d> retValue = new List<Point2d>();
            foreach(var l in lines)
            {
                Point2d pt; if(l.GetInt(ray,out pt))
                {
                    bool bExist = false;
                    foreach(var pto in retValue)
                    {
                        if(Common3d._Equal(pto,pt))
                        {
                            bExist = true; break;
                        }
                    }
                    if(!bExist) retValue.Add(pt);
                }
            }
            return retValue;
        }
        /// <summary>
        /// Tests every pair of segments and skips exceptions from Line2d.GetInt. Point2d.Unique
        /// then removes repeats, such as hits at shared vertices.
        /// </summary>
        public List<Point2d> GetInt(LineSegs2d lseg2)
        {
            var intPts = new List<Point2d>();
            foreach (var lA in lines)
            {
                foreach (var lB in lseg2.lines)
                {
                    try
                    {
                        var pt = lA.GetInt(lB);
                        intPts.Add(pt);
                    }
                    catch (Exception) { }
                }
            }
            return Point2d.Unique(intPts);
        }
        public void Reverse()
        {
            m_pts.Reverse();
        }
        /// <summary>
        /// Needs at least three points with the first equal to the last, so [A, B, A] is closed but
        /// [A, A] is not.
        /// </summary>
        public bool IsClosed()
        {
            if (m_pts.Count < 3) return false;
            return m_pts.First().isEqualTo(m_pts.Last());
        }
        /// <summary>
        /// Copies the vertex list, so Reverse or added points on the clone leave this polyline's
        /// list unchanged.
        /// </summary>
        public LineSegs2d Clone()
        {
            return new LineSegs2d(this.m_pts);
        }
        public LineSegs2d(LineSegs2d a)
        {
            foreach (var pt in a.m_pts)
                m_pts.Add(pt);
        }
        public LineSegs2d(List<Point2d> pts)
        {
            foreach (var pt in pts)
                m_pts.Add(pt);
        }
        public LineSegs2d(Line2d line) : this(Common._TOLIST(line.start, line.end))
        {
        }
        public XElement getXElemnt()
        {
            var node = new XElement(this.GetType().Name);
            foreach (var pt in m_pts)
            {
                node.Add(pt.getXElemnt());
            }
            return node;
        }
        static public List<LineSegs2d> _COPY(List<LineSegs2d> lsegs)
        {
            var cp = new List<LineSegs2d>();
            foreach (var lseg in lsegs)
            {
                cp.Add(new LineSegs2d(lseg));
            }
            return cp;
        }
    }
}
