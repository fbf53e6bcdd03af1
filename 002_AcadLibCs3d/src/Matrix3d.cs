/*
 * Represents a 4×4 affine transform stored row by row in entry. Columns 0–2 hold the X, Y and Z
 * axes, column 3 holds the origin, and the bottom row is 0,0,0,1 whenever setCoordSystem builds
 * the matrix. Constructors and setters fill these columns from axes (setCoordSystem, which also
 * calls Common3d.CheckMatrix), from a 2D matrix, or from 16-element column-major arrays
 * (setGLMatrix). The getters read the same columns back. Product, inverse and transpose return
 * fresh matrices, and their in-place forms copy the result in through set. Text enters through
 * parse and leaves through ToString, and the type-converter hooks route through both.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.Eventing.Reader;
using System.Drawing.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace AcadLibCs3d
{
    /// <summary>
    /// Values live in the mutable public entry array, so most setters return this for chaining,
    /// while inverse, transpose and the product allocate new matrices. The type converter attribute
    /// and the ITypeConverterObject members let component-model code edit a matrix as text.
    /// </summary>
    [TypeConverterAttribute(typeof(TypeConverterObject<Matrix3d>))]
    public class Matrix3d : ITypeConverterObject
    {

        /// <summary>
        /// Origin maps to column 3 of entry, so setting it changes only the translation and leaves
        /// the three axis columns untouched.
        /// </summary>
        public Point3d Origin
        {
            get => this.getOrigin();
            set => this.setOrigin(value);
        }

        public Vector3d XAxis
        {
            get => this.getXAxis();
            // Rebuilds the frame around the current Z axis. The new X is normalized and Y is
            // derived from it, so any previous Y direction is discarded. The origin is kept.
            set
            {
                var axis_z = this.getZAxis();
                var axis_x = value.normalize();
                var axis_y = axis_x;
                // axis_y starts from the new X direction and is turned about the current Z axis;
                // the literal is π/2 radians.
                axis_y.rotateBy(+1.5707963267948966, axis_z);

                // setCoordSystem rewrites all three axis columns, the origin column and the bottom
                // row in one step.
                this.setCoordSystem(this.getOrigin(), axis_x, axis_y, axis_z);
            }
        }
        public Vector3d YAxis
        {
            get => this.getYAxis();
            // Mirror of the XAxis setter: Y comes from the value, X is derived by turning Y by
            // −π/2 radians about the current Z, and Z and the origin are kept.
            set
            {
                var axis_z = this.getZAxis();
                var axis_y = value.normalize();
                var axis_x = axis_y;
                axis_x.rotateBy(-1.5707963267948966, axis_z);

                this.setCoordSystem(this.getOrigin(), axis_x, axis_y, axis_z);
            }
        }
        public Vector3d ZAxis
        {
            get => this.getZAxis();
            set
            {
                var axis_z = value.normalize();
                // Common3d.CreateXYAxisFromZAxis supplies both in-plane axes, so setting ZAxis
                // replaces the previous X and Y while the origin stays.
                Common3d.CreateXYAxisFromZAxis(axis_z, out var axis_x, out var axis_y);

                this.setCoordSystem(this.getOrigin(), axis_x, axis_y, axis_z);
            }
        }
        /// <summary>
        /// Text input from the type converter. parse builds a full matrix, and its four columns are
        /// copied in through setCoordSystem, which also resets the bottom row to 0,0,0,1. When
        /// parse throws, for example on text its regex does not match, the exception is swallowed
        /// and this matrix keeps its old values.
        /// </summary>
        public void ITypeConverterObject_SetValue(string str)
        {
            try
            {
                var mat = Matrix3d.parse(str);
                this.setCoordSystem(mat.getOrigin(), mat.getXAxis(), mat.getYAxis(), mat.getZAxis());
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Output side of the converter; it returns the same Origin/XAxis/YAxis/ZAxis text as
        /// ToString.
        /// </summary>
        public string ITypeConverterObject_ToString() => this.ToString();


        /// <summary>
        /// Indexed as entry[row][column]: columns 0–2 of rows 0–2 hold the axes, column 3 holds the
        /// translation, and row 3 is the homogeneous row. The field initializer gives each instance
        /// its own four row arrays, so matrices made with the copy constructor or set never share
        /// storage. Browsable(false) keeps the raw array out of property grids, where the Origin
        /// and axis properties appear instead.
        /// </summary>
        [Browsable(false)]
        public double[][] entry = new double[][]
        {
            new double[] { 0.0, 0.0, 0.0, 0.0 },
            new double[] { 0.0, 0.0, 0.0, 0.0 },
            new double[] { 0.0, 0.0, 0.0, 0.0 },
            new double[] { 0.0, 0.0, 0.0, 0.0 }
        };

        /// <summary>
        /// Starts as the identity, so a default matrix leaves every point unchanged.
        /// </summary>
        public Matrix3d()
        {
            this.setIdentity();
            Common3d.CheckMatrix(this);
        }

        /// <summary>
        /// Zeroes all sixteen entries first so no earlier value survives, then writes 1 on the
        /// diagonal. Returns this so calls can be chained.
        /// </summary>
        public Matrix3d setIdentity()
        {
            for (uint i = 0; i < 4; ++i)
                for (uint j = 0; j < 4; ++j)
                    entry[i][j] = 0;

            entry[0][0] = 1;
            entry[1][1] = 1;
            entry[2][2] = 1;
            entry[3][3] = 1;
            return this;
        }

        /// <summary>
        /// Copies the values element by element into this instance's own arrays, so later changes
        /// to either matrix do not affect the other. operator *, inverse, transpose and translation
        /// use it to return independent results.
        /// </summary>
        public Matrix3d(Matrix3d src)
        {
            for (uint i = 0; i < 4; ++i)
                for (uint j = 0; j < 4; ++j)
                    entry[i][j] = src.entry[i][j];
            Common3d.CheckMatrix(this);
        }
        /// <summary>
        /// Each axis goes through normalize before setCoordSystem stores it as a column, but no
        /// orthogonality between the axes is enforced here.
        /// </summary>
        public Matrix3d(Point3d pt, Vector3d xAxis, Vector3d yAxis, Vector3d zAxis)
        {
            xAxis.normalize();
            yAxis.normalize();
            zAxis.normalize();

            this.setCoordSystem(pt, xAxis, yAxis, zAxis);
        }
        /// <summary>
        /// Z is the cross product X × Y of the normalized inputs. Example: X=(1,0,0) and Y=(0,1,0)
        /// give Z=(0,0,1), the identity rotation placed at pt.
        /// </summary>
        public Matrix3d(Point3d pt, Vector3d xAxis, Vector3d yAxis)
        {
            xAxis.normalize();
            yAxis.normalize();

            this.setCoordSystem(pt, xAxis, yAxis, xAxis.crossProduct(yAxis));
        }
        /// <summary>
        /// A pure translation with the world axes. Example: pt (2,3,4) gives entry[0][3]=2,
        /// entry[1][3]=3 and entry[2][3]=4, with an identity 3×3 block.
        /// </summary>
        public Matrix3d(Point3d pt)
        {
            this.setCoordSystem(pt, Vector3d.kXAxis, Vector3d.kYAxis, Vector3d.kZAxis);
        }
        /// <summary>
        /// Delegates to the copy constructor with the plane's matrix, so the result has its own
        /// storage.
        /// </summary>
        public Matrix3d(Plane plane) : this(plane.Matrix3d) { }
        /// <summary>
        /// Lifts a 2D affine matrix into 3D. Its upper-left 2×2 block becomes the XY block, and its
        /// translation column (entry[i][2]) moves to column 3. Z maps to itself with no Z offset,
        /// and the bottom row is forced to 0,0,0,1. Only rows 0 and 1 of mat2 are read. Example: a
        /// 2D translation by (5,7) yields entry[0][3]=5, entry[1][3]=7 and entry[2][3]=0.
        /// </summary>
        public Matrix3d(Matrix2d mat2)
        {
            entry[0][0] = mat2.entry[0][0]; entry[0][1] = mat2.entry[0][1]; entry[0][2] = 0; entry[0][3] = mat2.entry[0][2];
            entry[1][0] = mat2.entry[1][0]; entry[1][1] = mat2.entry[1][1]; entry[1][2] = 0; entry[1][3] = mat2.entry[1][2];
            entry[2][0] = 0.0; entry[2][1] = 0.0; entry[2][2] = 1; entry[2][3] = 0.0;
            entry[3][0] = 0.0; entry[3][1] = 0.0; entry[3][2] = 0; entry[3][3] = 1;
            Common3d.CheckMatrix(this);
        }
        /// <summary>
        /// Expects sixteen values in the column-major order described at setGLMatrix(double[]).
        /// Common3d.CheckMatrix is not called on this path.
        /// </summary>
        public Matrix3d(double[] mat) { setGLMatrix(mat); }
        /// <summary>
        /// Overwrites all sixteen entries from src without calling Common3d.CheckMatrix. invert,
        /// transposeIt and setToTranslation use it to replace this matrix with a freshly computed
        /// one.
        /// </summary>
        public void set(Matrix3d src)
        {
            for (uint i = 0; i < 4; ++i)
                for (uint j = 0; j < 4; ++j)
                    entry[i][j] = src.entry[i][j];
        }

        /// <summary>
        /// Tolerant comparison delegated to Common._Equal; isEqualTo applies it to every entry.
        /// </summary>
        bool _Equal(double a, double b) => Common._Equal(a, b);

        //--------------------------------------------------------------------------------//
        //  @ Matrix3d::operator()()
        //--------------------------------------------------------------------------------//
        /// <summary>
        /// operator ()
        /// </summary>
        /// <param name="i"></param>
        /// <param name="j"></param>
        /// <returns></returns>
        public double this[int i, int j]
        {
            // i is the row and j the column of entry; indices outside 0–3 throw
            // IndexOutOfRangeException from the array access.
            get { return entry[i][j]; }
            set { entry[i][j] = value; }
        }

        /// <summary>
        /// Flattens row by row, so element k is entry[k / 4][k % 4] and the translation lands at
        /// indices 3, 7 and 11. This is the transpose of the getGLMatrix layout, which puts the
        /// translation at 12, 13 and 14.
        /// </summary>
        public double[] ToAcadArray()
        {
            return new double[]
            {
            entry[0][0], entry[0][1],entry[0][2], entry[0][3],
            entry[1][0], entry[1][1],entry[1][2], entry[1][3],
            entry[2][0], entry[2][1],entry[2][2], entry[2][3],
            entry[3][0], entry[3][1],entry[3][2], entry[3][3]
            };
        }

        //--------------------------------------------------------------------------------//
        //  @ Matrix3d::operator*()
        //--------------------------------------------------------------------------------//
        /// <summary>
        /// operator 乗算
        /// </summary>
        /// <param name="ImpliedObject"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static Matrix3d operator *(Matrix3d ImpliedObject, Matrix3d right)
        {
            // Standard matrix product: res[i][j] is the sum over k of left[i][k]·right[k][j]. res
            // starts as a copy of the left operand only to get storage, and all sixteen cells are
            // then overwritten. Every read comes from the operands and every write goes to res, so
            // a*a is computed correctly. With points as column vectors (translation in column 3),
            // A*B applies B first, then A. Example: translation(1,0,0)*translation(0,2,0) has
            // column 3 = (1,2,0).
            Matrix3d res = new Matrix3d(ImpliedObject);

            res.entry[0][0] = ImpliedObject.entry[0][0] * right.entry[0][0] + ImpliedObject.entry[0][1] * right.entry[1][0]
                            + ImpliedObject.entry[0][2] * right.entry[2][0] + ImpliedObject.entry[0][3] * right.entry[3][0];
            res.entry[0][1] = ImpliedObject.entry[0][0] * right.entry[0][1] + ImpliedObject.entry[0][1] * right.entry[1][1]
                            + ImpliedObject.entry[0][2] * right.entry[2][1] + ImpliedObject.entry[0][3] * right.entry[3][1];
            res.entry[0][2] = ImpliedObject.entry[0][0] * right.entry[0][2] + ImpliedObject.entry[0][1] * right.entry[1][2]
                            + ImpliedObject.entry[0][2] * right.entry[2][2] + ImpliedObject.entry[0][3] * right.entry[3][2];
            res.entry[0][3] = ImpliedObject.entry[0][0] * right.entry[0][3] + ImpliedObject.entry[0][1] * right.entry[1][3]
                            + ImpliedObject.entry[0][2] * right.entry[2][3] + ImpliedObject.entry[0][3] * right.entry[3][3];

            res.entry[1][0] = ImpliedObject.entry[1][0] * right.entry[0][0] + ImpliedObject.entry[1][1] * right.entry[1][0]
                            + ImpliedObject.entry[1][2] * right.entry[2][0] + ImpliedObject.entry[1][3] * right.entry[3][0];
            res.entry[1][1] = ImpliedObject.entry[1][0] * right.entry[0][1] + ImpliedObject.entry[1][1] * right.entry[1][1]
                            + ImpliedObject.entry[1][2] * right.entry[2][1] + ImpliedObject.entry[1][3] * right.entry[3][1];
            res.entry[1][2] = ImpliedObject.entry[1][0] * right.entry[0][2] + ImpliedObject.entry[1][1] * right.entry[1][2]
                            + ImpliedObject.entry[1][2] * right.entry[2][2] + ImpliedObject.entry[1][3] * right.entry[3][2];
            res.entry[1][3] = ImpliedObject.entry[1][0] * right.entry[0][3] + ImpliedObject.entry[1][1] * right.entry[1][3]
                            + ImpliedObject.entry[1][2] * right.entry[2][3] + ImpliedObject.entry[1][3] * right.entry[3][3];

            res.entry[2][0] = ImpliedObject.entry[2][0] * right.entry[0][0] + ImpliedObject.entry[2][1] * right.entry[1][0]
                            + ImpliedObject.entry[2][2] * right.entry[2][0] + ImpliedObject.entry[2][3] * right.entry[3][0];
            res.entry[2][1] = ImpliedObject.entry[2][0] * right.entry[0][1] + ImpliedObject.entry[2][1] * right.entry[1][1]
                            + ImpliedObject.entry[2][2] * right.entry[2][1] + ImpliedObject.entry[2][3] * right.entry[3][1];
            res.entry[2][2] = ImpliedObject.entry[2][0] * right.entry[0][2] + ImpliedObject.entry[2][1] * right.entry[1][2]
                            + ImpliedObject.entry[2][2] * right.entry[2][2] + ImpliedObject.entry[2][3] * right.entry[3][2];
            res.entry[2][3] = ImpliedObject.entry[2][0] * right.entry[0][3] + ImpliedObject.entry[2][1] * right.entry[1][3]
                            + ImpliedObject.entry[2][2] * right.entry[2][3] + ImpliedObject.entry[2][3] * right.entry[3][3];

            res.entry[3][0] = ImpliedObject.entry[3][0] * right.entry[0][0] + ImpliedObject.entry[3][1] * right.entry[1][0]
                            + ImpliedObject.entry[3][2] * right.entry[2][0] + ImpliedObject.entry[3][3] * right.entry[3][0];
            res.entry[3][1] = ImpliedObject.entry[3][0] * right.entry[0][1] + ImpliedObject.entry[3][1] * right.entry[1][1]
                            + ImpliedObject.entry[3][2] * right.entry[2][1] + ImpliedObject.entry[3][3] * right.entry[3][1];
            res.entry[3][2] = ImpliedObject.entry[3][0] * right.entry[0][2] + ImpliedObject.entry[3][1] * right.entry[1][2]
                            + ImpliedObject.entry[3][2] * right.entry[2][2] + ImpliedObject.entry[3][3] * right.entry[3][2];
            res.entry[3][3] = ImpliedObject.entry[3][0] * right.entry[0][3] + ImpliedObject.entry[3][1] * right.entry[1][3]
                            + ImpliedObject.entry[3][2] * right.entry[2][3] + ImpliedObject.entry[3][3] * right.entry[3][3];


            return new Matrix3d(res);
        }



        /// <summary>
        /// In-place form. inverse() computes the result into a new matrix, then set copies it over
        /// this, so every original value is read before any is overwritten.
        /// </summary>
        public Matrix3d invert()//thisの逆行列に設定し、その参照を返す  
        {
            set(inverse());
            return this;
        }
        public Matrix3d inverse()//thisの逆行列を返す  
        {
            Matrix3d tmp = new Matrix3d();
            // Inverse by the adjugate: each cell of tmp is the cofactor of the transposed position
            // times 1/det. A singular matrix (det 0) makes det_inv infinite, so the cells become
            // infinities or NaN instead of throwing; IsNan can detect the NaN cells afterwards.
            // Example: for translation(1,2,3) det is 1 and the result has column 3 = (−1,−2,−3).
            double det_inv = 1.0 / det();

            tmp.entry[0][0] = det_inv * (entry[1][1] * entry[2][2] * entry[3][3] + entry[1][2] * entry[2][3] * entry[3][1] + entry[1][3] * entry[2][1] * entry[3][2] - entry[1][1] * entry[2][3] * entry[3][2] - entry[1][2] * entry[2][1] * entry[3][3] - entry[1][3] * entry[2][2] * entry[3][1]);
            tmp.entry[0][1] = det_inv * (entry[0][1] * entry[2][3] * entry[3][2] + entry[0][2] * entry[2][1] * entry[3][3] + entry[0][3] * entry[2][2] * entry[3][1] - entry[0][1] * entry[2][2] * entry[3][3] - entry[0][2] * entry[2][3] * entry[3][1] - entry[0][3] * entry[2][1] * entry[3][2]);
            tmp.entry[0][2] = det_inv * (entry[0][1] * entry[1][2] * entry[3][3] + entry[0][2] * entry[1][3] * entry[3][1] + entry[0][3] * entry[1][1] * entry[3][2] - entry[0][1] * entry[1][3] * entry[3][2] - entry[0][2] * entry[1][1] * entry[3][3] - entry[0][3] * entry[1][2] * entry[3][1]);
            tmp.entry[0][3] = det_inv * (entry[0][1] * entry[1][3] * entry[2][2] + entry[0][2] * entry[1][1] * entry[2][3] + entry[0][3] * entry[1][2] * entry[2][1] - entry[0][1] * entry[1][2] * entry[2][3] - entry[0][2] * entry[1][3] * entry[2][1] - entry[0][3] * entry[1][1] * entry[2][2]);
            tmp.entry[1][0] = det_inv * (entry[1][0] * entry[2][3] * entry[3][2] + entry[1][2] * entry[2][0] * entry[3][3] + entry[1][3] * entry[2][2] * entry[3][0] - entry[1][0] * entry[2][2] * entry[3][3] - entry[1][2] * entry[2][3] * entry[3][0] - entry[1][3] * entry[2][0] * entry[3][2]);
            tmp.entry[1][1] = det_inv * (entry[0][0] * entry[2][2] * entry[3][3] + entry[0][2] * entry[2][3] * entry[3][0] + entry[0][3] * entry[2][0] * entry[3][2] - entry[0][0] * entry[2][3] * entry[3][2] - entry[0][2] * entry[2][0] * entry[3][3] - entry[0][3] * entry[2][2] * entry[3][0]);
            tmp.entry[1][2] = det_inv * (entry[0][0] * entry[1][3] * entry[3][2] + entry[0][2] * entry[1][0] * entry[3][3] + entry[0][3] * entry[1][2] * entry[3][0] - entry[0][0] * entry[1][2] * entry[3][3] - entry[0][2] * entry[1][3] * entry[3][0] - entry[0][3] * entry[1][0] * entry[3][2]);
            tmp.entry[1][3] = det_inv * (entry[0][0] * entry[1][2] * entry[2][3] + entry[0][2] * entry[1][3] * entry[2][0] + entry[0][3] * entry[1][0] * entry[2][2] - entry[0][0] * entry[1][3] * entry[2][2] - entry[0][2] * entry[1][0] * entry[2][3] - entry[0][3] * entry[1][2] * entry[2][0]);
            tmp.entry[2][0] = det_inv * (entry[1][0] * entry[2][1] * entry[3][3] + entry[1][1] * entry[2][3] * entry[3][0] + entry[1][3] * entry[2][0] * entry[3][1] - entry[1][0] * entry[2][3] * entry[3][1] - entry[1][1] * entry[2][0] * entry[3][3] - entry[1][3] * entry[2][1] * entry[3][0]);
            tmp.entry[2][1] = det_inv * (entry[0][0] * entry[2][3] * entry[3][1] + entry[0][1] * entry[2][0] * entry[3][3] + entry[0][3] * entry[2][1] * entry[3][0] - entry[0][0] * entry[2][1] * entry[3][3] - entry[0][1] * entry[2][3] * entry[3][0] - entry[0][3] * entry[2][0] * entry[3][1]);
            tmp.entry[2][2] = det_inv * (entry[0][0] * entry[1][1] * entry[3][3] + entry[0][1] * entry[1][3] * entry[3][0] + entry[0][3] * entry[1][0] * entry[3][1] - entry[0][0] * entry[1][3] * entry[3][1] - entry[0][1] * entry[1][0] * entry[3][3] - entry[0][3] * entry[1][1] * entry[3][0]);
            tmp.entry[2][3] = det_inv * (entry[0][0] * entry[1][3] * entry[2][1] + entry[0][1] * entry[1][0] * entry[2][3] + entry[0][3] * entry[1][1] * entry[2][0] - entry[0][0] * entry[1][1] * entry[2][3] - entry[0][1] * entry[1][3] * entry[2][0] - entry[0][3] * entry[1][0] * entry[2][1]);
            tmp.entry[3][0] = det_inv * (entry[1][0] * entry[2][2] * entry[3][1] + entry[1][1] * entry[2][0] * entry[3][2] + entry[1][2] * entry[2][1] * entry[3][0] - entry[1][0] * entry[2][1] * entry[3][2] - entry[1][1] * entry[2][2] * entry[3][0] - entry[1][2] * entry[2][0] * entry[3][1]);
            tmp.entry[3][1] = det_inv * (entry[0][0] * entry[2][1] * entry[3][2] + entry[0][1] * entry[2][2] * entry[3][0] + entry[0][2] * entry[2][0] * entry[3][1] - entry[0][0] * entry[2][2] * entry[3][1] - entry[0][1] * entry[2][0] * entry[3][2] - entry[0][2] * entry[2][1] * entry[3][0]);
            tmp.entry[3][2] = det_inv * (entry[0][0] * entry[1][2] * entry[3][1] + entry[0][1] * entry[1][0] * entry[3][2] + entry[0][2] * entry[1][1] * entry[3][0] - entry[0][0] * entry[1][1] * entry[3][2] - entry[0][1] * entry[1][2] * entry[3][0] - entry[0][2] * entry[1][0] * entry[3][1]);
            tmp.entry[3][3] = det_inv * (entry[0][0] * entry[1][1] * entry[2][2] + entry[0][1] * entry[1][2] * entry[2][0] + entry[0][2] * entry[1][0] * entry[2][1] - entry[0][0] * entry[1][2] * entry[2][1] - entry[0][1] * entry[1][0] * entry[2][2] - entry[0][2] * entry[1][1] * entry[2][0]);
            return new Matrix3d(tmp);
        }
        /// <summary>
        /// In-place transpose through set, following the same pattern as invert.
        /// </summary>
        public Matrix3d transposeIt()//thisの転置行列に設定し、その参照を返す  
        {
            set(transpose());
            return this;
        }
        /// <summary>
        /// Builds tmp with rows and columns swapped (tmp[j][i] = entry[i][j]). The translation
        /// column therefore moves into the bottom row. For an orthonormal axis block with no
        /// translation, the result equals the inverse.
        /// </summary>
        public Matrix3d transpose()//thisの転置行列を返す  
        {
            Matrix3d tmp = new Matrix3d();
            tmp.entry[0][0] = this.entry[0][0]; tmp.entry[1][0] = entry[0][1]; tmp.entry[2][0] = entry[0][2]; tmp.entry[3][0] = entry[0][3];
            tmp.entry[0][1] = this.entry[1][0]; tmp.entry[1][1] = entry[1][1]; tmp.entry[2][1] = entry[1][2]; tmp.entry[3][1] = entry[1][3];
            tmp.entry[0][2] = this.entry[2][0]; tmp.entry[1][2] = entry[2][1]; tmp.entry[2][2] = entry[2][2]; tmp.entry[3][2] = entry[2][3];
            tmp.entry[0][3] = this.entry[3][0]; tmp.entry[1][3] = entry[3][1]; tmp.entry[2][3] = entry[3][2]; tmp.entry[3][3] = entry[3][3];
            return new Matrix3d(tmp);
        }

        /// <summary>
        /// True only when all sixteen pairs match within Common._Equal's tolerance; stops at the
        /// first mismatch. A null mat throws on its entry access.
        /// </summary>
        public bool isEqualTo(Matrix3d mat)
        {
            for (uint i = 0; i < 4; ++i)
                for (uint j = 0; j < 4; ++j)
                    if (!_Equal(entry[i][j], mat.entry[i][j])) return false;
            return true;
        }


        //--------------------------------------------------------------------------------//
        //  @ Matrix3d::det()
        //--------------------------------------------------------------------------------//
        /// <summary>
        /// thisの行列式を返す
        /// </summary>
        /// <returns></returns>
        public double det()
        {
            // Full 24-term Leibniz expansion over all four rows, so it also holds when the bottom
            // row is not 0,0,0,1. When the bottom row is 0,0,0,1, only the last six terms survive
            // and the result equals the determinant of the 3×3 axis block. Examples: the identity
            // gives 1, and a uniform scale by 2 gives 8.
            return entry[0][3] * entry[1][2] * entry[2][1] * entry[3][0]
                - entry[0][2] * entry[1][3] * entry[2][1] * entry[3][0]
                - entry[0][3] * entry[1][1] * entry[2][2] * entry[3][0]
                + entry[0][1] * entry[1][3] * entry[2][2] * entry[3][0]
                + entry[0][2] * entry[1][1] * entry[2][3] * entry[3][0]
                - entry[0][1] * entry[1][2] * entry[2][3] * entry[3][0]

                - entry[0][3] * entry[1][2] * entry[2][0] * entry[3][1]
                + entry[0][2] * entry[1][3] * entry[2][0] * entry[3][1]
                + entry[0][3] * entry[1][0] * entry[2][2] * entry[3][1]
                - entry[0][0] * entry[1][3] * entry[2][2] * entry[3][1]
                - entry[0][2] * entry[1][0] * entry[2][3] * entry[3][1]
                + entry[0][0] * entry[1][2] * entry[2][3] * entry[3][1]

                + entry[0][3] * entry[1][1] * entry[2][0] * entry[3][2]
                - entry[0][1] * entry[1][3] * entry[2][0] * entry[3][2]
                - entry[0][3] * entry[1][0] * entry[2][1] * entry[3][2]
                + entry[0][0] * entry[1][3] * entry[2][1] * entry[3][2]
                + entry[0][1] * entry[1][0] * entry[2][3] * entry[3][2]
                - entry[0][0] * entry[1][1] * entry[2][3] * entry[3][2]

                - entry[0][2] * entry[1][1] * entry[2][0] * entry[3][3]
                + entry[0][1] * entry[1][2] * entry[2][0] * entry[3][3]
                + entry[0][2] * entry[1][0] * entry[2][1] * entry[3][3]
                - entry[0][0] * entry[1][2] * entry[2][1] * entry[3][3]
                - entry[0][1] * entry[1][0] * entry[2][2] * entry[3][3]
                + entry[0][0] * entry[1][1] * entry[2][2] * entry[3][3];
        }

        //--------------------------------------------------------------------------------//
        //  @ Matrix3d::setTranslation()
        //--------------------------------------------------------------------------------//
        public Matrix3d setTranslation(Vector3d vec)
        {
            // Writes only column 3 and leaves the axes intact. setToTranslation instead resets the
            // whole matrix. setOrigin performs the same write from a Point3d.
            entry[0][3] = vec.x;
            entry[1][3] = vec.y;
            entry[2][3] = vec.z;
            return this;
        }
        //--------------------------------------------------------------------------------//
        //  @ Matrix3d::translation()
        //--------------------------------------------------------------------------------//
        public Vector3d translation()
        {
            // Reads column 3 as a vector; entry[3][3] is not divided out.
            return new Vector3d(entry[0][3], entry[1][3], entry[2][3]);
        }

        //--------------------------------------------------------------------------------//
        //  @ Matrix3d::setOrigin()
        //--------------------------------------------------------------------------------//
        public Matrix3d setOrigin(Point3d origin)
        {
            entry[0][3] = origin.x;
            entry[1][3] = origin.y;
            entry[2][3] = origin.z;

            return this;
        }

        //--------------------------------------------------------------------------------//
        //  @ Matrix3d::translate()
        //--------------------------------------------------------------------------------//
        public Matrix3d translate(Vector3d v)
        {
            // Adds to column 3 in world terms, independent of the axes. Example: entry[0][3]=5
            // translated by (1,0,0) becomes 6 even if the X axis is rotated.
            entry[0][3] += v.x;
            entry[1][3] += v.y;
            entry[2][3] += v.z;

            return this;
        }

        //--------------------------------------------------------------------------------//
        //  @ Matrix3d::setCoordSystem()
        //--------------------------------------------------------------------------------//
        public Matrix3d setCoordSystem(Point3d origin, Vector3d xAxis, Vector3d yAxis, Vector3d zAxis)
        {
            // Axes become columns 0, 1 and 2 and the origin becomes column 3. Under the
            // column-vector product, a local point (x,y,z) maps to origin + x·X + y·Y + z·Z. The
            // axes are stored exactly as given; normalizing them is left to the constructors and
            // property setters that call this.
            entry[0][0] = xAxis.x; entry[1][0] = xAxis.y; entry[2][0] = xAxis.z; entry[0][1] = yAxis.x; entry[1][1] = yAxis.y; entry[2][1] = yAxis.z; entry[0][2] = zAxis.x; entry[1][2] = zAxis.y;
            entry[2][2] = zAxis.z;
            entry[0][3] = origin.x; entry[1][3] = origin.y; entry[2][3] = origin.z;
            // Resetting the bottom row keeps the result affine even if entry previously held
            // projective values, for example from setGLMatrix.
            entry[3][0] = 0.0; entry[3][1] = 0.0; entry[3][2] = 0.0; entry[3][3] = 1.0;

            Common3d.CheckMatrix(this);

            return this;
        }
        //--------------------------------------------------------------------------------//
        //  @ Matrix3d::getCoordSystem()
        //--------------------------------------------------------------------------------//
        public void getCoordSystem(out Point3d origin, out Vector3d xAxis, out Vector3d yAxis, out Vector3d zAxis)
        {
            // Each out parameter is given a fresh value before its fields are filled from the
            // columns, reversing setCoordSystem. The bottom row is not reported.
            origin = new Point3d(); xAxis = new Vector3d(); yAxis = new Vector3d(); zAxis = new Vector3d();
            xAxis.x = entry[0][0]; xAxis.y = entry[1][0]; xAxis.z = entry[2][0]; yAxis.x = entry[0][1]; yAxis.y = entry[1][1]; yAxis.z = entry[2][1]; zAxis.x = entry[0][2]; zAxis.y = entry[1][2]; zAxis.z = entry[2][2];
            origin.x = entry[0][3]; origin.y = entry[1][3]; origin.z = entry[2][3];
        }

        //--------------------------------------------------------------------------------//
        //  @ Matrix3d::getCoordSystem()
        //--------------------------------------------------------------------------------//
        public void getCoordSystem(ref Point3d origin)
        {
            // Only the three coordinates of origin are written, from column 3.
            origin.x = entry[0][3]; origin.y = entry[1][3]; origin.z = entry[2][3];
        }
        //--------------------------------------------------------------------------------//
        //  @ Matrix3d::getOrigin()
        //--------------------------------------------------------------------------------//
        public Point3d getOrigin()
        {
            return new Point3d(entry[0][3], entry[1][3], entry[2][3]);
        }
        //--------------------------------------------------------------------------------//
        //  @ Matrix3d::getXAxis()
        //--------------------------------------------------------------------------------//
        public Vector3d getXAxis()
        {
            // Each getter builds a new value from one column. The axes come back as stored, so
            // they are unit length only if the matrix was built from normalized axes.
            return new Vector3d(entry[0][0], entry[1][0], entry[2][0]);
        }
        //--------------------------------------------------------------------------------//
        //  @ Matrix3d::getYAxis()
        //--------------------------------------------------------------------------------//
        public Vector3d getYAxis()
        {
            return new Vector3d(entry[0][1], entry[1][1], entry[2][1]);
        }
        //--------------------------------------------------------------------------------//
        //  @ Matrix3d::getZAxis()
        //--------------------------------------------------------------------------------//
        public Vector3d getZAxis()
        {
            return new Vector3d(entry[0][2], entry[1][2], entry[2][2]);
        }
        //--------------------------------------------------------------------------------//
        //  @ Matrix3d::setToTranslation()
        //--------------------------------------------------------------------------------//
        public Matrix3d setToTranslation(Vector3d vec)
        {
            set(translation(vec));
            // set(translation(vec)) has already replaced the whole matrix with a pure translation:
            // the axes are reset to the world axes and column 3 holds vec. Example: vec (1,2,3)
            // gives the identity with column 3 = 1,2,3.
            return this;
        }
        //--------------------------------------------------------------------------------//
        //  @ Matrix3d::translation()
        //--------------------------------------------------------------------------------//
        public static Matrix3d translation(Vector3d vec)
        {
            // Starts from the identity so only column 3 differs. The result is copied once more
            // before it is returned.
            Matrix3d tmp = new Matrix3d();
            tmp.entry[0][3] = vec.x;
            tmp.entry[1][3] = vec.y;
            tmp.entry[2][3] = vec.z;
            return new Matrix3d(tmp);
        }

        /// <summary>
        /// Convenience overload; the outer copy constructor wraps a matrix that is already
        /// independent.
        /// </summary>
        public static Matrix3d translation(double x, double y, double z)
        {
            return new Matrix3d(translation(new Vector3d(x, y, z)));
        }


        //--------------------------------------------------------------------------------//
        //  @ Matrix3d::GetDMatrix()
        //--------------------------------------------------------------------------------//
        /// <summary>
        /// thisの値で初期化されたDMatrixを返す
        /// </summary>
        /// <returns></returns>
        public Matrix GetDMatrix()
        {
            // Copies the sixteen values into a general 4×4 Matrix through Entry, passing the same
            // two indices used for entry. Only doubles are passed, so later changes to this matrix
            // do not reach the returned one.
            Matrix mat = new Matrix(4, 4);
            mat.Entry(0, 0, entry[0][0]);
            mat.Entry(0, 1, entry[0][1]);
            mat.Entry(0, 2, entry[0][2]);
            mat.Entry(0, 3, entry[0][3]);

            mat.Entry(1, 0, entry[1][0]);
            mat.Entry(1, 1, entry[1][1]);
            mat.Entry(1, 2, entry[1][2]);
            mat.Entry(1, 3, entry[1][3]);

            mat.Entry(2, 0, entry[2][0]);
            mat.Entry(2, 1, entry[2][1]);
            mat.Entry(2, 2, entry[2][2]);
            mat.Entry(2, 3, entry[2][3]);

            mat.Entry(3, 0, entry[3][0]);
            mat.Entry(3, 1, entry[3][1]);
            mat.Entry(3, 2, entry[3][2]);
            mat.Entry(3, 3, entry[3][3]);

            return mat;
        }

        //--------------------------------------------------------------------------------//
        //  @ Matrix3d::setGLMatrix()
        //--------------------------------------------------------------------------------//
        public Matrix3d setGLMatrix(float[] mat)
        {
            // Column-major input: mat[row + 4*col] lands in entry[row][col], so mat[12], mat[13]
            // and mat[14] become the translation column. The array needs at least sixteen
            // elements, and the float values are widened to double.
            entry[0][0] = mat[0 + 4 * 0]; entry[0][1] = mat[0 + 4 * 1]; entry[0][2] = mat[0 + 4 * 2]; entry[0][3] = mat[0 + 4 * 3];
            entry[1][0] = mat[1 + 4 * 0]; entry[1][1] = mat[1 + 4 * 1]; entry[1][2] = mat[1 + 4 * 2]; entry[1][3] = mat[1 + 4 * 3];
            entry[2][0] = mat[2 + 4 * 0]; entry[2][1] = mat[2 + 4 * 1]; entry[2][2] = mat[2 + 4 * 2]; entry[2][3] = mat[2 + 4 * 3];
            entry[3][0] = mat[3 + 4 * 0]; entry[3][1] = mat[3 + 4 * 1]; entry[3][2] = mat[3 + 4 * 2]; entry[3][3] = mat[3 + 4 * 3];
            return this;
        }

        //--------------------------------------------------------------------------------//
        //  @ Matrix3d::setGLMatrix2()
        //--------------------------------------------------------------------------------//
        public Matrix3d setGLMatrix2(float[] mat)
        {
            setGLMatrix(mat);

            // Normalizes the homogeneous weight. When entry[3][3] is not exactly 1, the first
            // three rows are multiplied by its reciprocal and the weight is set to 1. Example:
            // weight 2 with translation (4,6,8) becomes translation (2,3,4). Row 3's first three
            // entries are left unscaled, and a weight of 0 makes w1 infinite.
            if (entry[3][3] == 1.0)
                return this;

            double w1 = 1.0 / entry[3][3];
            entry[3][3] = 1.0;
            entry[0][0] *= w1; entry[1][0] *= w1; entry[2][0] *= w1;
            entry[0][1] *= w1; entry[1][1] *= w1; entry[2][1] *= w1;
            entry[0][2] *= w1; entry[1][2] *= w1; entry[2][2] *= w1;
            entry[0][3] *= w1; entry[1][3] *= w1; entry[2][3] *= w1;

            return this;
        }

        //--------------------------------------------------------------------------------//
        //  @ Matrix3d::setGLMatrix()
        //--------------------------------------------------------------------------------//
        public Matrix3d setGLMatrix(double[] mat)
        {
            // Same column-major mapping as the float overload, written out per element: mat[0..3]
            // is column 0 and mat[12..15] is column 3.
            entry[0][0] = mat[0];
            entry[0][1] = mat[4];
            entry[0][2] = mat[8];
            entry[0][3] = mat[12];
            entry[1][0] = mat[1];
            entry[1][1] = mat[5];
            entry[1][2] = mat[9];
            entry[1][3] = mat[13];
            entry[2][0] = mat[2];
            entry[2][1] = mat[6];
            entry[2][2] = mat[10];
            entry[2][3] = mat[14];
            entry[3][0] = mat[3];
            entry[3][1] = mat[7];
            entry[3][2] = mat[11];
            entry[3][3] = mat[15];

            return this;
        }

        //--------------------------------------------------------------------------------//
        //  @ Matrix3d::setGLMatrix2()
        //--------------------------------------------------------------------------------//
        public Matrix3d setGLMatrix2(double[] mat)
        {
            // Same weight normalization as the float overload, applied after reading a double
            // array.
            setGLMatrix(mat);

            if (entry[3][3] == 1.0)
                return this;

            double w1 = 1.0 / entry[3][3];
            entry[3][3] = 1.0;
            entry[0][0] *= w1; entry[1][0] *= w1; entry[2][0] *= w1;
            entry[0][1] *= w1; entry[1][1] *= w1; entry[2][1] *= w1;
            entry[0][2] *= w1; entry[1][2] *= w1; entry[2][2] *= w1;
            entry[0][3] *= w1; entry[1][3] *= w1; entry[2][3] *= w1;

            return this;
        }

        //--------------------------------------------------------------------------------//
        //  @ Matrix3d::getGLMatrix()
        //--------------------------------------------------------------------------------//
        public void getGLMatrix(float[] mat)
        {
            // Writes back in column-major order, reversing setGLMatrix. Each double is narrowed to
            // float and may lose precision. The caller supplies an array of at least sixteen
            // elements.
            mat[0 + 4 * 0] = (float)entry[0][0]; mat[0 + 4 * 1] = (float)entry[0][1]; mat[0 + 4 * 2] = (float)entry[0][2]; mat[0 + 4 * 3] = (float)entry[0][3];
            mat[1 + 4 * 0] = (float)entry[1][0]; mat[1 + 4 * 1] = (float)entry[1][1]; mat[1 + 4 * 2] = (float)entry[1][2]; mat[1 + 4 * 3] = (float)entry[1][3];
            mat[2 + 4 * 0] = (float)entry[2][0]; mat[2 + 4 * 1] = (float)entry[2][1]; mat[2 + 4 * 2] = (float)entry[2][2]; mat[2 + 4 * 3] = (float)entry[2][3];
            mat[3 + 4 * 0] = (float)entry[3][0]; mat[3 + 4 * 1] = (float)entry[3][1]; mat[3 + 4 * 2] = (float)entry[3][2]; mat[3 + 4 * 3] = (float)entry[3][3];
        }

        //--------------------------------------------------------------------------------//
        //  @ Matrix3d::getGLMatrix()
        //--------------------------------------------------------------------------------//
        public void getGLMatrix(double[] mat)
        {
            // Double version of the same layout with no narrowing, so feeding the array to
            // setGLMatrix(double[]) reproduces this matrix exactly.
            mat[0 + 4 * 0] = entry[0][0]; mat[0 + 4 * 1] = entry[0][1]; mat[0 + 4 * 2] = entry[0][2]; mat[0 + 4 * 3] = entry[0][3];
            mat[1 + 4 * 0] = entry[1][0]; mat[1 + 4 * 1] = entry[1][1]; mat[1 + 4 * 2] = entry[1][2]; mat[1 + 4 * 3] = entry[1][3];
            mat[2 + 4 * 0] = entry[2][0]; mat[2 + 4 * 1] = entry[2][1]; mat[2 + 4 * 2] = entry[2][2]; mat[2 + 4 * 3] = entry[2][3];
            mat[3 + 4 * 0] = entry[3][0]; mat[3 + 4 * 1] = entry[3][1]; mat[3 + 4 * 2] = entry[3][2]; mat[3 + 4 * 3] = entry[3][3];
        }
        //--------------------------------------------------------------------------------//
        //  @ Matrix3d::IsNan()
        //--------------------------------------------------------------------------------//
        public bool IsNan()
        {
            // True if any entry is NaN according to Common.IsNan. This catches results such as the
            // inverse of a singular matrix or a zero-weight setGLMatrix2.
            for (uint i = 0; i < 4; ++i)
                for (uint j = 0; j < 4; ++j)
                    if (Common.IsNan(entry[i][j])) return true;
            return false;
        }

        //--------------------------------------------------------------------------------//
        //  @ Matrix3d::computeAnglesFromMatrix()
        //--------------------------------------------------------------------------------//
        public void computeAnglesFromMatrix(out double angle_x, out double angle_y, out double angle_z)
        {
            // mat holds the transpose of the 3×3 axis block (mat[j][i] = entry[i][j]); the
            // translation and the bottom row are ignored. The formulas below therefore read entry
            // through swapped indices, so mat[2][1] is entry[1][2].
            Matrix3d mat = new Matrix3d();
            mat.entry[0][0] = entry[0][0]; mat.entry[1][0] = entry[0][1]; mat.entry[2][0] = entry[0][2];
            mat.entry[0][1] = entry[1][0]; mat.entry[1][1] = entry[1][1]; mat.entry[2][1] = entry[1][2];
            mat.entry[0][2] = entry[2][0]; mat.entry[1][2] = entry[2][1]; mat.entry[2][2] = entry[2][2];
            // Tolerance for the near-±1 tests comes from
            // MultiThreadInsntace<LibCs3dConfig>.kInstance.
            double dTol = MultiThreadInsntace<LibCs3dConfig>.kInstance.tol;

            // When entry[1][2] is within tol of 1, angle_x is fixed at π/2 and angle_y at 0. All
            // remaining rotation then goes into angle_z, taken from entry[0][1] and entry[0][0].
            // This avoids the general-case atan2 pairs, whose arguments both approach zero there.
            if (Math.Abs(mat.entry[2][1] - 1.0) < dTol)//特異ケース　90deg  
            {
                angle_x = Math.PI / 2.0;
                angle_y = 0.0;
                angle_z = Math.Atan2(mat.entry[1][0], mat.entry[0][0]);
            }
            else if (Math.Abs(mat.entry[2][1] + 1.0) < dTol)//特異ケース　-90deg  
            {
                angle_x = -Math.PI / 2.0;
                angle_y = 0.0;
                angle_z = Math.Atan2(mat.entry[1][0], mat.entry[0][0]);
            }
            else
            {
                // General case: angle_x = asin(entry[1][2]), angle_y = atan2(−entry[0][2],
                // entry[2][2]) and angle_z = atan2(−entry[1][0], entry[1][1]). Examples: the
                // identity gives 0 for all three, and a block with entry[1][2]=0.5 gives angle_x =
                // π/6.
                angle_x = Math.Asin(mat.entry[2][1]);
                angle_y = Math.Atan2(-mat.entry[2][0], mat.entry[2][2]);
                angle_z = Math.Atan2(-mat.entry[0][1], mat.entry[1][1]);
            }



        }




        //--------------------------------------------------------------------------------//
        //  @ Matrix3d::parse()
        //--------------------------------------------------------------------------------//
        public static Matrix3d parse(string input)
        {
            // Builds one case-insensitive regex from four labelled three-number patterns. The
            // reads below expect groups named by label plus index, Origin0 to Origin2, XAxis0 and
            // so on.
            string commandLine = Common.RegPatternNamedCoodinates("Origin", 3);
            double ox, oy, oz, xx, xy, xz, yx, yy, yz, zx, zy, zz;
            string commandLine2 = Common.RegPatternNamedCoodinates("XAxis", 3);
            string commandLine3 = Common.RegPatternNamedCoodinates("YAxis", 3);
            string commandLine4 = Common.RegPatternNamedCoodinates("ZAxis", 3);
            var regCommand = new Regex(Common.RegVariablePatternCombine(Common._TOLIST<string>(commandLine, commandLine2, commandLine3, commandLine4)), RegexOptions.IgnoreCase);

            var m = regCommand.Match(input);

            // A failed match throws here; ITypeConverterObject_SetValue catches it and keeps the
            // old matrix.
            if (!m.Success) throw new Exception(string.Format(@"Failed to parse input ""{0}"".", input));

            ox = Common.ParseDouble(m.Groups["Origin0"].Value);
            oy = Common.ParseDouble(m.Groups["Origin1"].Value);
            oz = Common.ParseDouble(m.Groups["Origin2"].Value);

            xx = Common.ParseDouble(m.Groups["XAxis0"].Value);
            xy = Common.ParseDouble(m.Groups["XAxis1"].Value);
            xz = Common.ParseDouble(m.Groups["XAxis2"].Value);

            yx = Common.ParseDouble(m.Groups["YAxis0"].Value);
            yy = Common.ParseDouble(m.Groups["YAxis1"].Value);
            yz = Common.ParseDouble(m.Groups["YAxis2"].Value);

            zx = Common.ParseDouble(m.Groups["ZAxis0"].Value);
            zy = Common.ParseDouble(m.Groups["ZAxis1"].Value);
            zz = Common.ParseDouble(m.Groups["ZAxis2"].Value);

            // The axes pass through the four-vector constructor's normalize calls before being
            // stored; they are not checked for orthogonality.
            return new Matrix3d(new Point3d(ox, oy, oz), new Vector3d(xx, xy, xz), new Vector3d(yx, yy, yz), new Vector3d(zx, zy, zz));
        }

        public override string ToString()
        {
            // Prints the origin and the three axis columns under the same labels parse searches
            // for; the bottom row is not written.
            var ox = this.getOrigin();
            var xx = this.getXAxis();
            var yy = this.getYAxis();
            var zz = this.getZAxis();
            return $"Origin=({ox.ToString()}), XAxis=({xx.ToString()}), YAxis=({yy.ToString()}), ZAxis=({zz.ToString()})";
        }

        public XElement getXElemnt()
        {
            // The root element is named after the runtime type. Its four children come from the
            // Point3d and Vector3d getXElemnt methods, each tagged with a name attribute (origin,
            // xAxis, yAxis, zAxis). As with ToString, the bottom row is not stored.
            var res = new XElement(this.GetType().Name);
            var xOrigin = this.getOrigin().getXElemnt();
            var xXAxis = this.getXAxis().getXElemnt();
            var xYAxis = this.getYAxis().getXElemnt();
            var xZAxis = this.getZAxis().getXElemnt();

            xOrigin.SetAttributeValue("name", "origin");
            xXAxis.SetAttributeValue("name", "xAxis");
            xYAxis.SetAttributeValue("name", "yAxis");
            xZAxis.SetAttributeValue("name", "zAxis");

            res.Add(xOrigin); res.Add(xXAxis); res.Add(xYAxis); res.Add(xZAxis);

            return res;
        }

        public Point3d Transform(Point3d pt)
        {
            // Delegates to Point3d.transformBy with this matrix and returns the transformed point.
            pt.transformBy(this);
            return pt;
        }
        public Vector3d Transform(Vector3d v)
        {
            // Vector counterpart; how the translation column is treated is decided by
            // Vector3d.transformBy.
            v.transformBy(this);
            return v;
        }

        public static List<Matrix3d> _COPY(List<Matrix3d> mats)
        {
            // Deep copy: each matrix is duplicated through the copy constructor, so the returned
            // list shares no entry arrays with the input. A null list or a null element throws
            // NullReferenceException.
            var res = new List<Matrix3d>();
            foreach (var mat in mats)
                res.Add(new Matrix3d(mat));

            return res;
        }

    }
}
