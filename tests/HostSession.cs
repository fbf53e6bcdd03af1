using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Host;
using WELVINIA;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The host program as it starts: one application with one document, the plug-in's commands
    /// registered, and typed input fed in.
    /// </summary>
    public class HostSession
    {
        public static readonly string RepoRoot = FindRoot();
        public readonly StringWriter Output = new StringWriter();
        public readonly HostApplication App;

        static string FindRoot()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "Projects"))) dir = dir.Parent;
            return dir.FullName;
        }

        public HostSession(string input = "")
        {
            Environment.SetEnvironmentVariable("DEVROOT", RepoRoot);
            App = Program.Start(new StringReader(input), Output);
        }

        public BcadApplication Bcad { get { return BcadApplication.kInstance; } }
        public BcadDocument Doc { get { return Bcad.ActiveDocument; } }
        public STEPDocument Stp { get { return Doc.StepDocument; } }

        /// <summary>
        /// Runs the commands and answers typed as input; returns what the host wrote.
        /// </summary>
        public static string Run(string input)
        {
            var session = new HostSession(input);
            Program.Run(session.App);
            return session.Output.ToString();
        }

        /// <summary>
        /// Once a window matching the test is shown, acts on it on its own thread.
        /// </summary>
        public static void WhenShown(Func<Form, bool> match, Action<Form> act)
        {
            var thread = new Thread(() =>
            {
                for (int i = 0; i < 400; i++)
                {
                    Thread.Sleep(50);
                    Form form = null;
                    try { form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.IsHandleCreated && match(f)); }
                    catch (InvalidOperationException) { }
                    if (form != null)
                    {
                        form.Invoke(act, form);
                        return;
                    }
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Clicks a window's button by its text, as a person would.
        /// </summary>
        public static void Click(Form form, string text)
        {
            var button = Descendants(form).OfType<Button>().First(b => b.Text.Replace("&", "") == text);
            button.PerformClick();
        }

        public static System.Collections.Generic.IEnumerable<Control> Descendants(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (var grandChild in Descendants(child)) yield return grandChild;
            }
        }
    }
}
