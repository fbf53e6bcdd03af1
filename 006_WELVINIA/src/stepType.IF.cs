// The STEP type classes: the members that call the native schema and attributes.

using System;
using System.Collections.Generic;
using STPIF;

namespace WELVINIA
{
    public partial class STEPTypeDesc
    {
        /// <summary>
        /// The type's name with only its first letter upper case, e.g. Ifcboolean.
        /// </summary>
        public unsafe string TypeName { get { return m_typeDesc->GetTypeName(); } }
        public unsafe ATTRTYPE Type { get { return (ATTRTYPE)m_typeDesc->GetAttrType(); } }
        /// <summary>
        /// E.g. "TYPE Ifcboolean = Boolean: F, T".
        /// </summary>
        public unsafe string TypeString { get { return m_typeDesc->GetTypeString(); } }
    }

    public partial class STEPTypeDescs
    {
        public unsafe List<STEPTypeDesc> Items
        {
            get
            {
                List<STEPTypeDesc> ret = new List<STEPTypeDesc>();
                foreach (IntPtr ptr in m_doc.m_stp->GetTypeDescs())
                {
                    ret.Add(new STEPTypeDesc((TypeDesc*)ptr));
                }
                return ret;
            }
        }

        /// <summary>
        /// The named type, matched without case; null for an entity or an unknown name.
        /// </summary>
        public unsafe STEPTypeDesc FindTypeDesc(string name)
        {
            TypeDesc* typeDesc = m_doc.m_stp->FindTypeDesc(name);
            return typeDesc == null ? null : new STEPTypeDesc(typeDesc);
        }
    }

    public partial class STEPAttrDesc
    {
        /// <summary>
        /// The attribute's type: its name ("" for an unnamed aggregate), kind and type string.
        /// </summary>
        public unsafe string TypeName { get { return m_attrDesc->GetTypeName(); } }
        public unsafe ATTRTYPE Type { get { return (ATTRTYPE)m_attrDesc->GetAttrType(); } }
        public unsafe string TypeString { get { return m_attrDesc->GetTypeString(); } }
    }

    public partial class STEPAttrDescs
    {
        public unsafe List<STEPAttrDesc> Items
        {
            get
            {
                List<STEPAttrDesc> ret = new List<STEPAttrDesc>();
                foreach (IntPtr ptr in m_entity.m_native->GetAttrDescs())
                {
                    ret.Add(new STEPAttrDesc((AttrDesc*)ptr));
                }
                return ret;
            }
        }
    }

    public partial class STEPEntity
    {
        internal unsafe STPIF.Entity* m_native { get { return m_entity; } }

        /// <summary>
        /// The name as the schema writes it, e.g. IfcCurve.
        /// </summary>
        public unsafe string Name { get { return m_entity->GetName(); } }
        /// <summary>
        /// E.g. "Entity: Ifccurve".
        /// </summary>
        public unsafe string TypeString { get { return m_entity->GetTypeString(); } }
        /// <summary>
        /// True for this entity and its supertypes; false for any other name.
        /// </summary>
        public unsafe bool IsDerivedFrom(string entityName) { return m_entity->IsDerivedFrom(entityName); }
    }

    public partial class STEPEntities
    {
        public unsafe List<STEPEntity> Items
        {
            get
            {
                List<STEPEntity> ret = new List<STEPEntity>();
                foreach (IntPtr ptr in m_doc.m_stp->GetEntities())
                {
                    ret.Add(new STEPEntity((Entity*)ptr));
                }
                return ret;
            }
        }

        /// <summary>
        /// Matched without case; null when the schema has no such entity.
        /// </summary>
        public unsafe STEPEntity FindEntity(string name)
        {
            Entity* entity = m_doc.m_stp->FindEntity(name);
            return entity == null ? null : new STEPEntity(entity);
        }
    }

    public partial class STEPAttribute
    {
        /// <summary>
        /// The attribute's name in lower case.
        /// </summary>
        public unsafe string Name { get { return m_attrA->GetName(); } }
        public unsafe STEPAttrDesc AttrDesc { get { return new STEPAttrDesc(m_attrA->GetAttrDesc()); } }
        /// <summary>
        /// True until a value is set.
        /// </summary>
        public unsafe bool IsNull { get { return m_attrA->IsNull(); } }

        /// <summary>
        /// A value as the native model takes it: instances as pointers, LOGICAL as LogicalValue,
        /// select members as KeyValuePair&lt;string, object&gt;.
        /// </summary>
        internal static unsafe object ToNative(object value)
        {
            STEPInstance inst = value as STEPInstance;
            if (inst != null) return (IntPtr)inst.m_inst;
            if (value is LOGICAL) return (LogicalValue)(int)(LOGICAL)value;
            List<object> list = value as List<object>;
            if (list != null) return list.ConvertAll(ToNative);
            if (value != null && value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(KeyValuePair<,>))
            {
                string key = (string)value.GetType().GetProperty("Key").GetValue(value);
                return new KeyValuePair<string, object>(key, ToNative(value.GetType().GetProperty("Value").GetValue(value)));
            }
            return value;
        }

