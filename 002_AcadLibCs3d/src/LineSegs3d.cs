/*
 * Models a 3D polyline as an ordered vertex list and measures positions along it by arc length.
 * GetParams gives the cumulative length at each vertex, GetPtByParam turns a length into a point,
 * and GetLineSegIndex maps a point or a length to the segment that carries it. The lines property
 * rebuilds the segments as Line3d objects from m_pts, so each query reflects the current points.
 * LineSegs2d delegates its parameter and index queries to this class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Xml.Linq;
using System.Reflection;

namespace AcadLibCs3d
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class LineSegs3d:Curve3d
    {
        public List<Point3d> Pts { get { return this.m_pts; } set { m_pts = value; } }

        /* member */
        [Browsable(false)]
        public List<Point3d> m_pts = new List<Point3d>();
        [Browsable(false)]
        public int segCnt { get { return m_pts.Count - 1; } }

        [Browsable(false)]
        public double length
        {
            get
            {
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
        public List<Line3d> lines
        {
            // A new list is built on every access, so loops that index lines repeatedly, such as
            // those in GetLineSegIndex and GetLongestSeg, rebuild it each time.
            get
            {
                var retValue = new List<Line3d>();
                for (int i = 0; i < m_pts.Count - 1; i++)
                    retValue.Add(new Line3d(m_pts[i], m_pts[i + 1]));
                return retValue;
            }
        }

        /* function */
        public void transformBy(Matrix3d mat) { for (int i = 0; i < m_pts.Count; i++) { Point3d pt = m_pts[i]; pt.transformBy(mat); m_pts[i] = pt; } }
        public bool isEqualTo(LineSegs3d line)
        {
            if (m_pts.Count != line.m_pts.Count) return false;
            for (int i = 0; i < m_pts.Count; i++)
                if (!m_pts[i].isEqualTo(line.m_pts[i])) return false;
            return true;
        }
        /// <summary>
        /// Returns vertex i and the direction of the segment that leaves it; the last vertex takes
        /// the direction of the incoming segment. Needs at least two points and 0 &lt;= i &lt;
        /// Count.
        /// </summary>
        public void GetPtD1(int i, out Point3d pt, out UnitVector3d d1)
        {
            Diagnostics._ASSERT(i > -1, MethodBase.GetCurrentMethod().Name);
            pt = m_pts[i];
            if (i < m_pts.Count - 1)
                d1 = (UnitVector3d)(m_pts[i + 1] - m_pts[i]);
            else
                d1 = (UnitVector3d)(m_pts[i] - m_pts[i - 1]);
        }
        /// <summary>
        /// Gives the cumulative length at each vertex, starting at 0. For (0,0,0),(3,0,0),(3,4,0)
        /// the result is [0, 3, 7]. An empty or single-point polyline gives [0].
        /// </summary>
        public List<double> GetParams()
        {
            List<double> t = new List<double>();
            double tmp = 0.0;
            t.Add(tmp);
            foreach (var line in lines)
            {
                t.Add(tmp + line.length);
                tmp = t.Last();
            }
            return t;
        }

        /// <summary>
        /// Keeps the nearest perpendicular foot that lies on its own segment. When none does, the
        /// origin is returned: for the polyline above and the point (5,-2,0), the feet (5,0,0) and
        /// (3,-2,0) both fall outside their segments.
        /// </summary>
        public Point3d GetPerpPt(Point3d pt)
        {
            var pt_min = Point3d.kOrigin;
            double dist_min = Double.MaxValue;
            foreach (var line in lines)
            {
                var v = line.GetPerpPt(pt);
                if (line.IsOn(v))
                {
                    var d = v.distanceTo(pt);
                    if (d < dist_min)
                    {
                        dist_min = d;
                        pt_min = v;
                    }
                }
            }
            return pt_min;
        }
        public int GetLineSegIndex(Point3d pt,bool bFirstCome=true)
        {
            int index = -1;
            double dist_min = Double.MaxValue;
            double tol = MultiThreadInsntace<LibCs3dConfig>.kInstance.tol;
            // With bFirstCome, tol is 0 and the strict comparison keeps the first of equally near
            // segments, such as the earlier one at a shared vertex. Otherwise a later segment
            // within tol of the current best replaces it. Returns -1 when no foot lies on any
            // segment.
            if (bFirstCome) tol = 0;
            for (int i = 0; i < lines.Count; i++)
            {
                var line = lines[i];
                var v = line.GetPerpPt(pt);
                if (line.IsOn(v))
                {
                    var d = v.distanceTo(pt);
                    if (d-tol < dist_min)
                    {
                        dist_min = d;
                        index = i;
                    }
                }
            }
            return index;
        }
        /// <summary>
        /// A parameter exactly at a vertex maps to a point on both adjacent segments, so bFirstCome
        /// decides which index is returned.
        /// </summary>
        public int GetLineSegIndex(double t, bool bFirstCome = true)
        {
            return GetLineSegIndex(GetPtByParam(t), bFirstCome);
        }
        public List<Point3d> GetInt(Ray3d ray)
        {
            List<Point3d> retValue = new List<Point3d>();
            foreach (var l in lines)
            {
                Point3d pt; if (l.GetInt(ray, out pt))
                {
                    var bExist = false;
                    foreach (var pto in retValue)
                    {
                        if (Common3d._Equal(pto, pt))
                        {
                            bExist = true; break;
                        }
                    }
                    if (!bExist) retValue.Add(pt);
                }
            }
            return retValue;
        }

        /// <summary>
        /// Relies on Line3d.GetInt throwing for pairs that do not meet. Point3d.Unique drops
        /// repeated hits at shared vertices.
        /// </summary>
        public List<Point3d> GetInt(LineSegs3d lseg2)
        {
            var intPts = new List<Point3d>();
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
            return Point3d.Unique(intPts);
        }
        public Point3d GetPtByParam(double t)
        {
            double tol = MultiThreadInsntace<LibCs3dConfig>.kInstance.tol;
            if(t<0) throw new System.AggregateException(Strings.GetPtByParamMinusT);
            double dLength=0;
            foreach (var line in lines)
            {
                double dLengthNext = dLength + line.length;
                // Stops at the first segment whose end length plus tol exceeds t, then moves t -
                // dLength along it. With params [0, 3, 7], t = 5 skips the first segment (end 3)
                // and gives (3,0,0) + 2·(0,1,0) = (3,2,0). Negative t throws, and so does t more
                // than tol beyond the total length.
                if (t-tol<dLengthNext)
                {
                    var t_remain = t-dLength;
                    return line.start + line.dir * t_remain;
                }
                dLength = dLengthNext;
            }
            throw new System.AggregateException(Strings.GetPtByParamParamTOverTheLengthOfLineSegment);
        }
        /// <summary>
        /// Returns the first of equally long segments, and 0 when there are no segments.
        /// </summary>
        public int GetLongestSeg()
        {
            int iRtn = 0;
            double maxLength = double.MinValue;
            for (int i = 0; i < lines.Count; i++)
            {
                if (maxLength < lines[i].length)
                {
                    iRtn = i; maxLength = lines[i].length;
                }
            }
            return iRtn;
        }

        public bool IsClosed()
        {
            if (m_pts.Count < 3) return false;
            return m_pts.First().isEqualTo(m_pts.Last());
        }
        public LineSegs3d Clone()
        {
            return new LineSegs3d(this.m_pts);
        }
        public LineSegs3d(LineSegs3d a)
        {
            foreach (var pt in a.m_pts)
                m_pts.Add(pt);
        }
        /// <summary>
        /// Converts each point with new Point3d(pt); LineSegs2d uses this constructor to delegate
        /// its queries.
        /// </summary>
        public LineSegs3d(List<Point2d> pts)
        {
            foreach (var pt in pts)
                m_pts.Add(new Point3d(pt));
        }
        public LineSegs3d(List<Point3d> pts)
        {
            foreach (var pt in pts)
                m_pts.Add(pt);
        }
        public LineSegs3d(Line3d line) : this(Common._TOLIST(line.start, line.end))
        {
        }
        public void Reverse()
        {
            m_pts.Reverse();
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
        static public List<LineSegs3d> _COPY(List<LineSegs3d> lsegs)
        {
            var cp = new List<LineSegs3d>();
            foreach (var lseg in lsegs)
            {
                cp.Add(new LineSegs3d(lseg));
            }
            return cp;
        }
    }
}
