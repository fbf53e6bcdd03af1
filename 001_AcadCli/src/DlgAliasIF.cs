/*
 * Interface for code that sets up a WinForms DataGridView and saves its contents.
 */
using System.Windows.Forms;

namespace AcadCli
{
    public interface DlgAliasIF
    {
        void DlgAliasIF_Save(DataGridView dataGridView);
        void DlgAliasIF_InitDataGridView(DataGridView dataGridView);
    }
}
