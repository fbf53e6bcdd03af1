/*
 * Static helpers shared by the library: parsing delegated to Common, list lookups, starting
 * processes and COM objects, text splitting and CSV-style records, spreadsheet-style column
 * letters, Shift_JIS byte-width padding and cutting, and regex extraction of leading or trailing
 * numbers. The class keeps no state. A few methods build on each other, such as PaddingInBytes
 * calling GetByteSubstr to cut text that is too long before padding it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

using System.Windows.Forms;

namespace AcadLibCsUtil
{
    using AcadLibCs3d;

    public class UTIL
    {
        static void _ASSERT2(bool express, string msg)
        {
            Diagnostics._ASSERT(express,msg);
        }
        //◆機能


        public static bool IsTest()
        {
            return false;
        }

        public static void MessageBox(string msg)
        {
            System.Windows.Forms.MessageBox.Show(msg);
        }

        public static int ParseInt(string str)
        {
            return Common.ParseInt(str);
        }

        public static uint ParseUInt(string str)
        {
            return Common.ParseUInt(str);
        }

        public static double ParseDouble(string str)
        {
            return Common.ParseDouble(str);
        }

        /// <summary>
        /// 文字列型からBool型に変換[true/false][TRUE/FALSE]どちらでも変更可能
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool ParseBool(string str)
        {
            return Common.ParseBool(str);
        }

        //環境変数を展開する
        public static string EnvExpand(string EnvironmentVariables)
        {
            // Replaces %NAME% references with the variable's value; names that are not defined
            // stay in the text unchanged.
            return System.Environment.ExpandEnvironmentVariables(EnvironmentVariables);
        }

        /// <summary>
        /// Linear search. The case-insensitive branch lowercases both sides with the current
        /// culture on every comparison, and a null entry throws there, while the case-sensitive ==
        /// accepts it.
        /// </summary>
        public static bool Find(List<string> values, string key, bool bCaseSence = true)
        {
            foreach (string value in values)
            {
                if (bCaseSence)
                {
                    if(value == key)
                    {
                        return true;
                    }
                }
                else
                {
                    if (value.ToLower() == key.ToLower())
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public static bool Find(List<int> values, int key)
        {
            foreach (int value in values)
            {
                if (value == key)
                {
                    return true;
                }
            }
            return false;
        }

        public static bool Find(List<double> values, double key)
        {
            foreach (double value in values)
            {
                // Doubles are matched through Common3d._Equal instead of ==, so the result follows
                // that method's notion of equality.
                if (Common3d._Equal(value,key))
                {
                    return true;
                }
            }
            return false;
        }

        //◆strs.
        public static void ShellExecute(string cmdName, string currentDirectory, string arg, bool bWindow, bool bWait = true)
        {
            // プログラムを起動、見えるようにする
            System.Diagnostics.Process p;
            // UseShellExecute lets cmdName be a program found by the shell, such as notepad, or a
            // document opened by its associated program.
            p = System.Diagnostics.Process.Start(
                new System.Diagnostics.ProcessStartInfo() { WorkingDirectory = currentDirectory , FileName = cmdName, UseShellExecute = true, Arguments = arg, CreateNoWindow = !bWindow, WindowStyle = bWindow ? System.Diagnostics.ProcessWindowStyle.Normal : System.Diagnostics.ProcessWindowStyle.Hidden });
            // Waiting blocks the calling thread until the started program exits; when no window is
            // asked for, the window is hidden, since the shell ignores CreateNoWindow.
            if (bWait)
            {
                p.WaitForExit();
            }
            // Dispose only releases the process handle; a started program that was not waited for
            // keeps running.
            p?.Dispose();
        }

        public static void OpenFileByDefaultApplication(string fileName)
        {
            // Process.Start returns null when no new process is started, which the ?. allows for.
            System.Diagnostics.Process.Start(fileName)?.Dispose();
        }

        public static void OpenFileByNotepad(string fileName)
        {
            ShellExecute("notepad", "", fileName, true, false);
        }

        static string StripQuote(string str)
        {
            // ""で囲まれていたら削除して返す

            // ""の長さより短かったら
            if (str.Length > 2)
            {
                // 先頭の１文字
                string h1 = str.Substring(0, 1);

                // 末尾の１文字
                string t1 = str.Substring(str.Length - 1, 1);

                // Only a string longer than two characters that starts and ends with a double
                // quote loses them: "abc" becomes abc, while a bare pair of quotes is returned
                // unchanged.
                if ((h1 == @"""") && (t1 == @""""))
                {
                    str = str.Substring(1, str.Length - 2);
                }
            }

            return str;
        }

        //◆文字列.

        public static List<string> Split(string src, string delimiter, bool RemoveEmptiyNess = true) //if (lstrings[0] != "")にせず、最初の空白をとるかどうか
        {
            return Common.Split(src, delimiter, RemoveEmptiyNess);
        }

        public static List<Dictionary<string, string>> asDictionaryList(List<List<string>> csv)
        {
            List<Dictionary<string, string>> ret = new List<Dictionary<string, string>>();
            // The first row supplies the keys and is not returned as data; an empty csv throws
            // here.
            List<string> headers = csv[0];
            bool bFirst = true;
            foreach (List<string> rec in csv)
            {
                if (bFirst)
                {
                    bFirst = false;
                    continue;
                }
                Dictionary<string, string> values = new Dictionary<string, string>();
                for(int i = 0; i < rec.Count; i++)
                {
                    // Each cell pairs with the header at the same index. A row longer than the
                    // header row throws, a shorter one just yields fewer keys, and duplicate
                    // headers make Add throw.
                    string key = headers[i];
                    string value = rec[i];
                    values.Add(key, value);
                }
                ret.Add(values);
            }
            return ret;
        }

        public static object CreateObject(string progId, string serverName)
        {
            System.Type t;

            if (serverName == null || serverName.Length == 0)
            {
                // サーバ名が指定されていない場合はローカルに存在するオブジェクトを作る
                t = System.Type.GetTypeFromProgID(progId);
            }
            else
            {
                // サーバ名が指定されている場合はネットの向こうのオブジェクトを作る
                t = System.Type.GetTypeFromProgID(progId, serverName, true);
            }

            return System.Activator.CreateInstance(t);
        }

        /// <summary>
        /// ProgIDから指定したクラスのインスタンスを作成します。
        /// 
        /// CreateObject("Object.ClassName")
        /// CreateObject("Excel.Application")
        /// </summary>
        /// <param name="progId"></param>
        /// <returns></returns>
        public static object CreateObject(string progId)
        {
            return CreateObject(progId,null);
        }

        public static List<List<string>> GetRecs(string str)
        {
            List<List<string>> kkRes = new List<List<string>>();

            // Splitting on both CR and LF with empty entries removed treats CRLF as one break and
            // drops blank lines.
            string[] recs = str.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string rec in recs)
            {
                // Commas split with no quote handling, so a quoted field containing a comma
                // becomes several fields; empty fields between commas are kept.
                string[] cols = rec.Split(new char[] { ',' });
                List<string> fieldRec = new List<string>();
                foreach (string col in cols)
                {
                    fieldRec.Add(col);
                }
                kkRes.Add(fieldRec);
            }
            return kkRes;
        }


        //現在の日時の取得
        public static string GetCurrentDateTimeStr()
        {
            // Formatted with the current culture's default date and time pattern.
            return DateTime.Now.ToString();
        }

        /// 距離が最小の要素を取得する
        public static _I GetNearest<_I>(List<KeyValuePair<double, _I>> list) where _I : class
        {
            Double dist = 0.0;
            return GetNearest(list, out dist);
        }

        /// <summary>
        /// Returns the value with the smallest key and reports that key in dist; an empty list
        /// returns null with dist 0. Only a strictly smaller key replaces the current one, so the
        /// first of equal keys wins: keys 5, 2, 2 return the second entry with dist 2.
        /// </summary>
        public static _I GetNearest<_I>(List<KeyValuePair<double, _I>> list, out Double dist) where _I : class
        {
            dist = 0.0;
            if (list.Count == 0)
            {
                return null;
            }

            _I object0 = list[0].Value;
            dist = list[0].Key;
            foreach (KeyValuePair<double, _I> a in list)
            {
                double d1 = a.Key;
                if (d1 < dist)
                {
                    object0 = a.Value;
                    dist = d1;
                }
            }
            return object0;
        }

        /// <summary>
        /// 数値をアルファベットに変換
        /// １　＝ Ａ / ２　＝ Ｂ
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public static string ConvertAlphabet(int index)
        {
            string result = string.Empty;
            do
            {
                int r = index % 26;
                int q = index / 26;
                // A zero remainder means Z: the digit is taken as 26 and one is borrowed from the
                // quotient. For 52, r becomes 26 and q becomes 1, giving Z and then A, so AZ.
                if (r == 0)
                {
                    r = 26;
                    q = q - 1;
                }
                result = ((char)(0x41 + r - 1)).ToString() + result;
                index = q;
            } while (index > 26);
            if (index > 0)
            {
                result = ((char)(0x41 + index - 1)).ToString() + result;
            }
            return result;
        }

        public enum PadType
        {
            Left
            , Right
            , End
        }

        /// <summary>
        /// 文字列をバイト数で整列させる
        /// </summary>
        /// <param name="str"></param>
        /// <param name="digit"></param>
        /// <returns></returns>
        //"Left"の場合は左詰め上詰め、"Right"の場合は右詰め下詰め上から下に積む書き方は親プログラムのStrings.PadLeft,Padrightを真似た。
        public static int GetByteCount(string value, System.Text.Encoding enc)
        {
            return enc.GetByteCount(value);
        }

        /// <summary>
        /// Left keeps the text at the left and pads on the right; Right pads on the left. The
        /// target width is counted in bytes of enc, not in characters.
        /// </summary>
        public static string PaddingInBytes(PadType type, string value, int byteCount, string pad, System.Text.Encoding enc)
        {
            // pad may be at most one character; an empty one becomes a space.
            if (pad.Count<Char>() > 1)
            {
                throw new Exception("PaddingInBytes pad error");
            }
            if (pad.Count<Char>() == 0)
            {
                pad = " "; //nullは許さないので空白をの入れ物を入れるける
            }

            if (byteCount < enc.GetByteCount(value)) //msdn:文字列を指定したバイト数に切りそろえる
            {
                // GetByteSubstr always measures in Shift_JIS, whatever enc is.
                value = GetByteSubstr(value, byteCount);
            }
            switch (type)
            {
                case PadType.Left:
                    // The width in characters is byteCount minus the extra bytes of multi-byte
                    // characters. In Shift_JIS, 日本 is 2 characters and 4 bytes; for byteCount 8 it
                    // is padded to 8 - 2 = 6 characters, which is 8 bytes.
                    return value.PadRight(byteCount - (enc.GetByteCount(value) - value.Length), pad[0]);
                case PadType.Right:
                    return value.PadLeft(byteCount - (enc.GetByteCount(value) - value.Length), pad[0]);
            }
            Diagnostics._ASSERT(false, "");
            return "";
        }

        public static bool IsJapanese(string text)
        {
            // 日本語（ひらがな、カタカナ、漢字）が含まれているか
            return Regex.IsMatch(text, @"[\p{IsHiragana}\p{IsKatakana}\p{IsCJKUnifiedIdeographs}]+");
        }

        /// <summary>
        /// Cuts a string to at most byteCount Shift_JIS bytes without leaving half of a double-byte
        /// character at the end; a string already within the limit is returned as is.
        /// </summary>
        public static string GetByteSubstr(string str, int byteCount)
        {
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
            //マルチバイト文字列のバイト数
            int byteLen = enc.GetByteCount(str);
            if (byteLen <= byteCount)
            {
                //指定したバイト数より小さい場合は文字列をそのまま返す
                return str;
            }
            byte[] bSrc = enc.GetBytes(str);

            //文字列を指定したバイト数で切り取る
            string tmpStr = enc.GetString(bSrc, 0, byteCount);

            //切り取られた文字列を再びbyte型にして、指定バイト数+1で切り取る
            string cutStr = enc.GetString(bSrc, 0, byteCount + 1);
            // Decoding one more byte shows whether the cut split a character; byteCount+1 stays
            // inside bSrc because byteLen exceeds byteCount here. For あい (4 bytes) cut at 3, the
            // first decode gives あ plus one character for the lone lead byte and the second gives
            // あい, both 2 long, so that last character is dropped, leaving あ. For abc cut at 2, the
            // lengths are 2 and 3, so ab is kept.
            if (tmpStr.Length == cutStr.Length)
            {
                return tmpStr.Remove(tmpStr.Length - 1);
            }
            return tmpStr;
        }

        //文字列を直接指定したバイト数分で切り取りを行う
        public static String SubstringByte(String s, int i, int n)
        {
            // Decodes the n bytes starting at byte i exactly as given, with no adjustment at
            // character boundaries.
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("shift_jis");
            byte[] _byte = enc.GetBytes(s);
            return enc.GetString(_byte, i, n);
        }

        public static List<string> RegexMatches(string str, string pattern)
        {
            List<string> kkMatches = new List<string>();
            // Each match's text is collected in order; no match yields an empty list.
            MatchCollection mc = Regex.Matches(str, pattern);
            if (mc.Count > 0)
            {
                foreach (Match m in mc)
                {
                    kkMatches.Add(m.Value);
                }
            }
            return kkMatches;
        }

        public static string RegexReplace(string str, string pattern, string replaceStr)
        {
            // Multiline makes ^ and $ match at the start and end of each line, not only at the
            // ends of the whole string.
            return Regex.Replace(str, pattern, replaceStr, RegexOptions.Multiline);
        }

        /// <summary>
        /// 記号末尾の数字を取り除く
        /// </summary>
        /// <param name="mark"></param>
        /// <returns></returns>
        public static string GetMarkStrippedNumericStringsFromTheEndOfAMark(string mark)
        {
            // Removes the trailing run of digits, e.g. AB12 becomes AB; a mark with no trailing
            // digits is returned unchanged.
            return Regex.Replace(mark, @"\d+$", "");
        }

        public static string GetNumericSuffix(string word)
        {
            // Scans back to the last non-digit and returns the digits after it: W12 gives 12 and W
            // gives an empty string. A string made only of digits also gives an empty string,
            // because the loop never finds a non-digit, and digits too long for an int fail
            // TryParse and give an empty string as well.
            for (int i = word.Length - 1; i >= 0; i--)
            {
                if (!Char.IsDigit(word[i]))
                {
                    string name_id_str = word.Substring(i + 1);
                    int name_id;
                    if (int.TryParse(name_id_str, out name_id))
                    {
                        return name_id_str;
                    }
                    else
                    {
                        return "";
                    }

                }
            }
            return "";
        }

        public static int GetPostFixNumber(string mark)
        {
            // A12 gives 12. A mark without trailing digits throws ArgumentException with the
            // localized message, and a digit run too large for an int makes int.Parse throw.
            Match m = Regex.Match(mark, @"\d+$");
            if (m.Success)
            {
                return int.Parse(m.Value);
            }
            else
            {
                throw new ArgumentException(Strings.ErrorNotContainNumericalValueAtEndOfString);
            }
        }


        public static int GetPreFixNumber(string mark)
        {
            // Works like GetPostFixNumber but reads digits at the start: 12A gives 12.
            Match m = Regex.Match(mark, @"^\d+");
            if (m.Success)
            {
                return int.Parse(m.Value);
            }
            else
            {
                throw new ArgumentException(Strings.ErrorNotContainNumericalValueAtStartOfStaring);
            }
        }

        public static string Reverse(string s)
        {
            // Reverses by UTF-16 char, so a surrogate pair comes out with its halves swapped.
            return new string(s.Reverse().ToArray());
        }
    }

}
