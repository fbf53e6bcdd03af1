/*
 * Reads Excel workbooks and CSV files through ExcelDataReader: GetSheetNames lists the sheet names
 * in workbook order, and Read returns every row of one named sheet as strings. Both open the file
 * read-only and choose the reader from the file extension, throwing for any extension not listed.
 * Both give the reader Shift_JIS as its fallback encoding.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

using ExcelDataReader;
using System.Data;

namespace AcadLibCsUtil
{
    public class UTILExcel
    {
        public static List<string> GetSheetNames(string filepath)
        {
            List<string> kkRes = new List<string>();
            // DataSet作成
            using (var stream = File.Open(filepath, FileMode.Open, FileAccess.Read))
            {
                // Auto-detect format, supports:
                //  - Binary Excel files (2.0-2003 format; *.xls)
                //  - OpenXml Excel files (2007 format; *.xlsx)
                IExcelDataReader excelReader;
                // The extension test is case-sensitive, so a name ending in .XLSX falls through to
                // the unsupported-extension exception.
                if (filepath.EndsWith(".xls") || filepath.EndsWith(".xlsx") || filepath.EndsWith(".xlsb"))
                {
                    excelReader = ExcelReaderFactory.CreateReader(stream , new ExcelReaderConfiguration()
                        { FallbackEncoding = System.Text.Encoding.GetEncoding("Shift_JIS") });
                }
                else if (filepath.EndsWith(".csv"))
                {
                    excelReader = ExcelReaderFactory.CreateCsvReader(stream, new ExcelReaderConfiguration()
                    {
                        FallbackEncoding = System.Text.Encoding.GetEncoding("Shift_JIS")
                    }
                    );
                }
                else
                {
                    throw new Exception("サポート対象外の拡張子です。");
                }
                // Each pass records the current sheet's name and then moves to the next result, so
                // the names come out in workbook order.
                for (int i = 0; i < excelReader.ResultsCount; i++) //toArrayだとエラーになるのでresultsを使ってみた
                {
                    //Excelの１枚目～
                    kkRes.Add(excelReader.Name);
                    excelReader.NextResult();
                }
                excelReader.Close();
            }
            return kkRes;
        }

        public static List<List<string>> Read(string filepath, string sheetname)
        {
            List<List<string>> kkRes = new List<List<string>>();
            // DataSet作成
            using (var stream = File.Open(filepath, FileMode.Open, FileAccess.Read))
            {
                // Auto-detect format, supports:
                //  - Binary Excel files (2.0-2003 format; *.xls)
                //  - OpenXml Excel files (2007 format; *.xlsx)
                IExcelDataReader excelReader;
                if (filepath.EndsWith(".xls") || filepath.EndsWith(".xlsx") || filepath.EndsWith(".xlsb"))
                {
                    excelReader = ExcelReaderFactory.CreateReader(stream, new ExcelReaderConfiguration()
                    { FallbackEncoding = System.Text.Encoding.GetEncoding("Shift_JIS") });
                }
                else if (filepath.EndsWith(".csv"))
                {
                    excelReader = ExcelReaderFactory.CreateCsvReader(stream, new ExcelReaderConfiguration()
                    {
                        FallbackEncoding = System.Text.Encoding.GetEncoding("Shift_JIS")
                    }
                    );
                }
                else
                {
                    throw new Exception("サポート対象外の拡張子です。");
                }

                bool findSheet = false;
                // Sheets whose names do not match are skipped with NextResult. Once the named
                // sheet is found, all of its rows are read, and names are compared exactly, case
                // included.
                for (int i = 0; i < excelReader.ResultsCount; i++) //toArrayだとエラーになるのでresultsを使ってみた
                {
                    //1個目から始める
                    if (excelReader.Name != sheetname)
                    {
                        excelReader.NextResult();
                        continue;
                    }
                    findSheet = true;
                    //見っかたら一枚目取っちゃいたまえ
                    while (excelReader.Read())
                    {
                        // フィールド配列
                        List<string> fieldRec = new List<string>();

                        // Each row yields FieldCount strings, so empty cells become empty strings.
                        // Values are converted with ToString, which formats numbers and dates by
                        // the current culture.
                        for (int col = 0; col < excelReader.FieldCount; col++)
                        {
                            string str = "";
                            var o = excelReader.GetValue(col);

                            if (o != null)
                            {
                                str = o.ToString();
                            }
                            fieldRec.Add(str);
                        }
                        kkRes.Add(fieldRec);
                    }
                }
                excelReader.Close();
                // The not-found check runs after Close, and the exception leaves through the using
                // block, so the stream is still disposed.
                if (!findSheet)
                {
                    throw new Exception(string.Format("The specified sheet \"{0}\" does not exist.", sheetname));
                }
            }
            return kkRes;
        }

    }
}
