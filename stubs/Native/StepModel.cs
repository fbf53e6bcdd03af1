// Stand-in for the host application's STEP toolkit (the native one is not rebuilt): a model of
// numbered instances over a schema, with typed attribute values, undo marks, and ISO 10303-21
// reading and writing.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace StepToolkit
{
    /// <summary>
    /// A value of a defined type held where a select is expected, e.g. IFCLABEL('x').
    /// </summary>
    public class Typed
    {
        public TypeDesc Type;
        public object Value;
    }

    public class ModelInstance : NativeObject
    {
        public Model Model;
        public int Id;
        public EntityDef Entity;
        public object[] Values;
        public bool Deleted;
        /// <summary>
        /// The attributes read as * (derived), written back as *.
        /// </summary>
        public HashSet<int> DerivedAttrs = new HashSet<int>();
        ModelAttr[] m_attrs;

        public ModelAttr Attr(int index)
        {
            if (m_attrs == null) m_attrs = new ModelAttr[Values.Length];
            return m_attrs[index] ?? (m_attrs[index] = new ModelAttr { Instance = this, Index = index });
        }
    }

    /// <summary>
    /// One attribute slot of one instance.
    /// </summary>
    public class ModelAttr : NativeObject
    {
        public ModelInstance Instance;
        public int Index;
        public AttrDef Def { get { return Instance.Entity.AllAttrs[Index]; } }
        public object Value { get { return Instance.Values[Index]; } set { Instance.Model.Set(Instance, Index, value); } }
    }

    public class Model : NativeObject
    {
        public Schema Schema;
        public List<ModelInstance> Header = new List<ModelInstance>();
        readonly List<ModelInstance> m_instances = new List<ModelInstance>();
        int m_nextId = 1;

        // Undo: each group holds the changes made since one mark, as pairs of undo and redo.
        readonly List<List<KeyValuePair<Action, Action>>> m_undo = new List<List<KeyValuePair<Action, Action>>>();
        readonly List<List<KeyValuePair<Action, Action>>> m_redo = new List<List<KeyValuePair<Action, Action>>>();

        public IEnumerable<ModelInstance> Instances { get { return m_instances.Where(i => !i.Deleted); } }

        public Model(Schema schema)
        {
            Schema = schema;
            var header = Schema.Get("HEADER");
            foreach (string name in new[] { "FILE_DESCRIPTION", "FILE_NAME", "FILE_SCHEMA" })
            {
                var inst = NewInstance(header.FindEntity(name), 0);
                for (int i = 0; i < inst.Values.Length; i++)
                    inst.Values[i] = inst.Entity.AllAttrs[i].Type.Kind == Kind.Aggregate ? (object)new List<object> { "" } : "";
                Header.Add(inst);
            }
            // The schema name goes into the first attribute of FILE_SCHEMA. Every other header
            // attribute starts as an empty string, or as a list with one empty string, until Read
            // overwrites it with values from the file.
            Header[2].Values[0] = new List<object> { schema.Name };
        }

        ModelInstance NewInstance(EntityDef entity, int id)
        {
            return new ModelInstance { Model = this, Id = id, Entity = entity, Values = new object[entity.AllAttrs.Count] };
        }

        void Record(Action undo, Action redo)
        {
            if (m_undo.Count == 0) m_undo.Add(new List<KeyValuePair<Action, Action>>());
            m_undo.Last().Add(new KeyValuePair<Action, Action>(undo, redo));
            m_redo.Clear();
        }

        public void UndoMark()
        {
            m_undo.Add(new List<KeyValuePair<Action, Action>>());
        }

        /// <summary>
        /// Takes back every change since the last mark, newest first.
        /// </summary>
        public void Undo()
        {
            if (m_undo.Count == 0) return;
            var group = m_undo.Last();
            m_undo.RemoveAt(m_undo.Count - 1);
            for (int i = group.Count - 1; i >= 0; i--) group[i].Key();
            m_redo.Add(group);
        }

        public void Redo()
        {
            if (m_redo.Count == 0) return;
            var group = m_redo.Last();
            m_redo.RemoveAt(m_redo.Count - 1);
            foreach (var change in group) change.Value();
            m_undo.Add(group);
        }

        /// <summary>
        /// A new instance with every attribute unset; the entity name is matched without case, and
        /// an unknown or abstract entity throws.
        /// </summary>
        public ModelInstance Create(string entityName)
        {
            var entity = Schema.FindEntity(entityName);
            if (entity == null) throw new ArgumentException("Unknown entity " + entityName);
            if (entity.Abstract) throw new ArgumentException("Abstract entity " + entity.Name);
            var inst = NewInstance(entity, m_nextId++);
            m_instances.Add(inst);
            Record(() => inst.Deleted = true, () => inst.Deleted = false);
            return inst;
        }

        /// <summary>
        /// Marks the instance deleted; references to it from other instances stay as they are.
        /// </summary>
        public void Delete(ModelInstance inst)
        {
            if (inst.Deleted) return;
            inst.Deleted = true;
            Record(() => inst.Deleted = false, () => inst.Deleted = true);
        }

        public void Set(ModelInstance inst, int index, object value)
        {
            object old = inst.Values[index];
            inst.Values[index] = value;
            Record(() => inst.Values[index] = old, () => inst.Values[index] = value);
        }

        public ModelInstance Find(int id)
        {
            return Instances.FirstOrDefault(i => i.Id == id);
        }

        public List<ModelInstance> FindAll(string entityName, bool derived)
        {
            return Instances.Where(i => derived ? i.Entity.IsA(entityName) : string.Equals(i.Entity.Name, entityName, StringComparison.OrdinalIgnoreCase)).ToList();
        }

        #region ISO 10303-21
        /// <summary>
        /// Reads a Part 21 file; FILE_SCHEMA names the schema.
        /// </summary>
        public static Model Read(string path)
        {
            var reader = new Part21Reader(File.ReadAllText(path, Encoding.UTF8));
            var header = new List<KeyValuePair<string, List<object>>>();
            var data = new List<Tuple<int, string, List<object>>>();
            reader.Read(header, data);
            var schemaRecord = header.FirstOrDefault(h => h.Key == "FILE_SCHEMA");
            if (schemaRecord.Key == null) throw new InvalidDataException(path + ": no FILE_SCHEMA");
            var model = new Model(Schema.Get((string)((List<object>)schemaRecord.Value[0])[0]));
            foreach (var record in header)
            {
                var inst = model.Header.FirstOrDefault(h => h.Entity.Name == record.Key);
                if (inst == null) continue;
                for (int i = 0; i < inst.Values.Length && i < record.Value.Count; i++)
                    inst.Values[i] = model.Convert(record.Value[i], inst.Entity.AllAttrs[i].Type, null);
            }
            var byId = new Dictionary<int, ModelInstance>();
            foreach (var record in data)
            {
                var entity = model.Schema.FindEntity(record.Item2) ?? throw new InvalidDataException(path + ": unknown entity " + record.Item2);
                var inst = model.NewInstance(entity, record.Item1);
                byId.Add(inst.Id, inst);
                model.m_instances.Add(inst);
                // Ids from the file are kept, and Create numbers new instances after the highest
                // id read. For example, after reading #5 and #12, the next id is 13.
                model.m_nextId = Math.Max(model.m_nextId, inst.Id + 1);
            }
            foreach (var record in data)
            {
                var inst = byId[record.Item1];
                for (int i = 0; i < inst.Values.Length && i < record.Item3.Count; i++)
                {
                    if (record.Item3[i] is Part21Reader.Derived) inst.DerivedAttrs.Add(i);
                    inst.Values[i] = model.Convert(record.Item3[i], inst.Entity.AllAttrs[i].Type, byId);
                }
            }
            return model;
        }

        object Convert(object raw, TypeDesc type, Dictionary<int, ModelInstance> byId)
        {
            if (raw == null || raw is Part21Reader.Derived) return null;
            type = type.Final;
            switch (type.Kind)
            {
                case Kind.Integer: return System.Convert.ToInt32(raw);
                case Kind.Real: case Kind.Number: return System.Convert.ToDouble(raw);
                case Kind.Boolean: return ((Part21Reader.Enum)raw).Name == "T";
                case Kind.Logical:
                    string l = ((Part21Reader.Enum)raw).Name;
                    return l == "T" ? STPIF.LogicalValue.True : l == "F" ? STPIF.LogicalValue.False : STPIF.LogicalValue.Unknown;
                case Kind.Enumeration: return ((Part21Reader.Enum)raw).Name;
                case Kind.Aggregate: return ((List<object>)raw).Select(e => Convert(e, type.Element, byId)).ToList();
                case Kind.Entity: return Reference(raw, byId);
                case Kind.Select:
                    var typed = raw as Part21Reader.TypedRaw;
                    if (typed == null) return Reference(raw, byId);
                    var member = type.FindMember(typed.Name) ?? throw new InvalidDataException(typed.Name + " is not a " + type.Name);
                    return new Typed { Type = member, Value = Convert(typed.Value, member, byId) };
                default: return raw;
            }
        }

        static ModelInstance Reference(object raw, Dictionary<int, ModelInstance> byId)
        {
            ModelInstance inst;
            byId.TryGetValue(((Part21Reader.Ref)raw).Id, out inst);
            return inst;
        }

        public void Write(string path)
        {
            var text = new StringBuilder("ISO-10303-21;\nHEADER;\n");
            foreach (var inst in Header) text.Append(Format(inst)).Append(";\n");
            text.Append("ENDSEC;\nDATA;\n");
            foreach (var inst in Instances) text.Append('#').Append(inst.Id).Append('=').Append(Format(inst)).Append(";\n");
            text.Append("ENDSEC;\nEND-ISO-10303-21;\n");
            File.WriteAllText(path, text.ToString(), new UTF8Encoding(false));
        }

        static string Format(ModelInstance inst)
        {
            return inst.Entity.Name.ToUpper() + "(" + string.Join(",", inst.Values.Select((v, i) => v == null && inst.DerivedAttrs.Contains(i) ? "*" : Format(v, inst.Entity.AllAttrs[i].Type))) + ")";
        }

        static string Format(object value, TypeDesc type)
        {
            if (value == null) return "$";
            var inst = value as ModelInstance;
            // Deleted instances are left out of DATA by Write, so a reference to one is written as
            // $ rather than as a number that no record would define.
            if (inst != null) return inst.Deleted ? "$" : "#" + inst.Id;
            var typed = value as Typed;
            if (typed != null) return typed.Type.Name.ToUpper() + "(" + Format(typed.Value, typed.Type) + ")";
            type = type.Final;
            switch (type.Kind)
            {
                case Kind.Integer: return ((int)value).ToString(CultureInfo.InvariantCulture);
                case Kind.Real: case Kind.Number:
                    string r = ((double)value).ToString("R", CultureInfo.InvariantCulture);
                    // A Part 21 REAL keeps its decimal point before any exponent: 1.E-05, 2.
                    return r.Contains('.') || r.Contains('N') || r.Contains('I') ? r : r.Contains('E') ? r.Replace("E", ".E") : r + ".";
                case Kind.Boolean: return (bool)value ? ".T." : ".F.";
                case Kind.Logical:
                    var l = (STPIF.LogicalValue)value;
                    return l == STPIF.LogicalValue.True ? ".T." : l == STPIF.LogicalValue.False ? ".F." : l == STPIF.LogicalValue.Unknown ? ".U." : "$";
                case Kind.Enumeration: return "." + value + ".";
                case Kind.Binary: return "\"" + value + "\"";
                case Kind.Aggregate: return "(" + string.Join(",", ((List<object>)value).Select(e => Format(e, type.Element))) + ")";
                default: return Part21Reader.Quote((string)value);
            }
        }
        #endregion
    }

    /// <summary>
    /// Conversions between values as the model holds them and as the native interface passes them.
    /// </summary>
    public static class Values
    {
        public static string Literal(TypeDesc type, string value)
        {
            string literal = type.Final.Literals.FirstOrDefault(l => string.Equals(l, value, StringComparison.OrdinalIgnoreCase));
            if (literal == null) throw new ArgumentException(value + " is not a value of " + type.Name);
            return literal;
        }

        /// <summary>
        /// A value for a slot of that type; throws when the value is of another kind.
        /// </summary>
        public static object Element(TypeDesc type, object value)
        {
            if (value == null) return null;
            var final = type.Final;
            switch (final.Kind)
            {
                case Kind.Integer: return (int)value;
                case Kind.Real: case Kind.Number: return value is int ? (double)(int)value : (double)value;
                case Kind.String: case Kind.Binary: return (string)value;
                case Kind.Boolean: return (bool)value;
                case Kind.Logical: return (STPIF.LogicalValue)value;
                case Kind.Enumeration: return Literal(final, (string)value);
                case Kind.Entity: return NativeObject.Of<ModelInstance>((IntPtr)value);
                case Kind.Aggregate: return ((System.Collections.IEnumerable)value).Cast<object>().Select(e => Element(final.Element, e)).ToList();
                default:
                    if (value is IntPtr) return NativeObject.Of<ModelInstance>((IntPtr)value);
                    var pair = (KeyValuePair<string, object>)value;
                    if (pair.Value is IntPtr) return NativeObject.Of<ModelInstance>((IntPtr)pair.Value);
                    var member = final.FindMember(pair.Key) ?? throw new ArgumentException(pair.Key + " is not a member of " + final.Name);
                    return new Typed { Type = member, Value = Element(member, pair.Value) };
            }
        }

        public static object Member(TypeDesc select, string typeName, STPIF.AttrKind kind, object value)
        {
            var member = select.Final.FindMember(typeName);
            if (member == null || member.AttrKind != kind) throw new ArgumentException(typeName + " is not a member of " + select.Name + " of that kind");
            return new Typed { Type = member, Value = Element(member, value) };
        }

        public static object FromMember(object stored, STPIF.AttrKind kind, ref string typeName)
        {
            var typed = stored as Typed;
            if (typed == null || typed.Type.AttrKind != kind) throw new InvalidCastException("The select holds no value of that kind");
            typeName = typed.Type.Name;
            return typed.Value;
        }

        public static STPIF.AttrKind KindOf(object stored)
        {
            var typed = stored as Typed;
            return typed != null ? typed.Type.AttrKind : STPIF.AttrKind.Inst;
        }

        public static List<object> ToNative(TypeDesc aggregate, object stored)
        {
            var list = stored as List<object>;
            return list == null ? null : list.Select(e => ToNativeElement(aggregate.Final.Element, e)).ToList();
        }

        static object ToNativeElement(TypeDesc type, object value)
        {
            var inst = value as ModelInstance;
            if (inst != null) return type.Final.Kind == Kind.Select ? (object)new KeyValuePair<string, object>(inst.Entity.Name, inst.Ptr) : inst.Ptr;
            var typed = value as Typed;
            if (typed != null) return new KeyValuePair<string, object>(typed.Type.Name.ToUpper(), ToNativeElement(typed.Type, typed.Value));
            return value is List<object> ? ToNative(type, value) : value;
        }

        public static object FromNative(TypeDesc aggregate, List<object> values)
        {
            return values == null ? null : Element(aggregate, values);
        }
    }

    /// <summary>
    /// Tokens and values of an exchange file: strings (with '', \X\ and \X2\ encoding), numbers,
    /// .ENUM., #ref, $, *, typed values NAME(...) and lists.
    /// </summary>
    public class Part21Reader
    {
        public class Enum { public string Name; }
        public class Ref { public int Id; }
        public class Derived { }
        public class TypedRaw { public string Name; public object Value; }

        readonly string m_text;
        int m_pos;

        public Part21Reader(string text) { m_text = text; }

        public static string Quote(string s)
        {
            var text = new StringBuilder("'");
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\'') text.Append("''");
                else if (c == '\\') text.Append("\\\\");
                else if (c >= 0x20 && c < 0x7f) text.Append(c);
                else
                {
                    text.Append("\\X2\\");
                    for (; i < s.Length && (s[i] < 0x20 || s[i] >= 0x7f); i++) text.Append(((int)s[i]).ToString("X4"));
                    text.Append("\\X0\\");
                    i--;
                }
            }
            return text.Append('\'').ToString();
        }

        void Skip()
        {
            while (m_pos < m_text.Length)
            {
                if (char.IsWhiteSpace(m_text[m_pos])) m_pos++;
                else if (string.CompareOrdinal(m_text, m_pos, "/*", 0, 2) == 0) m_pos = m_text.IndexOf("*/", m_pos + 2, StringComparison.Ordinal) + 2;
                else break;
            }
        }

        char Peek() { Skip(); return m_text[m_pos]; }

        void Expect(char c)
        {
            if (Peek() != c) throw new InvalidDataException("Part 21: expected '" + c + "' at " + m_pos);
            m_pos++;
        }

        string Word()
        {
            Skip();
            int start = m_pos;
            while (m_pos < m_text.Length && (char.IsLetterOrDigit(m_text[m_pos]) || m_text[m_pos] == '_' || m_text[m_pos] == '-')) m_pos++;
            return m_text.Substring(start, m_pos - start);
        }

        public void Read(List<KeyValuePair<string, List<object>>> header, List<Tuple<int, string, List<object>>> data)
        {
            if (Word() != "ISO-10303-21") throw new InvalidDataException("Part 21: not an exchange file");
            Expect(';');
            // Each section name must be followed directly by ';'. Records are sorted by their
            // form, not by their section: #id=NAME(...) goes to data and anything else to header.
            // A DATA section with parameters, as later editions of Part 21 allow, stops at
            // Expect(';').
            string section = Word();
            while (section != "END-ISO-10303-21")
            {
                Expect(';');
                for (string word = Peek() == '#' ? null : Word(); word != "ENDSEC"; word = Peek() == '#' ? null : Word())
                {
                    if (word == null)
                    {
                        m_pos++;
                        int id = int.Parse(Word(), CultureInfo.InvariantCulture);
                        Expect('=');
                        string name = Word();
                        data.Add(Tuple.Create(id, name, (List<object>)Value()));
                    }
                    else header.Add(new KeyValuePair<string, List<object>>(word, (List<object>)Value()));
                    Expect(';');
                }
                Expect(';');
                section = Word();
            }
        }

        object Value()
        {
            char c = Peek();
            if (c == '(')
            {
                m_pos++;
                var list = new List<object>();
                if (Peek() == ')') { m_pos++; return list; }
                do list.Add(Value()); while (Next(','));
                Expect(')');
                return list;
            }
            if (c == '$') { m_pos++; return null; }
            if (c == '*') { m_pos++; return new Derived(); }
            if (c == '#') { m_pos++; return new Ref { Id = int.Parse(Word(), CultureInfo.InvariantCulture) }; }
            if (c == '.') { m_pos++; string name = Word(); Expect('.'); return new Enum { Name = name }; }
            if (c == '\'') return String();
            // A binary value stays as the hex text between the quotes and is not decoded to bytes.
            // Format writes it back unchanged at Kind.Binary.
            if (c == '"') { int end = m_text.IndexOf('"', m_pos + 1); string hex = m_text.Substring(m_pos + 1, end - m_pos - 1); m_pos = end + 1; return hex; }
            if (char.IsLetter(c)) { string name = Word(); Expect('('); var inner = Value(); Expect(')'); return new TypedRaw { Name = name, Value = inner }; }
            int start = m_pos;
            while (m_pos < m_text.Length && "+-.0123456789Ee".IndexOf(m_text[m_pos]) >= 0) m_pos++;
            string number = m_text.Substring(start, m_pos - start);
            if (number.IndexOfAny(new[] { '.', 'E', 'e' }) >= 0) return double.Parse(number, CultureInfo.InvariantCulture);
            return long.Parse(number, CultureInfo.InvariantCulture);
        }

        bool Next(char c)
        {
            if (Peek() != c) return false;
            m_pos++;
            return true;
        }

        /// <summary>
        /// Only '', \\, \X\ and \X2\...\X0\ are decoded. Other Part 21 directives, such as \X4\,
        /// \S\ or \P\, stay in the text as written.
        /// </summary>
        string String()
        {
            var text = new StringBuilder();
            m_pos++;
            while (true)
            {
                char c = m_text[m_pos++];
                if (c == '\'')
                {
                    if (m_pos < m_text.Length && m_text[m_pos] == '\'') { text.Append('\''); m_pos++; }
                    else return text.ToString();
                }
                else if (c == '\\' && string.CompareOrdinal(m_text, m_pos, "X2\\", 0, 3) == 0)
                {
                    m_pos += 3;
                    while (m_text[m_pos] != '\\') { text.Append((char)System.Convert.ToInt32(m_text.Substring(m_pos, 4), 16)); m_pos += 4; }
                    m_pos += 4; // \X0\
                }
                else if (c == '\\' && string.CompareOrdinal(m_text, m_pos, "X\\", 0, 2) == 0)
                {
                    text.Append((char)System.Convert.ToInt32(m_text.Substring(m_pos + 2, 2), 16));
                    m_pos += 4;
                }
                else if (c == '\\' && m_text[m_pos] == '\\') { text.Append('\\'); m_pos++; }
                else text.Append(c);
            }
        }
    }
}
