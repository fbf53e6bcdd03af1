/*
 * Saves the public properties of a settings object to a registry key, reads them back, dumps them
 * into an XML tree, and binds the object to a PropertyGrid for editing. ReadReg, WriteReg and
 * GetTypeFields each walk the properties declared on one type and then recurse into its base type,
 * so inherited properties are covered too. A subclass supplies the key through
 * UTILProperties_GetRegKey. Each registry value is named by the full name of the most-derived type
 * followed by the property name. Lists, points and vectors are stored as text and parsed back by
 * matching converters. A property whose read, write or conversion throws is silently skipped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Win32;

namespace AcadLibCs3d {
public abstract class UTILProperties {
    PropertyGrid grid;
    [Browsable(false)]
    public PropertyGrid Grid {
        get { return grid; }
        // Setting Grid also makes this object the grid's selected object, so assigning null throws
        // when SelectedObject is set.
        set {
            grid = value;
            grid.SelectedObject = this;
        }
    }

    protected void ChangeBrowsableAttribute(string propName,bool value) {
        // BrowsableAttribute has no setter, so the flag is changed by writing its private
        // browsable field on the attribute instance that TypeDescriptor returns for this type. The
        // change belongs to that type-level attribute, not to this instance alone. An unknown
        // propName throws NullReferenceException here.
        BrowsableAttribute aBrowsable = (BrowsableAttribute)TypeDescriptor.GetProperties(GetType())[propName].Attributes[typeof(BrowsableAttribute)];
        System.Reflection.FieldInfo fieldBr = aBrowsable.GetType().GetField("browsable", BindingFlags.Instance | BindingFlags.NonPublic);
        fieldBr.SetValue(aBrowsable,value);
    }

    /// <summary>
    /// Supplies the open registry key for the instance ReadReg and WriteReg; it is fetched again on
    /// each of those calls.
    /// </summary>
    protected abstract RegistryKey UTILProperties_GetRegKey();
    /// <summary>
    /// Reads the value named typeFullName plus the property name. For example, the prefix
    /// "A.Settings" and the property Width give "A.SettingsWidth". A missing value leaves the
    /// property untouched, as does any parse or conversion failure, because the catch below
    /// swallows it.
    /// </summary>
    public static void ReadReg(object obj,RegistryKey regKey,Type type,string typeFullName) {
        TypeInfo info = type.GetTypeInfo();
        foreach(PropertyInfo pinfo in info.DeclaredProperties) {
            object value = regKey.GetValue(typeFullName + pinfo.Name);
            if(value != null) {
                try {
                    string propName = pinfo.Name;
                    PropertyInfo property = info.GetDeclaredProperty(propName);
                    // Read-only properties are skipped before any branch runs, including the
                    // list-value branch that would only change the existing object.
                    if(property.CanWrite == false)
                        continue;
                    if(property.PropertyType.IsEnum) {
                        object newEnum = Enum.Parse(property.PropertyType, value.ToString());
                        property.SetValue(obj, newEnum);
                    }
                    else if(typeof(UTILPropertyListValue).IsAssignableFrom(property.PropertyType)) {
                        // The stored text becomes the selection of the list object the property
                        // already holds. Text not found among Items resets the selection to empty.
                        // If the property holds null, p.Items throws and the catch swallows it.
                        UTILPropertyListValue p = property.GetValue(obj) as UTILPropertyListValue;
                        string selValue = value.ToString();
                        if(p.Items.Contains(selValue) == false)
                            selValue = "";
                        p.SelectedValue = selValue;
                    }
                    else if(typeof(List<double>).IsAssignableFrom(property.PropertyType)) {
                        // WriteReg stores lists as comma-separated text, and they are parsed back
                        // here with the same separator.
                        property.SetValue(obj,Common3d.toListReal(value as string, ","));
                    }
                    else if(typeof(List<int>).IsAssignableFrom(property.PropertyType)) {
                        property.SetValue(obj,Common3d.toListInt(value as string, ","));
                    }
                    else if(typeof(List<uint>).IsAssignableFrom(property.PropertyType)) {
                        property.SetValue(obj,Common3d.toListUInt(value as string, ","));
                    }
                    else if(typeof(List<Point2d>).IsAssignableFrom(property.PropertyType)) {
                        property.SetValue(obj,Common3d.toListPoint2d(value as string, ","));
                    }
                    else if(typeof(List<Point3d>).IsAssignableFrom(property.PropertyType)) {
                        property.SetValue(obj,Common3d.toListPoint3d(value as string, ","));
                    }
                    else if(typeof(List<Vector2d>).IsAssignableFrom(property.PropertyType)) {
                        property.SetValue(obj,Common3d.toListVector2d(value as string, ","));
                    }
                    else if(typeof(List<Vector3d>).IsAssignableFrom(property.PropertyType)) {
                        property.SetValue(obj,Common3d.toListVector3d(value as string, ","));
                    }
                    else if(typeof(Point2d).IsAssignableFrom(property.PropertyType)) {
                        property.SetValue(obj,Point2d.parse(value as string));
                    }
                    else if(typeof(Point3d).IsAssignableFrom(property.PropertyType)) {
                        property.SetValue(obj,Point3d.parse(value as string));
                    }
                    else if(typeof(Vector2d).IsAssignableFrom(property.PropertyType)) {
                        property.SetValue(obj,Vector2d.parse(value as string));
                    }
                    else if(typeof(Vector3d).IsAssignableFrom(property.PropertyType)) {
                        property.SetValue(obj,Vector3d.parse(value as string));
                    }
                    else if(typeof(Guid).IsAssignableFrom(property.PropertyType)) {
                        property.SetValue(obj,Guid.Parse(value as string));
                    }
                    else {
                        // Remaining kinds, such as numbers, strings and bools, go through
                        // Convert.ChangeType from whatever object the registry returned.
                        property.SetValue(obj,Convert.ChangeType(value,property.PropertyType));
                    }
                }
                catch(Exception) { }
            }
        }
        // Recursion climbs to System.Object, whose BaseType is null. typeFullName stays the
        // most-derived name, so base-class properties share the same prefix.
        if(type.BaseType != null) {
            ReadReg(obj, regKey, type.BaseType, typeFullName);
        }
    }
    /// <summary>
    /// Reads into this object using the subclass's key, with its own full type name as the prefix.
    /// </summary>
    public virtual void ReadReg() {
        Type type = this.GetType();
        TypeInfo info = type.GetTypeInfo();
        RegistryKey regKey = UTILProperties_GetRegKey();
        ReadReg(this, regKey, type, info.FullName);
    }

    /// <summary>
    /// Uses the same value names as ReadReg, so a value written here is found by ReadReg on the
    /// same type.
    /// </summary>
    public static void WriteReg(object obj,RegistryKey regKey,Type type,string typeFullName) {
        TypeInfo info = type.GetTypeInfo();
        foreach(PropertyInfo pinfo in info.DeclaredProperties) {
            try {
                string propName = pinfo.Name;
                PropertyInfo property = info.GetDeclaredProperty(propName);
                if(property.CanRead == false)
                    continue;
                property.GetValue(obj);
                object value = property.GetValue(obj);
                // A null property value writes nothing, so an older registry value with that name
                // survives.
                if(value != null) {
                    string name = typeFullName + pinfo.Name;
                    if(typeof(UTILPropertyListValue).IsAssignableFrom(property.PropertyType)) {
                        UTILPropertyListValue p = value as UTILPropertyListValue;
                        regKey.SetValue(name, p.SelectedValue);
                    }
                    else if(value is List<double>) {
                        regKey.SetValue(name, Common3d.toString(value as List<double>));
                    }
                    else if(value is List<int>) {
                        regKey.SetValue(name, Common3d.toString(value as List<int>));
                    }
                    else if(value is List<uint>) {
                        regKey.SetValue(name, Common3d.toString(value as List<uint>));
                    }
                    else if(value is List<Point2d>) {
                        regKey.SetValue(name, Common3d.toString(value as List<Point2d>));
                    }
                    else if(value is List<Point3d>) {
                        regKey.SetValue(name, Common3d.toString(value as List<Point3d>));
                    }
                    else if(value is List<Vector2d>) {
                        regKey.SetValue(name, Common3d.toString(value as List<Vector2d>));
                    }
                    else if(value is List<Vector3d>) {
                        regKey.SetValue(name, Common3d.toString(value as List<Vector3d>));
                    }
                    else {
                        // Other values go to RegistryKey.SetValue as they are. It stores ints as
                        // DWORD and most other types as their ToString text, which ReadReg later
                        // converts back.
                        regKey.SetValue(name, value);
                    }

                }
            }
            catch(Exception) { }
        }
        if(type.BaseType != null) {
            WriteReg(obj, regKey, type.BaseType, typeFullName);
        }
    }
    /// <summary>
    /// Writes this object's properties under the subclass's key, with the names ReadReg expects.
    /// </summary>
    public virtual void WriteReg() {
        Type type = this.GetType();
        TypeInfo info = type.GetTypeInfo();
        RegistryKey regKey = UTILProperties_GetRegKey();
        WriteReg(this, regKey, type, info.FullName);
    }
    /// <summary>
    /// Adds one child element for each property of this type level whose getter succeeds and
    /// returns non-null, recursing into nested objects. path holds the chain of objects from the
    /// root down to obj and serves only to detect back references.
    /// </summary>
    static void GetTypeFields(object obj,Type type,XElement ele,List<object> path) {
        TypeInfo info = type.GetTypeInfo();
        foreach(PropertyInfo pinfo in info.DeclaredProperties) {
            try {
                string propName = pinfo.Name;
                PropertyInfo property = info.GetDeclaredProperty(propName);
                property.GetValue(obj);
                object value = property.GetValue(obj);
                if(value != null) {
                    string val = "";
                    // Scalars are formatted by Common helpers and lists by the same Common3d
                    // helpers that the registry code uses.
                    if(typeof(UTILPropertyListValue).IsAssignableFrom(property.PropertyType)) {
                        UTILPropertyListValue p = value as UTILPropertyListValue;
                        val = p.SelectedValue;
                    }
                    else if(value is string) {
                        val = value as string;
                    }
                    else if(value is bool) {
                        val = Common.toString((bool)value);
                    }
                    else if(value is int) {
                        val = Common.toString((int)value);
                    }
                    else if(value is float) {
                        val = Common.toString((float)value);
                    }
                    else if(value is double) {
                        val = Common.toString((double)value);
                    }
                    else if(value is List<double>) {
                        val = Common3d.toString(value as List<double>);
                    }
                    else if(value is List<int>) {
                        val = Common3d.toString(value as List<int>);
                    }
                    else if(value is List<uint>) {
                        val = Common3d.toString(value as List<uint>);
                    }
                    else if(value is List<Point2d>) {
                        val = Common3d.toString(value as List<Point2d>);
                    }
                    else if(value is List<Point3d>) {
                        val = Common3d.toString(value as List<Point3d>);
                    }
                    else if(value is List<Vector2d>) {
                        val = Common3d.toString(value as List<Vector2d>);
                    }
                    else if(value is List<Vector3d>) {
                        val = Common3d.toString(value as List<Vector3d>);
                    }
                    else if(value.GetType().IsValueType) {
                        // Enums, Guids, points and other structs keep their text form.
                        val = value.ToString();
                    }
                    else {
                        // Other objects become a nested element, built by recursing into their own
                        // properties. A control such as Grid is a view of the settings, not part of
                        // them, and an object already on the path (a back reference) would recurse
                        // forever; both are skipped.
                        if(value is Control || path.Exists(o => object.ReferenceEquals(o, value)))
                            continue;
                        XElement ele2 = new XElement(propName);
                        // The nested object is pushed before recursing and popped after, so path
                        // holds only the current ancestor chain. A sibling that reaches the same
                        // object again is still written.
                        path.Add(value);
                        GetTypeFields(value, value.GetType(), ele2, path);
                        path.RemoveAt(path.Count - 1);
                        ele.Add(ele2);
                        continue;
                    }
                    // Every other value becomes an element holding it in the value attribute.
                    XElement ele3 = new XElement(propName);
                    ele3.SetAttributeValue("value", val);
                    ele.Add(ele3);
                }
            }
            catch(Exception) { }
        }
        if(type.BaseType != null) {
            GetTypeFields(obj, type.BaseType, ele, path);
        }
    }
    /// <summary>
    /// Builds the root element named name for obj. obj itself is the first entry of path, so a
    /// property pointing back at the root is skipped.
    /// </summary>
    public static XElement GetTypeFields(string name,object obj) {
        XElement aa = new XElement(name);
        Type type = obj.GetType();
        GetTypeFields(obj,type,aa,new List<object> { obj });
        return aa;
    }
}
}
