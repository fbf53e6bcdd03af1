/*
 * Exception classes rooted at ExceptionA: assertion failures, general library errors, and a
 * polygon-vertex limit error whose message includes the configured maximum.
 */
using System;

namespace AcadLibCs3d {
  public class ExceptionA : Exception {
    public ExceptionA(string msg) : base(msg) { }
  }

  public class ExceptionAssert : ExceptionA {
    /// <summary>
    /// The message is wrapped as "ExceptionAssert=[msg]", so an empty msg still yields a
    /// recognisable text.
    /// </summary>
    public ExceptionAssert(string msg) : base("ExceptionAssert=[" + msg + "]") { }
    /// <summary>
    /// Only the runtime type of obj appears in the message, and obj must be non-null because
    /// GetType is called on it.
    /// </summary>
    public ExceptionAssert(Object obj) : base("ExceptionAssert=[" + obj.GetType() + "]") { }
  }

  public class ExceptionLibCs3d : ExceptionA {
    public ExceptionLibCs3d(string msg) : base(msg) { }
  }
  /// <summary>
  /// Derives directly from ExceptionA, not ExceptionLibCs3d, so a catch for ExceptionLibCs3d does
  /// not catch it. The limit in its message is read from the shared LibCs3dConfig instance when the
  /// exception is constructed.
  /// </summary>
  public class ExceptionLibCs3dExceesMaxPolygonVertices : ExceptionA {//exceeds
    public ExceptionLibCs3dExceesMaxPolygonVertices()
      : base(string.Format(Strings.ExceesMaxPolygonVertices, MultiThreadInsntace<LibCs3dConfig>.kInstance.maxPolygonVertices)) { }
  }
}
