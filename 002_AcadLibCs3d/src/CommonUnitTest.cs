/*
 * Assertion helpers for unit tests that compare scalars, 2D and 3D points, vectors, unit vectors,
 * lists of these, and matrices. A failure goes through Diagnostics._ASSERT, which throws
 * ExceptionAssert. The uint and int overloads use !=, and every other value comparison goes
 * through Common._Equal. When no message is given, the message becomes the name of the helper
 * itself as reported by MethodBase.GetCurrentMethod, such as "_Same2d", not the name of the
 * calling test. The first failed check throws, so later checks in the same call never run.
 */
namespace AcadLibCs3d {
  public class CommonUnitTest {
    /// <summary>
    /// With no message the failure reads "ASSERT2", because GetCurrentMethod reports this method;
    /// the matrix helpers below rely on that default.
    /// </summary>
    public static void ASSERT2(bool b, string msg = "") {
      if (msg == "") msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
      Diagnostics._ASSERT(b, msg);
    }
    /// <summary>
    /// Exact comparison for unsigned integers with !=, so no tolerance applies.
    /// </summary>
    public static void _Same1d(uint a, uint b, string msg = "") {
      if (a != b) {
        if (msg == "") msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
        Diagnostics._ASSERT(false, msg);
      }
    }
    /// <summary>
    /// Signed counterpart of the uint overload, also compared exactly with !=.
    /// </summary>
    public static void _Same1d(int a, int b, string msg = "") {
      if (a != b) {
        if (msg == "") msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
        Diagnostics._ASSERT(false, msg);
      }
    }
    /// <summary>
    /// Doubles are compared with Common._Equal rather than !=, so that method's rule decides what
    /// counts as the same value.
    /// </summary>
    public static void _Same1d(double a, double b, string msg = "") {
      if (!Common._Equal(a, b)) {
        if (msg == "") msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
        Diagnostics._ASSERT(false, msg);
      }
    }
    public static void _Same2d(Point2d a, Point2d b, string msg = "") {
      if (!Common._Equal(a, b)) {
        if (msg == "") msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
        Diagnostics._ASSERT(false, msg);
      }
    }
    /// <summary>
    /// Pairs are compared only up to aa.Count. Extra elements in bb are ignored, and if bb is
    /// shorter, List's indexer throws ArgumentOutOfRangeException instead of ExceptionAssert. Two
    /// empty lists pass.
    /// </summary>
    public static void _Same3d(System.Collections.Generic.List<Point2d> aa, System.Collections.Generic.List<Point2d> bb, string msg = "") {
      for (int i = 0; i < aa.Count; i++) {
        Point2d a = aa[i];
        Point2d b = bb[i];
        if (!Common._Equal(a, b)) {
          if (msg == "") msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
          Diagnostics._ASSERT(false, msg);
        }
      }
    }
    //----------------------------------------------------------------------------
    public static void _Same2d(Vector2d a, Vector2d b, string msg = "") {
      if (!Common._Equal(a, b)) {
        if (msg == "") msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
        Diagnostics._ASSERT(false, msg);
      }
    }
    /// <summary>
    /// Same element-wise rule as the Point2d list overload: only the first aa.Count pairs are
    /// checked, and bb must be at least that long.
    /// </summary>
    public static void _Same3d(System.Collections.Generic.List<Vector2d> aa, System.Collections.Generic.List<Vector2d> bb, string msg = "") {
      for (int i = 0; i < aa.Count; i++) {
        Vector2d a = aa[i];
        Vector2d b = bb[i];
        if (!Common._Equal(a, b)) {
          if (msg == "") msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
          Diagnostics._ASSERT(false, msg);
        }
      }
    }
    //----------------------------------------------------------------------------
    public static void _Same2d(Vector2d a, double x, double y, string msg = "") {
      // The expected value is built from x and y, so _Same2d(v, 1.0, 0.0) passes only when
      // Common._Equal holds for v and (1, 0).
      if (!Common._Equal(a, new Vector2d(x, y))) {
        if (msg == "") msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
        Diagnostics._ASSERT(false, msg);
      }
    }
    public static void _Same2d(UnitVector2d a, UnitVector2d b, string msg = "") {
      if (!Common._Equal(a, b)) {
        if (msg == "") msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
        Diagnostics._ASSERT(false, msg);
      }
    }
    public static void _Same2d(UnitVector2d a, double x, double y, string msg = "") {
      // The expected value is whatever the UnitVector2d constructor makes of (x, y), and a is
      // compared against that rather than against the raw pair.
      if (!Common._Equal(a, new UnitVector2d(x, y))) {
        if (msg == "") msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
        Diagnostics._ASSERT(false, msg);
      }
    }
    public static void _Same2d(UnitVector2d a, Vector2d b, string msg = "") {
      // Mixed unit and plain vectors are compared one component at a time; if x differs, the throw
      // happens before y is examined.
      if (!Common._Equal(a.x, b.x)) {
        if (msg == "") msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
        Diagnostics._ASSERT(false, msg);
      }
      if (!Common._Equal(a.y, b.y)) {
        if (msg == "") msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
        Diagnostics._ASSERT(false, msg);
      }
    }
    public static void _Same2d(Vector2d a, UnitVector2d b, string msg = "") {
      if (msg == "") msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
      // The default message is set before the checks here, unlike the mirrored overload, but a
      // failure reports the same way.
      if (!Common._Equal(a.x, b.x)) {
        Diagnostics._ASSERT(false, msg);
      }
      if (!Common._Equal(a.y, b.y)) {
        Diagnostics._ASSERT(false, msg);
      }
    }
    public static void _Same2d(Point2d a, double x, double y, string msg = "") {
      if (!Common._Equal(a, new Point2d(x, y))) {
        if (msg == "") msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
        Diagnostics._ASSERT(false, msg);
      }
    }
    public static void _Same3d(Point3d a, Point3d b, string msg = "") {
      if (!Common._Equal(a, b)) {
        if (msg == "") msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
        Diagnostics._ASSERT(false, msg);
      }
    }
    /// <summary>
    /// Same element-wise rule as the other list overloads: bb must hold at least aa.Count points.
    /// </summary>
    public static void _Same3d(System.Collections.Generic.List<Point3d> aa, System.Collections.Generic.List<Point3d> bb, string msg = "") {
      for (int i = 0; i < aa.Count; i++) {
        Point3d a = aa[i];
        Point3d b = bb[i];
        if (!Common._Equal(a, b)) {
          if (msg == "") msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
          Diagnostics._ASSERT(false, msg);
        }
      }
    }
    //----------------------------------------------------------------------------
    public static void _Same3d(Point3d a, double x, double y, double z, string msg = "") {
      if (!Common._Equal(a, new Point3d(x, y, z))) {
        if (msg == "") msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
        Diagnostics._ASSERT(false, msg);
      }
    }
    public static void _Same3d(Vector3d a, Vector3d b, string msg = "") {
      if (!Common._Equal(a, b)) {
        if (msg == "") msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
        Diagnostics._ASSERT(false, msg);
      }
    }
    public static void _Same3d(System.Collections.Generic.List<Vector3d> aa, System.Collections.Generic.List<Vector3d> bb, string msg = "") {
      // Same element-wise rule for Vector3d lists: only the first aa.Count pairs are checked.
      for (int i = 0; i < aa.Count; i++) {
        Vector3d a = aa[i];
        Vector3d b = bb[i];
        if (!Common._Equal(a, b)) {
          if (msg == "") msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
          Diagnostics._ASSERT(false, msg);
        }
      }
    }
    public static void _Same3d(Vector3d a, double x, double y, double z, string msg = "") {
      if (!Common._Equal(a, new Vector3d(x, y, z))) {
        if (msg == "") msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
        Diagnostics._ASSERT(false, msg);
      }
    }
    public static void _Same3d(UnitVector3d a, UnitVector3d b, string msg = "") {
      if (!Common._Equal(a, b)) {
        if (msg == "") msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
        Diagnostics._ASSERT(false, msg);
      }
    }
    public static void _Same3d(UnitVector3d a, Vector3d b, string msg = "") {
      // Components are checked in the order x, y, z, and the first one that differs throws.
      if (msg == "") msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
      if (!Common._Equal(a.x, b.x)) {
        Diagnostics._ASSERT(false, msg);
      }
      if (!Common._Equal(a.y, b.y)) {
        Diagnostics._ASSERT(false, msg);
      }
      if (!Common._Equal(a.z, b.z)) {
        Diagnostics._ASSERT(false, msg);
      }
    }
    public static void _Same3d(Vector3d a, UnitVector3d b, string msg = "") {
      if (msg == "") msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
      if (!Common._Equal(a.x, b.x)) {
        Diagnostics._ASSERT(false, msg);
      }
      if (!Common._Equal(a.y, b.y)) {
        Diagnostics._ASSERT(false, msg);
      }
      if (!Common._Equal(a.z, b.z)) {
        Diagnostics._ASSERT(false, msg);
      }
    }
    public static void _Same3d(UnitVector3d a, double x, double y, double z, string msg = "") {
      // The expected value comes from the UnitVector3d constructor applied to (x, y, z).
      if (!Common._Equal(a, new UnitVector3d(x, y, z))) {
        if (msg == "") msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
        Diagnostics._ASSERT(false, msg);
      }
    }
    //----------------------------------------------------------------------------
    public static bool _Equal(double a, double b) {
      return Common._Equal(a, b);
    }
    /// <summary>
    /// Walks all nine entries of the 3x3 arrays. A mismatch is reported through ASSERT2, so the
    /// message is always "ASSERT2" and there is no msg parameter.
    /// </summary>
    public static void _SameM2d(Matrix2d mat1, Matrix2d mat2) {
      for (int i = 0; i < 3; i++) {
        for (int j = 0; j < 3; j++) {
          if (!_Equal(mat1.entry[i][j], mat2.entry[i][j])) {
            AcadLibCs3d.CommonUnitTest.ASSERT2(false);
          }
        }
      }
    }
    /// <summary>
    /// Reads mat2 through GetEntry with uint indices, covering only rows and columns 0 to 2.
    /// </summary>
    public static void _SameM2d(Matrix2d mat1, Matrix mat2) {
      for (uint i = 0; i < 3; i++) {
        for (uint j = 0; j < 3; j++) {
          if (!_Equal(mat1.entry[i][j], mat2.GetEntry(i, j))) {
            AcadLibCs3d.CommonUnitTest.ASSERT2(false);
          }
        }
      }
    }
    /// <summary>
    /// Same entry-by-entry check over the sixteen entries of two Matrix3d values.
    /// </summary>
    public static void _SameM3d(Matrix3d mat1, Matrix3d mat2) {
      for (int i = 0; i < 4; i++) {
        for (int j = 0; j < 4; j++) {
          if (!_Equal(mat1.entry[i][j], mat2.entry[i][j])) {
            AcadLibCs3d.CommonUnitTest.ASSERT2(false);
          }
        }
      }
    }
    /// <summary>
    /// Reads rows and columns 0 to 3 of the general Matrix through GetEntry and compares them with
    /// the 4x4 entry array.
    /// </summary>
    public static void _SameM3d(Matrix3d mat1, Matrix mat2) {
      for (uint i = 0; i < 4; i++) {
        for (uint j = 0; j < 4; j++) {
          if (!_Equal(mat1.entry[i][j], mat2.GetEntry(i, j))) {
            AcadLibCs3d.CommonUnitTest.ASSERT2(false);
          }
        }
      }
    }
  }//CommonUnitTest
}
