/*
 * Axis-aligned 3D bounding box stored as six min/max bounds, grown by Add calls and queried for
 * size, center, corners, containment and octant subdivision. The empty state uses inverted
 * sentinels set by Clear, with every min at double.MaxValue and every max at double.MinValue, so
 * the first Add sets both bounds to that point and IsValid can tell an empty box from a filled
 * one. The point-list and two-point constructors call Clear before Add, while the six-double, copy
 * and Extent2d constructors set bounds directly. Add and transformBy change the instance in place,
 * while GetCorners, GetOctants and GetBoxPts build new objects from the current bounds.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;
using System.ComponentModel;

namespace AcadLibCs3d
{
    /// <summary>
    /// ExpandableObjectConverter lets a property grid expand the box into its six MinX..MaxZ
    /// properties.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Extent3d
    {
        /// <summary>
        /// The setters and the six-double constructor do not reorder values, so min &lt;= max is
        /// kept only by Add and Clear; after Clear each min holds double.MaxValue and each max
        /// double.MinValue.
        /// </summary>
        protected double m_minX;
        protected double m_maxX;
        protected double m_minY;
        protected double m_maxY;
        protected double m_minZ;
        protected double m_maxZ;

        public double MinX
        {
            get
            {
                return m_minX;
            }

            set
            {
                m_minX = value;
            }
        }
        public double MaxX
        {
            get
            {
                return m_maxX;
            }

            set
            {
                m_maxX = value;
            }
        }
        public double MinY
        {
            get
            {
                return m_minY;
            }

            set
            {
                m_minY = value;
            }
        }
        public double MaxY
        {
            get
            {
                return m_maxY;
            }

            set
            {
                m_maxY = value;
            }
        }
        public double MinZ
        {
            get
            {
                return m_minZ;
            }

            set
            {
                m_minZ = value;
            }
        }
        public double MaxZ
        {
            get
            {
                return m_maxZ;
            }

            set
            {
                m_maxZ = value;
            }
        }
        public double GetMinX() { return m_minX; }
        public double GetMaxX() { return m_maxX; }
        public double GetMinY() { return m_minY; }
        public double GetMaxY() { return m_maxY; }
        public double GetMinZ() { return m_minZ; }
        public double GetMaxZ() { return m_maxZ; }

        /// <summary>
        /// Both operators compare by value through isEqualTo, not by reference; the left operand
        /// must be non-null since isEqualTo is called on it.
        /// </summary>
        public static bool operator ==(Extent3d ImpliedObject, in Extent3d e)
        {
            return ImpliedObject.isEqualTo(e);
        }
        public static bool operator !=(Extent3d ImpliedObject, in Extent3d e)
        {
            return !ImpliedObject.isEqualTo(e);
        }
        /// <summary>
        /// True only when all six bounds match under Common3d._Equal, checked minX, maxX, minY,
        /// maxY, minZ, maxZ in turn and stopping at the first mismatch.
        /// </summary>
        public bool isEqualTo(in Extent3d e)
        {
            return Common3d._Equal(m_minX, e.GetMinX())
                && Common3d._Equal(m_maxX, e.GetMaxX())
                && Common3d._Equal(m_minY, e.GetMinY())
                && Common3d._Equal(m_maxY, e.GetMaxY())
                && Common3d._Equal(m_minZ, e.GetMinZ())
                && Common3d._Equal(m_maxZ, e.GetMaxZ())
                ;
        }
      
        public Point3d GetMinPt()
        {
            return new Point3d(m_minX,m_minY,m_minZ);
        }
        public Point3d GetMaxPt()
        {
            return new Point3d(m_maxX,m_maxY,m_maxZ);
        }
        /// <summary>
        /// Midpoint of each axis range; X from 2 to 8 gives x = (8 + 2) * 0.5 = 5.
        /// </summary>
        public Point3d GetCenter()
        {
            Point3d pt = new Point3d();

            pt.x = (m_maxX + m_minX) * 0.5;
            pt.y = (m_maxY + m_minY) * 0.5;
            pt.z = (m_maxZ + m_minZ) * 0.5;

            return pt;
        }
        /// <summary>
        /// Eight corners: first the four at minZ in X,Y order (min,min), (max,min), (max,max),
        /// (min,max), then the same four at maxZ, so corner i+4 sits directly above corner i.
        /// </summary>
        public List<Point3d> GetCorners()
        {
            return new List<Point3d>(new List<Point3d> { 
                new Point3d(m_minX,m_minY,m_minZ),
                new Point3d(m_maxX,m_minY,m_minZ), 
                new Point3d(m_maxX,m_maxY,m_minZ),
                new Point3d(m_minX,m_maxY,m_minZ), 
                new Point3d(m_minX,m_minY,m_maxZ),
                new Point3d(m_maxX,m_minY,m_maxZ), 
                new Point3d(m_maxX,m_maxY,m_maxZ),
                new Point3d(m_minX,m_maxY,m_maxZ),
            });
        }
        /// <summary>
        /// Width, height and depth are the X, Y and Z spans; on a cleared box double.MinValue -
        /// double.MaxValue overflows to negative infinity.
        /// </summary>
        public double GetWidth()
        {
            return m_maxX - m_minX;
        }
        public double GetHeight()
        {
            return m_maxY - m_minY;
        }
        public double GetDepth()
        {
            return m_maxZ - m_minZ;
        }
        /// <summary>
        /// Union with another box: each min takes the smaller and each max the larger value, so
        /// adding a cleared box leaves this one unchanged.
        /// </summary>
        public void Add(in Extent3d ext)
        {
            m_minX = Math.Min(m_minX, ext.m_minX);
            m_minY = Math.Min(m_minY, ext.m_minY);
            m_minZ = Math.Min(m_minZ, ext.m_minZ);

            m_maxX = Math.Max(m_maxX, ext.m_maxX);
            m_maxY = Math.Max(m_maxY, ext.m_maxY);
            m_maxZ = Math.Max(m_maxZ, ext.m_maxZ);
        }

        /// <summary>
        /// Grows the box just enough to hold pt; on a cleared box every min and max becomes pt's
        /// coordinate, since any finite value beats the sentinels.
        /// </summary>
        public void Add(in Point3d pt)
        {
            m_minX = Math.Min(m_minX, pt.x);
            m_minY = Math.Min(m_minY, pt.y);
            m_minZ = Math.Min(m_minZ, pt.z);

            m_maxX = Math.Max(m_maxX, pt.x);
            m_maxY = Math.Max(m_maxY, pt.y);
            m_maxZ = Math.Max(m_maxZ, pt.z);
        }
        /// <summary>
        /// An empty list leaves the box unchanged.
        /// </summary>
        public void Add(List<Point3d> pts)
        {
            foreach (var pt in pts)
            {
                Add(pt);
            }
        }
        /// <summary>
        /// Each inner list is copied and passed to Add(List&lt;Point3d&gt;), so the box ends up
        /// holding every point of every inner list.
        /// </summary>
        public void Add(List<List<Point3d>> ptss)
        {
            foreach (var pts in ptss)
            {
                Add(new List<Point3d>(pts));
            }
        }

        /// <summary>
        /// Scales each span about the center by ratio, keeping the center fixed; each side moves by
        /// (span * ratio - span) / 2. With X from 0 to 10 and ratio 2, emergeX = (20 - 10) * 0.5 =
        /// 5, giving -5 to 15; ratio 0.5 gives emergeX = -2.5 and shrinks X to 2.5 to 7.5.
        /// </summary>
        public void Emerge(double ratio)
        {
            // ratio must be positive; the assert reports this method's name, obtained by
            // reflection.
            Diagnostics._ASSERT(ratio > 0, System.Reflection.MethodBase.GetCurrentMethod().Name);

            double dx = (m_maxX - m_minX);
            double dy = (m_maxY - m_minY);
            double dz = (m_maxZ - m_minZ);

            double emergeX = (dx * ratio - dx) * 0.5;
            double emergeY = (dy * ratio - dy) * 0.5;
            double emergeZ = (dz * ratio - dz) * 0.5;

            m_maxX += emergeX;
            m_maxY += emergeY;
            m_maxZ += emergeZ;

            m_minX -= emergeX;
            m_minY -= emergeY;
            m_minZ -= emergeZ;
        }

        /// <summary>
        /// The inverted sentinels let the next Add overwrite both bounds and make IsValid return
        /// false until then.
        /// </summary>
        public void Clear()
        {
            m_minX = double.MaxValue;
            m_minY = double.MaxValue;
            m_minZ = double.MaxValue;

            m_maxX = double.MinValue;
            m_maxY = double.MinValue;
            m_maxZ = double.MinValue;
        }
        /// <summary>
        /// False when any bound still holds its Clear sentinel or any min exceeds its max; a box
        /// made from a single point, where min equals max, counts as valid.
        /// </summary>
        public bool IsValid()
        {
            if (m_minX == double.MaxValue || m_minY == double.MaxValue || m_minZ == double.MaxValue ||
                m_maxX == double.MinValue || m_maxY == double.MinValue || m_maxZ == double.MinValue)
            {
                return false;
            }
            if (m_minX > m_maxX) return false;
            if (m_minY > m_maxY) return false;
            if (m_minZ > m_maxZ) return false;

            return true;
        }
        /// <summary>
        /// pt must lie within the range on all three axes; border is passed unchanged to
        /// Common._IsContain for every axis.
        /// </summary>
        public bool IsContain(Point3d pt, BORDER_ border)
        {
            if (!Common._IsContain(m_minX, pt.x, m_maxX, border)) return false;
            if (!Common._IsContain(m_minY, pt.y, m_maxY, border)) return false;
            if (!Common._IsContain(m_minZ, pt.z, m_maxZ, border)) return false;
            return true;
        }
        /// <summary>
        /// Tests all eight corners of ext; because both boxes are axis-aligned, all corners inside
        /// means ext lies inside, and the first corner outside returns false.
        /// </summary>
        public bool IsContain(Extent3d ext, BORDER_ border)
        {
            List<Point3d> lstPt = ext.GetCorners();
            foreach (Point3d pt in lstPt)
            {
                if (!IsContain(pt, border)) return false;
            }
            return true;
        }
        /// <summary>
        /// Splits the box at its center into 8 sub-boxes. The loops run X outermost and Z
        /// innermost, so the index is xIdx*4 + yIdx*2 + zIdx, with 0 for the lower half and 1 for
        /// the upper; for a 0..10 cube index 0 is 0..5 on every axis, index 1 has Z 5..10, and
        /// index 7 is 5..10 on every axis.
        /// </summary>
        public List<Extent3d> GetOctants()
        {
            // Pre-sized with GetOctantsCnt() null slots so the loop can fill them by index.
            List<Extent3d> vecExt = new List<Extent3d>(new Extent3d[GetOctantsCnt()]);
            int iExtIdx = 0;

            // Midplanes shared by neighbouring octants, which meet exactly on these values.
            double gapX = (m_maxX + m_minX) * 0.5;
            double gapY = (m_maxY + m_minY) * 0.5;
            double gapZ = (m_maxZ + m_minZ) * 0.5;

            for (uint xIdx = 0; xIdx < 2; xIdx++)
            {
                double minX = (xIdx == 0 ? m_minX : gapX);
                double maxX = (xIdx == 0 ? gapX : m_maxX);
                for (uint yIdx = 0; yIdx < 2; yIdx++)
                {
                    double minY = (yIdx == 0 ? m_minY : gapY);
                    double maxY = (yIdx == 0 ? gapY : m_maxY);
                    for (uint zIdx = 0; zIdx < 2; zIdx++)
                    {
                        double minZ = (zIdx == 0 ? m_minZ : gapZ);
                        double maxZ = (zIdx == 0 ? gapZ : m_maxZ);

                        vecExt[iExtIdx++] = new Extent3d(minX, maxX, minY, maxY, minZ, maxZ);
                    }
                }
            }
            return new List<Extent3d>(vecExt);
        }
        public static uint GetOctantsCnt() { return 8; }

        /// <summary>
        /// Builds a box around the origin and moves it into place. A rectangle of half width and
        /// half height centered at the origin gives points at z = 0, copies raised by the depth
        /// along Z are combined with them by Common._ADD, and every point is translated by the
        /// center minus half the depth in Z. For Z from 4 to 10 the center z is 7 and the depth 6,
        /// so the shift is 7 - 3 = 4: z = 0 goes to 4 and z = 6 to 10.
        /// </summary>
        public List<Point3d> GetBoxPts()
        {
            List<Point3d> ptList = new List<Point3d>();

            Extent2d ext2d = new Extent2d();

            double hWidth = GetWidth() * 0.5;
            double hHeight = GetHeight() * 0.5;
            ext2d.Add(new Point2d(-hWidth, -hHeight));
            ext2d.Add(new Point2d(hWidth, hHeight));

            foreach (Point2d pt2d in ext2d.GetCorners())
            {
                ptList.Add(new Point3d(pt2d.x, pt2d.y, 0.0));
            }

            // Offset from the lower face to the upper; reused below to bring the translation down
            // to the bottom face.
            Vector3d vec = Vector3d.kZAxis * GetDepth();
            // vecPt starts as a copy of the bottom points and each entry is replaced by that point
            // plus vec.
            List<Point3d> vecPt = new List<Point3d>(ptList);
            for (int iPts = 0; iPts < ptList.Count; iPts++)
            {
                vecPt[iPts] = vecPt[iPts] + vec;
            }
            Common._ADD(ref ptList, vecPt);

            Matrix3d mat3d = new Matrix3d();
            {
                Point3d centerPt = GetCenter() - vec * 0.5;
                mat3d = Matrix3d.translation(centerPt.asVector());
                for (int iPts = 0; iPts < ptList.Count; iPts++)
                {
                    ptList[iPts] = ptList[iPts].transformBy(mat3d);
                }
            }
            return new List<Point3d>(ptList);
        }

        /// <summary>
        /// Rebuilds this box from its own corners: the eight corners are taken before Clear wipes
        /// the bounds, then each corner goes through transformBy and Add. Changes this instance and
        /// returns it, so calls can be chained.
        /// </summary>
        public Extent3d transformBy(in Matrix3d mat3d)
        {
            List<Point3d> ptList1 = this.GetCorners();

            this.Clear();
            foreach (Point3d pt in ptList1)
            {
                var ptWork = pt;
                ptWork.transformBy(mat3d);
                this.Add(ptWork);
            }
            return this;
        }

        /// <summary>
        /// Converts the quaternion to a matrix and reuses the matrix overload, so it also changes
        /// this instance.
        /// </summary>
        public Extent3d transformBy(in Quaternion q)
        {
            Matrix3d mat = q.GetMatrix3d();
            return this.transformBy(mat);
        }

        /// <summary>
        /// Starts cleared, so IsValid is false until something is added.
        /// </summary>
        public Extent3d()
        {
            this.Clear();
        }
        public Extent3d(Extent3d a)
        {
            m_minX = a.m_minX;
            m_maxX = a.m_maxX;
            m_minY = a.m_minY;
            m_maxY = a.m_maxY;
            m_minZ = a.m_minZ;
            m_maxZ = a.m_maxZ;
        }
        /// <summary>
        /// Takes the 2D bounds and sets Z to 0..0, giving a flat box of zero depth.
        /// </summary>
        public Extent3d(Extent2d e)
        {
            m_minX = e.GetMinX();
            m_maxX = e.GetMaxX();
            m_minY = e.GetMinY();
            m_maxY = e.GetMaxY();

            m_minZ = 0.0;
            m_maxZ = 0.0;
        }

        /// <summary>
        /// Arguments come in min/max pairs per axis and are stored as given.
        /// </summary>
        public Extent3d(double minX, double maxX, double minY, double maxY, double minZ, double maxZ)
        {
            m_minX = minX;
            m_maxX = maxX;
            m_minY = minY;
            m_maxY = maxY;
            m_minZ = minZ;
            m_maxZ = maxZ;
        }
        /// <summary>
        /// An empty list leaves the box cleared and invalid.
        /// </summary>
        public Extent3d(List<Point3d> vecPts)
        {
            this.Clear();
            for (int iPt = 0; iPt < vecPts.Count; iPt++)
            {
                this.Add(vecPts[iPt]);
            }
        }
        /// <summary>
        /// The points may be any two opposite corners; Add sorts each coordinate into min and max,
        /// so (5,0,2) and (1,3,2) give X 1..5, Y 0..3, Z 2..2.
        /// </summary>
        public Extent3d(in Point3d pt1, in Point3d pt2)
        {
            this.Clear();
            this.Add(pt1);
            this.Add(pt2);
        }

        public override string ToString()
        {
            return $"MinX={Common3d.toString(m_minX)}, MaxX={Common3d.toString(m_maxX)}, MinY={Common3d.toString(m_minY)}, MaxY={Common3d.toString(m_maxY)}, MinZ={Common3d.toString(m_minZ)}, MaxZ={Common3d.toString(m_maxZ)}";
        }
        /// <summary>
        /// Element named after the runtime type, with children minX, maxX, minY, maxY, minZ, maxZ
        /// in that order, each holding Common3d.toString of its bound.
        /// </summary>
        public XElement getXElemnt()
        {
            XElement xe = new XElement(this.GetType().Name);
            XElement xe_MinX = new XElement("minX", Common3d.toString(m_minX));
            XElement xe_MaxX = new XElement("maxX", Common3d.toString(m_maxX));
            XElement xe_MinY = new XElement("minY", Common3d.toString(m_minY));
            XElement xe_MaxY = new XElement("maxY", Common3d.toString(m_maxY));
            XElement xe_MinZ = new XElement("minZ", Common3d.toString(m_minZ));
            XElement xe_MaxZ = new XElement("maxZ", Common3d.toString(m_maxZ));

            xe.Add(xe_MinX);
            xe.Add(xe_MaxX);
            xe.Add(xe_MinY);
            xe.Add(xe_MaxY);
            xe.Add(xe_MinZ);
            xe.Add(xe_MaxZ);
            return xe;
        }
        /// <summary>
        /// Deep copy through the copy constructor, so changing a returned extent leaves the input
        /// ones untouched.
        /// </summary>
        public static List<Extent3d> _COPY(List<Extent3d> extents)
        {
            List<Extent3d> work = new List<Extent3d>();
            foreach (var extent in extents)
            {
                work.Add(new Extent3d(extent));
            }
            return work;
        }
    };
}
