/*
 * Gives command classes shortcuts to the application singleton, its active document and that
 * document's editor, and the editor is null when no document is open.
 */
using BCAD = WELVINIA;

namespace AcadCli
{
	public class AcadCliCommandA
	{
		public const string commandNamePrefix = "_CliCmd";
		protected BCAD.BcadApplication app { get { return BCAD.BcadApplication.kInstance; } }
		protected BCAD.BcadDocument activeDocument { get { return app.ActiveDocument; } }
		protected BCAD.BcadEditor editor
		{
			get
			{
				if (activeDocument == null)
				{
					return null;
				}

				return activeDocument.Editor;
			}
		}
	}
}
