/*
 * Defines mutable 2D and 3D point classes with public coordinates, zero-valued default
 * constructors and one shared static origin instance per class; the 3D point formats its text
 * through the geometry library's Point3d.
 */
namespace WELVINIA
{
    public class WelviniaPoint2d
    {
        public double x;
        public double y;
        public WelviniaPoint2d(double x, double y) { this.x = x; this.y = y; }
        public WelviniaPoint2d() { this.x = 0; this.y = 0; }
        /// <summary>
        /// This is one shared, mutable instance: setting kOrigin.x changes the origin that every
        /// caller sees.
        /// </summary>
        public static WelviniaPoint2d kOrigin = new WelviniaPoint2d();
    }
    public class BcadPoint3d
    {
        public double x;
        public double y;
        public double z;
        public BcadPoint3d(double x, double y, double z) { this.x = x; this.y = y; this.z = z; }
        public BcadPoint3d() { this.x = 0; this.y = 0; this.z = 0; }
        /// <summary>
        /// The coordinates as the geometry library writes them, e.g. 1.000000,2.000000,3.000000.
        /// </summary>
        public string getStr() { return new AcadLibCs3d.Point3d(x, y, z).getStr(); }
        public static BcadPoint3d kOrigin = new BcadPoint3d();
    }

}
