using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Tests.Catia
{
    /// <summary>
    /// A temp folder with CATIA stand-in documents, and the two ways to run GARRORIA: its exe (the
    /// real start, under mono) or, for the dialog runs that a test drives, Program.Main2 in this
    /// process.
    /// </summary>
    public class CatiaFixture : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "catia_" + Guid.NewGuid().ToString("N"));
        public string Session => Path.Combine(Dir, "session");

        public CatiaFixture() { Directory.CreateDirectory(Dir); }
        public void Dispose() { Directory.Delete(Dir, true); }

        public string P(string name) => Path.Combine(Dir, name);

        /// <summary>A part: bodies on layers 0, 4 and 7, a curve on layer 1, attributes.</summary>
        public string Part(string name, int release = 28) =>
            Write(name, "CATIA\tPart\n<Version>5/<Version>\n<Release>" + release + "/<Release>\n<ServicePack>1/<ServicePack>\n" +
                "PROP\tPartNumber\t" + Path.GetFileNameWithoutExtension(name).ToUpper() + "\nPROP\tRevision\tB\nUSER\tMaterial\tSteel\n" +
                "BODY\tPartBody\t0\nBODY\tPocket\t4\nBODY\tTool\t7\nCURVE\tOutline\t1\n");

        public string Product(string name, params string[] parts) =>
            Write(name, "CATIA\tProduct\n<Version>5/<Version>\n<Release>28/<Release>\n<ServicePack>2/<ServicePack>\n" +
                string.Concat(parts.Select((p, i) => "COMP\t" + Path.GetFileNameWithoutExtension(p) + "." + (i + 1) + "\t" + p + "\t1|0|0|0|1|0|0|0|1|" + (10 * i) + "|0|0\n")));

        public string Write(string name, string text) { File.WriteAllText(P(name), text); return P(name); }

        public string[] Records(string file, string kind) =>
            File.ReadAllLines(P(file)).Where(l => l.StartsWith(kind + "\t")).ToArray();

        static string Root([System.Runtime.CompilerServices.CallerFilePath] string src = "") =>
            Path.GetFullPath(Path.Combine(Path.GetDirectoryName(src), "..", ".."));

        /// <summary>Runs GARRORIA.exe from its build folder (beside its x64 folder); its exit code.</summary>
        public int Exe(params string[] args)
        {
            var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(Root(), "004_GARRORIA", "bin", "GARRORIA", "Debug", "GARRORIA.exe") + "\" " + string.Join(" ", args.Select(a => "\"" + a + "\"")))
            { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = Dir };
            psi.EnvironmentVariables["CATIA_SESSION"] = Session;
            using (Process p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd();
                Xunit.Assert.True(p.WaitForExit(120000), output);
                return p.ExitCode;
            }
        }

        /// <summary>Program.Main2 on a thread of its own while drive acts on its windows.</summary>
        public int InProcess(string[] args, Action drive)
        {
            Environment.SetEnvironmentVariable("CATIA_SESSION", Session);
            GARRORIA.Program.Catia = null;
            GARRORIA.Program.FileToconvert.Clear();
            GARRORIA.Program.ActiveDoc.Clear();
            int ret = -1;
            Thread t = new Thread(() => ret = (int)typeof(GARRORIA.Program).GetMethod("Main2", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args }));
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            drive();
            Xunit.Assert.True(t.Join(120000));
            return ret;
        }

        /// <summary>Waits for an open window of the type named (showing text, when given); acts on
        /// it on its own thread without waiting, so that the action may open a modal dialog.</summary>
        public static void On(string type, Action<Form> act, string text = null)
        {
            for (int i = 0; i < 600; i++)
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => (x.GetType().FullName == type || x.GetType().Name == type) && x.Visible
                    && (text == null || x.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Any(fi => fi.FieldType == typeof(string) && (string)fi.GetValue(x) == text)));
                if (f != null) { f.BeginInvoke(new Action(() => act(f))); return; }
                Thread.Sleep(100);
            }
            throw new TimeoutException("No window " + type);
        }

        public static void Gone(string type)
        {
            for (int i = 0; i < 600 && Application.OpenForms.Cast<Form>().Any(x => x.GetType().Name == type); i++)
                Thread.Sleep(100);
        }

        public static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
    }
}
