using AcadLibCs3d;
using System.Xml.Linq;

namespace AcadLibCsXml
{
    /// <summary>
    /// Class that encapsulates an unsigned integer System Value.
    /// </summary>
    public class SysValUInt : SysVal
    {
        private uint m_value;

        /// <summary>
        /// The unsigned integer value.
        /// </summary>
        public uint value { get { return m_value; } set { m_value = value; } }

        /// <summary>
        /// The value represented as string.
        /// </summary>
        public override string asStr => Common3d.toString(m_value);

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
            // LINQ to XML writes the uint through XmlConvert as plain decimal digits, for example
            // 42 becomes "42".
            xelement.SetAttributeValue(attr_val, m_value);

            return xelement;
        }

        /// <summary>
        /// Requires the value attribute to be present. Its text must be accepted by
        /// Common.ParseUInt, which is what reads back the digits written above.
        /// </summary>
        public SysValUInt(XElement xelement) : base(xelement)
        {
            string valStr = xelement.Attribute(attr_val).Value;
            m_value = Common.ParseUInt(valStr);
        }
    }
}
