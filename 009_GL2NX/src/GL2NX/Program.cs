/*
 * Sets up a Windows Forms process and runs a batch job chosen by its command-line arguments. Main
 * adds an x64 folder to the front of PATH and installs an assembly resolver before calling Main2.
 * The resolver looks for DLLs next to the application folder, then under directories named by
 * UGII_ROOT_DIR and UGII_BASE_DIR. Main2 starts Form1 on its own thread and starts a 100 ms timer
 * that watches the shared quit flag. It then passes the cleaned arguments to
 * NX2GL_.CreaStaffaggiBatch or CreaSediBatch and sets finito when that work returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Timers;
using System.Windows.Forms;


namespace GL2NX
{
    public static class Program
    {


        /// <summary>
        /// Created in Main2; once quit is true its handler stops, unhooks and disposes it, then
        /// sets this field to null.
        /// </summary>
        private static System.Timers.Timer timer2 = null;
        /// <summary>
        /// Runs RunForm1; timer2_Tick joins it before the process exits.
        /// </summary>
        private static Thread t = null;
        /// <summary>
        /// Assigned by RunForm1 on thread t, so it stays null until that thread has started
        /// running.
        /// </summary>
        public static Form1 F1 = null;

        [STAThread]
        public static void Main(String[] args)
        {
            // Registered first so that failures in the PATH and resolver setup below are also
            // logged and shown.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(ErroreVario);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);


            // Example: with the executable in C:\app\bin, dirNX becomes C:\app\bin\x64 if that
            // folder exists, otherwise C:\app\x64; a folder already ending in x64 (any case) is
            // kept.
            string   dirNX= Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            if (!dirNX.ToLower().EndsWith("x64"))
            {                  if (Directory.Exists(Path.Combine(dirNX, "x64")))
                {
                    dirNX = Path.Combine(dirNX, "x64");
                }
                else
                {
                    dirNX = Path.Combine(Path.GetDirectoryName(dirNX), "x64");
                }
            }
            // Prepending puts dirNX ahead of every existing entry for native DLL lookups; only
            // this process's environment changes.
            String path1 = dirNX + ";" + Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", path1);
            // Main2 is called only after this hook is in place, so assemblies it references can be
            // found through MyResolveEventHandler.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(MyResolveEventHandler);
            Main2(args);
        }

        /// <summary>
        /// Logs the exception text and stack trace through Macro.g_f_f and ignores any failure
        /// while logging; the message box is shown either way.
        /// </summary>
        private static void ErroreVario(object sender, UnhandledExceptionEventArgs args)
        {
            try{
            Exception e = (Exception)args.ExceptionObject;
            MileLin.Macro.g_f_f(args.ToString()+"  "+ e.Message +"\r\n"+ e.StackTrace);
        
            }
            catch (Exception e2) { };
            MessageBox.Show("Error\r\n" + args.ToString());
        }

        private static void Main2(String[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Starts at 1, so args[0] is never used. Double quotes are trimmed from both ends and
            // each "$$" becomes CRLF, e.g. "a$$b" in quotes becomes a, line break, b.
            for (int i = 1; i < args.Length; i++)
            {
                args2.Add(args[i].Trim(new char[] { '"' }).Replace("$$", "\r\n"));
            }


            // The form gets its own message loop on thread t while this thread continues into the
            // batch calls below.
            t = new Thread(RunForm1);
            t.Start();
            timer2 = new System.Timers.Timer();
            timer2.Elapsed += new ElapsedEventHandler(timer2_Tick);
            // In milliseconds, so quit is checked ten times a second on a timer thread.
            timer2.Interval = 100.000;
            timer2.Enabled = true;
            timer2.Start();

            // Only on a machine with this exact name: the first argument is logged with its line
            // breaks turned back into "$$". With no arguments, a built-in data string is added and
            // passed to CreaSediBatch.
            if (Environment.GetEnvironmentVariable("COMPUTERNAME") == "MELNOTOR_7yy")
            {
                if (args2.Count > 0)
                {
                    MileLin.Macro.g_f_f( args2[0].Replace("\r\n","$$"));

                }
                if (args2.Count == 0)
                {
                    String mydata = "Piece:c:/discoi/glnx/mfc-01/vf004_mfc-01_018.prt;57|132\r\nC:/melnotor_tools/NormeLio/OutDir/FCSSystem/M16/M16_RING_D24_H0_0001_00501.prt;-1|0|0|0|1|0|0|0|-1|198|754|349\r\nC:/melnotor_tools/NormeLio/OutDir/FCSSystem/M16/M16_BODY_H80_0003_02101.prt;-1|0|0|0|1|0|0|0|-1|198|754|429\r\nC:/melnotor_tools/NormeLio/OutDir/FCSSystem/M16/M16_RING_D24_H0_0001_00501.prt;-1|0|0|0|1|0|0|0|-1|498|754|349\r\nC:/melnotor_tools/NormeLio/OutDir/FCSSystem/M16/M16_BODY_H80_0003_02101.prt;-1|0|0|0|1|0|0|0|-1|498|754|429\r\nC:/melnotor_tools/NormeLio/OutDir/FCSSystem/M16/M16_RING_D24_H0_0001_00501.prt;-1|0|0|0|1|0|0|0|-1|148|54|349\r\nC:/melnotor_tools/NormeLio/OutDir/FCSSystem/M16/M16_BODY_H80_0003_02101.prt;-1|0|0|0|1|0|0|0|-1|148|54|429\r\nC:/melnotor_tools/NormeLio/OutDir/FCSSystem/M16/M16_RING_D24_H0_0001_00501.prt;-1|0|0|0|1|0|0|0|-1|548|54|349\r\nC:/melnotor_tools/NormeLio/OutDir/FCSSystem/M16/M16_BODY_H80_0003_02101.prt;-1|0|0|0|1|0|0|0|-1|548|54|429\r\nC:/melnotor_tools/NormeLio/OutDir/FCSSystem/M16/M16_RING_D24_H0_0001_00501.prt;1|0|0|0|1|0|0|0|1|148|54|-4\r\nC:/melnotor_tools/NormeLio/OutDir/FCSSystem/M16/M16_BODY_H80_0003_02101.prt;1|0|0|0|1|0|0|0|1|148|54|-84\r\nC:/melnotor_tools/NormeLio/OutDir/FCSSystem/M16/M16_RING_D24_H0_0001_00501.prt;1|0|0|0|1|0|0|0|1|548|54|-4\r\nC:/melnotor_tools/NormeLio/OutDir/FCSSystem/M16/M16_BODY_H80_0003_02101.prt;1|0|0|0|1|0|0|0|1|548|54|-84\r\nC:/melnotor_tools/NormeLio/OutDir/FCSSystem/M16/M16_RING_D24_H0_0001_00501.prt;1|0|0|0|1|0|0|0|1|498|754|-4\r\nC:/melnotor_tools/NormeLio/OutDir/FCSSystem/M16/M16_BODY_H80_0003_02101.prt;1|0|0|0|1|0|0|0|1|498|754|-84\r\nC:/melnotor_tools/NormeLio/OutDir/FCSSystem/M16/M16_RING_D24_H0_0001_00501.prt;1|0|0|0|1|0|0|0|1|198|754|-4\r\nC:/melnotor_tools/NormeLio/OutDir/FCSSystem/M16/M16_BODY_H80_0003_02101.prt;1|0|0|0|1|0|0|0|1|198|754|-84\r\nC:/melnotor_tools/NormeLio/OutDir/FCSSystem/M16/M16_RING_D24_H0_0001_00501.prt;-1|0|0|0|0|1|0|1|0|-2|0|299\r\nC:/melnotor_tools/NormeLio/OutDir/FCSSystem/M16/M16_BODY_H80_0003_02101.prt;-1|0|0|0|0|1|0|1|0|-2|-80|299\r\nC:/melnotor_tools/NormeLio/OutDir/FCSSystem/M16/M16_RING_D24_H0_0001_00501.prt;-1|0|0|0|0|1|0|1|0|-2|0|49\r\nC:/melnotor_tools/NormeLio/OutDir/FCSSystem/M16/M16_BODY_H80_0003_02101.prt;-1|0|0|0|0|1|0|1|0|-2|-80|49\r\nC:/melnotor_tools/NormeLio/OutDir/FCSSystem/M16/M16_RING_D24_H0_0001_00501.prt;-1|0|0|0|0|1|0|1|0|698|0|299\r\nC:/melnotor_tools/NormeLio/OutDir/FCSSystem/M16/M16_BODY_H80_0003_02101.prt;-1|0|0|0|0|1|0|1|0|698|-80|299\r\nC:/melnotor_tools/NormeLio/OutDir/FCSSystem/M16/M16_RING_D24_H0_0001_00501.prt;-1|0|0|0|0|1|0|1|0|698|0|49\r\nC:/melnotor_tools/NormeLio/OutDir/FCSSystem/M16/M16_BODY_H80_0003_02101.prt;-1|0|0|0|0|1|0|1|0|698|-80|49\r\nFinish\r\n"
;

                    args2.Add(mydata);


                    NX2GL.NX2GL_.CreaSediBatch(args2.ToArray());



                }

            }
            // More than two cleaned arguments select CreaStaffaggiBatch, one or two select
            // CreaSediBatch, and none runs neither. Only CreaSediBatch is wrapped here; exceptions
            // from CreaStaffaggiBatch reach ErroreVario.
            if (args2.Count > 2)
            {
                NX2GL.NX2GL_.CreaStaffaggiBatch(args2.ToArray());

            }
            else
            {
                if (args2.Count > 0)
                {
                    try
                    {
                        NX2GL.NX2GL_.CreaSediBatch(args2.ToArray());
                    }
                    catch (Exception e)
                    {
                        // The log gets the full stack trace, while the user sees only the message.
                        MileLin.Macro.g_f_f(e.Message + "\r\n" + e.StackTrace);
                        MessageBox.Show("Error Creating Holes\r\n"+e.Message);
                    }
                }
            }

            // Reached after the batch call returns or its error has been reported; it is not
            // reached if CreaStaffaggiBatch throws.
            finito = true;
        }


        /// <summary>
        /// Does nothing until quit is true. Then it tears down the timer and waits on t.Join until
        /// Application.Run in RunForm1 returns, which needs the form to close. After that it ends
        /// the process.
        /// </summary>
        static void timer2_Tick(Object sender, EventArgs e)
        {
            if (quit)
            {

                timer2.Stop();
                	timer2.Elapsed -= new ElapsedEventHandler(timer2_Tick);
timer2.Dispose();
timer2 = null;
t.Join();
t = null;
                if (Application.MessageLoop)
                {
                    // WinForms app
                    Application.Exit();
                }
                else
                {
                    // Console app
                    System.Environment.Exit(1);
                }
            }
        }

        /// <summary>
        /// Entry point of thread t; blocks in Application.Run until F1 closes.
        /// </summary>
        public static void RunForm1()
        {

            F1 = new Form1();
            Application.Run(F1);
        }

        /// <summary>
        /// Returns the first existing folder with a "managed" subfolder, trying UGII_ROOT_DIR,
        /// UGII_BASE_DIR\NXBIN, then UGII_BASE_DIR\UGII. If none qualifies it falls back to
        /// UGII_ROOT_DIR, which may be null. Example: with only UGII_BASE_DIR=D:\X set and
        /// D:\X\NXBIN\managed present, it returns D:\X\NXBIN.
        /// </summary>
        static public string RooTD()
        {
            string nxRoot = Environment.GetEnvironmentVariable("UGII_BASE_DIR");

            string nxRoot2 = Environment.GetEnvironmentVariable("UGII_ROOT_DIR");
            string nxRoot3= nxRoot == null ? null : System.IO.Path.Combine(nxRoot, "NXBIN");
            string nxRoot4= nxRoot == null ? null : System.IO.Path.Combine(nxRoot, "UGII");
            foreach (string nxRoot1 in new string[] { nxRoot2, nxRoot3, nxRoot4 })
            {
                if (nxRoot1 != null && Directory.Exists(nxRoot1) && Directory.Exists(Path.Combine(nxRoot1, "managed")))
                // Check for requisite directory which exists in all official NX installs
                {
                    return nxRoot1;
                }
            }
            return Environment.GetEnvironmentVariable("UGII_ROOT_DIR");
        }

        static Assembly MyResolveEventHandler(object sender, ResolveEventArgs args)
        {
            if (!args.Name.Contains(","))
                return null;
            Assembly resultingAssembly = null;
            string localAssemblyName;
            string assemblyFileExtension = ".dll";
            localAssemblyName = args.Name.Substring(0, args.Name.IndexOf(",")) + assemblyFileExtension;
            // Applying GetDirectoryName twice gives the parent of the folder holding the
            // executable.
            string fullPath = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)), "bin\\" + Path.GetFileName(localAssemblyName));
            if (!File.Exists(fullPath))
            {

                fullPath = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)), "application\\" + Path.GetFileName(localAssemblyName));


            }
            if (!File.Exists(fullPath))
            {
             
                string nxRoot =Environment.GetEnvironmentVariable("UGII_BASE_DIR");
                foreach (string nxRoot1 in new string[] {  Environment.GetEnvironmentVariable("UGII_ROOT_DIR"),
                    nxRoot ==null ? null : System.IO.Path.Combine(nxRoot, "NXBIN"),
                    nxRoot ==null ? null : System.IO.Path.Combine(nxRoot, "UGII")  })
                {
                    if (nxRoot1 != null && Directory.Exists(nxRoot1))
                    {
                        // If no candidate has the file, fullPath keeps the last path tried, so the
                        // File.Exists check below fails and null is returned.
                        fullPath = Path.Combine(Path.Combine(nxRoot1, "managed"), localAssemblyName);
                        if (File.Exists(fullPath))

                            break;
                    }
                }
            }
            if (File.Exists(fullPath))
            {
                // LoadFrom loads the file from this exact path.
                resultingAssembly = Assembly.LoadFrom(fullPath);
            }
           
            return resultingAssembly;

        }


        /// <summary>
        /// Set by Main2 once its batch work is done.
        /// </summary>
        public static bool finito = false;
        /// <summary>
        /// Read by timer2_Tick on each tick; when true, it starts the shutdown.
        /// </summary>
        public static bool quit = false;
         

        /// <summary>
        /// Filled by Main2 from the command line and passed as an array to the batch methods.
        /// </summary>
        private static List<string> args2 = new List<string>();
    }
}


namespace GL2NX.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // This class was auto-generated by the StronglyTypedResourceBuilder
    // class via a tool like ResGen or Visual Studio.
    // To add or remove a member, edit your .ResX file then rerun ResGen
    // with the /str option, or rebuild your VS project.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            // The ResourceManager is created on first access and reused afterwards.
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GL2NX.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            // While null, lookups use the current thread's UI culture.
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap GarteriaLogo {
            get {
                // Returns null if the resource is missing.
                object obj = ResourceManager.GetObject("GarteriaLogo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] NXSigningResource {
            get {
                // Returns null if the resource is missing.
                object obj = ResourceManager.GetObject("NXSigningResource", resourceCulture);
                return ((byte[])(obj));
            }
        }
    }
}
