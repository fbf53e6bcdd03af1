/*
 * Runs the library's self-test command with OK clicked on every window it shows, then expects no
 * "failed" text, a Vectorize line, the template variable back at its starting value, and three
 * documents open.
 */
using Xunit;

namespace Tests.App
{
    public class SelfTestTests
    {
        [Fact]
        public void UnitTestLibCliRunsToItsEnd()
        {
            var session = new HostSession("_CliCmdUnitTestLibCli\n");
            object template = session.Bcad.GetVariable("TemplateFileNameForIFC");
            using (var dialogs = new Dialogs())
            {
                dialogs.When(f => true, f => HostSession.Click(f, "OK"));
                Program.Run(session.App);
            }
            string output = session.Output.ToString();
            Assert.DoesNotContain("failed", output);
            Assert.Contains("Vectorize: ", output);
            Assert.Equal(template, session.Bcad.GetVariable("TemplateFileNameForIFC"));
            Assert.Equal(3, session.Bcad.Documents.Count);
        }
    }
}
