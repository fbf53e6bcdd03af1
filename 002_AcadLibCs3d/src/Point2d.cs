/*
 * Mutable 2D point struct whose constructors and setters assert that the coordinates are not NaN.
 * Its affine operations (matrix transform, rotation, mirror, scaling) change the point in place
 * and return a copy of the result. Text parsing goes through Point3d.parse. List helpers such as
 * Unique and Unique2 convert to Point3d lists, reuse the 3D logic and convert back. Registry, XML
 * and type-converter members save and restore x and y.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Linq;
using Microsoft.Win32;

namespace AcadLibCs3d
{
    [TypeConverter(typeof(TypeConverterValue<Point2d>))]
    public struct Point2d : ITypeConverterValue
    {
        public double x;
        public double y;

        [DisplayName("x")]
        public double X
        {
            get => x;
            set => x = value;
        }

        [DisplayName("y")]
        public double Y
        {
            get => y;
            set => y = value;
        }

        /// <summary>
        /// Index 0 is x and 1 is y. Reading any other index asserts and yields 0; writing one is
        /// ignored.
        /// </summary>
        public double this[int i]
        {
            get
            {
                switch (i)
                {
                    case 0: return x;
                    case 1: return y;
                }
                Diagnostics._ASSERT(false, System.Reflection.MethodBase.GetCurrentMethod().Name);
                return 0;
            }
            set
            {
                switch (i)
                {
                    case 0:
                        x = value;
                        break;
                    case 1:
                        y = value;
                        break;
                }
            }
        }

        public static readonly Point2d kOrigin = new Point2d(0.0, 0.0);

        public Point2d(Point2d a)
        {
            x = a.x;
            y = a.y;
            Diagnostics._ASSERT(!IsNan(), System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Drops z. With bCheck true it asserts that z is zero within tolerance; unlike the other
        /// constructors it does not check for NaN.
        /// </summary>
        public Point2d(Point3d a, bool bCheck = true)
        {
            x = a.x;
            y = a.y;
            if (bCheck)
                Diagnostics._ASSERT(Common3d._Equal(a.z, 0), System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        public Point2d(double xx, double yy)
        {
            x = xx;
            y = yy;
            Diagnostics._ASSERT(!IsNan(), System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Reads only the first two entries; a shorter array throws.
        /// </summary>
        public Point2d(double[] Data)
        {
            x = Data[0];
            y = Data[1];
            Diagnostics._ASSERT(!IsNan(), System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Replaces the whole struct with the parsed value, so a malformed string throws from parse
        /// before the point changes.
        /// </summary>
        public void ITypeConverterValue_SetValue(string str)
        {
            this = parse(str);
        }

        public string ITypeConverterValue_ToString()
        {
            return ToString();
        }
        
        /// <summary>
        /// A missing name_x or name_y value keeps the current coordinate. WriteReg passes doubles
        /// to RegistryKey.SetValue, which stores them as strings, and this method parses them back.
        /// </summary>
        public void ReadReg(RegistryKey registryKey, string name)
        {
            var x0 = registryKey.GetValue(name + "_x");
            if (x0 != null)
                x = Common.ParseDouble(x0.ToString());

            var y0 = registryKey.GetValue(name + "_y");
            if (y0 != null)
                y = Common.ParseDouble(y0.ToString());

        }

        public void WriteReg(RegistryKey registryKey, string name)
        {
            registryKey.SetValue(name + "_x", x);
            registryKey.SetValue(name + "_y", y);
        }

        public double[] ToArray()
        {
            var ret = new double[2];
            ret[0] = x;
            ret[1] = y;
            return ret;
        }

        public Point2d Clone()
        {
            return new Point2d(this);
        }

        /// <summary>
        /// Being a struct member, set changes only the variable it is called on and returns a copy
        /// of the new value.
        /// </summary>
        public Point2d set(double xx, double yy)
        {
            x = xx;
            y = yy;
            Diagnostics._ASSERT(!IsNan(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            return this;
        }

        public Point2d set(Point2d a)
        {
            x = a.x;
            y = a.y;
            Diagnostics._ASSERT(!IsNan(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            return this;
        }

        bool _Equal(double a, double b)
        {
            return Common._Equal(a, b);
        }

        public bool IsNan()
        {
            if (Common.IsNan(x) || Common.IsNan(y))
                return true;
            return false;
        }

        /// <summary>
        /// "3, 4" gives (3,4); a non-zero third value trips the z assert.
        /// </summary>
        public static Point2d parse(string str)
        {
            var pt = Point3d.parse(str);
            Diagnostics._ASSERT(Common._Equal(pt.z, 0), System.Reflection.MethodBase.GetCurrentMethod().Name);
            return new Point2d(pt.x, pt.y);
        }

        public Point2d setToProduct(Matrix2d mat, Point2d pnt)
        {
            var pt = new Point2d(pnt);
            pt.transformBy(mat);
            x = pt.x;
            y = pt.y;
            return this;
        }
        
        /// <summary>
        /// Treats leftSide as a 3×3 homogeneous affine matrix: rows 0 and 1 give x' and y', column
        /// 2 is the translation, and row 2 is never read. With identity plus entry[0][2] = 5, (1,2)
        /// becomes (6,2).
        /// </summary>
        public Point2d transformBy(Matrix2d leftSide)
        {
            Diagnostics._ASSERT(!IsNan(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            var xb = leftSide.entry[0][0] * x + leftSide.entry[0][1] * y + leftSide.entry[0][2];
            var yb = leftSide.entry[1][0] * x + leftSide.entry[1][1] * y + leftSide.entry[1][2];
            x = xb;
            y = yb;
            return this;
        }

        /// <summary>
        /// Rotates the offset from wrtPoint with Vector2d.rotateBy and adds it back, keeping
        /// wrtPoint fixed.
        /// </summary>
        public Point2d rotateBy(double angle, Point2d wrtPoint)
        {
            var _v = this - wrtPoint;
            _v.rotateBy(angle);
            set(wrtPoint + _v);
            return this;
        }

        /// <summary>
        /// Reflects across the ray's line by rotating π about a 3D axis along ray.dir through
        /// ray.pt, which brings the point back to z = 0. With the ray along the x axis through the
        /// origin, (1,2) becomes (1,−2).
        /// </summary>
        public Point2d mirror(Ray2d ray)
        {
            var pt = new Point3d(this);
            pt.rotateBy(Math.PI, new Vector3d((Vector2d)ray.dir), new Point3d(ray.pt));
            set(new Point2d(pt));
            return this;
        }

        /// <summary>
        /// Scales the offset from wrtPoint: factor 2 about (1,0) takes (3,0) to (5,0).
        /// </summary>
        public Point2d scaleBy(double scaleFactor, Point2d wrtPoint)
        {
            var _v = this - wrtPoint;
            _v *= scaleFactor;
            this = wrtPoint + _v;
            return this;
        }

        public static Point2d operator *(Point2d ImpliedObject, double scl)
        {
            return new Point2d(ImpliedObject.x * scl, ImpliedObject.y * scl);
        }


        /// <summary>
        /// Dividing by zero yields infinities, or NaN for a zero coordinate, which the
        /// constructor's assert reports.
        /// </summary>
        public static Point2d operator /(Point2d ImpliedObject, double scl)
        {
            return new Point2d(ImpliedObject.x / scl, ImpliedObject.y / scl);
        }

        public static Point2d operator +(Point2d ImpliedObject, Vector2d vec)
        {
            return new Point2d(ImpliedObject.x + vec.x, ImpliedObject.y + vec.y);
        }

        public static Point2d operator -(Point2d ImpliedObject, Vector2d vec)
        {
            return new Point2d(ImpliedObject.x - vec.x, ImpliedObject.y - vec.y);
        }

        public Point2d setToSum(Point2d pnt, Vector2d vec)
        {
            x = pnt.x + vec.x;
            y = pnt.y + vec.y;
            return this;
        }

        public static Vector2d operator -(Point2d ImpliedObject, Point2d pnt)
        {
            return new Vector2d(ImpliedObject.x - pnt.x, ImpliedObject.y - pnt.y);
        }

        public Vector2d asVector()
        {
            return new Vector2d(this.x, this.y);
        }

        public Point2d negate()
        {
            this.x = -this.x;
            this.y = -this.y;
            return this;
        }

        public double distanceTo(Point2d pnt)
        {
            return (this - pnt).length();
        }

        /// <summary>
        /// Equality delegates to Common._Equal, whereas Find below uses Common3d._Equal.
        /// </summary>
        public static bool operator ==(Point2d ImpliedObject, Point2d pnt)
        {
            return ImpliedObject.isEqualTo(pnt);
        }

        public static bool operator !=(Point2d ImpliedObject, Point2d pnt)
        {
            return !(ImpliedObject == pnt);
        }

        public bool isEqualTo(Point2d pnt)
        {
            return Common._Equal(this, pnt);
        }

        public string getStr()
        {
            return asVector().getStr();
        }

        public static bool Find(List<Point2d> pts, Point2d ptTarget)
        {
            foreach (var pt in pts)
                if (Common3d._Equal(pt, ptTarget))
                    return true;
            return false;
        }

        public override string ToString()
        {
            return Common3d.toString(this);
        }

        public XElement getXElemnt()
        {
            var xElm = new XElement(this.GetType().Name);
            xElm.SetAttributeValue("xy", Common3d.toString(this));
            return xElm;
        }

        /// <summary>
        /// Keeps the first of each group of equal points anywhere in the list, preserving order.
        /// </summary>
        public static List<Point2d> Unique(List<Point2d> pts)
        {
            return Common3d._CONV(Point3d.Unique(Common3d._CONV(pts)));
        }

        /// <summary>
        /// Removes only consecutive repeats.
        /// </summary>
        public static List<Point2d> Unique2(List<Point2d> pts)
        {
            return Common3d._CONV(Point3d.Unique2(Common3d._CONV(pts)));
        }

        public static List<Point2d> SortPts(Ray2d ray, List<Point2d> pts)
        {
            return Common3d.SortPts(ray, pts);
        }

        public static new List<Point2d> _COPY(List<Point2d> pts)
        {
            List<Point2d> _pts = new List<Point2d>();
            foreach (var pt in pts)
            {
                _pts.Add(new Point2d(pt));
            }
            return _pts;
        }

        public static Point2d GetCenter(List<Point2d> pts)
        {
            return Common3d.GetCenter(pts);
        }
    }
}
