/*
 * A 3D ray made of a start point and a unit direction. Ray2d hands its geometric queries to this
 * class, so its perpendicular foot, distance and intersection code serve both dimensions.
 * Intersection goes through Common3d.GetIntPt and turns an exception from it into a false result.
 * parse and the ITypeConverterObject methods let TypeConverterObject<Ray3d> show and edit the ray
 * as text in a property grid.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Text.RegularExpressions;

namespace AcadLibCs3d
{
	[System.ComponentModel.TypeConverter(typeof(TypeConverterObject<Ray3d>))]
	public class Ray3d : Curve3d, ITypeConverterObject
	{
		/// <summary>
		/// Hidden from property grids; Pt and Direction expose the same values.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public Point3d pt;
		[System.ComponentModel.Browsable(false)]
		public UnitVector3d dir;
		[System.ComponentModel.Browsable(true)]
		public Point3d Pt
		{
			get { return pt; }
			set { pt = value; }
		}
		[System.ComponentModel.Browsable(true)]
		public UnitVector3d Direction
		{
			get { return dir; }
			set { dir = value; }
		}
		/// <summary>
		/// A parse failure is swallowed, leaving the ray as it was.
		/// </summary>
		public void ITypeConverterObject_SetValue(string str)
		{
			try
			{
				Ray3d retVal = Ray3d.parse(str);
				this.pt = retVal.pt;
				this.dir = retVal.dir;
			}
			catch (Exception)
			{

			}
		}
		public string ITypeConverterObject_ToString() { return ToString(); }

		/// <summary>
		/// Reverses the direction of this ray in place and returns the same instance.
		/// </summary>
		public Ray3d negate() { dir.negate(); return this; }
		public bool isEqualTo(Ray3d ray) { return pt.isEqualTo(ray.pt) && dir.isEqualTo(ray.dir); }
		public double distanceTo(Point3d pt) { return GetPerpPt(pt).distanceTo(pt); }
		/// <summary>
		/// Foot of the perpendicular from pt onto the ray's line, computed by Common3d.GetPerp.
		/// </summary>
		public Point3d GetPerpPt(Point3d pt) { return Common3d.GetPerp(this, pt); }
		/// <summary>
		/// pt starts at the origin so it is assigned even when GetIntPt throws; any exception from
		/// it counts as no intersection, and false is returned with pt at the origin.
		/// </summary>
		public bool GetInt(Ray3d ray, out Point3d pt)
		{
			pt = new Point3d(0, 0, 0);
			try
			{
				pt = Common3d.GetIntPt(this.pt, this.dir, ray.pt, ray.dir);
				return true;
			}
			catch (Exception)
			{
			}
			return false;
		}
		public Point3d GetInt(Ray3d ray)
		{
			Point3d retVal;
			if (this.GetInt(ray, out retVal) == false)
				throw new ExceptionLibCs3d(Strings.Ray3d_NoIntersectionRayAndRay);
			return retVal;
		}
		public bool GetInt(Line3d line, out Point3d pt) { return line.GetInt(this, out pt); }
		public Point3d GetInt(Line3d line) { return line.GetInt(this); }

		/// <summary>
		/// With unit directions the dot product is the cosine of the angle: 1 means same direction,
		/// -1 opposite, 0 perpendicular, each checked within the tolerance of Common._Equal.
		/// </summary>
		public bool parallel(Ray3d ray) { return Common._Equal(this.dir.dotProduct(ray.dir), 1.0); }
		public bool antiparallel(Ray3d ray) { return Common._Equal(this.dir.dotProduct(ray.dir), -1.0); }
		public bool biparallel(Ray3d ray)
		{
			double dot = this.dir.dotProduct(ray.dir);
			return Common._Equal(dot, 1.0) || Common._Equal(dot, -1.0);
		}
		public bool perpendicular(Ray3d ray) { return Common._Equal(this.dir.dotProduct(ray.dir), 0.0); }

		/// <summary>
		/// Places the 2D point and direction in 3D through Common3d._CONV.
		/// </summary>
		public Ray3d(Ray2d a) : this(Common3d._CONV(a.pt), Common3d._CONV(a.dir)) { }
		public Ray3d(Ray3d a) : this(a.pt, a.dir) { }
		public Ray3d(Point3d _pt, UnitVector3d _dir)
		{
			pt = _pt;
			dir = _dir;
		}
		/// <summary>
		/// The direction is pt2 - pt1, normalized by the UnitVector3d constructor.
		/// </summary>
		public Ray3d(Point3d pt1, Point3d pt2) : this(pt1, pt2 - pt1) { }
		public Ray3d(Point3d pt, Vector3d dir) : this(pt, new UnitVector3d(dir)) { }
		public Ray3d(Line3d line) : this(line.start, line.dir) { }
		public Ray3d() { }

		/// <summary>
		/// Same scheme as Ray2d.parse with three coordinates: groups pt0 to pt2 and direction0 to
		/// direction2 are read as doubles, matched ignoring case, and the direction is normalized
		/// when the ray is built.
		/// </summary>
		public static Ray3d parse(string input)
		{
			string regPtPattern = Common.RegPatternNamedCoodinates("pt", 3);
			double pt_x, pt_y, pt_z;

			string regVecPattern = Common.RegPatternNamedCoodinates("direction", 3);
			double Vector_x, Vector_y, Vector_z;

			Regex rx = new Regex(Common.RegVariablePatternCombine(Common._TOLIST<string>(regPtPattern, regVecPattern)), RegexOptions.IgnoreCase);

			Match m = rx.Match(input);

			// if it doesn't match let the user know.
			if (!m.Success)
			{
				throw new Exception(string.Format("Failed to parse input \"{0}\".", input));
			}

			pt_x = Common.ParseDouble(m.Groups["pt0"].Value);
			pt_y = Common.ParseDouble(m.Groups["pt1"].Value);
			pt_z = Common.ParseDouble(m.Groups["pt2"].Value);
			Vector_x = Common.ParseDouble(m.Groups["direction0"].Value);
			Vector_y = Common.ParseDouble(m.Groups["direction1"].Value);
			Vector_z = Common.ParseDouble(m.Groups["direction2"].Value);

			return new Ray3d(new Point3d(pt_x, pt_y, pt_z), new Vector3d(Vector_x, Vector_y, Vector_z));
		}
		public override string ToString() { return string.Format("Pt=({0}), Direction=({1})", pt.ToString(), dir.ToString()); }
		/// <summary>
		/// The point and direction elements carry name attributes "pt" and "dir".
		/// </summary>
		public XElement getXElemnt()
		{
			XElement elem = new XElement(GetType().Name);
			XElement elemPt = pt.getXElemnt();
			XElement elemDir = dir.getXElemnt();

			elemPt.SetAttributeValue("name", "pt");
			elemDir.SetAttributeValue("name", "dir");

			elem.Add(elemPt);
			elem.Add(elemDir);

			return elem;
		}
		/// <summary>
		/// Copies every ray through the copy constructor.
		/// </summary>
		public static List<Ray3d> _COPY(List<Ray3d> rays)
		{
			List<Ray3d> retVal = new List<Ray3d>();
			foreach (Ray3d ray in rays) {
				retVal.Add(new Ray3d(ray));
			}
			return retVal;
		}
	}
}