        /// <summary>
        /// The reverse of ToNative; select members come back as KeyValuePair&lt;string, T&gt; with T
        /// the member's value type.
        /// </summary>
        internal static unsafe object FromNative(object value)
        {
            if (value is IntPtr) return (IntPtr)value == IntPtr.Zero ? null : new STEPInstance((Instance*)(IntPtr)value);
            if (value is LogicalValue) return (LOGICAL)(int)(LogicalValue)value;
            List<object> list = value as List<object>;
            if (list != null) return list.ConvertAll(FromNative);
            if (value is KeyValuePair<string, object>)
            {
                KeyValuePair<string, object> pair = (KeyValuePair<string, object>)value;
                object member = FromNative(pair.Value);
                if (member is int) return new KeyValuePair<string, int>(pair.Key, (int)member);
                if (member is double) return new KeyValuePair<string, double>(pair.Key, (double)member);
                if (member is bool) return new KeyValuePair<string, bool>(pair.Key, (bool)member);
                if (member is LOGICAL) return new KeyValuePair<string, LOGICAL>(pair.Key, (LOGICAL)member);
                if (member is string) return new KeyValuePair<string, string>(pair.Key, (string)member);
                if (member is STEPInstance) return new KeyValuePair<string, STEPInstance>(pair.Key, (STEPInstance)member);
                return new KeyValuePair<string, List<object>>(pair.Key, (List<object>)member);
            }
            return value;
        }
    }

    public partial class STEPAttributeBool
    {
        public unsafe STEPAttributeBool(STPIF.AttrBool* attr) : base((STPIF.Attr*)attr) { m_attr = attr; }
        public unsafe bool Value { get { return m_attr->GetValue(); } set { m_attr->SetValue(value); } }
    }

    public partial class STEPAttributeInt
    {
        public unsafe STEPAttributeInt(STPIF.AttrInt* attr) : base((STPIF.Attr*)attr) { m_attr = attr; }
        public unsafe int Value { get { return m_attr->GetValue(); } set { m_attr->SetValue(value); } }
    }

    public partial class STEPAttributeLogical
    {
        public unsafe STEPAttributeLogical(STPIF.AttrLogical* attr) : base((STPIF.Attr*)attr) { m_attr = attr; }
        /// <summary>
        /// LOGICAL_NULL is a value like the others: after it is set, IsNull is false.
        /// </summary>
        public unsafe LOGICAL Value { get { return (LOGICAL)m_attr->GetValue(); } set { m_attr->SetValue((int)value); } }
    }

    public partial class STEPAttributeReal
    {
        public unsafe STEPAttributeReal(STPIF.AttrReal* attr) : base((STPIF.Attr*)attr) { m_attr = attr; }
        public unsafe double Value { get { return m_attr->GetValue(); } set { m_attr->SetValue(value); } }
    }

    public partial class STEPAttributeStr
    {
        public unsafe STEPAttributeStr(STPIF.AttrStr* attr) : base((STPIF.Attr*)attr) { m_attr = attr; }
        public unsafe string Value { get { return m_attr->GetValue(); } set { m_attr->SetValue(value); } }
    }

    public partial class STEPAttributeEnum
    {
        public unsafe STEPAttributeEnum(STPIF.AttrEnum* attr) : base((STPIF.Attr*)attr) { m_attr = attr; }

        /// <summary>
        /// The literals the type allows.
        /// </summary>
        public unsafe List<string> Enums { get { return m_attr->GetEnums(); } }

        /// <summary>
        /// The value set, upper case, as a one-item list; null when unset.
        /// </summary>
        public unsafe List<string> Values
        {
            get
            {
                string value = m_attr->GetValue();
                return value == null ? null : new List<string> { value };
            }
        }

        /// <summary>
        /// The literal is matched without case; one the type does not allow throws.
        /// </summary>
        public unsafe void SetValue(string value) { m_attr->SetValue(value); }
    }

    public partial class STEPAttributeInst
    {
        public unsafe STEPAttributeInst(STPIF.AttrInst* attr) : base((STPIF.Attr*)attr) { m_attr = attr; }

        /// <summary>
        /// Null when unset; any instance is taken, whatever its entity.
        /// </summary>
        public unsafe STEPInstance Value
        {
            get
            {
                Instance* inst = m_attr->GetValue();
                return inst == null ? null : new STEPInstance(inst);
            }
            set { m_attr->SetValue(value == null ? null : value.m_inst); }
        }

