/*
 * Represents an infinite plane by a unit normal m_vn and an offset m_d, so that every point p on
 * it satisfies m_vn·p + m_d = 0. Constructors normalize the normal and derive m_d through Init. Pt
 * recovers the plane's point nearest the origin, and the projection, side, intersection and frame
 * members all start from it. Tolerances come from the current thread's LibCs3dConfig. Text
 * conversion goes through ToString and parse, and XML through getXElemnt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Xml.Linq;


namespace AcadLibCs3d
{
    [TypeConverter(typeof(TypeConverterObject<Plane>))]
    public class Plane : Curve3d, ITypeConverterObject
    {
        [Browsable(false)] public UnitVector3d m_vn;
        [Browsable(false)] public double m_d;

        public UnitVector3d Normal
        {
            get => m_vn;
            set => m_vn = value;
        }

        public double D
        {
            get => m_d;
            set => m_d = value;
        }

        /// <summary>
        /// Frame with origin Pt and z axis along the normal; the in-plane x and y axes are whatever
        /// Common3d.CreateXYAxisFromZAxis derives from z.
        /// </summary>
        public Matrix3d Matrix3d
        {
            get
            {
                Vector3d x;
                Vector3d y;
                var z = (Vector3d)Normal;
                Common3d.CreateXYAxisFromZAxis(z, out x, out y);
                return new Matrix3d(Pt, x, y, z);
            }
        }

        /// <summary>
        /// Foot of the perpendicular from the origin, equal to −m_d·m_vn: normal (0,0,1) with m_d
        /// −5 gives (0,0,5).
        /// </summary>
        public Point3d Pt
        {
            get
            {
                return Point3d.kOrigin + m_vn * -m_d;
            }
        }

        /// <summary>
        /// Exceptions from parse are swallowed, so an unparsable string leaves the normal and D
        /// unchanged.
        /// </summary>
        public void ITypeConverterObject_SetValue(string str)
        {
            try
            {
                var pl = parse(str);
                m_vn = pl.Normal;
                m_d = pl.D;
            }
            catch (Exception)
            {
            }
        }

        public string ITypeConverterObject_ToString()
        {
            return ToString();
        }

        /// <summary>
        /// Removes pt's normal component relative to Pt: org + dir − n(n·dir) equals pt − n·dist.
        /// For the plane z = 5 and pt (1,2,9), dist is 4 and the result is (1,2,5).
        /// </summary>
        public Point3d GetPerpPt(Point3d pt)
        {
            var org = Pt;
            var dir = pt - org;
            var dist = Vector3d.dotProduct((Vector3d)m_vn, dir);
            var vec = m_vn * -dist;
            return org + dir + vec;
        }

        public double Distance(Point3d pt)
        {
            return Common3d.Distance(GetPerpPt(pt), pt);
        }


        /// <summary>
        /// A point within tol of Pt counts as on the plane. Otherwise the direction from Pt is
        /// normalized and must be perpendicular to the normal, so this tests the angle of that
        /// direction rather than pt's distance to the plane.
        /// </summary>
        public bool IsOn(Point3d pt)
        {
            var dir = pt - Pt;
            if (dir.Length < MultiThreadInsntace<LibCs3dConfig>.kInstance.tol)
                return true;
            dir = Common3d.normal(dir);
            return Common3d._Equal(Vector3d.dotProduct((Vector3d)m_vn, dir), 0);
        }

        public bool IsOn(Line3d line)
        {
            var b1 = IsOn(line.start);
            var b2 = IsOn(line.end);
            return b1 && b2;
        }

        /// <summary>
        /// True when v is perpendicular to the normal, meaning the direction runs along the plane.
        /// </summary>
        public bool isParallel(UnitVector3d v)
        {
            return Common3d._Equal(v.dotProduct((Vector3d)m_vn), 0);
        }

        public bool isParallel(Line3d line)
        {
            return isParallel(line.dir);
        }

        /// <summary>
        /// The private overloads report failure through their bool; the public overloads below
        /// assert and return ptInt anyway.
        /// </summary>
        bool GetInt(Point3d rayPt, Vector3d rayDir, out Point3d ptInt)
        {
            return Common3d.GetIntPtPlaneAndXline(Pt, (Vector3d)m_vn, rayPt, rayDir, out ptInt);
        }

        bool GetInt(Ray3d ray, out Point3d ptInt)
        {
            return Common3d.GetIntPtPlaneAndXline(Pt, (Vector3d)m_vn, ray.pt, (Vector3d)ray.dir, out ptInt);
        }

        public Point3d GetInt(Point3d rayPt, Vector3d rayDir)
        {
            Point3d ptInt;
            Diagnostics._ASSERT(GetInt(rayPt, rayDir, out ptInt), MethodBase.GetCurrentMethod().Name);
            return ptInt;
        }

        public Point3d GetInt(Ray3d ray)
        {
            Point3d ptInt;
            Diagnostics._ASSERT(GetInt(ray, out ptInt), MethodBase.GetCurrentMethod().Name);
            return ptInt;
        }

        /// <summary>
        /// Intersects the infinite line through line3d.start along its direction, then throws
        /// unless line3d.IsOn accepts the point, so the segment itself has to reach the plane.
        /// </summary>
        public Point3d GetInt(Line3d line3d)
        {
            Point3d pt;
            if (!GetInt(new Ray3d(line3d.start, line3d.dir), out pt))
                throw new ExceptionLibCs3d("Plane::GetInt() error");
            if (!line3d.IsOn(pt))
                throw new ExceptionLibCs3d("Plane::GetInt() error");
            return pt;
        }

        /// <summary>
        /// A point is above when it lies on the normal's side. Points within tol of Pt, or with a
        /// direction cosine down to −tol, also count as above.
        /// </summary>
        public bool IsAbove(Point3d pt)
        {
            var tol = MultiThreadInsntace<LibCs3dConfig>.kInstance.tol;
            var dir = pt - Pt;
            if (dir.length() < tol)
                return true;
            dir.normalize();
            return m_vn.dotProduct(dir) >= -tol;
        }

        /// <summary>
        /// Returns the segment from the crossing point to the first entry of line.points that
        /// IsAbove accepts. It throws from GetInt when the segment misses the plane, and here when
        /// no listed point is above.
        /// </summary>
        public Line3d SplitLine(Line3d line)
        {
            Line3d lineAbove = null;
            var ptInt = GetInt(line);
            foreach (var pt in line.points)
            {
                if (IsAbove(pt))
                {
                    lineAbove = new Line3d(ptInt, pt);
                    break;
                }

            }

            if (lineAbove == null)
                throw new ExceptionLibCs3d("Plane::SplitLine() error");
            return lineAbove;
        }


        /// <summary>
        /// Normalizes first, so m_d = −n·pt uses a unit normal: point (0,0,5) with normal (0,0,2)
        /// gives n (0,0,1) and m_d −5.
        /// </summary>
        private void Init(Point3d pt, Vector3d vn)
        {
            m_vn = (UnitVector3d)Common3d.normal(vn);
            m_d = -Vector3d.dotProduct((Vector3d)m_vn, Common3d.asVector(pt));
            Diagnostics._ASSERT(!Common3d.IsNan((Vector3d)m_vn), MethodBase.GetCurrentMethod().Name);
        }


        /// <summary>
        /// The new plane passes through Pt + n·offset with the same normal, so m_d drops by offset:
        /// −5 with offset 2 becomes −7.
        /// </summary>
        public Plane offset(double offset)
        {
            return new Plane(Pt + m_vn * offset, (Vector3d)m_vn);
        }

        public Plane()
            : this(Point3d.kOrigin, Vector3d.kZAxis)
        {
        }

        public Plane(Plane plane)
        {
            m_vn = plane.m_vn;
            m_d = plane.m_d;
        }

        /// <summary>
        /// Only vn is normalized; d is kept as given, so (0,0,2) with d −4 describes z = 4. parse
        /// builds planes through this constructor.
        /// </summary>
        public Plane(Vector3d vn, double d)
        {
            m_vn = (UnitVector3d)Common3d.normal(vn);
            m_d = d;
        }

        public Plane(Point3d pt, Vector3d n)
        {
            Init(pt, n);
        }

        /// <summary>
        /// The normal is the cross product of the normalized edges pt1−pt0 and pt2−pt0, so it
        /// follows the right-hand order of the points. Init asserts if the normal is NaN.
        /// </summary>
        public Plane(Point3d pt0, Point3d pt1, Point3d pt2)
        {
            var normal = new Vector3d(0, 0, 0);
            normal = Vector3d.crossProduct(Common3d.normal(pt1 - pt0), Common3d.normal(pt2 - pt0));
            Init(pt0, normal);
        }

        /// <summary>
        /// Only the matrix origin and z axis shape the plane; x and y are read but unused.
        /// </summary>
        public Plane(Matrix3d mat)
        {
            var pt = Common3d.getOrg(mat);
            var x = Common3d.getXAxis(mat);
            var y = Common3d.getYAxis(mat);
            var z = Common3d.getZAxis(mat);
            Init(pt, z);
        }

        public override string ToString()
        {
            return string.Format("Normal=({0}), D={1}", m_vn.ToString(), Common3d.toString(m_d));
        }

        /// <summary>
        /// Builds a case-insensitive regex from named-group helpers and reads the groups Normal0,
        /// Normal1, Normal2 and D. Input that does not match throws.
        /// </summary>
        public static Plane parse(string input)
        {
            var p1 = Common.RegPatternNamedCoodinates("Normal", 3);
            var p2 = Common.RegPatternNamedReal("D");
            var p = Common.RegVariablePatternCombine(Common._TOLIST<string>(p1, p2));
            var regex = new System.Text.RegularExpressions.Regex(p,
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            var match = regex.Match(input);

            if (!match.Success)
            {
                throw new System.Exception(string.Format("Failed to parse input \"{0}\".", input));
            }

            var v1 = Common.ParseDouble(match.Groups["Normal0"].Value);
            var v2 = Common.ParseDouble(match.Groups["Normal1"].Value);
            var v3 = Common.ParseDouble(match.Groups["Normal2"].Value);
            var d = Common.ParseDouble(match.Groups["D"].Value);

            return new Plane(new Vector3d(v1, v2, v3), d);
        }

        public bool isEqualTo(Plane plane)
        {
            return m_vn.isEqualTo(plane.m_vn) && Common3d._Equal(m_d, plane.D);
        }

        public XElement getXElemnt()
        {
            var xElm = new XElement(GetType().Name);
            var xElmVn = m_vn.getXElemnt();

            var xElemD = new XElement("d", m_d);
            xElmVn.SetAttributeValue("name", "vn");

            xElm.Add(xElmVn);
            xElm.Add(xElemD);
            return xElm;
        }
        
        /// <summary>
        /// Each plane is copied through the copy constructor, so edits to the result leave the
        /// input planes alone.
        /// </summary>
        public static new List<Plane> _COPY(List<Plane> planes)
        {
            List<Plane> _planes = new List<Plane>();
            foreach (var pl in planes)
            {
                _planes.Add(new Plane(pl));
            }
            return _planes;
        }

    }
}
