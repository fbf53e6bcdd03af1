/*
 * Most members give derived classes short protected names for geometry, parsing, list,
 * progress-bar and message-box helpers, and forward their arguments unchanged to Common3d, Common,
 * Diagnostics, ProgressBar.kInstance or MessageBox. The class holds no fields, so the static
 * wrappers can be called without an instance and the rest only need the derived object itself. The
 * progress-bar methods all go through the one ProgressBar.kInstance, so every subclass that uses
 * them drives the same bar. A few members do their own work: GetPerp on a ray, the 2D GetAngle
 * with a fixed range, Distance of a vector, the constants and AddVec, which builds a point list
 * from relative steps.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AcadLibCs3d;

namespace AcadLibCsUtil
{
    /// <summary>
    /// Static and instance wrappers are mixed here, so a static method in a derived class can use
    /// only the static ones, such as GetPerp, _Equal or the _TOLIST family, and not toString,
    /// crossProduct or the CreateMatrix3D helpers.
    /// </summary>
    public class FactoryA
    {
        // AcadLib.Compatibility.Settingsから流用 ----------------
        protected double roundUp10(double val)
        {
            // The four rounding wrappers hand the value to Common3d unchanged, and the step each
            // one rounds to is decided there, not in this class.
            return Common3d.roundUp10(val);
        }
        protected double roundUp5(double val)
        {
            return Common3d.roundUp5(val);
        }
        protected double roundUp50(double val)
        {
            return Common3d.roundUp50(val);
        }
        protected double roundDown5(double a)
        {
            return Common3d.roundDown5(a);
        }

        /// <summary>
        /// All toString overloads format through Common3d.toString, the same routine the
        /// fixed-length point and real columns use, so the text they produce matches what those
        /// columns write.
        /// </summary>
        protected String toString(double pt)
        {
            return Common3d.toString(pt);
        }
        protected String toString(Point2d pt)
        {
            return Common3d.toString(pt);
        }
        protected String toString(Vector2d pt)
        {
            return Common3d.toString(pt);
        }
        protected String toString(Point3d pt)
        {
            return Common3d.toString(pt);
        }
        protected String toString(Vector3d pt)
        {
            return Common3d.toString(pt);
        }
        protected String toString(List<Point3d> pts)
        {
            return Common3d.toString(pts);
        }
        protected String toString(Matrix3d mat, bool asLineCommand)
        {
            return Common3d.toString(mat, asLineCommand);
        }

        protected static double R2D(double t)
        {
            return Common3d.R2D(t);
        }
        protected static double D2R(double t)
        {
            return Common3d.D2R(t);
        }

        // コピー注意 Compatibleより流用
        protected static Vector3d asVector(Point3d pt)
        {
            return Common3d.asVector(pt);
        }
        protected static Vector2d Normal(Vector2d v)
        {
            return Common3d.normal(v);
        }
        protected static Vector3d Normal(Vector3d v)
        {
            return Common3d.normal(v);
        }
        protected static Vector3d rotateBy(Vector3d target, double ang, Vector3d axis)
        {
            return Common3d.rotateBy(target, ang, axis);
        }

        /// <summary>
        /// This out form also hands back paramPerp from Common3d. Use the overload below when only
        /// the foot point is needed.
        /// </summary>
        protected static void GetPerp(Point3d ptXline, Vector3d dirXline, Point3d pt, out Point3d ptPerp, out double paramPerp)
        {
            Common3d.GetPerp(ptXline, dirXline, pt, out ptPerp, out paramPerp);
        }
        protected static Point3d GetPerp(Point3d ptXline, Vector3d dirXline, Point3d pt)
        {
            return Common3d.GetPerp(ptXline, dirXline, pt);
        }
        /// <summary>
        /// Splits the ray into its pt and dir fields and reuses the point-and-direction GetPerp, so
        /// a ray gives exactly what Common3d.GetPerp gives for that start point and direction.
        /// </summary>
        protected static Point3d GetPerp(Ray3d ray, Point3d pt)
        {
            return GetPerp(ray.pt, ray.dir, pt);
        }
        protected static Point3d GetPerp(Line3d line, Point3d pt)
        {
            return Common3d.GetPerp(line, pt);
        }
        /// <summary>
        /// Among the GetIntPt overloads only this one returns a bool, so it is the form to use when
        /// the caller must know whether Common3d found an intersection before trusting ptInt, d1
        /// and d2.
        /// </summary>
        protected static bool GetIntPt(Point3d ptRay1, Vector3d vRay1, Point3d ptRay2, Vector3d vRay2, out Point3d ptInt, out double d1, out double d2)
        {
            return Common3d.GetIntPt(ptRay1, vRay1, ptRay2, vRay2, out ptInt, out d1, out d2);
        }
        protected static Point3d GetIntPt(Point3d ptRay1, Vector3d vRay1, Point3d ptRay2, Vector3d vRay2)
        {
            return Common3d.GetIntPt(ptRay1, vRay1, ptRay2, vRay2);
        }
        protected static Point3d GetIntPt(Point3d line1Start, Point3d line1End, Point3d line2Start, Point3d line2End)
        {
            return Common3d.GetIntPt(line1Start, line1End, line2Start, line2End);
        }
        protected static Point3d GetIntPt(Line3d line1, Line3d line2)
        {
            return Common3d.GetIntPt(line1, line2);
        }

        protected static Point3d getOrg(Matrix3d mat)
        {
            return Common3d.getOrg(mat);
        }
        protected static Vector3d getXAxis(Matrix3d mat)
        {
            return Common3d.getXAxis(mat);
        }
        protected static Vector3d getYAxis(Matrix3d mat)
        {
            return Common3d.getYAxis(mat);
        }
        protected static Vector3d getZAxis(Matrix3d mat)
        {
            return Common3d.getZAxis(mat);
        }

        /// <summary>
        /// Forwards to Diagnostics._ASSERT together with the message, unlike the other helpers,
        /// which forward to Common or Common3d.
        /// </summary>
        protected static void _ASSERT2(bool express, string msg)
        {
            Diagnostics._ASSERT(express, msg);
        }
        /// <summary>
        /// These compare through Common3d._Equal, the same test FixedLengthColReal uses to decide
        /// whether a value counts as zero.
        /// </summary>
        protected static bool _Equal(double pt1, double pt2)
        {
            return Common3d._Equal(pt1, pt2);
        }
        protected static bool _Equal(Point3d pt1, Point3d pt2)
        {
            return Common3d._Equal(pt1, pt2);
        }
        protected static bool _Equal(Vector3d v1, Vector3d v2)
        {
            return Common3d._Equal(v1, v2);
        }

        // 変更注意　コピー ----------
        protected static int ParseInt(string str)
        {
            // The Parse helpers send strings to Common, except points and vectors, which are
            // parsed by Point3d.parse and Vector3d.parse themselves.
            return Common.ParseInt(str);
        }
        protected static double ParseDouble(string str)
        {
            return Common.ParseDouble(str);
        }
        protected static bool ParseBool(string str)
        {
            return Common.ParseBool(str);
        }
        protected static Point3d ParsePt(string str)
        {
            return Point3d.parse(str);
        }
        protected static Vector3d ParseVec(string str)
        {
            return Vector3d.parse(str);
        }

      
        /// <summary>
        /// list1 is passed by reference, so Common._ADD can replace the caller's list variable as
        /// well as return a list.
        /// </summary>
        protected static List<_I> _ADD<_I>(ref List<_I> list1, List<_I> list2)
        {
            return Common._ADD<_I>(ref list1, list2);
        }
        protected static List<_I> Reverse<_I>(List<_I> list1)
        {
            return Common.Reverse<_I>(list1);
        }
        protected static List<_I> _MERGE<_I>(List<_I> list1, List<_I> list2)
        {
            return Common._MERGE<_I>(list1, list2);
        }

        protected static List<_I> _TOLIST<_I>(IEnumerable<_I> ee)
        {
            return Common._TOLIST<_I>(ee);
        }
        /// <summary>
        /// _TOLIST_FIST and _TOLIST_SECCOND are other names for the key and value extraction and
        /// call the same Common._TOLIST_KEYS and Common._TOLIST_VALUES routines as the helpers
        /// further down.
        /// </summary>
        protected static List<_I> _TOLIST_FIST<_I, _II>(SortedDictionary<_I, _II> dics)
        {
            return Common._TOLIST_KEYS<_I, _II>(dics);
        }
        protected static List<_II> _TOLIST_SECCOND<_I, _II>(SortedDictionary<_I, _II> dics)
        {
            return Common._TOLIST_VALUES<_I, _II>(dics);
        }

        protected static List<_I> _FINDLIST<_I>(List<_I> list, _I tar)
        {
            return Common._FINDLIST<_I>(list, tar);
        }
        protected static int _FIND<_I>(List<_I> list, _I tar)
        {
            return Common._FIND<_I>(list, tar);
        }
        protected static List<_I> _TOLIST<_I>(List<_I> list1, List<_I> list2)
        {
            return Common._TOLIST<_I>(list1, list2);
        }
        protected static List<_I> _TOLIST<_I>(_I a)
        {
            return Common._TOLIST<_I>(a);
        }
        protected static List<_I> _TOLIST<_I>(_I[] aa)
        {
            return Common._TOLIST<_I>(aa);
        }
        protected static List<_I> _TOLIST<_I>(_I a, _I b)
        {
            return Common._TOLIST<_I>(a, b);
        }
        protected static List<_I> _TOLIST<_I>(_I a, _I b, _I c)
        {
            return Common._TOLIST<_I>(a, b, c);
        }
        protected static List<_I> _TOLIST<_I>(_I a, _I b, _I c, _I d)
        {
            return Common._TOLIST<_I>(a, b, c, d);
        }
        protected static List<_I> _TOLIST<_I>(_I a, _I b, _I c, _I d, _I e)
        {
            return Common._TOLIST<_I>(a, b, c, d, e);
        }
        /// <summary>
        /// Public, unlike the helpers around it, so code outside derived classes can call
        /// FactoryA._TOLIST_KEYS directly.
        /// </summary>
        public static List<_I> _TOLIST_KEYS<_I, _II>(SortedDictionary<_I, _II> mm)
        {
            return Common._TOLIST_KEYS<_I, _II>(mm);
        }
        protected static List<_II> _TOLIST_VALUES<_I, _II>(SortedDictionary<_I, _II> mm)
        {
            return Common._TOLIST_VALUES<_I, _II>(mm);
        }
        /// <summary>
        /// The where clauses allow only reference types for both type arguments, so a call with a
        /// value type fails to compile before Common._CAST is reached.
        /// </summary>
        static protected List<_I> _CAST<_I, _II>(List<_II> list) where _I : class where _II : class
        {
            return Common._CAST<_I, _II>(list);
        }
        static protected List<_I> _COPY<_I>(List<_I> list)
        {
            return Common._COPY<_I>(list);
        }

        static protected Dictionary<_II, _I> ReverseKeyValue<_I, _II>(Dictionary<_I, _II> dic)
        {
            return Common.ReverseKeyValue<_I, _II>(dic);
        }

        // コピー注意 Compatibleより流用
        static protected void Swap<_I>(ref _I a, ref _I b) where _I : struct
        {
            // The struct constraint limits Swap to value types, and both arguments are exchanged
            // in the caller's variables through ref.
            Common.Swap<_I>(ref a, ref b);
        }

        /// <summary>
        /// These are read-only properties evaluated on each access. PI2 is two pi, a full turn in
        /// radians, and PIPUL is pi over two, a quarter turn.
        /// </summary>
        protected static Point3d kOrigin => Point3d.kOrigin;
        protected static Vector3d kIdentity => Vector3d.kIdentity;
        protected static Vector3d kXAxis => Vector3d.kXAxis;
        protected static Vector3d kYAxis => Vector3d.kYAxis;
        protected static Vector3d kZAxis => Vector3d.kZAxis;
        protected static double PI => Math.PI;
        protected static double PI2 => Math.PI * 2.0;
        protected static double PIPUL => Math.PI / 2.0;

        /// <summary>
        /// When no range is given, Common3d is asked for the kZeroToTwoPi range. A caller can pass
        /// another ANGLERANGE to narrow it.
        /// </summary>
        protected static double GetAngle(Vector3d refnormal, Vector3d refdir, Vector3d targetdir, ANGLERANGE range = ANGLERANGE.kZeroToTwoPi)
        {
            return Common3d.GetAngle(refnormal, refdir, targetdir, range);
        }
        /// <summary>
        /// The 2D form always passes kZeroToPi and offers no parameter to change it, so its result
        /// is limited to that range.
        /// </summary>
        protected double GetAngle(Vector2d dir1, Vector2d dir2)
        {
            return Common3d.GetAngle(dir1, dir2, ANGLERANGE.kZeroToPi);
        }
        protected Vector3d crossProduct(Vector3d v1, Vector3d v2)
        {
            return Common3d.crossProduct(v1, v2);
        }
        protected Point2d GetMidPoint(Point2d p1, Point2d p2)
        {
            return Common3d.GetMidPoint(p1, p2);
        }
        protected Point3d GetMidPoint(Point3d p1, Point3d p2)
        {
            return Common3d.GetMidPoint(p1, p2);
        }
        protected void CheckMatrix(Matrix3d mat)
        {
            Common3d.CheckMatrix(mat);
        }
        /// <summary>
        /// The three CreateMatrix3D overloads take fewer axes each time. How the axes left out are
        /// formed is decided by Common3d.
        /// </summary>
        protected Matrix3d CreateMatrix3D(Point3d pt, Vector3d xAxis, Vector3d yAxis, Vector3d zAxis)
        {
            return Common3d.CreateMatrix3D(pt, xAxis, yAxis, zAxis);
        }
        protected Matrix3d CreateMatrix3D(Point3d pt, Vector3d xAxis, Vector3d yAxis)
        {
            return Common3d.CreateMatrix3D(pt, xAxis, yAxis);
        }
        protected Matrix3d CreateMatrix3D(Point3d pt, Vector3d zAxis)
        {
            return Common3d.CreateMatrix3D(pt, zAxis);
        }
        protected Matrix3d CreateTranslateMatrix3D(double x, double y, double z)
        {
            return Common3d.CreateTranslateMatrix3D(x, y, z);
        }
        protected Matrix3d CreateTranslateMatrix3D(Point3d pt)
        {
            return Common3d.CreateTranslateMatrix3D(pt);
        }
        protected Matrix3d CreateMatrix3DRoatedByXAxis(Matrix3d mat, double ang)
        {
            return Common3d.CreateMatrix3DRoatedByXAxis(mat, ang);
        }

        protected double abs(double a)
        {
            return Math.Abs(a);
        }
        /// <summary>
        /// An empty list gets the origin, and v is not applied on that call, so the first step only
        /// sets the start point. Each later call adds the last point plus v. Example: on an empty
        /// list, AddVec(1,0) gives [(0,0)], then AddVec(2,3) gives [(0,0),(2,3)], then AddVec(1,1)
        /// gives [(0,0),(2,3),(3,4)].
        /// </summary>
        protected void AddVec(ref List<Point2d> pts, Vector2d v)
        {
            if (pts.Count > 0)
            {
                pts.Add(pts[pts.Count - 1] + v);
            }
            else
            {
                pts.Add(new Point2d(0, 0));
            }
        }
        /// <summary>
        /// Builds a vector from x and y and follows the same rule, so the first call on an empty
        /// list also adds only the origin.
        /// </summary>
        protected void AddVec(ref List<Point2d> pts, double x, double y)
        {
            AddVec(ref pts, new Vector2d(x, y));
        }

        /// <summary>
        /// MessageBox.Show is modal, so the calling code waits here until the user closes the box.
        /// </summary>
        protected void MsgBox(string str)
        {
            MessageBox.Show(str);
        }

        protected void ProgressBarClear()
        {
            ProgressBar.kInstance.ProgressBarIFClear();
        }
        /// <summary>
        /// pos is passed by reference, so ProgressBarIFSetPos can change the caller's counter as
        /// well as read it.
        /// </summary>
        protected void ProgressBarSetPos(ref int pos, int count)
        {
            ProgressBar.kInstance.ProgressBarIFSetPos(ref pos, count);
        }
        protected void ProgressBarSetMesage(string msg)
        {
            ProgressBar.kInstance.ProgressBarIFSetMesage(msg);
        }

        /// <summary>
        /// The vector overloads return Length directly. Only the point and line forms go through
        /// Common3d.Distance.
        /// </summary>
        protected static double Distance(Vector2d v)
        {
            return v.Length;
        }
        protected static double Distance(Vector3d v)
        {
            return v.Length;
        }
        protected static double Distance(Point2d pt1, Point2d pt2)
        {
            return Common3d.Distance(pt1, pt2);
        }
        protected static double Distance(Point3d pt1, Point3d pt2)
        {
            return Common3d.Distance(pt1, pt2);
        }
        protected static double Distance(Line3d line, Point3d pt)
        {
            return Common3d.Distance(line, pt);
        }

        protected static double dotProduct(Vector3d v1, Vector3d v2)
        {
            return Common3d.dotProduct(v1, v2);
        }

        //------------------------------------
        protected static Vector2d _CONV(Vector3d v, bool bCheck = true)
        {
            // bCheck defaults to true on the 3D-to-2D conversions and is passed to Common3d as
            // given. The 2D-to-3D conversions take no such flag.
            return Common3d._CONV(v, bCheck);
        }
        protected static Vector3d _CONV(Vector2d v)
        {
            return Common3d._CONV(v);
        }
        protected static Point2d _CONV(Point3d pt, bool bCheck = true)
        {
            return Common3d._CONV(pt, bCheck);
        }
        protected static Point3d _CONV(Point2d pt)
        {
            return Common3d._CONV(pt);
        }
        protected static Line2d _CONV(Line3d line, bool bCheck = true)
        {
            return Common3d._CONV(line, bCheck);
        }
        protected static Line3d _CONV(Line2d line)
        {
            return Common3d._CONV(line);
        }
    }
}
