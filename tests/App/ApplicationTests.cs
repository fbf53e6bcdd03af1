/*
 * Checks the application object of a fresh HostSession, which each test builds for itself. It
 * covers typed variables, refused writes, opening and closing documents, editor prompts answered
 * from the session's input lines, and the text that utility and 3D view calls write to the
 * session's Output. Prompts take the input lines in the order they appear, and every check on
 * written text reads that one Output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AcadLibCs3d;
using WELVINIA;
using Xunit;

namespace Tests.App
{
    /// <summary>
    /// The application side of WELVINIA over the host stand-in, wired as the host program wires it.
    /// </summary>
    public class ApplicationTests
    {
        [Fact]
        public void VariablesKeepTheirTypes()
        {
            var app = new HostSession().Bcad;
            // A text value for a boolean variable is converted on write: "yes" reads back as a
            // boxed true, not as the string.
            app.SetVariable("DebugUnitTest_Bool", "yes");
            Assert.Equal(true, app.GetVariable("DebugUnitTest_Bool"));
            app.SetVariable("DebugUnitTest_Bool", false);
            Assert.Equal(false, app.GetVariable("DebugUnitTest_Bool"));
            app.SetVariable("DebugUnitTest_Int", 22);
            Assert.Equal(22, app.GetVariable("DebugUnitTest_Int"));
            app.SetVariable("DebugUnitTest_Real", 11.1);
            Assert.Equal(11.1, app.GetVariable("DebugUnitTest_Real"));
            app.SetVariable("DebugUnitTest_Str", "TEST");
            Assert.Equal("TEST", app.GetVariable("DebugUnitTest_Str"));
            app.SetVariable("DebugUnitTest_Flg", "Tab");
            Assert.Equal("Tab", app.GetVariable("DebugUnitTest_Flg"));
            app.SetVariable("DebugUnitTest_Color", "BLACK");
            // The later write replaces the earlier one, and the read returns the number as an int,
            // which Assert.Equal requires here.
            app.SetVariable("DebugUnitTest_Color", 65025);
            Assert.Equal(65025, app.GetVariable("DebugUnitTest_Color"));
            // Three doubles are accepted for a 3D point and read back as a Point3d, hence the cast
            // below.
            app.SetVariable("DebugUnitTest_Point3d", new double[] { 1.1, 2.2, 3.3 });
            CommonUnitTest._Same3d((Point3d)app.GetVariable("DebugUnitTest_Point3d"), 1.1, 2.2, 3.3);
            app.SetVariable("DebugUnitTest_Point2d", new Point2d(3.3, 4.4));
            CommonUnitTest._Same2d((Point2d)app.GetVariable("DebugUnitTest_Point2d"), 3.3, 4.4);
            // Sixteen values fill the 4x4 matrix row by row, so the 10, 20 and 30 ending the first
            // three rows are the translation and come back as the origin of its coordinate system.
            app.SetVariable("DebugUnitTest_Matrix3d", new double[] { 1, 0, 0, 10, 0, 1, 0, 20, 0, 0, 1, 30, 0, 0, 0, 1 });
            ((Matrix3d)app.GetVariable("DebugUnitTest_Matrix3d")).getCoordSystem(out Point3d origin, out _, out _, out _);
            CommonUnitTest._Same3d(origin, 10, 20, 30);
            app.SetVariable("DebugUnitTest_FilePath", "C:\\temp\\a.txt");
            Assert.Equal("C:\\temp\\a.txt", app.GetVariable("DebugUnitTest_FilePath"));
        }

        /// <summary>
        /// Pairs of a variable and a value it must refuse: text where a number, point or other
        /// value is wanted, 1.1 for a boolean, a number for a string, three numbers for a 2D point,
        /// and a name that is not a variable.
        /// </summary>
        public static IEnumerable<object[]> WrongValues()
        {
            yield return new object[] { "DebugUnitTest_Bool", "Failed Value" };
            yield return new object[] { "DebugUnitTest_Bool", 1.1 };
            yield return new object[] { "DebugUnitTest_Int", "Failed Value" };
            yield return new object[] { "DebugUnitTest_Real", "Failed Value" };
            yield return new object[] { "DebugUnitTest_Str", 1 };
            yield return new object[] { "DebugUnitTest_Flg", "Failed Value" };
            yield return new object[] { "DebugUnitTest_Color", "Failed Value" };
            yield return new object[] { "DebugUnitTest_Point3d", "Failed Value" };
            yield return new object[] { "DebugUnitTest_Point2d", new double[] { 1, 2, 3 } };
            yield return new object[] { "DebugUnitTest_Matrix2d", "Failed Value" };
            yield return new object[] { "False Variable", "x" };
        }

        [Theory]
        [MemberData(nameof(WrongValues))]
        public void VariablesRefuseWrongValues(string name, object value)
        {
            var app = new HostSession().Bcad;
            // An unknown name can't be read either (see UnknownVariableIsNotRead), so no earlier
            // value is taken for it and the check after the throw is skipped.
            object before = name == "False Variable" ? null : app.GetVariable(name);
            Assert.ThrowsAny<Exception>(() => app.SetVariable(name, value));
            // A refused write leaves the stored value as it was.
            if (before != null) Assert.Equal(before, app.GetVariable(name));
        }

        [Fact]
        public void UnknownVariableIsNotRead()
        {
            Assert.ThrowsAny<Exception>(() => new HostSession().Bcad.GetVariable("False Variable"));
        }

        [Fact]
        public unsafe void ApplicationsCompareByTheirInterface()
        {
            var first = new HostSession().Bcad;
            var second = new HostSession().Bcad;
            // Each new HostSession gives a different application and document collection, so
            // wrappers from two sessions don't compare equal.
            Assert.False(first == second);
            Assert.False(first.Documents == second.Documents);
            // A new wrapper around the first application's interface is a different object, yet
            // Equals and GetHashCode follow the wrapped interface, so the two match.
            var sameIF = new BcadApplication(first.m_IF);
            Assert.True(first.Equals(sameIF));
            Assert.Equal(first.GetHashCode(), sameIF.GetHashCode());
        }

        [Fact]
        public void AddedDocumentBecomesActive()
        {
            var session = new HostSession();
            var app = session.Bcad;
            BcadDocument first = app.ActiveDocument;
            Assert.Equal(1, app.Documents.Count);
            // Adding a document makes it the active one.
            BcadDocument second = app.Documents.Add();
            Assert.True(second == app.ActiveDocument);
            Assert.Equal(2, app.Documents.Count);
            first.Activate();
            Assert.True(first == app.ActiveDocument);
            // A command sent to a document that is no longer active still writes its answer to the
            // session's Output.
            second.SendCommand("_CliCmdNone");
            Assert.Contains("Unknown command \"_CliCmdNone\".", session.Output.ToString());
            second.Close();
            Assert.Equal(new[] { first }, app.Documents.Items);
            // Closing the whole collection leaves no active document, so ActiveDocument reads as
            // null.
            app.Documents.Close();
            Assert.Null(app.ActiveDocument);
        }

        [Fact]
        public void EditorPromptsTakeDefaultsLimitsKeywordsAndCancel()
        {
            // Each line answers the next prompt: "" takes the default C1, "Bean" matches the
            // keyword's long name, "0" is refused for Height and "7.5" taken, "bean" matches in
            // lower case, "" takes the point default, "x" and "200" are refused for Width before
            // "-3", and "ESC" cancels the last prompt.
            var session = new HostSession("\nBean\n0\n7.5\nbean\n\nx\n200\n-3\nESC\n");
            BcadEditor editor = session.Doc.Editor;

            var text = editor.GetString(new BcadPromptStringOptions { Message = "Name", UseDefaultValue = true, DefaultValue = "C1" });
            Assert.Equal(BcadPromptStatus.PromptStatusOK, text.Status);
            Assert.Equal("C1", text.StringResult);
            text = editor.GetString(new BcadPromptStringOptions { Message = "Name", Keywords = new List<Keyword> { new Keyword("B", "Bean") } });
            Assert.Equal(BcadPromptStatus.PromptStatusKeyword, text.Status);
            Assert.Equal("B", text.StringResult);

            var real = editor.GetDouble(new BcadPromptDoubleOptions { Message = "Height", LowerLimit = 1.0 });
            Assert.Equal(7.5, real.Value);

            var point = new BcadPromptPoint3dOptions { Message = "Point", Keywords = new List<Keyword> { new Keyword("B", "Bean") } };
            var keyword = editor.GetPoint3d(point);
            Assert.Equal(BcadPromptStatus.PromptStatusKeyword, keyword.Status);
            Assert.Equal("B", keyword.StringResult);
            point.UseDefaultValue = true;
            point.DefaultValue = new BcadPoint3d(1.1, 2.2, 3.3);
            Assert.Equal("1.100000,2.200000,3.300000", editor.GetPoint3d(point).Value.getStr());

            var integer = new BcadPromptIntegerOptions { Message = "Width", LowerLimit = -100, UpperLimit = 100 };
            Assert.Equal(-3, editor.GetInteger(integer).Value);
            Assert.Equal(BcadPromptStatus.PromptStatusCancel, editor.GetInteger(integer).Status);

            string output = session.Output.ToString();
            // A default is shown in angle brackets; keywords are listed as short(long) in square
            // brackets.
            Assert.Contains("Name <C1>: ", output);
            Assert.Contains("Value must be at least 1.", output);
            Assert.Contains("Point [B(Bean)]: ", output);
            Assert.Contains("Requires an integer.", output);
            Assert.Contains("Value must be at most 100.", output);
        }

        [Fact]
        public void PromptLineAndProgressBarAreWritten()
        {
            var session = new HostSession();
            BcadUtility utility = session.Doc.Utility;
            utility.BcadPrompt("hello");
            utility.ProgressBarSetMessage("Loading");
            // Positions outside 0..100, here 101/100 and -1/100, are written as given, not
            // clamped.
            utility.ProgressBarSetPos(101, 100);
            utility.ProgressBarSetPos(-1, 100);
            utility.ProgressBarClear();
            session.Doc.Editor.WriteMessage("done");
            // EndsWith, as the session has written text before this; carriage returns are dropped
            // so the check holds for either line ending.
            Assert.EndsWith("hello\n[progress] Loading\n[progress] Loading 101/100\n[progress] Loading -1/100\n[progress] cleared\ndone\n", session.Output.ToString().Replace("\r", ""));
        }

        [Fact]
        public void View3dShowsInstances()
        {
            var session = new HostSession();
            BcadView3D view = session.Doc.Views.Items.OfType<BcadView3D>().Single();
            STEPInstance project = session.Stp.Instnaces.FindInstances("IfcProject", true)[0];
            view.Vectorize(project);
            // The same instance given twice is written twice, so Select keeps duplicates.
            view.Select(new List<STEPInstance> { project, project });
            view.Zoom(project);
            Assert.Contains("Vectorize: #11=IfcProject\nSelect: #11=IfcProject, #11=IfcProject\nZoom: #11=IfcProject\n", session.Output.ToString().Replace("\r", ""));
        }
    }
}
