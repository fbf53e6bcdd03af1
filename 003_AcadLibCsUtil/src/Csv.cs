/*
 * Loads a CSV file, read with Shift_JIS encoding through UTILFile, into rows of string cells. Row
 * 0 is treated as the header and the remaining rows as records. Lookups go through
 * asDictionaryList, which converts the whole table on each read, and FindRec narrows FindRecs to
 * at most one match.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace AcadLibCsUtil {
    public class Csv {
        public string m_fileName; // full path
        public List<List<string>> m_csv;

        public string Name {
            get { return Path.GetFileNameWithoutExtension(m_fileName); }
        }

        public List<string> m_header {
            get { return m_csv[0]; }
        }

        /// <summary>
        /// Builds a new outer list on every access, but the row lists inside are the same objects
        /// as in m_csv.
        /// </summary>
        public List<List<string>> m_recs {
            get {
                var items = new List<List<string>>();

                for(var i = 1; i < this.m_csv.Count; i++) {
                    items.Add(m_csv[i]);
                }

                return items;
            }
        }

        public List<System.Collections.Generic.Dictionary<string, string>> asDictionaryList {
            get { return UTIL.asDictionaryList(this.m_csv); }
        }

        /// <summary>
        /// Values are compared with ordinal string equality, and the result is empty when nothing
        /// matches. A dictionary lacking key makes the indexer throw KeyNotFoundException.
        /// </summary>
        public List<System.Collections.Generic.Dictionary<string, string>> FindRecs(string key, string value) {
            var list = new List<System.Collections.Generic.Dictionary<string, string>>();

            foreach(var dict in this.asDictionaryList) {
                var value2 = dict[key];

                if(value == value2) {
                    list.Add(dict);
                }
            }

            return list;
        }

        /// <summary>
        /// Returns null when there is no match and throws ExceptionLibCsUtil when there is more
        /// than one.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> FindRec(string keyName, string keyValue) {
            var recs = FindRecs(keyName, keyValue);

            if(recs.Count > 1) {
                throw new ExceptionLibCsUtil("The number of the selected recrods is not one or zero.");
            } else if(recs.Count == 1) {
                return recs[0];
            } else {
                return null;
            }
        }

        /// <summary>
        /// Shallow copy: the outer list is new, but each row list is shared with the source, so
        /// editing a cell shows in both.
        /// </summary>
        public Csv(Csv a) {
            m_fileName = a.m_fileName;
            this.m_csv = new List<List<string>>(a.m_csv);
        }

        public Csv(string fileName) {
            m_fileName = fileName;
            UTILFile clsFile = new UTILFile(Encoding.GetEncoding("shift_jis"));
            m_csv = clsFile.ReadAsCsvFile(fileName);
        }
    }
}
