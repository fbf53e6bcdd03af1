/*
 * Writes diagnostic text to a file, appending one line per string through UTILFile with Shift_JIS
 * encoding. The geometry overloads turn a value into text with getStr and reuse the string
 * overload. The list overloads write one line per element, so an empty list writes nothing. The
 * constructor can clear the file first and always starts with a timestamp line.
 */
using System;
using System.Collections.Generic;
using System.Text;
using AcadLibCs3d;

namespace AcadLibCsUtil {
    public class DebugWrite {
        private readonly string m_fileName;

        public void Append(string str) {
            UTILFile clsFile = new UTILFile(Encoding.GetEncoding("shift_jis"));
            clsFile.AppendLineStr(m_fileName, str);
        }

        public void Append(Point2d pt) {
            Append(pt.getStr());
        }

        public void Append(Vector2d pt) {
            Append(pt.getStr());
        }


        public void Append(Point3d pt) {
            Append(pt.getStr());
        }

        public void Append(Vector3d pt) {
            Append(pt.getStr());
        }

        public void Append(UnitVector2d pt) {
            Append(pt.getStr());
        }

        public void Append(UnitVector3d pt) {
            Append(pt.getStr());
        }


        public void Append(List<Point2d> pts) {
            foreach(var pt in pts) {
                Append(pt.getStr());
            }
        }

        public void Append(List<Vector2d> pts) {
            foreach(var pt in pts) {
                Append(pt.getStr());
            }
        }

        public void Append(List<Point3d> pts) {
            foreach(var pt in pts) {
                Append(pt.getStr());
            }
        }

        public void Append(List<Vector3d> pts) {
            foreach(var pt in pts) {
                Append(pt.getStr());
            }
        }

        public void Append(List<UnitVector2d> pts) {
            foreach(var pt in pts) {
                Append(pt.getStr());
            }
        }

        public void Append(List<UnitVector3d> pts) {
            foreach(var pt in pts) {
                Append(pt.getStr());
            }
        }

        /// <summary>
        /// With the default true, any existing file is deleted first, so each instance starts a
        /// fresh log; false keeps earlier content. The timestamp uses the current culture's date
        /// format.
        /// </summary>
        public DebugWrite(string fileName, bool bFileDeleteFirst = true) {
            m_fileName = fileName;

            if(bFileDeleteFirst == true) {
                UTILFile.DeleteFile(m_fileName);
            }

            this.Append(DateTime.Now.ToString());
        }
    }
}
