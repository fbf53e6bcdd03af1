/*
 * Represents a two-dimensional direction of unit length, edited in a property grid through
 * TypeConverterValue. Constructors and the set, rotate and transform methods divide by the length
 * after every change, so (3, 4) becomes (0.6, 0.8). The copy constructor takes the fields as they
 * are. Arithmetic that can change the length returns a plain Vector2d, while negation and
 * perpVector stay unit vectors. Comparisons and the parallel tests go through Vector2d, Common and
 * Common3d helpers with their tolerance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Xml.Linq;

namespace AcadLibCs3d {
[TypeConverter(typeof(TypeConverterValue<UnitVector2d>))]
public struct UnitVector2d
: ITypeConverterValue
{

        /// <summary>
        /// Writing x, y or the X and Y properties skips normalization. Unit length holds only after
        /// a constructor, set or normalize.
        /// </summary>
        public double x, y;

        [DisplayName("x")]
        public double X {
            get { return x; }
            set { x = value; }
        }

        [DisplayName("y")]
        public double Y {
            get { return y; }
            set { y = value; }
        }

        /// <summary>
        /// Index 0 is x and 1 is y. Any other index makes the getter assert and return 0, and makes
        /// the setter ignore the write.
        /// </summary>
        public double this[int i] {
            get {
                if(i == 0)
                    return this.x;
                else if(i == 1)
                    return this.y;
                Diagnostics._ASSERT(false,System.Reflection.MethodInfo.GetCurrentMethod().Name);
                return 0;
            }
            set {
                if(i == 0)
                    this.x = value;
                else if(i == 1)
                    this.y = value;
            }
        }

        [Browsable(false)]
        public double Length {
            get { return length(); }
        }

        /// <summary>
        /// These are readonly struct fields, so a mutating method such as negate called on them
        /// changes a copy and leaves the axis intact.
        /// </summary>
        public static readonly UnitVector2d kXAxis = new UnitVector2d(1, 0);
        public static readonly UnitVector2d kYAxis = new UnitVector2d(0, 1);

        public UnitVector2d(UnitVector2d a) {
            x = a.x;
            y = a.y;
        }

        /// <summary>
        /// The 3D vector is expected to lie in the XY plane. With bCheck false, a nonzero z is
        /// dropped and x, y are renormalized: (0.6, 0, 0.8) gives (1, 0).
        /// </summary>
        public UnitVector2d(UnitVector3d a, bool bCheck = true) {
            if(bCheck) {
                Diagnostics._ASSERT(Common3d._Equal(a.z,0),System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
            x = a.x; y = a.y;
            normalize();
        }
        public UnitVector2d(double[] Data) {
            this.x = Data[0];
            this.y = Data[1];
            normalize();
        }
        public UnitVector2d(double xx,double yy) {
            this.x = xx;
            this.y = yy;
            normalize();
        }

        /// <summary>
        /// Replaces the whole struct with the parsed, normalized value. TypeConverterValue calls
        /// this on a fresh instance when the grid receives text.
        /// </summary>
        public void ITypeConverterValue_SetValue(string str) {
            this = parse(str);
        }
        public string ITypeConverterValue_ToString() {
            return this.ToString();
        }
        public double[] ToArray() {
            return new double[] { x, y };
        }

        public UnitVector2d Clone() {
            return new UnitVector2d(this);
        }

        public static implicit operator Vector2d(UnitVector2d v) {
            return new Vector2d(v.x,v.y);
        }

        public UnitVector2d set(double xx,double yy) {
            this.x = xx;
            this.y = yy;
            normalize();
            return this;
        }
        public UnitVector2d set(UnitVector2d a) {
            this.x = a.x;
            this.y = a.y;
            normalize();
            return this;
        }
        public UnitVector2d set(Vector2d a) {
            this.x = a.x;
            this.y = a.y;
            normalize();
            return this;
        }

        public Vector2d asVector() {
            return new Vector2d(x,y);
        }

        public static UnitVector2d parse(string str) {
            return Vector2d.parse(str).normal();
        }

        public static implicit operator Matrix2d(UnitVector2d ImpliedObject) {
            Matrix2d result = new Matrix2d();
            result.entry[0][2] = ImpliedObject.x;
            result.entry[1][2] = ImpliedObject.y;
            return result;
        }
        public bool IsNan() {
            if(Common.IsNan(x) || Common.IsNan(y))
                return true;
            return false;
        }
        public bool isEqualTo(UnitVector2d vec) {
            return asVector().isEqualTo(vec.asVector());
        }

        /// <summary>
        /// Scaling gives a vector of length scl in this direction, so the result is a Vector2d. For
        /// example, (0.6, 0.8) * 5 = (3, 4).
        /// </summary>
        public static Vector2d operator *(UnitVector2d ImpliedObject,double scl) {
            return new Vector2d(ImpliedObject.x * scl,ImpliedObject.y * scl);
        }
        public static Vector2d operator /(UnitVector2d ImpliedObject,double scl) {
            return new Vector2d(ImpliedObject.x / scl,ImpliedObject.y / scl);
        }
        public static Vector2d operator +(UnitVector2d ImpliedObject,UnitVector2d vec) {
            return new Vector2d(ImpliedObject.x + vec.x,ImpliedObject.y + vec.y);
        }
        public static Vector2d operator -(UnitVector2d ImpliedObject,UnitVector2d vec) {
            return new Vector2d(ImpliedObject.x - vec.x,ImpliedObject.y - vec.y);
        }
        public static Vector2d operator +(UnitVector2d ImpliedObject,Vector2d vec) {
            return new Vector2d(ImpliedObject.x + vec.x,ImpliedObject.y + vec.y);
        }
        public static Vector2d operator -(UnitVector2d ImpliedObject,Vector2d vec) {
            return new Vector2d(ImpliedObject.x - vec.x,ImpliedObject.y - vec.y);
        }
        /// <summary>
        /// Negation keeps the length at 1, so a UnitVector2d is returned.
        /// </summary>
        public static UnitVector2d operator -(UnitVector2d ImpliedObject) {
            return new UnitVector2d(-ImpliedObject.x,-ImpliedObject.y);
        }
        /// <summary>
        /// Equality goes through Vector2d.isEqualTo rather than exact comparison of the doubles.
        /// </summary>
        public static bool operator ==(UnitVector2d ImpliedObject,UnitVector2d vec) {
            return ImpliedObject.isEqualTo(vec);
        }
        public static bool operator !=(UnitVector2d ImpliedObject,UnitVector2d vec) {
            return !(ImpliedObject == vec);
        }

        /// <summary>
        /// Turns the direction a quarter turn counter-clockwise: (1, 0) gives (0, 1), and (0, 1)
        /// gives (-1, 0).
        /// </summary>
        public UnitVector2d perpVector() {
            return new UnitVector2d(-y,x);
        }
        public double angle() {
            return asVector().angle();
        }
        /// <summary>
        /// Transforms as a plain vector and then lets set renormalize, so any scaling in the matrix
        /// is divided out and only the direction changes.
        /// </summary>
        public UnitVector2d transformBy(Matrix2d leftSide) {
            Vector2d v = asVector().transformBy(leftSide);
            set(v.x,v.y);
            return this;
        }
        /// <summary>
        /// Rotates by lifting to 3D with z = 0, turning about the Z axis, and keeping x and y.
        /// </summary>
        public UnitVector2d rotateBy(double angle) {
            Vector3d v = new Vector3d(this.x,this.y,0);
            v.rotateBy(angle,Vector3d.kZAxis);
            this.x = v.x;
            this.y = v.y;
            normalize();
            return this;
        }
        public UnitVector2d negate() {
            this.x = -1 * x;
            this.y = -1 * y;
            normalize();
            return this;
        }
        /// <summary>
        /// For (3, 4), invlen is 1/5 = 0.2, giving (0.6, 0.8). A zero vector gives 1/0 = infinity
        /// and 0 * infinity = NaN, which trips the assertion.
        /// </summary>
        public UnitVector2d normalize() {
            double invlen = 1 / Math.Sqrt(this.x * this.x + this.y * this.y);
            this.x *= invlen;
            this.y *= invlen;
            Diagnostics._ASSERT(!IsNan(),System.Reflection.MethodInfo.GetCurrentMethod().Name);
            return this;
        }
        /// <summary>
        /// The value already has unit length, so normal returns it unchanged.
        /// </summary>
        public UnitVector2d normal() {
            return this;
        }
        public double dotProduct(Vector2d vec) {
            return asVector().dotProduct(vec);
        }
        public double crossProduct(Vector2d vec) {
            return asVector().crossProduct(vec);
        }
        public double length() {
            return asVector().length();
        }
        /// <summary>
        /// Both vectors have length 1, so the dot product is the cosine of the angle between them:
        /// 1 means the same direction and 0 a right angle. For example, (1, 0) and (0.6, 0.8) give
        /// 0.6, which fits none of parallel, antiparallel, biparallel or perpendicular.
        /// </summary>
        public bool parallel(UnitVector2d vec) {
            return Common._Equal(dotProduct(vec), 1);
        }
        public bool antiparallel(UnitVector2d vec) {
            // Only opposite directions (dot = -1) count; perpendicular vectors do not.
            return Common._Equal(dotProduct(vec), -1);
        }
        /// <summary>
        /// True for either the same or the opposite direction.
        /// </summary>
        public bool biparallel(UnitVector2d vec) {
            double pl = dotProduct(vec);
            if(Common._Equal(pl, 1) || Common._Equal(pl, -1))
                return true;
            else
                return false;
        }
        public bool perpendicular(UnitVector2d vec) {
            return Common._Equal(dotProduct(vec), 0);
        }

        public string getStr() {
            return asVector().getStr();
        }

        /// <summary>
        /// Scans the list linearly with Common3d._Equal, so a near-equal entry counts as found. An
        /// empty list returns false.
        /// </summary>
        public static bool Find(List<UnitVector2d> pts,UnitVector2d ptTarget) {
            foreach(UnitVector2d pobj in pts) {
                if(Common3d._Equal(pobj,ptTarget))
                    return true;
            }
            return false;
        }
        public override string ToString() {
            return Common3d.toString(this);
        }
        /// <summary>
        /// Builds an element named after the type, with the components as text in its xyz
        /// attribute.
        /// </summary>
        public XElement getXElemnt() {
            XElement t = new XElement(this.GetType().Name);
            t.SetAttributeValue("xyz",Common3d.toString(this));
            return t;
        }
        /// <summary>
        /// Copies each entry through the copy constructor, so values are kept exactly and not
        /// renormalized.
        /// </summary>
        public static List<UnitVector2d> _COPY(List<UnitVector2d> vecs) {
            List<UnitVector2d> _result = new List<UnitVector2d>();
            foreach(UnitVector2d v in vecs) {
                _result.Add(new UnitVector2d(v));
            }
            return _result;
        }
    }
}
