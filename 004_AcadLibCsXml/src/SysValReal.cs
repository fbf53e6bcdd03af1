using AcadLibCs3d;
using System.Xml.Linq;

namespace AcadLibCsXml
{
    /// <summary>
    /// Class that encapsulates a real System Value.
    /// </summary>
    public class SysValReal : SysVal
    {
        private double m_value;

        /// <summary>
        /// The value in 'real' type.
        /// </summary>
        public double value { get { return m_value; } set { m_value = value; } }

        /// <summary>
        /// The value in 'string' type.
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
            // The base helper builds the element first; only the value attribute is added here.
            XElement xelement = _CreateXElement();
            // LINQ to XML writes the double through XmlConvert, so the text is culture-independent
            // rather than the display form from asStr.
            xelement.SetAttributeValue(attr_val, m_value);

            return xelement;
        }

        /// <summary>
        /// Requires the value attribute to be present. Its text must be accepted by
        /// Common.ParseDouble.
        /// </summary>
        public SysValReal(XElement xelement) : base(xelement)
        {
            string valStr = xelement.Attribute(attr_val).Value;
            m_value = Common.ParseDouble(valStr);
        }
    }
}
