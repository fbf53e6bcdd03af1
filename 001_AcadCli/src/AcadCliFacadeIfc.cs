using WELVINIA;

namespace ACADCLI_FACADE
{
	/// <summary>
	/// What the host's native module asks of the plug-in.
	/// </summary>
	public static class AcadCliFacadeIfc
	{
		/// <summary>
		/// The STEP model of the active document; null when no document is open.
		/// </summary>
		public static STEPDocument GetCurrentSTEPDocument()
		{
			BcadDocument doc = BcadApplication.kInstance.ActiveDocument;
			return doc == null ? null : doc.StepDocument;
		}
	}
}
