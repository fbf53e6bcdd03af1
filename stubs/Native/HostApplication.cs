// Stand-in for the native host application (not rebuilt): its documents, application variables,
// command line prompts, prompt line, progress bar and 3D views. Prompts read their answers from In
// and everything is written to Out (the console by default).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using AcadLibCs3d;
using StepToolkit;

namespace Host
{
    public class HostApplication : NativeObject
    {
        public List<HostDocument> Documents = new List<HostDocument>();
        public HostDocument Active;
        public HostVariables Variables;
        public TextReader In = Console.In;
        public TextWriter Out = Console.Out;
        /// <summary>
        /// Writes each answer read after its prompt, for input that does not come from a terminal.
        /// </summary>
        public bool EchoInput;
        public bool QuitRequested;
        public Dictionary<string, Action> Commands = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase);
        int m_untitled;

        public HostApplication(string settingsFile = null)
        {
            // The variables come from an XML file, by default HostSettings.xml in the folder of
            // this assembly, and XDocument.Load throws when that file is missing.
            Variables = HostVariables.Load(settingsFile ?? Path.Combine(Path.GetDirectoryName(typeof(HostApplication).Assembly.Location), "HostSettings.xml"));
        }

        /// <summary>
        /// The plug-in names files with backslashes.
        /// </summary>
        public static string FilePath(string path)
        {
            return Environment.ExpandEnvironmentVariables(path).Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// A new document made from the template file that TemplateFileNameForIFC names, or an
        /// empty IFC4 model when it names none; it becomes the active document.
        /// </summary>
        public HostDocument Add()
        {
            string template = (string)Variables.Get("TemplateFileNameForIFC");
            var model = template == "" ? new Model(Schema.Get("IFC4")) : Model.Read(FilePath(template));
            return Attach(new HostDocument(this, model, "Untitled" + (++m_untitled) + ".ifc"));
        }

        public HostDocument Open(string path)
        {
            return Attach(new HostDocument(this, Model.Read(FilePath(path)), path));
        }

        HostDocument Attach(HostDocument doc)
        {
            Documents.Add(doc);
            Active = doc;
            return doc;
        }

        public void CloseAll()
        {
            Documents.Clear();
            Active = null;
        }

        public void Quit()
        {
            CloseAll();
            QuitRequested = true;
        }

        /// <summary>
        /// Runs a command line: a registered command name; anything else is reported.
        /// </summary>
        public bool RunCommand(string line)
        {
            string name = line.Trim();
            if (name == "") return true;
            Action command;
            if (!Commands.TryGetValue(name, out command))
            {
                Out.WriteLine("Unknown command \"" + name + "\".");
                return false;
            }
            command();
            return true;
        }

        public string ReadLine()
        {
            string line = In.ReadLine();
            if (EchoInput) Out.WriteLine(line ?? "");
            return line;
        }
    }

    public class HostDocument : NativeObject
    {
        public HostApplication App;
        public Model Model;
        public string Path;
        public HostEditor Editor;
        public HostUtility Utility;
        public List<HostView> Views;

        public HostDocument(HostApplication app, Model model, string path)
        {
            App = app;
            Model = model;
            Path = path;
            Editor = new HostEditor { App = app };
            Utility = new HostUtility { App = app };
            // Each new document starts with a single view, a 3D one, and GetViews hands out this
            // list.
            Views = new List<HostView> { new HostView { App = app, Is3D = true } };
        }

        public void Close()
        {
            App.Documents.Remove(this);
            if (App.Active == this) App.Active = App.Documents.LastOrDefault();
        }

        public void SaveAs(string path)
        {
            Model.Write(HostApplication.FilePath(path));
            Path = path;
        }
    }

    public class HostView : NativeObject
    {
        public HostApplication App;
        public bool Is3D;

        public void Show(string action, List<IntPtr> instances)
        {
            var insts = instances.Select(p => NativeObject.Of<ModelInstance>(p));
            // Nothing is drawn, selected or zoomed here: each call only writes the action name,
            // then the instances as #id=ENTITY separated by commas, to the application's output.
            App.Out.WriteLine(action + ": " + string.Join(", ", insts.Select(i => "#" + i.Id + "=" + i.Entity.Name)));
        }
    }

    public class HostUtility : NativeObject
    {
        public HostApplication App;
        string m_message = "";

