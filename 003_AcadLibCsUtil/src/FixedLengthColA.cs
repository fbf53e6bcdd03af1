/*
 * Turns one field of a fixed-length text record into a typed value and back. Each column has a
 * name, a width and a pad type, and each subclass keeps a value and implements str (the padded
 * text written into a record), Read (parse at an index and advance it) and ReadReg/WriteReg
 * (persist under the column name). Widths are counted in bytes of the encoding held by the shared
 * ConfigFixedLengthRec.kInstance when padding. The int, real and point columns read by character
 * count, and the string column reads by bytes. The int, real and string setters check the global
 * LibCsUtilConfig setting on each assignment, so an oversized value is either cut to the width or
 * rejected with an exception. A record is read by calling Read on its columns in field order with
 * one shared iStart.
 */
using System;
using System.Windows.Forms;
using System.Data;
using AcadLibCs3d;

namespace AcadLibCsUtil
{
    /// <summary>
    /// 固定長のCSVファイルのカラムを、固定長のレコードにパースしてデータをセット、取得する
    /// 派生クラスによって様々なデータの型に対応する
    /// レコードにおけるカラムの長さがあらかじめ決まっているので、それを指定する
    /// レコードのパースや、データのパディング、その他余分な文字数の削除を行う
    /// </summary>
    public abstract class FixedLengthColA
    {
        /// <summary>
        /// size is used as a byte width when text is padded or checked, but the int, real and point
        /// columns also use it as a character count when they read a record.
        /// </summary>
        public UTIL.PadType padType { get { return m_padType; } set { m_padType = value; } }
        public string name { get { return m_name; } set { m_name = value; } }
        public int size { get { return m_size; } set { m_size = value; } }

        /// <summary>
        /// The text of the column as it goes into a record, already padded to its width by the
        /// subclass.
        /// </summary>
        public abstract string str { get; }

        /// <summary>
        /// The registry value name is the column name, so two columns with the same name read and
        /// write the same registry value.
        /// </summary>
        public abstract void ReadReg(Microsoft.Win32.RegistryKey registryKey);
        public abstract void WriteReg(Microsoft.Win32.RegistryKey registryKey);
        /// <summary>
        /// Implementations must move iStart past what they consumed, because the next column in the
        /// record starts reading where this one stopped.
        /// </summary>
        public abstract void Read(string rec, ref int iStart);

        protected UTIL.PadType m_padType;
        protected int m_size;
        protected string m_name;

        /// <summary>
        /// Counts bytes in the shared encoding, not characters. A character that takes two bytes
        /// there uses two units of m_size, so a string can fail the length check while having fewer
        /// characters than m_size.
        /// </summary>
        protected int GetByteCount(string str)
        {
            return ConfigFixedLengthRec.kInstance.encoding.GetByteCount(str);
        }

        /// <summary>
        /// Stores only the three settings. The int, real and string subclasses then set their value
        /// through the property setter, so the length rule already applies during construction.
        /// </summary>
        public FixedLengthColA(string name, int _size, UTIL.PadType type)
        {
            m_name = name;
            m_size = _size;
            m_padType = type;
        }
    }

    /// <summary>
    /// A filler column: a left-padded string column named "blank" whose value is empty, so its str
    /// is only padding of the given width.
    /// </summary>
    public class FixedLengthColBlank : FixedLengthColStr
    {
        public FixedLengthColBlank(int _size) : base("blank", _size, UTIL.PadType.Left, "")
        {
        }
    }

    public class FixedLengthColInt : FixedLengthColA
    {
        public int value
        {
            get { return m_value; }
            set
            {
                // The setting is read from the global config on every assignment, so changing it
                // affects later assignments of all columns, not only new ones.
                switch (LibCsUtilConfig.kInstance.fixedLengthColConfig.SetValueCostraint)
                {
                    case ESetValueCostraint.AjustSetValueLengthBySpecifiedLength:
                        {
                               // In this mode an over-wide number is cut to m_size bytes through
                               // PaddingInBytes and parsed back, and the parsed result is stored,
                               // so the stored number is whatever digits survive the cut. A value
                               // that fits falls through and is stored unchanged.
                               string v = value.ToString();
                            if (GetByteCount(v) > m_size)
                            {
                                v = UTIL.PaddingInBytes(UTIL.PadType.Left, v, m_size, "", ConfigFixedLengthRec.kInstance.encoding);
                                v.TrimEnd();
                                m_value = Common.ParseInt(v);
                                return;
                            }
                        }
                        break;
                    case ESetValueCostraint.ThrowExceptionToNoticeToUserToFixTheSetValue:
                        {
                            // In this mode an over-wide value is refused before m_value changes,
                            // so the column keeps its previous value and the exception message
                            // carries m_size.
                            if (GetByteCount(value.ToString()) > m_size)
                            {
                                throw new Exception(string.Format(Strings.ExceedsMaxCharacterLimit, m_size));
                            }
                        }
                        break;
                    // Any other setting trips the assertion and then still falls through to store
                    // the value unchanged.
                    default:
                        Diagnostics._ASSERT(false);
                        break;
                }
                m_value = value;
            }
        }

