/*
 * Empty base class shared by Curve2d and Curve3d, with no members.
 */
using System.Windows.Forms;

namespace AcadLibCs3d {
  public class CurveA {
  }
}
