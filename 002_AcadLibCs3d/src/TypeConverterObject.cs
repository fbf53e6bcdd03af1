/*
 * A property-grid converter for any class that implements ITypeConverterObject: a value is turned
 * into a string through ITypeConverterObject_ToString, and a string is turned into a value by
 * creating a new T and calling ITypeConverterObject_SetValue on it. The new() constraint is what
 * allows ConvertFrom to create that instance.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace AcadLibCs3d
{
	public class TypeConverterObject<T> : ExpandableObjectConverter where T : class, ITypeConverterObject , new()
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(T)) {
				return true;
			}
			return base.CanConvertTo(context, destinationType);
		}
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string) && value is T) {
				return ((T)value).ITypeConverterObject_ToString();
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			if (sourceType == typeof(string)) {
				return true;
			}
			return base.CanConvertFrom(context, sourceType);
		}

		/// <summary>
		/// A value that is not a string returns null instead of going to the base converter; a
		/// string that T cannot parse still yields a fresh T.
		/// </summary>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (value is string) {
				T converter = new T();
				converter.ITypeConverterObject_SetValue(value.ToString());
				return converter;
			}
			return null;
		}
	}
}
