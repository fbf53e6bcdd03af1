/*
 * Represents a 2D affine transform as a 3x3 homogeneous matrix stored row by row in entry. Columns
 * 0 and 1 hold the x and y axis vectors, column 2 holds the origin, and setIdentity and
 * setCoordSystem leave the bottom row as [0,0,1]. Mutators such as setCoordSystem, translate and
 * invert write into entry in place and return this so calls can be chained, while the product
 * operator, inverse and transpose build new instances. The same nine values also move to and from
 * column-major GL arrays, a text form read by parse and written by ToString, and an XML element.
 * The Origin, XAxis and YAxis properties and the ITypeConverterObject methods let a property
 * editor change the frame through setCoordSystem.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;

namespace AcadLibCs3d
{
    [TypeConverter(typeof(TypeConverterObject<Matrix2d>))]
    public class Matrix2d : ITypeConverterObject
    {
        public Point2d Origin
        {
            get { return getOrigin(); }
            set { setOrigin(value); }
        }

        public Vector2d XAxis
        {
            get { return getXAxis(); }
            // Setting the x axis rebuilds the whole frame. The y axis is derived from the new x
            // axis turned by a quarter turn, so any previous y axis, including a skewed or
            // mirrored one, is discarded.
            set
            {
                Vector2d xAxis = value.normalize();
                Vector2d yAxis = xAxis;
                yAxis.rotateBy(Math.PI / 2.0);
                setCoordSystem(getOrigin(), xAxis, yAxis);
            }
        }

        public Vector2d YAxis
        {
            get { return getYAxis(); }
            // Mirror of the XAxis setter. Here the x axis is derived from the new y axis turned by
            // a negative quarter turn, and the old x axis is dropped.
            set
            {
                Vector2d yAxis = value.normalize();
                Vector2d xAxis = yAxis;
                xAxis.rotateBy(-Math.PI / 2.0);
                setCoordSystem(getOrigin(), xAxis, yAxis);
            }
        }

        /// <summary>
        /// Any parse failure, including the exception parse throws on a non-matching string, is
        /// swallowed. In that case setCoordSystem is never reached and the matrix keeps its
        /// previous values.
        /// </summary>
        public void ITypeConverterObject_SetValue(string str)
        {
            try
            {
                Matrix2d mat = parse(str);
                setCoordSystem(mat.getOrigin(), mat.getXAxis(), mat.getYAxis());
            }
            catch (System.Exception)
            {
            }
        }

        public string ITypeConverterObject_ToString()
        {
            return ToString();
        }

        /// <summary>
        /// Indexed as entry[row][column]. The field initializer allocates fresh arrays for every
        /// instance, so constructors that copy values never share rows with their source.
        /// Browsable(false) hides the raw array from property grids, which edit the frame through
        /// the properties instead.
        /// </summary>
        [Browsable(false)]
        public double[][] entry = new double[3][] { new double[3], new double[3], new double[3] };

        public Matrix2d()
        {
	        setIdentity();
            Common3d.CheckMatrix(this);
        }

        /// <summary>
        /// Copies values element by element into this instance's own arrays. Later changes to
        /// either matrix do not affect the other.
        /// </summary>
        public Matrix2d(Matrix2d a)
        {
            for(uint i = 0; i < 3; i++)
            {
                for(uint j = 0; j < 3; j++)
                {
                    entry[i][j] = a.entry[i][j];
                }
            }
                
            Common3d.CheckMatrix(this);
        }

        public Matrix2d(Point2d origin, Vector2d xAxis, Vector2d yAxis)
        {
	        xAxis.normalize();
	        yAxis.normalize();
	        setCoordSystem(origin, xAxis, yAxis);
        }

        /// <summary>
        /// Only the x axis is given. The y axis comes from xAxis.perpVector(), so the result has
        /// perpendicular axes.
        /// </summary>
        public Matrix2d(Point2d origin, Vector2d xAxis)
        {
	        xAxis.normalize();
	        setCoordSystem(origin, xAxis, xAxis.perpVector());
        }

        public Matrix2d(Point2d origin)
        {
	        setCoordSystem(origin, Vector2d.kXAxis, Vector2d.kYAxis);
        }

        /// <summary>
        /// Fills all nine entries from a column-major array, which must hold at least nine
        /// elements. setIdentity is not called, so the bottom row comes from mat[2], mat[5] and
        /// mat[8].
        /// </summary>
        public Matrix2d(double[] mat)
        {
            setGLMatrix(mat);
        }

        public void set(Matrix2d a)
        {
	        setIdentity();
            for (uint i = 0; i < 3; i++)
            {
                for (uint j = 0; j < 3; j++)
                {
                    entry[i][j] = a.entry[i][j];
                }
            }
            Common3d.CheckMatrix(this);
        }

        #region Operators

        // private methods
        private bool _Equal(double a, double b) { return Common._Equal(a, b); }

        /// <summary>
        /// Indexes as [row, column] with no check of its own. Out-of-range indices surface as the
        /// array's IndexOutOfRangeException.
        /// </summary>
        public double this[int i, int j]
        {
            get { return entry[i][j]; }
            set { entry[i][j] = value; }
        }

        /// <summary>
        /// Reads a column-major array: mat[0..2] become column 0, mat[3..5] column 1 and mat[6..8]
        /// column 2, the layout getGLMatrix writes back.
        /// </summary>
        public Matrix2d setGLMatrix(double[] mat)
        {
            entry[0][0] = mat[0];
            entry[0][1] = mat[3];
            entry[0][2] = mat[6];
            entry[1][0] = mat[1];
            entry[1][1] = mat[4];
            entry[1][2] = mat[7];
            entry[2][0] = mat[2];
            entry[2][1] = mat[5];
            entry[2][2] = mat[8];
            return this;
        }

        /// <summary>
        /// Normalizes the homogeneous scale so entry[2][2] becomes 1. For example, entry[2][2] = 2
        /// gives fs = 0.5 and halves the upper two rows. entry[2][0] and entry[2][1] are left
        /// unscaled.
        /// </summary>
        public Matrix2d setGLMatrix2(double[] mat)
        {
            setGLMatrix(mat);

            if (entry[2][2] == 1.0)
                return this;

            double fs = 1.0 / entry[2][2];

            entry[2][2] = 1.0;
            entry[0][0] *= fs;
            entry[1][0] *= fs;
            entry[0][1] *= fs;
            entry[1][1] *= fs;
            entry[0][2] *= fs;
            entry[1][2] *= fs;

            return this;
        }

        public void getGLMatrix(float[] mat)
        {
            mat[0] = (float)entry[0][0];
            mat[3] = (float)entry[0][1];
            mat[6] = (float)entry[0][2];
            mat[1] = (float)entry[1][0];
            mat[4] = (float)entry[1][1];
            mat[7] = (float)entry[1][2];
            mat[2] = (float)entry[2][0];
            mat[5] = (float)entry[2][1];
            mat[8] = (float)entry[2][2];
        }

        public void getGLMatrix(double[] mat)
        {
            mat[0] = entry[0][0];
            mat[3] = entry[0][1];
            mat[6] = entry[0][2];
            mat[1] = entry[1][0];
            mat[4] = entry[1][1];
            mat[7] = entry[1][2];
            mat[2] = entry[2][0];
            mat[5] = entry[2][1];
            mat[8] = entry[2][2];
        }

        /// <summary>
        /// Returns a 16-element array. Only the first nine slots receive the column-major entries;
        /// the rest keep their default of zero.
        /// </summary>
        public double[] ToArray()
        {
            var arr = new double[16];
            getGLMatrix(arr);
            return arr;
        }

        //! Multiplication
        public static Matrix2d operator *(Matrix2d ImpliedObject, Matrix2d a)
	    {
            // The result starts as identity but every entry is overwritten by the full 3x3
            // row-by-column product. For a point as a column vector [x,y,1], (A * B) applies B
            // first and then A.
            Matrix2d retMat  = new Matrix2d();
            retMat.entry[0][0] =  ImpliedObject.entry[0][0] * a.entry[0][0] + 
                                  ImpliedObject.entry[0][1] * a.entry[1][0] + 
                                  ImpliedObject.entry[0][2] * a.entry[2][0];
            retMat.entry[0][1] =  ImpliedObject.entry[0][0] * a.entry[0][1] + 
                                  ImpliedObject.entry[0][1] * a.entry[1][1] + 
                                  ImpliedObject.entry[0][2] * a.entry[2][1];
            retMat.entry[0][2] =  ImpliedObject.entry[0][0] * a.entry[0][2] + 
                                  ImpliedObject.entry[0][1] * a.entry[1][2] + 
                                  ImpliedObject.entry[0][2] * a.entry[2][2];
            retMat.entry[1][0] =  ImpliedObject.entry[1][0] * a.entry[0][0] + 
                                  ImpliedObject.entry[1][1] * a.entry[1][0] + 
                                  ImpliedObject.entry[1][2] * a.entry[2][0];
            retMat.entry[1][1] =  ImpliedObject.entry[1][0] * a.entry[0][1] + 
                                  ImpliedObject.entry[1][1] * a.entry[1][1] + 
                                  ImpliedObject.entry[1][2] * a.entry[2][1];
            retMat.entry[1][2] =  ImpliedObject.entry[1][0] * a.entry[0][2] + 
                                  ImpliedObject.entry[1][1] * a.entry[1][2] + 
                                  ImpliedObject.entry[1][2] * a.entry[2][2];
            retMat.entry[2][0] =  ImpliedObject.entry[2][0] * a.entry[0][0] + 
                                  ImpliedObject.entry[2][1] * a.entry[1][0] + 
                                  ImpliedObject.entry[2][2] * a.entry[2][0];
            retMat.entry[2][1] =  ImpliedObject.entry[2][0] * a.entry[0][1] + 
                                  ImpliedObject.entry[2][1] * a.entry[1][1] + 
                                  ImpliedObject.entry[2][2] * a.entry[2][1];
            retMat.entry[2][2] =  ImpliedObject.entry[2][0] * a.entry[0][2] + 
                                  ImpliedObject.entry[2][1] * a.entry[1][2] + 
                                  ImpliedObject.entry[2][2] * a.entry[2][2];

            Common3d.CheckMatrix(retMat);
            return retMat;
	    }

        #endregion

        #region Equals

        /// <summary>
        /// Compares all nine entries with the tolerance of Common._Equal. It returns false on the
        /// first pair that differs.
        /// </summary>
        public bool isEqualTo(Matrix2d mat)
        {
            for(uint r = 0; r < 3; r++)
            {
                for(uint c = 0; c < 3; c++)
                {
                    if(!_Equal(entry[r][c], mat.entry[r][c]))
                        return false;
                }
            }
            return true;
        }

        #endregion

        public double det()
        {
            // Cofactor expansion along row 0. For an affine matrix with bottom row [0,0,1], it
            // reduces to entry[0][0]*entry[1][1] - entry[0][1]*entry[1][0], so a pure rotation
            // gives 1.
            return entry[0][0] * (entry[1][1]*entry[2][2] - entry[2][1]*entry[1][2])
                 - entry[0][1] * (entry[1][0]*entry[2][2] - entry[2][0]*entry[1][2])
                 + entry[0][2] * (entry[1][0]*entry[2][1] - entry[2][0]*entry[1][1]);
        }

        public Matrix2d setIdentity()
	    {
            for (uint i = 0; i < 3; i++)
            {
                for (uint j = 0; j < 3; j++)
                    entry[i][j] = 0.0;
            }
            entry[0][0] = 1; entry[1][1] = 1; entry[2][2] = 1;

            Common3d.CheckMatrix(this);

            return(this);
	    }

        //! get the inverse matrix 
        //  Note: The inverse matrix is not checked, if you know that the inverse
        //        of this matrix does not exist, you should use the member set()
        //        otherwise you get bad data you needn't to call set() because
        //        the matrix returned by invert() doesn't change identity.
        public Matrix2d invert()
        {
            set(this.inverse());
            return this;
        }

        //! get the inverse matrix 
        //  Note: The inverse matrix is not checked, if you know that the inverse
        //        of this matrix does not exist, you should use the member set()
        //        otherwise you get bad data you needn't to call set() because
        //        the matrix returned by invert() doesn't change identity.
        public Matrix2d inverse()
        {
            // Builds the adjugate (transposed cofactors) scaled by 1/det. If det() is zero, idet
            // becomes infinite, and the entries become infinity or NaN (zero cofactors give NaN),
            // which IsNan can detect.
            Matrix2d inv = new Matrix2d();
            double idet = 1.0 / this.det();

            inv.entry[0][0] = idet * ( entry[1][1]*entry[2][2] - entry[1][2]*entry[2][1]);
            inv.entry[0][1] = idet * ( entry[0][2]*entry[2][1] - entry[0][1]*entry[2][2]);
            inv.entry[0][2] = idet * ( entry[0][1]*entry[1][2] - entry[0][2]*entry[1][1]);

            inv.entry[1][0] = idet * ( entry[1][2]*entry[2][0] - entry[1][0]*entry[2][2]);
            inv.entry[1][1] = idet * ( entry[0][0]*entry[2][2] - entry[0][2]*entry[2][0]);
            inv.entry[1][2] = idet * ( entry[0][2]*entry[1][0] - entry[0][0]*entry[1][2]);

            inv.entry[2][0] = idet * ( entry[1][0]*entry[2][1] - entry[1][1]*entry[2][0]);
            inv.entry[2][1] = idet * ( entry[0][1]*entry[2][0] - entry[0][0]*entry[2][1]);
            inv.entry[2][2] = idet * ( entry[0][0]*entry[1][1] - entry[0][1]*entry[1][0]);

            return inv;
        }

        //! transpose this matrix.
        public Matrix2d transposeIt()
        {
            // Computes the transpose into a new instance first, then copies it back. Writing
            // directly in place would overwrite entries that are still needed.
            this.set(transpose());
            return this;
        }

        //! get transposed this matrix.
        public Matrix2d transpose()
        {
            // Transposing an affine matrix moves the translation from column 2 into row 2. The
            // result is a general 3x3 matrix rather than a frame.
            Matrix2d trans = new Matrix2d();
            trans.entry[0][0] = this.entry[0][0];
            trans.entry[1][0] = this.entry[0][1];
            trans.entry[2][0] = this.entry[0][2];
            trans.entry[0][1] = this.entry[1][0];
            trans.entry[1][1] = this.entry[1][1];
            trans.entry[2][1] = this.entry[1][2];
            trans.entry[0][2] = this.entry[2][0];
            trans.entry[1][2] = this.entry[2][1];
            trans.entry[2][2] = this.entry[2][2];

            return trans;
        }

        public Matrix2d setCoordSystem(Point2d origin)
        {
	        return setCoordSystem(origin, Vector2d.kXAxis, Vector2d.kYAxis);
        }

        public Matrix2d setCoordSystem(Point2d origin, Vector2d xAxis, Vector2d yAxis)
        {
	        xAxis.normalize();
	        yAxis.normalize();
	        // setIdentity runs first so the bottom row is [0,0,1]. The next three lines then fill
	        // the columns. Example: origin (5,3), x axis (1,0) and y axis (0,1) give rows [1,0,5],
	        // [0,1,3], [0,0,1].
	        setIdentity();
	        entry[0][0] = xAxis.x; entry[1][0] = xAxis.y; 
	        entry[0][1] = yAxis.x; entry[1][1] = yAxis.y; 
	        entry[0][2] = origin.x; entry[1][2] = origin.y; 
            Common3d.CheckMatrix(this);
	        return this;
        }

        /// <summary>
        /// Reads the same columns setCoordSystem writes. The unit-vector outputs are filled as
        /// stored and not normalized again here.
        /// </summary>
        public void getCoordSystem(out Point2d origin, out UnitVector2d xAxis, out UnitVector2d yAxis)
        {
            origin = new Point2d();
	        xAxis = new UnitVector2d();
	        yAxis = new UnitVector2d();
	        xAxis.x = entry[0][0];
	        xAxis.y = entry[1][0];
	        yAxis.x = entry[0][1];
	        yAxis.y = entry[1][1];
	        origin.x = entry[0][2];   origin.y = entry[1][2];
        }

        public Matrix2d setOrigin(Point2d origin)
        {
            // Overwrites only the translation column; the axes are untouched. This has the same
            // effect as setTranslation with a vector.
            entry[0][2] = origin.x; entry[1][2] = origin.y;
	        return this; 
        }

        public Matrix2d translate(Vector2d v)
        {
            // Adds to the current translation rather than replacing it. For example, origin (5,3)
            // translated by (1,-1) becomes (6,2).
            entry[0][2] += v.x; entry[1][2] += v.y;
	        return this; 
        }

        public Point2d getOrigin() { return new Point2d(entry[0][2], entry[1][2]); }
        public Vector2d getXAxis() { return new Vector2d(entry[0][0], entry[1][0]); }
        public Vector2d getYAxis() { return new Vector2d(entry[0][1], entry[1][1]); }

        public Matrix2d setTranslation(Vector2d vec)
        {
            entry[0][2] = vec.x; entry[1][2] = vec.y;
	        return this; 
        }

        public Vector2d translation()
        {
            Vector2d vec = new Vector2d();
            vec.x = entry[0][2]; vec.y = entry[1][2];
	        return vec;
        }

        public Matrix2d setToRotation(double angle, Point2d center)
        {
	        // The whole matrix is replaced by T(center) * R(angle) * T(-center): the point is
	        // moved so center sits at zero, rotated, then moved back. Example: a rotation by π/2
	        // about (1,0) maps (2,0) to (1,0), then (0,1), then (1,1).
	        Vector2d vec = new Vector2d(center.x, center.y);
	        Matrix2d mat = new Matrix2d();
	        mat.entry[0][0] = MATH.COS(angle); mat.entry[0][1] = -MATH.SIN(angle); 
	        mat.entry[1][0] = MATH.SIN(angle); mat.entry[1][1] = MATH.COS(angle);
	        set(translation(vec) * mat * translation(-vec));
	        return this;
        }

        public static Matrix2d translation(Vector2d vec)
        {
            // Starts from identity, so the result is a pure translation with unit axes.
            Matrix2d mat = new Matrix2d();
	        mat.setTranslation(vec);
	        return mat;
        }

        public static Matrix2d translation(double x, double y)
        {
            return translation(new Vector2d(x, y)); 
        }

        public static Matrix2d rotation(double angle, Point2d center)
        {
            // A fresh identity matrix is built and then fully replaced by setToRotation, so
            // nothing from identity survives except through the product.
            Matrix2d mat = new Matrix2d();
	        mat.setToRotation(angle, center);
	        return mat;
        }

        //! Returns a Matrix with Dlib format.
        public Matrix GetDMatrix()
        {
            return Globals._GetDMatrix(this);
        }

        //! Returns true if at least one entry is NAN
        public bool IsNan()
        {
            // Stops at the first NaN found while scanning row by row.
            for (uint r = 0; r < 3; r++)
            {
                for (uint c = 0; c < 3; c++)
                {
                    if (Common.IsNan(entry[r][c]))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public static Matrix2d parse(string input)
        {
            // Builds one case-insensitive pattern that captures two numbers each for Origin, XAxis
            // and YAxis. These are read back by the group names Origin0, Origin1, XAxis0 and so
            // on.
            var regPattOrigin = Common.RegPatternNamedCoodinates("Origin", 2);
            var regPattXAxis = Common.RegPatternNamedCoodinates("XAxis", 2);
            var regPattYAxis = Common.RegPatternNamedCoodinates("YAxis", 2);
            var regExp = new Regex(
                Common.RegVariablePatternCombine(Common._TOLIST(
                    regPattOrigin,
                    regPattXAxis,
                    regPattYAxis)),
                RegexOptions.IgnoreCase
                );
            var m = regExp.Match(input);

            // A non-matching input throws instead of returning a default.
            // ITypeConverterObject_SetValue relies on this to leave the matrix unchanged.
            if (!m.Success)
                throw (new System.Exception(string.Format("Failed to parse input \"{0}\".", input)));

            double Origin0 = Common.ParseDouble(m.Groups["Origin0"].Value);
            double Origin1 = Common.ParseDouble(m.Groups["Origin1"].Value);
            double XAxis0 = Common.ParseDouble(m.Groups["XAxis0"].Value);
            double XAxis1 = Common.ParseDouble(m.Groups["XAxis1"].Value);
            double YAxis0 = Common.ParseDouble(m.Groups["YAxis0"].Value);
            double YAxis1 = Common.ParseDouble(m.Groups["YAxis1"].Value);

            // The values pass through the three-vector constructor, so the result is built by
            // setCoordSystem with a [0,0,1] bottom row.
            return new Matrix2d(
                new Point2d(Origin0, Origin1),
                new Vector2d(XAxis0, XAxis1),
                new Vector2d(YAxis0, YAxis1));

        }

        public override string ToString()
        {
            // Writes only origin and axes, the same labels parse looks for. Any bottom-row values
            // are not represented.
            return string.Format(
                "Origin=({0}), XAxis=({1}), YAxis=({2})",
                getOrigin().ToString(), getXAxis().ToString(), getYAxis().ToString());
        }

        public XElement getXElemnt()
        { 
            // The root element is named after the runtime type. Each child carries a name
            // attribute so the three Point2d/Vector2d elements can be told apart.
            var elem = new XElement(GetType().Name);
            var originElem = getOrigin().getXElemnt();
            var xaxisElem = getXAxis().getXElemnt();
            var yaxisElem = getYAxis().getXElemnt();
            originElem.SetAttributeValue("name", "origin");
            xaxisElem.SetAttributeValue("name", "xAxis");
            yaxisElem.SetAttributeValue("name", "yAxis");
            elem.Add(originElem);
            elem.Add(xaxisElem);
            elem.Add(yaxisElem);
            return elem;
        }

        /// <summary>
        /// Deep copy: each matrix goes through the copy constructor, so changing a returned matrix
        /// leaves the input list's matrices untouched.
        /// </summary>
        public static List<Matrix2d> _COPY(List<Matrix2d> mats)
        {
            List<Matrix2d> retMats = new List<Matrix2d>();
            foreach (Matrix2d m in mats)
            {
                retMats.Add(new Matrix2d(m));
            }
            return retMats;
        }
    }
}
