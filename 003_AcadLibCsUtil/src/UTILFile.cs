using System.Collections.Generic;
using System.IO;
using System.Text;
using Microsoft.VisualBasic.FileIO;

namespace AcadLibCsUtil {
    /// <summary>
    /// Text file reading and writing in one encoding, given to the constructor.
    /// </summary>
    public class UTILFile {
        private readonly Encoding m_encoding;

        public UTILFile(Encoding encoding) {
            m_encoding = encoding;
        }

        /// <summary>
        /// Every row of the file, the header as row 0. Quoted fields lose their quotes and may
        /// hold commas.
        /// </summary>
        public List<List<string>> ReadAsCsvFile(string fileName) {
            var rows = new List<List<string>>();
            using(var parser = new TextFieldParser(fileName, m_encoding)) {
                parser.SetDelimiters(",");
                parser.HasFieldsEnclosedInQuotes = true;
                while(!parser.EndOfData) {
                    rows.Add(new List<string>(parser.ReadFields()));
                }
            }
            return rows;
        }

        /// <summary>
        /// Appends one line, creating the file when it is absent.
        /// </summary>
        public void AppendLineStr(string fileName, string line) {
            File.AppendAllText(fileName, line + "\r\n", m_encoding);
        }

        /// <summary>
        /// Does nothing when the file is absent.
        /// </summary>
        public static void DeleteFile(string fileName) {
            File.Delete(fileName);
        }
    }
}
