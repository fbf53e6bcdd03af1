/*
 * Represents a circular arc in space by its center, unit normal, radius, start angle, end angle
 * and a sense flag. It has the same text, XML, comparison and copy routines as the planar arc.
 * parse reads three coordinates each for the center and the normal from one combined regular
 * expression. ITypeConverterObject_SetValue copies a successful parse into this instance, and
 * ToString writes the labels back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace AcadLibCs3d
{
    [TypeConverter(typeof(TypeConverterObject<Arc3d>))]
    public class Arc3d : Curve3d, ITypeConverterObject
    {
        [Browsable(false)]
        public Point3d center;
        /// <summary>
        /// The normal fixes the plane of the arc; Circle3d derives its in-plane X and Y axes from
        /// it when it is built from an arc.
        /// </summary>
        [Browsable(false)]
        public UnitVector3d normal;
        [Browsable(false)]
        public double rad;
        [Browsable(false)]
        public double startAngle;
        [Browsable(false)]
        public double endAngle;
        [Browsable(false)]
        public bool sense;
        public Point3d Center { get { return center; } set { center = value; } }
        public UnitVector3d Normal { get { return normal; } set { normal = value; } }
        /// <summary>
        /// The property is named RadRadius, but text in and out uses the label Radius.
        /// </summary>
        public double RadRadius { get { return rad; } set { rad = value; } }
        public double StartAngle { get { return startAngle; } set { startAngle = value; } }
        public double EndAngle { get { return endAngle; } set { endAngle = value; } }
        public bool Sense { get { return sense; } set { sense = value; } }

        /// <summary>
        /// Every field is set only after parse succeeds; a parse failure is swallowed and leaves
        /// the arc unchanged.
        /// </summary>
        public void ITypeConverterObject_SetValue(string str)
        {
            try
            {
                Arc3d arc = Arc3d.parse(str);
                this.center = arc.center;
                this.normal = arc.normal;
                this.rad = arc.rad;
                this.startAngle = arc.startAngle;
                this.endAngle = arc.endAngle;
                this.sense = arc.sense;
            }
            catch (Exception) { }
        }
        public string ITypeConverterObject_ToString()
        {
            return this.ToString();
        }

        /// <summary>
        /// Checks the center, then the normal, then the reals with Common3d._Equal, then sense
        /// exactly, and returns at the first mismatch; a null argument throws at a.center.
        /// </summary>
        public bool isEqualTo(Arc3d a)
        {
            if (!center.isEqualTo(a.center)) { return false; }
            if (!normal.isEqualTo(a.normal)) { return false; }
            if (!Common3d._Equal(rad, a.rad)) { return false; }
            if (!Common3d._Equal(startAngle, a.startAngle)) { return false; }
            if (!Common3d._Equal(endAngle, a.endAngle)) { return false; }
            if (sense != a.sense) { return false; }
            return true;
        }

        public Arc3d()
        {
        }
        public Arc3d(Arc3d a)
        {
            center = a.center;
            normal = a.normal;
            rad = a.rad;
            startAngle = a.startAngle;
            endAngle = a.endAngle;
            sense = a.sense;
        }
        public Arc3d(Point3d _center, UnitVector3d _normal, double _rad, double _startAngle, double _endAngle, bool _sense)
        {
            center = _center;
            normal = _normal;
            rad = _rad;
            startAngle = _startAngle;
            endAngle = _endAngle;
            sense = _sense;
        }
        /// <summary>
        /// The combined pattern expects Center and Normal with three coordinates each, captured as
        /// Center0 to Center2 and Normal0 to Normal2. Radius, StartAngle, EndAngle and Sense
        /// follow, and all labels are matched without regard to case.
        /// </summary>
        public static Arc3d parse(string input)
        {
            string patStCenter = Common.RegPatternNamedCoodinates("Center", 3);
            string patStNormal = Common.RegPatternNamedCoodinates("Normal", 3);
            string patStRad = Common.RegPatternNamedReal("Radius");
            string patStStAngle = Common.RegPatternNamedReal("StartAngle");
            string patStEnAngle = Common.RegPatternNamedReal("EndAngle");
            string patStSense = Common.RegPatternNamedBoolean("Sense");

            Regex r = new Regex(Common.RegVariablePatternCombine(Common._TOLIST(patStCenter,patStNormal, patStRad, patStStAngle, patStEnAngle, patStSense)), System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            Match m = r.Match(input);
            if (!m.Success) { throw new Exception(String.Format("Failed to parse input \"{0}\".", input)); }
            double ctx = Common.ParseDouble(m.Groups["Center0"].Value);
            double cty = Common.ParseDouble(m.Groups["Center1"].Value);
            double ctz = Common.ParseDouble(m.Groups["Center2"].Value);
            double nmx = Common.ParseDouble(m.Groups["Normal0"].Value);
            double nmy = Common.ParseDouble(m.Groups["Normal1"].Value);
            double nmz = Common.ParseDouble(m.Groups["Normal2"].Value);
            double rad = Common.ParseDouble(m.Groups["Radius"].Value);
            double stAngle = Common.ParseDouble(m.Groups["StartAngle"].Value);
            double enAngle = Common.ParseDouble(m.Groups["EndAngle"].Value);
            bool sense = Common.ParseBool(m.Groups["Sense"].Value);
            // The normal components are read into a plain Vector3d and turned into a UnitVector3d
            // through its explicit conversion.
            return new Arc3d(new Point3d(ctx, cty, ctz), (UnitVector3d)new Vector3d(nmx, nmy, nmz), rad, stAngle, enAngle, sense);
        }
        /// <summary>
        /// The output labels are the same ones parse looks for; the center and the normal are each
        /// wrapped in parentheses.
        /// </summary>
        public override string ToString()
        {
            return String.Format("Center=({0}), Normal=({1}), Radius={2}, StartAngle={3}, EndAngle={4}, Sense={5}",
                center.ToString(), normal.ToString(), Common3d.toString(rad), Common3d.toString(startAngle), Common3d.toString(endAngle), sense.ToString());
        }
        /// <summary>
        /// The center and normal children are tagged with a name attribute so the two can be told
        /// apart. The reals use Common3d.toString and sense uses bool.ToString.
        /// </summary>
        public XElement getXElemnt()
        {
            XElement ret = new XElement(this.GetType().Name);
            XElement xecenter = center.getXElemnt();
            XElement xenormal = normal.getXElemnt();
            XElement xerad = new XElement("rad");
            XElement xestAngle = new XElement("startAngle");
            XElement xeenAngle = new XElement("endAngle");
            XElement xesense = new XElement("sense");

            xecenter.SetAttributeValue("name", "center");
            xenormal.SetAttributeValue("name", "normal");
            xerad.Value = Common3d.toString(rad);
            xestAngle.Value = Common3d.toString(startAngle);
            xeenAngle.Value = Common3d.toString(endAngle);
            xesense.Value = sense.ToString();

            ret.Add(xecenter);
            ret.Add(xenormal);
            ret.Add(xerad);
            ret.Add(xestAngle);
            ret.Add(xeenAngle);
            ret.Add(xesense);
            return ret;
        }

        /// <summary>
        /// Builds a new Arc3d for each element with the copy constructor; a null list throws in the
        /// foreach, and an empty one yields an empty list.
        /// </summary>
        public static List<Arc3d> _COPY(List<Arc3d> arcs)
        {
            List<Arc3d> ret = new List<Arc3d>();
            foreach (var v in arcs)
            {
                ret.Add(new Arc3d(v));
            }
            return ret;
        }
    }
}
