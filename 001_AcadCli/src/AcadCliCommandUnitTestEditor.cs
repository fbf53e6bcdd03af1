/*
 * Test command that exercises the editor prompts. It first asks for a 3D point with a default and
 * three keywords. It then asks for a width from -100 to 100 with one keyword, and choosing that
 * keyword starts a nested height prompt with its own keyword and the same limits. Each outcome is
 * written to the command line: the keyword text, the value or a cancel note. Any other status
 * prints nothing.
 */
using System.Collections.Generic;
using BCAD = WELVINIA;

using AcadLibCs3d;

namespace AcadCli
{
	public class AcadCliCommandUnitTestEditor : AcadCliCommandUnitTestA
	{
		public const string commandName = "_CliCmdTestCli";

		private void EditorTest()
		{
			// The editor is taken straight from the active document, so a document must be open
			// when the command runs.
			BCAD.BcadEditor ed = BCAD.BcadApplication.kInstance.ActiveDocument.Editor;
			BCAD.BcadPromptPoint3dOptions option3d = new BCAD.BcadPromptPoint3dOptions();
			option3d.UseDefaultValue = true;
			option3d.DefaultValue = new BCAD.BcadPoint3d(1.1, 2.2, 3.3);
			option3d.Message = "Input Point";
			BCAD.BcadPromptPoint3dResult resultPoint;

			// keywords test
			var keywords = new List<BCAD.Keyword>();
			keywords.Add(new BCAD.Keyword("A", "Apple"));
			keywords.Add(new BCAD.Keyword("B", "Bean"));
			keywords.Add(new BCAD.Keyword("C", "Cucumber"));
			option3d.Keywords = keywords;

			// When a keyword is chosen, the result has status PromptStatusKeyword and StringResult
			// carries the keyword instead of a point.
			resultPoint = ed.GetPoint3d(option3d);
			if (resultPoint.Status == BCAD.BcadPromptStatus.PromptStatusKeyword)
			{
				ed.WriteMessage(string.Format("resultPoint.StringResult=[{0}]", resultPoint.StringResult));
			}
			else if (resultPoint.Status == BCAD.BcadPromptStatus.PromptStatusOK)
			{
				// getStr turns the picked point into text for the message.
				ed.WriteMessage(string.Format("resultPoint.Value=[{0}]", resultPoint.Value.getStr()));
			}
			else if (resultPoint.Status == BCAD.BcadPromptStatus.PromptStatusCancel)
			{
				ed.WriteMessage("resultPoint canceled");
			}

			// width
			BCAD.BcadPromptIntegerOptions optionWidth = new BCAD.BcadPromptIntegerOptions();
			optionWidth.UseDefaultValue = true;
			optionWidth.DefaultValue = 1;
			optionWidth.Message = "Input Width";
			BCAD.BcadPromptIntegerResult resultWidth;

			// keywords test
			var keywordsWidth = new List<BCAD.Keyword>();
			keywordsWidth.Add(new BCAD.Keyword("H", "Height"));
			optionWidth.Keywords = keywordsWidth;

			// A typed width must lie between -100 and 100, and the default of 1 lies inside that
			// range.
			optionWidth.UpperLimit = 100;
			optionWidth.LowerLimit = -100;

			resultWidth = ed.GetInteger(optionWidth);

			// input again height
			if (resultWidth.Status == BCAD.BcadPromptStatus.PromptStatusKeyword)
			{
				// Reached only when the width prompt returned a keyword, and Height is the only
				// keyword it offers.
				BCAD.BcadPromptIntegerOptions optionHeight = new BCAD.BcadPromptIntegerOptions();
				optionHeight.UseDefaultValue = true;
				optionHeight.DefaultValue = 2;
				optionHeight.Message = "Input Height";
				BCAD.BcadPromptIntegerResult resultHeight;

				// keywords test
				var keywordsHeight = new List<BCAD.Keyword>();
				keywordsHeight.Add(new BCAD.Keyword("D", "Depth"));
				optionHeight.Keywords = keywordsHeight;

				optionHeight.UpperLimit = 100;
				optionHeight.LowerLimit = -100;

				// The height prompt uses the same status branches as the width prompt, but with
				// the keyword Depth and a default of 2.
				resultHeight = ed.GetInteger(optionHeight);

				if (resultHeight.Status == BCAD.BcadPromptStatus.PromptStatusKeyword)
				{
					ed.WriteMessage(string.Format("resultHeight.StringResult=[{0}]", resultHeight.StringResult));
				}
				else if (resultHeight.Status == BCAD.BcadPromptStatus.PromptStatusOK)
				{
					ed.WriteMessage(string.Format("resultHeight.Value=[{0}]", resultHeight.Value));
				}
				else if (resultHeight.Status == BCAD.BcadPromptStatus.PromptStatusCancel)
				{
					ed.WriteMessage("resultHeight canceled");
				}

				// After the height is reported, the method ends without printing anything about
				// the width.
				return;
			}
			else if (resultWidth.Status == BCAD.BcadPromptStatus.PromptStatusOK)
			{
				ed.WriteMessage(string.Format("resultWidth.Value=[{0}]", resultWidth.Value));
			}
			else if (resultWidth.Status == BCAD.BcadPromptStatus.PromptStatusCancel)
			{
				ed.WriteMessage("resultWidth canceled");
			}
		}

		#region Command definition - external commands
		// https://manual.bricsys.com/opendesign/developers_guide_netload/gui/commands/command_line_accessible_commands.htm#tbl.argument_characters
		[BCAD.BcadCommand(commandName, true)]
		public void Execute()
		{
			// Unlike the other commands, there is no try/catch here, so any exception from the
			// prompts leaves Execute.
			EditorTest();
		}
		#endregion
	}
}
