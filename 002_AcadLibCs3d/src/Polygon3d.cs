/*
 * Models a closed polygon in 3D as an ordered vertex list and answers planar questions by mapping
 * it into the frame of its own plane. GetNormal and GetPlaneMatrix3d build that frame from vertex
 * 0 and its two neighbours. CreatePolygon2d uses the inverse frame to produce a Polygon2d, and
 * signedArea, area and IsContain(Point3d) all run through it. Intersection queries test each side
 * directly in 3D, and Polygon2d relies on them for its own line, ray and parallel-side queries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Xml.Linq;

namespace AcadLibCs3d
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Polygon3d : Curve3d
    {


        [Browsable(false)]
        public List<Point3d> m_pts;

        public List<Point3d> Pts
        {
            get { return m_pts; }
            set { m_pts = value; }
        }

        [Browsable(false)]
        public List<Line3d> lines { get { return Line3d.CreatePolygonLines(m_pts); } }

        [Browsable(false)]
        public Extent3d extent {        get { return new Extent3d(m_pts); } }

        [Browsable(false)]
        public double signedArea
        {
            get
            {
                return this.CreatePolygon2d().signedArea;
            }
        }

        [Browsable(false)]
        public double area
        {
            get
            {
                return Math.Abs(signedArea);    // 符号付きの値を返すようにしようと思ったが、緇合わせの状態で値が変わると、色々なプログラムを修正しなくてはならず、まずいので、絶対値を返すようにした
            }
        }
        static public List<Point3d> Normalize(List<Point3d> pts)
        {
            // The loop is stored open: a last point equal to the first is dropped after Unique2.
            // If Unique2 returns an empty list, Last() throws.
            pts = Point3d.Unique2(pts);
            if (pts.Last().isEqualTo(pts.First()))
            {
                pts.RemoveAt(pts.Count - 1);               // trimming Last elements for end is equal to first.
            }
            return pts;
        }
        public Polygon3d(Polygon2d polygon)
        {
            m_pts = new List<Point3d>();
            foreach (var pt in polygon.m_pts) m_pts.Add(new Point3d(pt, 0.0));
        }
        public Polygon3d(Polygon3d polygon)
        {
            m_pts = new List<Point3d>();
            foreach (var pt in polygon.m_pts) m_pts.Add(new Point3d(pt));
        }
        public Polygon3d(List<Point3d> pts)
        {
            // The only constructor that normalizes and enforces at least three vertices.
            m_pts = Normalize(pts);
            if (m_pts.Count < 3) throw new ExceptionLibCs3d(Strings.Polygon3d_NUMBEROFTHEPOINTS);
        }
        public Polygon3d(LineSegs3d lseg2d) : this(lseg2d.m_pts) { }

        public bool isSameLoop(Polygon3d polygon)
        {
            return Common3d.IsSameLoops(m_pts, polygon.m_pts);
        }


        public Polygon3d Revert()
        {
            List<Point3d> pts = new List<Point3d>();
            // Same scheme as Polygon2d.Revert: vertex 0 stays first, the rest are reversed, and
            // the change is made in place.
            for (int i = 0; i < m_pts.Count; i++) pts.Add(m_pts[(m_pts.Count - i) % m_pts.Count]);
            m_pts = pts;
            return this;
        }
        public Polygon3d Reverse()
        {
            Polygon3d plgn = new Polygon3d(this);
            plgn.Revert();
            return plgn;
        }

        public List<Point3d> GetInt(Line3d lineTarget)
        {
            // One point per side that Line3d.GetInt accepts, unsorted, with repeats kept.
            List<Point3d> pts = new List<Point3d>();
            foreach (var line in lines)
            {
                Point3d ptInt;
                if (line.GetInt(lineTarget, out ptInt))
                {
                    pts.Add(ptInt);
                }
            }
            return pts;
        }

        public List<Point3d> GetInt(Ray3d ray)
        {
            List<Point3d> pts = new List<Point3d>();
            foreach (var line in lines)
            {
                Point3d ptInt;
                if (line.GetInt(ray, out ptInt))
                {
                    pts.Add(ptInt);
                }
            }
            return pts;
        }

        public List<Point3d> GetInt(Polygon3d polygon2)
        {
            List<Point3d> pts = new List<Point3d>();
            foreach (var _lineTarget in lines)
            {
                foreach (var lineTarget in polygon2.lines)
                {
                    try
                    {
                        Point3d ptInt = _lineTarget.GetInt(lineTarget);
                        pts.Add(ptInt);
                    }
                    catch (Exception)
                    {
                        //  この例外は無視した方がよさそう。なぜなら、判定もしないで、並行した場合があるから。
                    }
                }
            }
            return Point3d.Unique(pts);
        }

        public void transformBy(Matrix3d mat)
        {
            for (int i = 0; i < m_pts.Count; ++i)
            {
                m_pts[i] = m_pts[i].transformBy(mat);
            }
        }

        public UnitVector3d GetNormal()
        {
            // Crosses the directions from vertex 0 to vertex 1 and to the last vertex; for
            // (0,0,0),(1,0,0),(1,1,0),(0,1,0) this is X × Y = +Z. The sign follows the turn at
            // vertex 0, and three collinear points give a zero cross product.
            var vecX = (m_pts[1] - m_pts[0]).normal();
            var vecY = (m_pts[m_pts.Count - 1] - m_pts[0]).normal();
            return vecX.crossProduct(vecY).normal();       // maybe Imprecize
        }
        public Matrix3d GetPlaneMatrix3d()
        {
            // Origin at vertex 0 with Z along GetNormal; X and Y come from
            // Common3d.CreateXYAxisFromZAxis.
            var vecZ = this.GetNormal();
            Vector3d vecX, vecY;
            Common3d.CreateXYAxisFromZAxis(vecZ, out vecX, out vecY);
            return new Matrix3d(m_pts[0], vecX, vecY, vecZ);
        }

        public Polygon2d CreatePolygon2d()
        {
            // The inverse frame maps world points to coordinates where the polygon's plane is z =
            // 0. The result goes through the list constructor, so it is normalized and needs three
            // points.
            var matrix3dInv = this.GetPlaneMatrix3d().inverse();
            //  in order to create new polygon2d rotatiing points to xy plane.
            List<Point2d> pts2 = new List<Point2d>();
            foreach (var pt in m_pts)
            {
                pt.transformBy(matrix3dInv);
                pts2.Add(new Point2d(pt, true));
            }

            return new Polygon2d(pts2);
        }

        public bool IsContain(Point3d pt)
        {
            // Polygon and point share one plane frame, and Polygon2d.IsContain then counts border
            // points as inside.
            var poly2d = CreatePolygon2d();

            Point2d pt2d;
            {
                var matrix3dInv = this.GetPlaneMatrix3d().inverse();
                pt.transformBy(matrix3dInv);
                pt2d = new Point2d(pt, true);
            }

            return poly2d.IsContain(pt2d);
        }
        public bool IsOnBorder(Point3d pt)
        {
            foreach (Line3d side in lines) { if (side.IsOn(pt)) return true; }
            return false;
        }


        public Line3d FindNearestParallelLine(Line3d line1)
        {
            // Among sides whose dir passes biparallel against line1.dir, returns the one nearest
            // line1.start, keeping the first on ties, or null when none passes.
            Line3d lineOut = null;
            double dOut = Double.MaxValue;
            foreach (var line in lines)
            {
                if (line.dir.biparallel(line1.dir))
                {
                    var d = line.distanceTo(line1.start);
                    if (d < dOut)
                    {
                        lineOut = line;
                        dOut = d;
                    }
                }
            }
            return lineOut;
        }
        public static Polygon3d Create(int VertexCnt, double rad)
        {
            return new Polygon3d(Polygon2d.Create(VertexCnt, rad));
        }

        public XElement getXElemnt()
        {
            XElement xElementOut = new XElement(GetType().Name);
            foreach (var p in m_pts)
            {
                xElementOut.Add(p.getXElemnt());
            }
            return xElementOut;
        }
        public void Sort()
        {
            m_pts = Common3d.SortPolygon(m_pts);
        }
        static public List<Polygon3d> _COPY(List<Polygon3d> polys)
        {
            List<Polygon3d> plgNew = new List<Polygon3d>();
            foreach (var plg in polys) plgNew.Add(new Polygon3d(plg));
            return plgNew;
        }
    }
}
