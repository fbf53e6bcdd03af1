/*
 * Holds library-wide settings (decimal digits, maximum polygon vertices, tol, far and whether
 * matrices are checked for orthogonality) read and written through
 * MultiThreadInsntace<LibCs3dConfig>.kInstance, plus five scope guards for them. Each guard saves
 * the current value of one setting in its constructor and applies the new one, then writes the
 * saved value back in Dispose, so wrapping work in a using block changes a setting only for that
 * block.
 */
using System;

namespace AcadLibCs3d
{
    public class LibCs3dConfig : MultiThreadInsntace<LibCs3dConfig>
    {
        /// <summary>
        /// Defaults apply until a Set call or a guard changes them: 6 digits, 1000 vertices, tol
        /// 0.0001, far 1.0E+16, orthogonality check on.
        /// </summary>
        private int m_iDecimalDigits = 6;
        private int m_maxPolygonVertices = 1000;
        private double m_tol = 0.0001;
        private double m_far = 1.0E+16;

        private bool m_isCheckMatrixOrthogonal = true;

        public bool IsCheckMatrixOrthogonal { get { return m_isCheckMatrixOrthogonal; } }
        public int decimalDigits { get { return m_iDecimalDigits; } }
        public int maxPolygonVertices { get { return m_maxPolygonVertices; } }
        public double tol { get { return m_tol; } }
        public double far { get { return m_far; } }

        public void SetDecimalDigits(int value) { m_iDecimalDigits = value; }
        public void SetMaxPolygonVertices(int value) { m_maxPolygonVertices = value; }
        public void SetTol(double value) { m_tol = value; }
        public void SetFar(double value) { m_far = value; }
        public void SetIsCheckMatrixOrthogona(bool value) { m_isCheckMatrixOrthogonal = value; }
    }

    /// <summary>
    /// Nested guards for one setting must be disposed in reverse order of creation, as nested using
    /// blocks do; otherwise the setting ends at an intermediate saved value instead of the
    /// outermost one.
    /// </summary>
    public class LibCs3dConfigRestoreTol : IDisposable
    {
        public double m_org;
        public LibCs3dConfigRestoreTol(double tol)
        {
            m_org = MultiThreadInsntace<LibCs3dConfig>.kInstance.tol;
            MultiThreadInsntace<LibCs3dConfig>.kInstance.SetTol(tol);
        }
        /// <summary>
        /// Restores the value saved at construction, which may differ from the default.
        /// </summary>
        public void Dispose()
        {
            MultiThreadInsntace<LibCs3dConfig>.kInstance.SetTol(m_org);
        }
    };

    public class LibCs3dConfigRestoreFar : IDisposable
    {
        public double m_org;
        public LibCs3dConfigRestoreFar(double far)
        {
            m_org = MultiThreadInsntace<LibCs3dConfig>.kInstance.far;
            MultiThreadInsntace<LibCs3dConfig>.kInstance.SetFar(far);
        }
        public void Dispose()
        {
            MultiThreadInsntace<LibCs3dConfig>.kInstance.SetFar(m_org);
        }
    };

    public class LibCs3dConfigRestoreDecimalDigits : IDisposable
    {
        public int m_org;
        public LibCs3dConfigRestoreDecimalDigits(int value)
        {
            m_org = MultiThreadInsntace<LibCs3dConfig>.kInstance.decimalDigits;
            MultiThreadInsntace<LibCs3dConfig>.kInstance.SetDecimalDigits(value);
        }
        public void Dispose()
        {
            MultiThreadInsntace<LibCs3dConfig>.kInstance.SetDecimalDigits(m_org);
        }
    };

    public class LibCs3dConfigRestoreMaxPolygonVertices : IDisposable
    {
        public int m_org;
        public LibCs3dConfigRestoreMaxPolygonVertices(int value)
        {
            m_org = MultiThreadInsntace<LibCs3dConfig>.kInstance.maxPolygonVertices;
            MultiThreadInsntace<LibCs3dConfig>.kInstance.SetMaxPolygonVertices(value);
        }
        public void Dispose()
        {
            MultiThreadInsntace<LibCs3dConfig>.kInstance.SetMaxPolygonVertices(m_org);
        }
    };

    public class LibCs3dConfigRestoreCheckMatrixOrthogonal : IDisposable
    {
        public bool m_org;
        public LibCs3dConfigRestoreCheckMatrixOrthogonal(bool bCheck)
        {
            m_org = MultiThreadInsntace<LibCs3dConfig>.kInstance.IsCheckMatrixOrthogonal;
            MultiThreadInsntace<LibCs3dConfig>.kInstance.SetIsCheckMatrixOrthogona(bCheck);
        }
        public void Dispose()
        {
            MultiThreadInsntace<LibCs3dConfig>.kInstance.SetIsCheckMatrixOrthogona(m_org);
        }
    };

}
