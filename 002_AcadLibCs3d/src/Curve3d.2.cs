namespace AcadLibCs3d
{
    /// <summary>
    /// Empty marker subclass so 3D curve types share a base distinct from 2D curves.
    /// </summary>
    public class Curve3d:Curve
    {
    }
}
