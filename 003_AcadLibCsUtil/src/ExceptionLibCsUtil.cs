/*
 * Exception raised by this library, passing its message on to ExceptionA.
 */
using AcadLibCs3d;

namespace AcadLibCsUtil {
    class ExceptionLibCsUtil : ExceptionA {
        public ExceptionLibCsUtil(string msg) : base(msg) {
        }
    }
}
