// Stand-in for the NX host program: opens a part as the displayed and work part, loads a plug-in
// library and calls its entry as NX does (Startup, or Main with the arguments, then
// GetUnloadOption), then prints what the session holds. Message boxes are printed and answered OK.
//   mono NXRunner.exe [-part=<file.prt>] [-loadoptions=<file>] [-startup] <plugin.dll> [argument...]
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NXOpen;

static class NXRunner
{
    [STAThread]
    static int Main(string[] args)
    {
        int i = 0;
        string part = null, options = null;
        bool startup = false;
        for (; i < args.Length && args[i].StartsWith("-"); i++)
        {
            if (args[i].StartsWith("-part=")) part = args[i].Substring(6);
            else if (args[i].StartsWith("-loadoptions=")) options = args[i].Substring(13);
            else if (args[i] == "-startup") startup = true;
        }
        if (i >= args.Length)
        {
            Console.Error.WriteLine("usage: NXRunner [-part=<file.prt>] [-loadoptions=<file>] [-startup] <plugin.dll> [argument...]");
            return 2;
        }
        Session session = Session.GetSession();
        if (options != null) session.Parts.LoadOptions.Restore(options);
        if (part != null) session.Parts.OpenDisplay(part, out _);

        string plugin = Path.GetFullPath(args[i]);
        MethodInfo[] methods = Assembly.LoadFrom(plugin).GetExportedTypes()
            .SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.Static)).ToArray();
        MethodInfo entry = methods.FirstOrDefault(m => m.Name == (startup ? "Startup" : "Main"));
        MethodInfo unload = methods.FirstOrDefault(m => m.Name == "GetUnloadOption");
        if (entry == null)
        {
            Console.Error.WriteLine("no entry " + (startup ? "Startup" : "Main") + " in " + plugin);
            return 2;
        }

        var answer = new Timer { Interval = 100 };
        answer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
            {
                object text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f);
                Console.WriteLine("message: " + f.Text + ": " + text);
                f.Close();
            }
        };
        answer.Start();
        try
        {
            object[] entryArgs = entry.GetParameters().Length == 0 ? null : new object[] { args.Skip(i + 1).ToArray() };
            object result = entry.Invoke(null, entryArgs);
            Console.WriteLine("entry: " + entry.Name + (result == null ? " done" : " returned " + result));
        }
        catch (TargetInvocationException ex)
        {
            Console.WriteLine("entry: " + entry.Name + " failed: " + ex.InnerException);
        }
        answer.Stop();
        if (unload != null)
            Console.WriteLine("unload option: " + (Session.LibraryUnloadOption)(int)unload.Invoke(null, new object[] { plugin }));

        Console.WriteLine("displayed part: " + Path.GetFileName(session.Parts.Display?.FullPath));
        Console.WriteLine("work part: " + Path.GetFileName(session.Parts.Work?.FullPath));
        Console.WriteLine("parts in session: " + string.Join(" ", session.Parts.Loaded.Select(p => Path.GetFileName(p.FullPath))));
        Console.WriteLine("load options: " + string.Join(" ", session.Parts.LoadOptions.Lines));
        return 0;
    }
}
