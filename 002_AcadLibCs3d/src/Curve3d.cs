/*
 * Empty 3D curve class that derives from CurveA and adds nothing.
 */
using System.Windows.Forms;

namespace AcadLibCs3d {
  public class Curve3d : CurveA {
  }
}
