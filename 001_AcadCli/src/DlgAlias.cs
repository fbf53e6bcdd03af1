using System.Windows.Forms;

namespace AcadCli
{
	/// <summary>
	/// Alias editor: a grid of command names and their aliases. The owner fills the grid when the
	/// dialog opens and stores it when the user saves; Save also closes the dialog.
	/// </summary>
	public class DlgAlias : Form
	{
		private readonly DlgAliasIF m_owner;
		private readonly DataGridView dataGridView = new DataGridView { Name = "dataGridView", Dock = DockStyle.Fill };
		private readonly Button buttonSave = new Button { Name = "buttonSave", Text = "Save", DialogResult = DialogResult.OK };
		private readonly Button buttonCancel = new Button { Name = "buttonCancel", Text = "Cancel", DialogResult = DialogResult.Cancel };

		public DlgAlias(DlgAliasIF owner)
		{
			m_owner = owner;
			Text = "Alias";
			Width = 700;
			Height = 400;
			var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
			buttons.Controls.Add(buttonCancel);
			buttons.Controls.Add(buttonSave);
			Controls.Add(dataGridView);
			Controls.Add(buttons);
			AcceptButton = buttonSave;
			CancelButton = buttonCancel;
			Load += (sender, e) => m_owner.DlgAliasIF_InitDataGridView(dataGridView);
			buttonSave.Click += (sender, e) =>
			{
				dataGridView.EndEdit();
				m_owner.DlgAliasIF_Save(dataGridView);
			};
		}
	}
}
