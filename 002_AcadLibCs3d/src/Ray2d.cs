/*
 * A 2D ray made of a start point and a unit direction, with tests for parallel and perpendicular
 * directions, the foot of a perpendicular, distance, and intersection. Geometric queries lift the
 * ray into a Ray3d, reuse the 3D routines and convert the result back to 2D. parse reads the ray
 * from a string with a regular expression, and the ITypeConverterObject methods let
 * TypeConverterObject<Ray2d> show and edit the ray as text.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace AcadLibCs3d
{
	[System.ComponentModel.TypeConverter(typeof(TypeConverterObject<Ray2d>))]
	public class Ray2d : Curve2d, ITypeConverterObject
	{
		/// <summary>
		/// The fields are hidden from property grids; Pt and Direction expose the same values
		/// instead.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public Point2d pt;

		[System.ComponentModel.Browsable(false)]
		public UnitVector2d dir;

		[System.ComponentModel.Browsable(true)]
		public Point2d Pt
		{
			get { return pt; }
			set { pt = value; }
		}
		[System.ComponentModel.Browsable(true)]
		public UnitVector2d Direction
		{
			get { return dir; }
			set { dir = value; }
		}

		public Ray2d negate() { dir.negate(); return this; }
		/// <summary>
		/// When parsing fails, the exception is caught here and pt and dir keep their previous
		/// values.
		/// </summary>
		public void ITypeConverterObject_SetValue(string str)
		{
			try
			{
				Ray2d retVal = Ray2d.parse(str);
				this.pt = retVal.pt;
				this.dir = retVal.dir;
			}
			catch (Exception)
			{

			}
		}
		public string ITypeConverterObject_ToString() { return ToString(); }

		public bool isEqualTo(Ray2d ray) { return pt.isEqualTo(ray.pt) && dir.isEqualTo(ray.dir); }

		/// <summary>
		/// Distance from pt to the foot of its perpendicular on the ray's line.
		/// </summary>
		public double distanceTo(Point2d pt) { return GetPerpPt(pt).distanceTo(pt); }
		/// <summary>
		/// The foot is found in 3D by Common3d.GetPerp on this ray lifted into a Ray3d, then
		/// converted back to a 2D point.
		/// </summary>
		public Point2d GetPerpPt(Point2d pt) { return new Point2d(Common3d.GetPerp(new Ray3d(this), new Point3d(pt)), true); }

		/// <summary>
		/// Both rays are lifted to 3D; the result reports whether Ray3d.GetInt found a point, and
		/// pt is the 3D result converted back.
		/// </summary>
		public bool GetInt(Ray2d ray, out Point2d pt)
		{
			Ray3d ACPPRay3d = new Ray3d(this);
			Point3d pt3d;
			bool retVal = ACPPRay3d.GetInt(new Ray3d(ray), out pt3d);
			pt = Common3d._CONV(pt3d, true);
			return retVal;
		}
		public Point2d GetInt(Ray2d ray)
		{
			Point2d retVal;
			if (this.GetInt(ray, out retVal) == false)
				throw new ExceptionLibCs3d(Strings.Ray2d_NoIntersectionRayAndRay);
			return retVal;
		}
		public bool GetInt(Line2d line, out Point2d pt) { return line.GetInt(this, out pt); }
		public Point2d GetInt(Line2d line) { return line.GetInt(this); }
		
		/// <summary>
		/// Directions are unit vectors, so the dot product is the cosine of the angle between them:
		/// (1,0) against (-1,0) gives -1, which makes antiparallel and biparallel true and parallel
		/// false. All four tests use the tolerance of Common._Equal.
		/// </summary>
		public bool parallel(Ray2d ray) { return Common._Equal(this.dir.dotProduct(ray.dir), 1.0); }
		public bool antiparallel(Ray2d ray) { return Common._Equal(this.dir.dotProduct(ray.dir), -1.0); }
		public bool biparallel(Ray2d ray) 
		{
			double dot = this.dir.dotProduct(ray.dir);
			return Common._Equal(dot, 1.0) || Common._Equal(dot, -1.0);
		}
		public bool perpendicular(Ray2d ray) { return Common._Equal(this.dir.dotProduct(ray.dir), 0.0); }

		public Ray2d(Ray2d a) : this(a.pt, a.dir) { }
		public Ray2d(Point2d _pt, UnitVector2d _dir)
		{
			pt = _pt;
			dir = _dir;
		}
		/// <summary>
		/// The direction is pt2 - pt1, normalized by the UnitVector2d constructor.
		/// </summary>
		public Ray2d(Point2d pt1, Point2d pt2) : this(pt1, pt2 - pt1) { }                       
		public Ray2d(Point2d pt, Vector2d dir) : this(pt, new UnitVector2d(dir)) { }
		public Ray2d(Line2d line) : this(line.start, line.dir) { }
		public Ray2d() { }

		/// <summary>
		/// Matches named coordinate patterns for "pt" and "direction", two coordinates each,
		/// ignoring case, and reads the groups pt0, pt1, direction0 and direction1 as doubles. The
		/// direction is normalized when the ray is built.
		/// </summary>
		public static Ray2d parse(string input)
		{
			string regPtPattern = Common.RegPatternNamedCoodinates("pt", 2);
			double pt_x, pt_y;

			string regVecPattern = Common.RegPatternNamedCoodinates("direction", 2);
			double Vector_x, Vector_y;

			Regex rx = new Regex(Common.RegVariablePatternCombine(Common._TOLIST<string>(regPtPattern, regVecPattern)), RegexOptions.IgnoreCase);

			Match m = rx.Match(input);

			// if it doesn't match let the user know.
			if (!m.Success)
			{
				throw new Exception(string.Format("Failed to parse input \"{0}\".", input));
			}

			pt_x = Common.ParseDouble(m.Groups["pt0"].Value);
			pt_y = Common.ParseDouble(m.Groups["pt1"].Value);
			Vector_x = Common.ParseDouble(m.Groups["direction0"].Value);
			Vector_y = Common.ParseDouble(m.Groups["direction1"].Value);

			return new Ray2d(new Point2d(pt_x, pt_y), new Vector2d(Vector_x, Vector_y));
		}
		public override string ToString() { return string.Format("Pt=({0}), Direction=({1})", pt.ToString(), dir.ToString()); }
		/// <summary>
		/// The child elements are tagged with name="pt" and name="dir" so that both can be told
		/// apart.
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
		public static List<Ray2d> _COPY(List<Ray2d> rays)
		{
			List<Ray2d> retVal = new List<Ray2d>();
			foreach (Ray2d ray in rays) {
				retVal.Add(new Ray2d(ray));
			}
			return retVal;
		}

	}
}
