/*
 * Runs a command-line or CATIA-launched converter. Main points the DLL search path, the current
 * directory and PATH at an x64 or x86 folder beside the entry assembly's folder, hooks the two
 * exception events, then hands off to Main2. Main2 builds a stepSettings object from the active
 * CATIA document and from dash-prefixed options, and collects the input files that exist. It may
 * confirm the settings through a dialog, then calls EportStep.exportDocument once per file with
 * the shared Catia session. The static Catia, ActiveDoc and catiaIsAlreadyRunning fields carry
 * that session from CatiaLib.Utility.initCat to QuitCatia, and Main2's result becomes the process
 * exit code.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using CatiaLib;
using MileLin;
using System.Linq;

namespace GARRORIA
{
    static class Program
    {


        /// <summary>
        /// Native library that both imports below bind to; it is loaded by name through the search
        /// path Main prepares, so neither import may be called before that setup has run.
        /// </summary>
        const string DLL2 = "NormeLioLib.dll";

        /// <summary>
        /// Both arguments are marshalled as null-terminated ANSI strings with the stdcall
        /// convention, so the native export must take two char pointers and return nothing.
        /// </summary>
        [DllImport(DLL2, CallingConvention = CallingConvention.StdCall)]
        public static extern void ConvertToBly([MarshalAs(UnmanagedType.LPStr)] string dir, [MarshalAs(UnmanagedType.LPStr)] string dir2);
        /// <summary>
        /// Same marshalling as ConvertToBly: two ANSI string arguments, stdcall, and no return
        /// value.
        /// </summary>
        [DllImport(DLL2, CallingConvention = CallingConvention.StdCall)]
        public static extern void AssociaAttributi([MarshalAs(UnmanagedType.LPStr)] string dir, [MarshalAs(UnmanagedType.LPStr)] string dir2);


        /// <summary>
        /// Single CATIA session used by Main2; it starts null, and both places that initialise it
        /// check for null first, so initCat runs at most once per run.
        /// </summary>
        public static INFITF.Application Catia = null;
        /// <summary>
        /// Input paths gathered from the active document and from arguments that name existing
        /// files; they are exported in the order they were added.
        /// </summary>
        public static List<string> FileToconvert = new List<string>();
        /// <summary>
        /// Out value of initCat, handed unchanged to QuitCatia at the end of Main2.
        /// </summary>
        public static bool catiaIsAlreadyRunning = false;
        /// <summary>
        /// Filled by initCat through ref, passed to every exportDocument call and then by ref to
        /// QuitCatia.
        /// </summary>
        public static List<string> ActiveDoc = new List<string>();


        public static bool finito = false;
        /// <summary>
        /// True only when Main2 recognises the two-argument CATIA launch form; it makes Main2 take
        /// the open document as input even though args is not empty.
        /// </summary>
        public static bool runFromCatia = false;

        private static Thread t;

        /// <summary>
        /// Win32 call that adds one directory to the process DLL search order; Main does not check
        /// its bool result.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        static extern bool SetDllDirectory(string path);

        [STAThread]
        static int Main(string[] args)
        {
            // The en-US culture gives a period decimal separator and fixed date and number text on
            // this thread, whatever the machine's locale.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US", false);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            string path = Path.GetDirectoryName((System.Reflection.Assembly.GetExecutingAssembly().Location));
            if (!path.ToLower().EndsWith("x64"))
            {
                if (Directory.Exists(Path.Combine(path, "x64")))
                    path = Path.Combine(path, "x64");
                else
                    path = Path.Combine(Path.GetDirectoryName(path), "x64");
            }
            path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location); ;

            // The native folder is a sibling of the entry assembly's folder, picked by pointer
            // size: a 64-bit process running from app\bin gets app\x64, and a 32-bit one gets
            // app\x86.
            path = Path.Combine(System.IO.Directory.GetParent(path).FullName, IntPtr.Size == 8 ? "x64" : "x86");
            Macro.g_f_f("BlyLib->" + path);
            // The DLL search directory, current directory and PATH must point to the native folder
            // before the first call into NormeLioLib.dll, or that DLL and its dependencies may not
            // resolve.
            SetDllDirectory(path);
            System.IO.Directory.SetCurrentDirectory(path);
            Environment.SetEnvironmentVariable("PATH", path + ";" + Environment.GetEnvironmentVariable("PATH"));


            // Both handlers are attached before Main2 runs. Exceptions from Windows Forms event
            // handling and unhandled exceptions on any thread are then passed to Macro.g_f_f and
            // the console.
            Application.ThreadException += MyCommonExceptionHandlingMethod;
            AppDomain.CurrentDomain.UnhandledException += MyHandler;

            int ret = Main2(args);

            return ret;

        }

        /// <summary>
        /// Called for exceptions that no code caught; the text is written out, but the runtime
        /// still ends the process afterwards.
        /// </summary>
        static void MyHandler(object sender, UnhandledExceptionEventArgs args)
        {
            Exception e = (Exception)args.ExceptionObject;
            string str = "MyHandler=" + e.Message + "\r\n" + e.StackTrace;
            Macro.g_f_f(str);

            Console.WriteLine(str);
        }
        /// <summary>
        /// Receives exceptions thrown in Windows Forms UI-thread event handlers; while it is
        /// attached, the default error dialog is not shown and the message loop carries on.
        /// </summary>
        private static void MyCommonExceptionHandlingMethod(object sender, ThreadExceptionEventArgs t)
        {
            string erro = "MyCommonExceptionHandlingMethod=" + t.Exception.Message + "\r\n\r\nStack:" + t.Exception.StackTrace.ToString();
            Macro.g_f_f(erro);
            Console.WriteLine(erro);


        }


        /// <summary>
        /// Returns 0 when no usable document is open in the CATIA-driven mode, when any export
        /// returns false, or when an exception reaches the catch; otherwise it returns 1, even if
        /// no input file was found.
        /// </summary>
        static int Main2(string[] args)
        {
            bool ret = true;

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US", false);
                System.Windows.Forms.Application.EnableVisualStyles();
                System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

                // A CATIA launch is recognised only with exactly two arguments. The first must
                // equal one of the two solution names and the second must contain the application
                // path, and every comparison is case-insensitive through ToUpper.
                if (args.Length == 2)
                {
                    if (args[0].ToUpper().Equals(@"Solutions\GuideLine".ToUpper()) || args[0].ToUpper().Equals(@"Solutions\NormeLioViewer".ToUpper()))
                    {
                        if (args[1].ToUpper().Contains(@"V4\application\GARRORIA.exe".ToUpper()))
                        {
                            Program.runFromCatia = true;
                            Macro.g_f_f("runFromCatia->true");
                        }
                    }
                }

                CatiaLib.stepSettings sett = new CatiaLib.stepSettings();

                // With no arguments, or when launched from CATIA, the active document is the
                // input. Its folder becomes the default output path, Bly conversion and attributes
                // are switched on, and outfilename is cleared.
                if (args.Length == 0 || runFromCatia)
                {
                    if (Catia == null) Catia = CatiaLib.Utility.initCat(false, ref ActiveDoc, out catiaIsAlreadyRunning);

                    // A null active document, or one whose FullName is not an existing file, ends
                    // the run with 0 before any option is read.
                    if (Catia.ActiveDocument == null || !File.Exists(Catia.ActiveDocument.FullName))
                    {
                        MessageBox.Show("Please, Open something");
                        return 0;
                    }

                    FileToconvert.Add(Catia.ActiveDocument.FullName);
                    sett.outputpath = Path.GetDirectoryName(Catia.ActiveDocument.FullName);
                    sett.convert2Bly = true;
                    sett.addattributes = true;
                    sett.outfilename = null;

                }

                // Options are applied in argument order, so a repeated option keeps its last value
                // and -outputpath overrides the document folder set above. Arguments starting with
                // '-' that match no prefix are ignored.
                for (int i = 0; i < args.Length; i++)
                {
                    Macro.g_f_f("args[" + i + "]" + args[i]);
                    if (args[i].StartsWith("-"))
                    {
                        if (args[i].StartsWith("-outputpath="))
                        {
                            sett.outputpath = args[i].Substring("-outputpath=".Length);

                        }
                        else if (args[i].StartsWith("-skipdialog="))
                        {

                            bool tmp = false;
                            // bool.TryParse accepts only true or false, in any letter case; other
                            // text leaves tmp false, so -skipdialog=1 means false.
                            bool.TryParse(args[i].Substring("-skipdialog=".Length), out tmp);
                            sett.skipdialog = tmp;
                        }
                        else if (args[i].StartsWith("-outfilename="))
                        {
                            sett.outfilename = args[i].Substring("-outfilename=".Length);

                        }
                        else if (args[i].StartsWith("-addattributes="))
                        {
                            bool tmp = false;
                            bool.TryParse(args[i].Substring("-addattributes=".Length), out tmp);
                            sett.addattributes = tmp;
                        }

                        else if (args[i].StartsWith("-layers="))
                        {
                            sett.layersS = args[i].Substring("-layers=".Length);
                        }
                        else if (args[i].StartsWith("-layeropt="))
                        {
                            int tmp = -1;
                            // int.TryParse always writes its out value, so the -1 start is
                            // replaced: unparsable text such as -layeropt=all gives 0.
                            int.TryParse(args[i].Substring("-layeropt=".Length), out tmp);
                            sett.layeropt = tmp;
                        }

                        else if (args[i].StartsWith("-exportblank="))
                        {
                            int tmp = -1;
                            int.TryParse(args[i].Substring("-exportblank=".Length), out tmp);
                            sett.exportblank = tmp;
                        }
                        else if (args[i].StartsWith("-body="))
                        {
                            bool tmp = false;
                            bool.TryParse(args[i].Substring("-body=".Length), out tmp);
                            sett.body = tmp;
                        }
                        else if (args[i].StartsWith("-curve="))
                        {
                            bool tmp = false;
                            bool.TryParse(args[i].Substring("-curve=".Length), out tmp);

                            sett.curve = tmp;
                        }
                        else if (args[i].StartsWith("-savestep="))
                        {
                            bool tmp = false;
                            bool.TryParse(args[i].Substring("-savestep=".Length), out tmp);
                            sett.savestep = tmp;
                        }
                        else if (args[i].StartsWith("-convert2Bly"))
                        {
                            sett.convert2Bly = true;
                        }
                        else if (args[i].StartsWith("-noStepFile="))
                        {
                            bool tmp = false;
                            bool.TryParse(args[i].Substring("-noStepFile=".Length), out tmp);
                            sett.nostepFile = tmp;
                        }
                        else if (args[i].StartsWith("-timeout="))
                        {
                            int tmp = 0;
                            int.TryParse(args[i].Substring("-timeout=".Length), out tmp);
                            sett.timeout = tmp;
                        }
                    }
                    else
                    {
                        // Non-option arguments are kept only if they name an existing file; others
                        // are dropped without a message.
                        if (File.Exists(args[i]))
                            FileToconvert.Add(args[i]);
                    }
                }

                // When no input file was collected, no dialog is shown and nothing is exported.
                if (FileToconvert.Count() > 0)
                {
                    settings S = new GARRORIA.settings(sett);
                    // Short-circuit: with skipdialog set the dialog is never shown; otherwise the
                    // export runs only when the user confirms with OK.
                    if (sett.skipdialog || S.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // Command-line runs reach this point without a session, so CATIA is
                        // started only after an export has been confirmed.
                        if (Catia == null)
                            Catia = CatiaLib.Utility.initCat(false, ref ActiveDoc, out catiaIsAlreadyRunning);

                        if (sett.skipdialog)
                        {
                            // The layer list text is used only when layeropt is 2: -layers=1,3
                            // sets layers[1] and layers[3]. A non-numeric entry or an index
                            // outside the layers array throws, and Main2 then returns 0.
                            if (sett.layeropt == 2)
                            {

                                int[] layers = Array.ConvertAll(sett.layersS.Split(','), int.Parse);
                                for (int i = 0; i < layers.Count(); i++)
                                {
                                    sett.layers[layers[i]] = true;
                                }
                            }
                        }
                        else
                        {
                            // The dialog's body and curve choices replace any command-line values,
                            // and savestep is forced on in this path.
                            sett.body = S.exportBody;
                            sett.curve = S.exportCurve;

                            sett.savestep = true;
                        }

                        Macro.g_f_f("outputpath=>" + sett.outputpath);
                        Macro.g_f_f("outfilename=>" + sett.outfilename);
                        Macro.g_f_f("skipdialog=>" + sett.skipdialog.ToString());
                        Macro.g_f_f("addattributes=>" + sett.addattributes.ToString());
                        Macro.g_f_f("layers=>" + sett.layersS);
                        // The logged layer and blank values come from the command-line fields when
                        // the dialog was skipped, and from the Att properties otherwise.
                        Macro.g_f_f("layeropt=>" + (sett.skipdialog ? sett.layeropt.ToString() : sett.AttLayersFilters.ToString()));
                        Macro.g_f_f("exportblank=>" + (sett.skipdialog ? sett.exportblank.ToString() : sett.AttShow.ToString()));
                        Macro.g_f_f("body=>" + sett.body.ToString());
                        Macro.g_f_f("curve=>" + sett.curve.ToString());
                        Macro.g_f_f("convert2Bly=>" + sett.convert2Bly.ToString());
                        Macro.g_f_f("savestep=>" + sett.savestep.ToString());
                        Macro.g_f_f("nostepFile=>" + sett.nostepFile.ToString());
                        Macro.g_f_f("timeout=>" + sett.timeout.ToString());

                        EportStep E = new EportStep();

                        for (int i = 0; i < FileToconvert.Count(); i++)
                        {
                            // The & operator calls exportDocument for every file even after a
                            // failure, so one false result sets the exit code to 0 without
                            // stopping the remaining exports. The last argument is true when the
                            // dialog was used.
                            ret &= E.exportDocument(Catia, FileToconvert.ElementAt(i), ActiveDoc, sett, !sett.skipdialog);
                        }

                    }
                }
                // Runs whether or not anything was exported, but is skipped when an exception
                // reaches the catch below.
                if (Catia != null)
                    CatiaLib.Utility.QuitCatia(Catia, catiaIsAlreadyRunning, ref ActiveDoc);


                return ret ? 1 : 0;
            }
            catch (Exception ex)
            {
                // The timestamp is formatted with the en-US culture set at the start of Main and
                // Main2.
                string err = DateTime.Now.ToString() + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace;
                Macro.g_f_f(err);
                Console.WriteLine(err);

                return 0;

            }


        }


        public static loadingForm LF;
        /// <summary>
        /// Runs the loadingForm message loop on the calling thread and blocks until that form
        /// closes; LF keeps the instance reachable from other code.
        /// </summary>
        public static void RunForm1()
        {
            LF = new loadingForm();
            Application.Run(LF);

        }


    }
}
