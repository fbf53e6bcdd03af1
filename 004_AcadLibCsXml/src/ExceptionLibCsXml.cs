/*
 * Carries a message for XML failures in this library, such as unknown value types.
 */
namespace AcadLibCsXml
{
	public class ExceptionLibCsXml : AcadLibCs3d.ExceptionA
	{
		public ExceptionLibCsXml( string msg) : base( msg) { }
	}
}
