/*
 * Static helpers that copy 3x3 matrices between the Matrix2d entry array and the general Matrix
 * type, turn a 3x3 rotation matrix into a unit quaternion, and clamp an integer to a range. The
 * matrix copies map row i, column j to row i, column j in both directions, with no reordering.
 */
using System.Reflection;

namespace AcadLibCs3d {
  public static class Globals {
    //----------------------------------------------------------------------------
    internal static Matrix _GetDMatrix(Matrix2d from) {
      // Allocates a 3x3 Matrix and fills all nine entries through Entry(row, col, value).
      Matrix to = new Matrix(3, 3);
      to.Entry(0, 0, from.entry[0][0]);
      to.Entry(0, 1, from.entry[0][1]);
      to.Entry(0, 2, from.entry[0][2]);
      to.Entry(1, 0, from.entry[1][0]);
      to.Entry(1, 1, from.entry[1][1]);
      to.Entry(1, 2, from.entry[1][2]);
      to.Entry(2, 0, from.entry[2][0]);
      to.Entry(2, 1, from.entry[2][1]);
      to.Entry(2, 2, from.entry[2][2]);
      return to;
    }
    internal static Matrix2d GetMatrix2D(Matrix from) {
      // Only a 3x3 Matrix is accepted; any other size throws ExceptionAssert naming this method.
      Diagnostics._ASSERT(from.GetRowCount() == 3 && from.GetColCount() == 3, MethodBase.GetCurrentMethod().Name);
      Matrix2d to = new Matrix2d();
      to.entry[0][0] = from.GetEntry(0, 0);
      to.entry[0][1] = from.GetEntry(0, 1);
      to.entry[0][2] = from.GetEntry(0, 2);
      to.entry[1][0] = from.GetEntry(1, 0);
      to.entry[1][1] = from.GetEntry(1, 1);
      to.entry[1][2] = from.GetEntry(1, 2);
      to.entry[2][0] = from.GetEntry(2, 0);
      to.entry[2][1] = from.GetEntry(2, 1);
      to.entry[2][2] = from.GetEntry(2, 2);
      // Returns a copy of the filled Matrix2d made with its copy constructor rather than the
      // working instance.
      return new Matrix2d(to);
    }
    static internal void transformRotMatToQuaternion(out double q0,out double q1,out double q2,out double q3, 
                                                     double r11, double r12, double r13, double r21, double r22, double r23, double r31, double r32, double r33) {
      // Produces a quaternion with q0 as the scalar part from a matrix whose entry in row i,
      // column j is rij. Each squared magnitude comes from the diagonal; for example, q0 squared =
      // (1 + r11 + r22 + r33) / 4. Small negatives from rounding are clamped to 0 before Sqrt.
      // Identity gives (1, 0, 0, 0), and a half turn about z (r11 = r22 = -1, r33 = 1) gives q3 =
      // 1 with the others 0.
      const double quater = 1.0 / 4.0;
      q0 = (r11 + r22 + r33 + 1.0) * quater;
      q1 = (r11 - r22 - r33 + 1.0) * quater;
      q2 = (-r11 + r22 - r33 + 1.0) * quater;
      q3 = (-r11 - r22 + r33 + 1.0) * quater;
      if (q0 < 0.0) q0 = 0.0;
      if (q1 < 0.0) q1 = 0.0;
      if (q2 < 0.0) q2 = 0.0;
      if (q3 < 0.0) q3 = 0.0;
      q0 = System.Math.Sqrt(q0);
      q1 = System.Math.Sqrt(q1);
      q2 = System.Math.Sqrt(q2);
      q3 = System.Math.Sqrt(q3);
      // The largest component keeps a positive sign, and the others take their sign from the
      // matching off-diagonal sum or difference, so no sign is read from a near-zero value. Ties
      // go to the earlier branch.
      if (q0 >= q1 && q0 >= q2 && q0 >= q3) {
        q0 *= +1.0;
        q1 *= MATH.SIGN(r32 - r23);
        q2 *= MATH.SIGN(r13 - r31);
        q3 *= MATH.SIGN(r21 - r12);
      } else if (q1 >= q0 && q1 >= q2 && q1 >= q3) {
        q0 *= MATH.SIGN(r32 - r23);
        q1 *= +1.0;
        q2 *= MATH.SIGN(r21 + r12);
        q3 *= MATH.SIGN(r13 + r31);
      } else if (q2 >= q0 && q2 >= q1 && q2 >= q3) {
        q0 *= MATH.SIGN(r13 - r31);
        q1 *= MATH.SIGN(r21 + r12);
        q2 *= +1.0;
        q3 *= MATH.SIGN(r32 + r23);
      } else if (q3 >= q0 && q3 >= q1 && q3 >= q2) {
        q0 *= MATH.SIGN(r21 - r12);
        q1 *= MATH.SIGN(r31 + r13);
        q2 *= MATH.SIGN(r32 + r23);
        q3 *= +1.0;
      }
      double norm = MATH.NORM(q0, q1, q2, q3);
      q0 = q0 / norm;
      q1 = q1 / norm;
      q2 = q2 / norm;
      q3 = q3 / norm;
    }
    //--------------------------------------------------------------------
    public static int _Clamp(int X, int Min, int Max) {
      // _Clamp(7, 0, 5) gives 5 and _Clamp(-2, 0, 5) gives 0. Max is tested first, so if Min >
      // Max, any X above Max returns Max.
      if (X > Max) {
        X = Max;
      } else if (X < Min) {
        X = Min;
      }
      return X;
    }
  }//class Globals
}
