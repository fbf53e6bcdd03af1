/*
 * Builds a record of fixed-width columns. The constructor takes the column list and, when the
 * columns' widths add up to less than the record size, appends a blank column to fill the rest, so
 * getStr joins the column strings into one line. Read walks the columns with one shared offset to
 * take a record apart. ReadReg and WriteReg pass the object and its type's full name to
 * UTILProperties, with the key from UTILProperties_GetRegKey, which subclasses override since the
 * base returns null.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Win32;

namespace AcadLibCsUtil
{
    using AcadLibCs3d;

    public class FixedLengthRec
    {
        protected int m_size;
        protected List<FixedLengthColA> m_cols = new List<FixedLengthColA>();
        //◆コンストラクタ

        public FixedLengthRec(int _size, List<FixedLengthColA> cols)
        {
            // m_size must be set before BlankLast runs, because BlankLast reads it.
            m_size = _size;
            if (cols != null)
            {
                // The list is kept by reference, so the blank column is appended to the caller's
                // own list.
                m_cols = cols;
                //配列の最後に空列を加える
                FixedLengthColStr str = BlankLast(m_cols);
                if (str != null)
                {
                    m_cols.Add(str);
                }
            }
        }

        //◆戻り

        public FixedLengthColStr BlankLast(List<FixedLengthColA> cols)
        {
            if (m_size < 1)
            {
                return null;
            }
            int size = 0;
            foreach (FixedLengthColA col in cols)
            {
                size += col.size;
            }
            // For example, a size of 10 with columns of 3 and 4 leaves 3, so a 3-wide blank column
            // is returned; a zero or negative remainder returns null and nothing is added.
            int remaining = m_size - size; //後列が空列要素数
            if (remaining > 0)
            {
                return new FixedLengthColBlank(remaining);
            }
            return null;
        }

        //◆機能

        public virtual string getStr()
        {
            //行列文字列を合わせる
            string str = "";
            foreach (FixedLengthColA col in m_cols)
            {
                str += col.str;
            }
            return str;
        }

        //レジストリキー返却
        protected virtual RegistryKey UTILProperties_GetRegKey()
        {
            return null;
        }

        //プロパティの読込
        public void ReadReg()
        {
            RegistryKey rk = UTILProperties_GetRegKey();
            Type t = GetType();
            System.Reflection.TypeInfo ti = t.GetTypeInfo();
            
            UTILProperties.ReadReg(this, rk, t, ti.FullName);
        }

        //プロパティの書込
        public void WriteReg()
        {
            RegistryKey rk = UTILProperties_GetRegKey();
            Type t = GetType();
            System.Reflection.TypeInfo ti = t.GetTypeInfo();
            
            UTILProperties.WriteReg(this, rk, t, ti.FullName);
        }

        //◆アルゴリズム
        protected void Read(string rec, List<FixedLengthColA> cols)
        {
            int start = 0;
            // Each column's Read moves start forward by ref, so columns take their text in list
            // order, starting at offset 0.
            foreach(FixedLengthColA col in cols)
            {
                //Incliment offset
                col.Read(rec, ref start);
            }
        }

    }


}
