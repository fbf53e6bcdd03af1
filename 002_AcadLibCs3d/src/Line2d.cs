/*
 * 2D line segment from start to end that a property grid can show and edit as text. Most geometry,
 * such as on-line and containment tests, intersections, perpendicular foot, distance, sorting and
 * de-duplication, lifts the segment to a Line3d, calls the Line3d method and converts results back
 * with Common3d._CONV. Offset and GetOffsetPolygon build parallel segments and a strip polygon
 * from the perpendicular of the direction. transformBy and negate work on this instance and return
 * it; Clone, the copy constructors and _COPY give new lines.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Xml.Linq;
using System.ComponentModel;

namespace AcadLibCs3d
{
    /// <summary>
    /// The converter works through ITypeConverterObject: text typed in the grid goes to
    /// ITypeConverterObject_SetValue, and the display text comes from ToString.
    /// </summary>
    [TypeConverter(typeof(TypeConverterObject<Line2d>))]
    public class Line2d : Curve2d, ITypeConverterObject
    {
        /// <summary>
        /// The raw fields are hidden from the property grid; the Start and End properties expose
        /// the same values for editing.
        /// </summary>
        [Browsable(false)]
        public Point2d start;
        [Browsable(false)]
        public Point2d end;
        [Browsable(false)]
        public double length
        {
            get { return Common3d.Distance(start, end); }
        }
        [Browsable(false)]
        public UnitVector2d dir
        {
            get { return (UnitVector2d)Common3d.normal(end - start); }
        }
        /// <summary>
        /// Ray from start along dir, rebuilt on every read.
        /// </summary>
        [Browsable(false)]
        public Ray2d ray
        {
            get { return new Ray2d(start, dir); }
        }
        [Browsable(true)]
        public Point2d Start
        {
            get
            {
                return start;
            }

            set
            {
                start = value;
            }
        }
        [Browsable(true)]
        public Point2d End
        {
            get
            {
                return end;
            }

            set
            {
                end = value;
            }
        }
        [Browsable(false)]
        public List<Point2d> points
        {
            get { return new List<Point2d> { start, end }; }
        }

        #region ITypeConverterObject
        /// <summary>
        /// Parses str and copies both points in; if parsing throws, the exception is swallowed and
        /// the line keeps its old points.
        /// </summary>
        public void ITypeConverterObject_SetValue(string str)
        {
            try
            {
                var line = Line2d.parse(str);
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
        /// Compares the endpoints pairwise in order, so a reversed copy of the same segment is not
        /// equal.
        /// </summary>
        public bool isEqualTo(Line2d line)
        {
            return start.isEqualTo(line.start) && end.isEqualTo(line.end);
        }

        public Line2d transformBy(Matrix2d mat)
        {
            start.transformBy(mat);
            end.transformBy(mat);
            return this;
        }

        /// <summary>
        /// Converts the points to 3D, builds the lines with Line3d.CreatePolygonLines and converts
        /// them back.
        /// </summary>
        public static List<Line2d> CreatePolygonLines(List<Point2d> pts)
        {
            return Common3d._CONV(Line3d.CreatePolygonLines(Common3d._CONV(pts)));
        }

        public bool IsOn(Point2d ptTarget)
        {
            return new Line3d(this).IsOn(Common3d._CONV(ptTarget));
        }

        public bool IsContain(Line2d targetLine)
        {
            return new Line3d(this).IsContain(Common3d._CONV(targetLine));
        }

        /// <summary>
        /// The bool says whether the Line3d code found an intersection; pt is its 3D result
        /// converted back to 2D.
        /// </summary>
        public bool GetInt(Ray2d ray, out Point2d pt)
        {
            Point3d tmpPt = new Point3d();
            var bSts = new Line3d(this).GetInt(new Ray3d(ray), out tmpPt);

            pt = Common3d._CONV(tmpPt, true);
            return bSts;
        }
        public bool GetInt(Line2d line, out Point2d pt)
        {
            Point3d tmpPt = new Point3d();
            var bSts = new Line3d(this).GetInt(new Line3d(line), out tmpPt);

            pt = Common3d._CONV(tmpPt, true);
            return bSts;
        }

        /// <summary>
        /// Throwing variants return the point directly and raise ExceptionLibCs3d when the out
        /// overload reports false.
        /// </summary>
        public Point2d GetInt(Ray2d ray)
        {
            Point2d pt;
            if (!GetInt(ray, out pt)) throw new ExceptionLibCs3d("Line2d::GetInt() error");
            return pt;
        }


        public Point2d GetInt(Line2d line)
        {
            Point2d pt;
            if (!GetInt(line, out pt)) throw new ExceptionLibCs3d("Line2d::GetInt() error");
            return pt;
        }

        public Point2d GetPerpPt(Point2d pt)
        {
            return Common3d._CONV(new Line3d(this).GetPerpPt(Common3d._CONV(pt)), true);
        }

        public double distanceTo(Point2d pt)
        {
            return new Line3d(this).distanceTo(new Point3d(pt));
        }
        public Point2d GetMidPoint()
        {
            return Common3d.GetMidPoint(start, end);
        }
        /// <summary>
        /// Shifts both endpoints by offset along the perpendicular of the direction, so the result
        /// is parallel and the sign of offset picks the side; for (0,0)-(10,0) with offset 2, both
        /// ends move 2 units the same way across the line.
        /// </summary>
        public Line2d Offset(double offset)
        {
            Vector2d perp = Common3d.normal(end - start).perpVector();

            return new Line2d(start + perp * offset, end + perp * offset);
        }
        /// <summary>
        /// Strip of the given width centered on the line: offsets by -width/2 and +width/2 and
        /// lists l1.start, l1.end, l2.end, l2.start, so the four points go round the rectangle
        /// without crossing. For (0,0)-(10,0) and width 4 the strip is 10 long and 4 wide.
        /// </summary>
        public Polygon2d GetOffsetPolygon(double width)
        {
            List<Point2d> ptList = new List<Point2d>();

            double hWidth = width * 0.5;
            var l1 = this.Offset(-hWidth);
            var l2 = this.Offset(hWidth);

            ptList.Add(l1.start);
            ptList.Add(l1.end);
            ptList.Add(l2.end);
            ptList.Add(l2.start);
            return new Polygon2d(ptList);
        }

        public Line2d Clone()
        {
            return new Line2d(this.start, this.end);
        }

        public Line2d(Line2d a)
        {
            this.start = a.start;
            this.end = a.end;
        }
        public Line2d(Line3d a, bool bCheck = true)
        {
            this.start = Common3d._CONV(a.start, bCheck);
            this.end = Common3d._CONV(a.end, bCheck);
        }
        /// <summary>
        /// Applies matInv to a new Line3d built from a rather than to a itself, then converts the
        /// transformed points to 2D.
        /// </summary>
        public Line2d(Line3d a, Matrix3d matInv, bool bCheck = true)
        {
            var work = new Line3d(a);
            work.transformBy(matInv);
            this.start = Common3d._CONV(work.start, bCheck);
            this.end = Common3d._CONV(work.end, bCheck);
        }

        public Line2d(Point2d startPt, Point2d endPt)
        {
            this.start = startPt;
            this.end = endPt;
        }
        /// <summary>
        /// End is start displaced by v, so the length equals v's length.
        /// </summary>
        public Line2d(Point2d startPt, Vector2d v)
        {
            this.start = startPt;
            this.end = startPt + v;
        }
        /// <summary>
        /// Leaves start and end at their default values.
        /// </summary>
        public Line2d()
        {
        }

        /// <summary>
        /// Swaps start and end in place, reversing the direction, and returns this.
        /// </summary>
        public Line2d negate()
        {
            var work = end;
            end = start;
            start = work;
            return this;
        }

        /// <summary>
        /// Builds a case-insensitive regex from two named two-coordinate patterns, reads groups
        /// start0, start1, end0 and end1 and parses each with Common.ParseDouble; input that does
        /// not match throws System.Exception with the input in the message.
        /// </summary>
        public static Line2d parse(string input)
        {
            string startPattern = Common.RegPatternNamedCoodinates("start", 2);
            string endPattern = Common.RegPatternNamedCoodinates("end", 2);

            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(Common.RegVariablePatternCombine(Common._TOLIST(startPattern, endPattern)), System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            System.Text.RegularExpressions.Match match = regex.Match(input);

            if (!match.Success) throw new System.Exception(string.Format("Failed to parse input \"{0}\".", input));

            double sx0 = Common.ParseDouble(match.Groups["start0"].Value);
            double sx1 = Common.ParseDouble(match.Groups["start1"].Value);
            double ex0 = Common.ParseDouble(match.Groups["end0"].Value);
            double ex1 = Common.ParseDouble(match.Groups["end1"].Value);

            return new Line2d(new Point2d(sx0, sx1), new Point2d(ex0, ex1));
        }

        public override string ToString()
        {
            return $"Start=({start.ToString()}), End=({end.ToString()})";
        }
        /// <summary>
        /// Both point elements carry the same type name, so each gets a name attribute of start or
        /// end to tell them apart.
        /// </summary>
        public XElement getXElemnt()
        {
            XElement xe = new XElement(this.GetType().Name);
            XElement xe_start = start.getXElemnt();
            XElement xe_end = end.getXElemnt();
            xe_start.SetAttributeValue("name", "start");
            xe_end.SetAttributeValue("name", "end");
            xe.Add(xe_start);
            xe.Add(xe_end);
            return xe;
        }

        public static List<Line2d> _COPY(List<Line2d> lines)
        {
            List<Line2d> work = new List<Line2d>();
            foreach (var line in lines)
            {
                work.Add(new Line2d(line));
            }
            return work;
        }
        /// <summary>
        /// Each Line3d goes through the Line2d(Line3d, bCheck) constructor, with bCheck passed
        /// through.
        /// </summary>
        public static List<Line2d> _COPY(List<Line3d> lines, bool bCheck = true)
        {
            List<Line2d> work = new List<Line2d>();
            foreach (var l in lines)
            {
                work.Add(new Line2d(l, bCheck));
            }
            return work;
        }
        public static bool _ISCONTAIN(List<Line2d> lines, Line2d targetLine)
        {
            return Line3d._ISCONTAIN(Line3d._COPY(lines), new Line3d(targetLine));
        }

        /// <summary>
        /// Flattens a multimap into one list. Because multimap is a SortedDictionary, plain
        /// iteration runs in ascending key order and Reverse gives descending keys; lines under one
        /// key stay in insertion order either way. Keys 1:[a,b] and 3:[c] give a,b,c when bSense is
        /// true and c,a,b when it is false.
        /// </summary>
        public static List<Line2d> _SORT_LINES(multimap<double, Line2d> sortLines, bool bSense)
        {
            List<Line2d> vecLine = new List<Line2d>();
            if (bSense)
            {
                foreach (var pairToLine in sortLines)
                {
                    foreach (var line in pairToLine.Value)
                    {
                        vecLine.Add(line);
                    }
                }
            }
            else
            {
                foreach (var pairToLine in sortLines.Reverse())
                {
                    foreach (var line in pairToLine.Value)
                    {
                        vecLine.Add(line);
                    }
                }
            }
            return vecLine;
        }
        /// <summary>
        /// These wrappers copy to Line3d, call the Line3d routine of the same name and copy the
        /// result back, so the returned lines are new objects.
        /// </summary>
        public static List<Line2d> _SORT_LINES(List<Line2d> lines, bool bIgnoreDirection)
        {
            return _COPY(Line3d._SORT_LINES(Line3d._COPY(lines), bIgnoreDirection));
        }
        public static List<Line2d> _SORT_LINES_BY_LENGTH(List<Line2d> lines)
        {
            return _COPY(Line3d._SORT_LINES_BY_LENGTH(Line3d._COPY(lines)));
        }
        public static List<Line2d> _SORT_LINES_BY_LENGTH_REV(List<Line2d> lines)
        {
            return _COPY(Line3d._SORT_LINES_BY_LENGTH_REV(Line3d._COPY(lines)));
        }
        public static List<Line2d> _UNIQUE(List<Line2d> lines)
        {
            return _COPY(Line3d._UNIQUE(Line3d._COPY(lines)));
        }
        /// <summary>
        /// Returns the line with the smallest distanceTo pt, or null for an empty list; on a tie
        /// the earlier line wins because the test is a strict less-than.
        /// </summary>
        public static Line2d GetNearest(List<Line2d> lines, Point2d pt)
        {
            Line2d retLine = null;
            double dist = double.MaxValue;

            foreach (var line in lines)
            {
                double work = line.distanceTo(pt);
                if (work < dist)
                {
                    retLine = line;
                    dist = work;
                }
            }
            return retLine;
        }
    }
}
