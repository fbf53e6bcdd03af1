/*
 * Copies each row of a DataGridView into a list of string lists, one string per cell, in the order
 * of the Rows and Cells collections.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace AcadLibCsUtil
{
    public class UTILDataGridView
    {
        public static List<List<string>> GetRows(DataGridView _dataGridView)
        {
            // 処理結果
            List<List<string>> kkRes = new List<List<string>>();

            // レコードループ
            foreach (DataGridViewRow row in _dataGridView.Rows)
            {
                // フィールド配列
                List<string> fieldRec = new List<string>();

                // フィールドループ
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // フィールド値
                    string fieldemptyness = "";

                    object value = cell.Value;

                    // A null cell value becomes an empty string. When the grid allows adding rows,
                    // the new-row placeholder is also in Rows and is copied too.
                    if (value != null)
                    {
                        fieldemptyness = value.ToString();
                    }

                    // フィールド配列に追加
                    fieldRec.Add(fieldemptyness);
                }
                // レコードに追加
                kkRes.Add(fieldRec);
            }

            return kkRes;
        }
    }
}
