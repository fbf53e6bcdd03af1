/*
 * Command that opens an alias dialog and acts as the dialog's DlgAliasIF. Loading splits the Alias
 * system variable on ';' into rows, and each row on ',' into up to six cells: a name and five
 * aliases. Saving joins the grid back the same way and writes it to Alias. Rows whose alias cells
 * are all empty are dropped. The save is reported in the command line, or in a message box when no
 * document is open.
 */
using System;
using System.Windows.Forms;
using BCAD = WELVINIA;

using AcadLibCs3d;
using AcadLibCsUtil;

namespace AcadCli
{
	public class AcadCliCommandManAlias : AcadCliCommandManA, DlgAliasIF
	{
		public const string commandName = "_CliCmdAlias";

		#region DlgAliasIF
		public void DlgAliasIF_Save(DataGridView dataGridView)
		{
			var application = BCAD.BcadApplication.kInstance;
			var alias = "";
			foreach (var row in UTILDataGridView.GetRows(dataGridView))
			{
				bool enabled = false;
				// The loop starts at column 1, so a row is kept only if some alias cell is filled.
				// A name alone is not enough.
				for (int i = 1; i < row.Count; ++i)
				{
					if (row[i] != "")
					{
						enabled = true;
						break;
					}
				}

				if (enabled)
				{
					if (alias != "")
					{
						alias += ";";
					}

					var str = "";
					// Empty cells are skipped, so gaps close up: a row of L, empty, X is saved as
					// "L,X".
					foreach (var name in row)
					{
						if (name != "")
						{
							if (str != "")
							{
								str += ",";
							}

							str += name;
						}
					}

					alias += str;
				}
			}
			// The whole table is written at once, replacing the previous Alias value.
			application.SetVariable("Alias", alias);

			var message = Strings.AliasesSaved;
			if (editor != null)
			{
				editor.WriteMessage(message);
			}
			else
			{
				MessageBox.Show(message);
			}
		}

		public void DlgAliasIF_InitDataGridView(DataGridView dataGridView)
		{
			dataGridView.ColumnCount = 6;
			dataGridView.Columns[0].HeaderText = "Name";
			dataGridView.Columns[1].HeaderText = "Alias1";
			dataGridView.Columns[2].HeaderText = "Alias2";
			dataGridView.Columns[3].HeaderText = "Alias3";
			dataGridView.Columns[4].HeaderText = "Alias4";
			dataGridView.Columns[5].HeaderText = "Alias5";

			var alias = Common.Split((BCAD.BcadApplication.kInstance.GetVariable("Alias") as string), ";", true);
			int iRow = 0;
			foreach (var rowText in alias)
			{
				dataGridView.Rows.Add();
				var row = dataGridView.Rows[iRow++];

				var names = Common.Split(rowText, ",", true);
				int iColumn = 0;
				foreach (var name in names)
				{
					row.Cells[iColumn++].Value = name;
					// The loop stops once the last of the six columns is filled. Any further names
					// in the row are not loaded.
					if (iColumn > dataGridView.ColumnCount - 1)
					{
						break;
					}
				}
			}
		}
		#endregion

		#region Implementation
		private void ExecuteSub()
		{
			// The dialog is given this object as its DlgAliasIF, and it is disposed when it
			// closes.
			using (var dlg = new DlgAlias(this))
			{
				dlg.ShowDialog();
			}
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
				editor.WriteMessage(exc.Message);
			}
		}
		#endregion
	}
}
