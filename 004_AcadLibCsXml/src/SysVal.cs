/*
 * Typed settings values are read from XML elements that carry name, type and val attributes and an
 * optional description, and are shown in a property grid. SysVal.Create lowercases the type
 * attribute, maps it to a SYSVALTYPE through m_sysvalType, and builds the matching subclass, whose
 * constructor parses val. SysValContainer loads the children of one element that have a given tag
 * into items, finds them by name and writes them back in Save. Both implement
 * ICustomTypeDescriptor so a grid lists only a chosen set of properties, built on the first
 * GetProperties call and cached in m_propertyDescriptorCollection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Linq;
using System.Linq;

using AcadLibCs3d;

namespace AcadLibCsXml
{
	[TypeConverter(typeof(ExpandableObjectConverter)),
	]
	public abstract class SysVal : ICustomTypeDescriptor
	{
		/// <summary>
		/// Maps each enum value to the text stored in the type attribute. Reading uses the map
		/// reversed; writing uses it directly through typeStr and _CreateXElement. A new type needs
		/// an entry here and a case in both Create and SysValContainer.Save.
		/// </summary>
		private static Dictionary<SYSVALTYPE, string> m_sysvalType = new Dictionary<SYSVALTYPE, string> {
			{ SYSVALTYPE.BOOL, "bool"},
			{ SYSVALTYPE.REAL, "real"},
			{ SYSVALTYPE.INT, "int"},
			{ SYSVALTYPE.UINT, "uint"},
			{ SYSVALTYPE.STR,  "str"},
			{ SYSVALTYPE.FLG,  "flg"},
			{ SYSVALTYPE.PT2D, "pt2"},
			{ SYSVALTYPE.PT3D, "pt3"},
			{ SYSVALTYPE.MAT2D, "mat2"},
			{ SYSVALTYPE.MAT3D, "mat3"},
		};

		public const string attr_name = "name";
		public const string attr_type = "type";
		public const string attr_val = "val";
		public const string attr_description = "description";

		public const string typeDescriptor_name = "name";
		public const string typeDescriptor_type = "type";
		public const string typeDescriptor_value = "value";
		public const string typeDescriptor_description = "description";

		/// <summary>
		/// END has no entry in m_sysvalType, so typeStr throws KeyNotFoundException for it.
		/// </summary>
		public enum SYSVALTYPE
		{
			BOOL = 0, REAL, INT, UINT, STR,
			FLG, 
			PT2D, PT3D,
			MAT2D, MAT3D,
			END
		}

		protected XElement m_xelement;
		protected SYSVALTYPE m_type;
		protected string m_tag;
		protected string m_name;
		protected string m_description;

		public abstract string asStr { get; }

		public SYSVALTYPE type { get { return m_type; } }
		public string typeStr { get { return m_sysvalType[ m_type]; } }
		public string tag { get { return m_tag; } }
		public string name { get { return m_name; } }
		public string description { get { return m_description; } }

		public XElement xelement { get { return m_xelement; } }

		#region ICustomTypeDescriptor
		public String GetClassName()   { return TypeDescriptor.GetClassName(this, true); }
		public AttributeCollection GetAttributes() { return TypeDescriptor.GetAttributes(this, true); }
		public String GetComponentName() { return TypeDescriptor.GetComponentName(this, true); }
		public TypeConverter GetConverter() { return TypeDescriptor.GetConverter(this, true); }
		public EventDescriptor GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(this, true); }
		public PropertyDescriptor GetDefaultProperty() { return TypeDescriptor.GetDefaultProperty(this, true); }
		public object GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(this, editorBaseType, true); }
		public EventDescriptorCollection GetEvents( Attribute[] attributes) { return TypeDescriptor.GetEvents(this, attributes, true); }
		public EventDescriptorCollection GetEvents() { return TypeDescriptor.GetEvents(this, true); }
		public object GetPropertyOwner(PropertyDescriptor pd) { return this; }
		/// <summary>
		/// The attribute filter is ignored; the grid always gets the cached list from
		/// GetProperties().
		/// </summary>
		public PropertyDescriptorCollection GetProperties(Attribute[] attributes) { return GetProperties(); }

		protected abstract void InitPropertyDescriptorCollection();
		
		/// <summary>
		/// Builds the visible list from this object's reflected properties. It keeps only those
		/// whose Name is in members, and wraps each with the tag as category, its own name as
		/// display name and this value's description. For SysValInt that keeps name, type, value
		/// and description, and leaves out tag, typeStr, asStr and xelement.
		/// </summary>
		protected void InitPropertyDescriptorCollectionSub( object _this, List<string> members)
		{
			m_propertyDescriptorCollection = new PropertyDescriptorCollection( null); //CAUTION! DON'T TOUCH m_propertyDescriptorCollection
			// The true argument skips this class's own ICustomTypeDescriptor, so the call reads
			// plain reflected properties instead of recursing into GetProperties.
			PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties( _this, true);
			foreach( PropertyDescriptor pd in pdc) {
				bool bFind = members.Any( mem => mem == pd.Name);
				if( bFind) {
					m_propertyDescriptorCollection.Add( new PropertyDescriptorSysval( pd, tag, pd.Name, description));
				}
			}
		}
		/// <summary>
		/// Default set of visible names. SysValFlg's options property is not in it, so flag options
		/// do not show in the grid.
		/// </summary>
		protected void InitPropertyDescriptorCollectionSub( object _this)
		{
			List<string> members = new List<string>{ typeDescriptor_name, typeDescriptor_type, typeDescriptor_value, typeDescriptor_description};
			InitPropertyDescriptorCollectionSub( _this, members);
		}

		protected PropertyDescriptorCollection m_propertyDescriptorCollection;

		/// <summary>
		/// Filled lazily: the first call runs the subclass override, which must assign
		/// m_propertyDescriptorCollection through InitPropertyDescriptorCollectionSub. Later calls
		/// return the same collection.
		/// </summary>
		public PropertyDescriptorCollection GetProperties()
		{
			if( m_propertyDescriptorCollection != null) return m_propertyDescriptorCollection;
			InitPropertyDescriptorCollection();
			return m_propertyDescriptorCollection;
		}
		#endregion

		/// <summary>
		/// Linear scan by attribute name. It returns null instead of throwing when the attribute is
		/// absent, which the constructor relies on for the optional description.
		/// </summary>
		public XAttribute FindAttribute( string name)
		{
			foreach( XAttribute attr in m_xelement.Attributes()) {
				if( attr.Name == name) return attr;
			}
			return null;
		}
		/// <summary>
		/// Starts a new element with the tag, name, type text and description; subclasses then add
		/// val. A null description makes SetAttributeValue leave that attribute out.
		/// </summary>
		protected XElement _CreateXElement()
		{
			var xelement = new XElement( m_tag);
			xelement.SetAttributeValue( attr_name, name);
			xelement.SetAttributeValue( attr_type, m_sysvalType[m_type]);
			xelement.SetAttributeValue( attr_description, m_description);
			return xelement;
		}

		/// <summary>
		/// The name and type attributes are required: Attribute returns null for a missing one, and
		/// reading Value then throws. The description is optional and stays null when absent. The
		/// element is kept in m_xelement, but the value setters do not write back to it; writing
		/// goes through CreateXElement or SysValContainer.Save.
		/// </summary>
		public SysVal( XElement xelement)
		{
			m_xelement = xelement;
			m_tag = xelement.Name.ToString();
			m_name = xelement.Attribute( attr_name).Value;
			XAttribute descAttr = FindAttribute( attr_description);
			if( descAttr != null) {
				m_description = descAttr.Value;
			}
			// The type text is lowercased first, so BOOL and bool both map to SYSVALTYPE.BOOL.
			string typeStr = xelement.Attribute( attr_type).Value.ToLower();
			m_type = m_sysvalType.ReverseKeyValue()[ typeStr];
		}

		/// <summary>
		/// Reads the type text the same way as the constructor and picks the subclass; SysVal's
		/// constructor then reads it again. For type="Pt3" the text becomes pt3, maps to PT3D and
		/// yields a SysValPoint3d.
		/// </summary>
		public static SysVal Create( XElement xelement)
		{
			string strType = xelement.Attribute( attr_type).Value.ToLower();
			SYSVALTYPE type = m_sysvalType.ReverseKeyValue()[ strType];
			switch ( type) {
			case SYSVALTYPE.BOOL: return new SysValBool( xelement);
			case SYSVALTYPE.REAL: return new SysValReal( xelement);
			case SYSVALTYPE.INT: return new SysValInt( xelement);
			case SYSVALTYPE.UINT: return new SysValUInt( xelement);
			case SYSVALTYPE.STR: return new SysValStr( xelement);
			case SYSVALTYPE.FLG: return new SysValFlg( xelement);
			case SYSVALTYPE.PT2D: return new SysValPoint2d( xelement);
			case SYSVALTYPE.PT3D: return new SysValPoint3d( xelement);
			case SYSVALTYPE.MAT2D: return new SysValMatrix2d( xelement);
			case SYSVALTYPE.MAT3D: return new SysValMatrix3d( xelement);
			// Any enum value without a case here, END included, ends in ExceptionLibCsXml, with
			// the type text put into the XmlInvalidTypeName resource format.
			default: throw new ExceptionLibCsXml( String.Format( Strings.XmlInvalidTypeName, strType));
			}
		}
	}

	/// <summary>
	/// Boolean value: asStr formats it through Common3d.toString, and val is parsed by
	/// Common.ParseBool.
	/// </summary>
	public class SysValBool : SysVal
	{
		private bool m_value;
		public bool value { get { return m_value; } set { m_value = value; } }

		public override string asStr { get { return Common3d.toString( m_value); } }

		protected override void InitPropertyDescriptorCollection()
		{
			InitPropertyDescriptorCollectionSub( this);
		}

		/// <summary>
		/// Builds a standalone element for this value. Passing the bool to SetAttributeValue stores
		/// true or false as LINQ to XML formats it.
		/// </summary>
		public XElement CreateXElement()
		{
			XElement xele = _CreateXElement();
			xele.SetAttributeValue( attr_val, m_value);
			return xele;
		}
		public SysValBool( XElement xelement) : base( xelement)
		{
			string valattr = xelement.Attribute( attr_val).Value;
			m_value = Common.ParseBool( valattr);
		}
	}

	/// <summary>
	/// Groups the SysVal children of one XML element. m_tagG is the element's own name and m_tagSub
	/// is the child tag that marks items. The element's name and description attributes become name
	/// and comment.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter)),
	]
	public class SysValContainer : ICustomTypeDescriptor
	{
		public const string attr_name = "name";
		public const string attr_description = "description";

		public const string typeDescriptor_name = "name";
		public const string typeDescriptor_items = "items";
		public const string typeDescriptor_description = "description";


		protected XElement m_xelement;
		protected List<SysVal> m_items = new List<SysVal>();

		protected string m_name;
		protected string m_tagG;
		protected string m_tagSub;
		protected string m_comment;

		public string tagG { get { return m_tagG; } }
		public string tagSub { get { return m_tagSub; } }
		public string name { get { return m_name; } }
		public string comment { get { return m_comment; } }
		public List<SysVal> items { get { return m_items; } }

		public SysValContainer() {}

		/// <summary>
		/// Only direct children named tag become items, in document order. For &lt;Group
		/// name="g"&gt;&lt;Var/&gt;&lt;Note/&gt;&lt;/Group&gt; with tag Var, only the Var child is
		/// loaded. Each child goes through SysVal.Create, so a child that Create or a subclass
		/// constructor rejects throws out of this constructor.
		/// </summary>
		public SysValContainer( XElement xelement, string tag)
		{
			m_xelement = xelement;
			m_tagG = m_xelement.Name.ToString();
			m_tagSub = tag;

			XAttribute nameAttr = FindAttribute( attr_name);
			if( nameAttr != null) {
				m_name = nameAttr.Value;
			}
			XAttribute descAttr = FindAttribute( attr_description);
			if( descAttr != null) {
				m_comment = descAttr.Value;
			}

			foreach( XElement ele in m_xelement.Elements( m_tagSub)) {
				m_items.Add( SysVal.Create( ele));
			}
		}

		#region ICustomTypeDescriptor
		public String GetClassName() { return TypeDescriptor.GetClassName( this, true); }
		public AttributeCollection GetAttributes() { return TypeDescriptor.GetAttributes( this, true); }
		public String GetComponentName() { return TypeDescriptor.GetComponentName( this, true); }
		public TypeConverter GetConverter() { return TypeDescriptor.GetConverter( this, true); }
		public EventDescriptor GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent( this, true); }
		public PropertyDescriptor GetDefaultProperty() { return TypeDescriptor.GetDefaultProperty( this, true); }
		public object GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor( this, editorBaseType, true); }
		public EventDescriptorCollection GetEvents( Attribute[] attributes) { return TypeDescriptor.GetEvents( this, attributes, true); }
		public EventDescriptorCollection GetEvents() { return TypeDescriptor.GetEvents( this, true); }
		public object GetPropertyOwner( PropertyDescriptor pd) { return this; }
		public PropertyDescriptorCollection GetProperties( Attribute[] attributes) { return GetProperties(); }

		/// <summary>
		/// Same filtering as in SysVal, but the category is tagG and the description is comment.
		/// With the default list the grid shows name and items, while tagG, tagSub and comment stay
		/// hidden.
		/// </summary>
		protected void InitPropertyDescriptorCollectionSub( object _this, List<string> members)
		{
			m_propertyDescriptorCollection = new PropertyDescriptorCollection( null); //CAUTION! DON'T TOUCH m_propertyDescriptorCollection
			PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties( _this, true);
			foreach( PropertyDescriptor pd in pdc) {
				bool bFind = members.Any( mem => mem == pd.Name);
				if( bFind) {
					m_propertyDescriptorCollection.Add( new PropertyDescriptorSysval( pd, tagG, pd.Name, comment));
				}
			}
		}
		protected void InitPropertyDescriptorCollectionSub( object _this)
		{
			List<string> members = new List<string>{ typeDescriptor_name, typeDescriptor_items, typeDescriptor_description};
			InitPropertyDescriptorCollectionSub( _this, members);
		}

		protected PropertyDescriptorCollection m_propertyDescriptorCollection;
		/// <summary>
		/// Built on the first call and cached. Unlike SysVal there is no override step, so the
		/// default list is always used.
		/// </summary>
		public PropertyDescriptorCollection GetProperties()
		{
			if( m_propertyDescriptorCollection != null) return m_propertyDescriptorCollection;
			InitPropertyDescriptorCollectionSub(this);
			return m_propertyDescriptorCollection;
		}
		#endregion

		protected XAttribute FindAttribute( string name)
		{
			foreach( XAttribute attr in m_xelement.Attributes()) {
				if( attr.Name == name) return attr;
			}
			return null;
		}
		/// <summary>
		/// Matches case-insensitively by lowercasing both sides. When names repeat, the first item
		/// in load order wins; null comes back when none match.
		/// </summary>
		public SysVal Find( string name)
		{
			foreach( SysVal sval in m_items) {
				if( sval.name.ToLower() == name.ToLower()) return sval;
			}
			return null;
		}
		/// <summary>
		/// The as cast gives null both when the name is missing and when the item has another type.
		/// A SysValFlg also passes here because it derives from SysValInt.
		/// </summary>
		public SysValInt FindAsInt( string name)
		{
			return Find( name) as SysValInt;
		}
		public SysValReal FindAsReal( string name)
		{
			return Find( name) as SysValReal;
		}
		public SysValStr FindAsStr( string name)
		{
			return Find( name) as SysValStr;
		}
		public SysValFlg FindAsFlg( string name)
		{
			return Find( name) as SysValFlg;
		}
		public SysValBool FindAsBool( string name)
		{
			return Find( name) as SysValBool;
		}
		/// <summary>
		/// Rewrites the element's children from the items. The container's own name and description
		/// attributes stay; any child elements not loaded as items are dropped.
		/// </summary>
		public void Save()
		{
			m_xelement.RemoveNodes();
			foreach( SysVal obj in m_items) {
				var ele = new XElement( m_tagSub);
				ele.SetAttributeValue( attr_name, obj.name);
				ele.SetAttributeValue( SysVal.attr_type, obj.typeStr);
				ele.SetAttributeValue( attr_description, obj.description);
				// Each case casts by the stored type and writes value through SetAttributeValue.
				// Point and matrix values are written as their ToString text, while numbers and
				// bools use LINQ to XML's own formatting.
				switch( obj.type) {
				case SysVal.SYSVALTYPE.BOOL: {
					var o = obj as SysValBool;
					ele.SetAttributeValue( SysVal.attr_val, o.value);
					break;
				}
				case SysVal.SYSVALTYPE.REAL: {
					var o = obj as SysValReal;
					ele.SetAttributeValue( SysVal.attr_val, o.value);
					break;
				}
				case SysVal.SYSVALTYPE.INT: {
					var o = obj as SysValInt;
					ele.SetAttributeValue( SysVal.attr_val, o.value);
			  		break;
				}
				case SysVal.SYSVALTYPE.UINT: {
					var o = obj as SysValUInt;
			   		ele.SetAttributeValue( SysVal.attr_val, o.value);
			   		break;
				}
			   	case SysVal.SYSVALTYPE.STR: {
			   		var o = obj as SysValStr;
					ele.SetAttributeValue( SysVal.attr_val, o.value);
					break;
			   	}
				// Flags also write one Item child per option, in option order, each carrying its
				// val, which the SysValFlg constructor reads back.
				case SysVal.SYSVALTYPE.FLG: {
					var o = obj as SysValFlg;
					ele.SetAttributeValue( SysVal.attr_val, o.value);
					foreach( SysValFlg.Option op in o.options) {
						ele.Add( new XElement( SysValFlg.tag_item, new XAttribute( SysVal.attr_val, op.value)));
					}
					break;
				}
				case SysVal.SYSVALTYPE.PT2D: {
					var o = obj as SysValPoint2d;
					ele.SetAttributeValue( SysVal.attr_val, o.value);
					break;
				}
				case SysVal.SYSVALTYPE.PT3D: {
					var o = obj as SysValPoint3d;
					ele.SetAttributeValue( SysVal.attr_val, o.value);
					break;
				}
				case SysVal.SYSVALTYPE.MAT2D: {
					var o = obj as SysValMatrix2d;
					ele.SetAttributeValue( SysVal.attr_val, o.value);
					break;
				}
				case SysVal.SYSVALTYPE.MAT3D: {
					var o = obj as SysValMatrix3d;
					ele.SetAttributeValue( SysVal.attr_val, o.value);
					break;
				}
				default: throw new Exception( "SysValContainer::Save() error");
				}
				m_xelement.Add( ele);
			}
		}
	}

	/// <summary>
	/// An integer value plus a list of options read from Item children; the integer itself is
	/// parsed by SysValInt.
	/// </summary>
	public class SysValFlg : SysValInt
	{
		public const string tag_item = "Item";
		public class Option
		{
			private int m_value;
			public int value { get { return m_value; } }
			public Option( int _value)
			{
				m_value = _value;
			}
		}
		private List<Option> m_options = new List<Option>();
		public List<Option> options { get { return m_options; } }

		protected override void InitPropertyDescriptorCollection()
		{
			InitPropertyDescriptorCollectionSub( this);
		}

		/// <summary>
		/// Runs after the SysValInt constructor has read val. Each Item child needs a val
		/// attribute, which Common.ParseInt parses.
		/// </summary>
		public SysValFlg( XElement ele) : base( ele)
		{
			foreach( XElement op in ele.Elements( tag_item)) {
				var op1 = new Option( Common.ParseInt( op.Attribute( attr_val).Value));
				m_options.Add( op1);
			}
		}
	}

	/// <summary>
	/// Integer value. It is also the base of SysValFlg, so changes here affect flags too.
	/// </summary>
	public class SysValInt : SysVal
	{
		private int m_value;
		public int value { get { return m_value; } set { m_value = value; } }

		public override string asStr { get { return Common3d.toString( m_value) ; } }

		protected override void InitPropertyDescriptorCollection()
		{
			InitPropertyDescriptorCollectionSub( this);
		}

		public XElement CreateXElement()
		{
			XElement xele = _CreateXElement();
			xele.SetAttributeValue( attr_val, m_value);
			return xele;
		}
		public SysValInt( XElement xelement) : base( xelement)
		{
			string valattr = xelement.Attribute( attr_val).Value;
			m_value = Common.ParseInt( valattr);
		}
	}
	/// <summary>
	/// 2D matrix value parsed from val by Common.ParseMat2d. CreateXElement writes the matrix's
	/// ToString text, while asStr uses Common3d.toString.
	/// </summary>
	public class SysValMatrix2d : SysVal
	{
		private Matrix2d m_value;
		public Matrix2d value { get { return m_value; } set { m_value = value; } }

		public override string asStr { get { return Common3d.toString( m_value); } }

		protected override void InitPropertyDescriptorCollection()
		{
			InitPropertyDescriptorCollectionSub( this);
		}

		public XElement CreateXElement()
		{
			XElement xele = _CreateXElement();
			xele.SetAttributeValue( attr_val, m_value.ToString());
			return xele;
		}
		public SysValMatrix2d( XElement xelement) : base( xelement)
		{
			string valattr = xelement.Attribute( attr_val).Value;
			m_value = Common.ParseMat2d( valattr);
		}
	}
	/// <summary>
	/// 3D matrix counterpart of SysValMatrix2d, parsed by Common.ParseMat3d.
	/// </summary>
	public class SysValMatrix3d : SysVal
	{
		private Matrix3d m_value;
		public Matrix3d value { get { return m_value; } set { m_value = value; } }

		public override string asStr { get { return Common3d.toString( m_value); } }

		protected override void InitPropertyDescriptorCollection()
		{
			InitPropertyDescriptorCollectionSub( this);
		}

		public XElement CreateXElement()
		{
			XElement xele = _CreateXElement();
			xele.SetAttributeValue( attr_val, m_value.ToString());
			return xele;
		}
		public SysValMatrix3d( XElement xelement) : base( xelement)
		{
			string valattr = xelement.Attribute( attr_val).Value;
			m_value = Common.ParseMat3d( valattr);
		}
	}
	/// <summary>
	/// 2D point read from val through Common.ParsePt and wrapped in a Point2d.
	/// </summary>
	public class SysValPoint2d : SysVal
	{
		private Point2d m_value;
		public Point2d value { get { return m_value; } set { m_value = value; } }

		public override string asStr { get { return Common3d.toString( m_value); } }

		protected override void InitPropertyDescriptorCollection()
		{
			InitPropertyDescriptorCollectionSub( this);
		}

		public XElement CreateXElement()
		{
			XElement xele = _CreateXElement();
			xele.SetAttributeValue( attr_val, m_value.ToString());
			return xele;
		}
		public SysValPoint2d( XElement xelement) : base( xelement)
		{
			string valattr = xelement.Attribute( attr_val).Value;
			m_value = new Point2d( Common.ParsePt( valattr), false);
		}
	}
}
