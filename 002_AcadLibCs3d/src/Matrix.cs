namespace AcadLibCs3d
{
    // Class matrix
    public struct Matrix
    {
        //! Number of rows
        private uint m_iRow;
        //! Number of columns
        private uint m_iCol;
        /// <summary>
        /// Entries are stored row-major in one flat array of m_iRow * m_iCol values, so entry (r,
        /// c) sits at index m_iCol * r + c. For example, in a 3x4 matrix, (2, 1) is at index 9.
        /// </summary>
        private double[] entry;

        // Private methods
        private double GetPlusOrMinus(int x)
        {
            // The sign alternates with the column index, giving +1, -1, +1, ... for columns 0, 1,
            // 2. This is the sign pattern for expanding a determinant along the first row.
            if ((x % 2) != 0)
                return -1.0;

            return 1.0;
        }

        // Check, if a matrix with the size of "a" can be add or subtracted
        private bool IsSameRowColCnt(Matrix a)
        {
            // Addition and subtraction only work element by element, so both the row and column
            // counts must match.
            if (GetRowCount() != a.GetRowCount())
                return false;
            if (GetColCount() != a.GetColCount())
                return false;

            return true;
        }

        private bool _Equal(double a, double b) { return Common._Equal(a, b); }

        //! Returns the number of rows
        public uint GetRowCount()
        {
            return m_iRow;
        }

        //! Returns the number of columns
        public uint GetColCount()
        {
            return m_iCol;
        }

        //! Set an entry
        public void Entry(uint iRow, uint iCol, double value)
        {
            Diagnostics._ASSERT(iRow >= 0 &&
                 iCol >= 0 &&
                iRow < m_iRow &&
                iCol < m_iCol, System.Reflection.MethodBase.GetCurrentMethod().Name);
            // Indices are unsigned, so the >= 0 checks above always hold and only the upper bounds
            // matter.
            entry[m_iCol * iRow + iCol] = value;
        }

        //! Get an entry
        public double GetEntry(uint iRow, uint iCol)
        {
            Diagnostics._ASSERT(iRow >= 0 &&
                iCol >= 0 &&
                iRow < m_iRow &&
                iCol < m_iCol, System.Reflection.MethodBase.GetCurrentMethod().Name);
            return entry[m_iCol * iRow + iCol];
        }

        //! Scales the matrix (Multiplication with a scalar)
        public static Matrix operator *(Matrix ImpliedObject, double scl)
        {
            // The work is done on a copy, so the operand passed in keeps its entries. A struct
            // copy alone would still share the entry array.
            Matrix b = new Matrix(ImpliedObject);
            for (uint i = 0; i < ImpliedObject.GetRowCount(); i++)
            {
                for (uint j = 0; j < ImpliedObject.GetColCount(); j++)
                    b.Entry(i, j, b.GetEntry(i, j) * scl);
            }
            return new Matrix(b);
        }

        //! Devides the matrix (Division with a scalar)
        public static Matrix operator /(Matrix ImpliedObject, double scl)
        {
            Matrix b = new Matrix(ImpliedObject);
            for (uint i = 0; i < ImpliedObject.GetRowCount(); i++)
            {
                for (uint j = 0; j < ImpliedObject.GetColCount(); j++)
                    b.Entry(i, j, b.GetEntry(i, j) / scl);
            }
            return new Matrix(b);
        }

        //! Adds two matrices
        public static Matrix operator +(Matrix ImpliedObject, Matrix a)
        {
            Diagnostics._ASSERT(ImpliedObject.IsSameRowColCnt(a), System.Reflection.MethodBase.GetCurrentMethod().Name);
            Matrix b = new Matrix(ImpliedObject);
            for (uint i = 0; i < ImpliedObject.GetRowCount(); i++)
            {
                for (uint j = 0; j < ImpliedObject.GetColCount(); j++)
                    b.Entry(i, j, b.GetEntry(i, j) + a.GetEntry(i, j));
            }

            return b;
        }

        //! Subtract two matrices
        public static Matrix operator -(Matrix ImpliedObject, Matrix a)
        {
            // The copy is made before the size check. A size mismatch is reported only through the
            // assert, and the loop then reads a using this matrix's bounds.
            Matrix b = new Matrix(ImpliedObject);

            Diagnostics._ASSERT(ImpliedObject.IsSameRowColCnt(a), System.Reflection.MethodBase.GetCurrentMethod().Name);
            for (uint i = 0; i < ImpliedObject.GetRowCount(); i++)
            {
                for (uint j = 0; j < ImpliedObject.GetColCount(); j++)
                    b.Entry(i, j, b.GetEntry(i, j) - a.GetEntry(i, j));
            }

            return b;
        }

        //! Returns true if the matrices are equal, else false
        public bool isEqualTo(Matrix mat)
        {
            int iRowCnt = (int)GetRowCount();
            int iColCnt = (int)GetColCount();
            if (iRowCnt != mat.GetRowCount())
                return false;
            if (iColCnt != mat.GetColCount())
                return false;

            for (int i = 0; i < iRowCnt; i++)
            {
                for (int j = 0; j < iColCnt; j++)
                {
                    if (!_Equal(GetEntry((uint)i, (uint)j), mat.GetEntry((uint)i, (uint)j)))
                        return false;
                }
            }

            return true;
        }
        //! Returns true if the matrices are equal, else false
        public static bool operator ==(Matrix ImpliedObject, Matrix mat)
        {
            return ImpliedObject.isEqualTo(mat);
        }
        //! Returns false if the matrices are equal, else true
        public static bool operator !=(Matrix ImpliedObject, Matrix mat)
        {
            return !ImpliedObject.isEqualTo(mat);
        }

        //! Matrix multiplication
        public static Matrix operator *(Matrix ImpliedObject, Matrix a)
        {
            // The column count of the left operand must equal the row count of the right operand.
            // The result has the left row count and the right column count, e.g. (2x3) * (3x4)
            // gives 2x4.
            Diagnostics._ASSERT(ImpliedObject.GetColCount() == a.GetRowCount(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            // The new matrix starts filled with zeros, which the loop below relies on, because it
            // only adds products into each entry.
            Matrix r_mat = new Matrix(ImpliedObject.GetRowCount(), a.GetColCount());
            // The outer loop runs over the shared dimension i, and each pass adds the i-th term of
            // every dot product. After the last pass, r_mat(j, k) is the sum over i of left(j, i)
            // * right(i, k).
            for (uint i = 0; i < ImpliedObject.GetColCount(); i++)
            {
                for (uint j = 0; j < ImpliedObject.GetRowCount(); j++)
                {
                    for (uint k = 0; k < a.GetColCount(); k++)
                    {
                        r_mat.Entry(j, k, r_mat.GetEntry(j, k) + ImpliedObject.GetEntry(j, i) * a.GetEntry(i, k));
                    }
                }
            }

            return new Matrix(r_mat);
        }

        //! Create a unit matrix
        public static Matrix get_unit(uint iRowColCnt)
        {
            // A size of zero would give an empty matrix with no diagonal, so it is rejected.
            Diagnostics._ASSERT(iRowColCnt != 0, System.Reflection.MethodBase.GetCurrentMethod().Name);
            Matrix mat = new Matrix(iRowColCnt, iRowColCnt);
            for (uint i = 0; i < iRowColCnt; i++)
            {
                mat.Entry(i, i, 1.0);
            }

            return new Matrix(mat);
        }

        //! Set the matrix to a unit matrix
        public Matrix set_unit()
        {
            Diagnostics._ASSERT(IsSquare(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            // This keeps the current size and only resets the values, so the matrix must be
            // square.
            Set(get_unit(GetRowCount()));
            return this;
        }

        //! Returns the transposed matrix
        public Matrix transpose()
        {
            Matrix mat = new Matrix(GetColCount(), GetRowCount());
            for (uint i = 0; i < GetColCount(); i++)
            {
                for (uint j = 0; j < GetRowCount(); j++)
                {
                    mat.Entry(i, j, GetEntry(j, i));
                }
            }
            return new Matrix(mat);
        }

        //! Transposes the matrix
        public Matrix transposeIt()
        {
            // The current values are copied first, so transpose() reads a stable source while Set
            // replaces this matrix's array.
            Matrix thisT = new Matrix(this);
            Set(thisT.transpose());
            return this;
        }

        //! Returns the determinant of the matrix
        public double det()
        {
            double d = 0;

            Diagnostics._ASSERT(IsSquare(), System.Reflection.MethodBase.GetCurrentMethod().Name);

		    // The recursion ends at 2x2, so a 1x1 or empty matrix is not handled and only triggers
		    // the assert.
		    if (GetRowCount() < 2) {
			    Diagnostics._ASSERT(false, System.Reflection.MethodBase.GetCurrentMethod().Name);
		    }

		    if (GetRowCount() == 2) {
			    return GetEntry(0, 0) * GetEntry(1, 1) - GetEntry(1, 0) * GetEntry(0, 1);
		    }

            // Laplace expansion along row 0: for each column i, the minor is built from rows 1 and
            // up with column i removed. Each term is the sign for i times entry (0, i) times the
            // minor's determinant. The cost grows factorially with the size.
            for (uint i = 0; i < GetRowCount(); i++) {
                Matrix mat = new Matrix(GetRowCount() - 1, GetRowCount() - 1);

                for (uint j = 1; j < GetRowCount(); j++) {
                    // The column index in the minor restarts for each row and skips column i, so
                    // the remaining columns close up to the left.
                    int iCurrPos = 0;
                    for (uint k = 0; k < GetRowCount(); k++) {
                        if (i == k) {
                            continue;
                        }
                        mat.Entry(j - 1, (uint)iCurrPos, GetEntry(j, k));
                        iCurrPos++;
                    }
                }
                d += GetPlusOrMinus((int)i) * GetEntry(0, i) * mat.det();
            }
            return d;
        }

        //! Returns true if the matrix is square, else false
        public bool IsSquare()
        {
            if (GetRowCount() == GetColCount())
                return true;

            return false;
        }

        //! Returns true if the matrix is regular, else false.
        //! A matrix is regular if the determinant is not zero.
        public bool IsRegular()
        {
            if (!IsSquare())
                return false;

            double d = det();

            // A determinant counts as zero when it is within the tolerance of Common._Equal, not
            // only when it is exactly 0.
            if (_Equal(0, d))
                return false;

            return true;
        }

        //! Returns true if this is an unit matrix, else false.
        //! An unit matrix is a square matrix where all elements
        //! are zero except the diagonal elements which are one.
        public bool IsIdentity()
        {
            if (!(IsSquare()))
                return false;

            for (uint r = 0; r < GetRowCount(); r++) {
                for (uint c = 0; c < GetColCount(); c++) {
                    if (r == c) {
                        if (!_Equal(GetEntry(r, c), 1.0)) {
                            return false;
                        }
                    } else if (!_Equal(GetEntry(r, c), 0.0)) {
                        return false;
                    }
                }
            }
            return true;
        }

        //! Returns the cofactor, which can be calculate for one element
        //! of the matrix. The determinant of the submatrix consisting of
        //! all elements without the row and col of the element is the
        //! cofactor.
        public double get_cofactor(uint row, uint col)
        {
            uint r, c;
            // The minor is square with one fewer row, so this assumes a square matrix of size 3 or
            // more, because det() handles sizes down to 2.
            Matrix subMat = new Matrix(GetRowCount() - 1, GetRowCount() - 1);
            r = 0;
            for (uint ri = 0; ri < GetRowCount(); ri++)
            {
                if (ri != row)
                {
                    c = 0;
                    for (uint ci = 0; ci < GetColCount(); ci++)
                    {
                        if (ci != col)
                        {
                            subMat.Entry(r, c, GetEntry(ri, ci));
                            c++;
                        }
                    }
                    r++;
                }
            }

            // The sign is (-1)^(row + col), e.g. the cofactor at (0, 1) is negative and the one at
            // (1, 1) is positive.
            return MATH.POW(-1, row + col) * subMat.det();
        }

        //! Returns the cofactor matrix, which is the matrix formed by
        //! replacing the elements with their cofactors.
        public Matrix cofactor_matrix()
        {
            Matrix mat = new Matrix(GetRowCount(), GetColCount());
            for (uint i = 0; i < GetRowCount(); i++)
            {
                for (uint j = 0; j < GetColCount(); j++)
                {
                    mat.Entry(i, j, get_cofactor(i, j));
                }
            }

            // The cofactor matrix is transposed before it is returned, so the result is the
            // adjugate, not the plain cofactor matrix. invert() depends on this.
            mat.Set(mat.transpose());

            return new Matrix(mat);
        }

        //! Inverts the matrix if its regular, else set the matrix
        //! to unity matrix.
        public Matrix invert()
        {
            Diagnostics._ASSERT(IsRegular(), System.Reflection.MethodBase.GetCurrentMethod().Name);

            // For 2x2 matrices the closed form is used, because get_cofactor would need the
            // determinant of a 1x1 minor, which det() does not support.
            if (GetRowCount() == 2 && GetColCount() == 2)
            {
                double a = GetEntry(0, 0);
                double b = GetEntry(0, 1);
                double c = GetEntry(1, 0);
                double d = GetEntry(1, 1);
                // This holds the reciprocal of the determinant. For [[1, 2], [3, 4]] the
                // determinant is -2, so the value is -0.5 and the inverse is [[-2, 1], [1.5,
                // -0.5]].
                double det = 1 / (a*d - b*c);
                Entry(0, 0, d*det);
                Entry(0, 1, -b*det);
                Entry(1, 0, -c*det);
                Entry(1, 1, a*det);
                return this;
            }

            // The adjugate must be built before any entry is overwritten, because it is computed
            // from the current values.
            Matrix cofMat = cofactor_matrix();

            // det() is called on the unchanged matrix, because the loop below has not yet written
            // anything.
            double invDet = 1 / det();

            for (uint i = 0; i < GetRowCount(); i++)
            {
                for (uint j = 0; j < GetColCount(); j++)
                {
                    Entry(i, j, cofMat.GetEntry(i, j) * invDet);
                }
            }

            return this;
        }

        //! Get the inverted matrix. The current matrix will not be modified
        public Matrix inverse()
        {
            Matrix mInv = new Matrix(this);
            mInv.invert();
            return new Matrix(mInv);
        }

        //! Returns true if at least one entry is NAN
        public bool IsNan()
        {
            for (uint i = 0; i < GetRowCount(); i++) {
                for (uint j = 0; j < GetColCount(); j++) {
                    if (Common.IsNan(GetEntry(i, j))) {
                        return true;
                    }
                }
            }
            return false;
        }

        //! Sets the matrix to the same values as the input matrix
        public void Copy(Matrix mat)
        {
            m_iRow = mat.GetRowCount();
            m_iCol = mat.GetColCount();
            uint nr = (m_iRow) * (m_iCol);
            // A new array is allocated, so this matrix never shares storage with mat after the
            // copy.
            entry = new double[nr];

            for(uint i = 0; i < nr; i++)
            {
                entry[i] = mat.entry[i];
            }
        }

        //! Copy constructor
        public Matrix(Matrix mat)
        {
            m_iRow = mat.m_iRow;
            m_iCol = mat.m_iCol;
            uint nr = (m_iRow) * (m_iCol);
            entry = new double[nr];

            for (uint i = 0; i < nr; i++)
            {
                entry[i] = mat.entry[i];
            }
        }

        //! Constructor which sets the specified size
        public Matrix(uint iRow, uint iCol)
        {
            m_iRow = iRow;
            m_iCol = iCol;
            uint nr = (m_iRow) * (m_iCol);
            entry = new double[nr];
            for (uint i = 0; i < nr; i++)
            {
                entry[i] = 0;
            }
        }

        //! Sets the matrix to the same values as the input matrix
        public void Set(Matrix mat)
        {
            m_iRow = mat.m_iRow;
            m_iCol = mat.m_iCol;
            uint nr = (m_iRow) * (m_iCol);
            entry = new double[nr];
            for (uint i = 0; i < nr; i++)
            {
                entry[i] = mat.entry[i];
            }
        }
    }
}
