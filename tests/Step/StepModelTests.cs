/*
 * Drives STEPDocument, STEPInstances and the typed attribute accessors on the IFC4 template that a
 * HostSession opens, and on an IFC2x3 sample file. The facts cover schema detection, entity and
 * type lookup, and creating, finding and deleting instances. They also cover each attribute kind,
 * select and aggregate boxing, undo and redo around a mark, and saving to STEP text and reading it
 * back. Each fact starts a new HostSession, so the template's 11 instances come first and the
 * first instance created gets id 12.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WELVINIA;
using Xunit;

namespace Tests.Step
{
    /// <summary>
    /// WELVINIA's STEP classes over the stand-in STEP toolkit, on the shipped IFC templates.
    /// </summary>
    public class StepModelTests
    {
        /// <summary>
        /// IFC2x3 sample file located under the repository root.
        /// </summary>
        static readonly string Ifc2x3 = HostSession.RepoRoot + "\\Projects\\Data\\IFC\\MesherIfcStepcodeTestData\\00_COLUMN_AND_GRID.ifc";

        [Fact]
        public void TemplatesOpenWithTheirSchemaAndInstances()
        {
            var session = new HostSession();
            STEPDocument ifc4 = session.Stp;
            Assert.Equal(SCHEMA.SCHEMA_IFC4, ifc4.Schema);
            Assert.Equal(11, ifc4.Instnaces.Count);
            // Entity names match without regard to case, so ifcproject finds IfcProject. The false
            // flag matches that entity only, not its subtypes.
            Assert.Equal("Wall standard case", ifc4.Instnaces.FindInstances("ifcproject", false)[0].Attributes.AttributeAsStr("Name").Value);
            Assert.Equal(new[] { "FILE_DESCRIPTION", "FILE_NAME", "FILE_SCHEMA" }, ifc4.HeaderInstnaces.Items.Select(i => i.EntName));
            // FindEntity accepts any case and returns the schema's own spelling.
            Assert.Equal("IfcColumn", ifc4.Entities.FindEntity("IFCCOLUMN").Name);
            Assert.Contains(ifc4.Entities.Items, e => e.Name == "IfcContext");
            // TypeDescs hold defined types only, so an entity name such as IfcColumn gives null.
            Assert.Equal("TYPE Ifcboolean = Boolean: F, T", ifc4.TypeDescs.FindTypeDesc("ifcboolean").TypeString);
            Assert.Null(ifc4.TypeDescs.FindTypeDesc("IfcColumn"));

            // A second open file gets its own document, with the schema read from that file;
            // IFC2x3 has no IfcContext entity.
            STEPDocument ifc2x3 = session.Bcad.Documents.Open(Ifc2x3).StepDocument;
            Assert.Equal(SCHEMA.SCHEMA_IFC2X3, ifc2x3.Schema);
            Assert.Null(ifc2x3.Entities.FindEntity("IfcContext"));
            // With subtypes included, the supertype search finds the one column, id 13. Without
            // them nothing matches, since no instance is of that exact entity.
            STEPInstance column = ifc2x3.Instnaces.FindInstances("IfcBuildingElement", true).Single();
            Assert.Equal(13, column.Id);
            Assert.Empty(ifc2x3.Instnaces.FindInstances("IfcBuildingElement", false));
            // An instance attribute resolves to the referenced object itself, the same one
            // FindInstance returns for #12.
            Assert.True(column.Attributes.AttributeAsInst("ObjectPlacement").Value == ifc2x3.Instnaces.FindInstance(12));
        }

        [Fact]
        public void InstancesAreCreatedFoundAndDeleted()
        {
            STEPInstances instances = new HostSession().Stp.Instnaces;
            // Creation takes the entity name in any case and stores the schema spelling. It gets
            // the next free id, 12 after the template's 11, and every attribute starts null.
            STEPInstance column = instances.CreateInstance("ifcCOLUMN");
            Assert.Equal("IfcColumn", column.EntName);
            Assert.Equal(12, column.Id);
            Assert.True(column.Attributes.Items.All(a => a.IsNull));
            Assert.True(instances.FindInstance(12) == column);
            Assert.Contains(column, instances.FindInstances("IfcElement", true));
            // IsDerivedFrom counts the entity itself and its supertypes, matched without regard to
            // case.
            Assert.True(column.IsDerivedFrom("IfcColumn") && column.IsDerivedFrom("ifcroot") && !column.IsDerivedFrom("IfcBeam"));
            // A deleted instance stays as an object flagged IsDeleted but drops out of id lookup
            // and entity searches.
            instances.DeleteInstance(column);
            Assert.True(column.IsDeleted);
            Assert.Null(instances.FindInstance(12));
            Assert.Empty(instances.FindInstances("IfcColumn", true));
            // Unknown names and abstract entities such as IfcRoot cannot be instantiated.
            Assert.ThrowsAny<Exception>(() => instances.CreateInstance("XXX"));
            Assert.ThrowsAny<Exception>(() => instances.CreateInstance("IfcRoot"));
        }

        [Fact]
        public void AttributesOfEachKindAreReadAndWritten()
        {
            STEPInstances instances = new HostSession().Stp.Instnaces;
            STEPAttributes curve = instances.CreateInstance("IfcTrimmedCurve").Attributes;
            STEPAttributes owner = instances.CreateInstance("IfcOwnerHistory").Attributes;

            // Attribute names match without regard to case, so creationdate and CreationDate reach
            // the same slot.
            owner.AttributeAsInt("creationdate").Value = 7;
            Assert.Equal(7, owner.AttributeAsInt("CreationDate").Value);
            // Enum values are stored upper-case, and a value outside the type's list, such as OPEN
            // here, throws.
            owner.AttributeAsEnum("State").SetValue("readOnly");
            Assert.Equal(new List<string> { "READONLY" }, owner.AttributeAsEnum("State").Values);
            Assert.Contains("LOCKED", owner.AttributeAsEnum("State").Enums);
            Assert.ThrowsAny<Exception>(() => owner.AttributeAsEnum("State").SetValue("OPEN"));
            // An enum that was never set reads as null Values, not an empty list.
            Assert.Null(owner.AttributeAsEnum("ChangeAction").Values);

            var vector = instances.CreateInstance("IfcVector").Attributes.AttributeAsReal("Magnitude");
            vector.Value = 2.5;
            Assert.Equal(2.5, vector.Value);
            var name = instances.CreateInstance("IfcPerson").Attributes.AttributeAsStr("familyname");
            // An empty string counts as a value, not as null.
            name.Value = "";
            Assert.False(name.IsNull);

            curve.AttributeAsBool("SenseAgreement").Value = true;
            Assert.True(curve.AttributeAsBool("SenseAgreement").Value);
            var basis = curve.AttributeAsInst("BasisCurve");
            basis.Value = instances.CreateInstance("IfcPolyline");
            Assert.Equal("IfcPolyline", basis.Value.EntName);
            // The instance attribute accepts an instance of an unrelated entity as well as the
            // polyline, and setting null makes it null again.
            basis.Value = instances.CreateInstance("IfcPerson");
            Assert.Equal("IfcPerson", basis.Value.EntName);
            basis.Value = null;
            Assert.Null(basis.Value);
            Assert.True(basis.IsNull);

            // A logical never set reads as LOGICAL_NULL. Assigning LOGICAL_NULL explicitly still
            // leaves IsNull false, so the null flag follows assignment rather than the value.
            var logical = instances.CreateInstance("IfcCompositeCurve").Attributes.AttributeAsLogical("SelfIntersect");
            Assert.Equal(LOGICAL.LOGICAL_NULL, logical.Value);
            logical.Value = LOGICAL.LOGICAL_UNKNOWN;
            Assert.Equal(LOGICAL.LOGICAL_UNKNOWN, logical.Value);
            logical.Value = LOGICAL.LOGICAL_NULL;
            Assert.False(logical.IsNull);

            // A typed accessor throws for the wrong kind or an unknown name, while the untyped
            // Attribute lookup gives null.
            Assert.ThrowsAny<Exception>(() => curve.AttributeAsReal("SenseAgreement"));
            Assert.ThrowsAny<Exception>(() => curve.AttributeAsSelect("BasisCurve"));
            Assert.ThrowsAny<Exception>(() => curve.AttributeAsInt("NoSuchAttribute"));
            Assert.Null(curve.Attribute("NoSuchAttribute"));
        }

        [Fact]
        public void SelectAndAggregateValuesAreBoxedByKind()
        {
            STEPInstances instances = new HostSession().Stp.Instnaces;
            var nominal = instances.CreateInstance("IfcPropertySingleValue").Attributes.AttributeAsSelect("NominalValue");
            // A select value stores its chosen type in schema spelling together with the value.
            // Reading it as another kind throws. Setting a member with the wrong kind throws too
            // (IfcLabel is a string), and so does an entity name. CanBe lists each member type
            // with its kind.
            nominal.SetValueAsReal("ifcmassmeasure", 1.5);
            string typeName = null;
            double real = 0;
            nominal.GetValueAsReal(ref typeName, ref real);
            Assert.Equal("IfcMassMeasure", typeName);
            Assert.Equal(1.5, real);
            Assert.Equal(ATTRTYPE.ATTRTYPE_REAL, nominal.CurrentSelectType);
            int integer = 0;
            Assert.ThrowsAny<Exception>(() => nominal.GetValueAsInt(ref typeName, ref integer));
            Assert.ThrowsAny<Exception>(() => nominal.SetValueAsInt("IfcLabel", 1));
            Assert.ThrowsAny<Exception>(() => nominal.SetValueAsInt("IfcColumn", 1));
            Assert.Contains(new KeyValuePair<string, ATTRTYPE>("IfcLabel", ATTRTYPE.ATTRTYPE_STR), nominal.CanBe);

            var coordinates = instances.CreateInstance("IfcCartesianPoint").Attributes.AttributeAsAggregate("Coordinates");
            Assert.Null(coordinates.Values);
            // Aggregate members are converted to the element kind, so the int 2 becomes 2.0; a
            // string is refused.
            coordinates.Values = new List<object> { 1.0, 2 };
            Assert.Equal(new List<object> { 1.0, 2.0 }, coordinates.Values);
            Assert.ThrowsAny<Exception>(() => coordinates.Values = new List<object> { "1" });

            var trim = instances.CreateInstance("IfcTrimmedCurve").Attributes.AttributeAsAggregate("Trim1");
            STEPInstance point = instances.CreateInstance("IfcCartesianPoint");
            // Select members of an aggregate are pairs of type name and value. A defined type's
            // name is stored upper-case, while an instance pair takes its key from the instance's
            // entity name, whatever key was given.
            trim.Values = new List<object> { new KeyValuePair<string, double>("IfcParameterValue", 0.5), new KeyValuePair<string, STEPInstance>("x", point) };
            Assert.Equal(new KeyValuePair<string, double>("IFCPARAMETERVALUE", 0.5), trim.Values[0]);
            var member = (KeyValuePair<string, STEPInstance>)trim.Values[1];
            Assert.Equal("IfcCartesianPoint", member.Key);
            Assert.True(member.Value == point);
            // The pair's type must be a member of the select, and IfcLabel is not one here.
            Assert.ThrowsAny<Exception>(() => trim.Values = new List<object> { new KeyValuePair<string, double>("IfcLabel", 0.5) });

            var styles = instances.CreateInstance("IfcPresentationStyleAssignment").Attributes.AttributeAsAggregate("Styles");
            // Text in such a pair is stored upper-case as well as the type name.
            styles.Values = new List<object> { new KeyValuePair<string, string>("ifcnullstyle", "null") };
            Assert.Equal(new KeyValuePair<string, string>("IFCNULLSTYLE", "NULL"), styles.Values[0]);
        }

        [Fact]
        public void UndoTakesBackChangesSinceTheMarkAndRedoPutsThemBack()
        {
            var session = new HostSession();
            BcadDocument doc = session.Doc;
            STEPInstances instances = doc.StepDocument.Instnaces;
            STEPInstance person = instances.CreateInstance("IfcPerson");
            var name = person.Attributes.AttributeAsStr("FamilyName");
            name.Value = "Before";
            // UndoMark sets the point that Undo returns to. The rename, the new person and the
            // deletion after it are all taken back together, and Redo replays them.
            doc.UndoMark();
            name.Value = "After";
            instances.CreateInstance("IfcPerson");
            instances.DeleteInstance(person);
            doc.Undo();
            Assert.Equal("Before", name.Value);
            Assert.False(person.IsDeleted);
            // After Undo only person 12 is above the template ids, since the second person, 13, is
            // undone. After Redo, 12 is deleted and 13 is back, so again exactly one matches.
            Assert.Single(instances.FindInstances("IfcPerson", true), p => p.Id > 11);
            doc.Redo();
            Assert.Equal("After", name.Value);
            Assert.True(person.IsDeleted);
            Assert.Single(instances.FindInstances("IfcPerson", true), p => p.Id > 11);
            // A change made after Undo survives Redo: the name stays Other instead of going back
            // to After.
            doc.Undo();
            name.Value = "Other";
            doc.Redo();
            Assert.Equal("Other", name.Value);
        }

        [Fact]
        public void SavedFileOpensWithTheSameInstancesAndValues()
        {
            var session = new HostSession();
            STEPInstances instances = session.Stp.Instnaces;
            STEPInstance person = instances.CreateInstance("IfcPerson");
            person.Attributes.AttributeAsStr("FamilyName").Value = "O'Neil \\ 漢字";
            person.Attributes.AttributeAsAggregate("MiddleNames").Values = new List<object> { "a", "物件" };
            STEPInstance role = instances.CreateInstance("IfcActorRole");
            role.Attributes.AttributeAsEnum("Role").SetValue("engineer");
            person.Attributes.AttributeAsAggregate("Roles").Values = new List<object> { role };
            var value = instances.CreateInstance("IfcPropertySingleValue").Attributes;
            value.AttributeAsSelect("NominalValue").SetValueAsStr("IfcLabel", "x");
            value.AttributeAsStr("Name").Value = "p";
            instances.CreateInstance("IfcCompositeCurve").Attributes.AttributeAsLogical("SelfIntersect").Value = LOGICAL.LOGICAL_UNKNOWN;
            string file = Path.Combine(Path.GetTempPath(), "acadcli_saved.ifc");
            // SaveAs also updates the document's Path to the new file.
            session.Doc.SaveAs(file);
            Assert.Equal(file, session.Doc.Path);
            string text = File.ReadAllText(file);
            // In the text a quote is doubled, a backslash is doubled, and non-ASCII characters are
            // written as an \X2\ hex escape closed by \X0\, following the STEP file encoding.
            Assert.Contains("'O''Neil \\\\ \\X2\\6F225B57\\X0\\'", text);
            // A select value is written as its type name wrapping the value.
            Assert.Contains("IFCLABEL('x')", text);

            STEPInstances reread = session.Bcad.Documents.Open(file).StepDocument.Instnaces;
            // The reread file has the same instance count and keeps the ids, so person.Id finds
            // the matching instance.
            Assert.Equal(instances.Count, reread.Count);
            STEPAttributes again = reread.FindInstance(person.Id).Attributes;
            Assert.Equal("O'Neil \\ 漢字", again.AttributeAsStr("FamilyName").Value);
            Assert.Equal(new List<object> { "a", "物件" }, again.AttributeAsAggregate("MiddleNames").Values);
            var roleAgain = (STEPInstance)again.AttributeAsAggregate("Roles").Values[0];
            Assert.Equal(new List<string> { "ENGINEER" }, roleAgain.Attributes.AttributeAsEnum("Role").Values);
            string typeName = null, label = null;
            reread.FindInstances("IfcPropertySingleValue", false)[0].Attributes.AttributeAsSelect("NominalValue").GetValueAsStr(ref typeName, ref label);
            Assert.Equal("x", label);
            Assert.Equal(LOGICAL.LOGICAL_UNKNOWN, reread.FindInstances("IfcCompositeCurve", false)[0].Attributes.AttributeAsLogical("SelfIntersect").Value);
        }

        [Fact]
        public void TemplateSavedKeepsRealsDerivedValuesAndEscapedText()
        {
            var session = new HostSession();
            string file = Path.Combine(Path.GetTempPath(), "acadcli_template.ifc");
            session.Doc.SaveAs(file);
            string text = File.ReadAllText(file);
            // Reals are written in STEP form such as 1.E-05, and derived attributes are written as
            // *.
            Assert.Contains("'Model',3,1.E-05,#9,$)", text);
            Assert.Contains("IFCSIUNIT(*,.LENGTHUNIT.,.MILLI.,.METRE.)", text);
            // Replaces the project name with an \X\ escape, which the reader must turn into the
            // character the test expects.
            File.WriteAllText(file, text.Replace("'Wall standard case'", "'caf\\X\\E9'"));
            STEPInstances reread = session.Bcad.Documents.Open(file).StepDocument.Instnaces;
            Assert.Equal("caf\u00e9", reread.FindInstances("IfcProject", false)[0].Attributes.AttributeAsStr("Name").Value);
            // Instance 10 holds the precision that was written as 1.E-05, and it reads back as
            // 1e-5.
            Assert.Equal(1e-5, reread.FindInstance(10).Attributes.AttributeAsReal("Precision").Value);
        }
    }
}
