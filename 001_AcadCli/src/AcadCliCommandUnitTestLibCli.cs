/*
 * Runs a self-check of the host application's variable store and of its STEP/IFC document API, and
 * holds builders that assemble a small IFC building model out of linked instances. Execute shows a
 * message box and calls ExecuteSub, which saves the TemplateFileNameForIFC variable, points it
 * first at an IFC4 template and then at an IFC2X3 template, adds a document from each, stores it
 * in m_doc and m_stp, and runs the document, view and STEP tests against it. The old template is
 * restored in a finally block. Most test methods read m_stp, so it must be set before
 * TestSTEPDocument runs. The Create… builders each resolve the active document themselves, create
 * placement, profile, extrusion and shape instances from the bottom up, wire them together through
 * typed attribute setters, and attach the new element to an existing or freshly made relationship
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using WELVINIA;
using AcadLibCs3d;

namespace AcadCli
{
    /// <summary>
    /// Test fixture deriving from CommonUnitTest, whose ASSERT2 and _Equal helpers are used
    /// alongside Diagnostics._ASSERT. The fields carry the application, document and STEP document
    /// from ExecuteSub into the individual test methods, so those methods take no parameters and
    /// depend on the order in which ExecuteSub fills the fields.
    /// </summary>
    public class AcadCliCommandUnitTestLibCli : CommonUnitTest
    {
        /// <summary>
        /// Command name passed to the BcadCommand attribute on Execute; the host invokes the whole
        /// test run under this name, so renaming it changes how the command is started.
        /// </summary>
        public const string commandName = "_CliCmdUnitTestLibCli";

        /// <summary>
        /// Application singleton, assigned from BcadApplication.kInstance at the start of
        /// ExecuteSub and used by the variable tests and TestMisc.
        /// </summary>
        BcadApplication m_app;
        /// <summary>
        /// Document collection of m_app; ExecuteSub adds one new document through it for each
        /// template file.
        /// </summary>
        BcadDocuments m_docs;
        /// <summary>
        /// Document currently under test, replaced for each template; TestUndo, the utility tests,
        /// TestBcadView3d and GetVew3Ds all read it.
        /// </summary>
        BcadDocument m_doc;
        /// <summary>
        /// STEP side of m_doc, reassigned after each m_docs.Add. The entity, type, attribute and
        /// model tests read it, and AddInstance and FindInstances go through it, so it must point
        /// at the document being tested before TestSTEPDocument runs.
        /// </summary>
        STEPDocument m_stp;
        /// <summary>
        /// Written only by TestMisc, which stores the first 3D view found among the opened file's
        /// views and vectorizes a column into it.
        /// </summary>
        BcadView3D m_view3D;

        /// <summary>
        /// Round-trips a value through SetVariable and GetVariable for each DebugUnitTest_*
        /// variable kind, and checks that wrongly typed values and unknown names are rejected by an
        /// exception. Each block writes a value, reads it back as a dynamic and converts or
        /// compares it against the value written; a failed conversion or assertion stops the run at
        /// that point.
        /// </summary>
        void TestSetGetVariableInDocument()
        {
            BcadApplication app = m_app;
            {
                // The variable name is held in a dynamic, so every SetVariable and GetVariable
                // call in this block is bound at run time, and the overload chosen depends on the
                // run-time type of the value argument.
                dynamic var = "DebugUnitTest_Bool";
                app.SetVariable(var, false);

                // GetVariable returns a dynamic; the assignment to bool on the next line is a
                // run-time conversion that throws if the stored value is not a boolean, so the
                // read also checks the stored type.
                dynamic rtn = app.GetVariable(var);
                bool rtnV = rtn;
                Diagnostics._ASSERT(!rtnV);

                // Writing true after false checks that the second write replaces the first instead
                // of being ignored.
                app.SetVariable(var, true);
                rtn = app.GetVariable(var);
                rtnV = rtn;
                Diagnostics._ASSERT(rtnV);

                {
                    //文字列のfalse
                    app.SetVariable(var, "false");
                    // Reading back after the string "false" was stored checks that the store
                    // turned the text into a boolean false; had it kept a string, the conversion
                    // to bool would throw.
                    rtn = app.GetVariable(var);
                    rtnV = rtn;
                    Diagnostics._ASSERT(!rtnV);
                }

                {
                    //文字列のno
                    app.SetVariable(var, "no");
                    // The word "no" must read back as false, so the boolean variable accepts more
                    // spellings than true and false.
                    rtn = app.GetVariable(var);
                    rtnV = rtn;
                    Diagnostics._ASSERT(!rtnV);
                }

                {
                    //文字列のyes
                    app.SetVariable(var, "yes");
                    // Likewise "yes" must read back as true.
                    rtn = app.GetVariable(var);
                    rtnV = rtn;
                    Diagnostics._ASSERT(rtnV);
                }

                {
                    //文字列のtrue
                    app.SetVariable(var, "true");
                    // The plain string "true" completes the accepted spellings; all four strings
                    // tried here read back as the matching boolean.
                    rtn = app.GetVariable(var);
                    rtnV = rtn;
                    Diagnostics._ASSERT(rtnV);
                }
                {
                    // Pattern used throughout this file: the flag starts false and is set only
                    // inside the catch, so the assertion after the try passes only when the call
                    // throws. Any exception type counts, and the caught exception itself is not
                    // inspected.
                    bool exceptionThrownPtr = false;
                    try
                    {
                        // A string that is none of the accepted spellings must be rejected for the
                        // boolean variable rather than stored as text.
                        app.SetVariable(var, "Failed Value");
                    }
                    catch (Exception e)
                    {
                        exceptionThrownPtr = true;
                    }
                    Diagnostics._ASSERT(exceptionThrownPtr);
                }
                {
                    bool exceptionThrownPtr = false;
                    try
                    {
                        // A double is rejected too, so the boolean variable does not coerce
                        // numbers such as 1.1 to true.
                        app.SetVariable(var, 1.1);
                    }
                    catch (Exception e)
                    {
                        exceptionThrownPtr = true;
                    }
                    Diagnostics._ASSERT(exceptionThrownPtr);
                }
            }
            {
                // Integer variable: two writes, 11 and then 22, confirm that the second value
                // replaces the first; each read-back is cast to int and compared through
                // Common3d._Equal.
                dynamic var = ("DebugUnitTest_Int");

                app.SetVariable(var, 11);
                dynamic rtn = app.GetVariable(var);
                // The explicit (int) cast on the dynamic result throws if the store returns a
                // value that is not convertible to int, so a wrongly typed read fails here rather
                // than in the comparison.
                Diagnostics._ASSERT(Common3d._Equal((int)(rtn), 11));

                app.SetVariable(var, 22);
                rtn = app.GetVariable(var);
                Diagnostics._ASSERT(Common3d._Equal((int)(rtn), 22));

                {
                    bool exceptionThrownPtr = false;
                    try
                    {
                        // Non-numeric text must be rejected for the integer variable instead of
                        // being parsed or stored as text.
                        app.SetVariable(var, "Failed Value");
                    }
                    catch (Exception e)
                    {
                        exceptionThrownPtr = true;
                    }
                    Diagnostics._ASSERT(exceptionThrownPtr);
                }
            }
            {
                // Real variable: 11.1 and then 22.2 are written, and each read-back is cast to
                // double and compared through Common3d._Equal rather than with ==.
                dynamic var = ("DebugUnitTest_Real");

                app.SetVariable(var, 11.1);
                dynamic rtn = app.GetVariable(var);
                Diagnostics._ASSERT(Common3d._Equal((double)(rtn), 11.1));

                app.SetVariable(var, 22.2);
                rtn = app.GetVariable(var);
                Diagnostics._ASSERT(Common3d._Equal((double)(rtn), 22.2));

                {
                    bool exceptionThrownPtr = false;
                    try
                    {
                        // Non-numeric text must be rejected for the real variable as well.
                        app.SetVariable(var, "Failed Value");
                    }
                    catch (Exception e)
                    {
                        exceptionThrownPtr = true;
                    }
                    Diagnostics._ASSERT(exceptionThrownPtr);
                }
            }
            {
                // String variable: the result is read with as string, which yields null for a
                // non-string value, so a wrongly typed read fails the equality check instead of
                // throwing.
                dynamic var = ("DebugUnitTest_Str");

                app.SetVariable(var, "TEST");
                dynamic rtn = app.GetVariable(var);
                Diagnostics._ASSERT((rtn as string) == "TEST");

                app.SetVariable(var, "TEST2");
                rtn = app.GetVariable(var);
                Diagnostics._ASSERT((rtn as string) == "TEST2");

                {
                    bool exceptionThrownPtr = false;
                    try
                    {
                        // An int is not accepted where a string is expected, so the string
                        // variable does not turn numbers into text.
                        app.SetVariable(var, 1);
                    }
                    catch (Exception e)
                    {
                        exceptionThrownPtr = true;
                    }
                    Diagnostics._ASSERT(exceptionThrownPtr);
                }
            }


            {
                // DebugUnitTest_Flg takes string values from a fixed set: "Normal" and "Tab" read
                // back unchanged, while any other text must throw.
                dynamic var = ("DebugUnitTest_Flg");

                app.SetVariable(var, "Normal");
                dynamic rtn = app.GetVariable(var);
                Diagnostics._ASSERT((rtn as string) == "Normal");

                app.SetVariable(var, "Tab");
                rtn = app.GetVariable(var);
                Diagnostics._ASSERT((rtn as string) == "Tab");

                {
                    bool exceptionThrownPtr = false;
                    try
                    {
                        app.SetVariable(var, "Failed Value");
                    }
                    catch (Exception e)
                    {
                        exceptionThrownPtr = true;
                    }
                    Diagnostics._ASSERT(exceptionThrownPtr);
                }
            }

            {
                // Colour variable accepts both names and integers. These writes only check that
                // each value is accepted, since the values read back are not compared; names are
                // tried in lower case, such as "blue", and in upper case, such as "BLACK".
                dynamic var = "DebugUnitTest_Color";
                app.SetVariable(var, "blue");
                dynamic rtn = app.GetVariable(var);

                app.SetVariable(var, 255);
                rtn = app.GetVariable(var);

                // 255 * 255 is evaluated at compile time to the int 65025, so this write passes a
                // larger integer than the previous 255.
                app.SetVariable(var, 255 * 255);
                rtn = app.GetVariable(var);

                app.SetVariable(var, "red");
                rtn = app.GetVariable(var);

                app.SetVariable(var, "blue");
                rtn = app.GetVariable(var);

                app.SetVariable(var, "green");
                rtn = app.GetVariable(var);

                app.SetVariable(var, "BLACK");
                rtn = app.GetVariable(var);

                app.SetVariable(var, "WHITE");
                rtn = app.GetVariable(var);

                {
                    bool exceptionThrownPtr = false;
                    try
                    {
                        // Text that is not a known colour name must be rejected.
                        app.SetVariable(var, "Failed Value");
                    }
                    catch (Exception e)
                    {
                        exceptionThrownPtr = true;
                    }
                    Diagnostics._ASSERT(exceptionThrownPtr);
                }
            }
            {
                // Point3d variable: a Point3d and then a three-element double array are both
                // accepted, and each read-back converts to Point3d whose indexer yields the
                // components in the order they were given.
                dynamic var = ("DebugUnitTest_Point3d");
                Point3d src = new Point3d(4.4, 5.5, 6.6);
                app.SetVariable(var, src);
                dynamic rtn = app.GetVariable(var);
                // Assigning the dynamic result to Point3d converts it at run time; the three
                // indexed components are then compared one by one with Common3d._Equal.
                Point3d rtnP = rtn;
                Diagnostics._ASSERT(Common3d._Equal(rtnP[0], 4.4));
                Diagnostics._ASSERT(Common3d._Equal(rtnP[1], 5.5));
                Diagnostics._ASSERT(Common3d._Equal(rtnP[2], 6.6));

                double[] srcArray = new double[] { 1.1, 2.2, 3.3 };
                // A plain double[] is accepted as a point too, and the value read back must still
                // convert to Point3d with the same three components 1.1, 2.2 and 3.3.
                app.SetVariable(var, srcArray);
                rtn = app.GetVariable(var);
                rtnP = rtn;
                Diagnostics._ASSERT(Common3d._Equal(rtnP[0], 1.1));
                Diagnostics._ASSERT(Common3d._Equal(rtnP[1], 2.2));
                Diagnostics._ASSERT(Common3d._Equal(rtnP[2], 3.3));
                {
                    bool exceptionThrownPtr = false;
                    try
                    {
                        // Text is rejected for the point variable.
                        app.SetVariable(var, "Failed Value");
                    }
                    catch (Exception e)
                    {
                        exceptionThrownPtr = true;
                    }
                    Diagnostics._ASSERT(exceptionThrownPtr);
                }
            }
            {
                // Two-dimensional counterpart: a Point2d and then a two-element double array
                // round-trip, and each read-back converts to Point2d with both components
                // compared.
                dynamic var = ("DebugUnitTest_Point2d");
                Point2d src = new Point2d(3.3, 4.4);
                app.SetVariable(var, src);
                dynamic rtn = app.GetVariable(var);
                Point2d rtnP = rtn;
                Diagnostics._ASSERT(Common3d._Equal(rtnP[0], 3.3));
                Diagnostics._ASSERT(Common3d._Equal(rtnP[1], 4.4));

                double[] srcArray = new double[] { 1.1, 2.2 };
                app.SetVariable(var, srcArray);
                rtn = app.GetVariable(var);
                rtnP = rtn;
                Diagnostics._ASSERT(Common3d._Equal(rtnP[0], 1.1));
                Diagnostics._ASSERT(Common3d._Equal(rtnP[1], 2.2));
                {
                    bool exceptionThrownPtr = false;
                    try
                    {
                        // Text is rejected for the 2D point variable.
                        app.SetVariable(var, "Failed Value");
                    }
                    catch (Exception e)
                    {
                        exceptionThrownPtr = true;
                    }
                    Diagnostics._ASSERT(exceptionThrownPtr);
                }
            }
            {
                // Matrix3d variable takes 16 doubles written as four rows of four: an identity
                // block with 10, 20 and 30 in the fourth column and 0 0 0 1 as the last row. The
                // value read back is not compared; only acceptance and the rejection of text are
                // checked.
                dynamic var = "DebugUnitTest_Matrix3d";
                double[] m = new double[]
                {
                    1.0, 0.0, 0.0, 10.0,
                    0.0, 1.0, 0.0, 20.0,
                    0.0, 0.0, 1.0, 30.0,
                    0.0, 0.0, 0.0, 1.0
                };
                app.SetVariable(var, m);
                dynamic rtn = app.GetVariable(var);

                {
                    bool exceptionThrownPtr = false;
                    try
                    {
                        app.SetVariable(var, "Failed Value");
                    }
                    catch (Exception e)
                    {
                        exceptionThrownPtr = true;
                    }
                    Diagnostics._ASSERT(exceptionThrownPtr);
                }
            }
            {
                // 3x3 counterpart: identity with 10 and 20 in the third column and 0 0 1 as the
                // last row; again only acceptance and the rejection of text are checked.
                dynamic var = "DebugUnitTest_Matrix2d";
                double[] m = new double[]
                {
                    1.0,  0.0, 10.0,
                    0.0,  1.0, 20.0,
                    0.0,  0.0, 1.0
                };
                app.SetVariable(var, m);
                dynamic rtn = app.GetVariable(var);

                {
                    bool exceptionThrownPtr = false;
                    try
                    {
                        app.SetVariable(var, "Failed Value");
                    }
                    catch (Exception e)
                    {
                        exceptionThrownPtr = true;
                    }
                    Diagnostics._ASSERT(exceptionThrownPtr);
                }
            }

            {
                // File path variable round-trips the path text unchanged, compared as a string.
                dynamic var = "DebugUnitTest_FilePath";
                app.SetVariable(var, "C:\\temp\\a.txt");
                dynamic rtn = app.GetVariable(var);
                Diagnostics._ASSERT((rtn as string) == "C:\\temp\\a.txt");
            }

            {
                // Folder path variable round-trips its text the same way.
                dynamic var = "DebugUnitTest_FolderPath";
                app.SetVariable(var, "C:\\temp");
                dynamic rtn = app.GetVariable(var);
                Diagnostics._ASSERT((rtn as string) == "C:\\temp");
            }

            {
                // Writing a variable name that the store does not define must throw.
                bool exceptionThrownPtr = false;
                try
                {
                    app.SetVariable("False Variable", false);
                }
                catch (Exception e)
                {
                    exceptionThrownPtr = true;
                }
                Diagnostics._ASSERT(exceptionThrownPtr);
            }
            {
                // Reading an undefined variable name must throw as well, rather than returning
                // null.
                bool exceptionThrownPtr = false;
                try
                {
                    app.GetVariable("False Variable");
                }
                catch (Exception e)
                {
                    exceptionThrownPtr = true;
                }
                Diagnostics._ASSERT(exceptionThrownPtr);
            }

        }
        /// <summary>
        /// Looks up the entity definition by an upper-case name and checks its inheritance:
        /// IsDerivedFrom must be true for IfcProduct, IfcElement and IfcRoot. IfcRoot is not the
        /// direct parent of IfcColumn in the IFC schema, so the check covers ancestors more than
        /// one level up.
        /// </summary>
        void TestEntity()
        {
            STEPEntity e = m_stp.Entities.FindEntity("IFCCOLUMN");
            ASSERT2(e.IsDerivedFrom("IfcProduct"), "");
            ASSERT2(e.IsDerivedFrom("IfcElement"), "");
            ASSERT2(e.IsDerivedFrom("IfcRoot"), "");

            {
                //存在しない場合にとフラグが建つことの確認
                bool exceptionThrown = false;
                // The flag is set only after the call and the inner ASSERT2 have both returned
                // normally; if either throws, the empty catch leaves the flag false and the outer
                // ASSERT2 sees false.
                try
                {
                    ASSERT2(!e.IsDerivedFrom("XXX"), "");
                    exceptionThrown = true;
                }
                catch (Exception ex)
                {
                }
                ASSERT2(exceptionThrown, "");
            }
            {
                // A second lookup of the same name must also return a definition, checked here
                // only for non-null.
                STEPEntity ee = m_stp.Entities.FindEntity("IFCCOLUMN");
                ASSERT2(ee != null, "");
            }
        }
        /// <summary>
        /// Looks up a type description by a lower-case name and checks that TypeName comes back as
        /// "Ifcboolean" and that TypeString carries the full definition text. Together with
        /// FindEntity("IFCCOLUMN") this shows that lookups accept any casing while the output uses
        /// one fixed casing.
        /// </summary>
        void TestTypeDesc()
        {
            STEPTypeDesc t = m_stp.TypeDescs.FindTypeDesc("ifcboolean");
            ASSERT2(t != null, "");

            string typeName = t.TypeName;
            ATTRTYPE type = t.Type;
            string typeString = t.TypeString;

            ASSERT2(typeName == "Ifcboolean", "");
            ASSERT2(type == ATTRTYPE.ATTRTYPE_BOOLEAN, "");
            ASSERT2(typeString == "TYPE Ifcboolean = Boolean: F, T", "");

            // An unknown type name returns null instead of throwing, unlike CreateInstance with an
            // unknown entity name in TestInstances.
            ASSERT2(m_stp.TypeDescs.FindTypeDesc("XXX") == null, "");
        }


        //----------------------------------------------------------
        void TestAttrSelectCommon()
        {
            // A new IfcPropertySingleValue instance is created only to reach its NominalValue
            // SELECT attribute. The descriptor must be named Ifcvalue, and the order of the
            // members in its SELECT string differs between the IFC2X3 and IFC4 templates, hence
            // the schema branch below.
            STEPAttribute nominalValueAttr = m_stp.Instnaces.CreateInstance("IfcPropertySingleValue")
                .Attributes.AttributeAsSelect("NominalValue");
            string typeNameNominalValueAttr = nominalValueAttr.AttrDesc.TypeName;
            string typeStringNominalValueAttr = nominalValueAttr.AttrDesc.TypeString;

            ASSERT2(nominalValueAttr.AttrDesc != null, "");
            ASSERT2(typeNameNominalValueAttr == "Ifcvalue", "");
            // m_stp.Schema is fixed by the template file that ExecuteSub loaded, so exactly one of
            // the two expected strings applies in each pass.
            if (m_stp.Schema == SCHEMA.SCHEMA_IFC2X3)
            {
                ASSERT2(typeStringNominalValueAttr == "SELECT (Ifcmeasurevalue, Ifcsimplevalue, Ifcderivedmeasurevalue)", "");
            }
            else
            {
                ASSERT2(typeStringNominalValueAttr == "SELECT (Ifcderivedmeasurevalue, Ifcmeasurevalue, Ifcsimplevalue)", "");
            }
        }
        /// <summary>
        /// SetValueAsInt takes the concrete member type name, IfcInteger, together with the value;
        /// GetValueAsInt fills both the member type name and the value through ref parameters. The
        /// values read back are not compared, so this block checks only that the set, get and
        /// overwrite calls complete without throwing.
        /// </summary>
        void TestAttrSelectInt()
        {
            STEPAttribute nominalValueAttr = m_stp.Instnaces.CreateInstance("IfcPropertySingleValue")
                .Attributes.AttributeAsSelect("NominalValue");
            // The attribute was stored as the base type STEPAttribute, so it is cast back to
            // STEPAttributeSelect to reach the typed setters; the cast throws if the object is not
            // a select attribute.
            STEPAttributeSelect nominalValueAttrSelect = (STEPAttributeSelect)(nominalValueAttr);

            nominalValueAttrSelect.SetValueAsInt("IfcInteger", 123);

            string instName = "";
            int val = 0;
            {
                nominalValueAttrSelect.GetValueAsInt(ref instName, ref val);

                // A second write of the same member type checks that a select value can be
                // overwritten in place.
                nominalValueAttrSelect.SetValueAsInt("IfcInteger", 245);
                nominalValueAttrSelect.GetValueAsInt(ref instName, ref val);
            }
        }
        /// <summary>
        /// Real-valued select member: the member type name IfcMassMeasure is passed with 1.123 and
        /// then 2.123, and the values are read back through ref parameters without being compared.
        /// </summary>
        void TestAttrSelectReal()
        {
            STEPAttribute nominalValueAttr = m_stp.Instnaces.CreateInstance("IfcPropertySingleValue")
                .Attributes.AttributeAsSelect("NominalValue");
            STEPAttributeSelect nominalValueAttrSelect = (STEPAttributeSelect)(nominalValueAttr);

            nominalValueAttrSelect.SetValueAsReal("IfcMassMeasure", 1.123);

            string instName = "";
            double val = 0;
            {
                nominalValueAttrSelect.GetValueAsReal(ref instName, ref val);

                nominalValueAttrSelect.SetValueAsReal("IfcMassMeasure", 2.123);
                nominalValueAttrSelect.GetValueAsReal(ref instName, ref val);
            }
        }
        /// <summary>
        /// LOGICAL select member: LOGICAL_TRUE is written and then LOGICAL_FALSE; val starts at
        /// LOGICAL_UNKNOWN and is overwritten by each get.
        /// </summary>
        void TestAttrSelectLogical()
        {
            STEPAttribute nominalValueAttr = m_stp.Instnaces.CreateInstance("IfcPropertySingleValue")
                .Attributes.AttributeAsSelect("NominalValue");
            STEPAttributeSelect nominalValueAttrSelect = (STEPAttributeSelect)(nominalValueAttr);

            nominalValueAttrSelect.SetValueAsLogical("IfcLogical", LOGICAL.LOGICAL_TRUE);

            string instName = "";
            LOGICAL val = LOGICAL.LOGICAL_UNKNOWN;
            {
                nominalValueAttrSelect.GetValueAsLogical(ref instName, ref val);

                nominalValueAttrSelect.SetValueAsLogical("IfcLogical", LOGICAL.LOGICAL_FALSE);
                nominalValueAttrSelect.GetValueAsLogical(ref instName, ref val);
            }
        }
        /// <summary>
        /// Boolean select member, written true and then false through the IfcBoolean member type.
        /// </summary>
        void TestAttrSelectBool()
        {
            STEPAttribute nominalValueAttr = m_stp.Instnaces.CreateInstance("IfcPropertySingleValue")
                .Attributes.AttributeAsSelect("NominalValue");
            STEPAttributeSelect nominalValueAttrSelect = (STEPAttributeSelect)(nominalValueAttr);

            nominalValueAttrSelect.SetValueAsBool("IfcBoolean", true);

            string instName = "";
            bool val = false;
            {
                nominalValueAttrSelect.GetValueAsBool(ref instName, ref val);

                nominalValueAttrSelect.SetValueAsBool("IfcBoolean", false);
                nominalValueAttrSelect.GetValueAsBool(ref instName, ref val);
            }
        }
        /// <summary>
        /// String select member through IfcLabel, "ABC" and then "DEF"; instName and val start
        /// empty and are filled by the getter.
        /// </summary>
        void TestAttrSelectStr()
        {
            STEPAttribute nominalValueAttr = m_stp.Instnaces.CreateInstance("IfcPropertySingleValue")
                .Attributes.AttributeAsSelect("NominalValue");
            STEPAttributeSelect nominalValueAttrSelect = (STEPAttributeSelect)(nominalValueAttr);

            nominalValueAttrSelect.SetValueAsStr("IfcLabel", "ABC");

            string instName = "";
            string val = "";
            {
                nominalValueAttrSelect.GetValueAsStr(ref instName, ref val);

                nominalValueAttrSelect.SetValueAsStr("IfcLabel", "DEF");
                nominalValueAttrSelect.GetValueAsStr(ref instName, ref val);
            }
        }
        /// <summary>
        /// Returns immediately, so calling it from TestAttrSelect has no effect on the document.
        /// </summary>
        void TestAttrSelectEnum()
        {
            //スーパータイプの属性にスーパータイプ未対応のENUMを
            //SETするテストができない。
            //このテストを実施するには、専用のスキーマを追加する必要がある。
            return;
        }
        /// <summary>
        /// Creates an IfcAxis2Placement3D and stores it in the RelativePlacement select of a new
        /// IfcLocalPlacement through SetValueAsInst, then reads it back with GetValueAsInst into a
        /// ref variable that starts null. The NominalValue lookup at the top only creates an
        /// instance and is not used further.
        /// </summary>
        void TestAttrSelectInst()
        {
            STEPAttribute nominalValueAttr = m_stp.Instnaces.CreateInstance("IfcPropertySingleValue")
                .Attributes.AttributeAsSelect("NominalValue");
            STEPInstance instA = m_stp.Instnaces.CreateInstance("IfcAxis2Placement3D");
            int idA = instA.Id;

            {
                STEPInstance inst = m_stp.Instnaces.CreateInstance("IfcLocalPlacement");
                // AttributeAsSelect already returns STEPAttributeSelect here, so no cast is
                // needed, unlike the tests above that stored the result as STEPAttribute.
                STEPAttributeSelect placementAttrSelect = inst.Attributes.AttributeAsSelect("RelativePlacement");
                placementAttrSelect.SetValueAsInst(instA);
                STEPInstance placement = null;
                placementAttrSelect.GetValueAsInst(ref placement);
                // Reading placement.Id throws a NullReferenceException if GetValueAsInst left the
                // ref null, so this line acts as an implicit check that an instance came back.
                int idP = placement.Id;
            }
        }
        /// <summary>
        /// Returns immediately, so no binary select case runs.
        /// </summary>
        void TestAttrSelectBinary()
        {
            //スーパータイプの属性にスーパータイプ未対応のBINARYを
            //SETするテストができない。
            //このテストを実施するには、専用のスキーマを追加する必要がある。
            return;
        }
        /// <summary>
        /// Aggregate-valued select member: upperboundvalue receives a list of two ints under the
        /// member type name given next, and GetValueAsIntAggrs returns the type name and a new list
        /// through ref parameters.
        /// </summary>
        void TestAttrSelectAggrInt()
        {
            STEPAttribute attAttr = m_stp.Instnaces.CreateInstance("IfcPropertyBoundedValue")
                .Attributes.AttributeAsSelect("upperboundvalue");

            STEPAttributeSelect attAttrSelect = (STEPAttributeSelect)(attAttr);

            //STEPのUTILで定義しているIntなのでこのようになっている。
            string srcTypeName = "ifccompoundplaneanglemeasure";
            List<int> srcValues = new List<int>();
            srcValues.Add(1);
            srcValues.Add(2);
            // The whole List<int> is passed at once; the setter takes the member type name with
            // the full list rather than single elements.
            attAttrSelect.SetValueAsIntAggrs(srcTypeName, srcValues);

            string retTypeName = "";
            List<int> retValues = null;
            // retValues starts as null and is replaced by the getter; the returned name and list
            // are not compared afterwards.
            attAttrSelect.GetValueAsIntAggrs(ref retTypeName, ref retValues);
        }
        /// <summary>
        /// Real counterpart of the aggregate select test, writing the list 1.1 and 2.2 through
        /// SetValueAsRealAggrs and reading it back into a null-initialised list.
        /// </summary>
        void TestAttrSelectAggrReal()
        {
            STEPAttribute attAttr = m_stp.Instnaces.CreateInstance("IfcPropertyBoundedValue")
                .Attributes.AttributeAsSelect("upperboundvalue");

            STEPAttributeSelect attAttrSelect = (STEPAttributeSelect)(attAttr);

            //STEPのUTILで定義しているRealなのでこのようになっている。
            string srcTypeName = "ifccomplexnumber";
            List<double> srcValues = new List<double>();
            srcValues.Add(1.1);
            srcValues.Add(2.2);
            attAttrSelect.SetValueAsRealAggrs(srcTypeName, srcValues);

            string retTypeName = "";
            List<double> retValues = null;
            // As in the int case, the returned name and list are read but not compared.
            attAttrSelect.GetValueAsRealAggrs(ref retTypeName, ref retValues);
        }
        /// <summary>
        /// Returns immediately; no logical aggregate select case runs.
        /// </summary>
        void TestAttrSelectAggrLogical()
        {
            //IFC1.0で、適切なしょうがないのでテストしない。
            return;
        }
        /// <summary>
        /// Returns immediately; no boolean aggregate select case runs.
        /// </summary>
        void TestAttrSelectAggrBool()
        {
            //IFC1.0で、適切なしょうがないのでテストしない。
            return;
        }
        /// <summary>
        /// Returns immediately; no string aggregate select case runs.
        /// </summary>
        void TestAttrSelectAggrStr()
        {
            //IFC1.0で、適切なしょうがないのでテストしない。
            return;
        }
        /// <summary>
        /// Returns immediately; no enum aggregate select case runs.
        /// </summary>
        void TestAttrSelectAggrEnum()
        {
            //適切なテスト項目がない。
            return;
        }
        /// <summary>
        /// Returns immediately; no instance aggregate select case runs.
        /// </summary>
        void TestAttrSelectAggrInst()
        {
            //IFC1.0で、適切なしょうがないのでテストしない。
            return;
        }
        /// <summary>
        /// Returns immediately; no binary aggregate select case runs.
        /// </summary>
        void TestAttrSelectAggrBinary()
        {
            //適切なテスト項目がない。
            return;
        }
        /// <summary>
        /// Runs the eight aggregate select cases in a fixed order; only the int and real cases do
        /// any work.
        /// </summary>
        void TestAttrSelectAggrs()
        {
            TestAttrSelectAggrInt();
            TestAttrSelectAggrReal();
            TestAttrSelectAggrLogical();
            TestAttrSelectAggrBool();
            TestAttrSelectAggrStr();
            TestAttrSelectAggrEnum();
            TestAttrSelectAggrInst();
            TestAttrSelectAggrBinary();
        }
        /// <summary>
        /// Scalar select cases run first, then the aggregate ones; each case creates its own
        /// instances in m_stp instead of reusing earlier ones, so the cases do not depend on one
        /// another's values.
        /// </summary>
        void TestAttrSelect()
        {
            TestAttrSelectCommon();
            TestAttrSelectInt();
            TestAttrSelectReal();
            TestAttrSelectLogical();
            TestAttrSelectBool();
            TestAttrSelectStr();
            TestAttrSelectEnum();
            TestAttrSelectInst();
            TestAttrSelectBinary();

            TestAttrSelectAggrs();
        }

        /// <summary>
        /// Writes 23 and then 25 to confirm that the last write wins, then checks the descriptor
        /// and the name. The attribute name reads back in lower case, "lastmodifieddate", although
        /// it was requested as LastModifiedDate.
        /// </summary>
        void TestAttrInt()
        {
            STEPInstance inst = m_stp.Instnaces.CreateInstance("IfcOwnerHistory");
            STEPAttributeInt att = inst.Attributes.AttributeAsInt("LastModifiedDate");

            att.Value = 23;
            att.Value = 25;

            ASSERT2(att.Value == 25, "");
            ASSERT2(att.AttrDesc != null, "");
            ASSERT2(att.AttrDesc.TypeName == "Ifctimestamp", "");
            // TypeString gives the defining type in the form "TYPE name = base", here the integer
            // timestamp type.
            ASSERT2(att.AttrDesc.TypeString == "TYPE Ifctimestamp = Integer", "");
            ASSERT2(att.Name == "lastmodifieddate", "");
            {
                bool exceptionThrown = false;
                try
                {
                    // Requesting the same attribute through the wrong typed accessor must throw,
                    // so AttributeAsStr checks the declared type of the attribute instead of
                    // converting the value.
                    inst.Attributes.AttributeAsStr("LastModifiedDate");
                }
                catch (Exception e)
                {
                    exceptionThrown = true;
                }
                Diagnostics._ASSERT(exceptionThrown);
            }
        }
        /// <summary>
        /// Real attribute on IfcVector.Magnitude: 1.123 is compared through CommonUnitTest._Equal,
        /// and the descriptor must name the length measure type with a Real base.
        /// </summary>
        void TestAttrReal()
        {
            STEPInstance vector = m_stp.Instnaces.CreateInstance("IfcVector");
            STEPAttributeReal att = vector.Attributes.AttributeAsReal("Magnitude");
            att.Value = 1.123;

            ASSERT2(CommonUnitTest._Equal(att.Value,1.123), "");
            ASSERT2(att.AttrDesc != null, "");
            ASSERT2(att.AttrDesc.TypeName == "Ifclengthmeasure", "");
            ASSERT2(att.AttrDesc.TypeString == "TYPE Ifclengthmeasure = Real", "");
            ASSERT2(att.Name == "magnitude", "");
            {
                bool exceptionThrown = false;
                try
                {
                    // Asking for the real attribute as a string must throw, as in the integer
                    // test.
                    vector.Attributes.AttributeAsStr("Magnitude");
                }
                catch (Exception e)
                {
                    exceptionThrown = true;
                }
                Diagnostics._ASSERT(exceptionThrown);
            }
        }
        /// <summary>
        /// String attribute on IfcPerson.FamilyName round-trips its text, and its descriptor must
        /// read as the label type with a String base; the name again reads back in lower case.
        /// </summary>
        void TestAttrStr()
        {
            STEPInstance inst = m_stp.Instnaces.CreateInstance("IfcPerson");
            STEPAttributeStr att = inst.Attributes.AttributeAsStr("FamilyName");

            att.Value = "FamilyGuy";

            ASSERT2(att.Value == "FamilyGuy", "");
            ASSERT2(att.AttrDesc.TypeName == "Ifclabel", "");
            ASSERT2(att.AttrDesc.TypeString == "TYPE Ifclabel = String", "");
            ASSERT2(att.Name == "familyname", "");
            {
                bool exceptionThrown = false;
                try
                {
                    // Asking for a string attribute as an integer must throw.
                    inst.Attributes.AttributeAsInt("FamilyName");
                }
                catch (Exception e)
                {
                    exceptionThrown = true;
                }
                Diagnostics._ASSERT(exceptionThrown);
            }
        }
        /// <summary>
        /// Enum attribute on IfcActorRole.Role. The spelling of one member in the TypeString
        /// differs between the schemas, comissioningengineer in IFC2X3 and commissioningengineer in
        /// IFC4, so the expected string is chosen by m_stp.Schema.
        /// </summary>
        void TestAttrEnum()
        {
            STEPInstance actorRole = m_stp.Instnaces.CreateInstance("IfcActorRole");
            STEPAttributeEnum att = actorRole.Attributes.AttributeAsEnum("Role");

            // Enums and the TypeString are read into locals only to exercise the getters; they are
            // not compared here.
            List<string> en = att.Enums;
            string a = att.AttrDesc.TypeString;


            ASSERT2(att.AttrDesc.TypeName == "Ifcroleenum", "");
            if (m_stp.Schema == SCHEMA.SCHEMA_IFC2X3)
            {
                ASSERT2(att.AttrDesc.TypeString ==
                    "Enumeration: TYPE Ifcroleenum = ENUMERATION of (supplier, manufacturer, contractor, subcontractor, architect, structuralengineer, costengineer, client, buildingowner, buildingoperator, mechanicalengineer, electricalengineer, projectmanager, facilitiesmanager, civilengineer, comissioningengineer, engineer, owner, consultant, constructionmanager, fieldconstructionmanager, reseller, userdefined)", "");
            }
            else
            {
                ASSERT2(att.AttrDesc.TypeString ==
                    "Enumeration: TYPE Ifcroleenum = ENUMERATION of (supplier, manufacturer, contractor, subcontractor, architect, structuralengineer, costengineer, client, buildingowner, buildingoperator, mechanicalengineer, electricalengineer, projectmanager, facilitiesmanager, civilengineer, commissioningengineer, engineer, owner, consultant, constructionmanager, fieldconstructionmanager, reseller, userdefined)", "");
            }
            ASSERT2(att.Name == "role", "");
            {
                //ラウンドトリップで動作チェック
                string setValue = "ENGINEER";
                // SetValue takes the upper-case "ENGINEER" while the TypeString lists members in
                // lower case, and Values returns a one-element list holding "ENGINEER", so the
                // setter accepts that casing and the getter returns the same text.
                att.SetValue(setValue);
                List<string> retValues = att.Values;
                ASSERT2(retValues.Count == 1, "");
                ASSERT2(retValues[0] == "ENGINEER", "");
            }

            {
                bool exceptionThrown = false;
                try
                {
                    // An enum attribute requested as an integer must throw.
                    actorRole.Attributes.AttributeAsInt("Role");
                }
                catch (Exception e)
                {
                    exceptionThrown = true;
                }
                Diagnostics._ASSERT(exceptionThrown);
            }
        }
        /// <summary>
        /// Instance attribute IfcTrimmedCurve.BasisCurve. Its declared entity, read through
        /// att.Entity, is IfcCurve, yet an IfcCircle instance is accepted and Value returns it with
        /// its own EntName, so assignment allows subtypes of the declared entity.
        /// </summary>
        void TestAttrInst()
        {
            STEPInstance trimmedCurve = m_stp.Instnaces.CreateInstance("IfcTrimmedCurve");
            STEPInstance circle = m_stp.Instnaces.CreateInstance("IfcCircle");
            STEPAttributeInst att = trimmedCurve.Attributes.AttributeAsInst("BasisCurve");

            att.Value = circle;

            ASSERT2(att.Value.EntName == "IfcCircle", "");
            string e = att.Entity.Name;
            string t = att.Entity.TypeString;
            ASSERT2(e == "IfcCurve", "");
            // The declared entity's TypeString has the form "Entity: " followed by the name in
            // capitalised form, while Entity.Name keeps the casing IfcCurve.
            ASSERT2(t == "Entity: Ifccurve", "");
            ASSERT2(att.Name == "basiscurve", "");

            {
                //null値代入時はNULLが返ることの確認
                att.Value = null;
                ASSERT2(att.Value == null, "");
            }
            {
                //STEPInstanceのIsDeletedプロパティの動作確認
                STEPInstance instTmp = m_stp.Instnaces.CreateInstance("IfcCircle");
                ASSERT2(!instTmp.IsDeleted, "");
                // DeleteInstance sets IsDeleted on the same wrapper object that instTmp still
                // holds, so code keeping a reference can detect that the instance was removed.
                m_stp.Instnaces.DeleteInstance(instTmp);
                ASSERT2(instTmp.IsDeleted, "");
            }
            {
                bool exceptionThrown = false;
                try
                {
                    // An instance attribute requested as an integer must throw.
                    trimmedCurve.Attributes.AttributeAsInt("BasisCurve");
                }
                catch (Exception)
                {
                    exceptionThrown = true;
                }
                Diagnostics._ASSERT(exceptionThrown);
            }
        }
        /// <summary>
        /// LOGICAL attribute on a new IfcCompositeCurve: SelfIntersect starts unset, so IsNull is
        /// true, and each of the four LOGICAL values, including LOGICAL_NULL, then round-trips.
        /// </summary>
        void TestAttrLogical()
        {
            STEPInstance inst = m_stp.Instnaces.CreateInstance("IfcCompositeCurve");
            STEPAttributeLogical att = inst.Attributes.AttributeAsLogical("SelfIntersect");

            string n = att.AttrDesc.TypeName;
            string t = att.AttrDesc.TypeString;


            // TypeName is the bare "LOGICAL", and the TypeString lists the three values F, T and
            // U.
            ASSERT2(n == "LOGICAL", "");
            ASSERT2(t == "Logical: F, T, U", "");
            ASSERT2(att.Name == "selfintersect", "");
            ASSERT2(att.IsNull, "");

            att.Value = LOGICAL.LOGICAL_TRUE;
            ASSERT2(att.Value == LOGICAL.LOGICAL_TRUE, "");
            att.Value = LOGICAL.LOGICAL_FALSE;
            ASSERT2(att.Value == LOGICAL.LOGICAL_FALSE, "");
            att.Value = LOGICAL.LOGICAL_UNKNOWN;
            ASSERT2(att.Value == LOGICAL.LOGICAL_UNKNOWN, "");
            att.Value = LOGICAL.LOGICAL_NULL;
            ASSERT2(att.Value == LOGICAL.LOGICAL_NULL, "");

            // Even though LOGICAL_NULL was the last value written, IsNull is false here, so
            // storing LOGICAL_NULL is not the same as the attribute being unset.
            ASSERT2(!att.IsNull, "");
            {
                bool exceptionThrown = false;
                try
                {
                    inst.Attributes.AttributeAsInt("SelfIntersect");
                }
                catch (Exception e)
                {
                    exceptionThrown = true;
                }
                Diagnostics._ASSERT(exceptionThrown);
            }
        }
        /// <summary>
        /// Boolean attribute IfcTrimmedCurve.SenseAgreement starts unset; TypeName is the bare
        /// "BOOLEAN" with TypeString "Boolean: F, T", and after writing false and then true IsNull
        /// becomes false.
        /// </summary>
        void TestAttrBool()
        {
            STEPInstance inst = m_stp.Instnaces.CreateInstance("IfcTrimmedCurve");
            STEPAttributeBool att = inst.Attributes.AttributeAsBool("SenseAgreement");

            string n = att.AttrDesc.TypeName;
            string t = att.AttrDesc.TypeString;


            ASSERT2(n == "BOOLEAN", "");
            ASSERT2(t == "Boolean: F, T", "");
            ASSERT2(att.Name == "senseagreement", "");
            ASSERT2(att.IsNull, "");

            att.Value = false;
            ASSERT2(att.Value == false, "");
            att.Value = true;
            ASSERT2(att.Value == true, "");

            ASSERT2(!att.IsNull, "");
            {
                bool exceptionThrown = false;
                try
                {
                    inst.Attributes.AttributeAsInt("SenseAgreement");
                }
                catch (Exception e)
                {
                    exceptionThrown = true;
                }
                Diagnostics._ASSERT(exceptionThrown);
            }
        }
        /// <summary>
        /// Empty, so no binary attribute case is exercised.
        /// </summary>
        void TestAttrBinary()
        {
        }

        /// <summary>
        /// reflatitude is declared, per the TypeString checked below, as a LIST [3:4] of integers,
        /// so three boxed ints are supplied; Values returns a List&lt;object&gt; whose items are
        /// unboxed back to int for comparison.
        /// </summary>
        void TestAttrAggrsInt()
        {
            STEPInstance site = m_stp.Instnaces.CreateInstance("IfcSite");
            STEPAttributeAggregate att = site.Attributes.AttributeAsAggregate("reflatitude");

            List<object> values = new List<object>();
            values.Add(1);
            values.Add(2);
            values.Add(3);

            // Values is assigned as a whole list, and the read that follows returns the stored
            // elements in their original order.
            att.Values = values;
            List<object> index = att.Values;

            ASSERT2(CommonUnitTest._Equal((int)(index[0]), 1), "");
            ASSERT2(CommonUnitTest._Equal((int)(index[1]), 2), "");
            ASSERT2(CommonUnitTest._Equal((int)(index[2]), 3), "");
            ASSERT2(att.AttrDesc != null, "");
            // For this aggregate TypeName carries the defined type name, while the other aggregate
            // tests below expect an empty TypeName.
            ASSERT2(att.AttrDesc.TypeName == "Ifccompoundplaneanglemeasure", "");
            ASSERT2(att.AttrDesc.TypeString == "LIST [3:4] OF INTEGER -- Integer", "");

            {
                bool exceptionThrown = false;
                try
                {
                    //違う型で処理しようとすれば
                    //フラグが建つことの確認
                    site.Attributes.AttributeAsInt("reflatitude");
                }
                catch (Exception e)
                {
                    exceptionThrown = true;
                }
                Diagnostics._ASSERT(exceptionThrown);
            }
        }
        /// <summary>
        /// IfcCartesianPoint.Coordinates is a LIST [1:3] of length measures; TypeName is empty
        /// here, and the element type appears only inside TypeString after the "--" separator.
        /// </summary>
        void TestAttrAggrsReal()
        {
            STEPInstance pt = m_stp.Instnaces.CreateInstance("IfcCartesianPoint");
            STEPAttributeAggregate att = pt.Attributes.AttributeAsAggregate("Coordinates");

            List<object> values = new List<object>();
            values.Add(1.1);
            values.Add(2.2);
            values.Add(3.3);

            att.Values = values;
            List<object> retValues = att.Values;

            // Items are unboxed to double and compared with _Equal in index order, so the stored
            // order must match the order supplied.
            ASSERT2(CommonUnitTest._Equal((double)(retValues[0]), 1.1), "");
            ASSERT2(CommonUnitTest._Equal((double)(retValues[1]), 2.2), "");
            ASSERT2(CommonUnitTest._Equal((double)(retValues[2]), 3.3), "");

            ASSERT2(att.AttrDesc != null, "");
            string n = att.AttrDesc.TypeName;
            string t = att.AttrDesc.TypeString;
            ASSERT2(n == "", "");
            ASSERT2(t == "LIST [1:3] OF ifclengthmeasure -- TYPE Ifclengthmeasure = Real", "");

            {
                bool exceptionThrown = false;
                try
                {
                    //違う型で処理しようとすれば
                    //フラグが建つことの確認
                    pt.Attributes.AttributeAsInt("Coordinates");
                }
                catch (Exception e)
                {
                    exceptionThrown = true;
                }
                Diagnostics._ASSERT(exceptionThrown);
            }
        }
        /// <summary>
        /// For aggregates whose elements are of a SELECT type, each element is a KeyValuePair whose
        /// Key names the chosen member type and whose Value holds the data. The branch uses
        /// IfcTextureCoordinateGenerator.parameter for IFC2X3 and
        /// IfcPropertyEnumeratedValue.enumerationvalues otherwise.
        /// </summary>
        void TestAttrAggrsLogical()
        {
            if (m_stp.Schema == SCHEMA.SCHEMA_IFC2X3)
            {
                STEPInstance tctreeIf = m_stp.Instnaces.CreateInstance("IfcTextureCoordinateGenerator");
                STEPAttributeAggregate att = tctreeIf.Attributes.AttributeAsAggregate("parameter");

                List<object> values = new List<object>();
                // LOGICAL_NULL is included as a fourth element, so a list may contain the null
                // logical as an ordinary value.
                values.Add(new KeyValuePair<string, LOGICAL>("Ifclogical", LOGICAL.LOGICAL_FALSE));
                values.Add(new KeyValuePair<string, LOGICAL>("Ifclogical", LOGICAL.LOGICAL_TRUE));
                values.Add(new KeyValuePair<string, LOGICAL>("Ifclogical", LOGICAL.LOGICAL_UNKNOWN));
                values.Add(new KeyValuePair<string, LOGICAL>("Ifclogical", LOGICAL.LOGICAL_NULL));

                att.Values = values;
                List<object> retValues = att.Values;
                // Each item must unbox to exactly KeyValuePair<string, LOGICAL>; an item stored as
                // any other KeyValuePair type would make this cast throw an InvalidCastException.
                string typeStr1 = ((KeyValuePair<string, LOGICAL>)(retValues[0])).Key;
                LOGICAL val1 = ((KeyValuePair<string, LOGICAL>)(retValues[0])).Value;
                string typeStr2 = ((KeyValuePair<string, LOGICAL>)(retValues[1])).Key;
                LOGICAL val2 = ((KeyValuePair<string, LOGICAL>)(retValues[1])).Value;
                string typeStr3 = ((KeyValuePair<string, LOGICAL>)(retValues[2])).Key;
                LOGICAL val3 = ((KeyValuePair<string, LOGICAL>)(retValues[2])).Value;
                string typeStr4 = ((KeyValuePair<string, LOGICAL>)(retValues[3])).Key;
                LOGICAL val4 = ((KeyValuePair<string, LOGICAL>)(retValues[3])).Value;

                // Keys are compared after ToLower on both sides, so for example "IFCLOGICAL" and
                // "Ifclogical" both become "ifclogical" and match.
                ASSERT2(typeStr1.ToLower() == "Ifclogical".ToLower(), "");
                ASSERT2(val1 == LOGICAL.LOGICAL_FALSE, "");
                ASSERT2(typeStr2.ToLower() == "Ifclogical".ToLower(), "");
                ASSERT2(val2 == LOGICAL.LOGICAL_TRUE, "");
                ASSERT2(typeStr3.ToLower() == "Ifclogical".ToLower(), "");
                ASSERT2(val3 == LOGICAL.LOGICAL_UNKNOWN, "");
                ASSERT2(typeStr4.ToLower() == "Ifclogical".ToLower(), "");
                ASSERT2(val4 == LOGICAL.LOGICAL_NULL, "");

                ASSERT2(att.AttrDesc != null, "");
                string n = att.AttrDesc.TypeName;
                string t = att.AttrDesc.TypeString;
                ASSERT2(n == "", "");
                // The element type's SELECT members are listed after the "--" in TypeString; the
                // list length is open-ended, written [1:?].
                ASSERT2(t == "LIST [1:?] OF ifcsimplevalue -- SELECT (Ifcinteger, Ifcreal, Ifcboolean, Ifcidentifier, Ifctext, Ifclabel, Ifclogical)", "");

                {
                    bool exceptionThrown = false;
                    try
                    {
                        //違う型で処理しようとすれば
                        //フラグが建つことの確認
                        tctreeIf.Attributes.AttributeAsInt("parameter");
                    }
                    catch (Exception e)
                    {
                        exceptionThrown = true;
                    }
                    Diagnostics._ASSERT(exceptionThrown);
                }
            }
            else
            {
                // Non-IFC2X3 branch, using the enumeration value list as the host aggregate with
                // the same four logical elements.
                STEPInstance enumPropHas = m_stp.Instnaces.CreateInstance("IfcPropertyEnumeratedValue");
                STEPAttributeAggregate att = enumPropHas.Attributes.AttributeAsAggregate("enumerationvalues");

                List<object> values = new List<object>();
                values.Add(new KeyValuePair<string, LOGICAL>("Ifclogical", LOGICAL.LOGICAL_FALSE));
                values.Add(new KeyValuePair<string, LOGICAL>("Ifclogical", LOGICAL.LOGICAL_TRUE));
                values.Add(new KeyValuePair<string, LOGICAL>("Ifclogical", LOGICAL.LOGICAL_UNKNOWN));
                values.Add(new KeyValuePair<string, LOGICAL>("Ifclogical", LOGICAL.LOGICAL_NULL));

                att.Values = values;
                List<object> retValues = att.Values;
                string typeStr1 = ((KeyValuePair<string, LOGICAL>)(retValues[0])).Key;
                LOGICAL val1 = ((KeyValuePair<string, LOGICAL>)(retValues[0])).Value;
                string typeStr2 = ((KeyValuePair<string, LOGICAL>)(retValues[1])).Key;
                LOGICAL val2 = ((KeyValuePair<string, LOGICAL>)(retValues[1])).Value;
                string typeStr3 = ((KeyValuePair<string, LOGICAL>)(retValues[2])).Key;
                LOGICAL val3 = ((KeyValuePair<string, LOGICAL>)(retValues[2])).Value;
                string typeStr4 = ((KeyValuePair<string, LOGICAL>)(retValues[3])).Key;
                LOGICAL val4 = ((KeyValuePair<string, LOGICAL>)(retValues[3])).Value;

                ASSERT2(typeStr1.ToLower() == "Ifclogical".ToLower(), "");
                ASSERT2(val1 == LOGICAL.LOGICAL_FALSE, "");
                ASSERT2(typeStr2.ToLower() == "Ifclogical".ToLower(), "");
                ASSERT2(val2 == LOGICAL.LOGICAL_TRUE, "");
                ASSERT2(typeStr3.ToLower() == "Ifclogical".ToLower(), "");
                ASSERT2(val3 == LOGICAL.LOGICAL_UNKNOWN, "");
                ASSERT2(typeStr4.ToLower() == "Ifclogical".ToLower(), "");
                ASSERT2(val4 == LOGICAL.LOGICAL_NULL, "");

                ASSERT2(att.AttrDesc != null, "");
                string n = att.AttrDesc.TypeName;
                string t = att.AttrDesc.TypeString;
                ASSERT2(n == "", "");
                // The expected member order here is the IFC4 order of the value select.
                ASSERT2(t == "LIST [1:?] OF ifcvalue -- SELECT (Ifcderivedmeasurevalue, Ifcmeasurevalue, Ifcsimplevalue)", "");

                {
                    bool exceptionThrown = false;
                    try
                    {
                        //違う型で処理しようとすれば
                        //フラグが建つことの確認
                        enumPropHas.Attributes.AttributeAsInt("enumerationvalues");
                    }
                    catch (Exception e)
                    {
                        exceptionThrown = true;
                    }
                    Diagnostics._ASSERT(exceptionThrown);
                }
            }
        }
        /// <summary>
        /// Same structure as the logical aggregate test with two boolean elements,
        /// KeyValuePair&lt;string, bool&gt; keyed by the boolean member type.
        /// </summary>
        void TestAttrAggrsBool()
        {
            if (m_stp.Schema == SCHEMA.SCHEMA_IFC2X3)
            {
                STEPInstance tctreeIf = m_stp.Instnaces.CreateInstance("IfcTextureCoordinateGenerator");
                STEPAttributeAggregate att = tctreeIf.Attributes.AttributeAsAggregate("parameter");

                List<object> values = new List<object>();
                values.Add(new KeyValuePair<string, bool>("Ifcboolean", false));
                values.Add(new KeyValuePair<string, bool>("Ifcboolean", true));

                att.Values = values;
                List<object> retValues = att.Values;
                // Items must unbox to exactly KeyValuePair<string, bool>; the keys are then
                // compared in lower case.
                string typeStr1 = ((KeyValuePair<string, bool>)(retValues[0])).Key;
                bool val1 = ((KeyValuePair<string, bool>)(retValues[0])).Value;
                string typeStr2 = ((KeyValuePair<string, bool>)(retValues[1])).Key;
                bool val2 = ((KeyValuePair<string, bool>)(retValues[1])).Value;

                ASSERT2(typeStr1.ToLower() == "Ifcboolean".ToLower(), "");
                ASSERT2(val1 == false, "");
                ASSERT2(typeStr2.ToLower() == "Ifcboolean".ToLower(), "");
                ASSERT2(val2 == true, "");

                ASSERT2(att.AttrDesc != null, "");
                string n = att.AttrDesc.TypeName;
                string t = att.AttrDesc.TypeString;
                ASSERT2(n == "", "");
                ASSERT2(t == "LIST [1:?] OF ifcsimplevalue -- SELECT (Ifcinteger, Ifcreal, Ifcboolean, Ifcidentifier, Ifctext, Ifclabel, Ifclogical)", "");

                {
                    bool exceptionThrown = false;
                    try
                    {
                        //違う型で処理しようとすれば
                        //フラグが建つことの確認
                        tctreeIf.Attributes.AttributeAsInt("parameter");
                    }
                    catch (Exception e)
                    {
                        exceptionThrown = true;
                    }
                    Diagnostics._ASSERT(exceptionThrown);
                }
            }
            else
            {
                // Non-IFC2X3 branch with the enumeration value list as the host aggregate.
                STEPInstance enumPropHas = m_stp.Instnaces.CreateInstance("IfcPropertyEnumeratedValue");
                STEPAttributeAggregate att = enumPropHas.Attributes.AttributeAsAggregate("enumerationvalues");

                List<object> values = new List<object>();
                values.Add(new KeyValuePair<string, bool>("Ifcboolean", false));
                values.Add(new KeyValuePair<string, bool>("Ifcboolean", true));

                att.Values = values;
                List<object> retValues = att.Values;
                string typeStr1 = ((KeyValuePair<string, bool>)(retValues[0])).Key;
                bool val1 = ((KeyValuePair<string, bool>)(retValues[0])).Value;
                string typeStr2 = ((KeyValuePair<string, bool>)(retValues[1])).Key;
                bool val2 = ((KeyValuePair<string, bool>)(retValues[1])).Value;

                ASSERT2(typeStr1.ToLower() == "Ifcboolean".ToLower(), "");
                ASSERT2(val1 == false, "");
                ASSERT2(typeStr2.ToLower() == "Ifcboolean".ToLower(), "");
                ASSERT2(val2 == true, "");

                ASSERT2(att.AttrDesc != null, "");
                string n = att.AttrDesc.TypeName;
                string t = att.AttrDesc.TypeString;
                ASSERT2(n == "", "");
                ASSERT2(t == "LIST [1:?] OF ifcvalue -- SELECT (Ifcderivedmeasurevalue, Ifcmeasurevalue, Ifcsimplevalue)", "");

                {
                    bool exceptionThrown = false;
                    try
                    {
                        //違う型で処理しようとすれば
                        //フラグが建つことの確認
                        enumPropHas.Attributes.AttributeAsInt("enumerationvalues");
                    }
                    catch (Exception e)
                    {
                        exceptionThrown = true;
                    }
                    Diagnostics._ASSERT(exceptionThrown);
                }
            }
        }
        /// <summary>
        /// A plain list of labels holds bare strings rather than KeyValuePairs, since its element
        /// type is a defined type and not a SELECT; the non-ASCII third entry checks that Unicode
        /// text survives the round trip.
        /// </summary>
        void TestAttrAggrsStr()
        {
            STEPInstance person = m_stp.Instnaces.CreateInstance("IfcPerson");
            //LIST OF label なので配列とする
            STEPAttributeAggregate aggr = person.Attributes.AttributeAsAggregate("MiddleNames");

            {
                // The strings are boxed into a List<object> one by one, because Values takes
                // List<object> and not List<string>.
                string[] srcValues = new string[] { "aaa", "bbb", "漢字" };
                List<object> src = new List<object>();
                foreach (string srcValue in srcValues)
                {
                    src.Add(srcValue);
                }
                aggr.Values = src;
                // Each aggr.Values read here goes back to the attribute; the list must hold
                // exactly the three strings written.
                ASSERT2(aggr.Values.Count == 3, "");
                string str1 = aggr.Values[0] as string;
                string str2 = aggr.Values[1] as string;
                string str3 = aggr.Values[2] as string;
                ASSERT2(str1 == "aaa", "");
                ASSERT2(str2 == "bbb", "");
                ASSERT2(str3 == "漢字", "");

                ASSERT2(aggr.AttrDesc != null, "");
                string n = aggr.AttrDesc.TypeName;
                string t = aggr.AttrDesc.TypeString;
                ASSERT2(n == "", "");
                ASSERT2(t == "LIST [1:?] OF ifclabel -- TYPE Ifclabel = String", "");

                {
                    bool exceptionThrown = false;
                    try
                    {
                        //違う型で処理しようとすれば
                        //フラグが建つことの確認
                        person.Attributes.AttributeAsInt("MiddleNames");
                    }
                    catch (Exception e)
                    {
                        exceptionThrown = true;
                    }
                    Diagnostics._ASSERT(exceptionThrown);
                }
            }
        }
        /// <summary>
        /// SELECT aggregate whose elements name an enum-like member: although written as "null",
        /// each element reads back as "NULL", so the stored value text is upper-cased. The two
        /// identical entries must both remain, so duplicates in this SET are not collapsed.
        /// </summary>
        void TestAttrAggrsEnum()
        {
            STEPInstance psa = m_stp.Instnaces.CreateInstance("IfcPresentationStyleAssignment");
            STEPAttributeAggregate att = psa.Attributes.AttributeAsAggregate("styles");

            List<object> values = new List<object>();
            values.Add(new KeyValuePair<string, string>("Ifcnullstyle", "null"));
            values.Add(new KeyValuePair<string, string>("Ifcnullstyle", "null"));

            att.Values = values;
            List<object> retValues = att.Values;
            string typeStr1 = ((KeyValuePair<string, string>)(retValues[0])).Key;
            string val1 = ((KeyValuePair<string, string>)(retValues[0])).Value;
            string typeStr2 = ((KeyValuePair<string, string>)(retValues[1])).Key;
            string val2 = ((KeyValuePair<string, string>)(retValues[1])).Value;

            ASSERT2(typeStr1.ToLower() == "Ifcnullstyle".ToLower(), "");
            // The value comparison is exact and case-sensitive, unlike the key comparisons done
            // through ToLower.
            ASSERT2(val1 == "NULL", "");
            ASSERT2(typeStr2.ToLower() == "Ifcnullstyle".ToLower(), "");
            ASSERT2(val2 == "NULL", "");

            ASSERT2(att.AttrDesc != null, "");
            string n = att.AttrDesc.TypeName;
            string t = att.AttrDesc.TypeString;
            ASSERT2(n == "", "");
            // The members of the presentation style select differ in count and order between the
            // schemas, hence the branch on m_stp.Schema.
            if (m_stp.Schema == SCHEMA.SCHEMA_IFC2X3)
            {
                ASSERT2(t == "SET [1:?] OF ifcpresentationstyleselect -- SELECT (Ifcnullstyle, Ifccurvestyle, Ifcsymbolstyle, Ifcfillareastyle, Ifctextstyle, Ifcsurfacestyle)", "");
            }
            else
            {
                ASSERT2(t == "SET [1:?] OF ifcpresentationstyleselect -- SELECT (Ifccurvestyle, Ifcfillareastyle, Ifcnullstyle, Ifcsurfacestyle, Ifctextstyle)", "");
            }
            {
                bool exceptionThrown = false;
                try
                {
                    //違う型で処理しようとすれば
                    //フラグが建つことの確認
                    psa.Attributes.AttributeAsInt("styles");
                }
                catch (Exception e)
                {
                    exceptionThrown = true;
                }
                Diagnostics._ASSERT(exceptionThrown);
            }
        }
        /// <summary>
        /// Reads the roles of the first IfcPerson in the template, where FindInstances(...)[0]
        /// throws if there is none, then fills the roles of a new IfcPerson with three new
        /// IfcActorRole instances, compares them by Id, and repeats the identical write to check
        /// that writing the same list again is accepted.
        /// </summary>
        void TestAttrAggrsInst()
        {
            STEPInstance person = m_stp.Instnaces.FindInstances("IfcPerson", true)[0];
            // personRoles is only read, exercising Values on an aggregate loaded from the template
            // file.
            List<object> personRoles = person.Attributes.AttributeAsAggregate("roles").Values;

            STEPAttributeAggregate att = m_stp.Instnaces.CreateInstance("IfcPerson").Attributes.AttributeAsAggregate("roles");

            STEPInstance inst1 = m_stp.Instnaces.CreateInstance("IfcActorRole");
            STEPInstance inst2 = m_stp.Instnaces.CreateInstance("IfcActorRole");
            STEPInstance inst3 = m_stp.Instnaces.CreateInstance("IfcActorRole");

            {
                //状態の変更を一度のコマンドで行う。
                //でないとUndoのテストで不都合が起こるため
                List<object> srcValues = new List<object>();
                srcValues.Add(inst1);
                srcValues.Add(inst2);
                srcValues.Add(inst3);
                att.Values = srcValues;
                List<object> retValues = att.Values;
                // Elements come back as objects that are cast to STEPInstance and matched by Id,
                // not by reference.
                ASSERT2(CommonUnitTest._Equal(((STEPInstance)(retValues[0])).Id, inst1.Id), "");
                ASSERT2(CommonUnitTest._Equal(((STEPInstance)(retValues[1])).Id, inst2.Id), "");
                ASSERT2(CommonUnitTest._Equal(((STEPInstance)(retValues[2])).Id, inst3.Id), "");

                ASSERT2(att.AttrDesc != null, "");
                string n = att.AttrDesc.TypeName;
                string t = att.AttrDesc.TypeString;
                ASSERT2(n == "", "");
                ASSERT2(t == "LIST [1:?] OF ifcactorrole -- Entity: Ifcactorrole", "");
            }
            {
                //状態の変更を一度のコマンドで行う。
                //でないとUndoのテストで不都合が起こるため
                List<object> srcValues = new List<object>();
                srcValues.Add(inst1);
                srcValues.Add(inst2);
                srcValues.Add(inst3);
                att.Values = srcValues;
                List<object> retValues = att.Values;
                ASSERT2(CommonUnitTest._Equal(((STEPInstance)(retValues[0])).Id, inst1.Id), "");
                ASSERT2(CommonUnitTest._Equal(((STEPInstance)(retValues[1])).Id, inst2.Id), "");
                ASSERT2(CommonUnitTest._Equal(((STEPInstance)(retValues[2])).Id, inst3.Id), "");

                ASSERT2(att.AttrDesc != null, "");
                string n = att.AttrDesc.TypeName;
                string t = att.AttrDesc.TypeString;
                ASSERT2(n == "", "");
                ASSERT2(t == "LIST [1:?] OF ifcactorrole -- Entity: Ifcactorrole", "");
            }
            {
                bool exceptionThrown = false;
                try
                {
                    //違う型で処理しようとすれば
                    //フラグが建つことの確認
                    person.Attributes.AttributeAsInt("roles");
                }
                catch (Exception e)
                {
                    exceptionThrown = true;
                }
                Diagnostics._ASSERT(exceptionThrown);
            }
        }
        /// <summary>
        /// Both branches are empty, so no binary aggregate case runs in either schema.
        /// </summary>
        void TestAttrAggrsBinary()
        {
            if (m_stp.Schema == SCHEMA.SCHEMA_IFC2X3)
            {
            }
            else
            {
                //バイナリで統一されていないスキーマがあった場合にここにコードを書く。IFC2.3ではBinaryの型が出現しない。
            }
        }
        /// <summary>
        /// Integer members in a SELECT aggregate: each element is a KeyValuePair&lt;string, int&gt;
        /// keyed by the integer member type, and the TypeString expected depends on the schema's
        /// member order.
        /// </summary>
        void TestAttrAggrsAsSelectInt()
        {
            STEPInstance enumPropHas = m_stp.Instnaces.CreateInstance("IfcPropertyEnumeratedValue");
            STEPAttributeAggregate att = enumPropHas.Attributes.AttributeAsAggregate("enumerationvalues");

            List<object> values = new List<object>();
            values.Add(new KeyValuePair<string, int>("Ifcinteger", 1));
            values.Add(new KeyValuePair<string, int>("Ifcinteger", 2));

            att.Values = values;
            List<object> retValues = att.Values;
            // Items must unbox to KeyValuePair<string, int>; the key comparison ignores case
            // through ToLower.
            string typeStr1 = ((KeyValuePair<string, int>)(retValues[0])).Key;
            int val1 = ((KeyValuePair<string, int>)(retValues[0])).Value;
            string typeStr2 = ((KeyValuePair<string, int>)(retValues[1])).Key;
            int val2 = ((KeyValuePair<string, int>)(retValues[1])).Value;

            ASSERT2(typeStr1.ToLower() == "Ifcinteger".ToLower(), "");
            ASSERT2(val1 == 1, "");
            ASSERT2(typeStr2.ToLower() == "Ifcinteger".ToLower(), "");
            ASSERT2(val2 == 2, "");

            ASSERT2(att.AttrDesc != null, "");
            string n = att.AttrDesc.TypeName;
            string t = att.AttrDesc.TypeString;
            ASSERT2(n == "", "");
            if (m_stp.Schema == SCHEMA.SCHEMA_IFC2X3)
            {
                ASSERT2(t == "LIST [1:?] OF ifcvalue -- SELECT (Ifcmeasurevalue, Ifcsimplevalue, Ifcderivedmeasurevalue)", "");
            }
            else
            {
                ASSERT2(t == "LIST [1:?] OF ifcvalue -- SELECT (Ifcderivedmeasurevalue, Ifcmeasurevalue, Ifcsimplevalue)", "");
            }
            {
                bool exceptionThrown = false;
                try
                {
                    //違う型で処理しようとすれば
                    //フラグが建つことの確認
                    enumPropHas.Attributes.AttributeAsInt("enumerationvalues");
                }
                catch (Exception e)
                {
                    exceptionThrown = true;
                }
                Diagnostics._ASSERT(exceptionThrown);
            }
        }
        /// <summary>
        /// Same four logical elements as TestAttrAggrsLogical, here always on the enumeration value
        /// list regardless of schema, with the value select's member order chosen by schema.
        /// </summary>
        void TestAttrAggrsAsSelectLogical()
        {
            STEPInstance enumPropHas = m_stp.Instnaces.CreateInstance("IfcPropertyEnumeratedValue");
            STEPAttributeAggregate att = enumPropHas.Attributes.AttributeAsAggregate("enumerationvalues");

            List<object> values = new List<object>();
            values.Add(new KeyValuePair<string, LOGICAL>("Ifclogical", LOGICAL.LOGICAL_FALSE));
            values.Add(new KeyValuePair<string, LOGICAL>("Ifclogical", LOGICAL.LOGICAL_TRUE));
            values.Add(new KeyValuePair<string, LOGICAL>("Ifclogical", LOGICAL.LOGICAL_UNKNOWN));
            values.Add(new KeyValuePair<string, LOGICAL>("Ifclogical", LOGICAL.LOGICAL_NULL));

            att.Values = values;
            List<object> retValues = att.Values;
            string typeStr1 = ((KeyValuePair<string, LOGICAL>)(retValues[0])).Key;
            LOGICAL val1 = ((KeyValuePair<string, LOGICAL>)(retValues[0])).Value;
            string typeStr2 = ((KeyValuePair<string, LOGICAL>)(retValues[1])).Key;
            LOGICAL val2 = ((KeyValuePair<string, LOGICAL>)(retValues[1])).Value;
            string typeStr3 = ((KeyValuePair<string, LOGICAL>)(retValues[2])).Key;
            LOGICAL val3 = ((KeyValuePair<string, LOGICAL>)(retValues[2])).Value;
            string typeStr4 = ((KeyValuePair<string, LOGICAL>)(retValues[3])).Key;
            LOGICAL val4 = ((KeyValuePair<string, LOGICAL>)(retValues[3])).Value;

            ASSERT2(typeStr1.ToLower() == "Ifclogical".ToLower(), "");
            ASSERT2(val1 == LOGICAL.LOGICAL_FALSE, "");
            ASSERT2(typeStr2.ToLower() == "Ifclogical".ToLower(), "");
            ASSERT2(val2 == LOGICAL.LOGICAL_TRUE, "");
            ASSERT2(typeStr3.ToLower() == "Ifclogical".ToLower(), "");
            ASSERT2(val3 == LOGICAL.LOGICAL_UNKNOWN, "");
            ASSERT2(typeStr4.ToLower() == "Ifclogical".ToLower(), "");
            ASSERT2(val4 == LOGICAL.LOGICAL_NULL, "");

            ASSERT2(att.AttrDesc != null, "");
            string n = att.AttrDesc.TypeName;
            string t = att.AttrDesc.TypeString;
            ASSERT2(n == "", "");
            if (m_stp.Schema == SCHEMA.SCHEMA_IFC2X3)
            {
                ASSERT2(t == "LIST [1:?] OF ifcvalue -- SELECT (Ifcmeasurevalue, Ifcsimplevalue, Ifcderivedmeasurevalue)", "");
            }
            else
            {
                ASSERT2(t == "LIST [1:?] OF ifcvalue -- SELECT (Ifcderivedmeasurevalue, Ifcmeasurevalue, Ifcsimplevalue)", "");
            }
            {
                bool exceptionThrown = false;
                try
                {
                    //違う型で処理しようとすれば
                    //フラグが建つことの確認
                    enumPropHas.Attributes.AttributeAsInt("enumerationvalues");
                }
                catch (Exception e)
                {
                    exceptionThrown = true;
                }
                Diagnostics._ASSERT(exceptionThrown);
            }
        }
        /// <summary>
        /// Trim1 is a SET [1:2] over the trimming select; the keys come back fully upper-cased as
        /// "IFCPARAMETERVALUE" and are compared exactly, unlike the ToLower comparisons elsewhere.
        /// </summary>
        void TestAttrAggrsAsSelectReal()
        {
            STEPInstance trimmedCurve = m_stp.Instnaces.CreateInstance("IfcTrimmedCurve");
            STEPAttributeAggregate att = trimmedCurve.Attributes.AttributeAsAggregate("Trim1");

            List<object> values = new List<object>();
            values.Add(new KeyValuePair<string, double>("IfcParameterValue", 1.1));
            values.Add(new KeyValuePair<string, double>("IfcParameterValue", 2.2));

            att.Values = values;
            List<object> retValues = att.Values;
            string typeStr1 = ((KeyValuePair<string, double>)(retValues[0])).Key;
            double val1 = ((KeyValuePair<string, double>)(retValues[0])).Value;
            string typeStr2 = ((KeyValuePair<string, double>)(retValues[1])).Key;
            double val2 = ((KeyValuePair<string, double>)(retValues[1])).Value;

            ASSERT2(typeStr1 == "IFCPARAMETERVALUE", "");
            // The doubles are compared with ==, so 1.1 and 2.2 must come back bit for bit.
            ASSERT2(val1 == 1.1, "");
            ASSERT2(typeStr2 == "IFCPARAMETERVALUE", "");
            ASSERT2(val2 == 2.2, "");

            ASSERT2(att.AttrDesc != null, "");
            string n = att.AttrDesc.TypeName;
            string t = att.AttrDesc.TypeString;
            ASSERT2(n == "", "");
            // Unlike most SELECT aggregates here, this TypeString has a fixed upper bound of 2 and
            // is the same for both schemas.
            ASSERT2(t == "SET [1:2] OF ifctrimmingselect -- SELECT (Ifccartesianpoint, Ifcparametervalue)", "");
            {
                bool exceptionThrown = false;
                try
                {
                    //違う型で処理しようとすれば
                    //フラグが建つことの確認
                    trimmedCurve.Attributes.AttributeAsInt("Trim1");
                }
                catch (Exception e)
                {
                    exceptionThrown = true;
                }
                Diagnostics._ASSERT(exceptionThrown);
            }
        }
        /// <summary>
        /// Boolean members in a SELECT aggregate, keyed by the boolean member type and compared in
        /// lower case.
        /// </summary>
        void TestAttrAggrsAsSelectBool()
        {
            STEPInstance enumPropHas = m_stp.Instnaces.CreateInstance("IfcPropertyEnumeratedValue");
            STEPAttributeAggregate att = enumPropHas.Attributes.AttributeAsAggregate("enumerationvalues");

            List<object> values = new List<object>();
            values.Add(new KeyValuePair<string, bool>("Ifcboolean", false));
            values.Add(new KeyValuePair<string, bool>("Ifcboolean", true));

            att.Values = values;
            List<object> retValues = att.Values;
            string typeStr1 = ((KeyValuePair<string, bool>)(retValues[0])).Key;
            bool val1 = ((KeyValuePair<string, bool>)(retValues[0])).Value;
            string typeStr2 = ((KeyValuePair<string, bool>)(retValues[1])).Key;
            bool val2 = ((KeyValuePair<string, bool>)(retValues[1])).Value;

            ASSERT2(typeStr1.ToLower() == "Ifcboolean".ToLower(), "");
            ASSERT2(val1 == false, "");
            ASSERT2(typeStr2.ToLower() == "Ifcboolean".ToLower(), "");
            ASSERT2(val2 == true, "");

            ASSERT2(att.AttrDesc != null, "");
            string n = att.AttrDesc.TypeName;
            string t = att.AttrDesc.TypeString;
            ASSERT2(n == "", "");
            if (m_stp.Schema == SCHEMA.SCHEMA_IFC2X3)
            {
                ASSERT2(t == "LIST [1:?] OF ifcvalue -- SELECT (Ifcmeasurevalue, Ifcsimplevalue, Ifcderivedmeasurevalue)", "");
            }
            else
            {
                ASSERT2(t == "LIST [1:?] OF ifcvalue -- SELECT (Ifcderivedmeasurevalue, Ifcmeasurevalue, Ifcsimplevalue)", "");
            }
            {
                bool exceptionThrown = false;
                try
                {
                    //違う型で処理しようとすれば
                    //フラグが建つことの確認
                    enumPropHas.Attributes.AttributeAsInt("enumerationvalues");
                }
                catch (Exception e)
                {
                    exceptionThrown = true;
                }
                Diagnostics._ASSERT(exceptionThrown);
            }
        }
        /// <summary>
        /// String members in a SELECT aggregate through the descriptive measure type: the values
        /// "AAA" and "BBB" must come back unchanged, while keys are compared in lower case.
        /// </summary>
        void TestAttrAggrsAsSelectStr()
        {
            STEPInstance enumPropHas = m_stp.Instnaces.CreateInstance("IfcPropertyEnumeratedValue");
            STEPAttributeAggregate att = enumPropHas.Attributes.AttributeAsAggregate("enumerationvalues");

            List<object> values = new List<object>();
            values.Add(new KeyValuePair<string, string>("Ifcdescriptivemeasure", "AAA"));
            values.Add(new KeyValuePair<string, string>("Ifcdescriptivemeasure", "BBB"));

            att.Values = values;
            List<object> retValues = att.Values;
            string typeStr1 = ((KeyValuePair<string, string>)(retValues[0])).Key;
            string val1 = ((KeyValuePair<string, string>)(retValues[0])).Value;
            string typeStr2 = ((KeyValuePair<string, string>)(retValues[1])).Key;
            string val2 = ((KeyValuePair<string, string>)(retValues[1])).Value;

            ASSERT2(typeStr1.ToLower() == "Ifcdescriptivemeasure".ToLower(), "");
            ASSERT2(val1 == "AAA", "");
            ASSERT2(typeStr2.ToLower() == "Ifcdescriptivemeasure".ToLower(), "");
            ASSERT2(val2 == "BBB", "");

            ASSERT2(att.AttrDesc != null, "");
            string n = att.AttrDesc.TypeName;
            string t = att.AttrDesc.TypeString;
            ASSERT2(n == "", "");
            if (m_stp.Schema == SCHEMA.SCHEMA_IFC2X3)
            {
                ASSERT2(t == "LIST [1:?] OF ifcvalue -- SELECT (Ifcmeasurevalue, Ifcsimplevalue, Ifcderivedmeasurevalue)", "");
            }
            else
            {
                ASSERT2(t == "LIST [1:?] OF ifcvalue -- SELECT (Ifcderivedmeasurevalue, Ifcmeasurevalue, Ifcsimplevalue)", "");
            }
            {
                bool exceptionThrown = false;
                try
                {
                    //違う型で処理しようとすれば
                    //フラグが建つことの確認
                    enumPropHas.Attributes.AttributeAsInt("enumerationvalues");
                }
                catch (Exception e)
                {
                    exceptionThrown = true;
                }
                Diagnostics._ASSERT(exceptionThrown);
            }
        }
        /// <summary>
        /// Same structure as TestAttrAggrsEnum but with the key written as "IfcNullStyle" and the
        /// attribute name "Styles"; the key must read back exactly as "IFCNULLSTYLE" and the value
        /// as "NULL".
        /// </summary>
        void TestAttrAggrsAsSelectEnum()
        {
            STEPInstance psa = m_stp.Instnaces.CreateInstance("IfcPresentationStyleAssignment");
            STEPAttributeAggregate att = psa.Attributes.AttributeAsAggregate("Styles");

            List<object> values = new List<object>();
            values.Add(new KeyValuePair<string, string>("IfcNullStyle", "NULL"));
            values.Add(new KeyValuePair<string, string>("IfcNullStyle", "NULL"));

            att.Values = values;
            List<object> retValues = att.Values;
            string typeStr1 = ((KeyValuePair<string, string>)(retValues[0])).Key;
            string val1 = ((KeyValuePair<string, string>)(retValues[0])).Value;
            string typeStr2 = ((KeyValuePair<string, string>)(retValues[1])).Key;
            string val2 = ((KeyValuePair<string, string>)(retValues[1])).Value;

            ASSERT2(typeStr1 == "IFCNULLSTYLE", "");
            ASSERT2(val1 == "NULL", "");
            ASSERT2(typeStr2 == "IFCNULLSTYLE", "");
            ASSERT2(val2 == "NULL", "");

            ASSERT2(att.AttrDesc != null, "");
            string n = att.AttrDesc.TypeName;
            string t = att.AttrDesc.TypeString;
            ASSERT2(n == "", "");
            if (m_stp.Schema == SCHEMA.SCHEMA_IFC2X3)
            {
                ASSERT2(t == "SET [1:?] OF ifcpresentationstyleselect -- SELECT (Ifcnullstyle, Ifccurvestyle, Ifcsymbolstyle, Ifcfillareastyle, Ifctextstyle, Ifcsurfacestyle)", "");
            }
            else
            {
                ASSERT2(t == "SET [1:?] OF ifcpresentationstyleselect -- SELECT (Ifccurvestyle, Ifcfillareastyle, Ifcnullstyle, Ifcsurfacestyle, Ifctextstyle)", "");
            }
            {
                bool exceptionThrown = false;
                try
                {
                    //違う型で処理しようとすれば
                    //フラグが建つことの確認
                    psa.Attributes.AttributeAsInt("Styles");
                }
                catch (Exception e)
                {
                    exceptionThrown = true;
                }
                Diagnostics._ASSERT(exceptionThrown);
            }
        }
        /// <summary>
        /// Instance members in a SELECT aggregate: each element pairs the member type name with the
        /// STEPInstance itself. Here the key reads back as "IfcSIUnit", in the casing it was given,
        /// and is compared exactly.
        /// </summary>
        void TestAttrAggrsAsSelectInst()
        {
            STEPInstance unit1 = m_stp.Instnaces.CreateInstance("IfcSIUnit");
            STEPInstance unit2 = m_stp.Instnaces.CreateInstance("IfcSIUnit");
            STEPInstance unitAssignment = m_stp.Instnaces.CreateInstance("IfcUnitAssignment");
            STEPAttributeAggregate att = unitAssignment.Attributes.AttributeAsAggregate("units");

            List<object> values = new List<object>();
            values.Add(new KeyValuePair<string, STEPInstance>("IfcSIUnit", unit1));
            values.Add(new KeyValuePair<string, STEPInstance>("IfcSIUnit", unit2));

            att.Values = values;
            List<object> retValues = att.Values;
            string typeStr1 = ((KeyValuePair<string, STEPInstance>)(retValues[0])).Key;
            STEPInstance val1 = ((KeyValuePair<string, STEPInstance>)(retValues[0])).Value;
            string typeStr2 = ((KeyValuePair<string, STEPInstance>)(retValues[1])).Key;
            STEPInstance val2 = ((KeyValuePair<string, STEPInstance>)(retValues[1])).Value;

            ASSERT2(typeStr1 == "IfcSIUnit", "");
            // The value is the instance, so its own EntName is checked instead of an Id.
            ASSERT2(val1.EntName == "IfcSIUnit", "");
            ASSERT2(typeStr2 == "IfcSIUnit", "");
            ASSERT2(val2.EntName == "IfcSIUnit", "");
            ASSERT2(att.AttrDesc != null, "");
            string n = att.AttrDesc.TypeName;
            string t = att.AttrDesc.TypeString;
            ASSERT2(n == "", "");
            if (m_stp.Schema == SCHEMA.SCHEMA_IFC2X3)
            {
                // The unit select lists its three members in a different order per schema.
                ASSERT2(t == "SET [1:?] OF ifcunit -- SELECT (Ifcderivedunit, Ifcnamedunit, Ifcmonetaryunit)", "");
            }
            else
            {
                ASSERT2(t == "SET [1:?] OF ifcunit -- SELECT (Ifcderivedunit, Ifcmonetaryunit, Ifcnamedunit)", "");
            }
            {
                bool exceptionThrown = false;
                try
                {
                    //違う型で処理しようとすれば
                    //フラグが建つことの確認
                    unitAssignment.Attributes.AttributeAsInt("units");
                }
                catch (Exception e)
                {
                    exceptionThrown = true;
                }
                Diagnostics._ASSERT(exceptionThrown);
            }
        }
        /// <summary>
        /// Empty, so no binary SELECT aggregate case runs.
        /// </summary>
        void TestAttrAggrsAsSelectBinary()
        {
        }
        /// <summary>
        /// Runs the SELECT-aggregate cases in a fixed order; each creates its own instances.
        /// </summary>
        void TestAttrAggrsSelect()
        {
            TestAttrAggrsAsSelectInt();
            TestAttrAggrsAsSelectLogical();
            TestAttrAggrsAsSelectReal();
            TestAttrAggrsAsSelectBool();
            TestAttrAggrsAsSelectStr();
            TestAttrAggrsAsSelectEnum();
            TestAttrAggrsAsSelectInst();
            TestAttrAggrsAsSelectBinary();
        }
        /// <summary>
        /// Plain aggregates run first and the SELECT-aggregate group last.
        /// </summary>
        void TestAttrAggrs()
        {
            TestAttrAggrsInt();
            TestAttrAggrsReal();
            TestAttrAggrsStr();
            TestAttrAggrsEnum();
            TestAttrAggrsInst();
            TestAttrAggrsLogical();
            TestAttrAggrsBool();
            TestAttrAggrsBinary();

            TestAttrAggrsSelect();
        }

        /// <summary>
        /// Exercises document lifecycle and traversal. It adds and closes a document, opens an IFC
        /// file below the DevRoot environment variable, switches the active document, saves a copy,
        /// vectorizes a column into the first 3D view, then walks every open document, printing
        /// header instances and visiting every attribute of every instance. It ends by closing all
        /// documents and calling m_app.Quit, so nothing can run after it in the same session.
        /// </summary>
        void TestMisc()
        {
            int cnt = m_app.Documents.Count;

            // The new document's schema and path are read only to exercise the getters; BcadPrompt
            // and SendCommand send text to the host's prompt and command line.
            BcadDocument adcDoc = m_app.Documents.Add();
            SCHEMA schema = adcDoc.StepDocument.Schema;
            string path = adcDoc.Path;
            adcDoc.Utility.BcadPrompt("TEST");
            adcDoc.SendCommand("?");

            // ActiveDocument is read right after Add, and its schema and path are read the same
            // way.
            BcadDocument docGet = m_app.ActiveDocument;
            schema = docGet.StepDocument.Schema;
            path = docGet.Path;

            cnt = m_app.Documents.Count;
            // Count is read before and after Close to exercise the document count; the values are
            // not compared.
            adcDoc.Close();//クローズ関数の動作確認
            cnt = m_app.Documents.Count;

            string valName;
            // Environment.GetEnvironmentVariable ignores case on Windows, so DevRoot here and
            // DEVROOT in ExecuteSub read the same variable; if it is unset the result is null and
            // the concatenated path starts at "\\Projects".
            string curDir = Environment.GetEnvironmentVariable("DevRoot");
            BcadDocument stpDoc = m_app.Documents.Open(curDir
                + "\\Projects\\Data\\IFC\\MesherIfcStepcodeTestData\\RC物件.ifc");//ドキュメントオープンの動作チェック
            schema = stpDoc.StepDocument.Schema;
            path = stpDoc.Path;
            stpDoc.StepDocument.Instnaces.FindInstances("IfcColumn", true);//インスタンスの取得動作のチェック

            // path_test is read before and after stpDoc.Activate() to exercise switching the
            // active document; SaveAs then writes the opened file to a path under C:\temp.
            m_app.Documents.Add();
            string path_test = m_app.ActiveDocument.Path;
            stpDoc.Activate();//アクティベートの作動チェック
            path_test = m_app.ActiveDocument.Path;
            stpDoc.SaveAs("C:\\temp\\a.ifc");

            // The entity name is passed in mixed case; columns1[0] throws if the file holds no
            // column.
            List<STEPInstance> columns1 = stpDoc.StepDocument.Instnaces.FindInstances("ifcColumn", true);
            // Views can hold views of several kinds; the loop keeps the first BcadView3D and
            // stops. If none is found, m_view3D keeps its earlier value and the Vectorize call
            // below depends on that.
            foreach (object view3d in stpDoc.Views)
            {
                if (view3d is BcadView3D)
                {
                    m_view3D = view3d as BcadView3D;

                    break;
                }
            }
            m_view3D.Vectorize(columns1[0]);//vectorizeの動作チェック

            // Walks every open document, including the ones added above, reading schema, columns,
            // instance count and entity count.
            foreach (BcadDocument doc in m_app.Documents)
            {
                STEPDocument stpDoc2 = doc.StepDocument;
                SCHEMA schema2 = stpDoc2.Schema;
                foreach (STEPInstance column in doc.StepDocument.Instnaces.FindInstances("ifcColumn", true))
                {
                    string name = column.DispName;
                }
                // The result of FindInstance(100) is discarded; the call only exercises lookup by
                // id.
                doc.StepDocument.Instnaces.FindInstance(100);

                STEPInstances instances2 = stpDoc2.Instnaces;
                int cnt2 = instances2.Count;

                STEPEntities ents2 = stpDoc2.Entities;
                int cnt3 = 0;
                // STEPEntities exposes no typed count here, so the entities are counted by
                // enumerating them.
                foreach (object ent in ents2)
                {
                    cnt3++;
                }

                // Creates and deletes an IfcBeam, then looks its id up again; the result of that
                // lookup is not checked.
                STEPInstance beam = stpDoc2.Instnaces.CreateInstance("IfcBeam");
                string ifcbeam = beam.Entity.Name;
                int instId = beam.Id;
                stpDoc2.Instnaces.DeleteInstance(beam);//デリートメソッドの動作チェック
                stpDoc2.Instnaces.FindInstance(instId);

                // HeaderInstnaces enumerates the file-header entries; each is printed with its
                // entity name and type string.
                foreach (STEPInstance hcInst in stpDoc2.HeaderInstnaces)
                {
                    STEPEntity ent = hcInst.Entity;

                    valName = ent.Name;
                    string valType = ent.TypeString;

                    string szStr = "Name=[" + ent.Name + "]TypeName=["
                        + valType + "]";
                    doc.Utility.BcadPrompt(szStr);
                }
                // Prints each instance's entity name and then visits all of its attributes.
                foreach (STEPInstance inst in instances2)
                {
                    string szStr = "InstantceName=[" + inst.EntName;

                    doc.Utility.BcadPrompt(szStr);
                    STEPEntity ent = inst.Entity;
                    valName = ent.Name;
                    STEPAttributes atts = inst.Attributes;

                    int attCnt = atts.Count;

                    // Each attribute is tried against every typed wrapper with as, which gives
                    // null for the wrappers it is not. The binary check runs separately before the
                    // if/else chain, so a binary attribute shows a message box; inside the chain
                    // the first matching branch wins.
                    foreach (object attItr in atts)
                    {
                        STEPAttributeBool attBool = attItr as STEPAttributeBool;
                        STEPAttributeInt attInt = attItr as STEPAttributeInt;
                        STEPAttributeReal attReal = attItr as STEPAttributeReal;
                        STEPAttributeStr attstr = attItr as STEPAttributeStr;
                        STEPAttributeEnum attenmu = attItr as STEPAttributeEnum;
                        STEPAttributeInst attinst = attItr as STEPAttributeInst;
                        STEPAttributeAggregate attAggrs = attItr as STEPAttributeAggregate;
                        STEPAttributeSelect attsel = attItr as STEPAttributeSelect;
                        STEPAttributeBinary attBin = attItr as STEPAttributeBinary;

                        if (attBin != null)
                        {
                            AcadLibCsUtil.UTIL.MessageBox("attrBin.Name=[" + attBin.Name.ToString() + "]");
                        }
                        if (attBool != null)
                        {
                            if (attBool.IsNull == false)
                            {
                            }
                        }
                        else if (attInt != null)
                        {
                            if (attInt.IsNull == false)
                            {
                            }
                        }
                        else if (attReal != null)
                        {
                            if (attReal.IsNull == false)
                            {
                            }
                        }
                        else if (attstr != null)
                        {
                            // For strings, both IsNull and a null Value are checked before the
                            // value is used.
                            if (attstr.IsNull == false
                                && attstr.Value != null)
                            {
                            }
                        }
                        else if (attenmu != null)
                        {
                            // Values is read twice and each list is null-checked before it is
                            // enumerated.
                            if (attenmu.IsNull == false)
                            {
                                List<string> enms = attenmu.Values;
                                if (enms != null)
                                {
                                    foreach (string enm in enms)
                                    {
                                    }
                                }
                                List<string> vals = attenmu.Values;
                                if (vals != null)
                                {
                                    foreach (string val in vals)
                                    {
                                    }
                                }
                            }
                        }
                        else if (attinst != null)
                        {
                            if (attinst.IsNull == false)
                            {
                                // IsNull being false is relied on to mean Value is non-null before
                                // DispName is read.
                                STEPInstance tmpInst = attinst.Value;
                                string str = tmpInst.DispName;

                                bool f0 = tmpInst.IsDerivedFrom("IfcLocalPlacement");
                                tmpInst.HasAttribute("Name");
                            }
                        }
                        else if (attsel != null)
                        {
                            if (attsel.IsNull == false)
                            {
                                // CurrentSelectType reports which member kind the select currently
                                // holds.
                                ATTRTYPE attType = attsel.CurrentSelectType;
                            }
                        }
                        else if (attBin != null)
                        {
                            if (attBin.IsNull == false)
                            {
                            }
                        }
                        else if (attAggrs != null)
                        {
                            if (attAggrs.IsNull == false)
                            {
                                // Aggregate elements are enumerated as plain objects without
                                // inspecting their type.
                                foreach (object data in attAggrs.Values)
                                {
                                }
                            }
                        }
                    }
                }
            }
            cnt = m_app.Documents.Count;

            // Close on the collection closes every open document; Quit then ends the application.
            m_app.Documents.Close();
            cnt = m_app.Documents.Count;
            m_app.Quit();
        }

        /// <summary>
        /// Overwrites the file, since append is false, with str using StreamWriter's default UTF-8
        /// encoding, and closes the writer afterwards.
        /// </summary>
        void WriteStr(string fileName, string str)
        {
            System.IO.StreamWriter writer = new System.IO.StreamWriter(fileName, false);
            writer.Write(str);
            writer.Close();
        }
        /// <summary>
        /// Splits on a whole delimiter string and keeps empty pieces, for example Split("a,,b",
        /// ",") gives "a", "", "b".
        /// </summary>
        public static string[] Split(string src, string delimiter)
        {
            return src.Split(new string[] { delimiter }, StringSplitOptions.None);
        }
        /// <summary>
        /// Expands a TypeString such as "SELECT (A, B, C)": it keeps the text between the first "("
        /// and the final character, splits it on commas, and for each member name found by
        /// FindTypeDesc appends its name, kind and type string indented by level tabs, recursing
        /// one level deeper when that member is itself a SELECT.
        /// </summary>
        string ParseSelectTypeString(string str, int level)
        {
            string rtnStr = "";
            int indexOfOpen = str.IndexOf("(");
            // For "SELECT (A, B)", of length 13, indexOfOpen is 7 and the substring starts at 8
            // with length 13 - 7 - 2 = 4, giving "A, B". The closing parenthesis must be the last
            // character; without any "(", IndexOf gives -1 and the whole string minus its last
            // character is used.
            str = str.Substring(indexOfOpen + 1, str.Length - indexOfOpen - 2);

            string[] tokens = str.Split(new string[] { "," }, StringSplitOptions.None);

            string tabStr = "";
            // Builds the indentation: level 3 gives three tab characters before every line of this
            // block.
            for (int i = 0; i < level; i++)
            {
                tabStr = tabStr + "\t";
            }

            foreach (string token in tokens)
            {
                // Trim removes the space that follows each comma, and names FindTypeDesc does not
                // know are skipped silently.
                STEPTypeDesc t = m_stp.TypeDescs.FindTypeDesc(token.Trim());
                if (t != null)
                {
                    rtnStr += tabStr + "---------------" + Environment.NewLine;
                    rtnStr += tabStr + t.TypeName + Environment.NewLine;
                    rtnStr += tabStr + t.Type.ToString() + Environment.NewLine;
                    rtnStr += tabStr + t.TypeString + Environment.NewLine;
                    // Recursion continues only while a member's TypeString contains "SELECT".
                    if (t.TypeString.IndexOf("SELECT") > -1)
                    {
                        rtnStr += ParseSelectTypeString(t.TypeString, level + 1);
                    }
                }
            }
            return rtnStr;
        }

        /// <summary>
        /// Creates one instance of every entity in the schema, skipping those CreateInstance
        /// rejects, and for each aggregate attribute writes its name, kind and type string,
        /// expanding a referenced TYPE or the members of a SELECT. The text goes to a
        /// schema-specific file under c:\temp, and nothing is written for schemas other than IFC2X3
        /// and IFC4.
        /// </summary>
        void PrintAggrTypes()
        {
            string csv = "";
            foreach (STEPEntity e in m_stp.Entities)
            {
                string entityName = e.Name;
                STEPInstance inst = null;
                try
                {
                    inst = m_stp.Instnaces.CreateInstance(entityName);
                }
                catch
                {
                    // The bare catch skips any entity that cannot be instantiated, without
                    // recording why.
                    continue;
                }
                csv += inst.EntName + Environment.NewLine;
                foreach (object attItr in inst.Attributes)
                {
                    // Only aggregate attributes are listed; every other kind is skipped.
                    STEPAttributeAggregate att = attItr as STEPAttributeAggregate;
                    if (att == null)
                    {
                        continue;
                    }
                    csv += "\t---------------" + Environment.NewLine;
                    csv += "\t" + att.Name + Environment.NewLine;
                    csv += "\t" + att.AttrDesc.Type.ToString() + Environment.NewLine;
                    csv += "\t" + att.AttrDesc.TypeString + Environment.NewLine;
                    if (att.AttrDesc.TypeString.IndexOf("TYPE") > -1)
                    {
                        // For "LIST [1:3] OF ifclengthmeasure -- TYPE Ifclengthmeasure = Real",
                        // the part after "TYPE" trims to "Ifclengthmeasure = Real", and the split
                        // on "=" below then leaves "Ifclengthmeasure".
                        string typeName = att.AttrDesc.TypeString.Split(new string[] { "TYPE" }, StringSplitOptions.None)[1].Trim();
                        typeName = typeName.Split(new string[] { "=" }, StringSplitOptions.None)[0].Trim();
                        STEPTypeDesc t = m_stp.TypeDescs.FindTypeDesc(typeName);
                        if (t != null)
                        {
                            csv += "\t\t---------------" + Environment.NewLine;
                            csv += "\t\t" + t.TypeName + Environment.NewLine;
                            csv += "\t\t" + t.Type.ToString() + Environment.NewLine;
                            csv += "\t\t" + t.TypeString + Environment.NewLine;
                        }
                    }
                    else if (att.AttrDesc.TypeString.IndexOf("SELECT") > -1)
                    {
                        //SET [1:?] OF ifcetc　とか
                        string typeName = att.AttrDesc.TypeString.Split(new string[] { "SELECT" }, StringSplitOptions.None)[1].Trim();
                        // For "... -- SELECT (Ifcinteger, Ifcreal)", the part after "SELECT" trims
                        // to "(Ifcinteger, Ifcreal)", and Substring(1, length - 2) removes the
                        // outer parentheses.
                        typeName = typeName.Substring(1, typeName.Length - 2);
                        string[] tokens = typeName.Split(new string[] { "," }, StringSplitOptions.None);
                        foreach (var token in tokens)
                        {
                            STEPTypeDesc t = m_stp.TypeDescs.FindTypeDesc(token.Trim());
                            if (t != null)
                            {
                                csv += "\t\t---------------" + Environment.NewLine;
                                csv += "\t\t" + t.TypeName + Environment.NewLine;
                                csv += "\t\t" + t.Type.ToString() + Environment.NewLine;
                                csv += "\t\t" + t.TypeString + Environment.NewLine;
                                if (t.TypeString.IndexOf("SELECT") > -1)
                                {
                                    // Nested selects are expanded by ParseSelectTypeString at
                                    // level 3, one tab deeper than the two-tab lines written here.
                                    csv += ParseSelectTypeString(t.TypeString, 3);
                                }
                            }
                        }
                    }
                }
            }
            // The output file name depends on the schema of m_stp.
            if (m_stp.Schema == SCHEMA.SCHEMA_IFC2X3)
            {
                WriteStr(@"c:\temp\IFC2X3_aggrType.txt", csv);
            }
            else if (m_stp.Schema == SCHEMA.SCHEMA_IFC4)
            {
                WriteStr(@"c:\temp\IFC4_aggrType.txt", csv);
            }
        }
        /// <summary>
        /// For every entity that can be instantiated, writes each attribute's descriptor when
        /// AttrDesc is non-null, and for instance-valued attributes also the declared entity's name
        /// and type string. The output goes to a schema-specific file under c:\temp.
        /// </summary>
        void PrintTypeOtherThanSelectAndAggr()
        {
            string csv = "";
            foreach (STEPEntity e in m_stp.Entities)
            {
                string entityName = e.Name;
                STEPInstance inst = null;
                try
                {
                    inst = m_stp.Instnaces.CreateInstance(entityName);
                }
                catch
                {
                    continue;
                }
                csv += inst.EntName + Environment.NewLine;
                foreach (STEPAttribute attItr in inst.Attributes)
                {
                    STEPAttrDesc att1 = attItr.AttrDesc;
                    STEPEntity att2 = null;
                    // Only STEPAttributeInst has a declared Entity, so att2 stays null for every
                    // other attribute kind.
                    STEPAttributeInst att3 = attItr as STEPAttributeInst;
                    if (att3 != null)
                    {
                        att2 = att3.Entity;
                    }
                    if (att1 != null)
                    {
                        csv += "\t---------------" + Environment.NewLine;
                        csv += "\t" + att1.TypeName + Environment.NewLine;
                        csv += "\t" + att1.Type.ToString() + Environment.NewLine;
                        csv += "\t" + att1.TypeString + Environment.NewLine;
                    }
                    if (att2 != null)
                    {
                        csv += "\t---------------" + Environment.NewLine;
                        csv += "\t" + att2.Name + Environment.NewLine;
                        csv += "\t" + att2.TypeString + Environment.NewLine;
                    }
                }
            }
            if (m_stp.Schema == SCHEMA.SCHEMA_IFC2X3)
            {
                WriteStr(@"c:\temp\IFC2X3_otherTypes.txt", csv);
            }
            else if (m_stp.Schema == SCHEMA.SCHEMA_IFC4)
            {
                WriteStr(@"c:\temp\IFC4_otherTypes.txt", csv);
            }
        }
        /// <summary>
        /// For each select attribute of each instantiable entity, writes its descriptor and the
        /// first half of its CanBe list, each entry as a lower-cased member name and its ATTRTYPE.
        /// </summary>
        void PrintSelectTypes()
        {
            string csv = "";
            foreach (STEPEntity e in m_stp.Entities)
            {
                string entityName = e.Name;
                STEPInstance inst = null;
                try
                {
                    inst = m_stp.Instnaces.CreateInstance(entityName);
                }
                catch
                {
                    continue;
                }
                csv += inst.EntName + Environment.NewLine;
                foreach (STEPAttribute attItr in inst.Attributes)
                {
                    STEPAttributeSelect att = attItr as STEPAttributeSelect;
                    if (att != null)
                    {
                        STEPAttrDesc att1 = att.AttrDesc;
                        csv += "\t---------------" + Environment.NewLine;
                        csv += "\t" + att1.TypeName + Environment.NewLine;
                        // The label "typeName" is joined directly to the TypeString with no
                        // separator in between.
                        csv += "\ttypeName" + att1.TypeString + Environment.NewLine;

                        List<KeyValuePair<string, ATTRTYPE>> canbe = att.CanBe;
                        // canbe.Count / 2 is integer division: with 6 entries indices 0 to 2 are
                        // printed, and with 5 entries only 0 and 1.
                        for (int i = 0; i < canbe.Count / 2; i++)
                        {
                            KeyValuePair<string, ATTRTYPE> temp = canbe[i];
                            string selName = temp.Key;
                            selName = selName.ToLower();
                            ATTRTYPE ent = temp.Value;
                            string selType = ent.ToString();
                            csv += "\t\t---------------" + Environment.NewLine;
                            csv += "\t\t" + selName + Environment.NewLine;
                            csv += "\t\t" + selType + Environment.NewLine;
                        }
                    }
                }
            }
            if (m_stp.Schema == SCHEMA.SCHEMA_IFC2X3)
            {
                WriteStr(@"c:\temp\IFC2X3_selectType.txt", csv);
            }
            else if (m_stp.Schema == SCHEMA.SCHEMA_IFC4)
            {
                WriteStr(@"c:\temp\IFC4_selectType.txt", csv);
            }
        }
        //-------------------------
        STEPInstance AddInstance(string entityName)
        {
            // Creates the instance in m_stp, not in the active document that the Create… builders
            // use; both end up in the same document only while m_doc is the active document.
            return m_stp.Instnaces.CreateInstance(entityName);
        }
        /// <summary>
        /// Copies the result of the collection's FindInstances into a new list; bDerivedFrom is
        /// passed through unchanged, and the search always runs in m_stp.
        /// </summary>
        List<STEPInstance> FindInstances(string entityName,bool bDerivedFrom)
        {
            List<STEPInstance> rtn = new List<STEPInstance>();
            foreach (STEPInstance i in m_stp.Instnaces.FindInstances(entityName,bDerivedFrom))
            {
                rtn.Add(i);
            }
            return rtn;
        }

        /// <summary>
        /// Boxes each array element into a List&lt;object&gt;, the shape the aggregate Values
        /// setters take; for example new double[] {0, 0, 100} becomes three boxed doubles in the
        /// same order. A null array makes the foreach throw.
        /// </summary>
        List<object> ToObjectList<_T>(_T[] values)
        {
            List<object> rtn = new List<object>();
            foreach (_T v in values)
            {
                rtn.Add(v);
            }
            return rtn;
        }
        /// <summary>
        /// Creates a storey named by the Name argument, whose local placement is relative to the
        /// building's ObjectPlacement and offset by Level along Z, then adds it to the
        /// IfcRelAggregates whose RelatingObject is the building, creating that relationship if
        /// none exists. All instances come from m_stp through AddInstance.
        /// </summary>
        STEPInstance CreateIfcBuildingStorey(STEPInstance IfcBuilding, string Name, double Level)
        {
            STEPDocument doc = m_stp;

            STEPInstance IfcBuildingStorey = AddInstance("IfcBuildingStorey");
            {
                IfcBuildingStorey.Attributes.AttributeAsStr("Name").Value = Name;

                STEPInstance IfcLocalPlacement = AddInstance("IfcLocalPlacement");
                {
                    // If the building has no ObjectPlacement yet, PlacementRelTo receives whatever
                    // the attribute holds, such as null.
                    STEPAttributeInst objPlace = IfcBuilding.Attributes.AttributeAsInst("ObjectPlacement");
                    {
                        IfcLocalPlacement.Attributes.AttributeAsInst("PlacementRelTo").Value = objPlace.Value;
                    }
                    STEPInstance IfcAxis2Placement3D1 = AddInstance("IfcAxis2Placement3D");
                    STEPInstance IfcCartesianPoints = AddInstance("IfcCartesianPoint");
                    {
                        // With Level 100, as TestCreateStructureElements passes, the storey origin
                        // is (0, 0, 100) relative to the building's placement, with Z as axis and
                        // X as reference direction.
                        double[] ifcDirectionList0 = new double[] { 0.0, 0.0, Level };
                        IfcCartesianPoints.Attributes.AttributeAsAggregate("Coordinates").Values = ToObjectList<double>(ifcDirectionList0);
                        STEPInstance IfcDirection1 = AddInstance("IfcDirection");
                        double[] dirs1 = new double[] { 0.0, 0.0, 1.0 };
                        IfcDirection1.Attributes.AttributeAsAggregate("DirectionRatios").Values = ToObjectList<double>(dirs1);
                        STEPInstance IfcDirection2 = AddInstance("IfcDirection");
                        double[] dirs2 = new double[] { 1.0, 0.0, 0.0 };
                        IfcDirection2.Attributes.AttributeAsAggregate("DirectionRatios").Values = ToObjectList<double>(dirs2);

                        {
                            IfcAxis2Placement3D1.Attributes.AttributeAsInst("Location").Value = IfcCartesianPoints;
                            IfcAxis2Placement3D1.Attributes.AttributeAsInst("Axis").Value = IfcDirection1;
                            IfcAxis2Placement3D1.Attributes.AttributeAsInst("RefDirection").Value = IfcDirection2;
                        }
                        // RelativePlacement is a SELECT attribute, so the placement instance is
                        // stored through SetValueAsInst rather than an instance setter.
                        STEPAttributeSelect place = IfcLocalPlacement.Attributes.AttributeAsSelect("RelativePlacement");

                        {
                            place.SetValueAsInst(IfcAxis2Placement3D1);
                        }
                    }
                    IfcBuildingStorey.Attributes.AttributeAsInst("ObjectPlacement").Value = IfcLocalPlacement;
                }
                STEPInstance IfcRelAggregates = null;
                {
                    // Scans the IfcRelAggregates instances, subtypes included, and keeps the first
                    // whose RelatingObject equals the building, so repeated calls for the same
                    // building share one relationship.
                    foreach (STEPInstance inst in FindInstances("IfcRelAggregates", true))
                    {
                        STEPAttributeInst valueInst = inst.Attributes.AttributeAsInst("RelatingObject");
                        if (valueInst.Value == IfcBuilding)
                        {
                            IfcRelAggregates = inst;
                            break;
                        }
                    }
                }
                if (IfcRelAggregates == null)
                {
                    IfcRelAggregates = AddInstance("IfcRelAggregates");
                    {
                        IfcRelAggregates.Attributes.AttributeAsInst("RelatingObject").Value = IfcBuilding;
                    }
                }
                {
                    // The existing RelatedObjects are copied and the storey appended, then the
                    // whole list is written back, since the aggregate is set as one list; a null
                    // list, as on a just-created relationship, leaves the copy empty.
                    List<object> insts = IfcRelAggregates.Attributes.AttributeAsAggregate("RelatedObjects").Values;
                    List<object> NewInsts = new List<object>();
                    if (insts != null)
                    {
                        // A foreach with a STEPInstance loop variable casts each object, so an
                        // element of any other type would throw an InvalidCastException.
                        foreach (STEPInstance inst in insts)
                        {
                            NewInsts.Add(inst);
                        }
                    }
                    NewInsts.Add(IfcBuildingStorey);
                    IfcRelAggregates.Attributes.AttributeAsAggregate("RelatedObjects").Values = NewInsts;
                }
            }
            return IfcBuildingStorey;
        }

        /// <summary>
        /// Builds a 250 x 250 rectangular profile extruded 5000 along Z at the origin of a local
        /// placement relative to the storey's ObjectPlacement, wraps it in a Body/SweptSolid shape
        /// representation, fills the column's text attributes and adds it to the storey's
        /// IfcRelContainedInSpatialStructure, creating one if needed. Instances go to the active
        /// document, while the relationship search runs in m_stp.
        /// </summary>
        STEPInstance CreateIfcColumn(STEPInstance IfcBuildingStorey, string Name, string description)
        {
            BcadApplication app = BcadApplication.kInstance;
            BcadDocument adcDoc = app.ActiveDocument;
            // If no document is active, a new one is added so that the column can still be
            // created, in that new document.
            if (adcDoc == null)
            {
                adcDoc = app.Documents.Add();
            }
            STEPDocument doc = adcDoc.StepDocument;
            STEPInstance IfcColumn = doc.Instnaces.CreateInstance("IfcColumn");
            STEPInstance IfcLocalPlacement = doc.Instnaces.CreateInstance("IfcLocalPlacement");
            STEPInstance IfcProductDefinitionShape;
            STEPInstance IfcAxis2Placement3D2 = doc.Instnaces.CreateInstance("IfcAxis2Placement3D");
            STEPInstance IfcCartesianPoint1 = doc.Instnaces.CreateInstance("IfcCartesianPoint");
            STEPInstance IfcDirection1, IfcDirection2;
            {
                // new double[3] is zero-filled, so the placement origin is (0, 0, 0).
                double[] zeroBase = new double[3];
                IfcCartesianPoint1.Attributes.AttributeAsAggregate("coordinates").Values = ToObjectList(zeroBase);
                IfcDirection1 = doc.Instnaces.CreateInstance("IfcDirection");
                double[] dirAsX = new double[] { 1, 0, 0 };
                IfcDirection1.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(dirAsX);
                IfcDirection2 = doc.Instnaces.CreateInstance("IfcDirection");
                double[] dirAsZ = new double[] { 0, 0, 1 };
                IfcDirection2.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(dirAsZ);
                {
                    IfcAxis2Placement3D2.Attributes.AttributeAsInst("location").Value = IfcCartesianPoint1;
                    IfcAxis2Placement3D2.Attributes.AttributeAsInst("refdirection").Value = IfcDirection1;
                    IfcAxis2Placement3D2.Attributes.AttributeAsInst("axis").Value = IfcDirection2;
                }
                STEPInstance ifcobjectplacements = null;
                // The storey's ObjectPlacement becomes PlacementRelTo, so the column's position is
                // measured from the placement built in CreateIfcBuildingStorey.
                ifcobjectplacements = IfcBuildingStorey.Attributes.AttributeAsInst("objectplacement").Value;

                IfcLocalPlacement.Attributes.AttributeAsInst("PlacementRelTo").Value = ifcobjectplacements;
                IfcLocalPlacement.Attributes.AttributeAsSelect("Relativeplacement").SetValueAsInst(IfcAxis2Placement3D2);
                {
                    IfcProductDefinitionShape = doc.Instnaces.CreateInstance("IfcProductDefinitionShape");
                    {
                        IfcProductDefinitionShape.Attributes.AttributeAsStr("Name").Value = "";
                        IfcProductDefinitionShape.Attributes.AttributeAsStr("Description").Value = "";
                        STEPInstance IfcShapeRepresentation = doc.Instnaces.CreateInstance("IfcShapeRepresentation");
                        // ContextOfItems takes the instance with the fixed id 43 of this document,
                        // so which instance is stored depends on the template file that was
                        // loaded.
                        IfcShapeRepresentation.Attributes.AttributeAsInst("ContextOfItems").Value 
                            = doc.Instnaces.FindInstance(43);
                        {
                            IfcShapeRepresentation.Attributes.AttributeAsStr("RepresentationIdentifier").Value = "Body";
                            IfcShapeRepresentation.Attributes.AttributeAsStr("RepresentationType").Value = "SweptSolid";
                            {

                                STEPInstance IfcExtrudedAreaSolid1 = doc.Instnaces.CreateInstance("IfcExtrudedAreaSolid");
                                {
                                    {
                                        STEPInstance IfcRectangleProfileDef1 = doc.Instnaces.CreateInstance("IfcRectangleProfileDef");
                                        {
                                            IfcRectangleProfileDef1.Attributes.AttributeAsStr("ProfileName").Value = "";
                                            IfcRectangleProfileDef1.Attributes.AttributeAsReal("XDim").Value = 250;
                                            IfcRectangleProfileDef1.Attributes.AttributeAsReal("YDim").Value = 250;
                                            // ProfileType is an enum attribute set by text, here
                                            // AREA.
                                            IfcRectangleProfileDef1.Attributes.AttributeAsEnum("ProfileType").SetValue("AREA");
                                            {
                                                STEPInstance IfcAxis2Placement2D1 = doc.Instnaces.CreateInstance("IfcAxis2Placement2D");
                                                STEPInstance IfcCartesianPoint2 = doc.Instnaces.CreateInstance("IfcCartesianPoint");
                                                {
                                                    double[] z = new double[2];
                                                    IfcCartesianPoint2.Attributes.AttributeAsAggregate("coordinates").Values = ToObjectList(z);
                                                    IfcAxis2Placement2D1.Attributes.AttributeAsInst("location").Value = IfcCartesianPoint2;
                                                    STEPInstance IfcDirection3 = doc.Instnaces.CreateInstance("IfcDirection");
                                                    {
                                                        double rotationZRad = 0;
                                                        // rotationZRad 0 gives the 2D direction (cos 0, sin
                                                        // 0) = (1, 0); another angle would rotate the
                                                        // profile's reference direction in its plane.
                                                        double[] v = new double[] { Math.Cos(rotationZRad), Math.Sin(rotationZRad) };
                                                        IfcDirection3.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(v);
                                                        IfcAxis2Placement2D1.Attributes.AttributeAsInst("refdirection").Value = IfcDirection3;
                                                        IfcRectangleProfileDef1.Attributes.AttributeAsInst("position").Value = IfcAxis2Placement2D1;
                                                        IfcExtrudedAreaSolid1.Attributes.AttributeAsInst("SweptArea").Value = IfcRectangleProfileDef1;
                                                    }
                                                }
                                            }
                                        }
                                        STEPInstance IfcAxis2Placement3D3 = doc.Instnaces.CreateInstance("IfcAxis2Placement3D");

                                        STEPInstance IfcCartesianPoint3 = doc.Instnaces.CreateInstance("IfcCartesianPoint");
                                        {
                                            double[] z = new double[3];
                                            IfcCartesianPoint3.Attributes.AttributeAsAggregate("coordinates").Values = ToObjectList(z);
                                            STEPInstance IfcDirection3 = doc.Instnaces.CreateInstance("IfcDirection");
                                            {
                                                double[] v = new double[] { 1, 0, 0 };
                                                IfcDirection3.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(v);

                                                STEPInstance IfcDirection4 = doc.Instnaces.CreateInstance("IfcDirection");
                                                {
                                                    double[] w = new double[] { 0, 0, 1 };
                                                    IfcDirection4.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(w);

                                                    IfcAxis2Placement3D3.Attributes.AttributeAsInst("location").Value = IfcCartesianPoint3;
                                                    IfcAxis2Placement3D3.Attributes.AttributeAsInst("refdirection").Value = IfcDirection3;
                                                    IfcAxis2Placement3D3.Attributes.AttributeAsInst("axis").Value = IfcDirection4;
                                                }
                                            }
                                        }
                                        {
                                            // The extrusion's own placement sits at the local
                                            // origin with axis Z and reference X, so the solid
                                            // keeps the orientation of the column placement.
                                            IfcExtrudedAreaSolid1.Attributes.AttributeAsInst("Position").Value = IfcAxis2Placement3D3;
                                        }
                                        STEPInstance IfcDirection5 = doc.Instnaces.CreateInstance("IfcDirection");
                                        {
                                            double[] v = new double[] { 0, 0, 1 };
                                            IfcDirection5.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(v);

                                            IfcExtrudedAreaSolid1.Attributes.AttributeAsInst("extrudeddirection").Value = IfcDirection5;
                                            // Depth 5000 is the extrusion length along
                                            // IfcDirection5, (0, 0, 1).
                                            IfcExtrudedAreaSolid1.Attributes.AttributeAsReal("Depth").Value = 5000;
                                        }


                                        STEPInstance[] items = new STEPInstance[] { IfcExtrudedAreaSolid1 };
                                        // Items and Representations are aggregates, so a single
                                        // instance is wrapped in a one-element array and boxed
                                        // through ToObjectList.
                                        IfcShapeRepresentation.Attributes.AttributeAsAggregate("Items").Values = ToObjectList(items);
                                    }
                                }
                                STEPInstance[] ifcShapeRepresentations1 = new STEPInstance[] { IfcShapeRepresentation };
                                IfcProductDefinitionShape.Attributes.AttributeAsAggregate("Representations").Values = ToObjectList(ifcShapeRepresentations1);
                            }
                        }
                    }
                }
                {
                    IfcColumn.Attributes.AttributeAsStr("Name").Value = "New Column";
                    IfcColumn.Attributes.AttributeAsStr("Description").Value = "Description";
                    IfcColumn.Attributes.AttributeAsStr("Tag").Value = "Tag";
                    // Globalid is a fixed string, so every column made by this method carries the
                    // same value, including both array columns created in
                    // TestCreateStructureElements.
                    IfcColumn.Attributes.AttributeAsStr("Globalid").Value = "73be654c-1f2f-499c-9b77-4f5830040279";
                    IfcColumn.Attributes.AttributeAsStr("ObjectType").Value = "";
                    IfcColumn.Attributes.AttributeAsInst("Representation").Value = IfcProductDefinitionShape;
                    IfcColumn.Attributes.AttributeAsInst("ObjectPlacement").Value = IfcLocalPlacement;
                }
                STEPInstance IfcRelContainedInSpatialStructure = null;
                {
                    // Reuses the first containment relationship whose relatingstructure is this
                    // storey, found through FindInstances in m_stp.
                    foreach (STEPInstance inst in
                        FindInstances("IfcRelContainedInSpatialStructure", true))
                    {
                        STEPAttributeInst valueInst = inst.Attributes.AttributeAsInst("relatingstructure");
                        if (valueInst.Value == IfcBuildingStorey)
                        {
                            IfcRelContainedInSpatialStructure = inst;
                            break;
                        }
                    }
                    if (IfcRelContainedInSpatialStructure == null)
                    {
                        IfcRelContainedInSpatialStructure = doc.Instnaces.CreateInstance("IfcRelContainedInSpatialStructure");
                        {
                            IfcRelContainedInSpatialStructure.Attributes.AttributeAsInst("relatingstructure").Value = IfcBuildingStorey;
                        }
                    }
                }
                {
                    // The element list is copied, the column appended and the list written back,
                    // as with RelatedObjects in CreateIfcBuildingStorey.
                    List<object> insts = IfcRelContainedInSpatialStructure.Attributes.AttributeAsAggregate("relatedelements").Values;
                    List<object> newInsts = new List<object>();
                    if (insts != null)
                    {
                        foreach (STEPInstance inst in insts)
                        {
                            newInsts.Add(inst);
                        }
                    }
                    newInsts.Add(IfcColumn);
                    IfcRelContainedInSpatialStructure.Attributes.AttributeAsAggregate("relatedelements").Values
                        = newInsts;
                }
            }
            return IfcColumn;
        }

        /// <summary>
        /// Same construction as CreateIfcColumn, except that the extrusion's placement turns the
        /// extrusion axis horizontal: the 250 x 250 profile is swept 5000 along the beam direction,
        /// which is X here.
        /// </summary>
        STEPInstance CreateIfcBeam(STEPInstance IfcBuildingStorey, string Name, string description)
        {
            BcadApplication app = BcadApplication.kInstance;
            BcadDocument adcDoc = app.ActiveDocument;
            if (adcDoc == null)
            {
                adcDoc = app.Documents.Add();
            }
            STEPDocument doc = adcDoc.StepDocument;
            STEPInstance IfcBeam = doc.Instnaces.CreateInstance("IfcBeam");
            STEPInstance IfcLocalPlacement = doc.Instnaces.CreateInstance("IfcLocalPlacement");
            STEPInstance IfcAxis2Placement3D2 = doc.Instnaces.CreateInstance("IfcAxis2Placement3D");
            STEPInstance IfcCartesianPoint1 = doc.Instnaces.CreateInstance("IfcCartesianPoint");
            STEPInstance IfcDirection1, IfcDirection2;
            {
                double[] zeroBase = new double[3];
                IfcCartesianPoint1.Attributes.AttributeAsAggregate("coordinates").Values = ToObjectList(zeroBase);
                IfcDirection1 = doc.Instnaces.CreateInstance("IfcDirection");
                double[] dirAsX = new double[] { 1, 0, 0 };
                IfcDirection1.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(dirAsX);
                IfcDirection2 = doc.Instnaces.CreateInstance("IfcDirection");
                double[] dirAsZ = new double[] { 0, 0, 1 };
                IfcDirection2.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(dirAsZ);
                {
                    IfcAxis2Placement3D2.Attributes.AttributeAsInst("location").Value = IfcCartesianPoint1;
                    IfcAxis2Placement3D2.Attributes.AttributeAsInst("refdirection").Value = IfcDirection1;
                    IfcAxis2Placement3D2.Attributes.AttributeAsInst("axis").Value = IfcDirection2;
                }
                STEPInstance IfcObjectPlacementsRelTo = null;
                IfcObjectPlacementsRelTo = IfcBuildingStorey.Attributes.AttributeAsInst("objectplacement").Value;

                IfcLocalPlacement.Attributes.AttributeAsInst("PlacementRelTo").Value
                    = IfcObjectPlacementsRelTo;
                IfcLocalPlacement.Attributes.AttributeAsSelect("Relativeplacement").SetValueAsInst(IfcAxis2Placement3D2);
            }
            STEPInstance IfcProductDefinitionShape = doc.Instnaces.CreateInstance("IfcProductDefinitionShape");
            {
                IfcProductDefinitionShape.Attributes.AttributeAsStr("Name").Value = "";
                IfcProductDefinitionShape.Attributes.AttributeAsStr("Description").Value = "";
                STEPInstance IfcShapeRepresentation = doc.Instnaces.CreateInstance("IfcShapeRepresentation");
                // ContextOfItems again comes from the fixed id 43 of the loaded document.
                IfcShapeRepresentation.Attributes.AttributeAsInst("ContextOfItems").Value
                    = doc.Instnaces.FindInstance(43);
                {
                    IfcShapeRepresentation.Attributes.AttributeAsStr("RepresentationIdentifier").Value = "Body";
                    IfcShapeRepresentation.Attributes.AttributeAsStr("RepresentationType").Value = "SweptSolid";
                    {
                        STEPInstance IfcExtrudedAreaSolid1 = doc.Instnaces.CreateInstance("IfcExtrudedAreaSolid");
                        {
                            STEPInstance IfcRectangleProfileDef1 = doc.Instnaces.CreateInstance("IfcRectangleProfileDef");
                            {
                                IfcRectangleProfileDef1.Attributes.AttributeAsStr("ProfileName").Value = "";
                                IfcRectangleProfileDef1.Attributes.AttributeAsReal("XDim").Value = 250;
                                IfcRectangleProfileDef1.Attributes.AttributeAsReal("YDim").Value = 250;
                                IfcRectangleProfileDef1.Attributes.AttributeAsEnum("ProfileType").SetValue("AREA");
                                {
                                    STEPInstance IfcAxis2Placement2D1 = doc.Instnaces.CreateInstance("IfcAxis2Placement2D");
                                    STEPInstance IfcCartesianPoint2 = doc.Instnaces.CreateInstance("IfcCartesianPoint");
                                    {
                                        double[] z = new double[2];
                                        IfcCartesianPoint2.Attributes.AttributeAsAggregate("coordinates").Values = ToObjectList(z);
                                        IfcAxis2Placement2D1.Attributes.AttributeAsInst("location").Value = IfcCartesianPoint2;
                                        STEPInstance IfcDirection3 = doc.Instnaces.CreateInstance("IfcDirection");
                                        {
                                            // The 2D reference direction is (1, 0), the same as
                                            // the column's cos/sin form at angle 0.
                                            double[] v = new double[] { 1, 0};
                                            IfcDirection3.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(v);
                                            IfcAxis2Placement2D1.Attributes.AttributeAsInst("refdirection").Value = IfcDirection3;
                                            IfcRectangleProfileDef1.Attributes.AttributeAsInst("position").Value = IfcAxis2Placement2D1;
                                            IfcExtrudedAreaSolid1.Attributes.AttributeAsInst("SweptArea").Value = IfcRectangleProfileDef1;
                                        }
                                    }
                                }
                            }
                            STEPInstance IfcAxis2Placement3D3 = doc.Instnaces.CreateInstance("IfcAxis2Placement3D");
                            {
                                STEPInstance IfcCartesianPoint3 = doc.Instnaces.CreateInstance("IfcCartesianPoint");
                                double[] z = new double[3];
                                double x0 = 0;
                                double y0 = 0;
                                // z0 = -250.0 / 2 = -125, half of the 250 profile dimension; the
                                // 250.0 literal makes this a floating-point division.
                                double z0 = -250.0 / 2;
                                z[0] = x0; z[1] = y0; z[2] = z0;
                                IfcCartesianPoint3.Attributes.AttributeAsAggregate("coordinates").Values = ToObjectList(z);
                                //↓なぜか角度をとるようにしている。
                                Vector3d vec0 = new Vector3d(0, 0, 0);
                                Vector3d vec1 = new Vector3d(5000, 0, 0);// test
                                Vector3d vecDir = (vec1 - vec0).normalize();
                                // vecDir is (5000, 0, 0) normalised to (1, 0, 0); the arccosine of
                                // its dot product with the X axis gives the unsigned angle between
                                // them, 0 here.
                                double theta = Math.Acos(Vector3d.kXAxis.dotProduct(vecDir));
                                // The z component of X × vecDir equals vecDir.y, so theta becomes
                                // negative for directions with negative y, turning it into a
                                // signed angle in the XY plane; with vec1 fixed as above, theta
                                // stays 0.
                                if (Vector3d.kXAxis.crossProduct(vecDir).z < 0)
                                {
                                    theta = -theta;
                                }
                                STEPInstance IfcDirection3 = doc.Instnaces.CreateInstance("IfcDirection");
                                {
                                    // With theta 0 the reference direction is (cos 90°, sin 90°,
                                    // 0), which is (0, 1, 0) up to rounding, and the axis computed
                                    // next is (cos 0, sin 0, 0) = (1, 0, 0).
                                    double[] v = new double[] { Math.Cos(theta + Math.PI / 2), Math.Sin(theta + Math.PI / 2), 0 };
                                    IfcDirection3.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(v);

                                    STEPInstance IfcDirection4 = doc.Instnaces.CreateInstance("IfcDirection");
                                    double[] w = new double[] { Math.Cos(theta), Math.Sin(theta), 0 };
                                    IfcDirection4.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(w);

                                    IfcAxis2Placement3D3.Attributes.AttributeAsInst("location").Value = IfcCartesianPoint3;
                                    IfcAxis2Placement3D3.Attributes.AttributeAsInst("refdirection").Value = IfcDirection3;
                                    IfcAxis2Placement3D3.Attributes.AttributeAsInst("axis").Value = IfcDirection4;
                                }
                                // Because the axis of this placement is horizontal, the local (0,
                                // 0, 1) extrusion direction set below points along the beam rather
                                // than up.
                                IfcExtrudedAreaSolid1.Attributes.AttributeAsInst("Position").Value = IfcAxis2Placement3D3;
                            }
                            STEPInstance IfcDirection5 = doc.Instnaces.CreateInstance("IfcDirection");
                            {
                                double[] v = new double[] { 0, 0, 1 };
                                IfcDirection5.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(v);
                                IfcExtrudedAreaSolid1.Attributes.AttributeAsInst("extrudeddirection").Value = IfcDirection5;
                                // Depth 5000 is the beam length along theta.
                                IfcExtrudedAreaSolid1.Attributes.AttributeAsReal("Depth").Value = 5000;
                            }
                            STEPInstance[] items = new STEPInstance[] { IfcExtrudedAreaSolid1 };
                            IfcShapeRepresentation.Attributes.AttributeAsAggregate("Items").Values = ToObjectList(items);
                        }
                        STEPInstance[] all = new STEPInstance[] { IfcShapeRepresentation };
                        IfcProductDefinitionShape.Attributes.AttributeAsAggregate("Representations").Values = ToObjectList(all);
                    }
                }
            }
            {
                IfcBeam.Attributes.AttributeAsStr("Name").Value = "New Beam";
                IfcBeam.Attributes.AttributeAsStr("Description").Value = "Description";
                IfcBeam.Attributes.AttributeAsStr("Tag").Value = "Tag";
                // Globalid is a fixed string, so every beam made here carries the same value.
                IfcBeam.Attributes.AttributeAsStr("Globalid").Value = "dad4ebb5-3fd6-426b-9ea0-d6e62df07bc0";
                IfcBeam.Attributes.AttributeAsStr("ObjectType").Value = "";
                IfcBeam.Attributes.AttributeAsInst("Representation").Value = IfcProductDefinitionShape;
                IfcBeam.Attributes.AttributeAsInst("ObjectPlacement").Value = IfcLocalPlacement;
            }
            STEPInstance IfcRelContainedInSpatialStructure = null;
            {
                // Finds or creates the storey's containment relationship in the same way as
                // CreateIfcColumn.
                foreach (STEPInstance inst in
                    FindInstances("IfcRelContainedInSpatialStructure", true))
                {
                    STEPAttributeInst valueInst = inst.Attributes.AttributeAsInst("relatingstructure");
                    if (valueInst.Value == IfcBuildingStorey)
                    {
                        IfcRelContainedInSpatialStructure = inst;
                        break;
                    }
                }
            }
            if (IfcRelContainedInSpatialStructure == null)
            {
                IfcRelContainedInSpatialStructure = doc.Instnaces.CreateInstance("IfcRelContainedInSpatialStructure");
                {
                    IfcRelContainedInSpatialStructure.Attributes.AttributeAsInst("relatingstructure").Value = IfcBuildingStorey;
                }
            }
            {
                // Copies the existing elements, appends the beam and writes the whole list back.
                List<object> insts = IfcRelContainedInSpatialStructure.Attributes.AttributeAsAggregate("relatedelements").Values;
                List<object>NewInsts = new List<object>();
                if (insts != null)
                {
                    foreach (STEPInstance inst in insts)
                    {
                        NewInsts.Add(inst);
                    }
                }
                NewInsts.Add(IfcBeam);
                IfcRelContainedInSpatialStructure.Attributes.AttributeAsAggregate("relatedelements").Values = NewInsts;
            }
            return IfcBeam;
        }

        /// <summary>
        /// Same construction as CreateIfcBeam with a 250 x 5000 profile: the extrusion placement
        /// sits at (0, 0, 2500) with its axis along the wall direction, and the solid is swept 5000
        /// along that axis.
        /// </summary>
        STEPInstance CreateIfcWallStandardcase(STEPInstance IfcBuildingStorey, string Name, string description)
        {
            BcadApplication app = BcadApplication.kInstance;
            BcadDocument adcDoc = app.ActiveDocument;
            if (adcDoc == null)
            {
                adcDoc = app.Documents.Add();
            }
            STEPDocument doc = adcDoc.StepDocument;
            // The entity name is written with a lower-case "case", relying on CreateInstance
            // accepting names in any casing.
            STEPInstance IfcWallStandardcase = doc.Instnaces.CreateInstance("IfcWallStandardcase");
            STEPInstance IfcLocalPlacement = doc.Instnaces.CreateInstance("IfcLocalPlacement");
            STEPInstance IfcAxis2Placement3D2 = doc.Instnaces.CreateInstance("IfcAxis2Placement3D");
            STEPInstance IfcCartesianPoint1 = doc.Instnaces.CreateInstance("IfcCartesianPoint");
            STEPInstance IfcDirection1, IfcDirection2;
            {
                double[] zeroBase = new double[3];
                IfcCartesianPoint1.Attributes.AttributeAsAggregate("coordinates").Values = ToObjectList(zeroBase);
                IfcDirection1 = doc.Instnaces.CreateInstance("IfcDirection");
                double[] dirAsX = new double[] { 1, 0, 0 };
                IfcDirection1.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(dirAsX);
                IfcDirection2 = doc.Instnaces.CreateInstance("IfcDirection");
                double[] dirAsZ = new double[] { 0, 0, 1 };
                IfcDirection2.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(dirAsZ);
                {
                    IfcAxis2Placement3D2.Attributes.AttributeAsInst("location").Value = IfcCartesianPoint1;
                    IfcAxis2Placement3D2.Attributes.AttributeAsInst("refdirection").Value = IfcDirection1;
                    IfcAxis2Placement3D2.Attributes.AttributeAsInst("axis").Value = IfcDirection2;
                }
                STEPInstance IfcObjectPlacementsRelTo = null;
                // The storey's ObjectPlacement attribute is read through a named local before its
                // Value is taken; the result is the same as in the other builders.
                STEPAttributeInst IfcObjectPlacements = IfcBuildingStorey.Attributes.AttributeAsInst("objectplacement");
                IfcObjectPlacementsRelTo = IfcObjectPlacements.Value;

                IfcLocalPlacement.Attributes.AttributeAsInst("PlacementRelTo").Value
                    = IfcObjectPlacementsRelTo;
                IfcLocalPlacement.Attributes.AttributeAsSelect("Relativeplacement").SetValueAsInst(IfcAxis2Placement3D2);
            }
            STEPInstance IfcProductDefinitionShape = doc.Instnaces.CreateInstance("IfcProductDefinitionShape");
            {
                IfcProductDefinitionShape.Attributes.AttributeAsStr("Name").Value = "";
                IfcProductDefinitionShape.Attributes.AttributeAsStr("Description").Value = "";
                STEPInstance IfcShapeRepresentation = doc.Instnaces.CreateInstance("IfcShapeRepresentation");
                IfcShapeRepresentation.Attributes.AttributeAsInst("ContextOfItems").Value
                    = doc.Instnaces.FindInstance(43);
                {
                    IfcShapeRepresentation.Attributes.AttributeAsStr("RepresentationIdentifier").Value = "Body";
                    IfcShapeRepresentation.Attributes.AttributeAsStr("RepresentationType").Value = "SweptSolid";
                    {
                        STEPInstance IfcExtrudedAreaSolid1 = doc.Instnaces.CreateInstance("IfcExtrudedAreaSolid");
                        {
                            STEPInstance IfcRectangleProfileDef1 = doc.Instnaces.CreateInstance("IfcRectangleProfileDef");
                            {
                                IfcRectangleProfileDef1.Attributes.AttributeAsStr("ProfileName").Value = "";
                                IfcRectangleProfileDef1.Attributes.AttributeAsReal("XDim").Value = 250;
                                // YDim 5000 differs from the beam's 250, giving a 250 x 5000
                                // profile.
                                IfcRectangleProfileDef1.Attributes.AttributeAsReal("YDim").Value = 5000;
                                IfcRectangleProfileDef1.Attributes.AttributeAsEnum("ProfileType").SetValue("AREA");
                                {
                                    STEPInstance IfcAxis2Placement2D1 = doc.Instnaces.CreateInstance("IfcAxis2Placement2D");
                                    STEPInstance IfcCartesianPoint2 = doc.Instnaces.CreateInstance("IfcCartesianPoint");
                                    {
                                        double[] z = new double[2];
                                        IfcCartesianPoint2.Attributes.AttributeAsAggregate("coordinates").Values = ToObjectList(z);
                                        IfcAxis2Placement2D1.Attributes.AttributeAsInst("location").Value = IfcCartesianPoint2;
                                        STEPInstance IfcDirection3 = doc.Instnaces.CreateInstance("IfcDirection");
                                        {
                                            double[] v = new double[] { 1, 0 };
                                            IfcDirection3.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(v);
                                            IfcAxis2Placement2D1.Attributes.AttributeAsInst("refdirection").Value = IfcDirection3;
                                            IfcRectangleProfileDef1.Attributes.AttributeAsInst("position").Value = IfcAxis2Placement2D1;
                                            IfcExtrudedAreaSolid1.Attributes.AttributeAsInst("SweptArea").Value = IfcRectangleProfileDef1;
                                        }
                                    }
                                }
                            }
                            STEPInstance IfcAxis2Placement3D3 = doc.Instnaces.CreateInstance("IfcAxis2Placement3D");
                            {
                                STEPInstance IfcCartesianPoint3 = doc.Instnaces.CreateInstance("IfcCartesianPoint");
                                double[] z = new double[3];
                                double x0 = 0;
                                double y0 = 0;
                                // 5000 / 2 is an integer division done before the conversion to
                                // double; it gives exactly 2500 because 5000 is even.
                                double z0 = 5000 / 2;
                                z[0] = x0; z[1] = y0; z[2] = z0;
                                IfcCartesianPoint3.Attributes.AttributeAsAggregate("coordinates").Values = ToObjectList(z);
                                //↓なぜか角度をとるようにしている。
                                Vector3d vec0 = new Vector3d(0, 0, 0);
                                // As in CreateIfcBeam, vec1 is fixed, so theta computes to 0 and
                                // the wall runs along X.
                                Vector3d vec1 = new Vector3d(5000, 0, 0);// test
                                Vector3d vecDir = (vec1 - vec0).normalize();
                                double theta = Math.Acos(Vector3d.kXAxis.dotProduct(vecDir));
                                if (Vector3d.kXAxis.crossProduct(vecDir).z < 0)
                                {
                                    theta = -theta;
                                }
                                STEPInstance IfcDirection3 = doc.Instnaces.CreateInstance("IfcDirection");
                                {
                                    double[] v = new double[] { Math.Cos(theta + Math.PI / 2), Math.Sin(theta + Math.PI / 2), 0 };
                                    IfcDirection3.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(v);

                                    STEPInstance IfcDirection4 = doc.Instnaces.CreateInstance("IfcDirection");
                                    double[] w = new double[] { Math.Cos(theta), Math.Sin(theta), 0 };
                                    IfcDirection4.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(w);

                                    IfcAxis2Placement3D3.Attributes.AttributeAsInst("location").Value = IfcCartesianPoint3;
                                    IfcAxis2Placement3D3.Attributes.AttributeAsInst("refdirection").Value = IfcDirection3;
                                    IfcAxis2Placement3D3.Attributes.AttributeAsInst("axis").Value = IfcDirection4;
                                }
                                IfcExtrudedAreaSolid1.Attributes.AttributeAsInst("Position").Value = IfcAxis2Placement3D3;
                            }
                            STEPInstance IfcDirection5 = doc.Instnaces.CreateInstance("IfcDirection");
                            {
                                double[] v = new double[] { 0, 0, 1 };
                                IfcDirection5.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(v);
                                IfcExtrudedAreaSolid1.Attributes.AttributeAsInst("extrudeddirection").Value = IfcDirection5;
                                IfcExtrudedAreaSolid1.Attributes.AttributeAsReal("Depth").Value = 5000;
                            }
                            STEPInstance[] items = new STEPInstance[] { IfcExtrudedAreaSolid1 };
                            IfcShapeRepresentation.Attributes.AttributeAsAggregate("Items").Values = ToObjectList(items);
                        }
                        STEPInstance[] all = new STEPInstance[] { IfcShapeRepresentation };
                        IfcProductDefinitionShape.Attributes.AttributeAsAggregate("Representations").Values = ToObjectList(all);
                    }
                }
            }
            {
                IfcWallStandardcase.Attributes.AttributeAsStr("Name").Value = "New Wall";
                IfcWallStandardcase.Attributes.AttributeAsStr("Description").Value = "Description";
                IfcWallStandardcase.Attributes.AttributeAsStr("Tag").Value = "Tag";
                // Globalid is a fixed string, so every wall made here carries the same value.
                IfcWallStandardcase.Attributes.AttributeAsStr("Globalid").Value = "9e393809-eccc-4631-8786-9686058740d1";
                IfcWallStandardcase.Attributes.AttributeAsStr("ObjectType").Value = "";
                IfcWallStandardcase.Attributes.AttributeAsInst("Representation").Value = IfcProductDefinitionShape;
                IfcWallStandardcase.Attributes.AttributeAsInst("ObjectPlacement").Value = IfcLocalPlacement;
            }
            STEPInstance IfcRelContainedInSpatialStructure = null;
            {
                // Finds or creates the storey's containment relationship as the other element
                // builders do.
                foreach (STEPInstance inst in
                    FindInstances("IfcRelContainedInSpatialStructure", true))
                {
                    STEPAttributeInst valueInst = inst.Attributes.AttributeAsInst("relatingstructure");
                    if (valueInst.Value == IfcBuildingStorey)
                    {
                        IfcRelContainedInSpatialStructure = inst;
                        break;
                    }
                }
            }
            if (IfcRelContainedInSpatialStructure == null)
            {
                IfcRelContainedInSpatialStructure = doc.Instnaces.CreateInstance("IfcRelContainedInSpatialStructure");
                {
                    IfcRelContainedInSpatialStructure.Attributes.AttributeAsInst("relatingstructure").Value = IfcBuildingStorey;
                }
            }
            {
                List<object> insts = IfcRelContainedInSpatialStructure.Attributes.AttributeAsAggregate("relatedelements").Values;
                List<object>NewInsts = new List<object>();
                if (insts != null)
                {
                    foreach (STEPInstance inst in insts)
                    {
                        NewInsts.Add(inst);
                    }
                }
                NewInsts.Add(IfcWallStandardcase);
                IfcRelContainedInSpatialStructure.Attributes.AttributeAsAggregate("relatedelements").Values = NewInsts;
            }
            return IfcWallStandardcase;
        }
        /// <summary>
        /// Reads the wall's Body representation to take XDim and YDim from the first extruded
        /// solid's rectangle profile, and the Depth of that solid. The opening is a 3000 x
        /// wall-XDim box extruded 3000, placed at (2300, 0, 0) relative to the wall's placement
        /// with its solid raised to z = 900, and tied to the wall by a new IfcRelVoidsElement.
        /// </summary>
        STEPInstance CreateIfcOpening(STEPInstance IfcWall)
        {
            BcadApplication app = BcadApplication.kInstance;
            BcadDocument adcDoc = app.ActiveDocument;
            if (adcDoc == null)
            {
                adcDoc = app.Documents.Add();
            }
            STEPDocument doc = adcDoc.StepDocument;
            // double.MaxValue marks dimensions not yet found; any of the three left unchanged
            // after the search makes the method throw.
            double wll_dimX = double.MaxValue;
            double wll_dimY = double.MaxValue;
            double wll_depth = double.MaxValue;
            {
                if (IfcWall != null)
                {
                    STEPInstance ifcWallWst = IfcWall.Attributes.AttributeAsInst("representation").Value;
                    if (ifcWallWst != null)
                    {
                        // Enumerating insts throws if the representation has no Representations
                        // list, since foreach over null raises a NullReferenceException.
                        List<object> insts = ifcWallWst.Attributes.AttributeAsAggregate("representations").Values;
                        foreach (STEPInstance inst in insts)
                        {
                            // The identifier is compared after ToLower, so "Body" and "BODY" both
                            // match; a null identifier would make ToLower throw.
                            if (inst.Attributes.AttributeAsStr("representationidentifier").Value.ToLower() == "body")
                            {
                                List<object> items = inst.Attributes.AttributeAsAggregate("items").Values;
                                foreach (STEPInstance item in items)
                                {
                                    if (item.IsDerivedFrom("IfcExtrudedAreaSolid"))
                                    {
                                        STEPInstance sweptArea = item.Attributes.AttributeAsInst("sweptarea").Value;
                                        if (sweptArea != null)
                                        {
                                            if (sweptArea.IsDerivedFrom("IfcRectangleProfileDef"))
                                            {
                                                // Widths are taken only when the swept area is a
                                                // rectangle profile; any other profile leaves them
                                                // at double.MaxValue and leads to the throw below.
                                                wll_dimX = (double)(sweptArea.Attributes.AttributeAsReal("xdim").Value);
                                                wll_dimY = (double)(sweptArea.Attributes.AttributeAsReal("ydim").Value);
                                            }
                                        }
                                        wll_depth = (double)(item.Attributes.AttributeAsReal("depth").Value);
                                        // This break stops at the first extruded solid; the outer
                                        // break after this loop then ends the search at the first
                                        // body representation, whether or not it held such a
                                        // solid.
                                        break;
                                    }
                                }
                                break;
                            }
                        }
                    }
                }
            }
            // Throws when the wall is null, has no body, has no extruded solid or has a
            // non-rectangular profile, since in each case a sentinel survives.
            if (wll_dimX == double.MaxValue || wll_dimY == double.MaxValue || wll_depth == double.MaxValue)
            {
                throw new Exception("Unable to Retrieve Dimensions from the Specified Wall");
            }
            STEPInstance open = null;
            {
                open = doc.Instnaces.CreateInstance("IfcOpeningElement");
                STEPInstance IfcLocalPlacement = doc.Instnaces.CreateInstance("IfcLocalPlacement");
                {
                    STEPInstance IfcProductDefinitionShape;
                    STEPInstance IfcAxis2Placement3D2 = doc.Instnaces.CreateInstance("IfcAxis2Placement3D");
                    {
                        STEPInstance ifcCartesianPoint1 = doc.Instnaces.CreateInstance("IfcCartesianPoint");
                        {
                            // The opening's origin is 2300 along the wall placement's X axis.
                            double[] value1 = new double[] { 2300, 0, 0 };
                            ifcCartesianPoint1.Attributes.AttributeAsAggregate("coordinates").Values = ToObjectList(value1);
                            STEPInstance ifcDirection1 = doc.Instnaces.CreateInstance("IfcDirection");
                            {
                                double[] value2 = new double[] { 1, 0, 0 };
                                ifcDirection1.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(value2);
                                STEPInstance ifcDirection2 = doc.Instnaces.CreateInstance("IfcDirection");
                                {
                                    double[] value3 = new double[] { 0, 0, 1 };
                                    ifcDirection2.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(value3);
                                    {
                                        IfcAxis2Placement3D2.Attributes.AttributeAsInst("location").Value = ifcCartesianPoint1;
                                        IfcAxis2Placement3D2.Attributes.AttributeAsInst("refdirection").Value = ifcDirection1;
                                        IfcAxis2Placement3D2.Attributes.AttributeAsInst("axis").Value = ifcDirection2;
                                    }
                                    STEPInstance IfcObjectPlacementsRelTo = null;
                                    {
                                        STEPAttributeInst IfcObjectPlacements = IfcWall.Attributes.AttributeAsInst("objectplacement");
                                        // The wall's own ObjectPlacement becomes PlacementRelTo,
                                        // so the opening follows the wall's position.
                                        IfcObjectPlacementsRelTo = IfcObjectPlacements.Value;
                                    }
                                    IfcLocalPlacement.Attributes.AttributeAsInst("PlacementRelTo").Value
                                        = IfcObjectPlacementsRelTo;
                                    IfcLocalPlacement.Attributes.AttributeAsSelect("Relativeplacement").SetValueAsInst(IfcAxis2Placement3D2);
                                }
                            }
                        }
                    }

                    {
                        IfcProductDefinitionShape = doc.Instnaces.CreateInstance("IfcProductDefinitionShape");
                        {
                            IfcProductDefinitionShape.Attributes.AttributeAsStr("Name").Value = "";
                            IfcProductDefinitionShape.Attributes.AttributeAsStr("Description").Value = "";
                            STEPInstance IfcShapeRepresentation = doc.Instnaces.CreateInstance("IfcShapeRepresentation");
                            // ContextOfItems here is the fixed id 97, unlike the 43 used by the
                            // other builders, resolved in whichever template is loaded.
                            IfcShapeRepresentation.Attributes.AttributeAsInst("ContextOfItems").Value
                                = doc.Instnaces.FindInstance(97);
                            {
                                IfcShapeRepresentation.Attributes.AttributeAsStr("RepresentationIdentifier").Value = "Body";
                                IfcShapeRepresentation.Attributes.AttributeAsStr("RepresentationType").Value = "SweptSolid";
                                {
                                    STEPInstance IfcExtrudedAreaSolid1 = doc.Instnaces.CreateInstance("IfcExtrudedAreaSolid");
                                    {
                                        STEPInstance IfcRectangleProfileDef1 = doc.Instnaces.CreateInstance("IfcRectangleProfileDef");
                                        {
                                            IfcRectangleProfileDef1.Attributes.AttributeAsStr("ProfileName").Value = "";
                                            IfcRectangleProfileDef1.Attributes.AttributeAsReal("XDim").Value = 3000;
                                            // YDim copies the wall profile's XDim, for example 250
                                            // for a wall built by CreateIfcWallStandardcase.
                                            IfcRectangleProfileDef1.Attributes.AttributeAsReal("YDim").Value = wll_dimX;
                                            IfcRectangleProfileDef1.Attributes.AttributeAsEnum("ProfileType").SetValue("AREA");
                                            {
                                                STEPInstance IfcAxis2Placement2D1 = doc.Instnaces.CreateInstance("IfcAxis2Placement2D");
                                                STEPInstance IfcCartesianPoint2 = doc.Instnaces.CreateInstance("IfcCartesianPoint");
                                                {
                                                    double[] z = new double[2];
                                                    IfcCartesianPoint2.Attributes.AttributeAsAggregate("coordinates").Values = ToObjectList(z);
                                                    IfcAxis2Placement2D1.Attributes.AttributeAsInst("location").Value = IfcCartesianPoint2;
                                                    STEPInstance IfcDirection3 = doc.Instnaces.CreateInstance("IfcDirection");
                                                    {
                                                        double[] v = new double[] { 1, 0 };
                                                        IfcDirection3.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(v);
                                                        IfcAxis2Placement2D1.Attributes.AttributeAsInst("refdirection").Value = IfcDirection3;
                                                        IfcRectangleProfileDef1.Attributes.AttributeAsInst("position").Value = IfcAxis2Placement2D1;
                                                        IfcExtrudedAreaSolid1.Attributes.AttributeAsInst("SweptArea").Value = IfcRectangleProfileDef1;
                                                    }
                                                }
                                            }
                                        }
                                        STEPInstance IfcAxis2Placement3D3 = doc.Instnaces.CreateInstance("IfcAxis2Placement3D");
                                        {
                                            STEPInstance IfcCartesianPoint3 = doc.Instnaces.CreateInstance("IfcCartesianPoint");
                                            {
                                                double[] z = new double[3];
                                                double x0 = 0;
                                                double y0 = 0;
                                                // The solid's placement raises it to z = 900 within
                                                // the opening placement.
                                                double z0 = 900;
                                                z[0] = x0; z[1] = y0; z[2] = z0;
                                                IfcCartesianPoint3.Attributes.AttributeAsAggregate("coordinates").Values = ToObjectList(z);
                                                STEPInstance IfcDirection3 = doc.Instnaces.CreateInstance("IfcDirection");
                                                {
                                                    double[] v = new double[] { 1, 0, 0 };
                                                    IfcDirection3.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(v);

                                                    STEPInstance IfcDirection4 = doc.Instnaces.CreateInstance("IfcDirection");
                                                    double[] w = new double[] { 0, 0, 1 };
                                                    IfcDirection4.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(w);

                                                    IfcAxis2Placement3D3.Attributes.AttributeAsInst("location").Value = IfcCartesianPoint3;
                                                    IfcAxis2Placement3D3.Attributes.AttributeAsInst("refdirection").Value = IfcDirection3;
                                                    IfcAxis2Placement3D3.Attributes.AttributeAsInst("axis").Value = IfcDirection4;
                                                }
                                                IfcExtrudedAreaSolid1.Attributes.AttributeAsInst("Position").Value = IfcAxis2Placement3D3;
                                            }
                                            STEPInstance IfcDirection5 = doc.Instnaces.CreateInstance("IfcDirection");
                                            {
                                                double[] v = new double[] { 0, 0, 1 };
                                                IfcDirection5.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(v);
                                                IfcExtrudedAreaSolid1.Attributes.AttributeAsInst("extrudeddirection").Value = IfcDirection5;
                                                // Depth 3000 along the local Z of a placement whose
                                                // axis is (0, 0, 1), so the opening extends from z =
                                                // 900 to 3900 in the opening's frame.
                                                IfcExtrudedAreaSolid1.Attributes.AttributeAsReal("Depth").Value = 3000;
                                            }
                                            STEPInstance[] items = new STEPInstance[] { IfcExtrudedAreaSolid1 };
                                            IfcShapeRepresentation.Attributes.AttributeAsAggregate("Items").Values = ToObjectList(items);
                                        }
                                        STEPInstance[] items1 = new STEPInstance[] { IfcShapeRepresentation };
                                        IfcProductDefinitionShape.Attributes.AttributeAsAggregate("Representations").Values = ToObjectList(items1);
                                    }
                                }
                            }
                        }
                    }
                    {
                        open.Attributes.AttributeAsStr("Name").Value = "New Opening";
                        open.Attributes.AttributeAsStr("Description").Value = "Description";
                        open.Attributes.AttributeAsStr("Tag").Value = "Tag";
                        // Globalid is a fixed string, so every opening made here carries the same
                        // value.
                        open.Attributes.AttributeAsStr("Globalid").Value = "13c35f4c-295a-43f5-9351-735547604e0c";
                        open.Attributes.AttributeAsStr("ObjectType").Value = "";
                        open.Attributes.AttributeAsInst("Representation").Value = IfcProductDefinitionShape;
                        open.Attributes.AttributeAsInst("ObjectPlacement").Value = IfcLocalPlacement;
                    }
                    STEPInstance IfcRelVoidsElement = doc.Instnaces.CreateInstance("IfcRelVoidsElement");
                    {
                        // The void relationship is the only link between wall and opening; the
                        // method returns from inside this nested block.
                        IfcRelVoidsElement.Attributes.AttributeAsInst("RelatingBuildingElement").Value = IfcWall;
                        IfcRelVoidsElement.Attributes.AttributeAsInst("RelatedOpeningElement").Value = open;
                        return open;
                    }
                }
            }
        }
        /// <summary>
        /// Builds a 3000 x 3000 profile extruded 100 along its placement axis (0, 1, 0) from the
        /// location (2300, -50, 2400), so the window spans -50 to 50 in Y. It is placed relative to
        /// the storey, added to the storey's containment relationship and tied to the opening by a
        /// new IfcRelFillsElement.
        /// </summary>
        STEPInstance CreateIfcWindow(STEPInstance IfcBuildingStorey, STEPInstance IfcOpening)
        {

            BcadApplication app = BcadApplication.kInstance;
            BcadDocument adcDoc = app.ActiveDocument;
            if (adcDoc == null)
            {
                adcDoc = app.Documents.Add();
            }
            STEPDocument doc = adcDoc.StepDocument;
            STEPInstance IfcWindow = doc.Instnaces.CreateInstance("IfcWindow");

            STEPInstance IfcLocalPlacement = doc.Instnaces.CreateInstance("IfcLocalPlacement");
            STEPInstance IfcAxis2Placement3D1 = doc.Instnaces.CreateInstance("IfcAxis2Placement3D");
            STEPInstance IfcCartesianPoint1 = doc.Instnaces.CreateInstance("IfcCartesianPoint");
            STEPInstance IfcDirection3, IfcDirection4;
            {
                double[] z = new double[3];
                IfcCartesianPoint1.Attributes.AttributeAsAggregate("coordinates").Values = ToObjectList(z);
                IfcDirection3 = doc.Instnaces.CreateInstance("IfcDirection");
                double[] v = new double[] { 1, 0, 0 };
                IfcDirection3.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(v);
                IfcDirection4 = doc.Instnaces.CreateInstance("IfcDirection");
                double[] v2 = new double[] { 0, 0, 1 };
                IfcDirection4.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(v2);
                IfcAxis2Placement3D1.Attributes.AttributeAsInst("location").Value = IfcCartesianPoint1;
                IfcAxis2Placement3D1.Attributes.AttributeAsInst("refdirection").Value = IfcDirection3;
                IfcAxis2Placement3D1.Attributes.AttributeAsInst("axis").Value = IfcDirection4;
                STEPInstance IfcObjectPlacementsRelTo = null;

                // The window is placed from the storey's ObjectPlacement, not from the opening's.
                IfcObjectPlacementsRelTo = IfcBuildingStorey.Attributes.AttributeAsInst("objectplacement").Value;

                IfcLocalPlacement.Attributes.AttributeAsInst("PlacementRelTo").Value = IfcObjectPlacementsRelTo;
                IfcLocalPlacement.Attributes.AttributeAsSelect("Relativeplacement")
                    .SetValueAsInst(IfcAxis2Placement3D1);
            }
            STEPInstance IfcProductDefinitionShape = doc.Instnaces.CreateInstance("IfcProductDefinitionShape");
            {
                IfcProductDefinitionShape.Attributes.AttributeAsStr("Name").Value = "";
                IfcProductDefinitionShape.Attributes.AttributeAsStr("Description").Value = "";
                STEPInstance IfcShapeRepresentation = doc.Instnaces.CreateInstance("IfcShapeRepresentation");
                IfcShapeRepresentation.Attributes.AttributeAsInst("ContextOfItems").Value
                    = doc.Instnaces.FindInstance(43);
                {
                    IfcShapeRepresentation.Attributes.AttributeAsStr("RepresentationIdentifier").Value = "Body";
                    IfcShapeRepresentation.Attributes.AttributeAsStr("RepresentationType").Value = "SweptSolid";
                    {
                        STEPInstance IfcExtrudedAreaSolid1 = doc.Instnaces.CreateInstance("IfcExtrudedAreaSolid");
                        {
                            STEPInstance IfcRectangleProfileDef1 = doc.Instnaces.CreateInstance("IfcRectangleProfileDef");
                            {
                                IfcRectangleProfileDef1.Attributes.AttributeAsStr("ProfileName").Value = "";
                                IfcRectangleProfileDef1.Attributes.AttributeAsReal("XDim").Value = 3000;
                                IfcRectangleProfileDef1.Attributes.AttributeAsReal("YDim").Value = 3000;
                                IfcRectangleProfileDef1.Attributes.AttributeAsEnum("ProfileType").SetValue("AREA");
                                {
                                    STEPInstance IfcAxis2Placement2D1 = doc.Instnaces.CreateInstance("IfcAxis2Placement2D");
                                    STEPInstance IfcCartesianPoint2 = doc.Instnaces.CreateInstance("IfcCartesianPoint");
                                    {
                                        double[] z = new double[] { 0, 0 };
                                        IfcCartesianPoint2.Attributes.AttributeAsAggregate("coordinates").Values = ToObjectList(z);
                                        IfcAxis2Placement2D1.Attributes.AttributeAsInst("location").Value = IfcCartesianPoint2;
                                        STEPInstance IfcDirection5 = doc.Instnaces.CreateInstance("IfcDirection");
                                        {
                                            double[] v = new double[] { 1, 0 };
                                            IfcDirection5.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(v);
                                            IfcAxis2Placement2D1.Attributes.AttributeAsInst("refdirection").Value = IfcDirection5;
                                            IfcRectangleProfileDef1.Attributes.AttributeAsInst("position").Value = IfcAxis2Placement2D1;
                                            IfcExtrudedAreaSolid1.Attributes.AttributeAsInst("SweptArea").Value = IfcRectangleProfileDef1;
                                        }
                                    }
                                }
                            }
                            STEPInstance IfcAxis2Placement3D2 = doc.Instnaces.CreateInstance("IfcAxis2Placement3D");
                            {
                                STEPInstance IfcCartesianPoint3 = doc.Instnaces.CreateInstance("IfcCartesianPoint");
                                {
                                    // The location (2300, -50, 2400) shifts the solid by 2300 in
                                    // X, centres it on Y = 0 for the depth of 100, and raises it
                                    // to 2400.
                                    double[] z = new double[] { 2300, -50, 2400 };
                                    IfcCartesianPoint3.Attributes.AttributeAsAggregate("coordinates").Values = ToObjectList(z);
                                    STEPInstance IfcDirection5 = doc.Instnaces.CreateInstance("IfcDirection");
                                    {
                                        double[] v = new double[] { 1, 0, 0 };
                                        IfcDirection5.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(v);
                                        STEPInstance IfcDirection6 = doc.Instnaces.CreateInstance("IfcDirection");
                                        {
                                            // Axis (0, 1, 0) turns the extrusion to run along Y,
                                            // with (1, 0, 0) as the reference direction.
                                            double[] w = new double[] { 0, 1, 0 };
                                            IfcDirection6.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(w);
                                            IfcAxis2Placement3D2.Attributes.AttributeAsInst("location").Value = IfcCartesianPoint3;
                                            IfcAxis2Placement3D2.Attributes.AttributeAsInst("refdirection").Value = IfcDirection5;
                                            IfcAxis2Placement3D2.Attributes.AttributeAsInst("axis").Value = IfcDirection6;
                                        }
                                    }
                                }
                                IfcExtrudedAreaSolid1.Attributes.AttributeAsInst("Position").Value = IfcAxis2Placement3D2;
                                STEPInstance IfcDirection7 = doc.Instnaces.CreateInstance("IfcDirection");
                                {
                                    double[] v = new double[] { 0, 0, 1 };
                                    IfcDirection7.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(v);

                                    IfcExtrudedAreaSolid1.Attributes.AttributeAsInst("extrudeddirection").Value = IfcDirection7;
                                }
                                IfcExtrudedAreaSolid1.Attributes.AttributeAsReal("Depth").Value = 100;
                                STEPInstance[] ifcitems = new STEPInstance[] { IfcExtrudedAreaSolid1 };
                                IfcShapeRepresentation.Attributes.AttributeAsAggregate("Items").Values = ToObjectList(ifcitems);
                            }
                        }
                        STEPInstance[] items = new STEPInstance[] { IfcShapeRepresentation };
                        IfcProductDefinitionShape.Attributes.AttributeAsAggregate("Representations").Values = ToObjectList(items);
                    }
                }
            }
            {
                IfcWindow.Attributes.AttributeAsStr("Name").Value = "New Window";
                IfcWindow.Attributes.AttributeAsStr("Description").Value = "Description";
                IfcWindow.Attributes.AttributeAsStr("Tag").Value = "Tag";
                // Globalid is a fixed string, so every window made here carries the same value.
                IfcWindow.Attributes.AttributeAsStr("Globalid").Value = "ecd0f337-850f-4e5e-becc-49f09455f644";
                IfcWindow.Attributes.AttributeAsStr("ObjectType").Value = "";
                IfcWindow.Attributes.AttributeAsInst("Representation").Value = IfcProductDefinitionShape;
                IfcWindow.Attributes.AttributeAsInst("ObjectPlacement").Value = IfcLocalPlacement;
            }
            STEPInstance IfcRelContainedInSpatialStructure = null;
            {
                foreach (STEPInstance inst in
                    FindInstances("IfcRelContainedInSpatialStructure", true))
                {
                    STEPAttributeInst valueInst = inst.Attributes.AttributeAsInst("relatingstructure");
                    if (valueInst.Value == IfcBuildingStorey)
                    {
                        IfcRelContainedInSpatialStructure = inst;
                        break;
                    }
                }
            }
            if (IfcRelContainedInSpatialStructure == null)
            {
                IfcRelContainedInSpatialStructure = doc.Instnaces.CreateInstance("IfcRelContainedInSpatialStructure");
                {
                    IfcRelContainedInSpatialStructure.Attributes.AttributeAsInst("relatingstructure").Value = IfcBuildingStorey;
                }
            }
            {
                List<object> insts = IfcRelContainedInSpatialStructure.Attributes.AttributeAsAggregate("relatedelements").Values;
                List<object> NewInsts = new List<object>();
                if (insts != null)
                {
                    foreach (STEPInstance inst in insts)
                    {
                        NewInsts.Add(inst);
                    }
                }
                NewInsts.Add(IfcWindow);
                IfcRelContainedInSpatialStructure.Attributes.AttributeAsAggregate("relatedelements").Values = NewInsts;

                // The IfcRelFillsElement links the given opening to the new window; the opening
                // argument is used only here.
                STEPInstance IfcRelFillsElement = doc.Instnaces.CreateInstance("IfcRelFillsElement");
                IfcRelFillsElement.Attributes.AttributeAsInst("RelatingOpeningElement").Value = IfcOpening;
                IfcRelFillsElement.Attributes.AttributeAsInst("RelatedBuildingElement").Value = IfcWindow;

                return IfcWindow;
            }
        }
        /// <summary>
        /// Builds a closed square outline from five points, the last repeating the first, turns
        /// each consecutive pair into a two-point IfcPolyline held by an IfcCompositeCurveSegment,
        /// uses the composite curve as the outer curve of an IfcArbitraryClosedProfileDef, and
        /// extrudes it 150 along Z. The slab is then added to the storey's containment
        /// relationship.
        /// </summary>
        STEPInstance CreateIfcSlab(STEPInstance IfcBuildingStorey, string Name, string description)
        {
            BcadApplication app = BcadApplication.kInstance;
            BcadDocument adcDoc = app.ActiveDocument;
            if (adcDoc == null)
            {
                adcDoc = app.Documents.Add();
            }
            STEPDocument doc = adcDoc.StepDocument;
            List<Point3d> pts = new List<Point3d>();
            pts.Add(new Point3d(0, 0, 0));
            pts.Add(new Point3d(5000, 0,  0));
            pts.Add(new Point3d(5000, 5000, 0));
            pts.Add(new Point3d(0, 5000, 0));
            // Repeating (0, 0, 0) closes the outline, giving four edges of 5000 each.
            pts.Add(new Point3d(0, 0, 0));
            STEPInstance IfcSlab = doc.Instnaces.CreateInstance("IfcSlab");
            STEPInstance IfcLocalPlacement = doc.Instnaces.CreateInstance("IfcLocalPlacement");
            STEPInstance IfcProductDefinitionShape;

            STEPInstance IfcAxis2Placement3D = doc.Instnaces.CreateInstance("IfcAxis2Placement3D");
            STEPInstance IfcCartesianPoint = doc.Instnaces.CreateInstance("IfcCartesianPoint");
            STEPInstance IfcDirection1, IfcDirection2;
            {
                double[] zeroBase = new double[3];
                IfcCartesianPoint.Attributes.AttributeAsAggregate("coordinates").Values = ToObjectList(zeroBase);
                IfcDirection1 = doc.Instnaces.CreateInstance("IfcDirection");
                double[] dirAsX = new double[] { 1, 0, 0 };
                IfcDirection1.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(dirAsX);
                IfcDirection2 = doc.Instnaces.CreateInstance("IfcDirection");
                double[] dirAsZ = new double[] { 0, 0, 1 };
                IfcDirection2.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(dirAsZ);
                {
                    IfcAxis2Placement3D.Attributes.AttributeAsInst("location").Value = IfcCartesianPoint;
                    IfcAxis2Placement3D.Attributes.AttributeAsInst("refdirection").Value = IfcDirection1;
                    IfcAxis2Placement3D.Attributes.AttributeAsInst("axis").Value = IfcDirection2;
                }
                STEPInstance objectPlacements1 = null;
                objectPlacements1 = IfcBuildingStorey.Attributes.AttributeAsInst("objectplacement").Value;

                IfcLocalPlacement.Attributes.AttributeAsInst("PlacementRelTo").Value = objectPlacements1;
                IfcLocalPlacement.Attributes.AttributeAsSelect("Relativeplacement").SetValueAsInst(IfcAxis2Placement3D);
            }
            IfcProductDefinitionShape = doc.Instnaces.CreateInstance("IfcProductDefinitionShape");
            {
                IfcProductDefinitionShape.Attributes.AttributeAsStr("Name").Value = "";
                IfcProductDefinitionShape.Attributes.AttributeAsStr("Description").Value = "";
                STEPInstance IfcShapeRepresentation = doc.Instnaces.CreateInstance("IfcShapeRepresentation");
                IfcShapeRepresentation.Attributes.AttributeAsInst("ContextOfItems").Value 
                    = doc.Instnaces.FindInstance(43);
                {
                    IfcShapeRepresentation.Attributes.AttributeAsStr("RepresentationIdentifier").Value = "Body";
                    IfcShapeRepresentation.Attributes.AttributeAsStr("RepresentationType").Value = "SweptSolid";
                    {
                        STEPInstance IfcExtrudedAreaSolid = doc.Instnaces.CreateInstance("IfcExtrudedAreaSolid");
                        {
                            STEPInstance IfcArbitraryClosedProfileDef = doc.Instnaces.CreateInstance("IfcArbitraryClosedProfileDef");
                            {
                                STEPInstance IfcCompositeCurve = doc.Instnaces.CreateInstance("IfcCompositeCurve");
                                {
                                    List<object> segments = new List<object>();
                                    // i runs to Count - 2 so that pts[i + 1] stays in range: 5
                                    // points give i = 0 to 3, hence 4 segments.
                                    for (int i = 0; i<pts.Count - 1; i++)
                                    {
                                        STEPInstance segment = doc.Instnaces.CreateInstance("IfcCompositeCurveSegment");
                                        STEPInstance polyline = doc.Instnaces.CreateInstance("IfcPolyline");
                                        {
                                            Point3d pt1 = pts[i];
                                            Point3d pt2 = pts[i + 1];
                                            // AddInstance creates these points in m_stp, while the
                                            // segment and polyline come from the active document's
                                            // collection.
                                            STEPInstance cp1 = AddInstance("IfcCartesianPoint");
                                            {
                                                double[] coord = new double[] { pt1[0], pt1[1], pt1[2] };
                                                cp1.Attributes.AttributeAsAggregate("coordinates").Values = ToObjectList(coord);
                                                STEPInstance cp2 = AddInstance("IfcCartesianPoint");
                                                {
                                                    double[] coord2 = new double[] { pt2[0], pt2[1], pt2[2] };
                                                    cp2.Attributes.AttributeAsAggregate("coordinates").Values = ToObjectList(coord2);
                                                    STEPInstance[] pts2 = new STEPInstance[] { cp1, cp2 };
                                                    polyline.Attributes.AttributeAsAggregate("Points").Values = ToObjectList(pts2);
                                                    // Each segment is traversed in its polyline's own
                                                    // direction, and the enum text "continuous" is
                                                    // written in lower case.
                                                    segment.Attributes.AttributeAsBool("SameSense").Value = true;
                                                    segment.Attributes.AttributeAsInst("ParentCurve").Value = polyline;
                                                    segment.Attributes.AttributeAsEnum("TRANSITION").SetValue("continuous");
                                                    segments.Add(segment);
                                                }
                                            }
                                        }
                                    }
                                    // SelfIntersect is set to LOGICAL_FALSE before the segment
                                    // list is assigned in one write.
                                    IfcCompositeCurve.Attributes.AttributeAsLogical("SelfIntersect").Value = LOGICAL.LOGICAL_FALSE;
                                    IfcCompositeCurve.Attributes.AttributeAsAggregate("Segments").Values = segments;
                                }
                                {
                                    IfcArbitraryClosedProfileDef.Attributes.AttributeAsStr("ProfileName").Value = "A1";
                                    IfcArbitraryClosedProfileDef.Attributes.AttributeAsEnum("ProfileType").SetValue("AREA");
                                    IfcArbitraryClosedProfileDef.Attributes.AttributeAsInst("OuterCurve").Value = (IfcCompositeCurve);
                                    IfcExtrudedAreaSolid.Attributes.AttributeAsInst("SweptArea").Value = (IfcArbitraryClosedProfileDef);
                                }
                                STEPInstance IfcAxis2Placement3D2 = doc.Instnaces.CreateInstance("IfcAxis2Placement3D");
                                {
                                    STEPInstance IfcCartesianPoint2 = doc.Instnaces.CreateInstance("IfcCartesianPoint");
                                    double[] value2 = new double[] { 0, 0, 0 };
                                    IfcCartesianPoint2.Attributes.AttributeAsAggregate("coordinates").Values = ToObjectList(value2);
                                    STEPInstance IfcDirection3 = doc.Instnaces.CreateInstance("IfcDirection");
                                    double[] value3 = new double[] { 1, 0, 0 };
                                    IfcDirection3.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(value3);

                                    STEPInstance IfcDirection4 = doc.Instnaces.CreateInstance("IfcDirection");
                                    double[] value4 = new double[] { 0, 0, 1 };
                                    IfcDirection4.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(value4);

                                    {
                                        IfcAxis2Placement3D2.Attributes.AttributeAsInst("location").Value = IfcCartesianPoint2;
                                        IfcAxis2Placement3D2.Attributes.AttributeAsInst("refdirection").Value = IfcDirection3;
                                        IfcAxis2Placement3D2.Attributes.AttributeAsInst("axis").Value = IfcDirection4;
                                        IfcExtrudedAreaSolid.Attributes.AttributeAsInst("Position").Value = IfcAxis2Placement3D2;

                                        STEPInstance IfcDirection5 = doc.Instnaces.CreateInstance("IfcDirection");
                                        {
                                            double[] value5 = new double[] { 0, 0, 1 };
                                            IfcDirection5.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(value5);
                                            IfcExtrudedAreaSolid.Attributes.AttributeAsInst("extrudeddirection").Value = IfcDirection5;
                                            // Depth 150 is the slab thickness along (0, 0, 1).
                                            IfcExtrudedAreaSolid.Attributes.AttributeAsReal("Depth").Value = 150;
                                            STEPInstance[] items = new STEPInstance[] { IfcExtrudedAreaSolid };
                                            IfcShapeRepresentation.Attributes.AttributeAsAggregate("Items").Values = ToObjectList(items);
                                        }
                                    }
                                    STEPInstance[] items1 = new STEPInstance[] { IfcShapeRepresentation };
                                    IfcProductDefinitionShape.Attributes.AttributeAsAggregate("Representations").Values = ToObjectList((items1));
                                }
                            }
                        }
                    }
                }
            }
            {
                IfcSlab.Attributes.AttributeAsStr("Name").Value = "New Slab";
                IfcSlab.Attributes.AttributeAsStr("Description").Value = "Description";
                IfcSlab.Attributes.AttributeAsStr("Tag").Value = "Tag";
                // Globalid is a fixed string, so every slab made here carries the same value.
                IfcSlab.Attributes.AttributeAsStr("Globalid").Value = "22dd77ef-ff92-4aa1-b282-e432e5d0ecfc";
                IfcSlab.Attributes.AttributeAsStr("ObjectType").Value = "";
                IfcSlab.Attributes.AttributeAsInst("Representation").Value = IfcProductDefinitionShape;
                IfcSlab.Attributes.AttributeAsInst("ObjectPlacement").Value = IfcLocalPlacement;
            }
            STEPInstance IfcRelContainedInSpatialStructure = null;
            {
                // Finds or creates the storey's containment relationship as the other element
                // builders do.
                foreach (STEPInstance inst in
                    FindInstances("IfcRelContainedInSpatialStructure", true))
                {
                    STEPAttributeInst valueInst = inst.Attributes.AttributeAsInst("relatingstructure");
                    if (valueInst.Value == IfcBuildingStorey)
                    {
                        IfcRelContainedInSpatialStructure = inst;
                        break;
                    }
                }
            }
            if (IfcRelContainedInSpatialStructure == null)
            {
                IfcRelContainedInSpatialStructure = doc.Instnaces.CreateInstance("IfcRelContainedInSpatialStructure");
                {
                    IfcRelContainedInSpatialStructure.Attributes.AttributeAsInst("relatingstructure").Value = IfcBuildingStorey;
                }
            }
            {
                List<object> insts = IfcRelContainedInSpatialStructure.Attributes.AttributeAsAggregate("relatedelements").Values;
                List<object> NewInsts = new List<object>();
                if (insts != null)
                {
                    foreach (STEPInstance inst in insts)
                    {
                        NewInsts.Add(inst);
                    }
                }
                NewInsts.Add(IfcSlab);
                IfcRelContainedInSpatialStructure.Attributes.AttributeAsAggregate("relatedelements").Values = NewInsts;
                return IfcSlab;
            }
        }
        /// <summary>
        /// Builds a 1200 x 1200 rectangular profile extruded 500 along Z at the storey placement,
        /// sets PredefinedType to footing_beam and adds the footing to the storey's containment
        /// relationship.
        /// </summary>
        STEPInstance CreateIfcFooting(STEPInstance IfcBuildingStorey, string Name, string description)
        {
            BcadApplication app = BcadApplication.kInstance;
            BcadDocument adcDoc = app.ActiveDocument;
            if (adcDoc == null)
            {
                adcDoc = app.Documents.Add();
            }
            STEPDocument doc = adcDoc.StepDocument;
            STEPInstance IfcFooting = doc.Instnaces.CreateInstance("IfcFooting");
            STEPInstance IfcLocalPlacement = doc.Instnaces.CreateInstance("IfcLocalPlacement");
            STEPInstance IfcProductDefinitionShape;

            STEPInstance IfcAxis2Placement3D = doc.Instnaces.CreateInstance("IfcAxis2Placement3D");
            STEPInstance IfcCartesianPoint = doc.Instnaces.CreateInstance("IfcCartesianPoint");
            STEPInstance IfcDirection1, IfcDirection2;
            {
                double[] zeroBase = new double[3];
                IfcCartesianPoint.Attributes.AttributeAsAggregate("coordinates").Values = ToObjectList(zeroBase);
                IfcDirection1 = doc.Instnaces.CreateInstance("IfcDirection");
                double[] dirAsX = new double[] { 1, 0, 0 };
                IfcDirection1.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(dirAsX);
                IfcDirection2 = doc.Instnaces.CreateInstance("IfcDirection");
                double[] dirAsZ = new double[] { 0, 0, 1 };
                IfcDirection2.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(dirAsZ);
                {
                    IfcAxis2Placement3D.Attributes.AttributeAsInst("location").Value = IfcCartesianPoint;
                    IfcAxis2Placement3D.Attributes.AttributeAsInst("refdirection").Value = IfcDirection1;
                    IfcAxis2Placement3D.Attributes.AttributeAsInst("axis").Value = IfcDirection2;
                }
                STEPInstance objectPlacements1 = null;
                objectPlacements1 = IfcBuildingStorey.Attributes.AttributeAsInst("objectplacement").Value;

                IfcLocalPlacement.Attributes.AttributeAsInst("PlacementRelTo").Value
                    = objectPlacements1;
                IfcLocalPlacement.Attributes.AttributeAsSelect("Relativeplacement")
                    .SetValueAsInst(IfcAxis2Placement3D);
            }
            IfcProductDefinitionShape = doc.Instnaces.CreateInstance("IfcProductDefinitionShape");
            {
                IfcProductDefinitionShape.Attributes.AttributeAsStr("Name").Value = "";
                IfcProductDefinitionShape.Attributes.AttributeAsStr("Description").Value = "";
                STEPInstance IfcShapeRepresentation = doc.Instnaces.CreateInstance("IfcShapeRepresentation");
                IfcShapeRepresentation.Attributes.AttributeAsInst("ContextOfItems").Value
                    = doc.Instnaces.FindInstance(43);
                {
                    IfcShapeRepresentation.Attributes.AttributeAsStr("RepresentationIdentifier").Value = "Body";
                    IfcShapeRepresentation.Attributes.AttributeAsStr("RepresentationType").Value = "SweptSolid";
                    {
                        STEPInstance IfcExtrudedAreaSolid1 = doc.Instnaces.CreateInstance("IfcExtrudedAreaSolid");
                        {
                            STEPInstance IfcRectangleProfileDef1 = doc.Instnaces.CreateInstance("IfcRectangleProfileDef");
                            {
                                IfcRectangleProfileDef1.Attributes.AttributeAsStr("ProfileName").Value = "";
                                IfcRectangleProfileDef1.Attributes.AttributeAsReal("XDim").Value = 1200;
                                IfcRectangleProfileDef1.Attributes.AttributeAsReal("YDim").Value = 1200;
                                IfcRectangleProfileDef1.Attributes.AttributeAsEnum("ProfileType").SetValue("AREA");
                                {
                                    STEPInstance IfcAxis2Placement2D1 = doc.Instnaces.CreateInstance("IfcAxis2Placement2D");
                                    STEPInstance IfcCartesianPoint2 = doc.Instnaces.CreateInstance("IfcCartesianPoint");
                                    {
                                        double[] z = new double[2];
                                        IfcCartesianPoint2.Attributes.AttributeAsAggregate("coordinates").Values = ToObjectList(z);
                                        IfcAxis2Placement2D1.Attributes.AttributeAsInst("location").Value = IfcCartesianPoint2;
                                        STEPInstance IfcDirection3 = doc.Instnaces.CreateInstance("IfcDirection");
                                        {
                                            // Angle 0 gives the reference direction (1, 0), as in
                                            // CreateIfcColumn.
                                            double rotationZRad = 0;
                                            double[] v = new double[] { Math.Cos(rotationZRad), Math.Sin(rotationZRad) };
                                            IfcDirection3.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(v);
                                            IfcAxis2Placement2D1.Attributes.AttributeAsInst("refdirection").Value = IfcDirection3;
                                            IfcRectangleProfileDef1.Attributes.AttributeAsInst("position").Value = IfcAxis2Placement2D1;
                                            IfcExtrudedAreaSolid1.Attributes.AttributeAsInst("SweptArea").Value = IfcRectangleProfileDef1;
                                        }
                                    }
                                }
                            }
                            STEPInstance IfcAxis2Placement3D2 = doc.Instnaces.CreateInstance("IfcAxis2Placement3D");
                            {
                                STEPInstance IfcCartesianPoint3 = doc.Instnaces.CreateInstance("IfcCartesianPoint");
                                {
                                    double[] z = new double[] { 0, 0, 0 };
                                    IfcCartesianPoint3.Attributes.AttributeAsAggregate("coordinates").Values = ToObjectList(z);
                                    STEPInstance IfcDirection5 = doc.Instnaces.CreateInstance("IfcDirection");
                                    {
                                        double[] v = new double[] { 1, 0, 0 };
                                        IfcDirection5.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(v);
                                        STEPInstance IfcDirection6 = doc.Instnaces.CreateInstance("IfcDirection");
                                        {
                                            double[] w = new double[] { 0, 0, 1 };
                                            IfcDirection6.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(w);

                                            IfcAxis2Placement3D2.Attributes.AttributeAsInst("location").Value = IfcCartesianPoint3;
                                            IfcAxis2Placement3D2.Attributes.AttributeAsInst("refdirection").Value = IfcDirection5;
                                            IfcAxis2Placement3D2.Attributes.AttributeAsInst("axis").Value = IfcDirection6;
                                        }
                                        IfcExtrudedAreaSolid1.Attributes.AttributeAsInst("Position").Value = IfcAxis2Placement3D2;
                                        STEPInstance IfcDirection7 = doc.Instnaces.CreateInstance("IfcDirection");
                                        {
                                            double[] v2 = new double[] { 0, 0, 1 };
                                            IfcDirection7.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(v2);

                                            IfcExtrudedAreaSolid1.Attributes.AttributeAsInst("extrudeddirection").Value = IfcDirection7;
                                            // Depth 500 along (0, 0, 1).
                                            IfcExtrudedAreaSolid1.Attributes.AttributeAsReal("Depth").Value = 500;
                                        }
                                    }
                                    STEPInstance[] itemsV = new STEPInstance[] { IfcExtrudedAreaSolid1 };
                                    IfcShapeRepresentation.Attributes.AttributeAsAggregate("Items").Values = ToObjectList(itemsV);
                                }
                                STEPInstance[] all = new STEPInstance[] { IfcShapeRepresentation };
                                IfcProductDefinitionShape.Attributes.AttributeAsAggregate("Representations").Values = ToObjectList(all);
                            }
                        }
                    }
                }
            }
            {
                IfcFooting.Attributes.AttributeAsStr("Name").Value = "New Footing";
                IfcFooting.Attributes.AttributeAsStr("Description").Value = "Description";
                IfcFooting.Attributes.AttributeAsStr("Tag").Value = "Tag";
                // Globalid is a fixed string, so every footing made here carries the same value.
                IfcFooting.Attributes.AttributeAsStr("Globalid").Value = "6ad5696b-2d40-4281-8f77-be0277ddf0d2";
                IfcFooting.Attributes.AttributeAsStr("ObjectType").Value = "";
                IfcFooting.Attributes.AttributeAsInst("Representation").Value = IfcProductDefinitionShape;
                IfcFooting.Attributes.AttributeAsInst("ObjectPlacement").Value = IfcLocalPlacement;
                // PredefinedType is an enum written in lower case.
                IfcFooting.Attributes.AttributeAsEnum("PredefinedType").SetValue("footing_beam");
            }
            STEPInstance IfcRelContainedInSpatialStructure = null;
            {
                // Here the search, creation and append all sit inside one block, and the return
                // comes from the innermost block.
                foreach (STEPInstance inst in
                    FindInstances("IfcRelContainedInSpatialStructure", true))
                {
                    STEPAttributeInst valueInst = inst.Attributes.AttributeAsInst("relatingstructure");
                    if (valueInst.Value == IfcBuildingStorey)
                    {
                        IfcRelContainedInSpatialStructure = inst;
                        break;
                    }
                }
                if (IfcRelContainedInSpatialStructure == null)
                {
                    IfcRelContainedInSpatialStructure = doc.Instnaces.CreateInstance("IfcRelContainedInSpatialStructure");
                    {
                        IfcRelContainedInSpatialStructure.Attributes.AttributeAsInst("relatingstructure").Value = IfcBuildingStorey;
                    }
                }
                {
                    List<object> insts = IfcRelContainedInSpatialStructure.Attributes.AttributeAsAggregate("relatedelements").Values;
                    List<object>NewInsts = new List<object>();
                    if (insts != null)
                    {
                        foreach (STEPInstance inst in insts)
                        {
                            NewInsts.Add(inst);
                        }
                    }
                    NewInsts.Add(IfcFooting);
                    IfcRelContainedInSpatialStructure.Attributes.AttributeAsAggregate("relatedelements").Values = NewInsts;
                    return IfcFooting;
                }
            }
        }

        /// <summary>
        /// Creates a site with fixed names and composition ELEMENT, then appends it to the
        /// RelatedObjects of the IfcRelAggregates whose RelatingObject is the project, creating
        /// that relationship if none matches. No ObjectPlacement is set on the site here.
        /// </summary>
        STEPInstance CreateIfcSite(STEPInstance IfcProject)
        {
            BcadApplication app = BcadApplication.kInstance;
            BcadDocument adcDoc = app.ActiveDocument;
            if (adcDoc == null)
            {
                adcDoc = app.Documents.Add();
            }
            STEPDocument doc = adcDoc.StepDocument;

            STEPInstance IfcSite = doc.Instnaces.CreateInstance("IfcSite");
            IfcSite.Attributes.AttributeAsStr("Description").Value = "Site Description";
            IfcSite.Attributes.AttributeAsStr("Name").Value = "ABC";
            IfcSite.Attributes.AttributeAsStr("LongName").Value = "ABC Site";
            // CompositionType is written in upper case.
            IfcSite.Attributes.AttributeAsEnum("CompositionType").SetValue("ELEMENT");

            STEPInstance RelAggregates = null;
            {
                foreach (STEPInstance inst in
                    FindInstances("IfcRelAggregates", true))
                {
                    STEPAttributeInst objRelatingObj
                        = inst.Attributes.AttributeAsInst("RelatingObject");

                    if (objRelatingObj.Value == IfcProject)
                    {
                        RelAggregates = inst;
                        break;
                    }
                }
            }
            if (RelAggregates == null)
            {
                RelAggregates = doc.Instnaces.CreateInstance("IfcRelAggregates");
                {
                    RelAggregates.Attributes.AttributeAsInst("RelatingObject").Value = IfcProject;
                }
            }
            {
                // Copies the existing related objects, appends the site and writes the whole list
                // back.
                List<object> RelAggregatesIfcSite = RelAggregates.Attributes.AttributeAsAggregate("RelatedObjects").Values;
                List<object> newInsts = new List<object>();
                if (RelAggregatesIfcSite != null)
                {
                    foreach (STEPInstance inst in RelAggregatesIfcSite)
                    {
                        newInsts.Add(inst);
                    }
                }
                newInsts.Add(IfcSite);
                RelAggregates.Attributes.AttributeAsAggregate("RelatedObjects").Values = newInsts;
                return IfcSite;
            }
        }
        /// <summary>
        /// Creates a building whose new local placement takes PlacementRelTo from the building's
        /// own ObjectPlacement, read before that attribute is assigned, then places the building at
        /// (1, 2, 3) with Z as axis and X as reference and appends it to the site's
        /// IfcRelAggregates.
        /// </summary>
        STEPInstance CreateIfcBuilding(STEPInstance IfcSite)
        {
            BcadApplication app = BcadApplication.kInstance;
            BcadDocument adcDoc = app.ActiveDocument;
            if (adcDoc == null)
            {
                adcDoc = app.Documents.Add();
            }
            STEPDocument doc = adcDoc.StepDocument;
            STEPInstance IfcBuilding = doc.Instnaces.CreateInstance("IfcBuilding");
            {
                STEPInstance IfcLocalPlacement = AddInstance("IfcLocalPlacement");
                {
                    // On a just-created building this reads the attribute's initial value, since
                    // the placement is assigned only further down.
                    STEPAttributeInst objPlace = IfcBuilding.Attributes.AttributeAsInst("ObjectPlacement");

                    IfcLocalPlacement.Attributes.AttributeAsInst("PlacementRelTo").Value
                        = objPlace.Value;
                }
                STEPInstance IfcAxis2Placement3D1 = doc.Instnaces.CreateInstance("IfcAxis2Placement3D");
                STEPInstance IfcCartesianPoint1 = doc.Instnaces.CreateInstance("IfcCartesianPoint");
                STEPInstance IfcDirection1, IfcDirection2;
                {
                    double[] value = new double[] { 1, 2, 3 };
                    IfcCartesianPoint1.Attributes.AttributeAsAggregate("Coordinates").Values = ToObjectList(value);
                    IfcDirection1 = doc.Instnaces.CreateInstance("IfcDirection");
                    double[] value2 = new double[] { 0, 0, 1 };
                    IfcDirection1.Attributes.AttributeAsAggregate("DirectionRatios").Values =
                        ToObjectList(value2);
                    IfcDirection2 = doc.Instnaces.CreateInstance("IfcDirection");
                    double[] value3 = new double[] { 1, 0, 0 };
                    IfcDirection2.Attributes.AttributeAsAggregate("DirectionRatios").Values =
                        ToObjectList(value3);
                }
                IfcAxis2Placement3D1.Attributes.AttributeAsInst("Location").Value = IfcCartesianPoint1;
                IfcAxis2Placement3D1.Attributes.AttributeAsInst("Axis").Value = IfcDirection1;
                IfcAxis2Placement3D1.Attributes.AttributeAsInst("RefDirection").Value = IfcDirection2;
                IfcLocalPlacement.Attributes.AttributeAsSelect("RelativePlacement").SetValueAsInst(IfcAxis2Placement3D1);

                IfcBuilding.Attributes.AttributeAsStr("Description").Value = "TEst";
                IfcBuilding.Attributes.AttributeAsStr("Name").Value = "first floor";
                IfcBuilding.Attributes.AttributeAsStr("LongName").Value = "ABC building";
                // ElevationOfRefHeight is set to 333, and CompositionType is written in lower
                // case.
                IfcBuilding.Attributes.AttributeAsReal("ElevationOfRefHeight").Value = 333;
                IfcBuilding.Attributes.AttributeAsEnum("CompositionType").SetValue("complex");
                IfcBuilding.Attributes.AttributeAsInst("ObjectPlacement").Value = IfcLocalPlacement;
            }
            STEPInstance RelAggregates = null;
            {
                foreach (STEPInstance inst in
                    FindInstances("IfcRelAggregates", true))
                {
                    STEPAttributeInst objRelatingObj
                        = inst.Attributes.AttributeAsInst("RelatingObject");
                    // The first IfcRelAggregates whose RelatingObject is the site is reused, so a
                    // site can collect several buildings in one relationship.
                    if (objRelatingObj.Value == IfcSite)
                    {
                        RelAggregates = inst;
                        break;
                    }
                }
            }
            if (RelAggregates == null)
            {
                RelAggregates = doc.Instnaces.CreateInstance("IfcRelAggregates");
                {
                    RelAggregates.Attributes.AttributeAsInst("RelatingObject").Value = IfcSite;

                }
            }
            {
                List<object> RelAggregatesIfcSites = RelAggregates.Attributes.AttributeAsAggregate("RelatedObjects").Values;
                List<object> NewInsts = new List<object>();
                if (RelAggregatesIfcSites != null)
                {
                    foreach (STEPInstance inst in RelAggregatesIfcSites)
                    {
                        NewInsts.Add(inst);
                    }
                }
                NewInsts.Add(IfcBuilding);
                RelAggregates.Attributes.AttributeAsAggregate("RelatedObjects").Values = NewInsts;
                return IfcBuilding;
            }
        }

        /// <summary>
        /// Creates a grid axis tagged "A" whose AxisCurve is the instance with the fixed id 312 of
        /// the loaded document.
        /// </summary>
        STEPInstance CreateIfcGridAxis()
        {
            BcadApplication app = BcadApplication.kInstance;
            BcadDocument adcDoc = app.ActiveDocument;
            if (adcDoc == null)
            {
                adcDoc = app.Documents.Add();
            }
            STEPDocument doc = adcDoc.StepDocument;

            STEPInstance ga = doc.Instnaces.CreateInstance("IfcGridAxis");
            ga.Attributes.AttributeAsStr("AxisTag").Value = "A";
            ga.Attributes.AttributeAsBool("SameSense").Value = true;
            ga.Attributes.AttributeAsInst("AxisCurve").Value = (doc.Instnaces.FindInstance(312));
            return ga;
        }
        /// <summary>
        /// Creates a grid with seven U axes at x = 0 to 30000 in steps of 5000, tagged A to G, and
        /// seven V axes at the same y values, tagged 1 to 7. Each axis is a two-point IfcPolyline
        /// extended 1000 beyond the smallest and largest ptsY values at both ends; a local
        /// placement relative to the site's ObjectPlacement is also created.
        /// </summary>
        STEPInstance CreateIfcGrid(STEPInstance IfcSite)
        {
            BcadApplication app = BcadApplication.kInstance;
            BcadDocument adcDoc = app.ActiveDocument;
            if (adcDoc == null)
            {
                adcDoc = app.Documents.Add();
            }
            STEPDocument doc = adcDoc.StepDocument;

            STEPInstance grid = doc.Instnaces.CreateInstance("IfcGrid");
            {

                STEPInstance IfcLocalPlacement = AddInstance("IfcLocalPlacement");
                {
                    STEPAttributeInst objPlace = IfcSite.Attributes.AttributeAsInst("ObjectPlacement");
                    {
                        IfcLocalPlacement.Attributes.AttributeAsInst("PlacementRelTo").Value = objPlace.Value;
                    }
                    STEPInstance IfcAxis2Placement3D1 = doc.Instnaces.CreateInstance("IfcAxis2Placement3D");
                    STEPInstance IfcCartesianPoint1 = doc.Instnaces.CreateInstance("IfcCartesianPoint");
                    STEPInstance IfcDirection1, IfcDirection2;
                    {
                        double[] value = new double[3];
                        IfcCartesianPoint1.Attributes.AttributeAsAggregate("Coordinates").Values = ToObjectList(value);
                        IfcDirection1 = doc.Instnaces.CreateInstance("IfcDirection");
                        double[] value2 = new double[] { 0, 0, 1 };
                        IfcDirection1.Attributes.AttributeAsAggregate("DirectionRatios").Values =
                            ToObjectList(value2);
                        IfcDirection2 = doc.Instnaces.CreateInstance("IfcDirection");
                        double[] value3 = new double[] { 1, 0, 0 };
                        IfcDirection2.Attributes.AttributeAsAggregate("DirectionRatios").Values =
                            ToObjectList(value3);
                    }
                    IfcAxis2Placement3D1.Attributes.AttributeAsInst("Location").Value = IfcCartesianPoint1;
                    IfcAxis2Placement3D1.Attributes.AttributeAsInst("Axis").Value = IfcDirection1;
                    IfcAxis2Placement3D1.Attributes.AttributeAsInst("RefDirection").Value = IfcDirection2;
                    IfcLocalPlacement.Attributes.AttributeAsSelect("RelativePlacement").SetValueAsInst(IfcAxis2Placement3D1);
                }
                List<double> ptsX = new List<double>();
                ptsX.Add(0);
                ptsX.Add(5000);
                ptsX.Add(10000);
                ptsX.Add(15000);
                ptsX.Add(20000);
                ptsX.Add(25000);
                ptsX.Add(30000);
                List<double> ptsY = new List<double>();
                ptsY.Add(0);
                ptsY.Add(5000);
                ptsY.Add(10000);
                ptsY.Add(15000);
                ptsY.Add(20000);
                ptsY.Add(25000);
                ptsY.Add(30000);
                List<object> uAxes = new List<object>();
                // Both bounds for the U axes come from ptsY: the minimum 0 and the maximum 30000
                // become -1000 and 31000 after the margins, so each U axis runs from y = -1000 to
                // y = 31000.
                double distance_Xmin = double.MaxValue;
                double distance_Ymax = double.MinValue;
                foreach (double y in ptsY)
                {
                    if (distance_Xmin > y) distance_Xmin = y;
                    if (distance_Ymax < y) distance_Ymax = y;
                }
                distance_Xmin -= 1000; //margin
                distance_Ymax += 1000; //margin
                {
                    char axisTag = 'A';
                    foreach (double x in ptsX)
                    {
                        // IFCGRIDAXIS
                        STEPInstance ga = doc.Instnaces.CreateInstance("IfcGridAxis");
                        //  IFCPOLYLINE
                        STEPInstance polyline = doc.Instnaces.CreateInstance("IfcPolyline");
                        STEPInstance cp1 = AddInstance("IfcCartesianPoint");
                        {
                            // Two-element coordinates, so the axis polylines are two-dimensional.
                            double[] coord = new double[] { x, distance_Xmin };
                            cp1.Attributes.AttributeAsAggregate("coordinates").Values = ToObjectList(coord);
                            STEPInstance cp2 = AddInstance("IfcCartesianPoint");
                            {
                                double[] coord2 = new double[] { x, distance_Ymax };
                                cp2.Attributes.AttributeAsAggregate("coordinates").Values = ToObjectList(coord2);
                                STEPInstance[] pts2 = new STEPInstance[] { cp1, cp2 };
                                polyline.Attributes.AttributeAsAggregate("Points").Values = ToObjectList(pts2);
                                // axisTag++ + "" joins the current char to an empty string and
                                // then advances it, giving "A", "B" and so on up to "G" for the
                                // seven x values.
                                ga.Attributes.AttributeAsStr("AxisTag").Value = axisTag++ + "";
                                ga.Attributes.AttributeAsBool("SameSense").Value = true;
                                ga.Attributes.AttributeAsInst("AxisCurve").Value = polyline;
                                uAxes.Add(ga);
                            }
                        }
                    }
                }

                List<object> vAxes = new List<object>();
                {
                    // The V axes use the same ptsY extremes, so they run from x = -1000 to x =
                    // 31000.
                    double vAxisMin = double.MaxValue;
                    double vAxisMax = double.MinValue;
                    foreach (double y in ptsY)
                    {
                        if (vAxisMin > y) vAxisMin = y;
                        if (vAxisMax < y) vAxisMax = y;
                    }
                    vAxisMin -= 1000; //margin
                    vAxisMax += 1000; //margin
                    {
                        int axisTag = 1;
                        foreach (double y in ptsY)
                        {
                            // IFCGRIDAXIS
                            STEPInstance ga = doc.Instnaces.CreateInstance("IfcGridAxis");
                            //  IFCPOLYLINE
                            STEPInstance polyline = doc.Instnaces.CreateInstance("IfcPolyline");
                            STEPInstance cp1 = AddInstance("IfcCartesianPoint");
                            {
                                double[] coord = new double[] { vAxisMin, y };
                                cp1.Attributes.AttributeAsAggregate("coordinates").Values = ToObjectList(coord);
                                STEPInstance cp2 = AddInstance("IfcCartesianPoint");
                                {
                                    double[] coord2 = new double[] { vAxisMax, y };
                                    cp2.Attributes.AttributeAsAggregate("coordinates").Values = ToObjectList(coord2);
                                    STEPInstance[] pts2 = new STEPInstance[] { cp1, cp2 };
                                    polyline.Attributes.AttributeAsAggregate("Points").Values = ToObjectList(pts2);
                                    // The int tag gives "1" to "7".
                                    ga.Attributes.AttributeAsStr("AxisTag").Value = axisTag++ + "";
                                    ga.Attributes.AttributeAsBool("SameSense").Value = true;
                                    ga.Attributes.AttributeAsInst("AxisCurve").Value = polyline;
                                    vAxes.Add(ga);
                                }
                            }
                        }
                    }
                }
                grid.Attributes.AttributeAsStr("Name").Value = "New Grid";
                // UAxes and VAxes are each written as one complete list.
                grid.Attributes.AttributeAsAggregate("UAxes").Values = uAxes;
                grid.Attributes.AttributeAsAggregate("VAxes").Values = vAxes;
                return grid;
            }

        }
        /// <summary>
        /// Wraps the single instance in an array and uses the array overload.
        /// </summary>
        void AddToView(STEPInstance inst)
        {
            STEPInstance[] itemArr = new STEPInstance[] { inst };
            AddToView(itemArr);
        }
        /// <summary>
        /// Sends the instances to every 3D view of m_doc found by GetVew3Ds, converting the array
        /// with Common._TOLIST. A failure in one view is shown in a message box with the
        /// exception's Source as caption, and the loop continues with the next view.
        /// </summary>
        void AddToView(STEPInstance[] insts)
        {
            foreach (BcadView3D view3d in GetVew3Ds())
            {
                try
                {
                    view3d.Vectorize(Common._TOLIST<STEPInstance>(insts));
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, e.Source);
                }
            }
        }
        /// <summary>
        /// Creates an owner history in which the given person and application are both the owners
        /// and the last modifiers, with the state and change action written as enum text and both
        /// dates set to the current time.
        /// </summary>
        STEPInstance CreateIfcOwnerHistory(STEPInstance IfcPerson, STEPInstance IfcApplication)
        {
            BcadApplication app = BcadApplication.kInstance;
            BcadDocument adcDoc = app.ActiveDocument;
            if (adcDoc == null)
            {
                adcDoc = app.Documents.Add();
            }
            STEPDocument doc = adcDoc.StepDocument;
            STEPInstance rtnInst = doc.Instnaces.CreateInstance("IfcOwnerHistory");
            rtnInst.Attributes.AttributeAsInst("owninguser").Value = IfcPerson;
            rtnInst.Attributes.AttributeAsInst("owningapplication").Value = IfcApplication;
            rtnInst.Attributes.AttributeAsInst("lastmodifyinguser").Value = IfcPerson;
            rtnInst.Attributes.AttributeAsInst("lastmodifyingapplication").Value = IfcApplication;
            rtnInst.Attributes.AttributeAsEnum("state").SetValue("readwrite");
            rtnInst.Attributes.AttributeAsEnum("changeaction").SetValue("nochange");
            {
                // Current UTC time as Unix seconds, narrowed to int for the integer date
                // attributes; the (int) cast keeps the value while it is at most 2,147,483,647 and
                // wraps to a negative number beyond that in an unchecked context.
                long tt = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                rtnInst.Attributes.AttributeAsInt("creationdate").Value = (int)(tt);
                rtnInst.Attributes.AttributeAsInt("lastmodifieddate").Value = (int)(tt);
            }
            return rtnInst;
        }
        /// <summary>
        /// Creates an application record with a fixed version "1.0" and fixed names, whose
        /// developer is the given organization.
        /// </summary>
        STEPInstance CreateIfcApplication(STEPInstance IfcOrganization)
        {
            BcadApplication app = BcadApplication.kInstance;
            BcadDocument adcDoc = app.ActiveDocument;
            if (adcDoc == null)
            {
                adcDoc = app.Documents.Add();
            }
            STEPDocument doc = adcDoc.StepDocument;
            STEPInstance rtnInst = doc.Instnaces.CreateInstance("IfcApplication");
            rtnInst.Attributes.AttributeAsStr("version").Value = "1.0";
            rtnInst.Attributes.AttributeAsStr("applicationfullname").Value = "BeaverComSample";
            rtnInst.Attributes.AttributeAsStr("applicationidentifier").Value = "BeaverComSample";
            rtnInst.Attributes.AttributeAsInst("applicationdeveloper").Value = IfcOrganization;
            return rtnInst;
        }
        /// <summary>
        /// The identifier attribute is named identification in IFC4 and id otherwise, so the name
        /// is chosen from doc.Schema before the fixed value "123" is written, followed by fixed
        /// name texts.
        /// </summary>
        STEPInstance CreateIfcPerson()
        {
            BcadApplication app = BcadApplication.kInstance;
            BcadDocument adcDoc = app.ActiveDocument;
            if (adcDoc == null)
            {
                adcDoc = app.Documents.Add();
            }
            STEPDocument doc = adcDoc.StepDocument;
            string idName = "";
            if (doc.Schema == SCHEMA.SCHEMA_IFC4)
            {
                idName = "identification";
            }
            else
            {
                idName = "id";
            }
            STEPInstance rtnInst = doc.Instnaces.CreateInstance("IfcPerson");
            rtnInst.Attributes.AttributeAsStr(idName).Value = "123";
            rtnInst.Attributes.AttributeAsStr("familyname").Value = "Rodents";
            rtnInst.Attributes.AttributeAsStr("givenname").Value = "Beaver";
            return rtnInst;
        }
        /// <summary>
        /// Chooses the identifier attribute name by schema in the same way as CreateIfcPerson, then
        /// writes fixed name and description texts.
        /// </summary>
        STEPInstance CreateIfcOrganization()
        {
            BcadApplication app = BcadApplication.kInstance;
            BcadDocument adcDoc = app.ActiveDocument;
            if (adcDoc == null)
            {
                adcDoc = app.Documents.Add();
            }
            STEPDocument doc = adcDoc.StepDocument;
            string idName = "";
            if (doc.Schema == SCHEMA.SCHEMA_IFC4)
            {
                idName = "identification";
            }
            else
            {
                idName = "id";
            }
            STEPInstance rtnInst = doc.Instnaces.CreateInstance("IfcOrganization");
            rtnInst.Attributes.AttributeAsStr(idName).Value = "123";
            rtnInst.Attributes.AttributeAsStr("name").Value = "BIM Village";
            rtnInst.Attributes.AttributeAsStr("description").Value = "Application developper";
            return rtnInst;
        }
        /// <summary>
        /// Links the given person and organization in a new IfcPersonAndOrganization.
        /// </summary>
        STEPInstance CreateIfcPersonAndOrganization(STEPInstance IfcPerson
            , STEPInstance IfcOrganization)
        {
            BcadApplication app = BcadApplication.kInstance;
            BcadDocument adcDoc = app.ActiveDocument;
            if (adcDoc == null)
            {
                adcDoc = app.Documents.Add();
            }
            STEPDocument doc = adcDoc.StepDocument;
            STEPInstance rtnInst = doc.Instnaces.CreateInstance("IfcPersonAndOrganization");
            rtnInst.Attributes.AttributeAsInst("theperson").Value = IfcPerson;
            rtnInst.Attributes.AttributeAsInst("theorganization").Value = IfcOrganization;
            return rtnInst;
        }
        /// <summary>
        /// Rectangle profile of 500 x 500 with ProfileType curve, whose position is the instance
        /// with the fixed id 126 of the loaded document.
        /// </summary>
        STEPInstance CreateIfcRectangleProfileDef()
        {
            BcadApplication app = BcadApplication.kInstance;
            BcadDocument adcDoc = app.ActiveDocument;
            if (adcDoc == null)
            {
                adcDoc = app.Documents.Add();
            }
            STEPDocument doc = adcDoc.StepDocument;
            STEPInstance rtnInst = doc.Instnaces.CreateInstance("IfcRectangleProfileDef");
            rtnInst.Attributes.AttributeAsStr("ProfileName").Value = "C1";
            rtnInst.Attributes.AttributeAsReal("XDim").Value = 500;
            rtnInst.Attributes.AttributeAsReal("YDim").Value = 500;
            rtnInst.Attributes.AttributeAsEnum("ProfileType").SetValue("curve");
            rtnInst.Attributes.AttributeAsInst("position").Value = doc.Instnaces.FindInstance(126);
            return rtnInst;
        }
        /// <summary>
        /// Closed profile of type AREA whose outer boundary is the curve passed in.
        /// </summary>
        STEPInstance CreateIfcArbitraryClosedProfileDef(STEPInstance OuterCurve)
        {
            BcadApplication app = BcadApplication.kInstance;
            BcadDocument adcDoc = app.ActiveDocument;
            if (adcDoc == null)
            {
                adcDoc = app.Documents.Add();
            }
            STEPDocument doc = adcDoc.StepDocument;
            STEPInstance rtnInst = doc.Instnaces.CreateInstance("IfcArbitraryClosedProfileDef");
            rtnInst.Attributes.AttributeAsStr("ProfileName").Value = "A1";
            rtnInst.Attributes.AttributeAsEnum("ProfileType").SetValue("AREA");
            rtnInst.Attributes.AttributeAsInst("OuterCurve").Value = OuterCurve;
            return rtnInst;
        }
        /// <summary>
        /// 2D point with coordinates (500, 500).
        /// </summary>
        STEPInstance CreateIfcCartesianPoint2d()
        {
            BcadApplication app = BcadApplication.kInstance;
            BcadDocument adcDoc = app.ActiveDocument;
            if (adcDoc == null)
            {
                adcDoc = app.Documents.Add();
            }
            STEPDocument doc = adcDoc.StepDocument;
            STEPInstance rtnInst = doc.Instnaces.CreateInstance("IfcCartesianPoint");
            {
                double[] pt = new double[] { 500, 500 };
                rtnInst.Attributes.AttributeAsAggregate("coordinates").Values = ToObjectList(pt);
            }
            return rtnInst;
        }
        STEPInstance CreateIfcCartesianPoint3d()
        {
            BcadApplication app = BcadApplication.kInstance;
            BcadDocument adcDoc = app.ActiveDocument;
            if (adcDoc == null)
            {
                adcDoc = app.Documents.Add();
            }
            STEPDocument doc = adcDoc.StepDocument;
            STEPInstance rtnInst = doc.Instnaces.CreateInstance("IfcCartesianPoint");
            {
                double[] pt = new double[] { 500, 500, 500 };
                rtnInst.Attributes.AttributeAsAggregate("coordinates").Values = ToObjectList(pt);
            }
            return rtnInst;
        }
        /// <summary>
        /// 2D direction with ratios (500, 500), pointing at 45 degrees.
        /// </summary>
        STEPInstance CreateIfcDirection2d()
        {
            BcadApplication app = BcadApplication.kInstance;
            BcadDocument adcDoc = app.ActiveDocument;
            if (adcDoc == null)
            {
                adcDoc = app.Documents.Add();
            }
            STEPDocument doc = adcDoc.StepDocument;
            STEPInstance rtnInst = doc.Instnaces.CreateInstance("IfcDirection");
            {
                double[] pt = new double[] { 500, 500 };
                rtnInst.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(pt);
            }
            return rtnInst;
        }
        /// <summary>
        /// 3D direction with ratios (500, 500, 500).
        /// </summary>
        STEPInstance CreateIfcDirection3d()
        {
            BcadApplication app = BcadApplication.kInstance;
            BcadDocument adcDoc = app.ActiveDocument;
            if (adcDoc == null)
            {
                adcDoc = app.Documents.Add();
            }
            STEPDocument doc = adcDoc.StepDocument;
            STEPInstance rtnInst = doc.Instnaces.CreateInstance("IfcDirection");
            {
                double[] pt = new double[] { 500, 500, 500 };
                rtnInst.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(pt);
            }
            return rtnInst;
        }
        /// <summary>
        /// 2D placement at (0, 22) with reference direction (1, 0); no axis attribute is set.
        /// </summary>
        STEPInstance CreateIfcAxis2Placement2D()
        {
            BcadApplication app = BcadApplication.kInstance;
            BcadDocument adcDoc = app.ActiveDocument;
            if (adcDoc == null)
            {
                adcDoc = app.Documents.Add();
            }
            STEPDocument doc = adcDoc.StepDocument;
            STEPInstance rtnInst = doc.Instnaces.CreateInstance("IfcAxis2Placement2D");

            STEPInstance locCooResIfc = doc.Instnaces.CreateInstance("IfcCartesianPoint");
            STEPInstance dirRatIfc;
            {
                double[] locCoo = new double[] { 0, 22 };
                locCooResIfc.Attributes.AttributeAsAggregate("coordinates").Values = ToObjectList(locCoo);
                dirRatIfc = doc.Instnaces.CreateInstance("IfcDirection");
                double[] dirRat = new double[] { 1, 0 };
                dirRatIfc.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(dirRat);

                rtnInst.Attributes.AttributeAsInst("location").Value = locCooResIfc;
                rtnInst.Attributes.AttributeAsInst("refdirection").Value = dirRatIfc;
            }
            return rtnInst;
        }
        /// <summary>
        /// 3D placement at the origin, new double[3] being zero-filled, with X as reference
        /// direction and Z as axis.
        /// </summary>
        STEPInstance CreateIfcAxis2Placement3D()
        {
            BcadApplication app = BcadApplication.kInstance;
            BcadDocument adcDoc = app.ActiveDocument;
            if (adcDoc == null)
            {
                adcDoc = app.Documents.Add();
            }
            STEPDocument doc = adcDoc.StepDocument;
            STEPInstance rtnInst = doc.Instnaces.CreateInstance("IfcAxis2Placement3D");
            STEPInstance location = doc.Instnaces.CreateInstance("IfcCartesianPoint");
            STEPInstance refDirection, axis;
            {
                double[] data = new double[3];
                location.Attributes.AttributeAsAggregate("coordinates").Values = ToObjectList(data);
                refDirection = doc.Instnaces.CreateInstance("IfcDirection");
                double[] data2 = new double[] { 1, 0, 0 };
                refDirection.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(data2);
                axis = doc.Instnaces.CreateInstance("IfcDirection");
                double[] data3 = new double[] { 0, 0, 1 };
                axis.Attributes.AttributeAsAggregate("directionratios").Values = ToObjectList(data3);
                {
                    rtnInst.Attributes.AttributeAsInst("location").Value = location;
                    rtnInst.Attributes.AttributeAsInst("refdirection").Value = refDirection;
                    rtnInst.Attributes.AttributeAsInst("axis").Value = axis;
                }
            }
            return rtnInst;
        }
        /// <summary>
        /// Relativeplacement is a SELECT, so the placement instance is stored through
        /// SetValueAsInst; PlacementRelTo may be null, as TestCreateStructureElements passes for
        /// its first placement.
        /// </summary>
        STEPInstance CreateIfcLocalPlacement(STEPInstance PlacementRelTo, STEPInstance Relativeplacement)
        {
            BcadApplication app = BcadApplication.kInstance;
            BcadDocument adcDoc = app.ActiveDocument;
            if (adcDoc == null)
            {
                adcDoc = app.Documents.Add();
            }
            STEPDocument doc = adcDoc.StepDocument;
            STEPInstance rtnInst = doc.Instnaces.CreateInstance("IfcLocalPlacement");
            rtnInst.Attributes.AttributeAsInst("PlacementRelTo").Value = PlacementRelTo;
            rtnInst.Attributes.AttributeAsSelect("Relativeplacement").SetValueAsInst(Relativeplacement);
            return rtnInst;
        }
        /// <summary>
        /// Representation context with ContextType "Plan", CoordinateSpaceDimension 3 and Precision
        /// 0.0; WorldCoordinateSystem is a SELECT set through SetValueAsInst.
        /// </summary>
        STEPInstance CreatefcGeometricRepresentationContext(STEPInstance WorldCoordinateSystem)
        {
            BcadApplication app = BcadApplication.kInstance;
            BcadDocument adcDoc = app.ActiveDocument;
            if (adcDoc == null)
            {
                adcDoc = app.Documents.Add();
            }
            STEPDocument doc = adcDoc.StepDocument;
            STEPInstance rtnInst = doc.Instnaces.CreateInstance("IfcGeometricRepresentationContext");
            rtnInst.Attributes.AttributeAsStr("ContextIdentifier").Value = "";
            rtnInst.Attributes.AttributeAsStr("ContextType").Value = "Plan";
            rtnInst.Attributes.AttributeAsInt("CoordinateSpaceDimension").Value = 3;
            rtnInst.Attributes.AttributeAsReal("Precision").Value = 0.0;
            rtnInst.Attributes.AttributeAsSelect("WorldCoordinateSystem").SetValueAsInst(WorldCoordinateSystem);
            return rtnInst;
        }
        /// <summary>
        /// Two-point polyline from (0, 0, 0) to (5000, 6000, 7000); its points are created in m_stp
        /// through AddInstance.
        /// </summary>
        STEPInstance CreateIfcPolyline()
        {
            BcadApplication app = BcadApplication.kInstance;
            BcadDocument adcDoc = app.ActiveDocument;
            if (adcDoc == null)
            {
                adcDoc = app.Documents.Add();
            }
            STEPDocument doc = adcDoc.StepDocument;
            STEPInstance rtnInst = doc.Instnaces.CreateInstance("IfcPolyline");
            STEPInstance cp1 = AddInstance("IfcCartesianPoint");
            STEPInstance cp2;
            {
                double[] coord = new double[] { 0, 0, 0 };
                cp1.Attributes.AttributeAsAggregate("coordinates").Values = ToObjectList(coord);
                cp2 = AddInstance("IfcCartesianPoint");
                double[] coord2 = new double[] { 5000, 6000, 7000 };
                cp2.Attributes.AttributeAsAggregate("coordinates").Values = ToObjectList(coord2);
                STEPInstance[] pts2 = new STEPInstance[] { cp1, cp2 };
                rtnInst.Attributes.AttributeAsAggregate("Points").Values = ToObjectList(pts2);
            }
            return rtnInst;
        }
        /// <summary>
        /// Segment over the given curve with SameSense true and a continuous transition.
        /// </summary>
        STEPInstance CreateIfcCompositeCurveSegment(STEPInstance ParentCurve)
        {
            BcadApplication app = BcadApplication.kInstance;
            BcadDocument adcDoc = app.ActiveDocument;
            if (adcDoc == null)
            {
                adcDoc = app.Documents.Add();
            }
            STEPDocument doc = adcDoc.StepDocument;
            STEPInstance rtnInst = doc.Instnaces.CreateInstance("IfcCompositeCurveSegment");
            rtnInst.Attributes.AttributeAsBool("SameSense").Value = true;
            rtnInst.Attributes.AttributeAsInst("ParentCurve").Value = ParentCurve;
            rtnInst.Attributes.AttributeAsEnum("TRANSITION").SetValue("continuous");
            return rtnInst;
        }
        /// <summary>
        /// Same four-segment square outline as in CreateIfcSlab, returned as a standalone composite
        /// curve.
        /// </summary>
        STEPInstance CreateIfcCompositeCurve()
        {
            BcadApplication app = BcadApplication.kInstance;
            BcadDocument adcDoc = app.ActiveDocument;
            if (adcDoc == null)
            {
                adcDoc = app.Documents.Add();
            }
            STEPDocument doc = adcDoc.StepDocument;
            List<Point3d> pts = new List<Point3d>();
            pts.Add(new Point3d(0, 0, 0));
            pts.Add(new Point3d(5000, 0, 0));
            pts.Add(new Point3d(5000, 5000, 0));
            pts.Add(new Point3d(0, 5000, 0));
            pts.Add(new Point3d(0, 0, 0));
            STEPInstance IfcCompositeCurve = doc.Instnaces.CreateInstance("IfcCompositeCurve");
            List<object> segments = new List<object>();
            for (int i = 0; i < pts.Count - 1; i++)
            {
                STEPInstance segment = doc.Instnaces.CreateInstance("IfcCompositeCurveSegment");
                STEPInstance polyline = doc.Instnaces.CreateInstance("IfcPolyline");
                Point3d pt1 = pts[i];
                Point3d pt2 = pts[i + 1];
                STEPInstance cp1 = AddInstance("IfcCartesianPoint");
                double[] coord = new double[] { pt1[0], pt1[1], pt1[2] };
                cp1.Attributes.AttributeAsAggregate("coordinates").Values = ToObjectList(coord);
                STEPInstance cp2 = AddInstance("IfcCartesianPoint");
                double[] coord2 = new double[] { pt2[0], pt2[1], pt2[2] };
                cp2.Attributes.AttributeAsAggregate("coordinates").Values = ToObjectList(coord2);
                STEPInstance[] pts2 = new STEPInstance[] { cp1, cp2 };
                polyline.Attributes.AttributeAsAggregate("Points").Values = ToObjectList(pts2);
                segment.Attributes.AttributeAsBool("SameSense").Value = true;
                segment.Attributes.AttributeAsInst("ParentCurve").Value = polyline;
                segment.Attributes.AttributeAsEnum("TRANSITION").SetValue("continuous");
                segments.Add(segment);
            }
            IfcCompositeCurve.Attributes.AttributeAsLogical("SelfIntersect").Value = LOGICAL.LOGICAL_FALSE;
            IfcCompositeCurve.Attributes.AttributeAsAggregate("Segments").Values = segments;
            return IfcCompositeCurve;
        }
        /// <summary>
        /// Extruded solid with depth 500 whose Position and SweptArea are the instances with the
        /// fixed ids 8 and 316 of the loaded document.
        /// </summary>
        STEPInstance CreateIfcExtrudedAreaSolid()
        {
            BcadApplication app = BcadApplication.kInstance;
            BcadDocument adcDoc = app.ActiveDocument;
            if (adcDoc == null)
            {
                adcDoc = app.Documents.Add();
            }
            STEPDocument doc = adcDoc.StepDocument;
            STEPInstance rtnInst = doc.Instnaces.CreateInstance("IfcExtrudedAreaSolid");
            rtnInst.Attributes.AttributeAsInst("Position").Value = doc.Instnaces.FindInstance(8);
            rtnInst.Attributes.AttributeAsInst("SweptArea").Value = doc.Instnaces.FindInstance(316);
            rtnInst.Attributes.AttributeAsReal("Depth").Value = 500;
            return rtnInst;
        }
        /// <summary>
        /// Body/SweptSolid representation with the given context and a single item.
        /// </summary>
        STEPInstance CreateIfcShapeRepresentation(STEPInstance ContextOfItems, STEPInstance item)
        {
            BcadApplication app = BcadApplication.kInstance;
            BcadDocument adcDoc = app.ActiveDocument;
            if (adcDoc == null)
            {
                adcDoc = app.Documents.Add();
            }
            STEPDocument doc = adcDoc.StepDocument;
            STEPInstance rtnInst = doc.Instnaces.CreateInstance("IfcShapeRepresentation");
            rtnInst.Attributes.AttributeAsInst("ContextOfItems").Value = ContextOfItems;
            rtnInst.Attributes.AttributeAsStr("RepresentationIdentifier").Value = "Body";
            rtnInst.Attributes.AttributeAsStr("RepresentationType").Value = "SweptSolid";
            STEPInstance[] items = new STEPInstance[] { item };
            rtnInst.Attributes.AttributeAsAggregate("Items").Values = ToObjectList(items);
            return rtnInst;
        }
        /// <summary>
        /// Product shape named "fff" with description "dd" and a single representation.
        /// </summary>
        STEPInstance CreateIfcProductDefinitionShape(STEPInstance item)
        {
            BcadApplication app = BcadApplication.kInstance;
            BcadDocument adcDoc = app.ActiveDocument;
            if (adcDoc == null)
            {
                adcDoc = app.Documents.Add();
            }
            STEPDocument doc = adcDoc.StepDocument;
            STEPInstance rtnInst = doc.Instnaces.CreateInstance("IfcProductDefinitionShape");
            rtnInst.Attributes.AttributeAsStr("Name").Value = "fff";
            rtnInst.Attributes.AttributeAsStr("Description").Value = "dd";
            STEPInstance[] items = new STEPInstance[] { item };
            rtnInst.Attributes.AttributeAsAggregate("Representations").Values = ToObjectList(items);
            return rtnInst;
        }

        /// <summary>
        /// Requires an IfcProject in m_stp, since [0] throws otherwise. It first builds standalone
        /// helper instances such as people, placements, curves and shapes, then the chain project,
        /// site, building, storey "1F" at level 100, a grid and one each of column, beam, wall,
        /// opening, window, slab and footing, and sends most of them to the 3D views. Finally two
        /// more columns are vectorized together through the array overload.
        /// </summary>
        void TestCreateStructureElements()
        {
            STEPInstance IfcProject = null;
            {
                IfcProject = m_stp.Instnaces.FindInstances("IfcProject", true)[0];
                STEPInstance IfcPerson = CreateIfcPerson();
                STEPInstance IfcOrganization = CreateIfcOrganization();
                STEPInstance IfcPersonAndOrganization = CreateIfcPersonAndOrganization(IfcPerson, IfcOrganization);
                STEPInstance IfcApplication = CreateIfcApplication(IfcOrganization);
                STEPInstance IfcOwnerHistory = CreateIfcOwnerHistory(IfcPerson, IfcApplication);
                STEPInstance IfcCartesianPoint2d = CreateIfcCartesianPoint2d();
                STEPInstance IfcCartesianPoint3d = CreateIfcCartesianPoint3d();
                STEPInstance IfcDirection2d = CreateIfcDirection2d();
                STEPInstance IfcDirection3d = CreateIfcDirection3d();
                STEPInstance IfcAxis2Placement2D = CreateIfcAxis2Placement2D();
                STEPInstance IfcAxis2Placement3D1 = CreateIfcAxis2Placement3D();

                // A null PlacementRelTo leaves the first placement relative to no other placement;
                // the second placement is nested inside the first.
                STEPInstance IfcLocalPlacement1 = CreateIfcLocalPlacement(null, IfcAxis2Placement3D1);
                STEPInstance IfcLocalPlacement2 = CreateIfcLocalPlacement(IfcLocalPlacement1, CreateIfcAxis2Placement3D());
                {

                    STEPInstance IfcGeometricRepresentationContext = CreatefcGeometricRepresentationContext(CreateIfcAxis2Placement3D());

                    {
                        STEPInstance IfcPolyline = CreateIfcPolyline();
                        STEPInstance IfcCompositeCurveSegment = CreateIfcCompositeCurveSegment(IfcPolyline);
                        STEPInstance IfcCompositeCurve2 = CreateIfcCompositeCurve();
                        STEPInstance IfcExtrudedAreaSolid = CreateIfcExtrudedAreaSolid();

                        STEPInstance IfcRectangleProfileDef = CreateIfcRectangleProfileDef();
                        {
                            STEPInstance IfcArbitraryClosedProfileDef = CreateIfcArbitraryClosedProfileDef(IfcCompositeCurve2);

                            STEPInstance IfcShapeRepresentation = CreateIfcShapeRepresentation(
                              IfcGeometricRepresentationContext
                              , IfcExtrudedAreaSolid);

                            {
                                STEPInstance IfcProductDefinitionShape = CreateIfcProductDefinitionShape(IfcShapeRepresentation);


                                // BeaverCom Sample
                                STEPInstance ifcSite = CreateIfcSite(IfcProject);
                                STEPInstance ifcBuilding = CreateIfcBuilding(ifcSite);
                                STEPInstance ifcStorey1 = CreateIfcBuildingStorey(ifcBuilding, "1F", 100);

                                STEPInstance IfcGridAxis = CreateIfcGridAxis();
                                STEPInstance IfcGrid = CreateIfcGrid(ifcSite);
                                STEPInstance wellknownIfcColumn = CreateIfcColumn(ifcStorey1, "C1", "New Column");
                                STEPInstance wellknownIfcBeam = CreateIfcBeam(ifcStorey1, "B1", "New Beam");
                                STEPInstance wellknownIfcWall = CreateIfcWallStandardcase(ifcStorey1, "W1", "New Wall");
                                // The opening must follow the wall, because CreateIfcOpening reads
                                // the wall's body profile and placement, and the window must
                                // follow the opening it fills.
                                STEPInstance wellknownIfcOpening = CreateIfcOpening(wellknownIfcWall);
                                STEPInstance wellknownIfcWindow = CreateIfcWindow(ifcStorey1, wellknownIfcOpening);
                                STEPInstance wellknownIfcSlab = CreateIfcSlab(ifcStorey1, "W1", "New Slab");

                                STEPInstance wellknownFooting = CreateIfcFooting(ifcStorey1, "F1", "New Footing");
                                // Each AddToView call vectorizes one instance in every 3D view of
                                // m_doc.
                                AddToView(ifcSite);
                                AddToView(IfcGrid);
                                AddToView(ifcBuilding);
                                AddToView(ifcStorey1);
                                AddToView(wellknownIfcColumn);
                                AddToView(wellknownIfcBeam);
                                AddToView(wellknownIfcWall);
                                AddToView(wellknownIfcSlab);

                                AddToView(wellknownFooting);

                                // Both array columns get the same arguments and so identical
                                // attributes, including the same Globalid.
                                STEPInstance[] ColumnArrays = new STEPInstance[2];
                                {
                                    ColumnArrays[0] = CreateIfcColumn(ifcStorey1, "C2", "Array Test");
                                    ColumnArrays[1] = CreateIfcColumn(ifcStorey1, "C2", "Array Test");
                                    AddToView(ColumnArrays);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds site, building, storey and one column, then deletes only the column with
        /// DeleteInstance on the active document's collection; the project is looked up in m_stp.
        /// The loop over views has an empty body.
        /// </summary>
        void TestRemoveElements()
        {
            BcadApplication app = BcadApplication.kInstance;
            BcadDocument adcDoc = app.ActiveDocument;
            if (adcDoc == null)
            {
                adcDoc = app.Documents.Add();
            }
            STEPDocument doc = adcDoc.StepDocument;
            STEPInstance ifcColumn = null;
            STEPInstance ifcProject = null;
            {
                ifcProject = m_stp.Instnaces.FindInstances("IfcProject", true)[0];
                STEPInstance ifcSite = CreateIfcSite(ifcProject);
                STEPInstance ifcBuilding = CreateIfcBuilding(ifcSite);
                STEPInstance ifcStorey1 = CreateIfcBuildingStorey(ifcBuilding, "1F", 100);
                ifcColumn = CreateIfcColumn(ifcStorey1, "C1", "Description");
            }
            doc.Instnaces.DeleteInstance(ifcColumn);
            foreach (object view in adcDoc.Views)
            {
            }
        }
        /// <summary>
        /// An unknown entity name passed to CreateInstance must throw rather than return null.
        /// </summary>
        void TestInstances()
        {
            {
                bool exceptionThrown = false;
                try
                {
                    m_stp.Instnaces.CreateInstance("XXX");
                }
                catch (Exception e)
                {
                    exceptionThrown = true;
                }
                Diagnostics._ASSERT(exceptionThrown);
            }
        }

        /// <summary>
        /// UndoMark sets the undo boundary before one IfcOwnerHistory is created. Undo must bring
        /// the count back to its earlier value and Redo must raise it by one, so the mark has to
        /// precede the change, and m_doc and m_stp must be the same document.
        /// </summary>
        void TestUndo()
        {
            int before = FindInstances("IfcOwnerHistory", true).Count;

            m_doc.UndoMark();
            m_stp.Instnaces.CreateInstance("IfcOwnerHistory");
            m_doc.Undo();
            // The count is taken through FindInstances on m_stp, with subtypes included.
            int after = FindInstances("IfcOwnerHistory", true).Count;
            Diagnostics._ASSERT(before == after);

            //Undoした直後はRedo可能。
            m_doc.Redo();
            after = FindInstances("IfcOwnerHistory", true).Count;
            Diagnostics._ASSERT(before + 1 == after);
        }
        /// <summary>
        /// Runs the undo test first, then entity and type lookups, instance creation, scalar
        /// attributes, selects and aggregates, and finally model building and deletion.
        /// </summary>
        public void TestSTEPDocument()
        {
            TestUndo();

            TestEntity();
            TestTypeDesc();
            TestInstances();
            TestAttrInt();
            TestAttrReal();
            TestAttrStr();
            TestAttrEnum();
            TestAttrLogical();
            TestAttrInst();
            TestAttrBool();
            TestAttrBinary();
            TestAttrSelect();
            TestAttrAggrs();
            TestCreateStructureElements();
            TestRemoveElements();
        }
        /// <summary>
        /// Drives the progress bar from 0 to 100 in steps of 25 and then to the out-of-range
        /// positions 101 and -1 with a total of 100, checking only that none of the calls throws,
        /// then clears it.
        /// </summary>
        void TestBcadUtilityProgressBar()
        {
            m_doc.Utility.ProgressBarSetMessage("TestBcadUtilityProgressBar");
            m_doc.Utility.ProgressBarSetPos(0, 100);
            m_doc.Utility.ProgressBarSetPos(25, 100);
            m_doc.Utility.ProgressBarSetPos(50, 100);
            m_doc.Utility.ProgressBarSetPos(75, 100);
            m_doc.Utility.ProgressBarSetPos(100, 100);
            m_doc.Utility.ProgressBarSetPos(101, 100);
            m_doc.Utility.ProgressBarSetPos(-1, 100);
            m_doc.Utility.ProgressBarClear();
        }
        void TestBcadDocUtility()
        {
            TestBcadUtilityProgressBar();
        }
        void TestBcadDoc()
        {
            TestBcadDocUtility();
        }
        /// <summary>
        /// Filters m_doc.Views.Items with as BcadView3D; the list is empty when the document has no
        /// 3D view.
        /// </summary>
        List<BcadView3D> GetVew3Ds()
        {
            List<BcadView3D> rtn = new List<BcadView3D>();
            foreach (BcadView v in m_doc.Views.Items)
            {
                BcadView3D v3 = v as BcadView3D;
                if (v3 != null)
                {
                    rtn.Add(v3);
                }
            }
            return rtn;
        }
        void TestBcadView3d()
        {
            // [0] throws if m_doc has no 3D view.
            BcadView3D view = (GetVew3Ds())[0];
            {
                //nullをいれるとフラグが建つことの確認
                bool exceptionThrown = false;
                try
                {
                    // The typed local selects the single-instance Vectorize overload; a bare null
                    // literal would not pick it out.
                    STEPInstance inst = null;
                    view.Vectorize(inst);
                }
                catch (Exception e)
                {
                    exceptionThrown = true;
                }
                Diagnostics._ASSERT(exceptionThrown);
            }
            {
                //nullが入ったリストを入れるとフラグが建つことの確認
                bool exceptionThrown = false;
                try
                {
                    // A list containing one null element is passed to the list overload.
                    List<STEPInstance> insts = new List<STEPInstance>();
                    insts.Add(null);
                    view.Vectorize(insts);
                }
                catch (Exception e)
                {
                    exceptionThrown = true;
                }
                Diagnostics._ASSERT(exceptionThrown);
            }
        }
        /// <summary>
        /// Checks that an unknown entity name passed through m_doc.StepDocument throws.
        /// </summary>
        void TestBcadViewTree()
        {
            {
                bool exceptionThrown = false;
                try
                {
                    m_doc.StepDocument.Instnaces.CreateInstance("FFFF");
                }
                catch (Exception e)
                {
                    exceptionThrown = true;
                }
                Diagnostics._ASSERT(exceptionThrown);
            }
        }
        void TestBcadViews()
        {
            TestBcadView3d();
            TestBcadViewTree();
        }
        /// <summary>
        /// Only the variable round-trip test runs at application level.
        /// </summary>
        void TestBcadApplication()
        {
            TestSetGetVariableInDocument();
        }
        /// <summary>
        /// Saves the current template variable, runs the application tests, then for each template
        /// sets the variable, adds a document, checks its schema and runs the document tests. The
        /// IFC4 pass also runs TestBcadViews, while the IFC2X3 pass does not.
        /// </summary>
        void ExecuteSub()
        {
            string devRoot = Environment.GetEnvironmentVariable("DEVROOT");
            m_app = BcadApplication.kInstance;
            // The old template is read before anything changes, so the finally block can restore
            // it even when a test throws.
            dynamic oldTemplateName = m_app.GetVariable("TemplateFileNameForIFC");
            try
            {
                m_docs = m_app.Documents;
                TestBcadApplication();


                {

                    //template４
                    m_app.SetVariable(
                        "TemplateFileNameForIFC", devRoot + "\\Projects\\Data\\IFC\\IFC4\\wall-standard-case.ifc");
                    // The document is added after the template variable is set, and the schema
                    // assertion below checks that it came from the IFC4 template.
                    m_doc = m_docs.Add();
                    TestBcadDoc();
                    TestBcadViews();
                    // m_stp is assigned after TestBcadDoc and TestBcadViews, which use only m_doc,
                    // and before TestSTEPDocument, which needs it.
                    m_stp = m_doc.StepDocument;
                    ASSERT2(m_stp.Schema == SCHEMA.SCHEMA_IFC4, "");
                    TestSTEPDocument();
                }

                {
                    //template2
                    m_app.SetVariable(
                        "TemplateFileNameForIFC"
                        , devRoot + "\\Projects\\Data\\IFC\\MesherIfcStepcodeTestData\\00_COLUMN_AND_GRID.ifc");
                    // A second document is added after the template switch; m_doc and m_stp are
                    // overwritten, so the IFC2X3 pass runs the same STEP tests on the new
                    // document.
                    m_doc = m_docs.Add();
                    TestBcadDoc();
                    m_stp = m_doc.StepDocument;
                    ASSERT2(m_stp.Schema == SCHEMA.SCHEMA_IFC2X3, "");
                    TestSTEPDocument();
                }
            }
            finally
            {
                // Restores the template variable as it was read at the start.
                m_app.SetVariable("TemplateFileNameForIFC", oldTemplateName);
            }
        }
        /// <summary>
        /// Registers Execute under commandName; the modal message box blocks until it is dismissed,
        /// and only then does the test run start.
        /// </summary>
        [BcadCommand(commandName, false)]
        public void Execute()
        {
            System.Windows.Forms.MessageBox.Show("UniTestLibCli::Execute() Start!");
            ExecuteSub();
        }

    }
}
