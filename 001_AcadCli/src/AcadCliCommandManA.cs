/*
 * Empty base that gives management commands the application, document and editor shortcuts.
 */
using BCAD = WELVINIA;

namespace AcadCli
{
	public class AcadCliCommandManA : AcadCliCommandA
	{
	}
}
