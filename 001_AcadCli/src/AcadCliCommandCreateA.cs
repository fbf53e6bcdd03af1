/*
 * Empty base that gives creation commands the application, document and editor shortcuts.
 */
using BCAD = WELVINIA;

namespace AcadCli
{
	public class AcadCliCommandCreateA : AcadCliCommandA
	{
	}
}
