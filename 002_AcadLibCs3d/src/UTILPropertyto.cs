/*
 * Provides Windows Forms property-grid helpers and the mutable 2D and 3D vector structs that the
 * geometry code uses. A generic TypeConverter gives a drop-down list for any property whose type
 * derives from UTILPropertyListValue: it finds the matching property on the edited object by
 * reflection and reads or sets its selected entry. A UITypeEditor edits text in a multi-line box
 * inside a drop-down. Vector2d and Vector3d offer operators, tolerance-based equality, matrix and
 * rotation transforms, and a string round trip through parse and ToString, which their
 * ITypeConverterValue methods use. Their mutating methods change the struct in place and return a
 * copy of it, so a chained call acts on that copy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Xml.Linq;

namespace AcadLibCs3d
{
    /// <summary>
    /// _T must be the class of the object the grid is editing (context.Instance). The property
    /// being edited is found by matching its name to the descriptor's name without regard to case.
    /// </summary>
    public class UTILPropertyListValueConverter<_T> : TypeConverter where _T : class, new()
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // When the edited object is not a _T, the cast gives null and the base converter's
            // behaviour is used instead.
            _T _this = context.Instance as _T;

            if (_this != null)
            {
                foreach (System.Reflection.PropertyInfo property in typeof(_T).GetProperties())
                {
                    // IsSubclassOf is false for the type itself, so only properties whose declared
                    // type derives from UTILPropertyListValue match, not ones declared as
                    // UTILPropertyListValue.
                    if (property.PropertyType.IsSubclassOf(typeof(UTILPropertyListValue)) && property.Name.ToLower() == context.PropertyDescriptor.Name.ToLower())
                    {
                        // The property's current value must be a non-null UTILPropertyListValue,
                        // because its Items fill the drop-down.
                        return new StandardValuesCollection((property.GetValue(_this) as UTILPropertyListValue).Items);
                    }
                }
            }
            return base.GetStandardValues(context);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture,
                                           object value)
        {
            _T _this = context.Instance as _T;
            if (_this != null)
            {
                foreach (System.Reflection.PropertyInfo property in typeof(_T).GetProperties())
                {
                    if (property.PropertyType.IsSubclassOf(typeof(UTILPropertyListValue)) && property.Name.ToLower() == context.PropertyDescriptor.Name.ToLower())
                    {
                        UTILPropertyListValue v = (property.GetValue(_this) as UTILPropertyListValue);

                        // The text must be one of the entries in Items, as the grid passes back
                        // the chosen or typed text.
                        if (v.Items.Contains(value.ToString()))
                        {
                            // The choice is written into the object the property already holds,
                            // and that same object is returned, so the grid assigns it back
                            // unchanged apart from the selection.
                            v.SelectedValue = value.ToString();
                            return v;
                        }
                    }
                }
                // Reached for a _T instance when no property matches or the text is not in Items.
                // The grid then sees the value as rejected, rather than falling back to the base
                // conversion.
                throw new ArgumentOutOfRangeException();
            }
            return base.ConvertFrom(context, culture, value);
        }
        /// <summary>
        /// String input is accepted so that ConvertFrom above can receive text picked from the list
        /// or typed in.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }
            return base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertTo(ITypeDescriptorContext context,
                                         System.Globalization.CultureInfo culture, object value, Type destinationType)
        {

            // Only the selected entry is shown as the property's text, which is what keeps the
            // grid cell and the drop-down in step.
            if (destinationType == typeof(string) && value is UTILPropertyListValue)
            {
                return (value as UTILPropertyListValue).SelectedValue;

            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
    /// <summary>
    /// Shows string properties in a resizable multi-line text box that opens below the grid cell
    /// instead of in a single-line cell.
    /// </summary>
    public class UTILPropertyMultiLineTextEditor : UITypeEditor
    {
        /// <summary>
        /// Holds the editor service fetched in the most recent EditValue call. It is stored in the
        /// editor object, not passed around.
        /// </summary>
        IWindowsFormsEditorService _editorService;

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // drop down is required for showing editor
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context,
            IServiceProvider provider, object value)
        {
            // get the editor service
            _editorService = (IWindowsFormsEditorService)provider.GetService(
                typeof(IWindowsFormsEditorService));

            // create a new instance of the TextBox control class we'll use as the editor
            TextBox editBox = new TextBox();
            // Multiline with a vertical scroll bar lets long text fit the fixed 250 by 150 pixel
            // box.
            editBox.Multiline = true;
            editBox.ScrollBars = ScrollBars.Vertical;
            editBox.Width = 250;
            editBox.Height = 150;
            editBox.BorderStyle = BorderStyle.None;
            // With AcceptsReturn, Enter inserts a line break in the box instead of being handled
            // as a dialog key.
            editBox.AcceptsReturn = true;

            // set the box's initial value to the object's current value
            editBox.Text = value as string;

            // show the editor
            _editorService.DropDownControl(editBox);

            // return the value of the TextBox, which is disposed once it is read
            string text = editBox.Text;
            editBox.Dispose();
            return text;
        }
    }

 
    /// <summary>
    /// A mutable two-component vector. The public x and y fields hold the data, and the X and Y
    /// properties wrap them so the property grid shows them as "x" and "y".
    /// </summary>
    [TypeConverter(typeof(TypeConverterValue<Vector2d>))]
    public struct Vector2d : ITypeConverterValue
    {
        /// <summary>
        /// Despite its name, kIdentity is the zero vector (0, 0).
        /// </summary>
        public static readonly Vector2d kIdentity = new Vector2d(0.0, 0.0);
        public static readonly Vector2d kXAxis = new Vector2d(1, 0);
        public static readonly Vector2d kYAxis = new Vector2d(0, 1);

        [DisplayName("x")]
        public double X { get => x; set => x = value; }
        [DisplayName("y")]
        public double Y { get => y; set => y = value; }
        public double x, y;

        public double this[int i]
        {
            get
            {
                // Only indices 0 and 1 are valid. Any other index trips the assertion and reads as
                // 0, while the setter ignores it.
                if (i == 0) return x; if (i == 1) return y;

                Diagnostics._ASSERT(false, "");
                return 0;
            }
            set
            {
                if (i == 0) x = value; if (i == 1) y = value;
            }
        }

        public void ITypeConverterValue_SetValue(string str)
        {
            // Assigning to this replaces both components with the parsed value.
            this = Vector2d.parse(str);
        }

        public string ITypeConverterValue_ToString()
        {
            return ToString();
        }


        public static Vector2d operator *(Vector2d ImpliedObject, double scl) { return new Vector2d(ImpliedObject.x * scl, ImpliedObject.y * scl); }
        public static Vector2d operator /(Vector2d ImpliedObject, double scl) { return new Vector2d(ImpliedObject.x / scl, ImpliedObject.y / scl); }
        public static Vector2d operator +(Vector2d ImpliedObject, Vector2d vec) { return new Vector2d(ImpliedObject.x + vec.x, ImpliedObject.y + vec.y); }
        public static Vector2d operator -(Vector2d ImpliedObject, Vector2d vec) { return new Vector2d(ImpliedObject.x - vec.x, ImpliedObject.y - vec.y); }
        public static Vector2d operator +(Vector2d ImpliedObject, UnitVector2d vec) { return new Vector2d(ImpliedObject.x + vec.x, ImpliedObject.y + vec.y); }
        public static Vector2d operator -(Vector2d ImpliedObject, UnitVector2d vec) { return new Vector2d(ImpliedObject.x - vec.x, ImpliedObject.y - vec.y); }
        public static Vector2d operator -(Vector2d ImpliedObject) { return new Vector2d(-ImpliedObject.x, -ImpliedObject.y); }
        public static bool operator ==(Vector2d ImpliedObject, Vector2d vec) { return ImpliedObject.isEqualTo(vec); }
        public static bool operator !=(Vector2d ImpliedObject, Vector2d vec) { return !(ImpliedObject == vec); }

        public Vector2d perpVector() { return new Vector2d(-y, x); }
        /// <summary>
        /// The vector is lifted to 3D with z = 0 and passed to Common3d.GetAngle with the Z axis as
        /// normal and the X axis as reference, using the ZERO_TO_2PI range.
        /// </summary>
        public double angle()
        {
            Vector3d v = new Vector3d(x, y);

            return Common3d.GetAngle(Vector3d.kZAxis, Vector3d.kXAxis, v, ANGLERANGE.ZERO_TO_2PI);

        }
        /// <summary>
        /// The input is copied first, so vec itself stays unchanged. The product is then stored in
        /// this.
        /// </summary>
        public Vector2d setToProduct(Matrix2d mat, Vector2d vec)
        {
            Vector2d v = new Vector2d(vec);
            v.transformBy(mat);
            x = v.x; y = v.y;
            return this;

        }
        public Vector2d setToProduct(Vector2d vec, double scl)
        {
            x = vec.x * scl;
            y = vec.y * scl;
            return this;
        }
        /// <summary>
        /// The matrix is used as a 2D affine transform: rows 0 and 1 give the new x and y, column 2
        /// adds a translation, and row 2 is ignored. For example, rows (1,0,5) and (0,1,2) map
        /// (1,1) to (6,3).
        /// </summary>
        public Vector2d transformBy(Matrix2d leftSide)
        {
            Diagnostics._ASSERT(!IsNan(), "");
            double xNew = leftSide.entry[0][0] * x + leftSide.entry[0][1] * y + leftSide.entry[0][2];
            double yNew = leftSide.entry[1][0] * x + leftSide.entry[1][1] * y + leftSide.entry[1][2];
            x = xNew; y = yNew;
            return this;
        }
        /// <summary>
        /// The rotation is done in 3D about the Z axis and the z result is dropped, so the sign
        /// convention is that of Vector3d.rotateBy.
        /// </summary>
        public Vector2d rotateBy(double angle)
        {
            Vector3d v = new Vector3d(x, y, 0);
            v.rotateBy(angle, Vector3d.kZAxis);
            x = v.x; y = v.y;
            return this;
        }
        public Vector2d negate() { x = -x; y = -y; return this; }
        public Vector2d normalize()
        {
            // The reciprocal length is computed once and then multiplied in. For (3,4), len is 0.2
            // and the result is (0.6, 0.8). A zero vector gives 1/0 = infinity and 0 times
            // infinity = NaN, which trips the assertion.
            double len = 1.0 / Math.Sqrt(x * x + y * y);
            x *= len;
            y *= len;
            Diagnostics._ASSERT(!IsNan(), "");
            return this;
        }
        /// <summary>
        /// Normalises a copy, so this vector keeps its length.
        /// </summary>
        public UnitVector2d normal()
        {
            Vector2d normalised = new Vector2d(this);
            normalised.normalize();
            return new UnitVector2d(normalised.x, normalised.y);
        }
        public double length() { return Math.Sqrt(x * x + y * y); }
        [Browsable(false)]
        public double Length { get => length(); }

        public double dotProduct(Vector2d vec) { return x * vec.x + y * vec.y; }
        /// <summary>
        /// The 2D cross product is the z component of the 3D one. (1,0)×(0,1) = 1, so it is
        /// positive when vec lies counterclockwise from this.
        /// </summary>
        public double crossProduct(Vector2d vec) { return x * vec.y - y * vec.x; }

        public static double dotProduct(Vector2d a, Vector2d b) { return a.dotProduct(b); }
        public static double crossProduct(Vector2d a, Vector2d b) { return a.crossProduct(b); }

        public bool IsNan() { if (Common.IsNan(x) || Common.IsNan(y)) return true; else return false; }
        /// <summary>
        /// Two vectors are equal when the distance between them is strictly less than the
        /// configured tolerance. The == and != operators use this test, so equality is approximate
        /// and not transitive.
        /// </summary>
        public bool isEqualTo(Vector2d vec)
        {
            double dx = x - vec.x;
            double dy = y - vec.y;
            if (Math.Sqrt(dx * dx + dy * dy) < MultiThreadInsntace<LibCs3dConfig>.kInstance.tol)
                return true;

            return false;
        }

        public Vector2d(Vector2d a) { x = a.x; y = a.y; }
        public Vector2d(UnitVector2d a) { x = a.x; y = a.y; }
        /// <summary>
        /// With bCheck set, the 3D vector is asserted to have z near zero before z is dropped.
        /// </summary>
        public Vector2d(Vector3d a, bool bCheck = true) { x = a.x; y = a.y; if (bCheck) Diagnostics._ASSERT(Common3d._Equal(a.z, 0.0), ""); }

        /// <summary>
        /// Data must have at least two elements. Any extra elements are ignored.
        /// </summary>
        public Vector2d(double[] Data) { x = Data[0]; y = Data[1]; }

        public Vector2d(double xx, double yy) { x = xx; y = yy; }


        public double[] ToArray() { return new double[] { x, y }; }

        public Vector2d Clone() { return new Vector2d(this); }
        /// <summary>
        /// Copies x and y into a UnitVector2d through its constructor.
        /// </summary>
        public static implicit operator UnitVector2d(Vector2d v) { return new UnitVector2d(v.x, v.y); }
        public Vector2d set(double xx, double yy) { x = xx; y = yy; return this; }
        public Vector2d set(Vector2d a) { x = a.x; y = a.y; return this; }

        /// <summary>
        /// Places x and y in the translation column (entry[0][2] and entry[1][2]) of a new
        /// Matrix2d.
        /// </summary>
        public static implicit operator Matrix2d(Vector2d ImpliedObject) { Matrix2d m = new Matrix2d(); m.entry[0][2] = ImpliedObject.x; m.entry[1][2] = ImpliedObject.y; return m; }

        /// <summary>
        /// Parsing goes through Vector3d.parse, which accepts the 3D text form, and z is asserted
        /// to be zero.
        /// </summary>
        public static Vector2d parse(string str)
        {

            Vector3d vec = Vector3d.parse(str);

            Diagnostics._ASSERT(Common._Equal(vec.z, 0.0), "");

            return new Vector2d(vec.x, vec.y);
        }


        public string getStr() { return Common.toString(this); }
        /// <summary>
        /// A linear scan that uses Common3d._Equal, so a near match within that comparison counts
        /// as found.
        /// </summary>
        public static bool Find(List<Vector2d> pts, Vector2d ptTarget)
        {
            foreach (var item in pts)
            {
                if (Common3d._Equal(item, ptTarget))
                {
                    return true;
                }
            }
            return false;
        }

        public override string ToString()
        {
            return Common3d.toString(this);
        }

        /// <summary>
        /// The element is named after the runtime type, here "Vector2d", and stores the text form
        /// in the "xy" attribute.
        /// </summary>
        public XElement getXElemnt()
        {
            XElement xP = new XElement(this.GetType().Name);

            xP.SetAttributeValue("xy", Common3d.toString(this));
            return xP;
        }
        /// <summary>
        /// Builds a new list, so adding to or removing from it does not affect the input list.
        /// </summary>
        public static List<Vector2d> _COPY(List<Vector2d> vecs)
        {
            List<Vector2d> _new = new List<Vector2d>();
            foreach (var item in vecs)
            {
                _new.Add(new Vector2d(item));
            }
            return _new;
        }
    }
    /// <summary>
    /// The three-component counterpart of Vector2d, with the same mutable-struct and return-a-copy
    /// rules.
    /// </summary>
    [TypeConverter(typeof(TypeConverterValue<Vector3d>))]
    public struct Vector3d : ITypeConverterValue
    {
        /// <summary>
        /// kIdentity is the zero vector (0, 0, 0), not an identity transform.
        /// </summary>
        public static readonly Vector3d kIdentity = new Vector3d(0.0, 0.0, 0.0);
        public static readonly Vector3d kXAxis = new Vector3d(1, 0, 0);
        public static readonly Vector3d kYAxis = new Vector3d(0, 1, 0);
        public static readonly Vector3d kZAxis = new Vector3d(0, 0, 1);


        [DisplayName("x")]
        public double X { get => x; set => x = value; }
        [DisplayName("y")]
        public double Y { get => y; set => y = value; }

        [DisplayName("z")]
        public double Z { get => z; set => z = value; }

        public double x, y, z;

        public double this[int i]
        {
            get
            {
                // Indices 0 to 2 map to x, y and z. Any other index asserts and reads 0, and the
                // setter ignores it.
                if (i == 0) return x; if (i == 1) return y; if (i == 2) return z;

                Diagnostics._ASSERT(false, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                return 0;
            }
            set
            {
                if (i == 0) x = value; if (i == 1) y = value; if (i == 2) z = value;
            }
        }
        public Vector3d(Vector3d a) { x = a.x; y = a.y; z = a.z; }
        public Vector3d(UnitVector3d a) { x = a.x; y = a.y; z = a.z; }
        public Vector3d(Vector2d a) { x = a.x; y = a.y; z = 0; }
        public Vector3d(Vector2d a, double zz) { x = a.x; y = a.y; z = zz; }
        public Vector3d(double xx, double yy) { x = xx; y = yy; z = 0; }
        public Vector3d(double xx, double yy, double zz) { x = xx; y = yy; z = zz; }

        public double[] ToArray() { return new double[] { x, y, z }; }

        /// <summary>
        /// Data needs at least three elements.
        /// </summary>
        public Vector3d(double[] Data) { x = Data[0]; y = Data[1]; z = Data[2]; }


        public static implicit operator UnitVector3d(Vector3d v) { return new UnitVector3d(v.x, v.y, v.z);  }
        public void ITypeConverterValue_SetValue(string str)
        {
            this = Vector3d.parse(str);
        }

        public string ITypeConverterValue_ToString()
        {
            return ToString();
        }
        public Vector3d Clone() { return new Vector3d(this); }
        public Vector3d set(double xx, double yy, double zz) { x = xx; y = yy; z = zz; return this; }
        public Vector3d set(Vector3d a) { x = a.x; y = a.y; z = a.z; return this; }

        public bool IsNan() { if (Common.IsNan(x) || Common.IsNan(y) || Common.IsNan(z)) return true; else return false; }

        /// <summary>
        /// Parsing reuses the Point3d text format and then turns the point into a vector.
        /// </summary>
        public static Vector3d parse(string str)
        {
            Point3d pt = Point3d.parse(str);
            return pt.asVector();
        }
        /// <summary>
        /// Applies the top three rows of a 4×4 affine matrix, including the translation in column
        /// 3. Row 3 is ignored, so no perspective divide is done.
        /// </summary>
        public Vector3d transformBy(Matrix3d leftSide)
        {
            Diagnostics._ASSERT(!IsNan(), System.Reflection.MethodInfo.GetCurrentMethod().Name);
            double xb = leftSide.entry[0][0] * x + leftSide.entry[0][1] * y + leftSide.entry[0][2] * z + leftSide.entry[0][3];
            double yb = leftSide.entry[1][0] * x + leftSide.entry[1][1] * y + leftSide.entry[1][2] * z + leftSide.entry[1][3];
            double zb = leftSide.entry[2][0] * x + leftSide.entry[2][1] * y + leftSide.entry[2][2] * z + leftSide.entry[2][3];

            x = xb; y = yb; z = zb;
            return this;
        }
        /// <summary>
        /// For a general Matrix, a 3×3 applies only the linear part, while a 4×4 also adds column 3
        /// as a translation. Other sizes and non-square shapes are caught only by the assertions.
        /// </summary>
        public Vector3d transformBy(Matrix leftSide)
        {
            uint nRows = leftSide.GetRowCount();
            uint nCols = leftSide.GetColCount();

            Diagnostics._ASSERT(nRows == 3 || nRows == 4, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            Diagnostics._ASSERT(nCols == 3 || nCols == 4, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            Diagnostics._ASSERT(nCols == nRows, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            double xb, yb, zb;
            // The 3×3 case returns early and never reads a fourth column, which that matrix does
            // not have.
            if (nRows == 3)
            {
                xb = leftSide.GetEntry(0, 0) * x +
                          leftSide.GetEntry(0, 1) * y +
                          leftSide.GetEntry(0, 2) * z;
                yb = leftSide.GetEntry(1, 0) * x +
                          leftSide.GetEntry(1, 1) * y +
                          leftSide.GetEntry(1, 2) * z;
                zb = leftSide.GetEntry(2, 0) * x +
                          leftSide.GetEntry(2, 1) * y +
                          leftSide.GetEntry(2, 2) * z;
                x = xb; y = yb; z = zb;

                return this;
            }

            xb = leftSide.GetEntry(0, 0) * x +
                      leftSide.GetEntry(0, 1) * y +
                      leftSide.GetEntry(0, 2) * z +
                      leftSide.GetEntry(0, 3);
            yb = leftSide.GetEntry(1, 0) * x +
                      leftSide.GetEntry(1, 1) * y +
                      leftSide.GetEntry(1, 2) * z +
                      leftSide.GetEntry(1, 3);
            zb = leftSide.GetEntry(2, 0) * x +
                      leftSide.GetEntry(2, 1) * y +
                      leftSide.GetEntry(2, 2) * z +
                      leftSide.GetEntry(2, 3);
            x = xb; y = yb; z = zb;
            return this;
        }



        /// <summary>
        /// Stores the rotated vector that q.rotate returns back into this.
        /// </summary>
        public Vector3d transformBy(Quaternion q)
        {
            @set(q.rotate(this));
            return this;
        }


        /// <summary>
        /// Rotates about axis by splitting the vector into a part parallel to the unit axis, which
        /// is kept, and a perpendicular part scaled by MATH.COS(ang). Subtracting this×axis times
        /// MATH.SIN(ang) is the same as adding axis×this times the sine.
        /// </summary>
        public Vector3d rotateBy(double ang, Vector3d axis)
        {
            // The axis is normalised on a copy, so the caller's axis keeps its length, and the
            // projection uses a true unit vector.
            Vector3d unitAxis = new Vector3d(axis); unitAxis.normalize();
            Vector3d parLeg = unitAxis * this.dotProduct(unitAxis);
            Vector3d perpLeg = this - parLeg;
            perpLeg *= MATH.COS(ang);
            Vector3d kxV = this.crossProduct(unitAxis);
            kxV *= MATH.SIN(ang);
            Vector3d rotVec = parLeg + perpLeg;
            rotVec -= kxV;
            @set(rotVec);
            return this;
        }
        public static Vector3d operator *(Vector3d ImpliedObject, double scl) { return new Vector3d(ImpliedObject.x * scl, ImpliedObject.y * scl, ImpliedObject.z * scl); }
        public Vector3d setToProduct(Matrix3d mat, Vector3d vec)
        {
            Vector3d v = new Vector3d(vec);
            v.transformBy(mat);
            x = v.x; y = v.y; z = v.z;
            return this;
        }
        public Vector3d setToProduct(Vector3d vec, double scl) { x = vec.x * scl; y = vec.y * scl; z = vec.z * scl; return this; }
        public static Vector3d operator /(Vector3d ImpliedObject, double scl) { return new Vector3d(ImpliedObject.x / scl, ImpliedObject.y / scl, ImpliedObject.z / scl); }

        public static Vector3d operator +(Vector3d ImpliedObject, Vector3d vec) { return new Vector3d(ImpliedObject.x + vec.x, ImpliedObject.y + vec.y, ImpliedObject.z + vec.z); }
        public static Vector3d operator -(Vector3d ImpliedObject, Vector3d vec) { return new Vector3d(ImpliedObject.x - vec.x, ImpliedObject.y - vec.y, ImpliedObject.z - vec.z); }
        public static Vector3d operator +(Vector3d ImpliedObject, UnitVector3d vec) { return new Vector3d(ImpliedObject.x + vec.x, ImpliedObject.y + vec.y, ImpliedObject.z + vec.z); }
        public static Vector3d operator -(Vector3d ImpliedObject, UnitVector3d vec) { return new Vector3d(ImpliedObject.x - vec.x, ImpliedObject.y - vec.y, ImpliedObject.z - vec.z); }
        /// <summary>
        /// Writes vec1 + vec2 into this and returns a copy.
        /// </summary>
        public Vector3d setToSum(Vector3d vec1, Vector3d vec2) { @set(vec1 + vec2); return this; }
        public static Vector3d operator -(Vector3d ImpliedObject) { return new Vector3d(-ImpliedObject.x, -ImpliedObject.y, -ImpliedObject.z); }
        public Vector3d negate() { x = -x; y = -y; z = -z; return this; }
        public Vector3d normalize()
        {
            // Same reciprocal-length scheme as the 2D version. A zero vector becomes NaN and trips
            // the assertion.
            double len = 1.0 / Math.Sqrt(x * x + y * y + z * z);
            x *= len;
            y *= len;
            z *= len;
            Diagnostics._ASSERT(!IsNan(), System.Reflection.MethodInfo.GetCurrentMethod().Name);
            return this;
        }
        public UnitVector3d normal()
        {
            Vector3d normalised = new Vector3d(this);
            normalised.normalize();
            return new UnitVector3d(normalised.x, normalised.y, normalised.z);
        }

        public double length() { return Math.Sqrt(x * x + y * y + z * z); }

        [Browsable(false)]
        public double Length { get => length(); }

        /// <summary>
        /// The squared length avoids the square root, which is enough for comparing lengths.
        /// </summary>
        public double lengthSqrd() { return x * x + y * y + z * z; }

        public double dotProduct(Vector3d vec) { return x * vec.x + y * vec.y + z * vec.z; }
        /// <summary>
        /// Standard right-handed cross product. For example, (1,0,0)×(0,1,0) = (0,0,1).
        /// </summary>
        public Vector3d crossProduct(Vector3d vec)
        {
            return
              new Vector3d { x = (y * vec.z) - (z * vec.y), y = (z * vec.x) - (x * vec.z), z = (x * vec.y) - (y * vec.x) };
        }

        public static double dotProduct(Vector3d a, Vector3d b) { return a.dotProduct(b); }
        public static Vector3d crossProduct(Vector3d a, Vector3d b) { return a.crossProduct(b); }

        public static bool operator ==(Vector3d ImpliedObject, Vector3d vec) { return ImpliedObject.isEqualTo(vec); }
        public static bool operator !=(Vector3d ImpliedObject, Vector3d vec) { return !(ImpliedObject == vec); }
        /// <summary>
        /// Equality is delegated to Common._Equal, so == and != follow whatever tolerance rule it
        /// uses.
        /// </summary>
        public bool isEqualTo(Vector3d vec) { return Common._Equal(this, vec); }

        /// <summary>
        /// Converts the vector into a pure translation: an identity matrix with x, y and z in
        /// column 3. For example, (1,2,3) becomes a shift by (1,2,3).
        /// </summary>
        public static implicit operator Matrix3d(Vector3d ImpliedObject)
        {
            Matrix3d m = new Matrix3d();
            m.setIdentity();
            m.entry[0][3] = ImpliedObject.x;
            m.entry[1][3] = ImpliedObject.y;
            m.entry[2][3] = ImpliedObject.z;
            return m;
        }



        public string getStr() { return Common.toString(this); }


        /// <summary>
        /// The determinant of the 3×3 matrix whose rows are v1, v2 and v3 equals v1·(v2×v3). With
        /// the unit X, Y and Z axes as rows it is the identity determinant, 1.
        /// </summary>
        public static double ScalarTripleProduct(Vector3d v1, Vector3d v2, Vector3d v3)
        {
            Matrix m = new Matrix(3, 3);
            m.Entry(0, 0, v1.x);
            m.Entry(0, 1, v1.y);
            m.Entry(0, 2, v1.z);
            m.Entry(1, 0, v2.x);
            m.Entry(1, 1, v2.y);
            m.Entry(1, 2, v2.z);
            m.Entry(2, 0, v3.x);
            m.Entry(2, 1, v3.y);
            m.Entry(2, 2, v3.z);

            return m.det();
        }

        /// <summary>
        /// Computes v1×(v2×v3), with the inner cross product evaluated first.
        /// </summary>
        public static Vector3d VectorTripleProduct(Vector3d v1, Vector3d v2, Vector3d v3)
        {
            Vector3d tmp1 = v2.crossProduct(v3);
            Vector3d tmp2 = v1.crossProduct(tmp1);

            return tmp2;
        }

        /// <summary>
        /// A linear scan that reports a match using Common3d._Equal.
        /// </summary>
        public static bool Find(List<Vector3d> pts, Vector3d ptTarget)
        {
            foreach (var item in pts)
            {
                if (Common3d._Equal(item, ptTarget))
                {
                    return true;
                }
            }
            return false;
        }

        public override string ToString()
        {
            return Common3d.toString(this);
        }

        /// <summary>
        /// The element is named after the runtime type and stores the text form in the "xyz"
        /// attribute.
        /// </summary>
        public XElement getXElemnt()
        {
            XElement xP = new XElement(this.GetType().Name);

            xP.SetAttributeValue("xyz", Common3d.toString(this));
            return xP;
        }
        public static List<Vector3d> _COPY(List<Vector3d> vecs)
        {
            List<Vector3d> _new = new List<Vector3d>();
            foreach (var item in vecs)
            {
                _new.Add(new Vector3d(item));
            }
            return _new;
        }
    }

    /// <summary>
    /// Wraps a single Point3d and exposes its coordinates as X, Y and Z. ExpandableObjectConverter
    /// lets the grid expand the vertex into those three editable fields.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Vertex : Curve3d
    {
        Point3d pt = default;

        public double X { get => pt.x; set => pt.x = value; }
        public double Y { get => pt.y; set => pt.y = value; }
        public double Z { get => pt.z; set => pt.z = value; }

        public Vertex(Point3d _pt)
        {
            pt = _pt;
        }
        public override string ToString()
        {
            return Common3d.toString(pt);
        }
    }
    /// <summary>
    /// kZeroToTwoPi is an alias of ZERO_TO_2PI, both 0. MINUSPI_TO_PI is 1 and kZeroToPi is 2.
    /// </summary>
    public enum ANGLERANGE : int { ZERO_TO_2PI = 0, MINUSPI_TO_PI, kZeroToPi, kZeroToTwoPi = ZERO_TO_2PI };

    public enum BORDER_
    {

        BORDER_EXCLUDE = 0, BORDER_INCLUDE = 1
    }

    /// <summary>
    /// Each value is the column-major index of a 3×3 matrix element: _Mrc = c*3 + r. For example,
    /// _M12 = 2*3 + 1 = 7.
    /// </summary>
    public enum EGLMATRIX2D
    {
        _M00 = 0, _M10 = 1, _M20 = 2, _M01 = 3, _M11 = 4, _M21 = 5, _M02 = 6, _M12 = 7, _M22 = 8
    }

    /// <summary>
    /// Column-major indices for a 4×4 matrix: _Mrc = c*4 + r. For example, _M23 = 3*4 + 2 = 14.
    /// </summary>
    public enum EGLMATRIX3D
    {
        _M00 = 0, _M10 = 1, _M20 = 2, _M30 = 3, _M01 = 4, _M11 = 5, _M21 = 6, _M31 = 7, _M02 = 8, _M12 = 9, _M22 = 10, _M32 = 11, _M03 = 12, _M13 = 13, _M23 = 14, _M33 = 15
    }
    /// <summary>
    /// Lets a value type be set from text and written back as text. Vector2d and Vector3d implement
    /// it through parse and ToString.
    /// </summary>
    public interface ITypeConverterValue { void ITypeConverterValue_SetValue(string str); string ITypeConverterValue_ToString(); }

}