        public string padding { get { return m_padding; } set { m_padding = value; } }
        public bool outputZero { get { return m_outputZero; } set { m_outputZero = value; } }

        public override string str
        {
            get
            {
                string str = value.ToString();
                // Zero with outputZero off becomes an empty string before padding, so the field
                // comes out as pure padding of full width instead of a digit.
                if (value == 0 && !m_outputZero)
                {
                    str = "";
                }
                return UTIL.PaddingInBytes(m_padType, str, m_size, padding, ConfigFixedLengthRec.kInstance.encoding);
            }
        }
        /// <summary>
        /// A missing registry value leaves m_value as it was. The value is stored directly, not
        /// through the setter, so no length rule applies.
        /// </summary>
        public override void ReadReg(Microsoft.Win32.RegistryKey registryKey)
        {
            object v = registryKey.GetValue(m_name);
            if (v != null)
            {
                m_value = Common.ParseInt(v.ToString());
            }
        }

        public override void WriteReg(Microsoft.Win32.RegistryKey registryKey)
        {
            registryKey.SetValue(m_name, value);
        }

        /// <summary>
        /// Takes exactly m_size characters from iStart, so a record shorter than iStart plus m_size
        /// makes Substring throw before iStart moves.
        /// </summary>
        public override void Read(string rec, ref int iStart)
        {
            string str = rec.Substring(iStart, m_size);
            m_value = Common.ParseInt(str);
            iStart += m_size;
        }

        /// <summary>
        /// An unnamed int column holding 0 with left padding. Because outputZero stays true, its
        /// str shows the digit 0 padded with the given padding.
        /// </summary>
        public static FixedLengthColInt Blank(int size, string padding)
        {
            return new FixedLengthColInt("", size, UTIL.PadType.Left, padding, 0);
        }

        protected int m_value;
        protected string m_padding = "";
        protected bool m_outputZero = true;
        public FixedLengthColInt(string name, int _size, UTIL.PadType type, string padding, int value, bool _outputZero = true)
            : base(name, _size, type)
        {
            // value goes through its setter, so in the throwing mode an oversized initial value
            // makes the constructor itself throw.
            this.value = value;
            this.padding = padding;
            this.outputZero = _outputZero;
        }
    }

    public class FixedLengthColPoint2d : FixedLengthColA
    {
        public Point2d value { get { return m_value; } set { m_value = value; } }

        public int digits
        {
            get { return m_digits; }
            set
            {
                m_digits = value;
            }
        }
        /// <summary>
        /// Each coordinate is padded to m_size on its own and the two are joined, so the text is
        /// two widths long. For example, size 10 gives 20 bytes, x in the first 10 and y in the
        /// next 10.
        /// </summary>
        public override string str
        {
            get
            {
                string strx = "";
                string stry = "";
                // The LibCs3dConfigRestoreDecimalDigits object is made with this column's digits
                // and lives only for this block, so both coordinates are formatted while it is in
                // effect and it is disposed before the strings are joined.
                using (var _ = new LibCs3dConfigRestoreDecimalDigits(digits))
                {
                    strx = UTIL.PaddingInBytes(m_padType, Common3d.toString(value.x), m_size, "", ConfigFixedLengthRec.kInstance.encoding);
                    stry = UTIL.PaddingInBytes(m_padType, Common3d.toString(value.y), m_size, "", ConfigFixedLengthRec.kInstance.encoding);
                }
                return strx + stry;
            }
        }
        public override void ReadReg(Microsoft.Win32.RegistryKey registryKey)
        {
            m_value.ReadReg(registryKey, m_name);
        }
        public override void WriteReg(Microsoft.Win32.RegistryKey registryKey)
        {
            value.WriteReg(registryKey, m_name);
        }
        /// <summary>
        /// Reads x and then y, each exactly m_size characters, and moves iStart by one width after
        /// each, matching the order str writes them.
        /// </summary>
        public override void Read(string rec, ref int iStart)
        {
            double x = Common.ParseDouble(rec.Substring(iStart, m_size));
            iStart += m_size;
            double y = Common.ParseDouble(rec.Substring(iStart, m_size));
            iStart += m_size;
            this.m_value = new Point2d(x, y);
        }
        protected Point2d m_value;

        // 小数点以下の桁数
        protected int m_digits;

