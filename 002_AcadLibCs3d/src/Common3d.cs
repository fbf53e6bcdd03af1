/*
 * Gathers static helpers for the library's 2D and 3D geometry types: tolerance-based equality and
 * ordering, rounding, conversions between 2D, 3D, list and array forms, text formatting and
 * parsing, and geometric queries such as line intersections, perpendicular feet, signed angles,
 * axis rotations and quaternion extraction. The only shared state is the configuration read from
 * MultiThreadInsntace<LibCs3dConfig>.kInstance on each call. Its tol drives the approximate
 * comparisons, while decimalDigits, far and IsCheckMatrixOrthogonal steer formatting, polygon
 * sorting and matrix checks. Several 2D overloads lift inputs to 3D with z = 0, reuse the 3D
 * routine and convert back, asserting that z stayed near zero. Many routines build on the small
 * _Equal, _CONV and vector-product helpers, so a change to _Equal's rule spreads widely.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;

namespace AcadLibCs3d
{
    /// <summary>
    /// Common3dは、データ型を拡張して使う静的クラスです。
    /// </summary>
    public class Common3d
    {
        #region FLOOR ROUND

        /// <summary>
        /// iDigit桁を切り捨てます.
        /// </summary>
        public static Double Floor(Double a, Int32 iDigit)
        {
            // Truncates toward negative infinity to a multiple of 10^iDigit. Floor(1234.5, 1) =
            // floor(123.45) * 10 = 1230, and Floor(-7, 1) = floor(-0.7) * 10 = -10, not 0. A
            // negative iDigit keeps decimals, so Floor(1.237, -2) = floor(123.7) * 0.01, about
            // 1.23 in floating point.
            double strip = System.Math.Pow(10, iDigit);
            return System.Math.Floor(a / strip) * strip;
        }

        /// <summary>
        /// 繰り上げです.
        /// </summary>
        [Obsolete("use Common3d.round() instand of this")]
        public static Double roundUp10(Double val)
        {
            // Rounds a positive value up to the next multiple of 10. Subtracting 0.001 first keeps
            // exact multiples in place: 20 gives (int)1.9999 + 1 = 2, so 20, while 20.5 gives
            // (int)2.0499 + 1 = 3, so 30. The Int64 cast truncates toward zero.
            return ((Int64)((val - 0.001) / 10.0) + 1) * 10.0;
        }

        /// <summary>
        /// 繰り上げです.
        /// </summary>
        [Obsolete("use Common3d.round() instand of this")]
        public static Double roundUp5(Double val)
        {
            // Same scheme with step 5. 12 gives (int)2.3998 + 1 = 3, so 15, and 15 stays 15
            // because (int)2.9998 = 2.
            return ((Int64)((val - 0.001) / 5.0) + 1) * 5.0;
        }

        /// <summary>
        /// 繰り上げです.
        /// </summary>
        [Obsolete("use Common3d.round() instand of this")]
        public static Double roundUp50(Double val)
        {
            // Same scheme with step 50: 120 gives (int)2.39998 + 1 = 3, so 150.
            return ((Int64)((val - 0.001) / 50.0) + 1) * 50.0;
        }

        /// <summary>
        /// 
        /// </summary>
        public static double roundDown5(double a)
        {
            // Floor(a, 1) drops a to the multiple of 10 at or below it. The remainder a - b, in
            // [0, 10), then picks the lower 5-step: 23 gives 20 and 27 gives 25.
            double b = Floor(a, 1);
            // The threshold is 5 - tol, so a remainder within tol below 5 already counts as 5.
            // With tol = 1e-6, 24.9999999 returns 25 rather than 20.
            if (a - b < 5 - MultiThreadInsntace<LibCs3dConfig>.kInstance.tol) return b;
            else return b + 5.0;
        }


        /// <summary>
        /// Common3d.round( x, digit )
        /// </summary>
        /// <param name="digit">正の数なら小数点以下digit、負の数なら小数点から-digit桁目で四捨五入します。</param>
        public static Double round(Double b, Int32 digit = 0)
        {
            // AwayFromZero makes midpoints go up in magnitude (2.5 → 3, -2.5 → -3) instead of
            // using banker's rounding. Math.Round(double, int) only accepts digit 0 to 15, so a
            // negative digit rounds b / 10^-digit and scales back: round(1250, -2) = 1300.
            if (digit < 0)
            {
                double strip = System.Math.Pow(10, -digit);
                return System.Math.Round(b / strip, MidpointRounding.AwayFromZero) * strip;
            }
            return System.Math.Round(b, digit, MidpointRounding.AwayFromZero);
        }

        #endregion


        #region EQUAL

        /// <summary>
        /// bool型用の等号判断です。
        /// </summary>
        public static Boolean _Equal(Boolean a, Boolean b)
        {
            return a == b;
        }

        /// <summary>
        /// 
        /// </summary>
        public static Boolean _Equal(Int32 a, Int32 b)
        {
            return a == b;
        }

        /// <summary>
        /// Configの近似値のコンペアです.
        /// </summary>
        public static Boolean _Equal(Double a, Double b)
        {
            // Strict test: |a - b| must be below tol, so a difference of exactly tol counts as
            // unequal. Many comparisons in this class come through here, so the configured tol
            // sets what counts as the same number throughout.
            return System.Math.Abs(a - b) < MultiThreadInsntace<LibCs3dConfig>.kInstance.tol;
        }

        /// <summary>
        /// Configの近似値のコンペアです.
        /// </summary>
        public static Boolean _Equal(Point2d a, Point2d b)
        {
            // Points match when the Euclidean distance between them is under tol, not per
            // coordinate. With tol = 1e-6, (0, 0) and (7e-7, 7e-7) lie about 9.9e-7 apart and are
            // equal, while (0, 0) and (8e-7, 8e-7), about 1.13e-6 apart, are not.
            return (a - b).length() < MultiThreadInsntace<LibCs3dConfig>.kInstance.tol;
        }

        /// <summary>
        /// Configの近似値のコンペアです.
        /// </summary>
        public static Boolean _Equal(Point3d a, Point3d b)
        {
            return (a - b).length() < MultiThreadInsntace<LibCs3dConfig>.kInstance.tol;
        }

        /// <summary>
        /// Configの近似値のコンペアです.
        /// </summary>
        public static Boolean _Equal(Vector2d a, Vector2d b)
        {
            return (a - b).length() < MultiThreadInsntace<LibCs3dConfig>.kInstance.tol;
        }

        /// <summary>
        /// Configの近似値のコンペアです.
        /// </summary>
        public static Boolean _Equal(Vector3d a, Vector3d b)
        {
            return (a - b).length() < MultiThreadInsntace<LibCs3dConfig>.kInstance.tol;
        }

        /// <summary>
        /// Configの近似値のコンペアです.
        /// </summary>
        public static Boolean _Equal(UnitVector2d a, UnitVector2d b)
        {
            // Both unit vectors are turned into Vector2d so that their difference and its length
            // can be taken as for plain vectors. The same distance rule as for points then
            // applies.
            Vector2d va = new Vector2d(a);
            Vector2d vb = new Vector2d(b);
            return (va - vb).length() < MultiThreadInsntace<LibCs3dConfig>.kInstance.tol;
        }

        /// <summary>
        /// Configの近似値のコンペアです.
        /// </summary>
        public static Boolean _Equal(UnitVector3d a, UnitVector3d b)
        {
            Vector3d va = new Vector3d(a);
            Vector3d vb = new Vector3d(b);
            return (va - vb).length() < MultiThreadInsntace<LibCs3dConfig>.kInstance.tol;
        }

        /// <summary>
        /// Configの近似値のコンペアです.
        /// </summary>
        public static Boolean _Equal(Matrix2d a, Matrix2d b)
        {
            // Matrix and plane equality is left to isEqualTo on the type itself, so these
            // overloads do not read tol here.
            return a.isEqualTo(b);
        }

        /// <summary>
        /// Configの近似値のコンペアです.
        /// </summary>
        public static Boolean _Equal(Matrix3d a, Matrix3d b)
        {
            return a.isEqualTo(b);
        }

        /// <summary>
        /// Configの近似値のコンペアです.
        /// </summary>
        public static Boolean _Equal(Plane a, Plane b)
        {
            return a.isEqualTo(b);
        }

        /// <summary>
        /// 
        /// </summary>
        public static Boolean GreatorThanEqual(Double a, Double b)
        {
            // Tolerance-aware a >= b in which near-equal values count as equal first. With tol =
            // 1e-6, GreatorThanEqual(1.0, 1.0000005) is true although 1.0 < 1.0000005.
            if (Common3d._Equal(a, b)) return true;
            else
            {
                return a > b;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public static Boolean LesserThanEqual(Double a, Double b)
        {
            // Mirror of GreatorThanEqual. LesserThanEqual(1.0000005, 1.0) is true with tol = 1e-6
            // because the equality test runs before the strict <.
            if (Common3d._Equal(a, b)) return true;
            else
            {
                return a < b;
            }
        }

        /// <summary>
        /// lowがtargetよりもほぼ小さいかつ、upがtargetのほぼ大きい時は、true
        /// </summary>
        public static Boolean WithIn(Double low, Double target, Double up)
        {
            // Widens the open interval (low, up) by tol on both sides, so the endpoints themselves
            // count as inside. WithIn(0, 0, 10) and WithIn(0, 10, 10) are true, while with tol =
            // 1e-6 WithIn(0, 10.00001, 10) is false.
            return low - MultiThreadInsntace<LibCs3dConfig>.kInstance.tol < target && target < up + MultiThreadInsntace<LibCs3dConfig>.kInstance.tol;
        }

        /// <summary>
        /// ptss内の座標のいずれかががbaseとほぼ等しければ、trueです。
        /// </summary>
        /// <param name="ptTarget">座標</param>
        public static Boolean IsContain(List<Point2d> pts, Point2d ptTarget)
        {
            // Linear scan that returns at the first match found by the point's own isEqualTo. An
            // empty list gives false.
            foreach (Point2d pt in pts)
            {
                if (pt.isEqualTo(ptTarget)) return true;
            }
            return false;
        }

        /// <summary>
        /// ptss内の座標のいずれかががbaseとほぼ等しければ、trueです。
        /// </summary>
        /// <param name="pts">目録</param>
        /// <param name="ptTarget">調査ポイント</param>
        public static Boolean IsContain(List<Point3d> pts, Point3d ptTarget)
        {
            foreach (Point3d pt in pts)
            {
                if (pt.isEqualTo(ptTarget)) return true;
            }
            return false;
        }
        #endregion


        #region trigonometric

        /// <summary>
        /// 
        /// </summary>
        public static Double R2D(double t)
        {
            // Multiplies by 180/π, so R2D(π) gives 180 and R2D(1) gives about 57.2958.
            return t * 57.29577951308232286465;
        }

        /// <summary>
        /// 
        /// </summary>
        public static Double D2R(double t)
        {
            // Multiplies by π/180, so D2R(180) gives π and D2R(90) gives π/2.
            return t * 0.01745329251994329497;
        }

        #endregion

        #region Is Nan
        /// <summary>
        /// double型用のNan判断です。
        /// </summary>
        public static Boolean IsNan(Double d)
        {
            return double.IsNaN(d);
        }

        /// <summary>
        /// double型用のNan判断です。
        /// </summary>
        public static Boolean IsNan(Point2d pt)
        {
            // A point counts as NaN when any single coordinate is NaN. The checks stop at the
            // first one found.
            if (Common3d.IsNan(pt.x)) return true;
            if (Common3d.IsNan(pt.y)) return true;
            return false;
        }

        /// <summary>
        /// double型用のNan判断です。
        /// </summary>
        public static Boolean IsNan(Point3d pt)
        {
            if (Common3d.IsNan(pt.x)) return true;
            if (Common3d.IsNan(pt.y)) return true;
            if (Common3d.IsNan(pt.z)) return true;
            return false;
        }
        /// <summary>
        /// double型用のNan判断です。
        /// </summary>
        public static Boolean IsNan(Vector2d pt)
        {
            if (Common3d.IsNan(pt.x)) return true;
            if (Common3d.IsNan(pt.y)) return true;
            return false;
        }

        /// <summary>
        /// double型用のNan判断です。
        /// </summary>
        public static Boolean IsNan(Vector3d pt)
        {
            if (Common3d.IsNan(pt.x)) return true;
            if (Common3d.IsNan(pt.y)) return true;
            if (Common3d.IsNan(pt.z)) return true;
            return false;
        }
         #endregion
        #region Conversion

        /// <summary>
        /// Vector3d to Vector2d conversion.
        /// </summary>
        public static Vector2d _CONV(Vector3d v, Boolean bCheck = true)
        {
            // With bCheck, z must be within tol of zero, and MethodBase.GetCurrentMethod().Name
            // passes "_CONV" as the assertion message. z is then dropped whatever its value, so
            // bCheck = false projects onto the XY plane: (1, 2, 5) becomes (1, 2).
            if (bCheck) _ASSERT2(Common3d._Equal(v.z, 0), MethodBase.GetCurrentMethod().Name);
            return new Vector2d(v.x, v.y);
        }

        /// <summary>
        /// Vector2d to Vector3d conversion.
        /// </summary>
        public static Vector3d _CONV(Vector2d v)
        {
            // The 0.0f literal widens to exactly 0.0, so the lifted vector lies in the XY plane.
            return new Vector3d(v.x, v.y, 0.0f);
        }

        /// <summary>
        /// UnitVector3d to UnitVector2d conversion.
        /// </summary>
        public static UnitVector2d _CONV(UnitVector3d v, Boolean bCheck = true)
        {
            // Dropping a nonzero z from a unit vector leaves an x, y pair whose length is below 1.
            // The assertion under bCheck guards that case.
            if (bCheck) _ASSERT2(Common3d._Equal(v.z, 0), MethodBase.GetCurrentMethod().Name);
            return new UnitVector2d(v.x, v.y);
        }

        /// <summary>
        /// UnitVector2d to UnitVector3d conversion.
        /// </summary>
        public static UnitVector3d _CONV(UnitVector2d v)
        {
            return new UnitVector3d(v.x, v.y, 0.0f);
        }

        /// <summary>
        /// Point3d to Point2d conversion.
        /// </summary>
        public static Point2d _CONV(Point3d pt, Boolean bCheck = true)
        {
            if (bCheck) _ASSERT2(Common3d._Equal(pt.z, 0), MethodBase.GetCurrentMethod().Name);
            return new Point2d(pt.x, pt.y);
        }
        
        /// <summary>
        /// Line3d to Line2d conversion.
        /// </summary>
        public static Line2d _CONV(Line3d line, Boolean bCheck = true)
        {
            // Both endpoints go through the Point3d overload with the same bCheck, so the
            // assertion rejects a line if either end is off the XY plane.
            Point2d start = _CONV(line.start, bCheck);
            Point2d end = _CONV(line.end, bCheck);
            return new Line2d(start, end);
        }

        /// <summary>
        /// Line2d to Line3d conversion.
        /// </summary>
        public static Line3d _CONV(Line2d line)
        {
            Point3d start = _CONV(line.start);
            Point3d end = _CONV(line.end);
            return new Line3d(start, end);
        }

        /// <summary>
        /// Point2d to Point3d conversion.
        /// </summary>
        public static Point3d _CONV(Point2d pt)
        {
            return new Point3d(pt.x, pt.y, 0);
        }

        /// <summary>
        /// 
        /// </summary>
        public static List<Point3d> _CONV(List<Int32> pts)
        {
            List<Point3d> tmpPt3d = new List<Point3d>();

            foreach (int pt in pts)
            {
                // Each integer becomes the x coordinate of a point on the X axis: [3, 7] gives (3,
                // 0, 0) and (7, 0, 0).
                tmpPt3d.Add(new Point3d(pt, 0, 0));
            }
            return tmpPt3d;
        }

        /// <summary>
        /// Point2d to Point3d conversion.
        /// </summary>
        public static List<Point3d> _CONV(List<Point2d> pts)
        {
            List<Point3d> tmpPt3d = new List<Point3d>();

            foreach (Point2d pt in pts)
            {
                tmpPt3d.Add(new Point3d(pt.x, pt.y, 0));
            }
            return tmpPt3d;
        }


        /// <summary>
        /// Vector2d to Vector3d conversion.
        /// </summary>
        public static List<Vector3d> _CONV(List<Vector2d> pts)
        {
            List<Vector3d> tmpPt3d = new List<Vector3d>();

            foreach (Vector2d pt in pts)
            {
                tmpPt3d.Add(new Vector3d(pt.x, pt.y, 0));
            }
            return tmpPt3d;
        }

        /// <summary>
        /// Point3d to Point2d conversion.
        /// </summary>
        public static List<Point2d> _CONV(List<Point3d> pts, Boolean bCheck = true)
        {
            List<Point2d> tmpPt2d = new List<Point2d>();

            foreach (Point3d pt in pts)
            {
                // The check runs per element. The assertion fires at the first point whose z is
                // not within tol of zero, after earlier points were already added.
                if (bCheck) _ASSERT2(Common3d._Equal(pt.z, 0), MethodBase.GetCurrentMethod().Name);
                tmpPt2d.Add(new Point2d(pt.x, pt.y));
            }
            return tmpPt2d;
        }

        /// <summary>
        /// Vector3d to Vector2d conversion.
        /// </summary>
        public static List<Vector2d> _CONV(List<Vector3d> pts, Boolean bCheck = true)
        {
            List<Vector2d> tmpPt2d = new List<Vector2d>();

            foreach (Vector3d pt in pts)
            {
                if (bCheck) _ASSERT2(Common3d._Equal(pt.z, 0), MethodBase.GetCurrentMethod().Name);
                tmpPt2d.Add(new Vector2d(pt.x, pt.y));
            }
            return tmpPt2d;
        }

        /// <summary>
        /// Point2d to Point3d conversion.
        /// </summary>
        public static List<List<Point3d>> _CONV(List<List<Point2d>> ptss)
        {
            List<List<Point3d>> tmptmpPt3d = new List<List<Point3d>>();

            // Builds a fresh inner list for each input list, so the nesting and point order are
            // preserved and the result shares no lists with the input. An empty inner list stays
            // an empty inner list.
            foreach (List<Point2d> pts in ptss)
            {
                List<Point3d> tmpPt3d = new List<Point3d>();
                foreach (Point2d pt in pts)
                {
                    tmpPt3d.Add(new Point3d(pt.x, pt.y, 0));
                }
                tmptmpPt3d.Add(tmpPt3d);
            }
            return tmptmpPt3d;
        }

        /// <summary>
        /// Vector2d to Vector3d conversion.
        /// </summary>
        public static List<List<Vector3d>> _CONV(List<List<Vector2d>> ptss)
        {
            List<List<Vector3d>> tmptmpPt3d = new List<List<Vector3d>>();

            foreach (List<Vector2d> pts in ptss)
            {
                List<Vector3d> tmpPt3d = new List<Vector3d>();
                foreach (Vector2d pt in pts)
                {
                    tmpPt3d.Add(new Vector3d(pt.x, pt.y, 0));
                }
                tmptmpPt3d.Add(tmpPt3d);
            }
            return tmptmpPt3d;
        }

        /// <summary>
        /// Point3d to Point2d conversion.
        /// </summary>
        public static List<List<Point2d>> _CONV(List<List<Point3d>> ptss, Boolean bCheck = true)
        {
            List<List<Point2d>> tmptmpPt2d = new List<List<Point2d>>();

            foreach (var pts in ptss)
            {
                List<Point2d> tmpPt2d = new List<Point2d>();
                foreach (var pt in pts)
                {
                    if (bCheck) _ASSERT2(Common3d._Equal(pt.z, 0), MethodBase.GetCurrentMethod().Name);
                    tmpPt2d.Add(new Point2d(pt.x, pt.y));
                }
                tmptmpPt2d.Add(tmpPt2d);
            }
            return tmptmpPt2d;
        }

        /// <summary>
        /// Vector3d to Vector2d conversion.
        /// </summary>
        public static List<List<Vector2d>> _CONV(List<List<Vector3d>> ptss, Boolean bCheck = true)
        {
            List<List<Vector2d>> tmptmpPt2d = new List<List<Vector2d>>();

            foreach (var pts in ptss)
            {
                List<Vector2d> tmpPt2d = new List<Vector2d>();
                foreach (var pt in pts)
                {
                    if (bCheck) _ASSERT2(Common3d._Equal(pt.z, 0), MethodBase.GetCurrentMethod().Name);
                    tmpPt2d.Add(new Vector2d(pt.x, pt.y));
                }
                tmptmpPt2d.Add(tmpPt2d);
            }
            return tmptmpPt2d;
        }

        /// <summary>
        /// Line3d to Line2d conversion.
        /// </summary>
        public static List<Line2d> _CONV(List<Line3d> lines)
        {
            List<Line2d> tmpLines = new List<Line2d>();

            foreach (Line3d line in lines)
            {
                // This overload has no bCheck parameter. The Point3d conversion runs with its
                // default, so every endpoint is checked for z near zero.
                Point2d start = _CONV(line.start);
                Point2d end = _CONV(line.end);
                tmpLines.Add(new Line2d(start, end));
            }
            return tmpLines;
        }

        /// <summary>
        /// Line2d to Line3d conversion.
        /// </summary>
        public static List<Line3d> _CONV(List<Line2d> lines)
        {
            List<Line3d> tmpLines = new List<Line3d>();

            foreach (Line2d line in lines)
            {
                Point3d start = _CONV(line.start);
                Point3d end = _CONV(line.end);
                tmpLines.Add(new Line3d(start, end));
            }
            return tmpLines;
        }

        /// <summary>
        /// Matrix3d to Double array conversion.
        /// </summary>
        public static Double[] _CONV(Matrix3d mat)
        {
            // Writes the transform as a row-major 4×4 array in which element (row r, column c)
            // sits at index 4r + c. Columns 0 to 2 hold the x, y and z axes and column 3 the
            // origin. An identity frame at origin (1, 2, 3) gives [1,0,0,1, 0,1,0,2, 0,0,1,3,
            // 0,0,0,1].
            Double[] MATRIX16 = new Double[16];
            Point3d p = Common3d.getOrg(mat);
            Vector3d v0 = Common3d.getXAxis(mat);
            Vector3d v1 = Common3d.getYAxis(mat);
            Vector3d v2 = Common3d.getZAxis(mat);
            MATRIX16[0] = v0.x;
            MATRIX16[1] = v1.x;
            MATRIX16[2] = v2.x;
            MATRIX16[3] = p.x;

            MATRIX16[4] = v0.y;
            MATRIX16[5] = v1.y;
            MATRIX16[6] = v2.y;
            MATRIX16[7] = p.y;

            MATRIX16[8]  = v0.z;
            MATRIX16[9]  = v1.z;
            MATRIX16[10] = v2.z;
            MATRIX16[11] = p.z;

            // The bottom row is fixed to 0, 0, 0, 1, the affine form, whatever the matrix holds.
            MATRIX16[12] = 0.0;
            MATRIX16[13] = 0.0;
            MATRIX16[14] = 0.0;
            MATRIX16[15] = 1.0;
            return MATRIX16;
        }

        /// <summary>
        /// Double array to Matrix3d conversion.
        /// </summary>
        public static Matrix3d _CONV(Double[] dMatrix)
        {
            Vector3d v0 = new Vector3d();
            Vector3d v1 = new Vector3d();
            Vector3d v2 = new Vector3d();
            
            Point3d pt = new Point3d();
            // Reads back the layout written by the Matrix3d overload above. Indices 0, 4, 8 form
            // the x axis, 1, 5, 9 the y axis, 2, 6, 10 the z axis and 3, 7, 11 the origin. Indices
            // 12 to 15 are ignored, and an array shorter than 12 throws IndexOutOfRangeException.
            v0.x = dMatrix[0];
            v1.x = dMatrix[1];
            v2.x = dMatrix[2];
            pt.x = dMatrix[3];

            v0.y = dMatrix[4];
            v1.y = dMatrix[5];
            v2.y = dMatrix[6];
            pt.y = dMatrix[7];

            v0.z = dMatrix[8];
            v1.z = dMatrix[9];
            v2.z = dMatrix[10];
            pt.z = dMatrix[11];

            Matrix3d mat = new Matrix3d(pt, v0, v1, v2);
            return mat;
        }

        #endregion


        #region wrapper

        /// <summary>
        /// 
        /// </summary>
        public static double dotProduct(Vector3d v1, Vector3d v2)
        {
            return Vector3d.dotProduct(v1, v2);
        }

        /// <summary>
        /// 
        /// </summary>
        public static Vector3d crossProduct(Vector3d v1, Vector3d v2)
        {
            return Vector3d.crossProduct(v1, v2);
        }

        /// <summary>
        /// 
        /// </summary>
        public static Vector2d asVector(Point2d pt)
        {
            return new Vector2d(pt.x, pt.y);
        }

        /// <summary>
        /// 
        /// </summary>
        public static Vector3d asVector(Point3d pt)
        {
            return new Vector3d(pt.x, pt.y, pt.z);
        }

        #endregion

        #region to String

        /// <summary>
        /// 内容を文字列にして返します。
        /// </summary>
        public static String toString(Boolean val)
        {
            // Gives lowercase "true" or "false", unlike Boolean.ToString, which returns "True" or
            // "False".
            if (val) return "true";
            else return "false";
        }

        /// <summary>
        /// 内容を文字列にして返します。
        /// </summary>
        public static String toString(Int32 val)
        {
            return val.ToString();
        }

        /// <summary>
        /// 内容を文字列にして返します。
        /// </summary>
        public static String toString(UInt32 val)
        {
            return val.ToString();
        }
        /// <summary>
        /// 内容を文字列にして返します。
        /// </summary>
        public static String toString(Double pt)
        {
            int digit = MultiThreadInsntace<LibCs3dConfig>.kInstance.decimalDigits;
            var strdig = digit.ToString();
            // Fixed-point formatting with the configured decimalDigits: with 3 digits, 1.23456
            // gives "1.235" and 2 gives "2.000". String.Format without a provider uses the current
            // culture, so the decimal separator follows that culture.
            return String.Format("{0:F" + strdig + "}", pt);
        }

        /// <summary>
        /// 内容を文字列にして返します。
        /// </summary>
        public static String toString(List<Double> arr)
        {
            String str = "";
            for (int i = 0; i < arr.Count; i++)
            {
                // A comma and space go before every element but the first. [1, 2, 3] with 3 digits
                // gives "1.000, 2.000, 3.000", and an empty list gives an empty string.
                if (i > 0) str += ", ";
                str += toString(arr[i]);
            }
            return str;
        }

        /// <summary>
        /// 内容を文字列にして返します。
        /// </summary>
        public static String toString(List<Int32> arr)
        {
            String str = "";
            for (int i = 0; i < arr.Count; i++)
            {
                // Integers ignore decimalDigits, so [1, 2] gives "1, 2".
                if (i > 0) str += ", ";
                str += toString(arr[i]);
            }
            return str;
        }

        /// <summary>
        /// 内容を文字列にして返します。
        /// </summary>
        public static String toString(List<UInt32> arr)
        {
            String str = "";
            for (int i = 0; i < arr.Count; i++)
            {
                if (i > 0) str += ", ";
                str += toString(arr[i]);
            }
            return str;
        }

        /// <summary>
        /// 内容を文字列にして返します。
        /// </summary>
        public static String toString(List<Point3d> arr)
        {
            String str = "";
            for (int i = 0; i < arr.Count; i++)
            {
                if (i > 0) str += ", ";
                // Coordinates inside a point are joined by "," with no space, while points are
                // joined by ", ". Two points with 3 digits give "1.000,2.000,3.000,
                // 4.000,5.000,6.000".
                str += toString(arr[i]);
            }
            return str;
        }

        /// <summary>
        /// 内容を文字列にして返します。
        /// </summary>
        public static String toString(List<Point2d> arr)
        {
            String str = "";
            for (int i = 0; i < arr.Count; i++)
            {
                if (i > 0) str += ", ";
                str += toString(arr[i]);
            }
            return str;
        }

        /// <summary>
        /// 内容を文字列にして返します。
        /// </summary>
        public static String toString(List<Vector3d> arr)
        {
            String str = "";
            for (int i = 0; i < arr.Count; i++)
            {
                if (i > 0) str += ", ";
                str += toString(arr[i]);
            }
            return str;
        }

        /// <summary>
        /// 内容を文字列にして返します。
        /// </summary>
        public static String toString(List<Vector2d> arr)
        {
            String str = "";
            for (int i = 0; i < arr.Count; i++)
            {
                if (i > 0) str += ", ";
                str += toString(arr[i]);
            }
            return str;
        }

        /// <summary>
        /// 内容を文字列にして返します。
        /// </summary>
        public static String toString(Point2d pt)
        {
            return toString(pt.x) + "," + toString(pt.y);
        }

        /// <summary>
        /// 内容を文字列にして返します。
        /// </summary>
        public static String toString(Vector2d pt)
        {
            return toString(pt.x) + "," + toString(pt.y);
        }

        /// <summary>
        /// 内容を文字列にして返します。
        /// </summary>
        public static String toString(Point3d pt)
        {
            return toString(pt.x) + "," + toString(pt.y) + "," + toString(pt.z);
        }

        /// <summary>
        /// 内容を文字列にして返します。
        /// </summary>
        public static String toString(Vector3d pt)
        {
            return toString(pt.x) + "," + toString(pt.y) + "," + toString(pt.z);
        }

        /// <summary>
        /// 内容を文字列にして返します。
        /// </summary>
        public static String toString(Matrix3d mat, Boolean asLineCommand)
        {
            Point3d org = Common3d.getOrg(mat);
            Vector3d xAxis = Common3d.getXAxis(mat);
            Vector3d yAxis = Common3d.getYAxis(mat);
            Vector3d zAxis = Common3d.getZAxis(mat);
            String re = "";
            if (asLineCommand)
            {
                // With asLineCommand the text is three blocks, one per axis. Each block holds the
                // word line, the origin and origin + axis, each on its own CRLF line, followed by
                // a blank line. These use the types' own ToString, not the decimalDigits helpers.
                re = "The xAxis, yAxis and zAxis are:\r\n";
                List<Vector3d> axises = new List<Vector3d>();
                axises.Add(xAxis);
                axises.Add(yAxis);
                axises.Add(zAxis);

                foreach (var v in axises)
                {
                    re += "line\r\n";
                    re += org.ToString() + "\r\n";
                    re += (org + v).ToString() + "\r\n\r\n";
                }
            }
            else
            {
                // Otherwise four labelled lines give the origin and axes in the decimalDigits
                // format, for example "org=[0.000,0.000,0.000]".
                re += "org=["  + toString(org)   + "]\r\n";
                re += "xx=["   + toString(xAxis) + "]\r\n";
                re += "yy=["   + toString(yAxis) + "]\r\n";
                re += "zz=["   + toString(zAxis) + "]\r\n";
            }
            return re;
        }

        /// <summary>
        /// 内容を文字列にして返します。
        /// </summary>
        public static String toString(Matrix2d mat)
        {
            return mat.ToString();
        }

        /// <summary>
        /// 内容を文字列にして返します。
        /// </summary>
        public static String toString(Matrix3d mat)
        {
            return mat.ToString();
        }

        /// <summary>
        /// getAsString2の逆です。
        /// </summary>
        public static List<double> toListReal(string str, string delimiter = ",")
        {
            List<double> re = new List<double>();
            // Each token from Common.Split becomes one parsed value, in order.
            foreach (String s in Common.Split(str, delimiter, true))
            {
                re.Add(Common.ParseDouble(s));
            }
            return re;
        }

        /// <summary>
        /// getAsString2の逆です。
        /// </summary>
        public static List<int> toListInt(string str, string delimiter = ",")
        {
            List<int> re = new List<int>();
            foreach (String s in Common.Split(str, delimiter, true))
            {
                re.Add(Common.ParseInt(s));
            }
            return re;
        }

        /// <summary>
        /// getAsString2の逆です。
        /// </summary>
        public static List<uint> toListUInt(string str, string delimiter = ",")
        {
            List<uint> re = new List<uint>();
            foreach (String s in Common.Split(str, delimiter, true))
            {
                re.Add(Common.ParseUInt(s));
            }
            return re;
        }

        /// <summary>
        /// getAsString2の逆です。
        /// </summary>
        public static List<Point2d> toListPoint2d(string str, string delimiter = ",")
        {
            List<Point2d> pts = new List<Point2d>();
            List<string> vs = Common.Split(str, delimiter, true);
            // Tokens are consumed two at a time as x, y, so "1,2,3,4" gives (1, 2) and (3, 4). An
            // odd token count makes vs[i + 1] go past the end and throw
            // ArgumentOutOfRangeException.
            for (int i = 0; i < vs.Count; i += 2)
            {
                double x = Common.ParseDouble(vs[i]);
                double y = Common.ParseDouble(vs[i + 1]);
                pts.Add(new Point2d(x, y));
            }
            return pts;
        }

        /// <summary>
        /// getAsString2の逆です。
        /// </summary>
        public static List<Point3d> toListPoint3d(string str, string delimiter = ",")
        {
            List<Point3d> pts = new List<Point3d>();
            List<string> vs = Common.Split(str, delimiter, true);
            // Tokens are consumed three at a time as x, y, z. The count must be a multiple of 3,
            // or the last partial group throws ArgumentOutOfRangeException on the missing index.
            for (int i = 0; i < vs.Count; i += 3)
            {
                double x = Common.ParseDouble(vs[i]);
                double y = Common.ParseDouble(vs[i + 1]);
                double z = Common.ParseDouble(vs[i + 2]);
                pts.Add(new Point3d(x, y, z));
            }
            return pts;
        }

        /// <summary>
        /// getAsString2の逆です。
        /// </summary>
        public static List<Vector2d> toListVector2d(string str, string delimiter = ",")
        {
            List<Vector2d> pts = new List<Vector2d>();
            List<string> vs = Common.Split(str, delimiter, true);
            // Same pairing of tokens as toListPoint2d, producing vectors instead of points.
            for (int i = 0; i < vs.Count; i += 2)
            {
                double x = Common.ParseDouble(vs[i]);
                double y = Common.ParseDouble(vs[i + 1]);
                pts.Add(new Vector2d(x, y));
            }
            return pts;
        }

        /// <summary>
        /// getAsString2の逆です。
        /// </summary>
        public static List<Vector3d> toListVector3d(string str, string delimiter = ",")
        {
            List<Vector3d> pts = new List<Vector3d>();
            List<string> vs = Common.Split(str, delimiter, true);
            for (int i = 0; i < vs.Count; i += 3)
            {
                double x = Common.ParseDouble(vs[i]);
                double y = Common.ParseDouble(vs[i + 1]);
                double z = Common.ParseDouble(vs[i + 2]);
                pts.Add(new Vector3d(x, y, z));
            }
            return pts;
        }

        #endregion


        /// <summary>
        /// 
        /// </summary>
        public static double[] getAsArray(double X, double Y)
        {
            return new double[] { X, Y };
        }

        /// <summary>
        /// 
        /// </summary>
        public static double[] getAsArray(Point3d pt)
        {
            return new double[] { pt.x, pt.y, pt.z };
        }

        /// <summary>
        /// 
        /// </summary>
        public static double[] getAsArray(Vector3d v)
        {
            return new double[] { v.x, v.y, v.z };
        }

        #region Create

        /// <summary>
        /// order頂点ありが引かれます。
        /// </summary>
        [Obsolete("maybe unused")]
        public static List<Point3d> CreatePolygonByVectors(List<Vector3d> vs)
        {
            List<Point3d> re = new List<Point3d>();
            // Starts at the origin and appends each vector to the last point, so n vectors give n
            // + 1 points. [(1,0,0), (0,2,0)] gives (0,0,0), (1,0,0), (1,2,0). The chain is not
            // closed back to the start.
            re.Add(new Point3d(0, 0, 0));
            foreach (Vector3d v in vs)
            {
                Point3d pt = re[re.Count - 1];
                re.Add(pt + v);
            }
            return re;
        }

        /// <summary>
        /// order頂点ありが引かれます。
        /// </summary>
        [Obsolete("maybe unused")]
        public static List<Point2d> CreatePolygonByVectors(List<Vector2d> vs)
        {
            // Lifts the vectors to 3D, builds the chain there and converts back with the default z
            // check. Every z is 0, so the check passes.
            return _CONV(CreatePolygonByVectors(_CONV(vs)));
        }

        #endregion


        #region vector

        /// <summary>
        /// vec1とvec2が平行ならtrue、逆方向で平行ならfalse
        /// </summary>
        public static bool parallel(Vector3d vec1, Vector3d vec2)
        {
            // Normalizing first makes the dot product the cosine of the angle, and tol is applied
            // to that cosine, not to the angle. With tol = 1e-6, vectors about 1.4e-3 radians
            // apart still count as parallel, since 1 - cos θ ≈ θ²/2.
            vec1.normalize();
            vec2.normalize();
            return Common3d._Equal(Vector3d.dotProduct(vec1, vec2), 1);
        }

        /// <summary>
        /// vec1とvec2が反平行ならtrue、平行ならfalse
        /// </summary>
        public static bool antiparallel(Vector3d vec1, Vector3d vec2)
        {
            vec1.normalize();
            vec2.normalize();
            // Only opposite directions (dot = -1) give true; perpendicular pairs give false.
            return Common3d._Equal(Vector3d.dotProduct(vec1, vec2), -1);
        }

        /// <summary>
        /// vec1とvec2が平行ならtrue、逆方向で平行でもTRUE
        /// </summary>
        public static bool biparallel(Vector3d vec1, Vector3d vec2)
        {
            vec1.normalize();
            vec2.normalize();
            double dp = Vector3d.dotProduct(vec1, vec2);
            // True for a cosine near either 1 or -1, so (1, 0, 0) and (-3, 0, 0) count here,
            // unlike in parallel.
            return Common3d._Equal(dp, 1) || Common3d._Equal(dp, -1);
        }

        /// <summary>
        /// vec1とvec2が直行ならtrue、直行しないならfalse
        /// </summary>
        public static bool perpendicular(Vector3d vec1, Vector3d vec2)
        {
            vec1.normalize();
            vec2.normalize();
            // A cosine within tol of 0 allows an angle within about tol radians of 90 degrees,
            // since cos(π/2 + ε) ≈ -ε.
            return Common3d._Equal(Vector3d.dotProduct(vec1, vec2), 0);
        }
        #endregion


        /// <summary>
        /// p1とp2の真ん中の座標を返します
        /// </summary>
        public static Point2d GetMidPoint(Point2d p1, Point2d p2)
        {
            // Adds the averaged position vectors to the origin: (0, 0) and (4, 2) give (2, 1).
            return new Point2d(0, 0) + ((asVector(p1) + asVector(p2)) * 0.5);
        }

        /// <summary>
        /// p1とp2の真ん中の座標を返します
        /// </summary>
        public static Point3d GetMidPoint(Point3d p1, Point3d p2)
        {
            return new Point3d(0, 0, 0) + ((asVector(p1) + asVector(p2)) * 0.5);
        }

        /// <summary>
        /// 
        /// </summary>
        public static Point3d GetAveragePt(List<Point3d> pts)
        {
            Vector3d v = new Vector3d(0, 0, 0);
            foreach (Point3d pt in pts)
            {
                // Sums the points as position vectors, then divides the sum by the count below.
                v += new Vector3d(pt.x, pt.y, pt.z);
            }
            v /= pts.Count;
            return new Point3d(v.x, v.y, v.z);
        }

        /// <summary>
        /// ベクトルに関する様々な演算です。
        /// </summary>
        public static Vector3d normal(Vector3d v)
        {
            Vector3d re = v;
            re.normalize();
            return re;
        }

        /// <summary>
        /// 線分に関する様々な演算です。
        /// </summary>
        public static Vector2d normal(Vector2d v)
        {
            Vector2d re = v;
            re.normalize();
            return re;
        }


        /// <summary>
        /// ptRay1を通りvRay1に平行なレイと、ptRay2を通りvRay2に平行なレイの交点を返します。
        /// 交点がない時は、false
        /// </summary>
        public static bool GetIntPt(Point3d ptRay1, Vector3d vRay1, Point3d ptRay2, Vector3d vRay2,
                                    out Point3d ptInt, out double d1, out double d2)
        {
            d1 = 0;
            d2 = 0;
            ptInt = new Point3d();
            // Normalizing both directions makes d1 and d2 distances along the directions and turns
            // their dot product into the cosine used below.
            vRay1.normalize();
            vRay2.normalize();
            // The closed-form solution divides by 1 - cos². This test rejects parallel and
            // antiparallel directions, where that divisor would be zero or near zero, and leaves
            // ptInt as new Point3d() with d1 and d2 at 0.
            if (Common3d.biparallel(vRay1, vRay2))
            {
                //2つの線が並行だと交差しない
                return false;
            }
            Vector3d v3 = ptRay2 - ptRay1;
            // d1 and d2 locate the closest points p1 + u·d1 and p2 + v·d2 of the two infinite
            // lines, where u and v are the unit directions, w = ptRay2 - ptRay1 and c = u·v. Then
            // d1 = (u·w - c v·w) / (1 - c²) and d2 = (c u·w - v·w) / (1 - c²). Example: p1 =
            // origin, u = +X, p2 = (2, -3, 0) and v = +Y give c = 0, d1 = 2 and d2 = 3, with both
            // points at (2, 0, 0).
            d1 = (Common3d.dotProduct(vRay1, v3) - Common3d.dotProduct(vRay1, vRay2) * Common3d.dotProduct(vRay2, v3))
               / (1.0 - Common3d.dotProduct(vRay1, vRay2) * Common3d.dotProduct(vRay1, vRay2));
            d2 = (Common3d.dotProduct(vRay1, vRay2) * Common3d.dotProduct(vRay1, v3) - Common3d.dotProduct(vRay2, v3))
               / (1.0 - Common3d.dotProduct(vRay1, vRay2) * Common3d.dotProduct(vRay1, vRay2));
            // Negative d1 or d2 is accepted, so the intersection may lie behind either start
            // point; the inputs are treated as full lines.
            ptInt = ptRay1 + vRay1 * d1;
            Point3d ptInt2 = ptRay2 + vRay2 * d2;
            // Non-parallel lines that miss each other in 3D have two different closest points, and
            // a gap of tol or more returns false. ptInt, d1 and d2 still hold the closest point on
            // the first line and both parameters.
            if (!Common3d._Equal(ptInt,ptInt2))
                return false;
            return true;
        }


        /// <summary>
        /// 
        /// </summary>
        public static Point3d GetIntPt(Point3d ptRay1, Vector3d vRay1, Point3d ptRay2, Vector3d vRay2)
        {
            Point3d pt;
            double d1, d2;
            if (!GetIntPt(ptRay1, vRay1, ptRay2, vRay2, out pt, out d1, out d2))
            {
                // Throwing wrapper: callers get ExceptionLibCs3d instead of a false result, for
                // parallel and non-meeting inputs alike.
                throw new ExceptionLibCs3d(Strings.NoIntersectionPoints);
            }
            return pt;
        }

        /// <summary>
        /// 
        /// </summary>
        public static Point2d GetIntPt(Point2d ptRay1, Vector2d vRay1, Point2d ptRay2, Vector2d vRay2)
        {
            // Lifts both rays into 3D, solves there and converts the point back, so any failure is
            // the exception from the 3D overload.
            return new Point2d(
                Common3d.GetIntPt(new Point3d(ptRay1), new Vector3d(vRay1),
                                  new Point3d(ptRay2), new Vector3d(vRay2)), true);
        }

        /// <summary>
        /// 
        /// </summary>
        public static Point3d GetIntPt(Point3d line1Start, Point3d line1End,
                                       Point3d line2Start, Point3d line2End)
        {
            // Directions are end - start and need not be unit length. The result is the crossing
            // of the infinite lines through the segments, so (0,0,0)-(1,0,0) and (5,-1,0)-(5,1,0)
            // give (5,0,0), outside the first segment.
            return Common3d.GetIntPt(line1Start, line1End - line1Start,
                                     line2Start, line2End - line2Start);
        }

        /// <summary>
        /// 交点計算実装 三次元版
        /// </summary>
        public static Point3d GetIntPt(Line3d line1, Line3d line2)
        {
            return Common3d.GetIntPt(line1.start, line1.end,
                                     line2.start, line2.end);
        }

        /// <summary>
        /// 
        /// </summary>
        public static Point2d GetIntPt(Line2d line1, Line2d line2)
        {
            Line3d line1_ = new Line3d(line1);
            Line3d line2_ = new Line3d(line2);
            Point3d pt = Common3d.GetIntPt(line1_, line2_);

            // Uses Common._Equal, not this class's overload, to assert that the 3D result still
            // has z near zero before z is dropped.
            Common3d._ASSERT2(Common._Equal(pt.z, 0), MethodBase.GetCurrentMethod().Name);
            return new Point2d(pt.x, pt.y);
        }

        /// <summary>
        /// axisを軸にangだけ(ラジアン)回したベクトルです。反時計回りが正です。
        /// (Math関数の値です)
        /// </summary>
        public static Vector3d rotateBy(Vector3d target, double ang, Vector3d axis)
        {
            Vector3d a = Vector3d.kIdentity;
            Vector3d b = Vector3d.kIdentity;
            Vector3d c = Vector3d.kIdentity;
            Vector3d d = Vector3d.kIdentity;

            //ベクトルは1であることが暗黙されています。
            Vector3d unitVec = axis;
            unitVec.normalize();

            // Rotation by the Rodrigues formula. a is the part of target along the unit axis and
            // stays fixed, b is the perpendicular part scaled by cos(ang), and c = (target × axis)
            // sin(ang). The axial part adds nothing to the cross product, so the full target can
            // be used there.
            a = unitVec * Vector3d.dotProduct(target, unitVec);
            b = target - a;
            b *= System.Math.Cos(ang);

            c = Vector3d.crossProduct(target, unitVec);
            c *= System.Math.Sin(ang);

            // Subtracting c equals adding (axis × target) sin(ang), which turns counterclockwise
            // seen from the axis tip. Rotating +X by π/2 about +Z gives a = 0, b = 0 and c = (X ×
            // Z)·1 = -Y, so d = +Y.
            d = a + b - c;

            return d;
        }

        /// <summary>
        /// 
        /// </summary>
        public static List<Vector3d> rotateBy(List<Vector3d> targets, double ang, Vector3d axis)
        {
            List<Vector3d> re = new List<Vector3d>();
            foreach (Vector3d v in targets)
            {
                re.Add(rotateBy(v, ang, axis));
            }
            return re;
        }

        /// <summary>
        /// 
        /// </summary>
        public static List<Point3d> rotateBy(List<Point3d> targets, double ang, Vector3d axis, Point3d wrtPoint)
        {
            List<Point3d> re = new List<Point3d>();
            foreach (Point3d v in targets)
            {
                // Point rotation about wrtPoint is left to Point3d.rotateBy; the results are
                // collected into a new list in input order.
                re.Add(v.rotateBy(ang, axis, wrtPoint));
            }
            return re;
        }

        /// <summary>
        /// 
        /// </summary>
        public static List<Point2d> rotateBy(List<Point2d> targets, double ang, Point2d wrtPoint)
        {
            List<Point2d> re = new List<Point2d>();
            foreach (Point2d v in targets)
            {
                re.Add(v.rotateBy(ang, wrtPoint));
            }
            return re;
        }

        /// <summary>
        /// pt を中心に+X方向をangle回した方向にdist進んだ座標を返します
        /// </summary>
        public static Point2d polar(Point2d pt, double angle, double dist)
        {
            Vector2d x = new Vector2d(1.0, 0.0f);
            // Takes unit +X, rotates it through Vector2d.rotateBy, scales it by dist and offsets
            // pt by the result.
            return pt + x.rotateBy(angle) * dist;
        }

        /// <summary>
        /// transfomr
        /// </summary>
        public static List<List<Point3d>> transform(List<List<Point3d>> ptss, Matrix3d mat)
        {
            // Transforms each point and keeps the nested shape. A new list is built for every
            // inner list and the inputs are not modified.
            List<List<Point3d>> re = new List<List<Point3d>>();
            foreach (var pts in ptss)
            {
                List<Point3d> temp = new List<Point3d>();
                foreach (var pt in pts)
                {
                    temp.Add(transform(pt, mat));
                }
                re.Add(temp);
            }
            return re;
        }

        /// <summary>
        /// transfomr
        /// </summary>
        public static List<List<Vector3d>> transform(List<List<Vector3d>> ptss, Matrix3d mat)
        {
            List<List<Vector3d>> re = new List<List<Vector3d>>();
            foreach (var pts in ptss)
            {
                List<Vector3d> temp = new List<Vector3d>();
                foreach (var pt in pts)
                {
                    temp.Add(transform(pt, mat));
                }
                re.Add(temp);
            }
            return re;
        }

        /// <summary>
        /// transfomr
        /// </summary>
        public static List<Point3d> transform(List<Point3d> pts, Matrix3d mat)
        {
            List<Point3d> re = new List<Point3d>();
            foreach (var pt in pts)
            {
                re.Add(transform(pt, mat));
            }
            return re;
        }

        /// <summary>
        /// transfomr
        /// </summary>
        public static List<Vector3d> transform(List<Vector3d> pts, Matrix3d mat)
        {
            List<Vector3d> re = new List<Vector3d>();
            foreach (var pt in pts)
            {
                re.Add(transform(pt, mat));
            }
            return re;
        }

        /// <summary>
        /// 
        /// </summary>
        public static List<Point3d> transform(List<Point3d> pts, Quaternion q)
        {
            // The quaternion becomes a matrix once through GetMatrix3d, and the Matrix3d overload
            // then applies that matrix to every element.
            return transform(pts, q.GetMatrix3d());
        }

        /// <summary>
        /// 
        /// </summary>
        public static List<Vector3d> transform(List<Vector3d> pts, Quaternion q)
        {
            return transform(pts, q.GetMatrix3d());
        }

        /// <summary>
        /// transfomr
        /// </summary>
        public static List<List<Point2d>> transform(List<List<Point2d>> ptss, Matrix2d mat)
        {
            List<List<Point2d>> re = new List<List<Point2d>>();
            foreach (List<Point2d> pts in ptss)
            {
                re.Add(transform(pts, mat));
            }
            return re;
        }

        /// <summary>
        /// transfomr
        /// </summary>
        public static List<List<Vector2d>> transform(List<List<Vector2d>> ptss, Matrix2d mat)
        {
            List<List<Vector2d>> re = new List<List<Vector2d>>();
            foreach (List<Vector2d> pts in ptss)
            {
                re.Add(transform(pts, mat));
            }
            return re;
        }

        /// <summary>
        /// transfomr
        /// </summary>
        public static List<Point2d> transform(List<Point2d> pts, Matrix2d mat)
        {
            List<Point2d> re = new List<Point2d>();
            foreach (Point2d pt in pts)
            {
                re.Add(transform(pt, mat));
            }
            return re;
        }

        /// <summary>
        /// transfomr
        /// </summary>
        public static List<Vector2d> transform(List<Vector2d> pts, Matrix2d mat)
        {
            List<Vector2d> re = new List<Vector2d>();
            foreach (Vector2d pt in pts)
            {
                re.Add(transform(pt, mat));
            }
            return re;
        }

        /// <summary>
        /// transfomr
        /// </summary>
        public static List<Point3d> transform(List<Point2d> pts, Matrix3d mat)
        {
            List<Point3d> re = new List<Point3d>();
            foreach (Point2d pt in pts)
            {
                // Each 2D point is lifted to 3D before the 3D matrix is applied, so the result is
                // 3D and may leave the XY plane.
                re.Add(transform(new Point3d(pt), mat));
            }
            return re;
        }

        /// <summary>
        /// transfomr
        /// </summary>
        public static List<Vector3d> transform(List<Vector2d> pts, Matrix3d mat)
        {
            List<Vector3d> re = new List<Vector3d>();
            foreach (Vector2d pt in pts)
            {
                re.Add(transform(new Vector3d(pt), mat));
            }
            return re;
        }

        /// <summary>
        /// transfomr
        /// </summary>
        public static Point2d transform(Point2d pt, Matrix2d mat)
        {
            return pt.transformBy(mat);
        }

        /// <summary>
        /// transfomr
        /// </summary>
        public static Point3d transform(Point3d pt, Matrix3d mat)
        {
            return pt.transformBy(mat);
        }

        /// <summary>
        /// transfomr
        /// </summary>
        public static Vector2d transform(Vector2d v, Matrix2d mat)
        {
            return v.transformBy(mat);
        }

        /// <summary>
        /// transfomr
        /// </summary>
        public static Vector3d transform(Vector3d v, Matrix3d mat)
        {
            return v.transformBy(mat);
        }

        /// <summary>
        /// 
        /// </summary>
        public static Point3d getOrg(Matrix3d mat)
        {
            return mat.getOrigin();
        }

        /// <summary>
        /// 
        /// </summary>
        public static Vector3d getXAxis(Matrix3d mat)
        {
            return mat.getXAxis();
        }

        /// <summary>
        /// 
        /// </summary>
        public static Vector2d getXAxis(Matrix2d mat)
        {
            return mat.getXAxis();
        }

        /// <summary>
        /// 
        /// </summary>
        public static Vector3d getYAxis(Matrix3d mat)
        {
            return mat.getYAxis();
        }

        /// <summary>
        /// 
        /// </summary>
        public static Vector2d getYAxis(Matrix2d mat)
        {
            return mat.getYAxis();
        }

        /// <summary>
        /// 
        /// </summary>
        public static Vector3d getZAxis(Matrix3d mat)
        {
            return mat.getZAxis();
        }


        /// <summary>
        /// 
        /// </summary>
        public static void CheckMatrix(Matrix3d mat)
        {
            // All checks are skipped when the configuration turns them off, and no exception is
            // thrown in that mode.
            if (!MultiThreadInsntace<LibCs3dConfig>.kInstance.IsCheckMatrixOrthogonal) return;

            double tol = MultiThreadInsntace<LibCs3dConfig>.kInstance.tol;
            Vector3d x = Common3d.getXAxis(mat);
            Vector3d y = Common3d.getYAxis(mat);
            Vector3d z = Common3d.getZAxis(mat);

            // Lengths are checked first, in x, y, z order, and then the pairwise dot products. The
            // first failure throws with the offending length or dot product appended to the
            // message.
            if (!Common3d._Equal(x.length(), 1))
            {
                throw new Exception(Strings.AxisXNotNormal + x.length().ToString());
            }

            if (!Common3d._Equal(y.length(), 1))
            {
                throw new ExceptionLibCs3d(Strings.AxisYNotNormal + y.length().ToString());
            }

            if (!Common3d._Equal(z.length(), 1))
            {
                throw new ExceptionLibCs3d(Strings.AxisZNotNormal + z.length().ToString());
            }

            // Orthogonality allows |dot| up to and including tol, while the length checks need a
            // gap strictly below tol. A dot product of exactly tol passes, but a length of exactly
            // 1 + tol fails.
            if (System.Math.Abs(Vector3d.dotProduct(x, y)) > tol)
            {
                throw new ExceptionLibCs3d(Strings.NotOrthogonalAxisXandY + x.dotProduct(y).ToString());
            }


            if (System.Math.Abs(Vector3d.dotProduct(y, z)) > tol)
            {
                throw new ExceptionLibCs3d(Strings.NotOrthogonalAxisYandZ + y.dotProduct(z).ToString());
            }

            if (System.Math.Abs(Vector3d.dotProduct(z, x)) > tol)
            {
                throw new ExceptionLibCs3d(Strings.NotOrthogonalAxisaZndX + z.dotProduct(x).ToString());
            }
        }


        /// <summary>
        /// 
        /// </summary>
        public static void CheckMatrix(Matrix2d mat)
        {
            if (!MultiThreadInsntace<LibCs3dConfig>.kInstance.IsCheckMatrixOrthogonal) return;

            // The 2D variant checks the x and y axis lengths and their single dot product under
            // the same rules and the same flag.
            double TOL = MultiThreadInsntace<LibCs3dConfig>.kInstance.tol;
            Vector2d x = getXAxis(mat);
            Vector2d y = getYAxis(mat);

            if (!Common3d._Equal(x.length(), 1))
            {
                throw new ExceptionLibCs3d(Strings.AxisXNotNormal + x.length().ToString());
            }

            if (!Common3d._Equal(y.length(), 1))
            {
                throw new ExceptionLibCs3d(Strings.AxisYNotNormal + y.length().ToString());
            }

            double Temp = Vector2d.dotProduct(x, y);

            if (System.Math.Abs(Temp) > TOL)
            {
                throw new ExceptionLibCs3d(Strings.NotOrthogonalAxisXandY + Temp.ToString());
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public static Matrix3d CreateMatrix3D(Point3d pt, Vector3d xAxis, Vector3d yAxis, Vector3d zAxis)
        {
            Matrix3d Matrix3D = new Matrix3d();
            // setCoordSystem receives the axes as given. This overload does not normalize or
            // orthogonalize them, so a non-unit axis passes through unchanged.
            Matrix3D.setCoordSystem(pt, xAxis, yAxis, zAxis);
            return Matrix3D;
        }

        /// <summary>
        /// 
        /// </summary>
        public static Matrix3d CreateMatrix3D(Point3d pt, Vector3d xAxis, Vector3d yAxis)
        {
            // Only z is derived, as the normalized x × y. x = (2, 0, 0) and y = (0, 3, 0) give z =
            // (0, 0, 1), with x and y still of lengths 2 and 3.
            Vector3d zAxis = Common3d.normal(Vector3d.crossProduct(xAxis, yAxis));
            return CreateMatrix3D(pt, xAxis, yAxis, zAxis);
        }

        /// <summary>
        /// 
        /// </summary>
        public static Matrix3d CreateMatrix3D(Point3d pt, Vector3d zAxis)
        {
            // zAxis is normalized first so that the stored z axis has unit length. x and y come
            // from CreateXYAxisFromZAxis and form a right-handed frame with it.
            zAxis.normalize();
            Vector3d Ax, Ay;
            Common3d.CreateXYAxisFromZAxis(zAxis, out Ax, out Ay);
            return CreateMatrix3D(pt, Ax, Ay, zAxis);
        }

        /// <summary>
        /// Tx, Ty, Tzに平行移動するマトリックスを返します。
        /// </summary>
        public static Matrix3d CreateTranslateMatrix3D(double x, double y, double z)
        {
            return Matrix3d.translation(x, y, z);
        }

        /// <summary>
        /// Tx, Ty, Tzに平行移動するマトリックスを返します。
        /// </summary>
        public static Matrix3d CreateTranslateMatrix3D(Point3d pt)
        {
            return CreateTranslateMatrix3D(pt.x, pt.y, pt.z);
        }

        /// <summary>
        /// 
        /// </summary>
        public static Matrix3d CreateMatrix3DRoatedByXAxis(Matrix3d mat, double ang)
        {
            Point3d org = Common3d.getOrg(mat);
            Vector3d x = Common3d.getXAxis(mat);
            Vector3d y = Common3d.getYAxis(mat);
            Vector3d z = Common3d.getZAxis(mat);

            // y and z turn about the unchanged x axis, while the origin and x stay fixed. With the
            // identity frame and ang = π/2, y becomes +Z and z becomes -Y.
            y = Common3d.rotateBy(y, ang, x);
            z = Common3d.rotateBy(z, ang, x);

            return Common3d.CreateMatrix3D(org, x, y, z);
        }

        /// <summary>
        /// 
        /// </summary>
        public static void CheckUnitVector(Vector3d v)
        {
            // Unlike CheckMatrix, this test ignores IsCheckMatrixOrthogonal and runs on every
            // call.
            if (!Common3d._Equal(v.length(), 1))
            {
                throw new ExceptionLibCs3d(Strings.NotNormalizedVector);
            }
        }

        /// <summary>
        /// pt1とpt2のうちzが大きい方を返します。
        /// </summary>
        [Obsolete]
        public static Point3d GetUpperPoint(Point3d pt1, Point3d pt2)
        {
            // With equal z, pt1 is returned, so ties favour the first argument.
            if (pt1.z >= pt2.z)
            {
                return pt1;
            }
            else
            {
                return pt2;
            }
        }

        /// <summary>
        /// pt1とpt2のうちzが小さい方を返します。
        /// </summary>
        [Obsolete]
        public static Point3d GetLowerPoint(Point3d pt1, Point3d pt2)
        {
            // Built on GetUpperPoint. With equal z the upper result is pt1, so this returns pt2,
            // and the two methods do not return the same argument.
            if (Common3d.GetUpperPoint(pt1, pt2).Equals(pt1))
            {
                return pt2;
            }
            else
            {
                return pt1;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public static double Distance(Point2d pt1, Point2d pt2)
        {
            return (pt1 - pt2).length();
        }

        /// <summary>
        /// 
        /// </summary>
        public static double Distance(Point3d pt1, Point3d pt2)
        {
            return (pt1 - pt2).length();
        }

        /// <summary>
        /// 
        /// </summary>
        public static double Distance(Line3d line, Point3d pt)
        {
            Point3d ptPerp;
            double paramPerp;
            // Measures to the infinite line through start and end, not to the segment. For start
            // (0,0,0), end (1,0,0) and pt (5,2,0), the foot is (5,0,0) and the distance is 2.
            GetPerp(line.start, line.end - line.start, pt, out ptPerp, out paramPerp);
            return (ptPerp - pt).length();
        }

        /// <summary>
        /// 
        /// </summary>
        public static Point2d GetCenter(List<Point2d> pts)
        {
            Point2d re = new Point2d(0, 0);
            foreach (Point2d pt in pts)
            {
                re += Common3d.asVector(pt);
            }
            // Divides each summed coordinate by the count: (0,0), (2,0), (2,2) and (0,2) give (1,
            // 1). An empty list divides 0 by 0.
            int count = pts.Count;
            return new Point2d(re.x / count, re.y / count);
        }

        /// <summary>
        /// 
        /// </summary>
        public static Point3d GetCenter(List<Point3d> pts)
        {
            Point3d re = new Point3d(0, 0, 0);
            foreach (Point3d pt in pts)
            {
                re += Common3d.asVector(pt);
            }
            int count = pts.Count;
            return new Point3d(re.x / count, re.y / count, (re.z / count));
        }

        /// <summary>
        ///  Rot=r1,z2=r1xr2 (Rot)a=r2のとき、aはrになる。
        /// </summary>
        public static Double GetAngle(Vector3d refnormal, Vector3d refdir, Vector3d targetdir, ANGLERANGE range = ANGLERANGE.ZERO_TO_2PI)
        {
            refnormal.normalize();
            refdir.normalize();
            targetdir.normalize();
            // Rounding can push the dot product of unit vectors slightly past ±1, where Math.Acos
            // returns NaN. Clamping keeps the angle in [0, π].
            double dwCos = Vector3d.dotProduct(refdir, targetdir);
            if (dwCos > 1.0f)
                dwCos = 1.0f;
            if (dwCos < -1.0f)
                dwCos = -1.0f;
            double angle = System.Math.Acos(dwCos);

            // The direction of the cross product tells which way targetdir lies around refnormal,
            // and its length is the sine of the angle.
            Vector3d v1 = Vector3d.crossProduct(refdir, targetdir);
            // When the cross product is shorter than tol, the sign test is skipped and the
            // unsigned angle stands. Exactly opposite vectors give π in every range, and a
            // clockwise turn smaller than tol radians gives a tiny positive angle instead of
            // almost 2π.
            if (!Common3d._Equal(v1.length(), 0))
            {
                // With unit refnormal n, |n - v1| > |n| expands to |v1|² > 2 n·v1. When v1 lies
                // along n with signed length s, this holds for every negative s and for no
                // positive s up to 1, so it flags clockwise turns about n. Example: n = Z, refdir
                // = X and targetdir = -Y give v1 = -Z, and |Z + Z| = 2 > 1.
                if ((refnormal - v1).length() > refnormal.length())
                {
                    angle *= -1;
                    switch (range)
                    {
                        case ANGLERANGE.MINUSPI_TO_PI:
                            //angleそのまま
                            break;

                        case ANGLERANGE.ZERO_TO_2PI:
                            // Continuing that example, the angle -π/2 becomes 3π/2 here, while
                            // MINUSPI_TO_PI keeps -π/2 and kZeroToPi restores π/2.
                            angle += System.Math.PI * 2.0;
                            break;

                        case ANGLERANGE.kZeroToPi:
                            // Unsigned 0..π: the clockwise sign is dropped again.
                            angle *= -1;
                            break;

                        default:
                            // An unknown range value only triggers the assertion, and the negated
                            // angle is then returned unchanged.
                            Diagnostics._ASSERT(false, MethodBase.GetCurrentMethod().Name);
                            break;
                    }
                }
            }

            return angle;
        }

        /// <summary>
        /// 
        /// </summary>
        public static Double GetAngle(Vector2d dir1, Vector2d dir2,
                                      ANGLERANGE range = ANGLERANGE.ZERO_TO_2PI)
        {
            // Uses +Z as the reference normal, so counterclockwise turns in the XY plane are
            // positive. GetAngle((1,0), (0,1)) is π/2 and GetAngle((1,0), (0,-1)) is 3π/2 in the
            // default range.
            return Common3d.GetAngle(Vector3d.kZAxis, _CONV(dir1), _CONV(dir2), range);
        }

        /// <summary>
        /// 
        /// </summary>
        public static Double GetAngle(Vector2d dir, ANGLERANGE range = ANGLERANGE.ZERO_TO_2PI)
        {
            // Measures from +X, so with the default range (0, -1) gives 3π/2 and (-1, 0) gives π.
            return Common3d.GetAngle(Vector2d.kXAxis, dir, range);
        }

        /// <summary>
        /// Z軸から、任意のXY軸を生成します
        /// </summary>
        public static void CreateXYAxisFromZAxis(Vector3d N, out Vector3d Ax, out Vector3d Ay)
        {
            N.normalize();

            Vector3d v1 = Vector3d.kYAxis;
            Vector3d v2 = Vector3d.kZAxis;
            // f is 1/64 = 0.015625. N counts as nearly along ±Z when both |x| and |y| are below
            // it.
            double f = 1.0 / (1 << 6);

            // The reference axis must not lie close to N, or their cross product shrinks toward
            // zero and normalizing it loses precision. +Y is used for N near ±Z and +Z otherwise.
            // N = +Z gives Ax = Y × Z = +X and Ay = Z × X = +Y, and N = +X gives Ax = Z × X = +Y
            // and Ay = X × Y = +Z.
            if (System.Math.Abs(N.x) < f && System.Math.Abs(N.y) < f)
            {
                Ax = Vector3d.crossProduct(v1, N);
            }
            else
            {
                Ax = Vector3d.crossProduct(v2, N);
            }
            Ax.normalize();


            // Ay = N × Ax makes (Ax, Ay, N) right-handed, as x × y = z requires.
            Ay = Vector3d.crossProduct(N, Ax);
            Ay.normalize();
        }

        private static double SIGN(double x)
        {
            // Zero counts as positive, so SIGN(0) is 1 and the component it scales keeps its
            // positive root.
            if (x >= 0.0f) return 1.0; else return -1.0;
        }

        private static double NORM(double a, double b, double c, double d)
        {
            // 4D Euclidean length, used below to renormalize the quaternion.
            return System.Math.Sqrt(a * a + b * b + c * c + d * d);
        }
        /// <summary>
        /// 回転行列r(i,j)を四元数q0~q3に変換
        /// </summary>
        public static void transformRotMatToQuaternion(out double q0, out double q1, out double q2, out double q3,
                                                       double r11, double r12, double r13,
                                                       double r21, double r22, double r23,
                                                       double r31, double r32, double r33)
        {
            double temp = 0.25;
            // Each line gives a component's square from the diagonal: 4 q0² = 1 + trace, 4 q1² = 1
            // + r11 - r22 - r33, and so on, with q0 as the scalar part. For the identity matrix,
            // q0 = 1 and the other three are 0.
            q0 = (r11 + r22 + r33 + 1.0) * temp;
            q1 = (r11 - r22 - r33 + 1.0) * temp;
            q2 = (-r11 + r22 - r33 + 1.0) * temp;
            q3 = (-r11 - r22 + r33 + 1.0) * temp;

            // Rounding can make these values slightly negative, and Math.Sqrt of a negative number
            // is NaN, so they are clamped to 0 first.
            if (q0 < 0.0)
                q0 = 0.0;
            if (q1 < 0.0)
                q1 = 0.0;
            if (q2 < 0.0)
                q2 = 0.0;
            if (q3 < 0.0)
                q3 = 0.0;

            q0 = System.Math.Sqrt(q0);
            q1 = System.Math.Sqrt(q1);
            q2 = System.Math.Sqrt(q2);
            q3 = System.Math.Sqrt(q3);

            // The largest component is kept positive, and the others take their signs from
            // off-diagonal sums or differences relative to it, so no sign comes from a near-zero
            // value. For a 90° turn about Z (r12 = -1, r21 = 1, r33 = 1), q0 = q3 = √0.5. This
            // branch applies, and q3 takes SIGN(r21 - r12) = +1, giving (0.7071, 0, 0, 0.7071).
            if (q0 >= q1 && q0 >= q2 && q0 >= q3)
            {
                q0 *= +1.0;
                q1 *= SIGN(r32 - r23);
                q2 *= SIGN(r13 - r31);
                q3 *= SIGN(r21 - r12);
            }
            else if (q1 >= q0 && q1 >= q2 && q1 >= q3)
            {
                q0 *= SIGN(r32 - r23);
                q1 *= +1.0;
                q2 *= SIGN(r21 + r12);
                q3 *= SIGN(r13 + r31);
            }
            else if (q2 >= q0 && q2 >= q1 && q2 >= q3)
            {
                q0 *= SIGN(r13 - r31);
                q1 *= SIGN(r21 + r12);
                q2 *= +1.0;
                q3 *= SIGN(r32 + r23);
            }
            else if (q3 >= q0 && q3 >= q1 && q3 >= q2)
            {
                q0 *= SIGN(r21 - r12);
                q1 *= SIGN(r31 + r13);
                q2 *= SIGN(r32 + r23);
                q3 *= +1.0;
            }
            else
            {
                // Reached only when no comparison holds. That happens when a component is NaN, for
                // example from a NaN matrix entry, since every comparison with NaN is false.
                throw new ExceptionLibCs3d("transformRotMatToQuaternion error");
            }

            // Rescales to unit length, because the four roots come from separate diagonal
            // combinations and need not agree exactly for a matrix that is not perfectly
            // orthonormal.
            double r = NORM(q0, q1, q2, q3);
            q0 /= r;
            q1 /= r;
            q2 /= r;
            q3 /= r;
        }

        /// <summary>
        /// 
        /// </summary>
        public static Quaternion GetQuaternion(Matrix3d mat)
        {
            return new Quaternion(mat);
        }

        /// <summary>
        /// 反時計回りに90°回します
        /// </summary>
        public static Vector2d perpVector(Vector2d v)
        {
            // (x, y) → (-y, x) turns the vector 90° counterclockwise: (1, 0) becomes (0, 1) and
            // (0, 1) becomes (-1, 0).
            return new Vector2d(-v.y, v.x);
        }

        /// <summary>
        /// 反時計回りに90°回します
        /// </summary>
        public static Vector3d perpVector(Vector3d v)
        {
            // Meant for vectors in the XY plane: z is asserted near zero and then replaced by 0.
            _ASSERT2(Common3d._Equal(v.z, 0), MethodBase.GetCurrentMethod().Name);
            return new Vector3d(-v.y, v.x, 0);
        }

        /// <summary>
        /// ptXlineを始点としてdirXlineを向いて伸びる線分において、
        /// ptからの垂線の足の座標を返します
        /// </summary>
        public static void GetPerp(Point3d ptXline, Vector3d dirXline, Point3d pt,
                                   out Point3d ptPerp, out double paramPerp)
        {
            ptPerp = new Point3d(0, 0, 0);
            paramPerp = 0;
            // Normalizing dirXline makes paramPerp a signed distance from ptXline rather than a
            // fraction of dirXline. ptXline = origin, dirXline = (2,0,0) and pt = (3,4,0) give d =
            // 3 and ptPerp = (3,0,0). The foot is not clamped, so it may lie behind ptXline with a
            // negative d.
            dirXline.normalize();

            Vector3d v1 = pt - ptXline;
            double d = Vector3d.dotProduct(dirXline, v1);
            ptPerp = ptXline + dirXline * d;
            paramPerp = d;
        }

        /// <summary>
        /// ptXlineを始点としてdirXlineを向いて伸びる線分において、
        /// ptからの垂線の足の座標を返します
        /// </summary>
        public static Point3d GetPerp(Point3d ptXline, Vector3d dirXline, Point3d pt)
        {
            Point3d ptPerp;
            double paramPerp;
            GetPerp(ptXline, dirXline, pt, out ptPerp, out paramPerp);
            return ptPerp;
        }

        /// <summary>
        /// line上にあってptと垂直に交差する点を返します。
        /// </summary>
        public static Point3d GetPerp(Line3d line, Point3d pt)
        {
            // Projects along line.dir from start, so the foot lies on the infinite line and may
            // fall beyond either endpoint.
            return Common3d.GetPerp(line.start, line.dir, pt);
        }

        /// <summary>
        /// 
        /// </summary>
        public static Point3d GetPerp(Ray3d ray, Point3d pt)
        {
            return Common3d.GetPerp(ray.pt, ray.dir, pt);
        }

        /// <summary>
        /// 
        /// </summary>
        public static Point3d GetPerp(Point3d start, Point3d end, Point3d pt)
        {
            Line3d line = new Line3d(start, end);
            // Builds a Line3d only to obtain its start and dir; end is not used further.
            return Common3d.GetPerp(line.start, line.dir, pt);
        }

        /// <summary>
        /// 
        /// </summary>
        public static Double GetDist(Point3d ptXline, Vector3d dirXline, Point3d ptTarget)
        {
            // Distance to the infinite line, not to a segment: GetDist(origin, +X, (5, 2, 0)) is
            // 2.
            return Common3d.GetPerp(ptXline, dirXline, ptTarget).distanceTo(ptTarget);
        }

        /// <summary>
        /// 
        /// </summary>
        public static Double GetDist(Line3d line, Point3d ptTarget)
        {
            return Common3d.GetPerp(line, ptTarget).distanceTo(ptTarget);
        }

        /// <summary>
        /// 
        /// </summary>
        public static Double GetDist(Point3d start, Point3d end, Point3d ptTarget)
        {
            return Common3d.GetPerp(start, end, ptTarget).distanceTo(ptTarget);
        }

        /// <summary>
        /// ptsを重複無しで、rayの始点から近い順に並び替えます。
        /// </summary>
        public static List<Point2d> SortPts(Ray2d ray, List<Point2d> pts)
        {
            return _CONV(SortPts(new Ray3d(ray), _CONV(pts)));
        }

        /// <summary>
        /// ptsを重複無しで、rayの始点から近い順に並び替えます。
        /// </summary>
        public static List<Point3d> SortPts(Ray3d ray, List<Point3d> pts)
        {
            // A SortedDictionary with the default comparer throws ArgumentException on a repeated
            // key. How equal keys are ordered and kept depends on DuplicateKeyComparer.
            SortedDictionary<Double, Point3d> temp = new SortedDictionary<double, Point3d>(new DuplicateKeyComparer<double>());
            foreach (Point3d pt in pts)
            {
                double param = 0;
                Vector3d v1 = new Vector3d(ray.dir);
                Vector3d v2 = pt - ray.pt;
                // The key is dir · (pt - ray.pt), so only position along the ray counts, sideways
                // offset is ignored and points behind the start get negative keys. With dir = +X
                // from the origin, (5,3), (2,-1) and (-1,0) get keys 5, 2 and -1.
                param = v1.dotProduct(v2);
                temp.Add(param, pt);
            }
            return Common._TOLIST_VALUES(temp);
        }

        /// <summary>
        /// ptssを外周から要素順で並び替えます。
        /// </summary>
        public static List<Point3d> SortPolygon(List<Point3d> pts)
        {
            //まず、左下の座標を返します。
            double mm = MultiThreadInsntace<LibCs3dConfig>.kInstance.far;
            // The reference corner sits at (-far, -far, -far), so the chosen start is the vertex
            // nearest to that distant low-left point.
            Point3d baseLowLeft = new Point3d(-mm, -mm, -mm);
            double val = Double.MaxValue;

            int min = -1;
            for (int i = 0; i < pts.Count; i++)
            {
                double dis = baseLowLeft.distanceTo(pts[i]);

                // Strict < keeps the first of several equally distant vertices.
                if (dis < val)
                {
                    min = i;
                    val = dis;
                }
            }

            List<Point3d> re = new List<Point3d>();

            for (int i = 0; i < pts.Count; i++)
            {
                // Rotates the list so it starts at the chosen vertex while keeping the cyclic
                // order and winding: [B, A, C] with A chosen gives [A, C, B]. An empty list leaves
                // min at -1 and returns an empty list.
                re.Add(pts[(i + min) % pts.Count]);
            }
            return re;
        }

        /// <summary>
        /// ptssを外周から要素順で並び替えます。
        /// </summary>
        public static List<Point2d> SortPolygon(List<Point2d> pts)
        {
            // All lifted points have z = 0, so the z gap to the reference corner adds the same
            // far² to every squared distance. The chosen start matches a 2D choice against (-far,
            // -far).
            return _CONV(SortPolygon(_CONV(pts)));
        }

        /// <summary>
        /// 
        /// </summary>
        public static int GetMinValue(List<int> values)
        {
            if (values.Count == 0)
            {
                throw new System.Exception("The collection must contain at least one element.");
            }

            // Starting from int.MaxValue lets the first element always replace it. The empty check
            // above keeps MaxValue from being returned as a result.
            int minValue = int.MaxValue;
            foreach (int value in values)
            {
                minValue = System.Math.Min(minValue, value);
            }

            return minValue;
        }

        /// <summary>
        /// 
        /// </summary>
        public static double GetMinValue(List<double> values)
        {
            if (values.Count == 0)
            {
                throw new System.Exception("The collection must contain at least one element.");
            }

            // Math.Min returns NaN when either argument is NaN, so a single NaN element makes the
            // result NaN.
            Double minValue = Double.MaxValue;
            foreach (Double value in values)
            {
                minValue = System.Math.Min(minValue, value);
            }

            return minValue;
        }

        /// <summary>
        /// 
        /// </summary>
        public static int GetMaxValue(List<int> values)
        {
            if (values.Count == 0)
            {
                throw new System.Exception("The collection must contain at least one element.");
            }

            int maxValue = int.MinValue;
            foreach (int value in values)
            {
                maxValue = System.Math.Max(maxValue, value);
            }

            return maxValue;
        }

        /// <summary>
        /// 
        /// </summary>
        public static double GetMaxValue(List<double> values)
        {
            if (values.Count == 0)
            {
                throw new System.Exception("The collection must contain at least one element.");
            }

            // Double.MinValue is the most negative finite double, not the smallest positive one,
            // so any finite element replaces it.
            double maxValue = Double.MinValue;
            foreach (double value in values)
            {
                maxValue = System.Math.Max(maxValue, value);
            }

            return maxValue;
        }

        /// <summary>
        /// ptTagetに最も近い、pts上の線を返します。
        /// ないときは-1
        /// </summary>
        public static int GetNearestSegment(List<Point3d> pts, Point3d ptTaget)
        {
            int re = -1;
            double minLength = double.MaxValue;
            // Only consecutive pairs form segments, i to i + 1, with no closing segment from the
            // last point to the first. Fewer than two points leave re at -1.
            for (int i = 0; i < pts.Count - 1; i++)
            {
                Line3d line = new Line3d(pts[i], pts[i + 1]);
                Point3d perpPt = line.GetPerpPt(ptTaget);
                // Segments whose perpendicular foot is not on them by Line3d.IsOn are skipped. A
                // target beyond every segment's ends gives -1 even when a vertex is close.
                if (line.IsOn(perpPt))
                {
                    // A later segment replaces an earlier one only when its foot is nearer to
                    // ptTaget by more than the tolerance.
                    double length = ptTaget.distanceTo(perpPt);
                    if (length + MultiThreadInsntace<LibCs3dConfig>.kInstance.tol < minLength)
                    {
                        re = i;
                        minLength = length;
                    }
                }
            }
            return re;
        }

        /// <summary>
        /// yx平面に平行にy軸まわりに回転のax、xy平面に平行にz軸まわりに回転のay、
        /// 反x軸を鉛直下方向として、X軸のまわりに回転させた角度、
        /// </summary>
        public static void computeAnglesFromMatrix(Matrix3d mat, out double angle_x, out double angle_y, out double angle_z)
        {
            mat.computeAnglesFromMatrix(out angle_x, out angle_y, out angle_z);
        }

        #region private method

        /// <summary>
        /// 独自の判断式です。
        /// </summary>
        private static void _ASSERT2(Boolean express, String msg)
        {
            Diagnostics._ASSERT(express, msg);
        }

        #endregion

        #region NEW intersection function
        /// <summary>
        /// The GetIntPtPlaneAndXline method searches for intersection point between a plane and a rectilinear line, and returns True if one is found.
        /// </summary>
        public static bool GetIntPtPlaneAndXline(Point3d ptPlane, Vector3d vPlane, Point3d ptRay, Vector3d vRay, out Point3d ptInt)
        {
            // Both directions are normalized, so param below is the signed distance of ptRay from
            // the plane along vPlane.
            vPlane = normal(vPlane);
            vRay = normal(vRay);
            ptInt = Point3d.kOrigin;

            Vector3d ptPlaneToPtRay = ptRay - ptPlane;
            double param = dotProduct(vPlane, ptPlaneToPtRay);

            // A param near zero means ptRay lies on the plane.
            if (Common3d._Equal(param, 0))
            {
                //レイの始点が平面上にあり、レイが平面に平行の時
                if (Common3d._Equal(0, dotProduct(vRay, vPlane)))
                {
                    return false;
                }
                //パラメータ=0なら今いる位置上に交点が相当します
                ptInt = ptRay;
                return true;
            }

            // v1 points from ptRay straight toward the plane with length |param|, and dp is the
            // cosine between it and the ray, so travelling |param| / dp along the unit ray covers
            // that normal distance. Example: plane z = 0 with normal +Z, ptRay (0,0,5) and vRay
            // (1,0,-1)/√2 give param = 5, dp = 1/√2 and ptInt = (5,0,0).
            Vector3d v1 = vPlane * param * -1;
            double dp = dotProduct(normal(v1), vRay);
            double paramOfVRay = v1.length();
            if (Common3d._Equal(dp, 0))
            {
                //平面がVRayに対して平行の時
                return false;
            }

            // A negative dp is not rejected, so when the ray points away from the plane the result
            // lies behind ptRay.
            Vector3d ADD = vRay * (paramOfVRay / dp);
            ptInt = ptRay + ADD;
            return true;
        }
        #endregion


        #region 指定した2次元または3次元のポイントの配列から同じ値の要素を取り除いた配列を抽出する方法 
        /// <summary>
        /// 指定した2次元または3次元のポイントの配列から同じ値の要素を取り除いた配列を抽出する方法 
        /// </summary>
        public static List<double> Unique(List<double> pts)
        {
            List<double> re = new List<double>();

            // Keeps the first value of each near-equal group in the original order, comparing
            // every value against all kept ones, which is O(n²). Tolerance is not transitive: with
            // tol = 1e-6, the values 0, 6e-7 and 1.2e-6 keep 0 and 1.2e-6, since 6e-7 is near 0
            // but 1.2e-6 is not.
            foreach (double v in pts)
            {
                bool flag = false;
                foreach (double v2 in re)
                {
                    if (_Equal(v, v2))
                    {
                        flag = true;
                        break;
                    }
                }
                if (flag == false)
                {
                    re.Add(v);
                }
            }
            return re;
        }
        
        /// <summary>
        /// 指定した2次元または3次元のポイントの配列から同じ値の要素を取り除いた配列を抽出する方法 
        /// </summary>
        public static List<int> Unique(List<int> pts)
        {
            List<int> re = new List<int>();

            foreach (int v in pts)
            {
                bool flag = false;
                foreach (int v2 in re)
                {
                    // _Equal for Int32 is exact ==, so the first occurrence of each distinct
                    // integer is kept: [3, 1, 3, 2] gives [3, 1, 2].
                    if (_Equal(v, v2))
                    {
                        flag = true;
                        break;
                    }
                }
                if (flag == false)
                {
                    re.Add(v);
                }
            }
            return re;
        }



        /// <summary>
        /// 指定した2次元または3次元のポイントの配列から同じ値の要素を取り除いた配列を抽出する方法 
        /// </summary>
        public static List<double> Unique2(List<double> pts)
        {
            //安全
            if (pts.Count == 0)
                return new List<double>();

            List<double> re = new List<double>();
            re.Add(pts.First());

            // Only runs of consecutive near-equal values collapse, each value being compared with
            // the last kept one: [1, 1, 2, 1] gives [1, 2, 1]. The loop starts at 0, so the first
            // element is compared with itself and skipped.
            for (int i = 0; i < pts.Count; i++)
            {
                if (!_Equal(pts[i], re.Last()))
                {
                    re.Add(pts[i]);
                }
            }

            return re;
        }

        /// <summary>
        /// 指定した2次元または3次元のポイントの配列から同じ値の要素を取り除いた配列を抽出する方法 
        /// </summary>
        public static List<int> Unique2(List<int> pts)
        {
            //安全
            if (pts.Count == 0)
                return new List<int>();

            List<int> re = new List<int>();
            re.Add(pts.First());

            // Same run collapsing as the double version, with exact integer comparison.
            foreach(int v in pts)
            {
                if (!_Equal(v, re.Last()))
                {
                    re.Add(v);
                }
            }

            return re;
        }
        #endregion

        #region ループ同士が一致するか
        
        /// <summary>
        /// loop1とloop2が同じループか
        /// </summary>
        public static bool IsSameLoops(List<Int32> loop1, List<Int32> loop2)
        {
            // Equal counts are required first. Two empty lists still return false below, because
            // loop2 has no element that can match loop1[0].
            if (loop1.Count != loop2.Count)
            {
                return false;
            }

            //共通する要素を探す

            int commonPtIndex = -1;//loop2側
            // Only the first occurrence of loop1[0] in loop2 is tried as the alignment. With
            // repeated values, a rotation that fits at a later occurrence is not found: [1,2,1,3]
            // and [1,3,1,2] compare 2 with 3 and return false.
            for(int i = 0; i < loop2.Count; i++)
            {
                if (loop2[i] == loop1[0])
                {
                    commonPtIndex = i;
                    break;
                }
            }

            if (commonPtIndex == -1)
            {
                //共通した部分がない
                return false;
            }

            // Compares in the same direction only, so rotations match but reversals do not.
            // [1,2,3] against [2,3,1] is true with offset 2, and [1,2,3] against [3,2,1] is false.
            for (int i = 0; i < loop1.Count; i++)
            {
                int v1 = loop1[i];
                int v2 = loop2[(i + commonPtIndex) % loop2.Count];
                if (v1 != v2)
                {
                    return false;
                }
            }

            return true;
        }
                
        /// <summary>
        /// loop1とloop2が同じループか
        /// </summary>
        public static bool IsSameLoops(List<Point3d> loop1, List<Point3d> loop2)
        {
            if (loop1.Count != loop2.Count)
            {
                return false;
            }

            //共通する要素を探す

            Int32 commonPtIndex = -1;
            for (int i = 0; i < loop2.Count; i++)
            {
                // Same alignment and direction rules as the integer version, with points matched
                // by the tolerance-based _Equal.
                if (_Equal(loop2[i], loop1[0]))
                {
                    commonPtIndex = i;
                    break;
                }
            }

            if (commonPtIndex == -1)
            {
                //共通した部分がない
                return false;
            }

            for (int i = 0; i < loop1.Count; i++)
            {
                Point3d v1 = loop1[i];
                Point3d v2 = loop2[(i + commonPtIndex) % loop2.Count];
                if (!_Equal(v1,v2))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// loop1とloop2が同じループか
        /// </summary>
        public static bool IsSameLoops(List<Point2d> loop1, List<Point2d> loop2)
        {
            // Lifts both loops to 3D with z = 0 and compares them there.
            return IsSameLoops(_CONV(loop1), _CONV(loop2));
        }

        #endregion

        #region Angle

        /// <summary>
        /// 
        /// </summary>
        private static double GetNormAngleSub(double angle)
        {
            //angleの正規化
            double normalizedAngle = angle - System.Math.Floor(angle / (2.0 * System.Math.PI)) * (2.0 * System.Math.PI);
            // angle - floor(angle / 2π)·2π maps into [0, 2π): -π/2 gives -π/2 + 2π = 3π/2, and 7π
            // gives 7π - 6π = π. An infinite input yields NaN, which the assertion reports.
            _ASSERT2(!IsNan(normalizedAngle), MethodBase.GetCurrentMethod().Name);
            return normalizedAngle;
        }

        /// <summary>
        /// ラジアンの時、値が+側の方が良い時はこれ
        /// </summary>
        public static Double  GetNormAngle(Double angle)
        {
            // Values already in [0, 2π) return unchanged, which skips the floor arithmetic and its
            // rounding.
            if (0 <= angle && angle < (double)(2.0 * System.Math.PI)) return angle;

            return GetNormAngleSub(angle);
        }

        /// <summary>
        /// ラジアンの時、値が-側の方が良い時はこれ
        /// </summary>
        public static Double GetNormAngle2(Double Angle)
        {
            Double pi2 = 2.0 * System.Math.PI;
            Double re = GetNormAngle(Angle);

            // Maps into (-π, π]. 3π/2 becomes -π/2, while π itself stays π because only values
            // strictly above π shift.
            if (re > System.Math.PI)
            {
                re -= pi2;
            }

            return re;
        }

        /// <summary>
        /// 
        /// </summary>
        public static Double GetPlusOrMinus(int x)
        {
            // Returns (-1)^x. In C#, % keeps the dividend's sign, so -3 % 2 is -1, which is still
            // nonzero, and negative odd x also gives -1.
            if (x % 2 != 0)
            {
                return -1;
            }
            return 1;
        }

        /// <summary>
        /// ラジアンなら
        /// </summary>
        public enum emQuadrant : Int32
        {
            /// <summary>
            /// ラジアンなら0~0.5pi
            /// </summary>
            emQuadrantFirst = 0,

            /// <summary>
            /// ラジアンなら0.5pi~1pi
            /// </summary>
            emQuadrantSecond = 1,

            /// <summary>
            /// ラジアンなら1pi~1.5pi
            /// </summary>
            emQuadrantTird = 2,

            /// <summary>
            /// ラジアンなら1.5pi~2pi
            /// </summary>
            emQuadrantFourth = 3,

            /// <summary>
            /// 
            /// </summary>
            End,
        }

        /// <summary>
        /// ラジアンなら0.25pi間隔
        /// </summary>
        public enum emOctant : Int32
        {
            /// <summary>
            /// ラジアンなら0~(0.25pi)
            /// </summary>
            emOctantFirst,

            /// <summary>
            /// ラジアンなら(0.25pi)~(0.50pi)
            /// </summary>
            emOctantSecond,

            /// <summary>
            /// ラジアンなら(0.50pi)~(0.75pi)
            /// </summary>
            emOctantTird,

            /// <summary>
            /// ラジアンなら(0.75pi)~(1.00pi)
            /// </summary>
            emOctantFourth,

            /// <summary>
            /// ラジアンなら(1.00pi)~(1.25pi)
            /// </summary>
            emOctantFifth,

            /// <summary>
            /// ラジアンなら(1.25pi)~(1.50pi)
            /// </summary>
            emOctantSixth,

            /// <summary>
            /// ラジアンなら(1.50pi)~(1.75pi)
            /// </summary>
            emOctantSeventh,

            /// <summary>
            /// ラジアンなら(1.75pi)~(2.00pi)
            /// </summary>
            emOctantEighth
        }

        /// <summary>
        /// 
        /// </summary>
        public static emQuadrant GetQuadrant(Double ang)
        {
            //0~2piに正規化

            Double angle = GetNormAngle(ang);

            // Boundaries belong to the next quadrant, so π/2 falls into Second. The float literals
            // 0.5f, 1.0f, 1.5f and 2.0f are exact in binary, so the bounds are exact multiples of
            // π/2.
            if (angle >= 0.0f * System.Math.PI && angle < 0.5f * System.Math.PI)
                return emQuadrant.emQuadrantFirst;
            if (angle >= 0.5f * System.Math.PI && angle < 1.0f * System.Math.PI)
                return emQuadrant.emQuadrantSecond;
            if (angle >= 1.0f * System.Math.PI && angle < 1.5f * System.Math.PI)
                return emQuadrant.emQuadrantTird;
            if (angle >= 1.5f * System.Math.PI && angle < 2.0f * System.Math.PI)
                return emQuadrant.emQuadrantFourth;

            // Reached only when the angle fits no range, as with NaN input. After the assertion,
            // the first quadrant is returned.
            _ASSERT2(false, MethodBase.GetCurrentMethod().Name);
            return emQuadrant.emQuadrantFirst;
        }

        /// <summary>
        /// 
        /// </summary>
        public static emQuadrant GetQuadrant(Vector2d v)
        {
            // The vector's angle from +X in [0, 2π) decides the quadrant: (0, -1) gives 3π/2, the
            // fourth.
            return Common3d.GetQuadrant(Common3d.GetAngle(v, ANGLERANGE.ZERO_TO_2PI));
        }

        /// <summary>
        /// 
        /// </summary>
        public static emOctant GetOctant(Double ang)
        {
            //0~2piに正規化
            Double angle = GetNormAngle(ang);
            
            // Same half-open bounds in π/4 steps, all exact in float, so π/4 falls into the second
            // octant.
            if (angle >= 0.0f * System.Math.PI && angle < 0.25f * System.Math.PI)
                return emOctant.emOctantFirst;
            if (angle >= 0.25f * System.Math.PI && angle < 0.50f * System.Math.PI)
                return emOctant.emOctantSecond;
            if (angle >= 0.50f * System.Math.PI && angle < 0.75f * System.Math.PI)
                return emOctant.emOctantTird;
            if (angle >= 0.75f * System.Math.PI && angle < 1.00f * System.Math.PI)
                return emOctant.emOctantFourth;
            if (angle >= 1.00f * System.Math.PI && angle < 1.25f * System.Math.PI)
                return emOctant.emOctantFifth;
            if (angle >= 1.25f * System.Math.PI && angle < 1.50f * System.Math.PI)
                return emOctant.emOctantSixth;
            if (angle >= 1.50f * System.Math.PI && angle < 1.75f * System.Math.PI)
                return emOctant.emOctantSeventh;
            if (angle >= 1.75f * System.Math.PI && angle < 2.00f * System.Math.PI)
                return emOctant.emOctantEighth;

            _ASSERT2(false, MethodBase.GetCurrentMethod().Name);
            return emOctant.emOctantFirst;
        }

        /// <summary>
        /// 
        /// </summary>
        public static emOctant GetOctant(Vector2d v)
        {
            return Common3d.GetOctant(Common3d.GetAngle(v, ANGLERANGE.ZERO_TO_2PI));
        }
        #endregion
        
        /// <summary>
        /// 
        /// </summary>
        public static List <List <Point2d> > GetInnerRectangles(double w, double h)
        {
            // hw and hh are half the width and height, so every rectangle built below is centered
            // on the origin.
            double hw = w * 0.5f;
            double hh = h * 0.5f;

            List<List<Point2d>> re = new List<List<Point2d>>();

            List<Point2d> org_pts = new List<Point2d>();
            // Outer rectangle corners, counterclockwise from bottom-left. For w = 4 and h = 2
            // these are (-2,-1), (2,-1), (2,1) and (-2,1).
            org_pts.Add(new Point2d(-hw, -hh));
            org_pts.Add(new Point2d(hw, -hh));
            org_pts.Add(new Point2d(hw, hh));
            org_pts.Add(new Point2d(-hw, hh));

            List<Point2d> hp_pts = new List<Point2d>();
            // The edge midpoints of the outer rectangle form a diamond, (0,-1), (2,0), (0,1) and
            // (-2,0) for the same sizes.
            hp_pts.Add(new Point2d(0.0f, -hh));
            hp_pts.Add(new Point2d(hw, 0));
            hp_pts.Add(new Point2d(0.0f, hh));
            hp_pts.Add(new Point2d(-hw, 0));

            //中点
            List<Point2d> th_pts = new List<Point2d>();
            // The midpoints of the diamond's edges form a rectangle half the outer size: (1,-0.5),
            // (1,0.5), (-1,0.5) and (-1,-0.5).
            th_pts.Add(GetMidPoint(hp_pts[0], hp_pts[1]));
            th_pts.Add(GetMidPoint(hp_pts[1], hp_pts[2]));
            th_pts.Add(GetMidPoint(hp_pts[2], hp_pts[3]));
            th_pts.Add(GetMidPoint(hp_pts[3], hp_pts[0]));

            // Returned outermost first: the corners, then the diamond, then the inner rectangle.
            re.Add(org_pts);
            re.Add(hp_pts);
            re.Add(th_pts);

            return re;
        }

        /// <summary>
        /// 
        /// </summary>
        public static int GetNearestPoint(List<Point3d> pts, Point3d pt)
        {
            int rein = -1;
            double minDis = Double.MaxValue;
            // Returns the index of the first point at minimum distance. An empty list returns -1.
            for (int i = 0; i < pts.Count; i++)
            {
                double dis = pts[i].distanceTo(pt);
                if (dis < minDis)
                {
                    rein = i;
                    minDis = dis;
                }
            }
            return rein;
        }

        /// <summary>
        /// 
        /// </summary>
        public static int GetNearestPoint(List<Point2d> pts, Point2d pt)
        {
            return Common3d.GetNearestPoint(_CONV(pts), new Point3d(pt));
        }

        /// <summary>
        /// 
        /// </summary>
        public static Point3d GetNearestPoint2(List<Point3d> pts, Point3d pt)
        {
            // An empty list gives index -1, and the List indexer throws
            // ArgumentOutOfRangeException for it.
            return pts[Common3d.GetNearestPoint(pts, pt)];
        }

        /// <summary>
        /// 
        /// </summary>
        public static Point2d GetNearestPoint2(List<Point2d> pts, Point2d pt)
        {
            return pts[Common3d.GetNearestPoint(pts, pt)];
        }

        /// <summary>
        /// 
        /// </summary>
        public static int GetFarthestPoint(List<Point3d> pts, Point3d pt)
        {
            int rein = -1;
            // Starting at Double.MinValue lets any distance, including 0, win on the first point.
            // Ties keep the earliest index, and an empty list returns -1.
            double maxDis = Double.MinValue;
            for (int i = 0; i < pts.Count; i++)
            {
                double dis = pts[i].distanceTo(pt);
                if (dis > maxDis)
                {
                    rein = i;
                    maxDis = dis;
                }
            }
            return rein;
        }

        /// <summary>
        /// 
        /// </summary>
        public static int GetFarthestPoint(List<Point2d> pts, Point2d pt)
        {
            return Common3d.GetFarthestPoint(_CONV(pts), new Point3d(pt));
        }

        /// <summary>
        /// 
        /// </summary>
        public static Point3d GetFarthestPoint2(List<Point3d> pts, Point3d pt)
        {
            return pts[Common3d.GetFarthestPoint(pts, pt)];
        }

        /// <summary>
        /// 
        /// </summary>
        public static Point2d GetFarthestPoint2(List<Point2d> pts, Point2d pt)
        {
            return pts[Common3d.GetFarthestPoint(pts, pt)];
        }

        /// <summary>
        /// ptsを、rayの進行方向に対して左側にある点と右側にある点に分けます。
        /// 方向が求められない点はどちらにも入りません。
        /// </summary>
        public static void DividePointsByRay(Ray2d ray, List<Point2d> pts, out List<Point2d> ptLeftSides, out List<Point2d> ptRightSides)
        {
            ptLeftSides = new List<Point2d>();
            ptRightSides = new List<Point2d>();

            foreach (Point2d pt in pts)
            {
                // Any exception thrown while handling a point is caught silently, and that point
                // then goes into neither list.
                try
                {
                    UnitVector2d vec = (pt - ray.pt).normal();
                    // A positive 2D cross product means vec turns counterclockwise from dir, so
                    // the point lies on the left. Zero, a point on the ray's line ahead or behind,
                    // falls into the right list. From the origin along +X, (1,1) goes left, while
                    // (1,-1), (3,0) and (-3,0) go right.
                    if (ray.dir.crossProduct(vec) > 0) //dir->vecへの高さ
                    {
                        //左側にある時（ = ray.dir x (pt-ray.pt)のz座標が正の時）
                        ptLeftSides.Add(pt);
                    }
                    else
                    {
                        ptRightSides.Add(pt);
                    }
                }
                catch { }
            }
        }
    }
}
