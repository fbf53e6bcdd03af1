/*
 * Lets a property grid show a struct as one line of text that expands into its own sub-properties.
 * Text goes out through ITypeConverterValue_ToString. Text comes back by building a new T and
 * handing the string to its ITypeConverterValue_SetValue. An edit to a single sub-property goes to
 * CreateInstance instead, which rebuilds a whole new T from the grid's dictionary of property
 * values.
 */
using System;
using System.ComponentModel;

namespace AcadLibCs3d {
public class TypeConverterValue<T> : ExpandableObjectConverter where T : struct, ITypeConverterValue {
    public override bool GetCreateInstanceSupported(ITypeDescriptorContext context) {
        return true;
    }

    public override object CreateInstance(ITypeDescriptorContext context, System.Collections.IDictionary propertyValues) {
        if(propertyValues == null) {
            throw new System.ArgumentNullException("propertyValues");
        }

        T nVec = new T();
        // The struct is boxed once so that each reflection SetValue writes into this one box.
        // Setting properties on nVec itself would change only a copy. The box is unboxed back into
        // nVec after the loop.
        object o = nVec;

        foreach(System.Collections.DictionaryEntry entry in propertyValues) {
            System.Reflection.PropertyInfo pi = nVec.GetType().GetProperty(entry.Key.ToString());

            // Keys with no matching public writable property are skipped. A value that
            // Convert.ChangeType cannot turn into the property type throws out of this method.
            if(pi != null && pi.CanWrite) {
                pi.SetValue(o, Convert.ChangeType(entry.Value, pi.PropertyType), null);
            }
        }

        nVec = (T)o;
        return nVec;
    }

    public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
        if(destinationType == typeof(T))
            return true;
        else
            return base.CanConvertTo(context, destinationType);
    }

    public override object ConvertTo(ITypeDescriptorContext context,
                                     System.Globalization.CultureInfo culture,
                                     object value, Type destinationType) {
        if(destinationType == typeof(string) && value is T)
            return ((T)value).ITypeConverterValue_ToString();
        else
            return base.ConvertTo(context, culture, value, destinationType);
    }

    // override the CanConvertFrom method of TypeConverter
    // to convert from a string to T
    public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
        if(sourceType == typeof(string))
            return true;
        else
            return base.CanConvertFrom(context, sourceType);
    }

    public override object ConvertFrom(ITypeDescriptorContext context,
                                       System.Globalization.CultureInfo culture,
                                       object value) {
        // Any non-string value yields null rather than falling back to the base converter.
        if(value is string) {
            T obj = new T();
            obj.ITypeConverterValue_SetValue(value.ToString());
            return obj;
        }
        else
            return null;
    }
}
}