        /// <summary>
        /// value is assigned directly and the point type has no setter check, so a point column
        /// never applies the length rule on assignment.
        /// </summary>
        public FixedLengthColPoint2d(string name, int _size, int digits, UTIL.PadType type, Point2d value) : base(name, _size, type)
        {
            this.value = value;
            this.digits = digits;
        }
    }

    /// <summary>
    /// Same layout as the 2D point column with a third slice for z, so its text is three widths
    /// long and Read moves iStart by three widths in the order x, y, z.
    /// </summary>
    public class FixedLengthColPoint3d : FixedLengthColA
    {
        public Point3d value { get { return m_value; } set { m_value = value; } }

        public int digits
        {
            get { return m_digits; }
            set
            {
                m_digits = value;
            }
        }
        public override string str
        {
            get
            {
                string strx = "";
                string stry = "";
                string strz = "";
                using (var _ = new LibCs3dConfigRestoreDecimalDigits(digits))
                {
                    strx = UTIL.PaddingInBytes(m_padType, Common3d.toString(value.x), m_size, "", ConfigFixedLengthRec.kInstance.encoding);
                    stry = UTIL.PaddingInBytes(m_padType, Common3d.toString(value.y), m_size, "", ConfigFixedLengthRec.kInstance.encoding);
                    strz = UTIL.PaddingInBytes(m_padType, Common3d.toString(value.z), m_size, "", ConfigFixedLengthRec.kInstance.encoding);
                }
                return strx + stry + strz;
            }
        }
        public override void ReadReg(Microsoft.Win32.RegistryKey registryKey)
        {
            m_value.ReadReg(registryKey, m_name);
        }
        public override void WriteReg(Microsoft.Win32.RegistryKey registryKey)
        {
            value.WriteReg(registryKey, m_name);
        }
        public override void Read(string rec, ref int iStart)
        {
            double x = Common.ParseDouble(rec.Substring(iStart, m_size));
            iStart += m_size;
            double y = Common.ParseDouble(rec.Substring(iStart, m_size));
            iStart += m_size;
            double z = Common.ParseDouble(rec.Substring(iStart, m_size));
            iStart += m_size;
            this.m_value = new Point3d(x, y, z);
        }
        protected Point3d m_value;

        // 小数点以下の桁数
        protected int m_digits;

        public FixedLengthColPoint3d(string name, int _size, int digits, UTIL.PadType type, Point3d value) : base(name, _size, type)
        {
            this.value = value;
            this.digits = digits;
        }
    }

    public class FixedLengthColReal : FixedLengthColA
    {
        public double value
        {
            get { return m_value; }
            set
            {
                // Both known settings need no action here, because every value is cut through
                // formatting below. Any other setting only trips the assertion.
                switch (LibCsUtilConfig.kInstance.fixedLengthColConfig.SetValueCostraint)
                {
                    case ESetValueCostraint.AjustFormatedStringLengthBySpecifiedLength:
                    case ESetValueCostraint.ThrowExceptionToNoticeToUserToFixTheSetValue:
                        {
                        }
                        break;
                    default:
                        Diagnostics._ASSERT(false);
                        break;
                }

                // The value is turned into its padded text and parsed back, so m_value always
                // equals what str prints, limited by digits and width, rather than the exact
                // double that was assigned.
                string str = GetFormatedString(value);
                m_value = Common.ParseDouble(str);                
            }
        }

        public int digits
        {
            get { return m_digits; }
            set
            {
                m_digits = value;
            }
        }

        /// <summary>
        /// Formats with this column's digits, applies the zero rule, then pads to m_size bytes with
        /// no padding characters given.
        /// </summary>
        string GetFormatedString(double value)
        {
            string str = "";
            using (var _ = new LibCs3dConfigRestoreDecimalDigits(digits))
            {
                str = Common3d.toString(value);
                // For example, with digits 0, a value formatted as 12 ends up as "12." before
                // padding.
                if (digits == 0)
                {
                    // CADの図面で寸法線に小数点表示にしていないとき、つまり小数点表示がないときのように強制的に小数点を表示させたい時
                    str += ".";
                }
            }
            // Zero is tested with Common3d._Equal, so a value close enough to zero is also written
            // as an empty field when outputZero is off.
            if (Common3d._Equal(value, 0) && !this.m_outputZero)
            {
                str = "";
            }
            return UTIL.PaddingInBytes(m_padType, str, m_size, "", ConfigFixedLengthRec.kInstance.encoding);
        }
        public override string str
        {
            get
            {
                return GetFormatedString(value);
            }
        }
        /// <summary>
        /// Stored directly, not through the setter, so a registry value is neither rounded to
        /// digits nor cut to the width.
        /// </summary>
        public override void ReadReg(Microsoft.Win32.RegistryKey registryKey)
        {
            object v = registryKey.GetValue(m_name);
            if (v != null)
            {
                m_value = Common.ParseDouble(v.ToString());
            }
        }

