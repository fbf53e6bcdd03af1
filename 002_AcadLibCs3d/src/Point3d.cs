/*
 * Mutable 3D point struct with public x, y and z, and constructors from arrays, 2D points and
 * vectors that assert the coordinates are not NaN. Affine operations change the point in place and
 * return a copy. Point minus point gives a Vector3d, and point plus or minus a vector gives a
 * point. parse reads the comma-separated text that Point2d.parse also relies on. Unique and
 * Unique2 are the deduplication routines the Point2d versions call after converting their lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Win32;

namespace AcadLibCs3d
{
    [TypeConverter(typeof(TypeConverterValue<Point3d>))]
    public struct Point3d : ITypeConverterValue
    {
        public double x;
        public double y;
        public double z;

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

        [DisplayName("z")]
        public double Z
        {
            get => z;
            set => z = value;
        }

        /// <summary>
        /// 0, 1 and 2 map to x, y and z. Other indices assert and read as 0 on get, and are ignored
        /// on set.
        /// </summary>
        public double this[int i]
        {
            get
            {
                switch (i)
                {
                    case 0: return x;
                    case 1: return y;
                    case 2: return z;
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
                    case 2:
                        z = value;
                        break;
                }
            }
        }


        public static readonly Point3d kOrigin = new Point3d(0.0, 0.0, 0.0);

        public Point3d(Point3d a)
        {
            x = a.x;
            y = a.y;
            z = a.z;
            Diagnostics._ASSERT(!IsNan(), System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        public Point3d(Vector3d a)
        {
            x = a.x;
            y = a.y;
            z = a.z;
            Diagnostics._ASSERT(!IsNan(), System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        public Point3d(double xx, double yy, double zz)
        {
            x = xx;
            y = yy;
            z = zz;
            Diagnostics._ASSERT(!IsNan(), System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// 2D inputs are placed in the z = 0 plane unless a z value is passed.
        /// </summary>
        public Point3d(Point2d a)
        {
            x = a.x;
            y = a.y;
            z = 0;
            Diagnostics._ASSERT(!IsNan(), System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        public Point3d(Vector2d a)
        {
            x = a.x;
            y = a.y;
            z = 0;
            Diagnostics._ASSERT(!IsNan(), System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        public Point3d(Point2d a, double zz)
        {
            x = a.x;
            y = a.y;
            z = zz;
            Diagnostics._ASSERT(!IsNan(), System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        public Point3d(Vector2d a, double zz)
        {
            x = a.x;
            y = a.y;
            z = zz;
            Diagnostics._ASSERT(!IsNan(), System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Uses the first three entries; a shorter array throws IndexOutOfRangeException.
        /// </summary>
        public Point3d(double[] Data)
        {
            x = Data[0];
            y = Data[1];
            z = Data[2];
            Diagnostics._ASSERT(!IsNan(), System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        public void ITypeConverterValue_SetValue(string str)
        {
            this = parse(str);
        }

        public string ITypeConverterValue_ToString()
        {
            return ToString();
        }

        /// <summary>
        /// Each coordinate is read separately, so a missing name_z keeps the current z. WriteReg
        /// writes the same three names as strings through RegistryKey.SetValue.
        /// </summary>
        public void ReadReg(RegistryKey registryKey, string name)
        {
            var x0 = registryKey.GetValue(name + "_x");
            if (x0 != null)
                x = Common.ParseDouble(x0.ToString());

            var y0 = registryKey.GetValue(name + "_y");
            if (y0 != null)
                y = Common.ParseDouble(y0.ToString());

            var z0 = registryKey.GetValue(name + "_z");
            if (z0 != null)
                z = Common.ParseDouble(z0.ToString());
        }

        public void WriteReg(RegistryKey registryKey, string name)
        {
            registryKey.SetValue(name + "_x", x);
            registryKey.SetValue(name + "_y", y);
            registryKey.SetValue(name + "_z", z);
        }

        public double[] ToArray()
        {
            var ret = new double[3];
            ret[0] = x;
            ret[1] = y;
            ret[2] = z;
            return ret;
        }

        public Point3d Clone()
        {
            return new Point3d(this);
        }

        /// <summary>
        /// Being a struct member, set updates only the variable it is called on; the returned value
        /// is a copy.
        /// </summary>
        public Point3d set(double xx, double yy, double zz)
        {
            x = xx;
            y = yy;
            z = zz;
            Diagnostics._ASSERT(!IsNan(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            return this;
        }

        public Point3d set(Point3d a)
        {
            x = a.x;
            y = a.y;
            z = a.z;
            Diagnostics._ASSERT(!IsNan(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            return this;
        }

        bool _Equal(double a, double b)
        {
            return Common._Equal(a, b);
        }

        /// <summary>
        /// Splits on commas and trims each part. x and y are required, z defaults to 0, and parts
        /// past the third are ignored. "1, 2" gives (1,2,0); a string with no comma throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static Point3d parse(string str)
        {
            var split = str.Split(',');
            var x = Common.ParseDouble(split[0].Trim());
            var y = Common.ParseDouble(split[1].Trim());
            var z = 0.0;
            if (split.Length > 2) z = Common.ParseDouble(split[2].Trim());
            return new Point3d(x, y, z);
        }

        public bool IsNan()
        {
            if (Common.IsNan(x) || Common.IsNan(y) || Common.IsNan(z))
                return true;
            return false;
        }

        /// <summary>
        /// Transforms a copy of pnt and writes the result into this point.
        /// </summary>
        public Point3d setToProduct(Matrix3d mat, Point3d pnt)
        {
            var pt = new Point3d(pnt);
            pt.transformBy(mat);
            x = pt.x;
            y = pt.y;
            z = pt.z;
            return this;
        }

        /// <summary>
        /// Applies rows 0–2 of a 4×4 homogeneous matrix, with column 3 as the translation. Row 3 is
        /// never read, so there is no perspective divide. Identity plus entry[2][3] = 10 maps
        /// (1,2,3) to (1,2,13).
        /// </summary>
        public Point3d transformBy(Matrix3d leftSide)
        {
            Diagnostics._ASSERT(!IsNan(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            var xb = leftSide.entry[0][0] * x + leftSide.entry[0][1] * y + leftSide.entry[0][2] * z +
                     leftSide.entry[0][3];
            var yb = leftSide.entry[1][0] * x + leftSide.entry[1][1] * y + leftSide.entry[1][2] * z +
                     leftSide.entry[1][3];
            var zb = leftSide.entry[2][0] * x + leftSide.entry[2][1] * y + leftSide.entry[2][2] * z +
                     leftSide.entry[2][3];
            x = xb;
            y = yb;
            z = zb;
            return this;
        }


        /// <summary>
        /// Replaces the coordinates with what q.rotate returns for this point.
        /// </summary>
        public Point3d transformBy(Quaternion q)
        {
            set(q.rotate(this));
            return this;
        }

        /// <summary>
        /// Rotates the offset from wrtPoint about direction vec with Vector3d.rotateBy, so the axis
        /// passes through wrtPoint, which stays fixed.
        /// </summary>
        public Point3d rotateBy(double angle, Vector3d vec, Point3d wrtPoint)
        {
            var _v = this - wrtPoint;
            _v.rotateBy(angle, vec);
            set(wrtPoint + _v);
            return this;
        }
        
        /// <summary>
        /// Factor 0.5 about the origin takes (2,4,6) to (1,2,3).
        /// </summary>
        public Point3d scaleBy(double scaleFactor, Point3d wrtPoint)
        {
            var _v = this - wrtPoint;
            _v *= scaleFactor;
            set(wrtPoint + _v);
            return this;
        }

        public static Point3d operator *(Point3d ImpliedObject, double scl)
        {
            return new Point3d(ImpliedObject.x * scl, ImpliedObject.y * scl, ImpliedObject.z * scl);
        }

        /// <summary>
        /// A zero divisor gives infinities, or NaN for zero coordinates, which trips the
        /// constructor's assert.
        /// </summary>
        public static Point3d operator /(Point3d ImpliedObject, double scl)
        {
            return new Point3d(ImpliedObject.x / scl, ImpliedObject.y / scl, ImpliedObject.z / scl);
        }

        public static Point3d operator +(Point3d ImpliedObject, Vector3d vec)
        {
            return new Point3d(ImpliedObject.x + vec.x, ImpliedObject.y + vec.y, ImpliedObject.z + vec.z);
        }

        public static Point3d operator -(Point3d ImpliedObject, Vector3d vec)
        {
            return new Point3d(ImpliedObject.x - vec.x, ImpliedObject.y - vec.y, ImpliedObject.z - vec.z);
        }

        public Point3d setToSum(Point3d pnt, Vector3d vec)
        {
            x = pnt.x + vec.x;
            y = pnt.y + vec.y;
            z = pnt.z + vec.z;
            return this;
        }

        /// <summary>
        /// Displacement from pnt to this point.
        /// </summary>
        public static Vector3d operator -(Point3d ImpliedObject, Point3d pnt)
        {
            return new Vector3d(ImpliedObject.x - pnt.x, ImpliedObject.y - pnt.y, ImpliedObject.z - pnt.z);
        }

        public Vector3d asVector()
        {
            return new Vector3d(x, y, z);
        }

        public Point3d negate()
        {
            x = -x;
            y = -y;
            z = -z;
            return this;
        }

        public double distanceTo(Point3d pnt)
        {
            return (this - pnt).length();
        }

        public static bool operator ==(Point3d ImpliedObject, Point3d pnt)
        {
            return ImpliedObject.isEqualTo(pnt);
        }

        public static bool operator !=(Point3d ImpliedObject, Point3d pnt)
        {
            return !(ImpliedObject == pnt);
        }

        /// <summary>
        /// Compares whole points with Common._Equal; Find below uses Common3d._Equal instead.
        /// </summary>
        public bool isEqualTo(Point3d pnt)
        {
            return Common._Equal(this, pnt);
        }

        public string getStr()
        {
            return asVector().getStr();
        }

        public static bool Find(List<Point3d> pts, Point3d ptTarget)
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
            xElm.SetAttributeValue("xyz", Common3d.toString(this));
            return xElm;
        }

        /// <summary>
        /// Keeps each point that isEqualTo matches against no earlier kept point, preserving order.
        /// The pairwise scan grows quadratically with list size. For [A, B, A'] with A' equal to A,
        /// the result is [A, B].
        /// </summary>
        public static List<Point3d> Unique(List<Point3d> pts)
        {
            List<Point3d> ret = new List<Point3d>();
            foreach (var pt in pts)
            {
                bool b = false;
                foreach (var r in ret)
                {
                    if (r.isEqualTo(pt))
                    {
                        b = true;
                        break;
                    }
                }

                if (b == false)
                    ret.Add(pt);
            }

            return ret;
        }

        /// <summary>
        /// Drops only runs of consecutive equal points, so [A, A, B, A] gives [A, B, A]. The loop
        /// starts again at the first point, which matches ret's seed and is skipped. An empty list
        /// gives an empty list.
        /// </summary>
        public static List<Point3d> Unique2(List<Point3d> pts)
        {
            if (pts.Count == 0) return new List<Point3d>();

            List<Point3d> ret = new List<Point3d>();
            ret.Add(pts.First());
            foreach (var pt in pts)
            {
                if (!pt.isEqualTo(ret.Last()))
                    ret.Add(pt);
            }

            return ret;
        }

        public static List<Point3d> SortPts(Ray3d ray, List<Point3d> pts)
        {
            return Common3d.SortPts(ray, pts);
        }

        /// <summary>
        /// Each point is copied through the copy constructor, which asserts on NaN.
        /// </summary>
        public static new List<Point3d> _COPY(List<Point3d> pts)
        {
            List<Point3d> _pts = new List<Point3d>();
            foreach (var pt in pts)
            {
                _pts.Add(new Point3d(pt));
            }
            return _pts;
        }
        public static Point3d GetCenter(List<Point3d> pts)
        {
            return Common3d.GetCenter(pts);
        }
    }

}
