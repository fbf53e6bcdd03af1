/*
 * Returns when the condition holds; otherwise it throws ExceptionAssert carrying msg.
 */
namespace AcadLibCs3d {
  public class Diagnostics {
    public static void _ASSERT(bool express, string msg = "") {
      if (express) return;
      throw new AcadLibCs3d.ExceptionAssert(msg);
    }
  }
}
