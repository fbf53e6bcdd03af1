/*
 * Types plug-in commands and their answers into a fresh host session, one input line per prompt,
 * and checks the text the host writes back: prompts, refusals, reports and *Cancel*. The alias
 * test also works the dialog the command opens, through Dialogs, which acts on the window from its
 * own thread once the window is shown.
 */
using System.Linq;
using System.Windows.Forms;
using AcadCli;
using Xunit;

namespace Tests.App
{
    /// <summary>
    /// The plug-in's commands typed at the host program, their answers typed on the next lines.
    /// </summary>
    public class CommandTests
    {
        [Fact]
        public void ColumnTakesDefaultsAndRefusesLowHeight()
        {
            // "" keeps profile C1, "0" is refused as Height, "" then keeps 4000 and "1,2,3"
            // answers Point; typed answers are not echoed, so the prompts run together.
            string output = HostSession.Run("_CliCmdColumn\n\n0\n\n1,2,3\n");
            Assert.Contains("Profile name <C1>: Height <4000>: Value must be at least 1.\nHeight <4000>: Point: Command: ", output.Replace("\r", ""));
            Assert.DoesNotContain("*Cancel*", output);
        }

        /// <summary>
        /// Cancels at the first, second and last prompt; lower-case "esc" also cancels, and in the
        /// last case an empty line at Point, which shows no default, is expected to cancel.
        /// </summary>
        [Theory]
        [InlineData("_CliCmdColumn\nESC\n")]
        [InlineData("_CliCmdColumn\nW1\nesc\n")]
        [InlineData("_CliCmdColumn\n\n2500\n\n")]
        public void ColumnCancelAtAnyPrompt(string input)
        {
            Assert.Contains("*Cancel*\nCommand: ", HostSession.Run(input).Replace("\r", ""));
        }

        [Fact]
        public void TestCliReportsKeywordsPointsLimitsAndCancel()
        {
            // Six runs, one per line, each run's answers feeding its prompts in order; in the
            // second run 200 is refused before -100 is taken.
            string output = HostSession.Run(
                "_CliCmdTestCli\nA\n\n" +
                "_CliCmdTestCli\n4,5,6\n200\n-100\n" +
                "_CliCmdTestCli\n\nh\nD\n" +
                "_CliCmdTestCli\n\nHeight\n3\n" +
                "_CliCmdTestCli\nESC\nESC\n" +
                "_CliCmdTestCli\n\nH\nESC\n");
            Assert.Contains("resultPoint.StringResult=[A]", output);
            Assert.Contains("resultWidth.Value=[1]", output);
            Assert.Contains("resultPoint.Value=[4.000000,5.000000,6.000000]", output);
            Assert.Contains("Value must be at most 100.", output);
            Assert.Contains("resultWidth.Value=[-100]", output);
            Assert.Contains("resultPoint.Value=[1.100000,2.200000,3.300000]", output);
            Assert.Contains("resultHeight.StringResult=[D]", output);
            Assert.Contains("resultHeight.Value=[3]", output);
            Assert.Contains("resultPoint canceled", output);
            Assert.Contains("resultWidth canceled", output);
            Assert.Contains("resultHeight canceled", output);
        }

        [Fact]
        public void UnknownCommandIsReported()
        {
            Assert.Contains("Unknown command \"_CliCmdNone\".", HostSession.Run("_CliCmdNone\n"));
        }

        static DataGridView Grid(Form form)
        {
            return HostSession.Descendants(form).OfType<DataGridView>().Single();
        }

        [Fact]
        public void AliasDialogShowsAndSavesTheAliasRows()
        {
            var session = new HostSession("_CliCmdAlias\n_CliCmdAlias\n");
            // Entries are split by ';', each a command followed by its aliases split by ','; so
            // row 2, cell 5 holds CIRCLE's fifth alias, CX.
            session.Bcad.SetVariable("Alias", "LINE,L;ARC,A,AR;CIRCLE,C,CI,CR,CC,CX,CY");
            string[][] shown = null;
            using (var dialogs = new Dialogs())
            {
                // The second action is registered only inside the first, so it can match only the
                // dialog that the second queued command opens after Save.
                dialogs.When(f => f is DlgAlias, form =>
                {
                    var grid = Grid(form);
                    Assert.Equal("CX", grid.Rows[2].Cells[5].Value);
                    grid.Rows[0].Cells[2].Value = "LI";
                    grid.Rows[1].Cells[1].Value = "";
                    grid.Rows[1].Cells[2].Value = null;
                    grid.Rows[2].Cells[2].Value = "";
                    // ARC loses all its aliases and drops out of the saved text; blank cells are
                    // skipped, so PL is saved right after PLINE.
                    grid.Rows.Add("PLINE", "", "PL");
                    HostSession.Click(form, "Save");
                    dialogs.When(f => f is DlgAlias, again =>
                    {
                        shown = Grid(again).Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => (string)c.Value).ToArray()).ToArray();
                        HostSession.Click(again, "Cancel");
                    });
                });
                Program.Run(session.App);
            }

            Assert.Equal("LINE,L,LI;CIRCLE,C,CR,CC,CX;PLINE,PL", session.Bcad.GetVariable("Alias"));
            Assert.Contains("Aliases saved.", session.Output.ToString());
            Assert.Equal(new[] { "PLINE", "PL", null, null, null, null }, shown[2]);
            Assert.Equal(4, shown.Length);
        }
    }
}
