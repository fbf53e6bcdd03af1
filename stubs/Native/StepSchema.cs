// Stand-in for the host application's STEP toolkit (the native one is not rebuilt): schema tables
// read from the EXPRESS subset files in schemas/, and the type names and type strings the toolkit
// reports for them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace StepToolkit
{
    public enum Kind { Integer, Real, Number, String, Boolean, Logical, Binary, Enumeration, Select, Aggregate, Entity, Defined, Reference }

    /// <summary>
    /// One type: a built-in type, a named TYPE, an anonymous aggregate or an entity used as a type.
    /// </summary>
    public class TypeDesc : NativeObject
    {
        public string Name;                 // EXPRESS name of a TYPE; null otherwise
        public Kind Kind;
        public TypeDesc Underlying;         // Defined: what the TYPE names
        public List<string> Literals;       // Enumeration, upper case
        public List<string> MemberNames;    // Select, as declared
        public string AggrKind, Lo, Hi;     // Aggregate
        public TypeDesc Element;            // Aggregate
        public EntityDef Entity;            // Entity
        public string RefName;              // Reference, until resolved
        public Schema Schema;

        public TypeDesc Final { get { var t = this; while (t.Kind == Kind.Defined) t = t.Underlying; return t; } }

        public STPIF.AttrKind AttrKind
        {
            get
            {
                switch (Final.Kind)
                {
                    case Kind.Integer: return STPIF.AttrKind.Int;
                    case Kind.Real: case Kind.Number: return STPIF.AttrKind.Real;
                    case Kind.String: return STPIF.AttrKind.Str;
                    case Kind.Boolean: return STPIF.AttrKind.Bool;
                    case Kind.Logical: return STPIF.AttrKind.Logical;
                    case Kind.Binary: return STPIF.AttrKind.Binary;
                    case Kind.Enumeration: return STPIF.AttrKind.Enum;
                    case Kind.Select: return STPIF.AttrKind.Select;
                    case Kind.Aggregate: return STPIF.AttrKind.Aggr;
                    default: return STPIF.AttrKind.Inst;
                }
            }
        }

        static string Cap(string s) { return s.Substring(0, 1).ToUpper() + s.Substring(1).ToLower(); }

        public string TypeName
        {
            get
            {
                if (Name != null) return Cap(Name);
                if (Kind == Kind.Entity) return Cap(Entity.Name);
                if (Kind == Kind.Aggregate) return "";
                return Kind.ToString().ToUpper();
            }
        }

        public string TypeString
        {
            get
            {
                switch (Kind)
                {
                    case Kind.Boolean: return "Boolean: F, T";
                    case Kind.Logical: return "Logical: F, T, U";
                    case Kind.Entity: return "Entity: " + TypeName;
                    case Kind.Enumeration:
                        return "Enumeration: TYPE " + TypeName + " = ENUMERATION of (" + string.Join(", ", Literals.Select(l => l.ToLower())) + ")";
                    case Kind.Select:
                        return "SELECT (" + string.Join(", ", MemberNames.Select(Cap)) + ")";
                    case Kind.Aggregate:
                        string element = Element.Name != null ? Element.Name.ToLower()
                            : Element.Kind == Kind.Entity ? Element.Entity.Name.ToLower() : Element.TypeName;
                        return AggrKind + " [" + Lo + ":" + Hi + "] OF " + element + " -- " + Element.TypeString;
                    case Kind.Defined:
                        if (Underlying.Kind == Kind.Aggregate) return Underlying.TypeString;
                        return "TYPE " + TypeName + " = " + (Underlying.Name != null ? Underlying.TypeName : Underlying.TypeString);
                    default: return Kind.ToString();
                }
            }
        }

        /// <summary>
        /// The member of a select called name (case-insensitive), looked for in nested selects
        /// too: a TypeDesc of a defined type, or one of Kind.Entity. Null when it is not a member.
        /// </summary>
        public TypeDesc FindMember(string name)
        {
            foreach (var memberName in MemberNames)
            {
                var member = Schema.TypeOrEntity(memberName);
                if (string.Equals(memberName, name, StringComparison.OrdinalIgnoreCase)) return member;
                if (member.Kind == Kind.Select)
                {
                    var found = member.FindMember(name);
                    if (found != null) return found;
                }
            }
            return null;
        }

        /// <summary>
        /// The members a select can hold, nested selects flattened.
        /// </summary>
        public List<TypeDesc> Leaves()
        {
            var ret = new List<TypeDesc>();
            foreach (var member in MemberNames.Select(Schema.TypeOrEntity))
            {
                if (member.Kind == Kind.Select) ret.AddRange(member.Leaves());
                else ret.Add(member);
            }
            return ret;
        }
    }

    public class AttrDef : NativeObject
    {
        public string Name;
        public TypeDesc Type;
    }

    public class EntityDef : NativeObject
    {
        public string Name;
        public bool Abstract;
        public List<string> SuperNames = new List<string>();
        public List<EntityDef> Supers = new List<EntityDef>();
        public List<AttrDef> OwnAttrs = new List<AttrDef>();
        public List<AttrDef> AllAttrs;
        public TypeDesc AsType;

        /// <summary>
        /// True for this entity and each of its supertypes; the name is matched without case.
        /// </summary>
        public bool IsA(string name)
        {
            return string.Equals(Name, name, StringComparison.OrdinalIgnoreCase) || Supers.Any(s => s.IsA(name));
        }

        public int FindAttr(string name)
        {
            return AllAttrs.FindIndex(a => string.Equals(a.Name, name, StringComparison.OrdinalIgnoreCase));
        }
    }

    public class Schema : NativeObject
    {
        public string Name;
        public List<EntityDef> Entities = new List<EntityDef>();
        public List<TypeDesc> Types = new List<TypeDesc>();
        readonly Dictionary<string, EntityDef> m_entities = new Dictionary<string, EntityDef>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, TypeDesc> m_types = new Dictionary<string, TypeDesc>(StringComparer.OrdinalIgnoreCase);

        public EntityDef FindEntity(string name) { EntityDef e; m_entities.TryGetValue(name, out e); return e; }
        public TypeDesc FindType(string name) { TypeDesc t; m_types.TryGetValue(name, out t); return t; }

        public TypeDesc TypeOrEntity(string name)
        {
            var type = FindType(name);
            if (type != null) return type;
            var entity = FindEntity(name);
            if (entity == null) throw new InvalidDataException(Name + ": unknown type " + name);
            return entity.AsType;
        }

        static readonly Dictionary<string, Schema> s_loaded = new Dictionary<string, Schema>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The schema of that name, read once from schemas/NAME.exp beside this assembly.
        /// </summary>
        public static Schema Get(string name)
        {
            Schema schema;
            if (!s_loaded.TryGetValue(name, out schema))
            {
                string path = Path.Combine(Path.GetDirectoryName(typeof(Schema).Assembly.Location), "schemas", name + ".exp");
                if (!File.Exists(path)) throw new NotSupportedException("Unsupported schema " + name);
                schema = Parse(File.ReadAllText(path));
                s_loaded[name] = schema;
            }
            return schema;
        }

        #region EXPRESS subset reader
        List<string> m_tokens;
        int m_pos;
        string Next() { return m_tokens[m_pos++]; }
        string Peek() { return m_tokens[m_pos]; }
        void Expect(string token)
        {
            string got = Next();
            if (!string.Equals(got, token, StringComparison.OrdinalIgnoreCase))
                throw new InvalidDataException("EXPRESS: expected " + token + " but found " + got);
        }
        bool Accept(string token)
        {
            if (!string.Equals(Peek(), token, StringComparison.OrdinalIgnoreCase)) return false;
            m_pos++;
            return true;
        }
        List<string> NameList()
        {
            var names = new List<string>();
            Expect("(");
            do names.Add(Next()); while (Accept(","));
            Expect(")");
            return names;
        }

        /// <summary>
        /// Reads SCHEMA, TYPE (simple, ENUMERATION, SELECT, aggregate) and ENTITY declarations with
        /// ABSTRACT, SUPERTYPE OF, SUBTYPE OF and explicit attributes; nothing else of EXPRESS.
        /// </summary>
        public static Schema Parse(string text)
        {
            text = Regex.Replace(text, @"\(\*.*?\*\)|--[^\n]*", " ", RegexOptions.Singleline);
            var schema = new Schema { m_tokens = Regex.Matches(text, @"[A-Za-z_][A-Za-z0-9_]*|\d+|\S").Cast<Match>().Select(m => m.Value).ToList() };
            schema.Expect("SCHEMA");
            schema.Name = schema.Next();
            schema.Expect(";");
            while (!schema.Accept("END_SCHEMA"))
            {
                if (schema.Accept("TYPE"))
                {
                    string name = schema.Next();
                    schema.Expect("=");
                    TypeDesc type = schema.ParseType();
                    if (type.Kind == Kind.Enumeration || type.Kind == Kind.Select) type.Name = name;
                    else type = new TypeDesc { Name = name, Kind = Kind.Defined, Underlying = type, Schema = schema };
                    schema.Expect(";");
                    schema.Expect("END_TYPE");
                    schema.Expect(";");
                    schema.Types.Add(type);
                    schema.m_types.Add(name, type);
                }
                else
                {
                    schema.Expect("ENTITY");
                    var entity = new EntityDef { Name = schema.Next() };
                    entity.AsType = new TypeDesc { Kind = Kind.Entity, Entity = entity, Schema = schema };
                    while (!schema.Accept(";"))
                    {
                        if (schema.Accept("ABSTRACT")) entity.Abstract = true;
                        else if (schema.Accept("SUPERTYPE")) { if (schema.Accept("OF")) schema.SkipParens(); }
                        else { schema.Expect("SUBTYPE"); schema.Expect("OF"); entity.SuperNames = schema.NameList(); }
                    }
                    while (!schema.Accept("END_ENTITY"))
                    {
                        var attr = new AttrDef { Name = schema.Next() };
                        schema.Expect(":");
                        schema.Accept("OPTIONAL");
                        attr.Type = schema.ParseType();
                        schema.Expect(";");
                        entity.OwnAttrs.Add(attr);
                    }
                    schema.Expect(";");
                    schema.Entities.Add(entity);
                    schema.m_entities.Add(entity.Name, entity);
                }
            }
            schema.Resolve();
            schema.m_tokens = null;
            return schema;
        }

        void SkipParens()
        {
            int depth = 0;
            do
            {
                string t = Next();
                if (t == "(") depth++;
                else if (t == ")") depth--;
            } while (depth > 0);
        }

        TypeDesc ParseType()
        {
            string word = Next().ToUpper();
            var type = new TypeDesc { Schema = this };
            switch (word)
            {
                case "ENUMERATION":
                    Expect("OF");
                    type.Kind = Kind.Enumeration;
                    type.Literals = NameList().Select(l => l.ToUpper()).ToList();
                    return type;
                case "SELECT":
                    type.Kind = Kind.Select;
                    type.MemberNames = NameList();
                    return type;
                case "LIST": case "SET": case "ARRAY": case "BAG":
                    type.Kind = Kind.Aggregate;
                    type.AggrKind = word;
                    Expect("[");
                    type.Lo = Next();
                    Expect(":");
                    type.Hi = Next();
                    Expect("]");
                    Expect("OF");
                    Accept("UNIQUE");
                    Accept("OPTIONAL");
                    type.Element = ParseType();
                    return type;
                case "INTEGER": type.Kind = Kind.Integer; return type;
                case "NUMBER": type.Kind = Kind.Number; return type;
                case "BOOLEAN": type.Kind = Kind.Boolean; return type;
                case "LOGICAL": type.Kind = Kind.Logical; return type;
                case "REAL": case "STRING": case "BINARY":
                    type.Kind = word == "REAL" ? Kind.Real : word == "STRING" ? Kind.String : Kind.Binary;
                    if (Peek() == "(") SkipParens();
                    Accept("FIXED");
                    return type;
                default:
                    type.Kind = Kind.Reference;
                    type.RefName = m_tokens[m_pos - 1];
                    return type;
            }
        }

        TypeDesc Resolve(TypeDesc type)
        {
            if (type.Kind == Kind.Reference) return TypeOrEntity(type.RefName);
            if (type.Kind == Kind.Defined) type.Underlying = Resolve(type.Underlying);
            if (type.Kind == Kind.Aggregate) type.Element = Resolve(type.Element);
            return type;
        }

        void Resolve()
        {
            foreach (var type in Types) Resolve(type);
            foreach (var type in Types.Where(t => t.Kind == Kind.Select)) type.MemberNames.ForEach(m => TypeOrEntity(m));
            foreach (var entity in Entities)
            {
                entity.Supers = entity.SuperNames.Select(n => FindEntity(n) ?? throw new InvalidDataException(Name + ": unknown supertype " + n)).ToList();
                foreach (var attr in entity.OwnAttrs) attr.Type = Resolve(attr.Type);
            }
            foreach (var entity in Entities) AllAttrs(entity);
        }

        static List<AttrDef> AllAttrs(EntityDef entity)
        {
            if (entity.AllAttrs == null)
                entity.AllAttrs = entity.Supers.SelectMany(AllAttrs).Concat(entity.OwnAttrs).ToList();
            return entity.AllAttrs;
        }
        #endregion
    }
}