        /// <summary>
        /// The entity the schema declares for the attribute.
        /// </summary>
        public unsafe STEPEntity Entity { get { return new STEPEntity(m_attr->GetEntity()); } }
    }

    public partial class STEPAttributeBinary
    {
        public unsafe STEPAttributeBinary(STPIF.AttrBinary* attr) : base((STPIF.Attr*)attr) { m_attr = attr; }
    }

    public partial class STEPAttributeSelect
    {
        public unsafe STEPAttributeSelect(STPIF.AttrSelect* attr) : base((STPIF.Attr*)attr) { m_attr = attr; }

        /// <summary>
        /// The kind of the member held.
        /// </summary>
        public unsafe ATTRTYPE CurrentSelectType { get { return (ATTRTYPE)m_attr->GetCurrentType(); } }

        /// <summary>
        /// The member types the select can hold, nested selects included, with their kinds.
        /// </summary>
        public unsafe List<KeyValuePair<string, ATTRTYPE>> CanBe
        {
            get { return m_attr->CanBe().ConvertAll(m => new KeyValuePair<string, ATTRTYPE>(m.Key, (ATTRTYPE)m.Value)); }
        }

        // Each SetValueAsX sets a value of the member type named (without case), which must be of
        // that kind; each GetValueAsX throws when the select holds a member of another kind.
        public unsafe void SetValueAsInt(string typeName, int value) { m_attr->SetValue(typeName, AttrKind.Int, value); }
        public unsafe void GetValueAsInt(ref string typeName, ref int value) { value = (int)m_attr->GetValue(AttrKind.Int, ref typeName); }
        public unsafe void SetValueAsReal(string typeName, double value) { m_attr->SetValue(typeName, AttrKind.Real, value); }
        public unsafe void GetValueAsReal(ref string typeName, ref double value) { value = (double)m_attr->GetValue(AttrKind.Real, ref typeName); }
        public unsafe void SetValueAsLogical(string typeName, LOGICAL value) { m_attr->SetValue(typeName, AttrKind.Logical, (LogicalValue)(int)value); }
        public unsafe void GetValueAsLogical(ref string typeName, ref LOGICAL value) { value = (LOGICAL)(int)(LogicalValue)m_attr->GetValue(AttrKind.Logical, ref typeName); }
        public unsafe void SetValueAsBool(string typeName, bool value) { m_attr->SetValue(typeName, AttrKind.Bool, value); }
        public unsafe void GetValueAsBool(ref string typeName, ref bool value) { value = (bool)m_attr->GetValue(AttrKind.Bool, ref typeName); }
        public unsafe void SetValueAsStr(string typeName, string value) { m_attr->SetValue(typeName, AttrKind.Str, value); }
        public unsafe void GetValueAsStr(ref string typeName, ref string value) { value = (string)m_attr->GetValue(AttrKind.Str, ref typeName); }
        public unsafe void SetValueAsIntAggrs(string typeName, List<int> values) { m_attr->SetValue(typeName, AttrKind.Aggr, values); }
        public unsafe void GetValueAsIntAggrs(ref string typeName, ref List<int> values) { values = ((List<object>)m_attr->GetValue(AttrKind.Aggr, ref typeName)).ConvertAll(v => (int)v); }
        public unsafe void SetValueAsRealAggrs(string typeName, List<double> values) { m_attr->SetValue(typeName, AttrKind.Aggr, values); }
        public unsafe void GetValueAsRealAggrs(ref string typeName, ref List<double> values) { values = ((List<object>)m_attr->GetValue(AttrKind.Aggr, ref typeName)).ConvertAll(v => (double)v); }

        public unsafe void SetValueAsInst(STEPInstance value) { m_attr->SetInstance(value == null ? null : value.m_inst); }

        /// <summary>
        /// The instance held, or null.
        /// </summary>
        public unsafe void GetValueAsInst(ref STEPInstance value)
        {
            Instance* inst = m_attr->GetInstance();
            value = inst == null ? null : new STEPInstance(inst);
        }
    }

    public partial class STEPAttributeAggregate
    {
        public unsafe STEPAttributeAggregate(STPIF.AttrAggr* attr) : base((STPIF.Attr*)attr) { m_attr = attr; }

        /// <summary>
        /// The members in order, null when unset: int, double, string, bool, LOGICAL, STEPInstance,
        /// or KeyValuePair&lt;string, T&gt; for a select member. Setting replaces them all at once.
        /// </summary>
        public unsafe List<object> Values
        {
            get
            {
                List<object> values = m_attr->GetValues();
                return values == null ? null : (List<object>)FromNative(values);
            }
            set { m_attr->SetValues(value == null ? null : (List<object>)ToNative(value)); }
        }
    }
}
