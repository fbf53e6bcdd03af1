// Stand-in for the host application's native interfaces (the native host is not rebuilt). Each
// native type is an unmanaged struct holding the id of a managed object of this stand-in; 006 keeps
// pointers to these structs and calls the methods below through them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Host;
using StepToolkit;

/// <summary>
/// A managed object of the stand-in that has a native pointer: a block allocated once, holding the
/// object's id.
/// </summary>
public abstract class NativeObject
{
    static readonly List<NativeObject> s_objects = new List<NativeObject>();
    IntPtr m_ptr;

    public IntPtr Ptr
    {
        get
        {
            if (m_ptr == IntPtr.Zero)
            {
                // Each pointer is a four-byte block that holds only the object's index in
                // s_objects, not a native object. The block and the list entry last for the rest
                // of the process.
                m_ptr = Marshal.AllocHGlobal(sizeof(int));
                Marshal.WriteInt32(m_ptr, s_objects.Count);
                s_objects.Add(this);
            }
            return m_ptr;
        }
    }

    public static T Of<T>(int id) where T : NativeObject { return (T)s_objects[id]; }

    public static unsafe T Of<T>(void* ptr) where T : NativeObject { return ptr == null ? null : (T)s_objects[*(int*)ptr]; }

    public static unsafe T Of<T>(IntPtr ptr) where T : NativeObject { return Of<T>((void*)ptr); }

    public static unsafe void* PtrOf(NativeObject obj) { return obj == null ? null : (void*)obj.Ptr; }

    public static List<IntPtr> Ptrs(IEnumerable<NativeObject> objs) { return objs.Select(o => o.Ptr).ToList(); }
}

namespace BCADIF
{
    public unsafe struct BcadApplicationIF
    {
        int m_id;
        HostApplication O { get { return NativeObject.Of<HostApplication>(m_id); } }

        public List<IntPtr> GetDocuments() { return NativeObject.Ptrs(O.Documents); }
        public BcadDocumentIF* GetActiveDocument() { return (BcadDocumentIF*)NativeObject.PtrOf(O.Active); }
        public BcadDocumentIF* AddDocument() { return (BcadDocumentIF*)O.Add().Ptr; }
        public BcadDocumentIF* OpenDocument(string path) { return (BcadDocumentIF*)O.Open(path).Ptr; }
        public void CloseAll() { O.CloseAll(); }
        public void Quit() { O.Quit(); }
        public object GetVariable(string name) { return O.Variables.Get(name); }
        public void SetVariable(string name, object value) { O.Variables.Set(name, value); }
    }

    public unsafe struct BcadDocumentIF
    {
        int m_id;
        HostDocument O { get { return NativeObject.Of<HostDocument>(m_id); } }

        public BcadUtilityIF* GetUtility() { return (BcadUtilityIF*)O.Utility.Ptr; }
        public BcadEditorIF* GetEditor() { return (BcadEditorIF*)O.Editor.Ptr; }
        public STPIF.STPHelper* GetStepDocument() { return (STPIF.STPHelper*)O.Model.Ptr; }
        public List<IntPtr> GetViews() { return NativeObject.Ptrs(O.Views); }
        public string GetPath() { return O.Path; }
        public void SendCommand(string command) { O.App.RunCommand(command); }
        public void Close() { O.Close(); }
        public void Activate() { O.App.Active = O; }
        public void SaveAs(string path) { O.SaveAs(path); }
        public void UndoMark() { O.Model.UndoMark(); }
        public void Undo() { O.Model.Undo(); }
        public void Redo() { O.Model.Redo(); }
    }

    public unsafe struct BcadEditorIF
    {
        int m_id;
        HostEditor O { get { return NativeObject.Of<HostEditor>(m_id); } }

