/*
 * Models a closed 2D polygon as an ordered vertex list, with no repeated closing point, and
 * provides area, winding, containment, intersection, offset and boolean operations on it. Several
 * queries lift the polygon to a Polygon3d at z = 0 and convert the results back: the normal, line
 * and ray intersections, and the nearest parallel side. Union, subtraction and intersection all go
 * through Boolean. Boolean imprints each polygon's crossing points onto the other. It then walks
 * the two closed vertex lists in turn through BooleanSub, switching lists at each shared vertex
 * until a loop closes. The public boolean methods first align or oppose the two windings with
 * isCCW and Reverse, and then filter or merge the loops Boolean returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Xml.Linq;

namespace AcadLibCs3d
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Polygon2d : Curve2d
    {
        /// <summary>
        /// Ordered vertices. The list constructor normalizes them and requires at least three, but
        /// the field and the Pts setter accept any list assigned directly.
        /// </summary>
        [Browsable(false)]
        public List<Point2d> m_pts;

        public List<Point2d> Pts
        {
            get { return m_pts; }
            set { m_pts = value; }
        }

        /// <summary>
        /// Rebuilt from m_pts on every access, so loops that read lines repeatedly rebuild the
        /// sides each time.
        /// </summary>
        [Browsable(false)]
        public List<Line2d> lines { get { return Line2d.CreatePolygonLines(m_pts); } }

        [Browsable(false)]
        public double area
        {
            get
            {
                return Math.Abs(signedArea);  // 符号付きの値を返すようにしようと思ったが、緇合わせの状態で値が変わると、色々なプログラムを修正しなくてはならず、まずいので、絶対値を返すようにした
            }
        }

        /// <summary>
        /// Closes a copy of the vertex list by appending the first vertex and leaves the winding
        /// test to LineSegs2d; m_pts itself is not changed.
        /// </summary>
        [Browsable(false)]
        public bool isCCW
        {
            get
            {
                List<Point2d> ptsX = new List<Point2d>(m_pts);
                ptsX.Add(ptsX.First());
                return new LineSegs2d(ptsX).isCCW;
            }
        }

        [Browsable(false)]
        public Extent2d extent
        {
            get { return new Extent2d(m_pts); }
        }

        [Browsable(false)]
        public double signedArea                                    //１次元ガウスの面積公式
        {
            get
            {
                int n = m_pts.Count;
                double area = 0.0;
                for (int i = 0; i < n; i++)
                {
                    // Trapezoid form of the shoelace sum, where (i + 1) % n closes the last edge
                    // back to vertex 0. For the unit square (0,0),(1,0),(1,1),(0,1), only the edge
                    // (1,1)->(0,1) contributes: (0 - 1) * (1 + 1) / 2 = -1. So a counterclockwise
                    // loop gives a negative value and a clockwise one a positive value.
                    area += (m_pts[(i + 1) % n].x - m_pts[i].x) * (m_pts[(i + 1) % n].y + m_pts[i].y) / 2;  // in case of using Y.
                }
                return area;
            }
        }


        /// <summary>
        /// Lifts the vertices to z = 0 and takes the 3D normal from vertex 0 and its two
        /// neighbours, so the result lies along ±Z with a sign set by the turn at vertex 0.
        /// </summary>
        public UnitVector3d GetNormal()
        {
            Polygon3d plg3d = new Polygon3d(this);
            return plg3d.GetNormal();
        }

        /// <summary>
        /// Round-trips through Polygon3d.Normalize, which applies Point3d.Unique2 and drops a last
        /// point equal to the first; the points then return to 2D with the true flag.
        /// </summary>
        static public List<Point2d> Normalize(List<Point2d> pts)
        {
            return Common3d._CONV(Polygon3d.Normalize(Common3d._CONV(pts)), true);
        }
        /// <summary>
        /// Deep copy: each vertex is a new Point2d, so later edits to either polygon's points do
        /// not reach the other.
        /// </summary>
        public Polygon2d(Polygon2d polygon)
        {
            m_pts = new List<Point2d>();
            foreach (var pt in polygon.m_pts) m_pts.Add(new Point2d(pt));
        }
        /// <summary>
        /// Takes each 3D vertex as is and passes bCheck to the Point2d constructor. No projection
        /// onto the polygon's own plane is made here, unlike Polygon3d.CreatePolygon2d.
        /// </summary>
        public Polygon2d(Polygon3d polygon3d, bool bCheck = true)
        {
            m_pts = new List<Point2d>();
            foreach (var pt in polygon3d.m_pts) m_pts.Add(new Point2d(pt, bCheck));
        }
        /// <summary>
        /// Only this path normalizes and checks the count. A closed input whose last point equals
        /// the first ends up without the repeat, and fewer than three remaining points throws.
        /// </summary>
        public Polygon2d(List<Point2d> pts)
        {
            m_pts = Normalize(pts);
            if (m_pts.Count < 3) throw new ExceptionLibCs3d(Strings.Polygon3d_NUMBEROFTHEPOINTS);
        }
        public Polygon2d(LineSegs2d lseg2d) : this(lseg2d.m_pts) { }

        private static List<Point2d> _GetPolygonPts(Point2d center, int iPolygonCnt, double rad)
        {
            //  The vertices lie on a circle of the given radius around the center.
            List<Point2d> pts = new List<Point2d>();
            {
                // Vertex i sits at angle i * 2π / iPolygonCnt from +X at distance rad, so before
                // levelling the first vertex is (rad, 0).
                double f = 2.0 * Math.PI / iPolygonCnt;
                double dRadian, x, y;

                for (int i = 0; i < iPolygonCnt; i++)
                {
                    dRadian = i * f;
                    x = Math.Cos(dRadian) * rad;
                    y = Math.Sin(dRadian) * rad;
                    pts.Add(new Point2d(x, y));
                }

                //  微妙に歪んだ多角形をなるべく水平にする処理
                {
                    double dRot = 0.0;
                    // The closing side runs from the last vertex to the first. Acos of its dot
                    // product with +X gives its angle in [0, π], and turning by minus that angle
                    // lays the side along +X. For 4 vertices and rad 1, the points
                    // (1,0),(0,1),(-1,0),(0,-1) give a closing direction (0.707,0.707), so the
                    // angle is π/4. After turning by -π/4 the side runs from (-0.707,-0.707) to
                    // (0.707,-0.707), flat along the bottom.
                    UnitVector2d vecV = (pts.First() - pts.Last()).normal();
                    dRot = -Math.Acos(Vector2d.kXAxis.dotProduct(vecV));
                    Matrix2d mat = new Matrix2d();
                    mat.setToRotation(dRot, Point2d.kOrigin);
                    // The move to center goes into the same matrix, so a single transform per
                    // vertex both levels and places it.
                    mat.setTranslation(center.asVector());     // move to a center
                    for (int i = 0; i < pts.Count; i++)
                    {
                        pts[i] = pts[i].transformBy(mat);
                    }
                }
            }


            return pts;
        }

        /// <summary>
        /// iPolygonCnt must be at least 3, because the chained list constructor rejects fewer
        /// points.
        /// </summary>
        public Polygon2d(Point2d center, int iPolygonCnt, double rad) : this(_GetPolygonPts(center, iPolygonCnt, rad)) { }
        public Polygon2d(Extent2d extent2d) : this(extent2d.GetCorners()) { }
        /// <summary>
        /// Axis-aligned rectangle centred on the origin, spanning ±width/2 and ±height/2; its
        /// vertex order comes from Extent2d.GetCorners.
        /// </summary>
        public Polygon2d(double width, double height) : this(new Extent2d(-width * 0.5, width * 0.5, -height * 0.5, height * 0.5)) { }

        public bool isSameLoop(Polygon2d polygon)
        {
            return Common3d.IsSameLoops(m_pts, polygon.m_pts);
        }


        /// <summary>
        /// Keeps vertex 0 in place and reverses the rest, using new[i] = old[(n - i) % n], so [A,
        /// B, C, D] becomes [A, D, C, B]. It mutates and returns this same object; Reverse is the
        /// copying form.
        /// </summary>
        public Polygon2d Revert()
        {
            List<Point2d> pts = new List<Point2d>();
            for (int i = 0; i < m_pts.Count; i++) pts.Add(m_pts[(m_pts.Count - i) % m_pts.Count]);
            m_pts = pts;
            return this;
        }
        public Polygon2d Reverse()
        {
            Polygon2d plgn = new Polygon2d(this);
            plgn.Revert();
            return plgn;
        }

        public void Mirror(Ray2d ray)
        {
            Matrix2d mat = new Matrix2d(ray.pt, ray.dir);
            Matrix2d matInv = mat.inverse();
            for (int i = 0; i < m_pts.Count; i++)
            {
                // Writes a new Point2d into each slot, so vertex count and order stay the same.
                Point2d pt = new Point2d(m_pts[i]);
                pt.transformBy(matInv);
                pt.y = -pt.y;                   // 鏡像にするので、X反転 または Y反転すると、反時計回りは時計回り、時計回りは反時計回りになる
                pt.transformBy(mat);
                m_pts[i] = pt;
            }
        }

        public List<Point2d> GetInt(Line2d line)
        {
            // Gathers one point per side that the 3D line test accepts. Repeats are not removed
            // here, so callers such as GetIntersectedLine run Point2d.Unique themselves.
            Polygon3d _polygon3d = new Polygon3d(this);
            return Common3d._CONV(_polygon3d.GetInt(new Line3d(line)), true);
        }

        public List<Point2d> GetInt(Ray2d ray)
        {
            Polygon3d _polygon3d = new Polygon3d(this);
            return Common3d._CONV(_polygon3d.GetInt(new Ray3d(ray)), true);
        }
        public List<Point2d> GetInt(Polygon2d polygon2)
        {
            // Tests every side of this polygon against every side of polygon2, n × m tests in all,
            // and removes repeated points at the end.
            List<Point2d> pts = new List<Point2d>();
            foreach (var _lineTarget in lines)
            {
                foreach (var lineTarget in polygon2.lines)
                {
                    try
                    {
                        Point2d ptInt = _lineTarget.GetInt(lineTarget);               // this could throw an exception. 
                        pts.Add(ptInt);
                    }
                    catch (Exception)
                    {
                        //  Exceptions are ignored, e.g. for parallel sides that have no intersection.
                    }
                }
            }
            return Point2d.Unique(pts);
        }
        public bool IsContain(Polygon2d polygon2)
        {
            // Quick reject when this bounding box does not hold the other's box; otherwise every
            // vertex of the other polygon must be inside or on the border.
            if (!extent.IsContain(polygon2.extent, BORDER_.BORDER_INCLUDE)) return false;

            foreach (Point2d pt in polygon2.m_pts) if (!this.IsContain(pt)) return false;
            return true;
        }



        public bool IsContain(Point2d pt)                       // 境界を含んで内包する
        {
            if (IsOnBorder(pt)) return true;
            {
                // Winding number with a ray from pt toward +X. _x and _y record whether pt is left
                // of, or below or level with, the edge start vt; x and y do the same for the edge
                // end v. An edge counts only when the y flags differ, meaning it crosses pt's
                // horizontal line. It adds +1 heading up and -1 heading down, provided the
                // crossing lies at or right of pt.
                int wn = 0; // the  winding number counter

                // loop through all edges of the polygon
                Point2d vt = m_pts[0];                                  // 終点の座標変数
                bool _x = pt.x <= vt.x;
                bool _y = pt.y <= vt.y;
                // i runs up to Count so that i % Count closes the last edge back to vertex 0.
                for (int i = 1; i < m_pts.Count + 1; i++)
                {
                    Point2d v = m_pts[i % m_pts.Count];
                    bool x = pt.x <= v.x;
                    bool y = pt.y <= v.y;
                    if (_y != y)
                    {
                        // When both ends are on the same side of pt.x, only edges at or right of
                        // pt count; otherwise the edge's x at height pt.y is interpolated. The
                        // divisor v.y - vt.y cannot be zero, since differing y flags mean the two
                        // ends have different y.
                        if (_x == x) { if (_x) wn += _y ? -1 : 1; }
                        else if (pt.x <= vt.x + (v.x - vt.x) * (pt.y - vt.y) / (v.y - vt.y)) wn += _y ? -1 : 1;
                    }
                    vt = v;     // 次のベクトル線の開始点座標変数
                    _x = x;
                    _y = y;
                }
                // For the counterclockwise unit square and pt (0.5, 0.5), the edge (1,0)->(1,1)
                // adds +1. The edge (0,1)->(0,0) crosses left of pt and adds nothing, so wn = 1
                // and pt is inside.
                return wn != 0; // wn == 0 only when pt is outside
            }
        }
        public bool IsOnBorder(Point2d pt)
        {
            foreach (Line2d side in lines) { if (side.IsOn(pt)) return true; }
            return false;
        }
        public void transformBy(Matrix2d mat)
        {
            for (int i = 0; i < m_pts.Count; ++i)
            {
                m_pts[i] = m_pts[i].transformBy(mat);
            }
        }

        public Point2d GetCenter()
        {
            return Common3d.GetCenter(m_pts);
        }

        public Polygon2d GetOffset(double offset)
        {
            // Works on a new list and returns a new polygon; m_pts is not reassigned.
            List<Point2d> pts = new List<Point2d>(m_pts);
            Vector2d vecDistance;

            Point2d ptOrigin = GetCenter();
            vecDistance = ptOrigin.asVector();
            for (int i = 0; i < pts.Count; i++) pts[i] -= vecDistance;
            for (int i = 0; i < pts.Count; i++)
            {
                ptOrigin = pts[i];
                Vector2d vec = ptOrigin.asVector();

                // Each vertex moves by offset along the line from the centre through it, not along
                // side normals. For a square centred on the origin with corner (1,1), offset 0.5
                // gives about (1.354, 1.354), so each side moves out by only 0.5/√2 ≈ 0.354. A
                // negative offset shrinks the polygon, and a vertex within tolerance of the centre
                // stays where it is.
                if (vec.length() > MultiThreadInsntace<LibCs3dConfig>.kInstance.tol) pts[i] += vec.normal() * offset;
            }
            for (int i = 0; i < pts.Count; i++) pts[i] += vecDistance;
            Polygon2d plgn2d = new Polygon2d(pts);

            return plgn2d;
        }
        public static Polygon2d Create(int VertexCnt, double rad)
        {
            //  The vertices lie on a circle around the origin.
            List<Point2d> ptsOut = new List<Point2d>();
            {
                // Unlike the centre/count constructor, the first angle is interv rather than 0, no
                // levelling is applied, and the polygon is centred on the origin. VertexCnt 4 with
                // rad 1 gives about (0,1),(-1,0),(0,-1),(1,0), counterclockwise.
                double interv = Math.PI * 2.0 / VertexCnt;
                double radian = 0;

                for (int i = 0; i < VertexCnt; i++)
                {
                    radian += interv;
                    var pt = new Point2d(Math.Cos(radian) * rad, Math.Sin(radian) * rad);
                    ptsOut.Add(pt);
                }
            }
            return new Polygon2d(ptsOut);
        }

        public List<Line2d> GetIntersectedLine(Line2d line)
        {
            List<Line2d> intLines = new List<Line2d>();

            // Takes the boundary crossings plus any line end that lies inside or on the polygon,
            // sorts them along the line, and pairs them 0-1, 2-3 and so on into the pieces that
            // lie inside. A segment that starts inside a square and leaves through one side gives
            // its start plus one crossing, hence one piece.
            var ptInts = GetInt(line);
            if (IsContain(line.start)) ptInts.Add(line.start);
            if (IsContain(line.end)) ptInts.Add(line.end);
            ptInts = Point2d.Unique(ptInts);            // pick up a flagemted line   | ./.|  case 3 times

            ptInts = Point2d.SortPts(line.ray, ptInts); // ソートする v
            // Pairing needs an even count; otherwise an exception is raised instead of returning
            // partial pieces.
            if (ptInts.Count % 2 != 0) throw new ExceptionLibCs3d("Polygon2d.GetIntersectedLine() error. The number of ptInts is not even number.");

            for (int i = 0; i < ptInts.Count; i += 2)
                intLines.Add(new Line2d(ptInts[i], ptInts[i + 1]));

            return intLines;
        }

        public List<Line2d> GetIntersectedLine(Ray2d ray)
        {
            List<Line2d> intLines = new List<Line2d>();

            // Same pairing as the line overload, but no start point is added. A ray that starts
            // inside a convex polygon and leaves once therefore yields one point and throws.
            var ptInts = GetInt(ray);

            ptInts = Point2d.Unique(ptInts);            // pick up a flagemted line   | ./.|  case 3 times

            ptInts = Point2d.SortPts(ray, ptInts); // ソートする v
            if(ptInts.Count % 2 != 0)
            {
                throw new ExceptionLibCs3d("Polygon2d.GetIntersectedLine() error. The number of ptInts is not even number."); 
            }

            for (int i = 0; i < ptInts.Count; i += 2)
                intLines.Add(new Line2d(ptInts[i], ptInts[i + 1]));

            return intLines;
        }
 
        public void Imprint(Line2d lineOther)
        {
            // Each crossing with lineOther is inserted right after its side's start vertex, which
            // keeps the order around the loop. The list then passes through Normalize, which
            // applies Unique2 and drops a closing repeat.
            List<Point2d> pts = new List<Point2d>();

            for (int i = 0; i < m_pts.Count; i++)
            {
                pts.Add(m_pts[i]);
                var line = new Line2d(m_pts[i], m_pts[(i + 1) % m_pts.Count]);
                Point2d ptInt;
                if(line.GetInt(lineOther, out ptInt))
                {
                    pts.Add(ptInt);
                }
            }

            pts = Normalize(pts);
            m_pts = pts;
        }

        public List<int> Imprint(Polygon2d polygonOther)
        {
            // Splits this polygon's sides at their crossings with polygonOther's sides. It returns
            // the indices, in the new m_pts, of vertices found on the other boundary, and Boolean
            // uses these as walk starts. Take this = (0,0),(2,0),(2,2),(0,2) and other =
            // (1,1),(3,1),(3,3),(1,3). If the side tests report (2,1) and (1,2), m_pts becomes
            // (0,0),(2,0),(2,1),(2,2),(1,2),(0,2) and the result is [2, 4].
            List<int> usedIndices = new List<int>();
            List<Point2d> pts = new List<Point2d>();

            var ptsOther = polygonOther.m_pts;

            for (int i = 0; i < m_pts.Count; i++)
            {
                int idx1 = (i + 1) % m_pts.Count;
                pts.Add(m_pts[i]);
                var line = new Line2d(m_pts[i], m_pts[idx1]);
                List<Point2d> tmpList = new List<Point2d>();
                for (int j = 0; j < ptsOther.Count; j++)
                {
                    var lineOther = new Line2d(ptsOther[j], ptsOther[(j + 1) % ptsOther.Count]);
                    Point2d ptInt;
                    if (line.GetInt(lineOther, out ptInt))
                    {
                        if (Common3d.IsContain(tmpList, ptInt) == false) tmpList.Add(ptInt);
                    }
                }

                if (tmpList.Count > 0)
                {
                    // Sorting along the side makes the crossings go in in travel order.
                    tmpList = Common3d.SortPts(line.ray, tmpList);
                    foreach (var pt in tmpList)
                    {
                        // A crossing at the side's start records that start vertex, which is the
                        // entry just added. One at the side's end is skipped here, because that
                        // vertex is added and checked as the next side's start.
                        if (line.start.isEqualTo(pt))
                        {
                            usedIndices.Add(pts.Count() - 1);
                        }
                        else if (line.end.isEqualTo(pt))
                        {
                        }
                        else
                        {
                            if (Common3d.IsContain(pts, pt) == false) pts.Add(pt);
                            usedIndices.Add(pts.Count() - 1);
                        }
                    }
                }
            }

            m_pts = pts;
            return usedIndices;
        }
        private bool BooleanSub(List<Point2d> pts1, List<Point2d> pts2, ref int idx1, ref int idx2, ref List<Point2d> pts, ref List<int> usedIndices1)
        {
            // Walks pts1 from idx1, appending each vertex to pts and its index to usedIndices1,
            // until it meets a vertex also in pts2, scanned from idx2. It then moves idx1 and idx2
            // past that shared vertex on both lists and returns, so the caller can carry on along
            // the other list. It returns true once the first and last entries of pts are equal,
            // meaning the loop has closed.
            for (int i = 0; i < pts1.Count; i++)
            {
                int idx = (i + idx1) % pts1.Count;
                var pt = pts1[idx];
                for (int j = 0; j < pts2.Count; j++)
                {
                    int idx_plus = (j + idx2) % pts2.Count;
                    var ptOther = pts2[idx_plus];
                    if (pt.isEqualTo(ptOther))
                    {
                        pts.Add(pt);
                        usedIndices1.Add(idx);
                        idx1 = (idx + 1) % pts1.Count;
                        idx2 = (idx_plus + 1) % pts2.Count;
                        // The caller closes both lists, so index 0 repeats the last entry;
                        // resuming at 1 avoids taking that point twice.
                        if (idx1 == 0) idx1++;
                        if (idx2 == 0) idx2++;
                        if (pts.Count > 1)
                        {
                            if (pts.First().isEqualTo(pts.Last()))
                            {
                                return true;
                            }
                        }
                        return false;
                    }
                }
                pts.Add(pt);
                usedIndices1.Add(idx);
                if (pts.Count > 1)
                {
                    if (pts.First().isEqualTo(pts.Last()))
                    {
                        return true;
                    }
                }
            }
            // A full pass met no shared vertex. The walk keeps appending pts1 from one past idx1
            // until first and last match, then returns true.
            if (pts.First().isEqualTo(pts.Last()) == false)
            {
                for (int i = 0; i < pts1.Count; i++)
                {
                    int idx = (i + idx1 + 1) % pts1.Count;
                    pts.Add(pts1[idx]);
                    usedIndices1.Add(idx);
                    if (pts.First().isEqualTo(pts.Last()))
                    {
                        break;
                    }
                }
            }
            return true;
        }

        public List<Polygon2d> Boolean(Polygon2d _polygon2, bool bStartIntersect, bool bAddHole)
        {
            // Returns the closed loops traced by alternately following this polygon and _polygon2
            // between shared vertices. Copies of both are imprinted on each other so that
            // crossings become real vertices, and each list is closed by repeating its first
            // vertex. With bStartIntersect, every crossing index is a start. Otherwise the starts
            // are this polygon's vertices outside _polygon2, each paired with the first of
            // _polygon2's vertices outside this one.
            bool bCCW2 = isCCW;
            bool bCCW = _polygon2.isCCW;
            List<Point2d> pts0, pts1;
            List<Tuple<int, int>> idcIdx = new List<Tuple<int, int>>();
            List<Polygon2d> plgnsOut;
            List<int> usedIndices;
            Polygon2d _plgn = new Polygon2d(this);
            Polygon2d plgn = new Polygon2d(_polygon2);
            List<int> key = _plgn.Imprint(plgn);
            List<int> jey = plgn.Imprint(_plgn);
            pts0 = new List<Point2d>(_plgn.m_pts);
            pts1 = new List<Point2d>(plgn.m_pts);
            pts0.Add(pts0.First());
            pts1.Add(pts1.First());
            if (!bStartIntersect)
            {
                //  False:: Intersection is caluculated from outside.
                //  True:: Intersection is calcualted from inside.
                key.Clear();
                jey.Clear();
                List<Point2d> ptlIn1 = new List<Point2d>();
                foreach (var pt in _plgn.m_pts)
                {
                    if (!Common3d.IsContain(this.m_pts, pt))
                        ptlIn1.Add(pt);
                }
                List<Point2d> ptlIn2 = new List<Point2d>();
                foreach (var pt in plgn.m_pts)
                {
                    if (!Common3d.IsContain(_polygon2.m_pts, pt))
                        ptlIn2.Add(pt);
                }
                for (int i = 0; i < pts0.Count; i++)
                {
                    Point2d pt = pts0[i];
                    if (!plgn.IsContain(pt))
                        key.Add(i);
                }
                for (int i = 0; i < pts1.Count; i++)
                {
                    Point2d pt = pts1[i];
                    if (!_plgn.IsContain(pt))
                    {
                        jey.Add(i);
                        break;
                    }
                }
            }

            // Falls back to index 0 of _polygon2 when no start was found, so every entry in key
            // still gets a pair.
            if (jey.Count == 0) jey.Add(0);

            foreach (var k in key)
            {
                foreach (var j in jey)
                {
                    idcIdx.Add(new Tuple<int, int>(k, j));
                }
            }
            plgnsOut = new List<Polygon2d>();
            usedIndices = new List<int>();
            foreach (var idc in idcIdx)
            {
                List<Point2d> pts = new List<Point2d>();
                int idx1, idx2;
                idx1 = idc.Item1;
                idx2 = idc.Item2;
                // Skips a start already visited by an earlier walk, so one loop is not traced
                // again from another of its vertices. Only indices along this polygon are
                // recorded; those from the other list go into the throwaway list lay.
                if (usedIndices.IndexOf(idx1) > -1) continue;
                bool bBooleanSub;
                {
                    bool bLeft = true;
                    // Each pass follows one list to its next shared vertex and then flips to the
                    // other. The loop must close before pts exceeds maxPolygonVertices, or
                    // ExceptionLibCs3dExceesMaxPolygonVertices is thrown.
                    do
                    {
                        if (bLeft)
                        {
                            if (bBooleanSub = BooleanSub(pts0, pts1, ref idx1, ref idx2, ref pts, ref usedIndices)) break;       // 左回りに囲まれた範囲（左側の図形優先）
                        }
                        else
                        {
                            List<int> lay = new List<int>();
                            if (bBooleanSub = BooleanSub(pts1, pts0, ref idx2, ref idx1, ref pts, ref lay)) break;               // 右回りの範囲（右側の図形優先）
                        }
                        bLeft = !bLeft;
                    } while (pts.Count <= MultiThreadInsntace<LibCs3dConfig>.kInstance.maxPolygonVertices);
                    if (!bBooleanSub) throw new ExceptionLibCs3dExceesMaxPolygonVertices();
                }
                pts = Normalize(pts);
                if (pts.Count > 2)
                {
                    Polygon2d plgnOut = new Polygon2d(pts);
                    {//  Check Hole Polygon                      外周、内周を正確に判定している。
                        // A loop counts as overlap only when the midpoint of every side lies
                        // inside or on both inputs. Otherwise it is a hole or an outside piece and
                        // is returned only when bAddHole is set.
                        bool bHoleOrOutside = false;
                        foreach (Line2d line in plgnOut.lines)
                        {
                            Point2d pt = line.GetMidPoint();
                            if (!IsContain(pt) || !_polygon2.IsContain(pt))
                            {
                                bHoleOrOutside = true;
                                break;
                            }
                        }
                        if (bHoleOrOutside)
                        {
                            if (bAddHole) plgnsOut.Add(plgnOut);
                        }
                        else
                            plgnsOut.Add(plgnOut);
                    }
                }
            }

            return plgnsOut;
        }


        private List<Polygon2d> AddPolygonsDiff(List<Polygon2d> polygons1, List<Polygon2d> polygons2)
        {
            // Returns polygons1 plus each polygon of polygons2 that matches no loop of polygons1.
            // Each candidate from polygons1 is first turned to the other's winding, so a loop
            // traced in the opposite direction still counts as a match.
            List<Polygon2d> apolygons = new List<Polygon2d>(polygons1);
            for (int i = 0; i < polygons2.Count; i++)
            {
                Polygon2d pnin = polygons2[i];
                bool bccw = pnin.isCCW;
                bool bBreak = false;
                for (int j = 0; j < polygons1.Count; j++)
                {
                    Polygon2d pnout = polygons1[j];
                    if (pnout.isCCW != bccw)
                    {
                        pnout = pnout.Reverse();
                    }
                    if (pnin.isSameLoop(pnout))
                    {
                        bBreak = true;
                        break;
                    }
                }
                if (!bBreak) apolygons.Add(pnin);
            }
            return apolygons;
        }

        public List<Polygon2d> BooleanUnionSub(Polygon2d _polygon2)
        {
            // Gives _polygon2 this polygon's winding and traces loops that start at outside
            // vertices, keeping holes. The largest loop by area becomes the outer boundary, and
            // only the smaller loops it contains follow it, as holes.
            bool _ccw = this.isCCW;
            bool ccw = _polygon2.isCCW;
            if (_ccw != ccw) _polygon2 = _polygon2.Reverse();
            List<Polygon2d> plgnsOut = new List<Polygon2d>();
            List<Polygon2d> plgnsIn;
            {
                // DuplicateKeyComparer lets loops of equal area coexist; a plain SortedDictionary
                // would throw on the second Add with the same key.
                SortedDictionary<double, Polygon2d> dicPlgsIn = new SortedDictionary<double, Polygon2d>(new DuplicateKeyComparer<double>());
                foreach (Polygon2d plgn in Boolean(_polygon2, false, true))
                {
                    dicPlgsIn.Add(plgn.area, plgn);
                }
                plgnsIn = Common._TOLIST_VALUES<double, Polygon2d>(dicPlgsIn);

                if (plgnsIn.Count == 0) return plgnsIn;
            }
            plgnsOut = new List<Polygon2d>();
            Polygon2d plgn0 = plgnsIn.Last();
            plgnsOut.Add(plgn0);

            for (int i = 0; i < plgnsIn.Count - 1; i++)
            {
                Polygon2d plgn1 = plgnsIn[i];
                if (plgn0.IsContain(plgn1))
                {
                    plgnsOut.Add(plgn1);
                }
            }

            return plgnsOut;
        }
        public List<Polygon2d> BooleanUnion(Polygon2d _polygon2)
        {
            List<Polygon2d> plgnsOut;

            // Runs the union from both sides, since Boolean's walks start from the first polygon's
            // vertices. The second side's loops are added only when they differ from the first's.
            plgnsOut = BooleanUnionSub(_polygon2);
            var plgnsOut2 = _polygon2.BooleanUnionSub(this);

            plgnsOut = AddPolygonsDiff(plgnsOut, plgnsOut2);

            return plgnsOut;
        }

        public List<Polygon2d> BooleanSubtractSub(Polygon2d _polygon2)
        {
            bool bCCW2 = isCCW;
            bool bCCW = _polygon2.isCCW;
            // Forces opposite windings, whereas the union and intersection paths force equal ones.
            // Walks then start at the crossings, and hole or outside loops are kept.
            if (bCCW2 == bCCW) _polygon2 = _polygon2.Reverse();
            return Boolean(_polygon2, true, true);
        }
        public List<Polygon2d> BooleanSubtract(Polygon2d _polygon2)
        {
            List<Polygon2d> plgas = new List<Polygon2d>();
            Polygon2d plgn1 = new Polygon2d(this);
            plgas.Add(plgn1);          // 差集合なので、絶対に領域内に入っているはずというloopのコード
            List<Polygon2d> intPgls = plgn1.BooleanIntersect(_polygon2);

            {
                // Each overlap piece is subtracted from every polygon collected so far: the first
                // result replaces its source and the rest are appended, while an empty result
                // leaves the source unchanged. j is fixed before each pass, so pieces appended
                // during it wait for the next overlap piece. With no overlap, the copy of this
                // polygon is returned alone.
                foreach (var plsg2_ in intPgls)
                {
                    for (int j = plgas.Count, i = 0; i < j; i++)
                    {
                        var ret = plgas[i].BooleanSubtractSub(plsg2_);
                        for (int k = 0; k < ret.Count; k++)
                        {
                            if (k == 0) plgas[i] = ret[k];
                            else plgas.Add(ret[k]);
                        }
                    }
                }
            }
            return plgas;
        }
        public List<Polygon2d> BooleanIntersect(Polygon2d _polygon2)
        {
            bool _ccw = this.isCCW;
            bool ccw = _polygon2.isCCW;
            if (_ccw != ccw) _polygon2 = _polygon2.Reverse();

            List<Polygon2d> plgnsOut = new List<Polygon2d>();
            // Traces overlap loops from the crossings in both directions, drops holes, and keeps
            // one copy of each loop by isSameLoop.
            List<Polygon2d> plgnsIn = Boolean(_polygon2, true, false);
            Common._ADD<Polygon2d>(ref plgnsIn, _polygon2.Boolean(this, true, false));

            for (int i = 0; i < plgnsIn.Count; i++)
            {
                bool bDup = false;
                for (int j = 0; j < plgnsOut.Count; j++)
                {
                    if (plgnsIn[i].isSameLoop(plgnsOut[j]))
                    {
                        bDup = true;
                        break;
                    }
                }
                if (bDup == false) plgnsOut.Add(plgnsIn[i]);
            }
            return plgnsOut;
        }

        public Line2d FindNearestParallelLine(Line2d line1)
        {
            var poly3d = new Polygon3d(this);
            // Works in 3D at z = 0 and returns null when no side qualifies.
            var line2 = poly3d.FindNearestParallelLine(new Line3d(line1));
            if (line2 != null) return new Line2d(line2, true);
            return null;
        }


        public XElement getXElemnt()
        {
            // The element is named after the runtime type and holds one child per vertex, in list
            // order.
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
        static public List<Polygon2d> _COPY(List<Polygon2d> polys)
        {
            List<Polygon2d> plgnNew = new List<Polygon2d>();
            foreach (var plgn in polys) plgnNew.Add(new Polygon2d(plgn));
            return plgnNew;
        }
    }
}
