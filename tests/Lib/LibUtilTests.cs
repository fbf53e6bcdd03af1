/*
 * Exercises the utility library through xUnit facts: CSV and Excel readers, fixed-length record
 * columns, byte padding, XML logging, argument parsing, timing, progress relay, UI culture and
 * grid rows. Most facts build their own input as files in the temp folder. Some facts change
 * process-wide state: the fixed-length column config, the progress bar singleton and the thread's
 * UI culture. Each of these is set back in a finally block so later facts see the default.
 * Shift-JIS is used wherever byte counts matter, because ASCII takes one byte there and a kana
 * takes two.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using AcadLibCs3d;
using AcadLibCsUtil;
using Xunit;

namespace Tests.Lib
{
    using UTIL = AcadLibCsUtil.UTIL;

    public class LibUtilTests
    {
        /// <summary>
        /// The fixed-length and padding checks below rely on this width difference, one byte per
        /// ASCII character and two per kana.
        /// </summary>
        static readonly Encoding Sjis = Encoding.GetEncoding("shift_jis");
        /// <summary>
        /// Scratch files go to the system temp folder with an acadcli_ prefix; the same names are
        /// reused on every run and overwritten.
        /// </summary>
        static string Temp(string name) => Path.Combine(Path.GetTempPath(), "acadcli_" + name);

        [Fact]
        public void CsvFileIsReadWithHeaderAndQuotes()
        {
            var file = Temp("t.csv");
            // The file is written in Shift-JIS with CRLF line ends. The third line quotes a field
            // holding a comma, which must stay one field, a,b.
            File.WriteAllText(file, "name,val\r\n赤,1\r\n\"a,b\",2\r\n", Sjis);
            var csv = new Csv(file);
            Assert.Equal(new List<string> { "name", "val" }, csv.m_header);
            // FindRec returns the record whose name column equals the text, as a column-to-value
            // map; a miss gives null, as the last assert expects.
            Assert.Equal("1", csv.FindRec("name", "赤")["val"]);
            Assert.Equal("2", csv.FindRec("name", "a,b")["val"]);
            Assert.Null(csv.FindRec("name", "none"));
        }

        [Fact]
        public void CsvText()
        {
            Assert.Equal("2", UTIL.asDictionaryList(UTIL.GetRecs("k,v\r\n1,2"))[0]["v"]);
        }

        /// <summary>
        /// Builds a minimal xlsx package by hand with ZipArchive: content types, package
        /// relationships, a workbook listing one sheet, the workbook's relationships and the sheet
        /// data.
        /// </summary>
        static string WriteXlsx()
        {
            var file = Temp("t.xlsx");
            // ZipArchiveMode.Create will not open a file that already exists, so a file left by an
            // earlier run is removed first; File.Delete does nothing when the file is absent.
            File.Delete(file);
            using (var zip = ZipFile.Open(file, ZipArchiveMode.Create))
            {
                void Add(string name, string xml)
                {
                    // Each entry's stream is closed before the next entry is created, since an
                    // archive in Create mode allows only one open entry at a time.
                    using (var w = new StreamWriter(zip.CreateEntry(name).Open())) w.Write(xml);
                }
                const string ns = "http://schemas.openxmlformats.org/";
                Add("[Content_Types].xml", "<Types xmlns=\"" + ns + "package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>");
                Add("_rels/.rels", "<Relationships xmlns=\"" + ns + "package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"" + ns + "officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                // The sheet is named Sheet2 while its part is sheet1.xml, so the name has to come
                // from the workbook through its relationship, not from the part's file name.
                Add("xl/workbook.xml", "<workbook xmlns=\"" + ns + "spreadsheetml/2006/main\" xmlns:r=\"" + ns + "officeDocument/2006/relationships\"><sheets><sheet name=\"Sheet2\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>");
                Add("xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"" + ns + "package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"" + ns + "officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>");
                // A1 is an inline string and B1 a plain number, so row 0 checks both cell kinds.
                Add("xl/worksheets/sheet1.xml", "<worksheet xmlns=\"" + ns + "spreadsheetml/2006/main\"><sheetData><row r=\"1\"><c r=\"A1\" t=\"inlineStr\"><is><t>name</t></is></c><c r=\"B1\"><v>42</v></c></row></sheetData></worksheet>");
            }
            return file;
        }

        [Fact]
        public void ExcelAndCsvSheets()
        {
            var xlsx = WriteXlsx();
            Assert.Equal(new List<string> { "Sheet2" }, UTILExcel.GetSheetNames(xlsx));
            var rows = UTILExcel.Read(xlsx, "Sheet2");
            // The cells of row 0 join as name|42; the number comes back as its text.
            Assert.Equal("name|42", string.Join("|", rows[0]));
            var csv = Temp("sheet.csv");
            File.WriteAllText(csv, "a,b\r\n1,2\r\n");
            // A .csv file goes through the same API: its first sheet name is passed back to Read,
            // and row 1, column 1 is the 2 of the data line.
            Assert.Equal("2", UTILExcel.Read(csv, UTILExcel.GetSheetNames(csv)[0])[1][1]);
            Assert.ThrowsAny<Exception>(() => UTILExcel.Read(xlsx, "NoSuchSheet"));
        }

        [Fact]
        public void UnsupportedExtensionIsRefused()
        {
            var file = Temp("t.txt");
            File.WriteAllText(file, "x");
            // A .txt file is refused by both entry points, even with an empty sheet name.
            Assert.ThrowsAny<Exception>(() => UTILExcel.GetSheetNames(file));
            Assert.ThrowsAny<Exception>(() => UTILExcel.Read(file, ""));
        }

        /// <summary>
        /// A 20-byte record: a 6-byte string, a 4-byte integer filled with 0 and an 8-byte real
        /// with two decimals. The data columns take 6+4+8 = 18 bytes, and the test expects getStr
        /// to give the full 20.
        /// </summary>
        class Rec : FixedLengthRec
        {
            public FixedLengthColStr S = new FixedLengthColStr("s", 6, UTIL.PadType.Left, "");
            public FixedLengthColInt I = new FixedLengthColInt("i", 4, UTIL.PadType.Right, "0", 0);
            public FixedLengthColReal R = new FixedLengthColReal("r", 8, 2, UTIL.PadType.Right, 0);
            /// <summary>
            /// m_cols lists the columns in record order, and the blank column is appended after the
            /// three data columns.
            /// </summary>
            public Rec() : base(20, null) { m_cols = new List<FixedLengthColA> { S, I, R }; m_cols.Add(BlankLast(m_cols)); }
            /// <summary>
            /// Parses a record string back into this instance's own column objects.
            /// </summary>
            public void Parse(string rec) => Read(rec, m_cols);
        }

        [Fact]
        public void FixedLengthRecordRoundTrip()
        {
            var rec = new Rec();
            rec.S.value = "abc"; rec.I.value = 42; rec.R.value = 3.14159;
            // All values are ASCII here, so 20 bytes are also 20 characters.
            var text = rec.getStr();
            Assert.Equal(20, text.Length);
            var back = new Rec();
            back.Parse(text);
            // The string column is left-aligned and padded with trailing spaces, hence the
            // TrimEnd.
            Assert.Equal("abc", back.S.value.TrimEnd());
            Assert.Equal(42, back.I.value);
            // Two decimals turn 3.14159 into 3.14 on the way out, so the read-back value differs
            // from the one set.
            Assert.Equal(3.14, back.R.value, 6);
            // Two kana take 4 of the string column's 6 bytes, leaving 2 spaces. The integer and
            // real still parse at their offsets, which shows widths are counted in Shift-JIS
            // bytes, not characters.
            rec.S.value = "\u3042\u3044";
            var wide = new Rec();
            wide.Parse(rec.getStr());
            Assert.Equal("\u3042\u3044  ", wide.S.value);
            Assert.Equal(42, wide.I.value);
            Assert.Equal(3.14, wide.R.value, 6);
        }

        [Fact]
        public void FixedLengthValueTooLongThrowsOrIsCut()
        {
            // By default a value longer than its column throws, and the message states the width
            // in bytes.
            var ex = Assert.ThrowsAny<Exception>(() => new FixedLengthColStr("s", 3, UTIL.PadType.Left, "abcd"));
            Assert.Contains("3 bytes", ex.Message);
            // 12345 needs five digits, more than the 2-byte integer column holds.
            Assert.ThrowsAny<Exception>(() => new FixedLengthColInt("i", 2, UTIL.PadType.Left, "", 12345));
            var config = LibCsUtilConfig.kInstance.fixedLengthColConfig;
            // Switches the process-wide config from throwing to cutting values to fit; the finally
            // block restores the throwing mode for other facts.
            config.SetValueCostraint = ESetValueCostraint.AjustSetValueLengthBySpecifiedLength;
            try
            {
                // Cutting keeps the leading part: abcd becomes abc, and 12345 becomes 123.
                Assert.Equal("abc", new FixedLengthColStr("s", 3, UTIL.PadType.Left, "abcd").value);
                Assert.Equal(123, new FixedLengthColInt("i", 3, UTIL.PadType.Left, "", 12345).value);
                // 1.5 with one decimal fits in 8 bytes, so it passes unchanged.
                Assert.Equal(1.5, new FixedLengthColReal("r", 8, 1, UTIL.PadType.Left, 1.5).value, 6);
            }
            finally { config.SetValueCostraint = ESetValueCostraint.ThrowExceptionToNoticeToUserToFixTheSetValue; }
        }

        [Fact]
        public void PointColumnReadsBackFromRegistry()
        {
            // CreateSubKey opens the key when it already exists, so reruns reuse the same key
            // under the current user hive.
            var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\AcadCliTests\Cols");
            new FixedLengthColPoint3d("p", 8, 2, UTIL.PadType.Right, new Point3d(1, 2, 3)).WriteReg(key);
            var col = new FixedLengthColPoint3d("p", 8, 2, UTIL.PadType.Right, Point3d.kOrigin);
            // The value is written by one column and read by a second that starts at the origin,
            // so 1,2,3 can only have come from the registry.
            col.ReadReg(key);
            CommonUnitTest._Same3d(col.value, 1, 2, 3);
        }

        [Fact]
        public void BytePaddingAndStringUtilities()
        {
            // Right padding puts the fill before the text; あ is two Shift-JIS bytes, so three
            // spaces make up the 5 bytes.
            Assert.Equal("   あ", UTIL.PaddingInBytes(UTIL.PadType.Right, "あ", 5, "", Sjis));
            // 28 gives AB, as in spreadsheet column letters counted from 1.
            Assert.Equal("AB", UTIL.ConvertAlphabet(28));
            Assert.Equal(12, UTIL.GetPostFixNumber("W12"));
            Assert.Equal(3, UTIL.GetPreFixNumber("3F"));
            // W has no trailing digits, and that is an error rather than 0.
            Assert.ThrowsAny<Exception>(() => UTIL.GetPostFixNumber("W"));
            // Here a fill string of ab for one character in 3 bytes is expected to throw.
            Assert.ThrowsAny<Exception>(() => UTIL.PaddingInBytes(UTIL.PadType.Left, "a", 3, "ab", Sjis));
        }

        [Fact]
        public void XmlLog()
        {
            var log = MultiThreadInsntace<LogMgr>.kInstance;
            log.AddLogItem(new LogItemSimple(LogItemType.Warning, "check"));
            log.AddLogItem(new LogItemSimple(LogItemType.Error, "bad"));
            // LogOut writes the collected items to the file and returns the document. Its root
            // carries a count attribute per item type and one element per item, named after the
            // type.
            var doc = log.LogOut(Temp("log.xml"));
            var root = doc.Root;
            Assert.Equal("1", root.Attribute("Warnings").Value);
            Assert.Equal("1", root.Attribute("Errors").Value);
            Assert.Equal("check", root.Element("Warning").Value);
        }

        [Fact]
        public void DebugTextFile()
        {
            var file = Temp("debug.txt");
            File.WriteAllText(file, "old\r\n");
            // Append adds to the end of the existing file, so the old line stays. The point
            // follows as x,y,z with six decimals, and the file is read back as Shift-JIS.
            new DebugWrite(file).Append(new Point3d(1, 2, 3));
            var lines = File.ReadAllLines(file, Sjis);
            Assert.Equal(2, lines.Length);
            Assert.Equal("1.000000,2.000000,3.000000", lines[1]);
        }

        [Fact]
        public void ColourNames()
        {
            var colors = new ColorUtils();
            // Looks up by RGB hex one way and by name the other: 0xFF7F50 gives Coral, and Red
            // gives an R of 255.
            Assert.Equal("Coral", colors.getColorNameFromHex(0xFF7F50));
            Assert.Equal(255, colors.Find("Red").getR());
        }

        /// <summary>
        /// Records what the base parser hands to each hook: each option goes to ParseOption, and
        /// Check is called once.
        /// </summary>
        class Args : CmdArgParserA
        {
            public List<string> Options = new List<string>();
            public bool Checked;
            public Args(string[] a) : base(a) { }
            protected override void ParseOption(string option) => Options.Add(option);
            protected override void Check() => Checked = true;
        }

        [Fact]
        public void ArgumentParsing()
        {
            var args = new Args(new[] { "/x", "in.csv" });
            // Execute treats /x as an option and the other argument as the file or folder name,
            // then runs Check.
            args.Execute();
            Assert.Equal("in.csv", args.fileOrFolderName);
            Assert.Equal(new List<string> { "/x" }, args.Options);
            Assert.True(args.Checked);
        }

        [Fact]
        public void TimerMeasures()
        {
            // The timer starts when it is constructed. A second Stop returns no less than the
            // first, so Stop does not reset it.
            var timer = new AcadLibCsUtil.Timer();
            var since = Stopwatch.StartNew();
            // Busy-waits on a stopwatch until at least 20 ms have passed.
            while (since.ElapsedMilliseconds < 20) { }
            long first = timer.Stop();
            Assert.True(first >= 20);
            Assert.True(timer.Stop() >= first);
        }

        /// <summary>
        /// Logs each progress call in order. SetPos bumps the caller's counter through ref, so a 0
        /// passed in shows as pos 1/10.
        /// </summary>
        class Bar : ProgressBarIF
        {
            public List<string> Calls = new List<string>();
            public void ProgressBarIFClear() => Calls.Add("clear");
            public void ProgressBarIFSetPos(ref int pos, int count) { pos++; Calls.Add("pos " + pos + "/" + count); }
            public void ProgressBarIFSetMesage(string msg) => Calls.Add(msg);
        }

        class Factory : FactoryA
        {
            /// <summary>
            /// FactoryA's progress helpers forward to whatever ProgressBarIF the ProgressBar
            /// singleton holds; the asserted call list shows they keep the order and the values.
            /// </summary>
            public void Run() { int pos = 0; ProgressBarSetMesage("go"); ProgressBarSetPos(ref pos, 10); ProgressBarClear(); }
        }

        [Fact]
        public void ProgressRelay()
        {
            var bar = new Bar();
            AcadLibCsUtil.ProgressBar.kInstance.SetProgressBarIF(bar);
            // The singleton is cleared in finally so that later facts get no relay to this bar.
            try { new Factory().Run(); }
            finally { AcadLibCsUtil.ProgressBar.kInstance.SetProgressBarIF(null); }
            Assert.Equal(new List<string> { "go", "pos 1/10", "clear" }, bar.Calls);
        }

        [Fact]
        public void UiCultureSwitch()
        {
            var old = Thread.CurrentThread.CurrentUICulture;
            try
            {
                // ChangeUICulture sets the current thread's UI culture, which is why the previous
                // culture is put back in finally.
                MessageUTIL.ChangeUICulture(MessageUTIL.CULTURE.JP);
                Assert.Equal("ja-JP", Thread.CurrentThread.CurrentUICulture.Name);
                Assert.Equal("Check", MessageUTIL.Test());
            }
            finally { Thread.CurrentThread.CurrentUICulture = old; }
        }

        [Fact]
        public void DataGridViewRows()
        {
            using (var grid = new DataGridView())
            {
                grid.Columns.Add("a", "a");
                grid.Columns.Add("b", "b");
                grid.Rows.Add("1", null);
                // A grid cell holding null reads back as an empty string, not null.
                var rows = UTILDataGridView.GetRows(grid);
                Assert.Equal("1", rows[0][0]);
                Assert.Equal("", rows[0][1]);
            }
        }
    }
}
