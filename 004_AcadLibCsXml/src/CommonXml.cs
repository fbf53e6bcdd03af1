/*
 * Reads and writes points, vectors and single values as XML attributes, and puts an XML tree into
 * a fixed order. The Parse methods read x, y and, for 3D, z through Common.ParseDouble, and the
 * vector parsers reuse the point parsers and convert with asVector. Sort rebuilds a document or
 * element recursively, ordering child elements by a text key from getSortKey so that equal content
 * ends in equal order. The GetXElement overloads each build one element that holds a value in val,
 * or in x, y and z attributes.
 */
using System;
using System.Xml;
using System.Xml.Linq;
using System.Linq;

using AcadLibCs3d;

namespace AcadLibCsXml
{
	public class CommonXml
	{
		public const string attr_x = "x";
		public const string attr_y = "y";
		public const string attr_z = "z";

		/// <summary>
		/// Both x and y must be present: Attribute returns null for a missing one, and reading
		/// Value then throws.
		/// </summary>
		public static Point2d ParsePoint2d(XElement xelement)
		{
			double x = Common.ParseDouble( xelement.Attribute( attr_x).Value);
			double y = Common.ParseDouble( xelement.Attribute( attr_y).Value);
			return new Point2d( x, y);
		}
		public static Point3d ParsePoint3d( XElement xelement)
		{
			double x = Common.ParseDouble( xelement.Attribute( attr_x).Value);
			double y = Common.ParseDouble( xelement.Attribute( attr_y).Value);
			double z = Common.ParseDouble( xelement.Attribute( attr_z).Value);
			return new Point3d( x, y, z);
		}
		public static Vector2d ParseVector2d( XElement xElement)
		{
			return ParsePoint2d( xElement).asVector();
		}
		public static Vector3d ParseVector3d( XElement xElement)
		{
			return ParsePoint3d( xElement).asVector();
		}
		/// <summary>
		/// Attributes are kept as they are. Non-element child nodes such as text and comments move
		/// ahead of all child elements. Child elements follow, ordered by key and each sorted in
		/// turn. OrderBy is stable, so elements with equal keys keep their document order. Nodes
		/// that already have a parent are copied into the new tree, so the input is left unchanged.
		/// </summary>
		public static XElement Sort( XElement element)
		{
			return new XElement( element.Name,
				element.Attributes(),
				element.Nodes().Where( child => child.NodeType != XmlNodeType.Element),
				element.Elements().OrderBy( child => getSortKey( child)).Select( child => Sort( child)));
		}
		/// <summary>
		/// Document-level nodes other than the root, such as comments and processing instructions,
		/// go ahead of the sorted root, and the declaration is passed through.
		/// </summary>
		public static XDocument Sort( XDocument file)
		{
			return new XDocument( file.Declaration,
				file.Nodes().Where( child => child.NodeType != XmlNodeType.Element),
				Sort( file.Root));
		}
		/// <summary>
		/// The key is the element name followed by every attribute in name order, written as
		/// attr[name]{value}. Non-negative id and order values are zero-padded to ten digits so
		/// that text order matches numeric order. The order attribute is renamed to
		/// 000000000000sort so it comes before any real attribute name. For &lt;Row order="7"
		/// name="b"/&gt; the key is element[Row]attr[000000000000sort]{0000000007}attr[name]{b}.
		/// </summary>
		private static string getSortKey( XElement element)
		{
			string key = String.Format( "element[{0}]", element.Name.ToString());
			var sortedAttrs = new System.Collections.Generic.SortedDictionary<string, string>();
			foreach( XAttribute attr in element.Attributes()) {
				string attr_name = attr.Name.ToString();
				string attr_val = attr.Value;
				if( attr_name == "id") attr_val = $"{Common.ParseInt( attr.Value):0000000000}";
				if( attr_name == "order") attr_val = $"{Common.ParseInt( attr.Value):0000000000}";
				if( attr_name == "order") attr_name = "000000000000sort";
				sortedAttrs.Add( attr_name, attr_val);
			}
			foreach( var pair in sortedAttrs) {
				key += $"attr[{pair.Key}]{{{pair.Value}}}";
			}
			return key;
		}
		public static XElement GetXElement( string name, string val)
		{
			// XName rejects an empty string, so an empty name falls back to Val.
			if( name == "") name = "Val";
			var ret = new XElement( name);
			ret.SetAttributeValue( "val", val);
			return ret;
		}
		public static XElement GetXElement( string name, double val)
		{
			if( name == "") name = "Val";
			var ret = new XElement( name);
			ret.SetAttributeValue( "val", Common3d.toString( val));
			return ret;
		}
		public static XElement GetXElement( string name, Point3d pt)
		{
			// An empty name falls back to pt, and each coordinate is formatted through
			// Common3d.toString.
			if( name == "") name = "pt";
			var ret = new XElement( name);
			ret.SetAttributeValue( "x", Common3d.toString( pt.x));
			ret.SetAttributeValue( "y", Common3d.toString( pt.y));
			ret.SetAttributeValue( "z", Common3d.toString( pt.z));
			return ret;
		}
		public static XElement GetXElement( string name, Vector3d vec)
		{
			if( name == "") name = "pt";
			var ret = new XElement( name);
			// Components are passed as doubles and LINQ to XML formats them itself, not through
			// Common3d.toString as the Point3d overload does.
			ret.SetAttributeValue( "x", vec.x);
			ret.SetAttributeValue( "y", vec.y);
			ret.SetAttributeValue( "z", vec.z);
			return ret;
		}
	}
}
