using AcadLibCs3d;
using System.Xml.Linq;

namespace AcadLibCsXml
{
    /// <summary>
    /// Class that encapsulates a string System Value.
    /// </summary>
    public class SysValStr : SysVal
    {
        private string m_value;

        /// <summary>
        /// The value in 'string' type.
        /// </summary>
        public string value { get { return m_value; } set { m_value = value; } }

        /// <summary>
        /// The value in 'string' type.
        /// </summary>
        public override string asStr => m_value;

        protected override void InitPropertyDescriptorCollection()
        {
            InitPropertyDescriptorCollectionSub(this);
        }

        /// <summary>
        /// Creates an XElement representing this object.
        /// </summary>
        /// <returns>The XElement representing this object.</returns>
        public XElement CreateXElement()
        {
            XElement xelement = _CreateXElement();
            // Setting a null string removes the attribute instead of writing an empty one, so the
            // element then lacks what the constructor requires.
            xelement.SetAttributeValue(attr_val, m_value);

            return xelement;
        }

        /// <summary>
        /// The attribute text is kept exactly as read, with no parsing or trimming. A missing
        /// attribute throws.
        /// </summary>
        public SysValStr(XElement xelement) : base(xelement)
        {
            m_value = xelement.Attribute(attr_val).Value;
        }
    }
}
