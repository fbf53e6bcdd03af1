/*
 * Collects log entries in memory and writes them out as one XML document. Callers add LogItemA
 * objects through AddLogItem or AddLogItems. LogOut turns each entry into an element named after
 * its type and lets the item fill in its own attributes and text. It then adds a count for each
 * kind on the root, sorts the document through CommonXml.Sort, saves it to the given file and
 * empties the list, so each call writes only the entries added since the previous one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AcadLibCsUtil
{
    using AcadLibCs3d;
    using System.Xml.Linq;
    using AcadLibCsXml;

    /// <summary>
    /// Kinds of log entries; each is written as the element of the same name.
    /// </summary>
    public enum LogItemType { Error, Warning, Info, AddUp, Elapse }

    public abstract class LogItemA
    {
        protected LogItemType m_type;
        protected string m_dateTime;

        public string dateTime { get => m_dateTime; }
        public LogItemType type { get => m_type; }

        public LogItemA(LogItemType type)
        {
            m_type = type;
        }

        /// <summary>
        /// The 日時 attribute is written only when m_dateTime is non-null; subclasses call this first
        /// and then add their own content.
        /// </summary>
        public virtual void SetAttributeValue(XElement xElement)
        {
            if(m_dateTime != null)
            {
                xElement.SetAttributeValue("日時", m_dateTime);
            }
        }
    }

    //単純な区分け
    public class LogItemSimple : LogItemA
    {
        protected string m_msg;

        public string msg { get => m_msg; }

        public LogItemSimple(LogItemType type, string msg) : base(type)
        {
            m_msg = msg;
        }

        public override void SetAttributeValue(XElement xElement)
        {
            base.SetAttributeValue(xElement);
            // The message becomes the element's text content rather than an attribute.
            xElement.SetValue(m_msg);
        }

    }

    //エラーログクラス
    public class LogMgr : MultiThreadInsntace<LogMgr>
    {
        private List<LogItemA> m_errorLog;

        //◆コンストラクタ

        public LogMgr()
        {
            m_errorLog = new List<LogItemA>();
        }

        //ログXMLの出力
        public XDocument LogOut(string fileName)
        {
            XElement xElement = new XElement("Log");
            foreach (LogItemA logItem in m_errorLog)
            {
                string tag = "";
                switch (logItem.type)
                {
                    case LogItemType.Error:
                        tag = "Error";
                        break;
                    case LogItemType.Warning:
                        tag = "Warning";
                        break;
                    case LogItemType.Info:
                        tag = "Info";
                        break;
                    case LogItemType.AddUp:
                        tag = "AddUp";
                        break;
                    case LogItemType.Elapse:
                        tag = "Elapse";
                        break;
                    default:
                        // Any type value outside the five named members throws here, before
                        // anything is saved.
                        throw new NotImplementedException();
                }
                XElement xElement0 = new XElement(tag);
                logItem.SetAttributeValue(xElement0);
                xElement.Add(xElement0);
            }
            // Counts are taken after all children are added; for example, two Error items and one
            // Info item give Errors=2, Infos=1 and zero for the others.
            xElement.SetAttributeValue("Errors", xElement.Elements("Error").Count());
            xElement.SetAttributeValue("Warnings", xElement.Elements("Warning").Count());
            xElement.SetAttributeValue("AddUps", xElement.Elements("AddUp").Count());
            xElement.SetAttributeValue("Infos", xElement.Elements("Info").Count());
            xElement.SetAttributeValue("Elapses", xElement.Elements("Elapse").Count());
            XDocument xDocument = CommonXml.Sort(new XDocument(
                        new XDeclaration("1.0", "utf-8", "true")
                        , xElement));
            xDocument.Save(fileName);
            // Clearing comes after Save, so if saving throws, the entries stay in the list for
            // another call.
            m_errorLog.Clear();
            return xDocument;
        }
        
        public void AddLogItem(LogItemA logItem)
        {
            m_errorLog.Add(logItem);
        }

        public void AddLogItems(List<LogItemA> errorLog)
        {
            Common._ADD(ref m_errorLog, errorLog);
        }

    }

}