        public int GetString(COMMAND.PromptOptions* options, ref string value, ref string keyword) { return O.GetString(NativeObject.Of<PromptOptionsData>(options), ref value, ref keyword); }
        public int GetDouble(COMMAND.PromptOptions* options, ref double value, ref string keyword) { return O.GetDouble(NativeObject.Of<PromptOptionsData>(options), ref value, ref keyword); }
        public int GetInteger(COMMAND.PromptOptions* options, ref int value, ref string keyword) { return O.GetInteger(NativeObject.Of<PromptOptionsData>(options), ref value, ref keyword); }
        public int GetPoint3d(COMMAND.PromptOptions* options, ref double x, ref double y, ref double z, ref string keyword) { return O.GetPoint3d(NativeObject.Of<PromptOptionsData>(options), ref x, ref y, ref z, ref keyword); }
        public void WriteMessage(string message) { O.WriteMessage(message); }
    }

    public unsafe struct BcadUtilityIF
    {
        int m_id;
        HostUtility O { get { return NativeObject.Of<HostUtility>(m_id); } }

        public void Prompt(string message) { O.Prompt(message); }
        public void ProgressBarSetMessage(string message) { O.ProgressBarSetMessage(message); }
        public void ProgressBarSetPos(int pos, int max) { O.ProgressBarSetPos(pos, max); }
        public void ProgressBarClear() { O.ProgressBarClear(); }
    }

    public unsafe struct BcadViewIF
    {
        int m_id;
        public bool Is3D() { return NativeObject.Of<HostView>(m_id).Is3D; }
    }

    public unsafe struct BcadView3DIF
    {
        int m_id;
        HostView O { get { return NativeObject.Of<HostView>(m_id); } }

        public void Vectorize(List<IntPtr> instances) { O.Show("Vectorize", instances); }
        public void Select(List<IntPtr> instances) { O.Show("Select", instances); }
        public void Zoom(List<IntPtr> instances) { O.Show("Zoom", instances); }
    }
}

namespace COMMAND
{
    /// <summary>
    /// The options of one prompt: message, keywords, default and limits.
    /// </summary>
    public unsafe struct PromptOptions
    {
        int m_id;
        PromptOptionsData O { get { return NativeObject.Of<PromptOptionsData>(m_id); } }

        public static PromptOptions* Create() { return (PromptOptions*)new PromptOptionsData().Ptr; }
        public void SetMessage(string message) { O.Message = message; }
        public void SetKeywords(List<KeyValuePair<string, string>> keywords) { O.Keywords = keywords; }
        public void SetDefault(bool useDefault, object value) { O.UseDefault = useDefault; O.Default = value; }
        public void SetLimits(double lower, double upper) { O.Lower = lower; O.Upper = upper; }
    }
}

namespace STPIF
{
    /// <summary>
    /// Kinds of attribute values, in the order of WELVINIA.ATTRTYPE.
    /// </summary>
    public enum AttrKind { Int, Enum, Real, Str, Bool, Inst, Binary, Select, Aggr, Logical }

    /// <summary>
    /// Values of a LOGICAL, in the order of WELVINIA.LOGICAL; Unset is the null value.
    /// </summary>
    public enum LogicalValue { False, True, Unset, Unknown }

    public unsafe struct STPHelper
    {
        int m_id;
        Model O { get { return NativeObject.Of<Model>(m_id); } }

        public int GetSchema() { return O.Schema.Name == "IFC2X3" ? 1 : O.Schema.Name == "IFC4" ? 2 : 3; }
        public List<IntPtr> GetInstances(bool header) { return NativeObject.Ptrs(header ? O.Header : O.Instances); }
        public Instance* CreateInstance(string entityName) { return (Instance*)O.Create(entityName).Ptr; }
        public void DeleteInstance(Instance* inst) { O.Delete(NativeObject.Of<ModelInstance>(inst)); }
        public Instance* FindInstance(int id) { return (Instance*)NativeObject.PtrOf(O.Find(id)); }
        public List<IntPtr> FindInstances(string entityName, bool derived) { return NativeObject.Ptrs(O.FindAll(entityName, derived)); }
        public List<IntPtr> GetEntities() { return NativeObject.Ptrs(O.Schema.Entities); }
        public Entity* FindEntity(string name) { return (Entity*)NativeObject.PtrOf(O.Schema.FindEntity(name)); }
        public List<IntPtr> GetTypeDescs() { return NativeObject.Ptrs(O.Schema.Types); }
        public TypeDesc* FindTypeDesc(string name) { return (TypeDesc*)NativeObject.PtrOf(O.Schema.FindType(name)); }
    }

