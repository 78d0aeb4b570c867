// Stand-in for the NX host program: opens a part as the displayed and work part, loads a plug-in
// library and calls its entry as NX does (Startup, or Main with the arguments, then
// GetUnloadOption), then prints what the session holds (with the displayed part's UDOs). Message boxes are printed and answered OK;
// -click=<text> makes the user, on answering one, also press the enabled button of that text in
// the plug-in's other open dialogs (e.g. Abort in a progress dialog).
//   mono NXRunner.exe [-part=<file.prt>] [-loadoptions=<file>] [-click=<text>] [-startup] <plugin.dll> [argument...]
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
        string part = null, options = null, click = null;
        bool startup = false;
        for (; i < args.Length && args[i].StartsWith("-"); i++)
        {
            if (args[i].StartsWith("-part=")) part = args[i].Substring(6);
            else if (args[i].StartsWith("-loadoptions=")) options = args[i].Substring(13);
            else if (args[i].StartsWith("-click=")) click = args[i].Substring(7);
            else if (args[i] == "-startup") startup = true;
        }
        if (i >= args.Length)
        {
            Console.Error.WriteLine("usage: NXRunner [-part=<file.prt>] [-loadoptions=<file>] [-click=<text>] [-startup] <plugin.dll> [argument...]");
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
            Form[] forms = Application.OpenForms.Cast<Form>().ToArray();
            foreach (Form f in forms)
            {
                FieldInfo message = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (!f.Modal || message == null) continue;
                Console.WriteLine("message: " + f.Text + ": " + message.GetValue(f));
                f.Close();
                foreach (Form d in forms.Where(d => d != f && click != null))
                    d.Invoke(new Action(() =>
                    {
                        foreach (Button b in d.Controls.Cast<Control>().OfType<Button>().Where(b => b.Text == click && b.Enabled))
                        {
                            Console.WriteLine("clicked: " + d.Text + ": " + click);
                            b.PerformClick();
                        }
                    }));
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
        // Unlike NX, which unloads the library as soon as the entry returns when the option is
        // Immediately, this runner only prints the option that GetUnloadOption gives for the
        // plug-in's full path. The library stays loaded either way.
        if (unload != null)
            Console.WriteLine("unload option: " + (Session.LibraryUnloadOption)(int)unload.Invoke(null, new object[] { plugin }));

        Console.WriteLine("displayed part: " + Path.GetFileName(session.Parts.Display?.FullPath));
        Console.WriteLine("work part: " + Path.GetFileName(session.Parts.Work?.FullPath));
        Console.WriteLine("parts in session: " + string.Join(" ", session.Parts.Loaded.Select(p => Path.GetFileName(p.FullPath))));
        Console.WriteLine("load options: " + string.Join(" ", session.Parts.LoadOptions.Lines));
        foreach (var u in session.Parts.Display?.UserDefinedObjectManager.All ?? new System.Collections.Generic.List<NXOpen.UserDefinedObjects.UserDefinedObject>())
            Console.WriteLine("udo: " + u.ClassName + " " + string.Join(" ", u.GetStrings()) + " links: " + string.Join(" ", u.GetLinks(NXOpen.UserDefinedObjects.UserDefinedObject.LinkType.Type3).Select(l => BasePart.Ref(l.AssociatedObject))));
        return 0;
    }
}
