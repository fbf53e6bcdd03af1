/*
 * Represents a circle in space as a placement matrix plus a radius. The matrix origin is the
 * center and its Z axis is the normal. The constructors that take a center and normal, or an
 * Arc3d, derive the X and Y axes from the normal with Common3d.CreateXYAxisFromZAxis. parse reads
 * the center and normal and goes through that constructor, and ToString reads them back out of the
 * matrix.
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace AcadLibCs3d
{
    [TypeConverter(typeof(TypeConverterObject<Circle3d>))]
    public class Circle3d : Curve3d, ITypeConverterObject
    {
        /// <summary>
        /// Holds the plane and center of the circle; ToString takes the center from getOrigin and
        /// the normal from getZAxis.
        /// </summary>
        [Browsable(false)]
        public Matrix3d position;
        [Browsable(false)]
        public double rad;
        public Matrix3d Position { get { return position; } set { position = value; } }
        public double Radius { get { return rad; } set { rad = value; } }

        public void ITypeConverterObject_SetValue(string str)
        {
            try
            {
                Circle3d cr = Circle3d.parse(str);
                this.position = cr.position;
                this.rad = cr.rad;
            }
            catch (Exception) { }
        }
        public string ITypeConverterObject_ToString()
        {
            return this.ToString();
        }

        /// <summary>
        /// Compares the whole placement matrix through its isEqualTo and the radius through
        /// Common3d._Equal.
        /// </summary>
        public bool isEqualTo(Circle3d c)
        {
            if (!position.isEqualTo(c.position)) { return false; }
            if (!Common3d._Equal(rad, c.rad)) { return false; }
            return true;
        }
        /// <summary>
        /// Only the placement is multiplied by mat; rad is not changed here.
        /// </summary>
        public void transformBy(Matrix3d mat)
        {
            position *= mat;
        }

        public Circle3d Clone()
        {
            return new Circle3d(this.position, this.rad);
        }
        public Circle3d()
        {
        }
        public Circle3d(Circle3d a)
        {
            position = a.position;
            rad = a.rad;
        }

        public Circle3d(Matrix3d _localPlacement, double _rad)
        {
            position = _localPlacement;
            rad = _rad;
        }
        /// <summary>
        /// Keeps the center, normal and radius of the arc; the start angle, end angle and sense are
        /// not carried over.
        /// </summary>
        public Circle3d(Arc3d a)
        {
            Vector3d _xpos, _ypos;
            Common3d.CreateXYAxisFromZAxis(a.normal, out _xpos, out _ypos);
            position = new Matrix3d(a.center, _xpos, _ypos);
            rad = a.rad;
        }
        public Circle3d(Point3d _center, UnitVector3d _normal, double _rad)
        {
            Vector3d _xpos, _ypos;
            Common3d.CreateXYAxisFromZAxis(_normal, out _xpos, out _ypos);
            position = new Matrix3d(_center, _xpos, _ypos);
            rad = _rad;
        }
        public static Circle3d parse(string input)
        {
            string patStCenter = Common.RegPatternNamedCoodinates("Center", 3);
            string patStNormal = Common.RegPatternNamedCoodinates("Normal", 3);
            string patStRad = Common.RegPatternNamedReal("Radius");

            Regex r = new Regex(Common.RegVariablePatternCombine(Common._TOLIST(patStCenter, patStNormal, patStRad)), System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            Match m = r.Match(input);
            if (!m.Success) { throw new Exception(String.Format("Failed to parse input \"{0}\".", input)); }
            double ctx = Common.ParseDouble(m.Groups["Center0"].Value);
            double cty = Common.ParseDouble(m.Groups["Center1"].Value);
            double ctz = Common.ParseDouble(m.Groups["Center2"].Value);
            double nmx = Common.ParseDouble(m.Groups["Normal0"].Value);
            double nmy = Common.ParseDouble(m.Groups["Normal1"].Value);
            double nmz = Common.ParseDouble(m.Groups["Normal2"].Value);
            double rad = Common.ParseDouble(m.Groups["Radius"].Value);
            // The normal passes through the explicit UnitVector3d conversion before the in-plane
            // axes are derived from it.
            return new Circle3d(new Point3d(ctx, cty, ctz), (UnitVector3d)new Vector3d(nmx, nmy, nmz), rad);
        }
        public override string ToString()
        {
            return String.Format("Center=({0}), Normal=({1}), Radius={2}",
                position.getOrigin().ToString(), position.getZAxis().ToString(), Common3d.toString(rad));
        }

        /// <summary>
        /// The XML stores the whole matrix under name="position" instead of the separate center and
        /// normal that ToString and parse use.
        /// </summary>
        public XElement getXElemnt()
        {
            XElement ret = new XElement(this.GetType().Name);
            XElement xeposition = position.getXElemnt();
            XElement xerad = new XElement("rad");

            xeposition.SetAttributeValue("name", "position");
            xerad.Value = Common3d.toString(rad);

            ret.Add(xeposition);
            ret.Add(xerad);
            return ret;
        }
    }
}
