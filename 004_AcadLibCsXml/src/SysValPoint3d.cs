using AcadLibCs3d;
using System.Xml.Linq;

namespace AcadLibCsXml
{
    /// <summary>
    /// Class that encapsulates a 3d point System Value.
    /// </summary>
    public class SysValPoint3d : SysVal
    {
        private Point3d m_value;

        /// <summary>
        /// The 3D Point.
        /// </summary>
        public Point3d value { get { return m_value; } set { m_value = value; } }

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
            // The attribute holds Point3d.ToString() output, which the constructor reads back with
            // Common.ParsePt, so the two formats must stay compatible.
            XElement xelement = _CreateXElement();
            xelement.SetAttributeValue(attr_val, m_value.ToString());

            return xelement;
        }

        /// <summary>
        /// Requires the value attribute; a missing one makes Attribute return null and the read
        /// throw.
        /// </summary>
        public SysValPoint3d(XElement xelement) : base(xelement)
        {
            string valStr = xelement.Attribute(attr_val).Value;
            m_value = Common.ParsePt(valStr);
        }
    }
}