        public override void WriteReg(Microsoft.Win32.RegistryKey registryKey)
        {
            // The double is passed to SetValue as an object, and ReadReg parses it back with
            // Common.ParseDouble.
            registryKey.SetValue(m_name, value);
        }

        public override void Read(string rec, ref int iStart)
        {
            string str = rec.Substring(iStart, m_size);
            this.m_value = Common.ParseDouble(str);
            iStart += m_size;
        }
        protected double m_value;

        // 小数点以下の桁数
        protected int m_digits;
        protected bool m_outputZero = true;

        public FixedLengthColReal(string name, int _size, int digits, UTIL.PadType type, double value, bool _outputZero = true) : base(name, _size, type)
        {
            // digits is set before value because the value setter formats with digits.
            // m_outputZero is set afterwards, so during this first assignment the setter still
            // sees its initial true.
            this.digits = digits;
            this.value = value;
            m_outputZero = _outputZero;
        }
    }

    /// <summary>
    /// The value is kept as given or cut to the width, and str pads it in bytes. Read keeps the
    /// padding it finds, so a string read from a record can differ from the one that was written.
    /// </summary>
    public class FixedLengthColStr : FixedLengthColA
    {
        public string value
        {
            get { return m_value; }
            set
            {
                switch (LibCsUtilConfig.kInstance.fixedLengthColConfig.SetValueCostraint)
                {
                    case ESetValueCostraint.AjustSetValueLengthBySpecifiedLength:
                        {
                            // In this mode an over-wide string is cut to m_size bytes with
                            // PaddingInBytes, trailing whitespace is removed and the result is
                            // stored. A string that fits falls through and is stored unchanged.
                            if (GetByteCount(value) > m_size)
                            {
                                m_value = UTIL.PaddingInBytes(UTIL.PadType.Left, value, m_size, "", ConfigFixedLengthRec.kInstance.encoding);
                                m_value = m_value.TrimEnd();
                                return;
                            }
                        }
                        break;
                    case ESetValueCostraint.ThrowExceptionToNoticeToUserToFixTheSetValue:
                        {
                            // In this mode an over-wide string is refused before m_value changes,
                            // and the column keeps its previous text.
                            if (GetByteCount(value) > m_size)
                            {
                                throw new Exception(string.Format(Strings.ExceedsMaxCharacterLimit, m_size));
                            }
                        }
                        break;
                    default:
                        Diagnostics._ASSERT(false);
                        break;
                }

                m_value = value;
            }
        }

        public override string str
        {
            get
            {
                // Pads the stored text to m_size bytes in the shared encoding, with no padding
                // characters given, so a value cut by the setter still fills the whole width.
                return UTIL.PaddingInBytes(m_padType, value, m_size, "", ConfigFixedLengthRec.kInstance.encoding);
            }
        }
        public override void ReadReg(Microsoft.Win32.RegistryKey registryKey)
        {
            object v = registryKey.GetValue(m_name);
            if (v != null)
            {
                // Stored directly, bypassing the setter, so a registry string longer than the
                // width is kept whole until str pads it.
                m_value = v.ToString();
            }
        }

        public override void WriteReg(Microsoft.Win32.RegistryKey registryKey)
        {
            registryKey.SetValue(m_name, value);
        }

        public override void Read(string rec, ref int iStart)
        {
            // The width is in bytes, as str pads it, so the slice is the leading characters that
            // fill m_size bytes. Keeps the raw slice, padding included. It is not trimmed.
            string str = UTIL.GetByteSubstr(rec.Substring(iStart), m_size);
            this.m_value = str;
            // iStart counts characters, so it moves by the characters taken, not by m_size. With
            // Shift_JIS and size 4, two full-width characters fill the 4 bytes and iStart moves by
            // 2.
            iStart += str.Length;
        }
        protected string m_value;

        public FixedLengthColStr(string name, int _size, UTIL.PadType type, string str) : base(name, _size, type)
        {
            // Assigning through the setter means the length rule applies at construction, and in
            // the throwing mode an over-wide initial string throws from the constructor.
            this.value = str;
        }
    }

    /// <summary>
    /// A shared settings object reached through kInstance. Every column reads its encoding each
    /// time it counts bytes or pads, so changing it changes the widths of all columns from then on.
    /// </summary>
    public class ConfigFixedLengthRec : MultiThreadInsntace<ConfigFixedLengthRec>
    {
        /// <summary>
        /// Starts as Shift_JIS. Assigning another encoding replaces it for every column at once.
        /// </summary>
        private System.Text.Encoding m_encoding = System.Text.Encoding.GetEncoding("Shift_JIS");
        public System.Text.Encoding encoding
        {
            get { return m_encoding; }
            set
            {
                m_encoding = value;
            }
        }
    }
}
