/// <summary>
/// Entry class that NX calls when it loads the library, with Main and Startup as the two ways in.
/// Both check the host executable's name. If it matches, DoIt clears the Macro log, dumps the
/// machine-level environment into it, gets the NX sessions and calls UF_initialize. Otherwise an
/// unload of this library is started on a background thread. Startup also first prepends an x64
/// folder to this process's PATH. GetUnloadOption tells NX to unload immediately whatever argument
/// it is given.
/// </summary>
public class Program
{
    private static NXOpen.Session theSession;
    private static NXOpen.UF.UFSession theUfSession;
    public static Program theProgram;
    public static bool isDisposeCalled;

    [System.Runtime.InteropServices.DllImport("libufun.dll", EntryPoint = "UF_initialize")]
    public static extern int UF_initialize();
    [System.Runtime.InteropServices.DllImport("libufun.dll", EntryPoint = "UF_terminate")]
    public static extern int UF_terminate();
    [System.Runtime.InteropServices.DllImport("libufun.dll", EntryPoint = "UF_unload_library")]
    public static extern int UF_unload_library(string library);

    private static bool
    Needed()
    {
        try
        {
            // ToUpper makes the check case-insensitive, and Contains matches substrings, so a name
            // such as "nxpptu_batch" also counts. Any exception makes the method return false.
            var processName = System.IO.Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath).ToUpper();
            if (processName.Contains("GARTERIA") || processName.Contains("NXPPTU"))
            {
                return true;
            }
        }
        catch (System.Exception)
        {
        }
        return false;
    }

    /// <summary>
    /// Appends to c:\temp\logbbb.txt; where that folder is missing the text is dropped.
    /// </summary>
    private static void AppendLog(string text)
    {
        try
        {
            System.IO.File.AppendAllText(@"c:\temp\logbbb.txt", text);
        }
        catch (System.IO.IOException)
        {
        }
    }

    public static void DoIt()
    {
        MileLin.Macro.del_log();
        // Each entry is passed as a string, so it binds to the object overload and is logged as
        // "String=-KEY=VALUE-".
        foreach (System.Collections.DictionaryEntry de in System.Environment.GetEnvironmentVariables(System.EnvironmentVariableTarget.Machine))
        {
            MileLin.Macro.g_f_f(de.Key + "=" + de.Value);
        }
        AppendLog(MileLin.Macro.LOG_FILE);
        theSession = NXOpen.Session.GetSession();
        theUfSession = NXOpen.UF.UFSession.GetUFSession();
        isDisposeCalled = false;
        
        int errorCode = UF_initialize();
        AppendLog("\r\nerr=" + errorCode + "  " + (theSession == null) + "  " + (theUfSession == null));
        // A failed initialization is reported only when COMPUTERNAME equals this exact value.
        // Elsewhere it is visible only through the err line in the log.
        if (errorCode != 0 && System.Environment.GetEnvironmentVariable("COMPUTERNAME") == "MELNOTOR8")
        {
            string message = "";
            if (errorCode != 0)
            {
                theUfSession.UF.GetFailMessage(errorCode, out message);
            }
            System.Windows.Forms.MessageBox.Show(errorCode + "   " + message + "   " + (theSession == null) + "   " + (theUfSession == null));

        }

    }
    public static int
    Startup()
    {
        // If the assembly is in C:\app\bin, this uses C:\app\bin\x64 when that folder exists and
        // C:\app\x64 when it does not. A folder already ending in "x64", in any case, is kept as
        // it is.
        string ggg = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        if (!ggg.ToLower().EndsWith("x64"))
        {
            if (System.IO.Directory.Exists(System.IO.Path.Combine(ggg, "x64")))
                ggg = System.IO.Path.Combine(ggg, "x64");
            else
                ggg = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(ggg), "x64");
        }
        // The change applies only to this process, and placing the folder first means it is
        // searched before the rest of PATH.
        System.Environment.SetEnvironmentVariable("PATH", ggg + ";" + (System.Environment.GetEnvironmentVariable("PATH")));

        AppendLog("Needed=" + Needed() + "  " + System.IO.Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath).ToUpper());


        if (Needed())
        {
            DoIt();
            MileLin.Macro.g_f_f("It was needed");
        }
        else
        {
            // Startup returns 0 right away and does not wait for the unload thread.
            UnloadNXLibrary();
        }
        return 0;
    }

    public static int
    Main(string[] args)
    {
        AppendLog("Needed2=" + Needed());

        if (Needed())
        {
            DoIt();
            MileLin.Macro.g_f_f("It was needed");
        }
        else
        {
            MileLin.Macro.g_f_f("It was NOT needed");
            UnloadNXLibrary();
            MileLin.Macro.g_f_f("It was NOTneeded");
        }
        return 0;
    }
    private static void UnloadNXLibrary2()
    {
        var location = System.Reflection.Assembly.GetExecutingAssembly();
        // The unload is attempted only when the process is named exactly "ugraf". Otherwise the
        // thread ends doing nothing.
        if (System.Diagnostics.Process.GetCurrentProcess().ProcessName != "ugraf")
            return;
        try
        {
            UF_unload_library(location.Location);
        }
        catch (System.Exception)
        {
        }
    }
    private static void UnloadNXLibrary()
    {
        var ffff = new System.Threading.Thread(UnloadNXLibrary2);
        ffff.Start();
    }

    public void Dispose()
    {
        try
        {
            isDisposeCalled = true;
        }
        catch (NXOpen.NXException)
        {
        }
    }

    /// <summary>
    /// The argument is ignored, and the enum value is returned as its integer.
    /// </summary>
    public static int
    GetUnloadOption(string arg) =>
    System.Convert.ToInt32(NXOpen.Session.LibraryUnloadOption.Immediately);
}