        /// <summary>
        /// The prompt line and the progress bar are only lines written to Out. The last progress
        /// message is kept so that each position line repeats it, and clearing the bar resets it to
        /// empty.
        /// </summary>
        public void Prompt(string message) { App.Out.WriteLine(message); }
        public void ProgressBarSetMessage(string message) { m_message = message; App.Out.WriteLine("[progress] " + message); }
        /// <summary>
        /// Positions outside 0..max are shown as they are.
        /// </summary>
        public void ProgressBarSetPos(int pos, int max) { App.Out.WriteLine("[progress] " + m_message + " " + pos + "/" + max); }
        public void ProgressBarClear() { m_message = ""; App.Out.WriteLine("[progress] cleared"); }
    }

    public class PromptOptionsData : NativeObject
    {
        public string Message = "";
        public List<KeyValuePair<string, string>> Keywords = new List<KeyValuePair<string, string>>();
        public bool UseDefault;
        public object Default;
        public double Lower = double.MinValue, Upper = double.MaxValue;
    }

    /// <summary>
    /// Command line prompts. An empty answer takes the default, a keyword (its key or its name)
    /// comes back as a keyword, ESC or the end of input cancels, and a value that does not parse or
    /// lies outside the limits is asked again.
    /// </summary>
    public class HostEditor : NativeObject
    {
        public const int OK = 5100, Cancel = -5002, Keyword = -5005;
        public const string CancelWord = "ESC";
        public HostApplication App;

        public void WriteMessage(string message) { App.Out.WriteLine(message); }

        /// <summary>
        /// Asks until parse accepts the answer (it returns an error text otherwise).
        /// </summary>
        int Ask(PromptOptionsData options, string defaultText, Func<string, string> parse, ref string keyword)
        {
            string prompt = options.Message;
            if (options.Keywords.Count > 0) prompt += " [" + string.Join("/", options.Keywords.Select(k => k.Key + "(" + k.Value + ")")) + "]";
            if (options.UseDefault) prompt += " <" + defaultText + ">";
            while (true)
            {
                App.Out.Write(prompt + ": ");
                string line = App.ReadLine();
                if (line == null || line.Trim().Equals(CancelWord, StringComparison.OrdinalIgnoreCase)) return Cancel;
                line = line.Trim();
                var match = options.Keywords.FirstOrDefault(k => line != "" && (line.Equals(k.Key, StringComparison.OrdinalIgnoreCase) || line.Equals(k.Value, StringComparison.OrdinalIgnoreCase)));
                if (match.Key != null)
                {
                    keyword = match.Key;
                    return Keyword;
                }
                string error = line == "" && options.UseDefault ? parse(null) : parse(line);
                if (error == null) return OK;
                App.Out.WriteLine(error);
            }
        }

        static double[] Numbers(string text)
        {
            return text.Split(',').Select(p => double.Parse(p.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture)).ToArray();
        }

        string Limits(PromptOptionsData options, double value)
        {
            if (value < options.Lower) return "Value must be at least " + options.Lower.ToString(CultureInfo.InvariantCulture) + ".";
            if (value > options.Upper) return "Value must be at most " + options.Upper.ToString(CultureInfo.InvariantCulture) + ".";
            return null;
        }

        public int GetString(PromptOptionsData options, ref string value, ref string keyword)
        {
            string result = null;
            int status = Ask(options, options.Default as string, line => { result = line ?? (string)options.Default; return null; }, ref keyword);
            if (status == OK) value = result;
            return status;
        }

        delegate bool TryParse<T>(string text, out T value);

        /// <summary>
        /// A number prompt: the answer must parse and lie within the limits.
        /// </summary>
        int GetNumber<T>(PromptOptionsData options, TryParse<T> tryParse, string error, ref T value, ref string keyword)
        {
            T result = default(T);
            int status = Ask(options, Convert.ToString(options.Default, CultureInfo.InvariantCulture), line =>
            {
                T v;
                if (line == null) v = (T)options.Default;
                else if (!tryParse(line, out v)) return error;
                result = v;
                return Limits(options, Convert.ToDouble(v, CultureInfo.InvariantCulture));
            }, ref keyword);
            if (status == OK) value = result;
            return status;
        }

        public int GetDouble(PromptOptionsData options, ref double value, ref string keyword)
        {
            return GetNumber(options, (string text, out double v) => double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out v), "Requires a number.", ref value, ref keyword);
        }

