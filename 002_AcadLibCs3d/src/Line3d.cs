/*
 * Models a 3D line segment by its two endpoints and answers geometric queries on it:
 * point-on-segment tests, intersections, perpendicular feet and distances. IsOn is the shared
 * membership test. The intersection methods find a point on the supporting line and keep it only
 * if IsOn accepts it, and distanceTo falls back to the endpoints when IsOn rejects the foot.
 * transformBy and negate change the instance and return it, while the static helpers build new
 * lists. ToString writes the text form, and parse or ITypeConverterObject_SetValue read endpoints
 * from text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace AcadLibCs3d
{
    [TypeConverter(typeof(TypeConverterObject<Line3d>))]
    public class Line3d:Curve3d,ITypeConverterObject
    {
        #region member
        /// <summary>
        /// Start and End wrap these fields, so a write through either path changes the same
        /// endpoint.
        /// </summary>
        [Browsable(false)]
        public Point3d start;
        [Browsable(false)]
        public Point3d end;

        [Browsable(true)]
        public Point3d Start { get { return start; } set { start = value; } }
        [Browsable(true)]
        public Point3d End { get { return end; } set { end = value; } }
        /// <summary>
        /// These derived values are recomputed from start and end on every access and are never
        /// cached.
        /// </summary>
        [Browsable(false)]
        public double length { get { return Common3d.Distance(start, end); } }
        [Browsable(false)]
        public UnitVector3d dir { get { return (UnitVector3d)Common3d.normal(end - start); } }
        [Browsable(false)]
        public Ray3d ray { get { return new Ray3d(start, dir); } }
        [Browsable(false)]
        public List<Point3d> points { get { return new List<Point3d>() { start, end }; } }
        #endregion
        #region TypeConverter
        /// <summary>
        /// The line is left unchanged when the text does not parse. Both endpoints are assigned
        /// only after parse succeeds, and its exception is swallowed, so the caller gets no error
        /// signal.
        /// </summary>
        public void ITypeConverterObject_SetValue(string str)
        {
            try
            {
                var line = parse(str);
                this.start = line.start;
                this.end = line.end;
            }
            catch (Exception)
            {
            }
        }
        public string ITypeConverterObject_ToString()
        {
            return this.ToString();
        }
        #endregion
        /// <summary>
        /// Endpoints are compared in order, so a segment and its negated copy are not equal.
        /// </summary>
        public bool isEqualTo(Line3d line) { return start.isEqualTo(line.start) && end.isEqualTo(line.end); }

        /* function */
        public Line3d transformBy(Matrix3d mat)
        {
            // Changes this instance's endpoints and returns the same object, so every holder of
            // this reference sees the transformed line.
            start.transformBy(mat);
            end.transformBy(mat);
            return this;
        }
        /// <summary>
        /// Builds a closed edge loop: index (i + 1) % Count joins the last point back to the first,
        /// and edges with equal ends are skipped. For [A,B,C,A] the pairs are AB, BC, CA and AA; AA
        /// is dropped, which gives the same three edges as [A,B,C].
        /// </summary>
        static public List<Line3d> CreatePolygonLines(List<Point3d> pts)
        {
            Diagnostics._ASSERT(pts.Count > 2, System.Reflection.MethodBase.GetCurrentMethod().Name);
            var lines = new List<Line3d>();
            for (int i = 0; i < pts.Count; i++)
            {
                var start = pts[i];
                var end = pts[(i + 1) % pts.Count];
                if (!Common3d._Equal(start, end)) lines.Add(new Line3d(start, end));
            }
            return lines;
        }

        /// <summary>
        /// A match with either endpoint succeeds at once. Otherwise the target must lie within the
        /// shared tolerance of the supporting line, and its perpendicular foot must not lie beyond
        /// either end.
        /// </summary>
        public bool IsOn(Point3d ptTarget)
        {
            double dist_tol = MultiThreadInsntace<LibCs3dConfig>.kInstance.tol;
            var ptStart = start;
            var ptEnd = end;
            if (Common3d._Equal(ptStart, ptTarget)) return true;
            if (Common3d._Equal(ptEnd, ptTarget)) return true;
            Point3d ptPerp;
            double dParam;
            Common3d.GetPerp(ptStart, ptEnd - ptStart, ptTarget, out ptPerp, out dParam);
            if ((ptPerp - ptTarget).length() > dist_tol) return false;
            // The dot product of the vectors from the foot to each end is negative between the
            // ends and positive outside them. For (0,0,0)-(10,0,0), a target at (5,0,0) gives
            // 5·(-5) = -25 and passes, while (12,0,0) gives 12·2 = 24 and is rejected once 24
            // exceeds tol.
            if ((ptPerp - ptStart).dotProduct(ptPerp - ptEnd) > dist_tol) return false;
            return true;
        }
        public bool IsContain(Line3d targetLine)
        {
            return IsOn(targetLine.start) && IsOn(targetLine.end);
        }
        /// <summary>
        /// Intersects this segment's supporting line with the ray's line and accepts the point only
        /// if it lies on this segment. pt stays at the origin on failure, and any exception from
        /// GetIntPt also returns false.
        /// </summary>
        public bool GetInt(Ray3d ray, out Point3d pt)
        {
            pt = new Point3d(0, 0, 0);
            try
            {
                pt = Common3d.GetIntPt(this.start, Common3d.normal(end - start), ray.pt, ray.dir);
                if (IsOn(pt)) return true;
            }
            catch (Exception) { }
            return false;
        }
        public bool GetInt(Line3d line, out Point3d pt)
        {
            // A target shorter than tol is treated as a single point, which intersects when its
            // start lies on this segment.
            if (line.length < MultiThreadInsntace<LibCs3dConfig>.kInstance.tol)
            {
                var p = line.start;
                if (this.IsOn(p))
                {
                    pt = p;
                    return true;
                }
                else
                {
                    pt = new Point3d(0, 0, 0);
                    return false;
                }
            }
            // Otherwise the point found along the target's supporting line must lie on both
            // segments.
            if (GetInt(new Ray3d(line.start, line.dir), out pt))
            {
                if (line.IsOn(pt)) return true;
            }
            return false;
        }
        /// <summary>
        /// Throwing forms of the overloads above. LineSegs3d.GetInt relies on this throw to skip
        /// pairs that do not intersect.
        /// </summary>
        public Point3d GetInt(Ray3d ray)
        {
            Point3d pt;
            if (!this.GetInt(ray, out pt)) throw new ExceptionLibCs3d("Line3d::GetInt() error");
            return pt;
        }
        public Point3d GetInt(Line3d line)
        {
            Point3d pt;
            if (!this.GetInt(line, out pt)) throw new ExceptionLibCs3d("Line3d::GetInt() error");
            return pt;
        }
        public Point3d GetPerpPt(Point3d pt)
        {
            return Common3d.GetPerp(this, pt);
        }
        /// <summary>
        /// Uses the perpendicular distance when the foot lies within the segment, and the distance
        /// to the nearer endpoint otherwise. For (0,0,0)-(10,0,0) and the point (13,4,0), the foot
        /// (13,0,0) lies outside the segment, so the result is the distance to (10,0,0), which is
        /// 5.
        /// </summary>
        public double distanceTo(Point3d pt)
        {
            var pt2 = ray.GetPerpPt(pt);
            if (IsOn(pt2)) return pt2.distanceTo(pt);
            var pts = Common._TOLIST(start, end);
            var iPt = Common3d.GetNearestPoint(pts, pt);
            return pts[iPt].distanceTo(pt);
        }

        /* constructor */
        public Point3d GetMidPoint() { return Common3d.GetMidPoint(start, end); }
        public Line3d Clone()
        {
            return new Line3d(start, end);
        }
        public Line3d(Line2d a)
        {
            start = Common3d._CONV(a.start);
            end = Common3d._CONV(a.end);
        }
        public Line3d(Line3d a)
        {
            this.start = a.start;
            this.end = a.end;
        }
        public Line3d(Point3d startPt, Point3d endPt)
        {
            this.start = startPt;
            this.end = endPt;
        }

        public Line3d(Point3d startPt, Vector3d v)
        {
            this.start = startPt;
            this.end = startPt + v;
        }
        public Line3d() { }

        /* operator */
        public Line3d negate()
        {
            // Swaps the endpoints in place and returns this instance, not a reversed copy.
            var tmp = end;
            this.end = start;
            this.start = tmp;
            return this;
        }

        #region parser
        /// <summary>
        /// Matches named groups start0 to start2 and end0 to end2 without regard to case, and
        /// converts each group with Common.ParseDouble. Throws when the input does not match.
        /// </summary>
        static public Line3d parse(string input)
        {
            var expSt = Common.RegPatternNamedCoodinates("start", 3);
            var expEnd = Common.RegPatternNamedCoodinates("end", 3);
            var pattern = Common.RegVariablePatternCombine(Common._TOLIST(expSt, expEnd));
            var regex = new Regex(pattern, RegexOptions.IgnoreCase);
            var mc = regex.Match(input);
            if (!mc.Success) throw new Exception(String.Format("Failed to parse input \"{0}\".", input));
            var x0d = Common.ParseDouble(mc.Groups["start0"].Value);
            var y0d = Common.ParseDouble(mc.Groups["start1"].Value);
            var z0d = Common.ParseDouble(mc.Groups["start2"].Value);
            var x1d = Common.ParseDouble(mc.Groups["end0"].Value);
            var y1d = Common.ParseDouble(mc.Groups["end1"].Value);
            var z1d = Common.ParseDouble(mc.Groups["end2"].Value);
            return new Line3d(new Point3d(x0d, y0d, z0d), new Point3d(x1d, y1d, z1d));
        }
        override public string ToString()
        {
            return String.Format("Start=({0}), End=({1})", start.ToString(), end.ToString());
        }
        /// <summary>
        /// The element name comes from the runtime type, and the two point children differ only by
        /// their name attribute.
        /// </summary>
        public XElement getXElemnt()
        {
            var node = new XElement(this.GetType().Name);
            var xStart = start.getXElemnt();
            var xEnd = end.getXElemnt();
            xStart.SetAttributeValue("name", "start");
            xEnd.SetAttributeValue("name", "end");
            node.Add(xStart);
            node.Add(xEnd);
            return node;
        }
        #endregion

        #region static function
        /// <summary>
        /// Returns a new list of new Line3d objects, so changing the result's membership leaves the
        /// input list alone.
        /// </summary>
        static public List<Line3d> _COPY(List<Line3d> lines)
        {
            var cp = new List<Line3d>();
            foreach (var line in lines)
            {
                cp.Add(new Line3d(line));
            }
            return cp;
        }
        static public List<Line3d> _COPY(List<Line2d> lines)
        {
            var cp = new List<Line3d>();
            foreach (var line in lines)
            {
                cp.Add(new Line3d(line));
            }
            return cp;
        }
        static public bool _ISCONTAIN(List<Line3d> lines, Line3d targetLine)
        {
            foreach (var line in lines)
            {
                if (line.IsContain(targetLine)) return true;
            }
            return false;
        }
        /// <summary>
        /// With bIgnoreDirection, each line is replaced by a copy whose endpoint nearer the origin
        /// comes first, so a segment and its reverse get the same key; at equal distances the end
        /// comes first. Without it, the original instances are sorted unchanged.
        /// </summary>
        static public List<Line3d> _SORT_LINES(List<Line3d> lines, bool bIgnoreDirection)
        {
            if (bIgnoreDirection)
            {
                var new_lines = new List<Line3d>();
                foreach (var line in lines)
                {
                    if (line.start.distanceTo(Point3d.kOrigin) < line.end.distanceTo(Point3d.kOrigin))
                    {
                        new_lines.Add(new Line3d(line.start, line.end));
                    }
                    else
                    {
                        new_lines.Add(new Line3d(line.end, line.start));
                    }
                }
                lines = new_lines;
            }
            SortedDictionary<string, Line3d> sorted_lines = new SortedDictionary<string, Line3d>(new DuplicateKeyComparer<string>());
            foreach (var line in lines)
            {
                // The key joins the coordinates as plain text, so ordering is by string, not by
                // number; for example "10" sorts before "9".
                string strKey = line.start.x.ToString() + line.start.y.ToString() + line.start.z.ToString() + line.end.x.ToString() + line.end.y.ToString() + line.end.z.ToString();
                sorted_lines.Add(strKey, line);
            }
            return Common._TOLIST_VALUES(sorted_lines);
        }
        /// <summary>
        /// Flattens the multimap in its enumeration order when bSense is true, and with the key
        /// order reversed otherwise. Lines under one key keep their inner order in both cases.
        /// </summary>
        static public List<Line3d> _SORT_LINES(multimap<double, Line3d> sortLines, bool bSense)
        {
            var new_lines = new List<Line3d>();
            if (bSense)
            {
                foreach (var e in sortLines)
                {
                    foreach (var l in e.Value)
                        new_lines.Add(l);
                }
            }
            else
            {
                foreach (var e in sortLines.Reverse())
                {
                    foreach (var l in e.Value)
                        new_lines.Add(l);
                }
            }
            return new_lines;
        }
        static List<Line3d> _SORT_LINES_BY_LENGTH(List<Line3d> lines, bool bSense)
        {
            var sortLines = new multimap<double, Line3d>();
            foreach (var line in lines)
                sortLines.Add(line.length, line);
            return _SORT_LINES(sortLines, bSense);
        }
        static public List<Line3d> _SORT_LINES_BY_LENGTH(List<Line3d> lines)
        {
            return _SORT_LINES_BY_LENGTH(lines, true);
        }
        static public List<Line3d> _SORT_LINES_BY_LENGTH_REV(List<Line3d> lines)
        {
            return _SORT_LINES_BY_LENGTH(lines, false);
        }
        /// <summary>
        /// Keeps each line that no already-kept line contains. The longest-first order from
        /// _SORT_LINES_BY_LENGTH_REV matters: for x-axis segments 0-10 and 2-5, 0-10 is kept and
        /// 2-5 is dropped, whereas shortest first would keep both. Exact duplicates collapse to
        /// one.
        /// </summary>
        static public List<Line3d> _UNIQUE(List<Line3d> lines)
        {
            List<Line3d> retLines = new List<Line3d>();
            lines = _SORT_LINES_BY_LENGTH_REV(lines);
            foreach (var line in lines)
            {
                bool bSearch = false;
                foreach (var retline in retLines)
                {
                    if(retline.IsContain(line))
                    {
                        bSearch = true;
                        break;
                    }
                }
                if(!bSearch)
                {
                    retLines.Add(line);
                }
            }
            return retLines;
        }
        /// <summary>
        /// Returns null for an empty list. On equal distances the earlier line wins because the
        /// comparison is strict.
        /// </summary>
        static public Line3d GetNearest(List<Line3d> lines, Point3d pt)
        {
            Line3d ret = null;
            double dMinLength = double.MaxValue;
            foreach (var line in lines)
            {
                var d = line.distanceTo(pt);
                if (d < dMinLength)
                {
                    ret = line;
                    dMinLength = d;
                }
            }
            return ret;
        }
        #endregion
    }
}
