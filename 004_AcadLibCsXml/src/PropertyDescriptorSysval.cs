/*
 * Wraps an existing PropertyDescriptor so that a property grid shows it with a supplied category,
 * display name and description. Every value read, write, reset, read-only check and type query is
 * passed to the wrapped descriptor unchanged. SysVal and SysValContainer build one of these for
 * each property they show, using their tag as the category.
 */
using System;
using System.ComponentModel;

namespace AcadLibCsXml
{
	public class PropertyDescriptorSysval : PropertyDescriptor
	{
		/// <summary>
		/// Set only in the constructor; it is the target of every delegated member.
		/// </summary>
		private PropertyDescriptor m_basePropertyDescriptor;
		private string m_category;
		private string m_name;
		private string m_description;

		public override bool CanResetValue(object component)
		{
			return m_basePropertyDescriptor.CanResetValue( component);
		}
		public override Type ComponentType
		{
			get { return m_basePropertyDescriptor.ComponentType; }
		}
		public override object GetValue( object component)
		{
			return m_basePropertyDescriptor.GetValue( component);
		}
		public override bool IsReadOnly
		{
			get { return m_basePropertyDescriptor.IsReadOnly; }
		}
		public override string Name
		{
			get { return m_basePropertyDescriptor.Name; }
		}
		public override Type PropertyType
		{
			get { return m_basePropertyDescriptor.PropertyType; }
		}
		public override void ResetValue( object component)
		{
			m_basePropertyDescriptor.ResetValue( component);
		}
		public override bool ShouldSerializeValue( object component)
		{
			return m_basePropertyDescriptor.ShouldSerializeValue( component);
		}
		public override void SetValue( object component, object value)
		{
			m_basePropertyDescriptor.SetValue( component, value);
		}

		public override string Category
		{
			get { return m_category; }
		}
		public override string DisplayName
		{
			get { return m_name; }
		}
		public override string Description
		{
			get { return m_description; }
		}

		/// <summary>
		/// The base constructor copies the wrapped descriptor's name and attributes. The three
		/// strings default to empty, and a null passed in is returned as is from Category,
		/// DisplayName and Description.
		/// </summary>
		public PropertyDescriptorSysval( PropertyDescriptor basePropertyDescriptor, string category="", string name="", string description="")
			: base( basePropertyDescriptor)
		{
			m_basePropertyDescriptor = basePropertyDescriptor;
			m_category = category;
			m_name = name;
			m_description = description;
		}
	}
}
