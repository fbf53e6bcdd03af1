/*
 * Represents a quaternion with public w, x, y, z components and uses it for 3D rotation:
 * constructors build one from an axis and angle or from a 3x3 rotation matrix, GetMatrix and
 * GetMatrix3d turn it back into a matrix, and rotate applies it to vectors and points as q * v *
 * inverse(q). Arithmetic operators return new instances, while normalize, invert and SetIdentity
 * change this instance in place. Equality compares components within the tolerance of
 * Common._Equal, slerp interpolates between two quaternions, and ToString and getXElemnt write the
 * components out as text or XML.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Linq;
using System.Windows.Forms;

namespace AcadLibCs3d
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
    public class Quaternion
    {
		/// <summary>
		/// Built by the default constructor, so it holds w=1 and x=y=z=0.
		/// </summary>
		public static readonly Quaternion kIdentity = new Quaternion();
		double w;
		public double W {
			get { return w; }
			set { w = value; }
		}
		double x;
		public double X
		{
			get { return x; }
			set { x = value; }
		}
		double y;
		public double Y
		{
			get { return y; }
			set { y = value; }
		}
		double z;
		public double Z
		{
			get { return z; }
			set { z = value; }
		}

		public Quaternion() { SetIdentity(); }
		/// <summary>
		/// A zero angle gives cos 0 = 1 and sin 0 = 0, so the result is w=1, x=y=z=0 whatever axis
		/// is passed; the Z axis only supplies a valid unit vector.
		/// </summary>
		public void SetIdentity() { Set(UnitVector3d.kZAxis, 0); }
		/// <summary>
		/// Uses the half angle: for ang = π about the Z axis, w = cos(π/2) = 0 and z = sin(π/2) =
		/// 1. The result has unit length only if the axis does.
		/// </summary>
		public Quaternion(UnitVector3d axis, double ang)
		{
			double ang2 = ang * 0.5;
			double ca = System.Math.Cos(ang2);
			double sa = System.Math.Sin(ang2);
			w = ca;
			x = sa * axis.x;
			y = sa * axis.y;
			z = sa * axis.z;
		}
		public Quaternion(Quaternion a)
		{
			w = a.w;
			x = a.x;
			y = a.y;
			z = a.z;
		}
		public Quaternion(double ww, double xx, double yy, double zz)
		{
			w = ww;
			x = xx;
			y = yy;
			z = zz;
		}
		/// <summary>
		/// The asserts require a 3x3 matrix; its nine entries are passed row by row to
		/// Globals.transformRotMatToQuaternion, which writes straight into the component fields.
		/// </summary>
		public Quaternion(Matrix mat)
		{
			Diagnostics._ASSERT(mat.GetRowCount() == 3U, System.Reflection.MethodBase.GetCurrentMethod().Name);
			Diagnostics._ASSERT(mat.GetColCount() == 3U, System.Reflection.MethodBase.GetCurrentMethod().Name);
			Diagnostics._ASSERT(Quaternion.SanityCheck(mat), System.Reflection.MethodBase.GetCurrentMethod().Name);

			Globals.transformRotMatToQuaternion(out w, out x, out y, out z,
				mat.GetEntry(0, 0), mat.GetEntry(0, 1), mat.GetEntry(0, 2),
				mat.GetEntry(1, 0), mat.GetEntry(1, 1), mat.GetEntry(1, 2),
				mat.GetEntry(2, 0), mat.GetEntry(2, 1), mat.GetEntry(2, 2));
		}
		public Quaternion(Matrix3d mat)
		{
			Diagnostics._ASSERT(Quaternion.SanityCheck(mat), System.Reflection.MethodBase.GetCurrentMethod().Name);

			Globals.transformRotMatToQuaternion(out w, out x, out y, out z,
				mat.entry[0][0], mat.entry[0][1], mat.entry[0][2],
				mat.entry[1][0], mat.entry[1][1], mat.entry[1][2],
				mat.entry[2][0], mat.entry[2][1], mat.entry[2][2]);
		}
		private void Set(UnitVector3d axis, double ang)
		{
			double ang2 = ang * 0.5;
			double ca = System.Math.Cos(ang2);
			double sa = System.Math.Sin(ang2);
			w = ca;
			x = sa * axis.x;
			y = sa * axis.y;
			z = sa * axis.z;
		}
		private void Set(double ww, double xx, double yy, double zz)
		{
			w = ww;
			x = xx;
			y = yy;
			z = zz;
		}
		static public Quaternion operator -(Quaternion ImpliedObject)
		{
			return new Quaternion(-ImpliedObject.w, -ImpliedObject.x, -ImpliedObject.y, -ImpliedObject.z);
		}
		static public Quaternion operator +(Quaternion ImpliedObject, Quaternion q)
		{
			double Sw = ImpliedObject.w + q.w;
			double Sx = ImpliedObject.x + q.x;
			double Sy = ImpliedObject.y + q.y;
			double Sz = ImpliedObject.z + q.z;
			return new Quaternion(Sw, Sx, Sy, Sz);
		}
		static public Quaternion operator -(Quaternion ImpliedObject, Quaternion q)
		{
			double Sw = ImpliedObject.w - q.w;
			double Sx = ImpliedObject.x - q.x;
			double Sy = ImpliedObject.y - q.y;
			double Sz = ImpliedObject.z - q.z;
			return new Quaternion(Sw, Sx, Sy, Sz);
		}
		static public Quaternion operator *(Quaternion ImpliedObject, double s)
		{
			double Sw = ImpliedObject.w * s;
			double Sx = ImpliedObject.x * s;
			double Sy = ImpliedObject.y * s;
			double Sz = ImpliedObject.z * s;
			return new Quaternion(Sw, Sx, Sy, Sz);
		}
		static public Quaternion operator /(Quaternion ImpliedObject, double s)
		{
			double Sw = ImpliedObject.w / s;
			double Sx = ImpliedObject.x / s;
			double Sy = ImpliedObject.y / s;
			double Sz = ImpliedObject.z / s;
			return new Quaternion(Sw, Sx, Sy, Sz);
		}
		/// <summary>
		/// Hamilton product, which is not commutative: when a*b is used through rotate, b's
		/// rotation is applied first and a's second.
		/// </summary>
		static public Quaternion operator *(Quaternion ImpliedObject, Quaternion q)
		{
			double Sw = ImpliedObject.w * q.w - ImpliedObject.x * q.x - ImpliedObject.y * q.y - ImpliedObject.z * q.z;
			double Sx = ImpliedObject.w * q.x + ImpliedObject.x * q.w + ImpliedObject.y * q.z - ImpliedObject.z * q.y;
			double Sy = ImpliedObject.w * q.y + ImpliedObject.y * q.w + ImpliedObject.z * q.x - ImpliedObject.x * q.z;
			double Sz = ImpliedObject.w * q.z + ImpliedObject.z * q.w + ImpliedObject.x * q.y - ImpliedObject.y * q.x;
			return new Quaternion(Sw, Sx, Sy, Sz);
		}
		/// <summary>
		/// Two references to the same object, including two nulls, are equal, and exactly one null
		/// gives false. Otherwise components are compared within tolerance, so q and -q compare
		/// unequal even though they give the same rotation matrix.
		/// </summary>
		static public bool operator ==(Quaternion ImpliedObject, Quaternion q)
		{
			if (Object.ReferenceEquals(ImpliedObject, q)) return true;
			if (Object.ReferenceEquals(ImpliedObject, null) || Object.ReferenceEquals(q, null)) return false;
			return ImpliedObject.isEqualTo(q);
		}
		static public bool operator !=(Quaternion ImpliedObject, Quaternion q)
		{
			return !(ImpliedObject == q);
		}
		/// <summary>
		/// Returns a scaled copy. For zero length, 1/0 is infinity, the test fails and this same
		/// instance is returned unchanged.
		/// </summary>
		public Quaternion unit()
		{
			double f = 1.0 / length();
			if (f > 0.0 && !double.IsInfinity(f)) {
				return new Quaternion(w * f, x * f, y * f, z * f);
			} else {
				return this;
			}
		}
		/// <summary>
		/// Changes this instance and returns it for chaining; a zero quaternion becomes the
		/// identity rather than being divided by zero.
		/// </summary>
		public Quaternion normalize()
		{
			double length = System.Math.Sqrt(this.w * this.w + this.x * this.x +
				this.y * this.y + this.z * this.z);
			if (length == 0.0) {
				this.w = 1.0;
				this.x = this.y = this.z = 0.0;
			}
			else
			{
				double invLength = 1 / length;
				this.w *= invLength;
				this.x *= invLength;
				this.y *= invLength;
				this.z *= invLength;
			}
			return this;
		}
		/// <summary>
		/// Copies first, so this instance keeps its length.
		/// </summary>
		public Quaternion normal()
		{
			Quaternion q = new Quaternion(this);
			q.normalize();
			return q;
		}
		public double length()
		{
			return System.Math.Sqrt(this.w * w + this.x * x + this.y * y + this.z * z);
		}
		public Quaternion conjugate()
		{
			return new Quaternion(w, -x, -y, -z);
		}
		public double dotProduct(Quaternion q)
		{
			return w * q.w + x * q.x + y * q.y + z * q.z;
		}
		public Quaternion invert()		// make this an inverse quaternion
		{
			Quaternion q = inverse();
			Set(q.w, q.x, q.y, q.z);
			return this;
		}
		/// <summary>
		/// Conjugate divided by the squared length; for a unit quaternion this is the conjugate
		/// itself, e.g. (0.7071, 0, 0, 0.7071) gives (0.7071, 0, 0, -0.7071).
		/// </summary>
		public Quaternion inverse()		// return an inverse quaternion, leaving this quaternion unchanged
		{
			double leng = length();
			return conjugate() / (leng * leng);
		}
		/// <summary>
		/// Rotation matrix formula, valid for a unit quaternion. Example: 90° about Z has w = z ≈
		/// 0.7071, so wz = zz = 0.5 and the rows become (0, -1, 0), (1, 0, 0) and (0, 0, 1).
		/// </summary>
		public Matrix GetMatrix()
		{
			double xx = this.x * this.x;
			double yy = this.y * this.y;
			double zz = this.z * this.z;
			double xy = this.x * this.y;
			double xz = this.x * this.z;
			double yz = this.y * this.z;
			double wx = this.w * this.x;
			double wy = this.w * this.y;
			double wz = this.w * this.z;

			Matrix mat = new Matrix(3, 3);
			mat.Entry(0, 0, 1.0 - 2.0 * (yy + zz));
			mat.Entry(0, 1, 2.0 * (xy - wz));
			mat.Entry(0, 2, 2.0 * (xz + wy));

			mat.Entry(1, 0, 2.0 * (xy + wz));
			mat.Entry(1, 1, 1.0 - 2.0 * (xx + zz));
			mat.Entry(1, 2, 2.0 * (yz - wx));

			mat.Entry(2, 0, 2.0 * (xz - wy));
			mat.Entry(2, 1, 2.0 * (yz + wx));
			mat.Entry(2, 2, 1.0 - 2.0 * (xx + yy));

			Diagnostics._ASSERT(!mat.IsNan(), System.Reflection.MethodBase.GetCurrentMethod().Name);

			return mat;
		}
		/// <summary>
		/// Copies only the 3x3 rotation block into entry[i][j].
		/// </summary>
		public Matrix3d GetMatrix3d()
		{
			Matrix3d mat = new Matrix3d();
			Matrix matAcPP = GetMatrix();
			for (uint i = 0; i < 3; i++) {
				for (uint j = 0; j < 3; j++) {
					mat.entry[i][j] = matAcPP.GetEntry(i, j);
				}
			}
			return mat;
		}
		/// <summary>
		/// Embeds v as a pure quaternion (w = 0) and keeps only the vector part of the product.
		/// Because inverse is used rather than conjugate, a uniform scale on this quaternion
		/// cancels out.
		/// </summary>
		public Vector3d rotate(Vector3d v)		// transform (rotate) vector v by this quaternion
		{
			Quaternion temp = this * new Quaternion(0, v.x, v.y, v.z) * inverse();
			return new Vector3d(temp.x, temp.y, temp.z);
		}
		/// <summary>
		/// Points are rotated about the origin.
		/// </summary>
		public Point3d rotate(Point3d v)		// transform (rotate) vector v by this quaternion
		{
			Quaternion temp = this * new Quaternion(0, v.x, v.y, v.z) * inverse();
			return new Point3d(temp.x, temp.y, temp.z);
		}
		public bool IsNan()
		{
			if (Common.IsNan(this.w))
				return true;
			if (Common.IsNan(this.x))
				return true;
			if (Common.IsNan(this.y))
				return true;
			if (Common.IsNan(this.z))
				return true;
			return false;
		}
		private bool _Equal(double a, double b)
		{
			return Common._Equal(a, b);
		}
		/// <summary>
		/// Stops at the first component outside tolerance.
		/// </summary>
		public bool isEqualTo(Quaternion q)
		{
			if (_Equal(w, q.w) == false)
				return false;
			if (_Equal(x, q.x) == false)
				return false;
			if (_Equal(y, q.y) == false)
				return false;
			if (_Equal(z, q.z) == false)
				return false;
			return true;
		}
		/// <summary>
		/// Gives qa at t=0 and qb at t=1. The 4D dot product is the cosine of the angle between
		/// them; it is used with its sign as given, so qa with -qb follows a different path than qa
		/// with qb.
		/// </summary>
		static public Quaternion slerp(Quaternion qa, Quaternion qb, double t)
		{
			Quaternion qd = new Quaternion();
			double cosAngle = qa.w * qb.w + qa.x * qb.x + qa.y * qb.y + qa.z * qb.z;
			// A magnitude of 1 or more (rounding can push it past 1) returns a copy of qa.
			if (System.Math.Abs(cosAngle) >= 1.0)		// they are the same
			{
				qd.w = qa.w;
				qd.x = qa.x;
				qd.y = qa.y;
				qd.z = qa.z;
				return qd;
			} 
			double Angle = MATH.ACOS(cosAngle);
			Diagnostics._ASSERT(!Common.IsNan(Angle), System.Reflection.MethodBase.GetCurrentMethod().Name);
			double sinAngle = System.Math.Sqrt(1.0 - cosAngle * cosAngle);
			// A sine below 0.001 would make the weights divide by almost zero, so the plain
			// midpoint of qa and qb is returned whatever t is.
			if (System.Math.Abs(sinAngle) < 0.001)
			{
				qd.w = qa.w * 0.5 + qb.w * 0.5;
				qd.x = qa.x * 0.5 + qb.x * 0.5;
				qd.y = qa.y * 0.5 + qb.y * 0.5;
				qd.z = qa.z * 0.5 + qb.z * 0.5;
				return qd;
			}
			// Example: Angle = π/2 and t = 0.5 give f0 = f1 = sin(π/4) / 1 ≈ 0.7071.
			double f0 = MATH.SIN((1.0 - t) * Angle) / sinAngle;
			double f1 = MATH.SIN((t) * Angle) / sinAngle;
			qd.w = qa.w * f0 + qb.w * f1;
			qd.x = qa.x * f0 + qb.x * f1;
			qd.y = qa.y * f0 + qb.y * f1;
			qd.z = qa.z * f0 + qb.z * f1;
			return qd;
		}
		public static bool SanityCheck(Matrix mat)
		{
			Matrix3d matAcPP = new Matrix3d();
			matAcPP.entry[0][0] = mat.GetEntry(0, 0);
            matAcPP.entry[0][1] = mat.GetEntry(0, 1);
            matAcPP.entry[0][2] = mat.GetEntry(0, 2);

			matAcPP.entry[1][0] = mat.GetEntry(1, 0);
            matAcPP.entry[1][1] = mat.GetEntry(1, 1);
            matAcPP.entry[1][2] = mat.GetEntry(1, 2);

			matAcPP.entry[2][0] = mat.GetEntry(2, 0);
            matAcPP.entry[2][1] = mat.GetEntry(2, 1);
            matAcPP.entry[2][2] = mat.GetEntry(2, 2);

			return Quaternion.SanityCheck(matAcPP);
		}
		/// <summary>
		/// Returns true for any matrix, so the asserts in the matrix constructors pass for every
		/// input.
		/// </summary>
		public static bool SanityCheck(Matrix3d mat)
		{
			return true;
		}
		public override string ToString()
		{
			// Lists W last, after X, Y and Z.
			return string.Format("X={0}, Y={1}, Z={2}, W={3}", Common3d.toString(x), Common3d.toString(y), Common3d.toString(z), Common3d.toString(w));
		}
		public XElement getXElemnt()
		{
			XElement elem = new XElement(GetType().Name);
			XElement subElemX = new XElement("x", Common3d.toString(x));
			XElement subElemY = new XElement("y", Common3d.toString(y));
			XElement subElemZ = new XElement("z", Common3d.toString(z));
			XElement subElemZW = new XElement("w", Common3d.toString(w));

			elem.Add(subElemX);
			elem.Add(subElemY);
			elem.Add(subElemZ);
			elem.Add(subElemZW);

			return elem;
		}
		/// <summary>
		/// Each element is copied through the copy constructor, so the new list shares no
		/// Quaternion objects with the input.
		/// </summary>
		public static List<Quaternion> _COPY(List<Quaternion> quaternions)
		{
			List<Quaternion> retVal = new List<Quaternion>();
			foreach (Quaternion q in quaternions) {
				retVal.Add(new Quaternion(q));
			}
			return retVal;
		}
	}
}
