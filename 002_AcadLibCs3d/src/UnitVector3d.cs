/*
 * Represents a three-dimensional direction of unit length, shown and edited in a property grid
 * through TypeConverterValue. Every constructor except the one from UnitVector2d divides by the
 * length, so (0, 3, 4) is stored as (0, 0.6, 0.8). set, transformBy and rotateBy renormalize after
 * the underlying Vector3d operation. Operations that can change the length, such as scaling and
 * addition, return a plain Vector3d. Equality, the parallel tests and lookups compare with the
 * tolerance of the Common and Common3d helpers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Xml.Linq;

namespace AcadLibCs3d {
[TypeConverter(typeof(TypeConverterValue<UnitVector3d>))]
public struct UnitVector3d
: ITypeConverterValue
{
    #region Property
    /// <summary>
    /// Writing the fields or the X, Y, Z properties directly skips normalization. Unit length holds
    /// only after a constructor, set or normalize.
    /// </summary>
    public double x, y, z;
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
    [DisplayName("z")]
    public double Z {
        get { return z; }
        set { z = value; }
    }

    [Browsable(false)]
    public double Length {
        get { return length(); }
    }
    #endregion
    /// <summary>
    /// Unlike the 2D copy constructor, this one renormalizes. That also applies to Clone and _COPY,
    /// which use it.
    /// </summary>
    public UnitVector3d(UnitVector3d a) {
        x = a.x; y = a.y; z = a.z;
        normalize();
    }
    public UnitVector3d(Vector3d a) {
        x = a.x; y = a.y; z = a.z;
        normalize();
    }
    /// <summary>
    /// A UnitVector2d already has length 1 and z is 0 here, so no normalization is done.
    /// </summary>
    public UnitVector3d(UnitVector2d a) {
        x = a.x; y = a.y; z = 0;
    }
    public UnitVector3d(Vector2d a) {
        x = a.x; y = a.y; z = 0;
        normalize();
    }
    /// <summary>
    /// Treats the two values as a direction in the XY plane with z = 0.
    /// </summary>
    public UnitVector3d(double xx,double yy) {
        x = xx; y = yy; z = 0;
        normalize();
    }
    public UnitVector3d(double xx,double yy,double zz) {
        x = xx; y = yy; z = zz;
        normalize();
    }
    /// <summary>
    /// Only the first three entries of data are used. An array shorter than three throws
    /// IndexOutOfRangeException.
    /// </summary>
    public UnitVector3d(double[] data) {
        x = data[0]; y = data[1]; z = data[2];
        normalize();
    }

    public void ITypeConverterValue_SetValue(string str) {
        this = parse(str);
    }
    public string ITypeConverterValue_ToString() {
        return this.ToString();
    }

    public double[] ToArray() {
        return new double[] { x, y, z };
    }
    public UnitVector3d Clone() {
        return new UnitVector3d(this);
    }
    public static implicit operator Vector3d(UnitVector3d v) {
        return new Vector3d(v.x,v.y,v.z);
    }

    public UnitVector3d set(double xx,double yy,double zz) {
        x = xx; y = yy; z = zz;
        normalize();
        return this;
    }
    public UnitVector3d set(UnitVector3d a) {
        this.x = a.x;
        this.y = a.y;
        this.z = a.z;
        normalize();
        return this;
    }
    public UnitVector3d set(Vector3d a) {
        this.x = a.x;
        this.y = a.y;
        this.z = a.z;
        normalize();
        return this;
    }

    /// <summary>
    /// Indices 0 to 2 map to x, y, z. Any other index makes the getter assert and return 0, and
    /// makes the setter ignore the write.
    /// </summary>
    public double this[int i] {
        get {
            if(i == 0)
                return x;
            else if(i == 1)
                return y;
            else if(i == 2)
                return z;
            Diagnostics._ASSERT(false,"");
            return 0;
        }
        set {
            if(i == 0)
                x = value;
            else if(i == 1)
                y = value;
            else if(i == 2)
                z = value;
        }
    }
    public Vector3d asVector() {
        return new Vector3d(x,y,z);
    }
    public bool IsNan() {
        if(Common.IsNan(x) || Common.IsNan(y) || Common.IsNan(z))
            return true;
        return false;
    }
    bool _Equal(double a,double b) {
        return Common._Equal(a, b);
    }
    public static UnitVector3d parse(string str) {
        Vector3d v = Vector3d.parse(str);
        v.normal();
        return (UnitVector3d)v;
    }
    /// <summary>
    /// Transforms as a plain Vector3d and then lets set renormalize, so scaling in the matrix
    /// affects only the direction.
    /// </summary>
    public UnitVector3d transformBy(Matrix3d leftSide) {
        Vector3d v = asVector().transformBy(leftSide);
        set(v.x,v.y,v.z);
        return this;
    }
    public UnitVector3d transformBy(Quaternion q) {
        Vector3d v = asVector().transformBy(q);
        set(v.x,v.y,v.z);
        return this;
    }

    /// <summary>
    /// Rotates a copy about axis through Vector3d.rotateBy and renormalizes the result into this
    /// struct.
    /// </summary>
    public UnitVector3d rotateBy(double ang,Vector3d axis) {
        Vector3d v = asVector().rotateBy(ang,axis);
        set(v.x,v.y,v.z);
        return this;
    }



    /// <summary>
    /// For example, (0, 0.6, 0.8) * 5 gives (0, 3, 4), which is no longer unit length, hence the
    /// Vector3d result.
    /// </summary>
    public static Vector3d operator *(UnitVector3d ImpliedObject,double scl) {
        return new Vector3d(ImpliedObject.x * scl,ImpliedObject.y * scl,ImpliedObject.z * scl);
    }
    public static Vector3d operator /(UnitVector3d ImpliedObject,double scl) {
        return new Vector3d(ImpliedObject.x / scl,ImpliedObject.y / scl,ImpliedObject.z / scl);
    }
    public static Vector3d operator +(UnitVector3d ImpliedObject,UnitVector3d vec) {
        return new Vector3d(ImpliedObject.x + vec.x,ImpliedObject.y + vec.y,ImpliedObject.z + vec.z);
    }
    public static Vector3d operator -(UnitVector3d ImpliedObject,UnitVector3d vec) {
        return new Vector3d(ImpliedObject.x - vec.x,ImpliedObject.y - vec.y,ImpliedObject.z - vec.z);
    }
    public static Vector3d operator +(UnitVector3d ImpliedObject,Vector3d vec) {
        return new Vector3d(ImpliedObject.x + vec.x,ImpliedObject.y + vec.y,ImpliedObject.z + vec.z);
    }
    public static Vector3d operator -(UnitVector3d ImpliedObject,Vector3d vec) {
        return new Vector3d(ImpliedObject.x - vec.x,ImpliedObject.y - vec.y,ImpliedObject.z - vec.z);
    }

    /// <summary>
    /// Negation keeps the length, so the result stays a UnitVector3d.
    /// </summary>
    public static UnitVector3d operator -(UnitVector3d ImpliedObject) {
        return new UnitVector3d(-ImpliedObject.x,-ImpliedObject.y,-ImpliedObject.z);
    }
    /// <summary>
    /// Flipping the signs keeps length 1, so no renormalization follows here.
    /// </summary>
    public UnitVector3d negate() {
        x = -1 * x;
        y = -1 * y;
        z = -1 * z;
        return this;
    }
    /// <summary>
    /// For (0, 3, 4), reciprocal is 1/5 = 0.2, giving (0, 0.6, 0.8). A zero vector makes reciprocal
    /// infinite and the components NaN, which trips the assertion.
    /// </summary>
    public UnitVector3d normalize() {
        double reciprocal = 1 / Math.Sqrt(x * x + y * y + z * z);
        x *= reciprocal; y *= reciprocal; z *= reciprocal;
        Diagnostics._ASSERT(!IsNan(),"UnitVector3d::normalize() is NAN");
        return this;
    }
    public UnitVector3d normal() {
        return this;
    }

    public double length() {
        return asVector().length();
    }
    public double lengthSqrd() {
        return asVector().lengthSqrd();
    }
    public double dotProduct(Vector3d vec) {
        return asVector().dotProduct(vec);
    }
    public Vector3d crossProduct(Vector3d vec) {
        return asVector().crossProduct(vec);
    }
    /// <summary>
    /// Compares through Common._Equal with its tolerance, not by exact equality of the components.
    /// </summary>
    public static bool operator ==(UnitVector3d ImpliedObject,UnitVector3d vec) {
        return ImpliedObject.isEqualTo(vec);
    }
    public static bool operator !=(UnitVector3d ImpliedObject,UnitVector3d vec) {
        return !(ImpliedObject == vec);
    }
    public bool isEqualTo(UnitVector3d vec) {
        return Common._Equal(this, vec);
    }
    /// <summary>
    /// Produces the identity matrix with x, y, z placed in the last column of its first three rows.
    /// </summary>
    public static implicit operator Matrix3d(UnitVector3d ImpliedObject) {
        Matrix3d result = new Matrix3d();
        result.setIdentity();
        result.entry[0][3] = ImpliedObject.x;
        result.entry[1][3] = ImpliedObject.y;
        result.entry[2][3] = ImpliedObject.z;
        return result;
    }
    /// <summary>
    /// The determinant of the matrix whose rows are v1, v2, v3 equals v1 · (v2 × v3). For the X, Y
    /// and Z axes it is 1, and it is 0 when the three vectors are coplanar. For unit vectors it
    /// stays between -1 and 1.
    /// </summary>
    public static double ScalarTripleProduct(UnitVector3d v1,UnitVector3d v2,UnitVector3d v3) {
        Matrix m = new Matrix(3,3);
        m.Entry(0,0,v1.x);
        m.Entry(0,1,v1.y);
        m.Entry(0,2,v1.z);

        m.Entry(1,0,v2.x);
        m.Entry(1,1,v2.y);
        m.Entry(1,2,v2.z);

        m.Entry(2,0,v3.x);
        m.Entry(2,1,v3.y);
        m.Entry(2,2,v3.z);
        return m.det();
    }
    /// <summary>
    /// With both vectors at unit length, the dot product is the cosine of their angle: 1 means the
    /// same direction, -1 the opposite and 0 a right angle. For example, the X axis and (0, 0.6,
    /// 0.8) give 0, which counts as perpendicular.
    /// </summary>
    public bool parallel(UnitVector3d vec) {
        double a = dotProduct(vec);
        return Common._Equal(a, 1);
    }
    public bool antiparallel(UnitVector3d vec) {
        // Only opposite directions (dot = -1) count; perpendicular vectors do not.
        return Common._Equal(dotProduct(vec), -1);
    }
    public bool biparallel(UnitVector3d vec) {
        double a = dotProduct(vec);
        return Common._Equal(a, 1) || Common._Equal(a, -1);
    }
    public bool perpendicular(UnitVector3d vec) {
        double a = dotProduct(vec);
        return _Equal(a, 0);
    }
    public string getStr() {
        return asVector().getStr();
    }
    /// <summary>
    /// These are readonly struct fields, so mutating methods called on them act on a copy and the
    /// axes keep their values.
    /// </summary>
    public static readonly UnitVector3d kXAxis = new UnitVector3d(1,0,0);
    public static readonly UnitVector3d kYAxis = new UnitVector3d(0,1,0);
    public static readonly UnitVector3d kZAxis = new UnitVector3d(0,0,1);

    /// <summary>
    /// Scans the list linearly with the Common3d._Equal tolerance. An empty list returns false.
    /// </summary>
    public static bool Find(List<UnitVector3d> pts,UnitVector3d ptTarget) {
        foreach(UnitVector3d pobj in pts) {
            if(Common3d._Equal(pobj,ptTarget))
                return true;
        }
        return false;
    }
    public override string ToString() {
        return Common3d.toString(this);
    }
    /// <summary>
    /// Builds an element named after the type, with the components as text in its xyz attribute.
    /// </summary>
    public XElement getXElemnt() {
        XElement t = new XElement(this.GetType().Name);
        t.SetAttributeValue("xyz",Common3d.toString(this));
        return t;
    }
    public static List<UnitVector3d> _COPY(List<UnitVector3d> vecs) {
        List<UnitVector3d> _result = new List<UnitVector3d>();
        foreach(UnitVector3d _v in vecs) {
            _result.Add(new UnitVector3d(_v));
        }
        return _result;
    }
}
}
