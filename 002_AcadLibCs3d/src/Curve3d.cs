using System.Windows.Forms;

namespace AcadLibCs3d {
  /// <summary>
  /// Marker type for 3D curves. It adds nothing to CurveA.
  /// Empty marker subclass so 3D curve types share a base distinct from 2D curves.
  /// </summary>
  public class Curve3d : CurveA {
  }
}
