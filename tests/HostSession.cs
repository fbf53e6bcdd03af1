using System;
using System.Collections.Generic;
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
        /// Clicks a window's button by its text, as a person would.
        /// </summary>
        public static void Click(Form form, string text)
        {
            var button = Descendants(form).OfType<Button>().First(b => b.Text.Replace("&", "") == text);
            button.PerformClick();
        }

        public static IEnumerable<Control> Descendants(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (var grandChild in Descendants(child)) yield return grandChild;
            }
        }
    }

    /// <summary>
    /// Acts on the windows the commands show: each action once, on the first window it matches
    /// that no action has taken, once that window is shown and has given focus to one of its
    /// controls (after its Load and Shown events). An action that fails, or a window still
    /// open 30 s after it was shown, closes every window; Dispose then fails the test, as it does
    /// when an action's window never came.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        readonly List<KeyValuePair<Func<Form, bool>, Action<Form>>> m_pending = new List<KeyValuePair<Func<Form, bool>, Action<Form>>>();
        readonly Dictionary<Form, DateTime> m_shown = new Dictionary<Form, DateTime>();
        readonly HashSet<Form> m_taken = new HashSet<Form>();
        readonly Thread m_thread;
        volatile bool m_stop;
        Exception m_error;

        public Dialogs()
        {
            m_thread = new Thread(Watch) { IsBackground = true };
            m_thread.Start();
        }

        public void When(Func<Form, bool> match, Action<Form> act)
        {
            lock (m_pending) m_pending.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(match, act));
        }

        Action<Form> Take(Form form)
        {
            lock (m_pending)
            {
                var action = m_pending.FirstOrDefault(p => p.Key(form));
                m_pending.Remove(action);
                return action.Value;
            }
        }

        void Watch()
        {
            for (; !m_stop; Thread.Sleep(50))
            {
                Form[] open;
                try { open = Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.IsHandleCreated).ToArray(); }
                catch (InvalidOperationException) { continue; } // the list changed meanwhile
                foreach (Form form in open)
                {
                    try { Look(form); }
                    catch (Exception) { } // the window closed meanwhile
                }
            }
        }

        void Look(Form form)
        {
            DateTime shown;
            if (!m_shown.TryGetValue(form, out shown)) m_shown[form] = shown = DateTime.Now;
            Action<Form> act = m_error == null && form.ActiveControl != null && !m_taken.Contains(form) ? Take(form) : null;
            if (act != null)
            {
                m_taken.Add(form);
                try { form.Invoke(act, form); }
                catch (Exception e) { m_error = e; }
            }
            if (m_error == null && DateTime.Now - shown > TimeSpan.FromSeconds(30))
                m_error = new TimeoutException("The window \"" + form.Text + "\" was left open.");
            if (m_error != null) form.BeginInvoke(new Action(form.Close));
        }

        public void Dispose()
        {
            m_stop = true;
            m_thread.Join();
            if (m_error != null) throw new Exception("A window was not handled as the test expected.", m_error);
            if (m_pending.Count > 0) throw new TimeoutException(m_pending.Count + " window(s) never shown.");
        }
    }
}
