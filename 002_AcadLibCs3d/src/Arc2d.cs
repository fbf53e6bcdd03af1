/*
 * Represents a circular arc in the plane by its center, radius, start angle, end angle and a sense
 * flag. It converts the arc to and from text, XML and copies. parse builds one regular expression
 * from a named pattern for each field and reads the captured groups. ITypeConverterObject_SetValue
 * copies a successful parse into this instance, and ToString writes the same labels back out.
 * isEqualTo compares field by field, and _COPY duplicates a list through the copy constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace AcadLibCs3d
{
    [TypeConverter(typeof(TypeConverterObject<Arc2d>))]
    public class Arc2d : Curve2d, ITypeConverterObject
    {
        /// <summary>
        /// The state lives in public fields hidden from property grids by Browsable(false); the
        /// capitalized properties below wrap them, so each value is shown once.
        /// </summary>
        [Browsable(false)]
        public Point2d center;
        [Browsable(false)]
        public double rad;
        [Browsable(false)]
        public double startAngle;
        [Browsable(false)]
        public double endAngle;
        [Browsable(false)]
        public bool sense;
        public Point2d Center { get { return center; } set { center = value; } }
        public double Radius { get { return rad; } set { rad = value; } }
        public double StartAngle { get { return startAngle; } set { startAngle = value; } }
        public double EndAngle { get { return endAngle; } set { endAngle = value; } }
        public bool Sense { get { return sense; } set { sense = value; } }

        /// <summary>
        /// Fields are assigned only after parse returns, and any exception is swallowed, so text
        /// that fails to parse leaves every field as it was rather than half updated.
        /// </summary>
        public void ITypeConverterObject_SetValue(string str)
        {
            try
            {
                Arc2d arc = Arc2d.parse(str);
                this.center = arc.center;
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
        /// The center is compared through its own isEqualTo and the reals through Common3d._Equal,
        /// while sense must match exactly; the first mismatch returns false.
        /// </summary>
        public bool isEqualTo(Arc2d a)
        {
            if (!center.isEqualTo(a.center)) { return false; }
            if (!Common3d._Equal(rad, a.rad)) { return false; }
            if (!Common3d._Equal(startAngle, a.startAngle)) { return false; }
            if (!Common3d._Equal(endAngle, a.endAngle)) { return false; }
            if (sense != a.sense) { return false; }
            return true;
        }

        public Arc2d()
        {
        }
        public Arc2d(Arc2d a)
        {
            center = a.center;
            rad = a.rad;
            startAngle = a.startAngle;
            endAngle = a.endAngle;
            sense = a.sense;
        }
        public Arc2d(Point2d _center, double _rad, double _startAngle, double _endAngle, bool _sense)
        {
            center = _center;
            rad = _rad;
            startAngle = _startAngle;
            endAngle = _endAngle;
            sense = _sense;
        }
        /// <summary>
        /// Group names come from the pattern helpers: the two center coordinates are captured as
        /// Center0 and Center1, and the other values under their own labels. IgnoreCase makes the
        /// labels case-insensitive.
        /// </summary>
        public static Arc2d parse(string input)
        {
            string patStCenter = Common.RegPatternNamedCoodinates("Center", 2);
            string patStRad = Common.RegPatternNamedReal("Radius");
            string patStStAngle = Common.RegPatternNamedReal("StartAngle");
            string patStEnAngle = Common.RegPatternNamedReal("EndAngle");
            string patStSense = Common.RegPatternNamedBoolean("Sense");

            Regex r = new Regex(Common.RegVariablePatternCombine(Common._TOLIST(patStCenter, patStRad, patStStAngle, patStEnAngle, patStSense)), System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            Match m = r.Match(input);
            // A failed match throws with the offending input in the message, which
            // ITypeConverterObject_SetValue relies on to leave the arc untouched.
            if (!m.Success) { throw new Exception(String.Format("Failed to parse input \"{0}\".", input)); }
            double ctx = Common.ParseDouble(m.Groups["Center0"].Value);
            double cty = Common.ParseDouble(m.Groups["Center1"].Value);
            double rad = Common.ParseDouble(m.Groups["Radius"].Value);
            double stAngle = Common.ParseDouble(m.Groups["StartAngle"].Value);
            double enAngle = Common.ParseDouble(m.Groups["EndAngle"].Value);
            bool sense = Common.ParseBool(m.Groups["Sense"].Value);
            return new Arc2d(new Point2d(ctx, cty), rad, stAngle, enAngle, sense);
        }
        /// <summary>
        /// Uses the labels Center, Radius, StartAngle, EndAngle and Sense that parse searches for,
        /// with the reals formatted by Common3d.toString.
        /// </summary>
        public override string ToString()
        {
            return String.Format("Center=({0}), Radius={1}, StartAngle={2}, EndAngle={3}, Sense={4}",
                center.ToString(), Common3d.toString(rad), Common3d.toString(startAngle), Common3d.toString(endAngle), sense.ToString());
        }
        /// <summary>
        /// The root element is named after the runtime type through GetType().Name. The children
        /// follow in a fixed order: center (tagged name="center"), rad, startAngle, endAngle and
        /// sense.
        /// </summary>
        public XElement getXElemnt()
        {
            XElement ret = new XElement(this.GetType().Name);
            XElement xecenter = center.getXElemnt();
            XElement xerad = new XElement("rad");
            XElement xestAngle = new XElement("startAngle");
            XElement xeenAngle = new XElement("endAngle");
            XElement xesense = new XElement("sense");

            xecenter.SetAttributeValue("name", "center");
            xerad.Value = Common3d.toString(rad);
            xestAngle.Value = Common3d.toString(startAngle);
            xeenAngle.Value = Common3d.toString(endAngle);
            xesense.Value = sense.ToString();

            ret.Add(xecenter);
            ret.Add(xerad);
            ret.Add(xestAngle);
            ret.Add(xeenAngle);
            ret.Add(xesense);
            return ret;
        }
        /// <summary>
        /// Builds a new Arc2d for each element with the copy constructor; an empty list gives an
        /// empty list, and a null list throws in the foreach.
        /// </summary>
        public static List<Arc2d> _COPY(List<Arc2d> arcs)
        {
            List<Arc2d> ret = new List<Arc2d>();
            foreach (var v in arcs)
            {
                ret.Add(new Arc2d(v));
            }
            return ret;
        }
    }
}