    public unsafe struct Instance
    {
        int m_id;
        ModelInstance O { get { return NativeObject.Of<ModelInstance>(m_id); } }

        public int GetId() { return O.Id; }
        public Entity* GetEntity() { return (Entity*)O.Entity.Ptr; }
        public string GetEntName() { return O.Entity.Name; }
        public string GetDispName() { return "#" + O.Id + "=" + O.Entity.Name; }
        public bool IsDeleted() { return O.Deleted; }
        public bool IsDerivedFrom(string entityName) { return O.Entity.IsA(entityName); }
        public bool HasAttribute(string name) { return O.Entity.FindAttr(name) >= 0; }
        public List<IntPtr> GetAttributes() { var o = O; return Enumerable.Range(0, o.Values.Length).Select(i => o.Attr(i).Ptr).ToList(); }
        public Attr* FindAttribute(string name) { int i = O.Entity.FindAttr(name); return i < 0 ? null : (Attr*)O.Attr(i).Ptr; }
    }

    public unsafe struct Entity
    {
        int m_id;
        EntityDef O { get { return NativeObject.Of<EntityDef>(m_id); } }

        public string GetName() { return O.Name; }
        public string GetTypeString() { return O.AsType.TypeString; }
        public bool IsDerivedFrom(string entityName) { return O.IsA(entityName); }
        public List<IntPtr> GetAttrDescs() { return NativeObject.Ptrs(O.AllAttrs); }
    }

    public unsafe struct TypeDesc
    {
        int m_id;
        StepToolkit.TypeDesc O { get { return NativeObject.Of<StepToolkit.TypeDesc>(m_id); } }

        public string GetTypeName() { return O.TypeName; }
        public int GetAttrType() { return (int)O.AttrKind; }
        public string GetTypeString() { return O.TypeString; }
    }

    public unsafe struct AttrDesc
    {
        int m_id;
        StepToolkit.TypeDesc O { get { return NativeObject.Of<AttrDef>(m_id).Type; } }

        public string GetTypeName() { return O.TypeName; }
        public int GetAttrType() { return (int)O.AttrKind; }
        public string GetTypeString() { return O.TypeString; }
    }

    public unsafe struct Attr
    {
        int m_id;
        ModelAttr O { get { return NativeObject.Of<ModelAttr>(m_id); } }

        public string GetName() { return O.Def.Name.ToLower(); }
        public AttrDesc* GetAttrDesc() { return (AttrDesc*)O.Def.Ptr; }
        public bool IsNull() { return O.Value == null; }
        public int GetAttrType() { return (int)O.Def.Type.AttrKind; }
    }

    public unsafe struct AttrInt
    {
        int m_id;
        ModelAttr O { get { return NativeObject.Of<ModelAttr>(m_id); } }
        /// <summary>
        /// An unset value reads as 0 here, and the readers below give 0.0, false and Unset.
        /// Attr.IsNull is the only way to tell an unset value from a stored one.
        /// </summary>
        public int GetValue() { return O.Value == null ? 0 : (int)O.Value; }
        public void SetValue(int value) { O.Value = value; }
    }

    public unsafe struct AttrReal
    {
        int m_id;
        ModelAttr O { get { return NativeObject.Of<ModelAttr>(m_id); } }
        public double GetValue() { return O.Value == null ? 0.0 : (double)O.Value; }
        public void SetValue(double value) { O.Value = value; }
    }

