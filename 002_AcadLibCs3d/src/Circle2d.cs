/*
 * Represents a circle in the plane by its center and radius, with a point test, a transform and
 * intersection with a line. It also has the text, XML and copy routines shared with the arc types.
 * GetInt passes a ray to GetIntPtCircleAndLine. That method projects the center onto the line and
 * uses the projection distance to decide whether there are zero, one or two crossing points. parse
 * feeds ITypeConverterObject_SetValue, and IsOn and transformBy work on the same center and rad
 * fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace AcadLibCs3d
{
    [TypeConverter(typeof(TypeConverterObject<Circle2d>))]
    public class Circle2d : Curve2d, ITypeConverterObject
    {
        [Browsable(false)]
        public Point2d center;
        [Browsable(false)]
        public double rad;
        public Point2d Center { get { return center; } set { center = value; } }
        public double Radius { get { return rad; } set { rad = value; } }

        public void ITypeConverterObject_SetValue(string str)
        {
            try
            {
                Circle2d cr =Circle2d.parse(str);
                this.center=cr.center;
                this.rad = cr.rad;
            }
            catch (Exception){}
        }
        public string ITypeConverterObject_ToString()
        {
            return this.ToString();
        }

        public bool isEqualTo(Circle2d c)
        {
            if (!center.isEqualTo(c.center)) { return false; }
            if (!Common3d._Equal(rad, c.rad)) { return false; }
            return true;
        }
        public void transformBy(Matrix2d mat)
        {
            // A point on the circle is carried along, so a uniform scale also scales rad.
            Point2d ptOn = this.center + new Vector2d(rad, 0);
            // ptOn is taken before the center is transformed, so both start from the original
            // circle. With center (0,0), rad 2 and a uniform scale of 3, ptOn (2,0) maps to (6,0)
            // and rad becomes 6.
            this.center.transformBy(mat);
            this.rad = this.center.distanceTo(ptOn.transformBy(mat));
        }
        /// <summary>
        /// A point counts as on the circle when its distance from the center differs from rad by
        /// less than tol from the shared LibCs3dConfig instance; a difference exactly equal to tol
        /// is off.
        /// </summary>
        public bool IsOn(Point2d pt)
        {
            return (Math.Abs((pt - center).length() - rad) < (MultiThreadInsntace<LibCs3dConfig>.kInstance.tol));
        }
        /// <summary>
        /// Returns the number of crossings and puts them in ptInt1 and ptInt2. With bXline true the
        /// line is unbounded; otherwise each point must also pass line.IsOn.
        /// </summary>
        private static int GetIntPtCircleAndLine(bool bXline, Circle2d c, Line2d line,out Point2d ptInt1, out Point2d ptInt2)
        {
            ptInt1 = new Point2d();
            ptInt2 = new Point2d();
            UnitVector2d dir = line.dir;
            Point2d ptPj = line.GetPerpPt(c.center);
            Vector2d dpj = ptPj- c.center;
            double dPj = dpj.length();

            // Tangent case: the perpendicular distance equals rad within Common._Equal, so both
            // outputs are set to the foot point.
            if (Common._Equal(dPj, c.rad))
            {
                ptInt1 = ptInt2 = ptPj;
                return 1;
            }
            else if (dPj > c.rad)
            {
                return 0;
            }
            else if (dPj < c.rad)
            {
                // The half-chord length comes from Pythagoras. With rad 5 and a distance of 3, dX
                // is 4, so the points lie 4 units either way along dir from the foot point.
                double dX = Math.Sqrt((c.rad * c.rad) - (dPj * dPj));
                Vector2d vLine1 = new Vector2d(dir);
                vLine1 *= dX;
                ptInt1 = ptPj + vLine1;
                Vector2d vLine2 = new Vector2d(dir);
                vLine2 *= -dX;
                ptInt2 = ptPj + vLine2;
                if (bXline) return 2;

                bool bInt1 = line.IsOn(ptInt1);
                bool bInt2 = line.IsOn(ptInt2);

                if (bInt1 && bInt2)
                {
                    return 2;
                }
                else if (bInt1 && (!bInt2))
                {
                    return 1;
                }
                else if ((!bInt1) && bInt2)
                {
                    // When only the second point lies on the line, it is moved into ptInt1, so a
                    // caller reading a count of 1 finds it there.
                    ptInt1 = ptInt2;
                    return 1;
                }
                else
                {
                    return 0;
                }
            }

            // Reached only when none of the three comparisons holds, which happens when dPj or rad
            // is NaN.
            throw new ExceptionLibCs3d("GetIntPtCircleAndLine Error");
        }
        public List<Point2d> GetInt(Ray2d ray)
        {
            Point2d p0, p1;
            // The ray becomes the line through ray.pt and ray.pt + ray.dir. Passing true skips the
            // IsOn check, so points on both sides of ray.pt are returned.
            int n = GetIntPtCircleAndLine(true, this,new Line2d(ray.pt, ray.pt + ray.dir), out p0, out p1);
            List<Point2d> ret=new List<Point2d>();
            if (n == 1)
            {
                ret.Add(p0);
            }
            else if (n == 2)
            {
                ret.Add(p0);
                ret.Add(p1);
            }
            return ret;
        }

        public Circle2d Clone()
        {
            return new Circle2d(this.center, this.rad);
        }
        public Circle2d()
        {
        }
        public Circle2d(Circle2d a)
        {
            center = a.center;
            rad = a.rad;
        }
        public Circle2d(Point2d _center, double _rad)
        {
            center = _center;
            rad = _rad;
        }
        public static Circle2d parse(string input)
        {
            string patStCenter = Common.RegPatternNamedCoodinates("Center", 2);
            string patStRad = Common.RegPatternNamedReal("Radius");

            Regex r = new Regex(Common.RegVariablePatternCombine(Common._TOLIST(patStCenter, patStRad)), System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            Match m = r.Match(input);
            if (!m.Success) { throw new Exception(String.Format("Failed to parse input \"{0}\".", input)); }
            double ctx = Common.ParseDouble(m.Groups["Center0"].Value);
            double cty = Common.ParseDouble(m.Groups["Center1"].Value);
            double rad = Common.ParseDouble(m.Groups["Radius"].Value);
            return new Circle2d(new Point2d(ctx, cty), rad);
        }
        public override string ToString()
        {
            return String.Format("Center=({0}), Radius={1}",center.ToString(), Common3d.toString(rad));
        }
        public XElement getXElemnt()
        {
            XElement ret = new XElement(this.GetType().Name);
            XElement xecenter = center.getXElemnt();
            XElement xerad = new XElement("rad");

            xecenter.SetAttributeValue("name", "center");
            xerad.Value = Common3d.toString(rad);

            ret.Add(xecenter);
            ret.Add(xerad);
            return ret;
        }

        public static List<Arc2d> _COPY(List<Arc2d> arcs)
        {
            List<Arc2d> ret = new List<Arc2d>();
            foreach (var v in arcs)
            {
                ret.Add(new Arc2d(v));
            }
            return ret;
        }
        /// <summary>
        /// Builds a new Circle2d for each element with the copy constructor; a null list throws in
        /// the foreach.
        /// </summary>
        public static List<Circle2d> _COPY(List<Circle2d> circles)
        {
            List<Circle2d> ret = new List<Circle2d>();
            foreach (var v in circles)
            {
                ret.Add(new Circle2d(v));
            }
            return ret;
        }
    }
}
