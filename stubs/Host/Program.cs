// Stand-in for the host application's start (the native host is not rebuilt): it creates the
// application with one document, hands it to WELVINIA, loads the plug-in AcadCli.dll, registers
// each [BcadCommand] method under its name, and runs the command names typed on standard input.
using System;
using System.IO;
using System.Reflection;
using Host;
using WELVINIA;

public static class Program
{
    /// <summary>
    /// Registers the commands of the plug-in assembly; each run gets a new instance of its class.
    /// </summary>
    public static void LoadPlugin(HostApplication app, string file)
    {
        foreach (Type type in Assembly.LoadFrom(file).GetTypes())
        {
            foreach (MethodInfo method in type.GetMethods())
            {
                foreach (BcadCommandAttribute command in method.GetCustomAttributes(typeof(BcadCommandAttribute), false))
                {
                    app.Commands[command.Name] = () =>
                    {
                        try
                        {
                            method.Invoke(Activator.CreateInstance(type), null);
                        }
                        catch (TargetInvocationException e)
                        {
                            app.Out.WriteLine("Command " + command.Name + " failed: " + e.InnerException);
                        }
                    };
                }
            }
        }
    }

    public static unsafe HostApplication Start(TextReader input, TextWriter output)
    {
        var app = new HostApplication { In = input, Out = output };
        new BcadApplication((BCADIF.BcadApplicationIF*)app.Ptr);
        try
        {
            app.Add();
        }
        catch (Exception e)
        {
            app.Out.WriteLine("No document: " + e.Message);
        }
        LoadPlugin(app, Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "AcadCli.dll"));
        return app;
    }

    /// <summary>
    /// Runs the command lines read until the end of input or Quit.
    /// </summary>
    public static void Run(HostApplication app)
    {
        app.Out.WriteLine("Commands: " + string.Join(", ", app.Commands.Keys));
        while (!app.QuitRequested)
        {
            app.Out.Write("Command: ");
            string line = app.ReadLine();
            if (line == null) break;
            app.RunCommand(line);
        }
    }

    [STAThread]
    public static void Main()
    {
        HostApplication app = Start(Console.In, Console.Out);
        app.EchoInput = Console.IsInputRedirected;
        Run(app);
    }
}
