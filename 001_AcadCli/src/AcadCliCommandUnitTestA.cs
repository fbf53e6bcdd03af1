/*
 * Base for test commands. Each protected helper passes its arguments unchanged to the
 * CommonUnitTest method of the same name, so derived commands can write checks without the class
 * prefix. The overloads cover integers, doubles, 2D and 3D points, vectors and unit vectors, and
 * lists of these. They also compare against separate x, y and z values, and compare 2D and 3D
 * matrices with their own type or with Matrix.
 */
using System.Collections.Generic;
using BCAD = WELVINIA;

using AcadLibCs3d;

namespace AcadCli
{
	public class AcadCliCommandUnitTestA : AcadCliCommandA
	{
		/// <summary>
		/// msg defaults to empty and is passed on to CommonUnitTest unchanged.
		/// </summary>
		protected void ASSERT2(bool b, string msg = "") => CommonUnitTest.ASSERT2(b, msg);
		protected void _Same1d(uint a, uint b, string msg = "") => CommonUnitTest._Same1d(a, b, msg);
		protected void _Same1d(int a, int b, string msg = "") => CommonUnitTest._Same1d(a, b, msg);
		protected void _Same1d(double a, double b, string msg = "") => CommonUnitTest._Same1d(a, b, msg);
		protected void _Same2d(Point2d a, Point2d b, string msg = "") => CommonUnitTest._Same2d(a, b, msg);
		/// <summary>
		/// Lists of 2D points and 2D vectors use the _Same3d name, not _Same2d, so a caller must
		/// pick that name for them.
		/// </summary>
		protected void _Same3d(List<Point2d> aa, List<Point2d> bb, string msg = "") => CommonUnitTest._Same3d(aa, bb, msg);
		protected void _Same2d(Vector2d a, Vector2d b, string msg = "") => CommonUnitTest._Same2d(a, b, msg);
		protected void _Same3d(List<Vector2d> aa, List<Vector2d> bb, string msg = "") => CommonUnitTest._Same3d(aa, bb, msg);
		/// <summary>
		/// These overloads compare against the x and y parts given one by one, with no need to
		/// build a vector first.
		/// </summary>
		protected void _Same2d(Vector2d a, double x, double y, string msg = "") => CommonUnitTest._Same2d(a, x, y, msg);

		protected void _Same2d(UnitVector2d a, UnitVector2d b, string msg = "") => CommonUnitTest._Same2d(a, b, msg);
		protected void _Same2d(UnitVector2d a, double x, double y, string msg = "") => CommonUnitTest._Same2d(a, x, y, msg);
		/// <summary>
		/// Unit vectors and plain vectors can be compared in either argument order, because both
		/// orders are declared.
		/// </summary>
		protected void _Same2d(UnitVector2d a, Vector2d b, string msg = "") => CommonUnitTest._Same2d(a, b, msg);
		protected void _Same2d(Vector2d a, UnitVector2d b, string msg = "") => CommonUnitTest._Same2d(a, b, msg);

		protected void _Same2d(Point2d a, double x, double y, string msg = "") => CommonUnitTest._Same2d(a, x, y, msg);

		protected void _Same3d(Point3d a, Point3d b, string msg = "") => CommonUnitTest._Same3d(a, b, msg);
		protected void _Same3d(List<Point3d> aa, List<Point3d> bb, string msg = "") => CommonUnitTest._Same3d(aa, bb, msg);
		/// <summary>
		/// The point is compared with the three separate coordinates x, y and z.
		/// </summary>
		protected void _Same3d(Point3d a, double x, double y, double z, string msg = "") => CommonUnitTest._Same3d(a, x, y, z, msg);

		protected void _Same3d(Vector3d a, Vector3d b, string msg = "") => CommonUnitTest._Same3d(a, b, msg);
		protected void _Same3d(List<Vector3d> aa, List<Vector3d> bb, string msg = "") => CommonUnitTest._Same3d(aa, bb, msg);
		protected void _Same3d(Vector3d a, double x, double y, double z, string msg = "") => CommonUnitTest._Same3d(a, x, y, z, msg);

		protected void _Same3d(UnitVector3d a, UnitVector3d b, string msg = "") => CommonUnitTest._Same3d(a, b, msg);
		protected void _Same3d(UnitVector3d a, Vector3d b, string msg = "") => CommonUnitTest._Same3d(a, b, msg);
		protected void _Same3d(Vector3d a, UnitVector3d b, string msg = "") => CommonUnitTest._Same3d(a, b, msg);
		protected void _Same3d(UnitVector3d a, double x, double y, double z, string msg = "") => CommonUnitTest._Same3d(a, x, y, z, msg);

		/// <summary>
		/// Unlike the other helpers, _Equal returns the comparison result, so a test can use it in
		/// a condition.
		/// </summary>
		protected bool _Equal(double a, double b) => CommonUnitTest._Equal(a, b);

		protected void _SameM2d(Matrix2d mat1, Matrix2d mat2) => CommonUnitTest._SameM2d(mat1, mat2);
		/// <summary>
		/// The second argument can be the general Matrix type. The same holds for the 3D overload
		/// below.
		/// </summary>
		protected void _SameM2d(Matrix2d mat1, Matrix mat2) => CommonUnitTest._SameM2d(mat1, mat2);

		protected void _SameM3d(Matrix3d mat1, Matrix3d mat2) => CommonUnitTest._SameM3d(mat1, mat2);
		protected void _SameM3d(Matrix3d mat1, Matrix mat2) => CommonUnitTest._SameM3d(mat1, mat2);
	}
}