        public int GetInteger(PromptOptionsData options, ref int value, ref string keyword)
        {
            return GetNumber(options, (string text, out int v) => int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out v), "Requires an integer.", ref value, ref keyword);
        }

        public int GetPoint3d(PromptOptionsData options, ref double x, ref double y, ref double z, ref string keyword)
        {
            double[] result = null;
            var def = options.Default as double[];
            int status = Ask(options, def == null ? "" : string.Join(",", def.Select(d => d.ToString(CultureInfo.InvariantCulture))), line =>
            {
                if (line == null) { result = def; return null; }
                try { result = Numbers(line); }
                catch (FormatException) { result = null; }
                return result != null && (result.Length == 2 || result.Length == 3) ? null : "Requires a point (x,y,z).";
            }, ref keyword);
            if (status == OK)
            {
                x = result[0];
                y = result[1];
                z = result.Length > 2 ? result[2] : 0.0;
            }
            return status;
        }
    }

    /// <summary>
    /// Application variables with fixed types, read from the settings file. A value of the wrong
    /// type, text that does not parse, and an unknown name throw.
    /// </summary>
    public class HostVariables
    {
        class Variable
        {
            public string Type;
            public object Value;
            public List<string> Items;
        }

        readonly Dictionary<string, Variable> m_variables = new Dictionary<string, Variable>(StringComparer.OrdinalIgnoreCase);

        public static HostVariables Load(string file)
        {
            var variables = new HostVariables();
            foreach (var element in XDocument.Load(file).Root.Elements("Var"))
            {
                var variable = new Variable
                {
                    Type = (string)element.Attribute("type"),
                    Items = element.Elements("Item").Select(i => (string)i.Attribute("val")).ToList()
                };
                variable.Value = Convert(variable, (string)element.Attribute("val"));
                variables.m_variables.Add((string)element.Attribute("name"), variable);
            }
            return variables;
        }

        Variable Find(string name)
        {
            Variable variable;
            if (name == null || !m_variables.TryGetValue(name, out variable)) throw new ArgumentException("Unknown variable " + name);
            return variable;
        }

        public object Get(string name) { return Find(name).Value; }

        public void Set(string name, object value)
        {
            var variable = Find(name);
            variable.Value = Convert(variable, value);
        }

        static double[] Numbers(object value, int count)
        {
            var numbers = value as double[] ?? ((string)value).Split(',').Select(p => double.Parse(p.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture)).ToArray();
            if (numbers.Length != count) throw new ArgumentException(count + " numbers expected");
            return numbers;
        }

        /// <summary>
        /// Row-major numbers to the column-major order of the matrix classes.
        /// </summary>
        static double[] Transpose(double[] rowMajor, int n)
        {
            var colMajor = new double[n * n];
            for (int r = 0; r < n; r++)
                for (int c = 0; c < n; c++)
                    colMajor[c * n + r] = rowMajor[r * n + c];
            return colMajor;
        }

        static object Convert(Variable variable, object value)
        {
            string text = value as string;
            switch (variable.Type)
            {
                case "bool":
                    if (value is bool) return value;
                    if (text != null && (text.Equals("true", StringComparison.OrdinalIgnoreCase) || text.Equals("yes", StringComparison.OrdinalIgnoreCase))) return true;
                    if (text != null && (text.Equals("false", StringComparison.OrdinalIgnoreCase) || text.Equals("no", StringComparison.OrdinalIgnoreCase))) return false;
                    break;
                case "int":
                    if (value is int) return value;
                    if (text != null) return int.Parse(text, NumberStyles.Integer, CultureInfo.InvariantCulture);
                    break;
                case "real":
                    if (value is double) return value;
                    if (value is int) return (double)(int)value;
                    if (text != null) return double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
                    break;
                case "str": case "file": case "folder":
                    return (string)value;
                case "flg":
                    string item = variable.Items.FirstOrDefault(i => i.Equals(text, StringComparison.OrdinalIgnoreCase));
                    if (item != null) return item;
                    break;
                case "color":
                    if (value is int && (int)value >= 0 && (int)value <= 0xFFFFFF) return value;
                    if (text != null && System.Drawing.Color.FromName(text).IsKnownColor) return text;
                    break;
                case "pt3":
                    if (value is Point3d) return value;
                    return new Point3d(Numbers(value, 3));
                case "pt2":
                    if (value is Point2d) return value;
                    return new Point2d(Numbers(value, 2));
                case "mat3":
                    return new Matrix3d(Transpose(Numbers(value, 16), 4));
                case "mat2":
                    return new Matrix2d(Transpose(Numbers(value, 9), 3));
            }
            throw new ArgumentException("Invalid value " + value + " for a variable of type " + variable.Type);
        }
    }
}