    public unsafe struct AttrStr
    {
        int m_id;
        ModelAttr O { get { return NativeObject.Of<ModelAttr>(m_id); } }
        public string GetValue() { return (string)O.Value; }
        public void SetValue(string value) { O.Value = value; }
    }

    public unsafe struct AttrBool
    {
        int m_id;
        ModelAttr O { get { return NativeObject.Of<ModelAttr>(m_id); } }
        public bool GetValue() { return O.Value != null && (bool)O.Value; }
        public void SetValue(bool value) { O.Value = value; }
    }

    public unsafe struct AttrLogical
    {
        int m_id;
        ModelAttr O { get { return NativeObject.Of<ModelAttr>(m_id); } }
        public int GetValue() { return (int)(O.Value == null ? LogicalValue.Unset : (LogicalValue)O.Value); }
        public void SetValue(int value) { O.Value = (LogicalValue)value; }
    }

    public unsafe struct AttrEnum
    {
        int m_id;
        ModelAttr O { get { return NativeObject.Of<ModelAttr>(m_id); } }
        public List<string> GetEnums() { return new List<string>(O.Def.Type.Final.Literals); }
        public string GetValue() { return (string)O.Value; }
        public void SetValue(string value) { O.Value = Values.Literal(O.Def.Type, value); }
    }

    public unsafe struct AttrInst
    {
        int m_id;
        ModelAttr O { get { return NativeObject.Of<ModelAttr>(m_id); } }
        public Instance* GetValue() { return (Instance*)NativeObject.PtrOf((ModelInstance)O.Value); }
        public void SetValue(Instance* value) { O.Value = NativeObject.Of<ModelInstance>(value); }
        public Entity* GetEntity() { return (Entity*)O.Def.Type.Final.Entity.Ptr; }
    }

    public unsafe struct AttrBinary
    {
        /// <summary>
        /// This struct has no methods here, so binary attribute values can be neither read nor set
        /// through it.
        /// </summary>
        int m_id;
    }

    public unsafe struct AttrSelect
    {
        int m_id;
        ModelAttr O { get { return NativeObject.Of<ModelAttr>(m_id); } }

        /// <summary>
        /// Sets a value of the member type called typeName: an int, double, bool, LogicalValue,
        /// string, List&lt;int&gt; or List&lt;double&gt;, checked against that member's kind.
        /// </summary>
        public void SetValue(string typeName, AttrKind kind, object value) { O.Value = Values.Member(O.Def.Type, typeName, kind, value); }
        /// <summary>
        /// The value held, of the kind asked for, and its member type's name; throws when it holds
        /// another kind.
        /// </summary>
        public object GetValue(AttrKind kind, ref string typeName) { return Values.FromMember(O.Value, kind, ref typeName); }
        public void SetInstance(Instance* value) { O.Value = NativeObject.Of<ModelInstance>(value); }
        public Instance* GetInstance() { return (Instance*)NativeObject.PtrOf(O.Value as ModelInstance); }
        public int GetCurrentType() { return (int)Values.KindOf(O.Value); }
        public List<KeyValuePair<string, int>> CanBe() { return O.Def.Type.Final.Leaves().Select(t => new KeyValuePair<string, int>(t.Name ?? t.Entity.Name, (int)t.AttrKind)).ToList(); }
    }

    public unsafe struct AttrAggr
    {
        int m_id;
        ModelAttr O { get { return NativeObject.Of<ModelAttr>(m_id); } }

        /// <summary>
        /// Null when unset. Instances come as IntPtr, select members as KeyValuePair&lt;string,
        /// object&gt; keyed by the upper-case type name or the entity name.
        /// </summary>
        public List<object> GetValues() { return Values.ToNative(O.Def.Type, O.Value); }
        public void SetValues(List<object> values) { O.Value = Values.FromNative(O.Def.Type.Final, values); }
    }
}
