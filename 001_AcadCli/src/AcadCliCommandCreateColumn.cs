/*
 * Registers a command that asks in turn for a profile name (default C1), a height (default 4000,
 * at least 1) and an insertion point, and stores each prompt result in a field. A cancel at any
 * prompt throws ExceptionAcadCliCancel, so the later prompts are skipped. Execute catches every
 * exception and writes its message to the editor, so a cancel prints *Cancel*.
 */
using System;
using System.Text;
using BCAD = WELVINIA;

namespace AcadCli
{
	public class AcadCliCommandCreateColumn : AcadCliCommandCreateA
	{
		public const string commandName = "_CliCmdColumn";

		#region Implementation

		/// <summary>
		/// Each prompt runs only if the one before was not cancelled. Statuses other than cancel
		/// fall through, so a field can hold a result that is not OK.
		/// </summary>
		void UserInput()
		{
			BCAD.BcadPromptStringOptions promptStringOptionsProfileName = new BCAD.BcadPromptStringOptions();
			promptStringOptionsProfileName.UseDefaultValue = true;
			promptStringOptionsProfileName.DefaultValue = "C1";
			promptStringOptionsProfileName.Message = "Profile name";
			resultProfileName = editor.GetString(promptStringOptionsProfileName);
			if (resultProfileName.Status == BCAD.BcadPromptStatus.PromptStatusCancel)
			{
				throw new ExceptionAcadCliCancel();
			}

			BCAD.BcadPromptDoubleOptions promptDoubleOptionsHeight = new BCAD.BcadPromptDoubleOptions();
			promptDoubleOptionsHeight.UseDefaultValue = true;
			promptDoubleOptionsHeight.DefaultValue = 4000.0;
			promptDoubleOptionsHeight.LowerLimit = 1.0;
			promptDoubleOptionsHeight.Message = "Height";
			resultHeight = editor.GetDouble(promptDoubleOptionsHeight);
			if (resultHeight.Status == BCAD.BcadPromptStatus.PromptStatusCancel)
			{
				throw new ExceptionAcadCliCancel();
			}

			BCAD.BcadPromptPoint3dOptions promptPoint3dOptionsOrg = new BCAD.BcadPromptPoint3dOptions();
			// No default is offered here, unlike the two prompts above.
			promptPoint3dOptionsOrg.UseDefaultValue = false;
			promptPoint3dOptionsOrg.Message = "Point";
			resultOrg = editor.GetPoint3d(promptPoint3dOptionsOrg);
			if (resultOrg.Status == BCAD.BcadPromptStatus.PromptStatusCancel)
			{
				throw new ExceptionAcadCliCancel();
			}
		}

		/// <summary>
		/// Set by UserInput, and each field keeps its prompt's status together with its value.
		/// </summary>
		BCAD.BcadPromptPoint3dResult resultOrg;
		BCAD.BcadPromptStringResult resultProfileName;
		BCAD.BcadPromptDoubleResult resultHeight;

		private void ExecuteSub()
		{
			UserInput();
		}
		#endregion

		#region Command definition - external commands
		// https://manual.bricsys.com/opendesign/developers_guide_netload/gui/commands/command_line_accessible_commands.htm#tbl.argument_characters
		[BCAD.BcadCommand(commandName, true)]
		public void Execute()
		{
			try
			{
				ExecuteSub();
			}
			catch (Exception exc)
			{
				// A cancel arrives here as ExceptionAcadCliCancel, and its fixed text is what gets
				// printed.
				editor.WriteMessage(exc.Message);
			}
		}
		#endregion
	}

	/// <summary>
	/// Exception type for these commands, built on the library's base exception so that Execute can
	/// show its message.
	/// </summary>
	internal class ExceptionAcadCli : AcadLibCs3d.ExceptionA
	{
		public ExceptionAcadCli(string msg) : base(msg)
		{
		}
	}

	internal class ExceptionAcadCliCancel : ExceptionAcadCli
	{
		/// <summary>
		/// The fixed message is the text the user sees in the command line after cancelling a
		/// prompt.
		/// </summary>
		public ExceptionAcadCliCancel()
			: base("*Cancel*")
		{
		}
	}
}
