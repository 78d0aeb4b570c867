using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

/// <summary>
/// The module of NX2Normelio: NX's Open C calls, the start-up helpers and the C++ runtime helpers
/// of std; the engine's functions and flags come from the engine (NormeLioLib.Module1).
/// </summary>
internal unsafe class Module1 : NormeLioLib.Module1
{
    [DllImport("libufun.dll")]
    internal static extern int UF_initialize();

    [DllImport("libufun.dll")]
    internal static extern int UF_terminate();

    [DllImport("libufun.dll")]
    internal static extern int UF_UGMGR_terminate();

    [DllImport("libufun.dll")]
    internal static extern uint UF_ASSEM_ask_prototype_of_occ(uint occurrence);

    /// <summary>
    /// The log the previous run left: the suite's log (MileLin.Macro).
    /// </summary>
    internal static string GetStaleFilePath()
    {
        return MileLin.Macro.LOG_FILE;
    }

    /// <summary>
    /// Deletes a file; 0 on success, -1 when there is none or it can't be deleted.
    /// </summary>
    internal static int @remove(string path)
    {
        try
        {
            if (!File.Exists(path)) return -1;
            File.Delete(path);
            return 0;
        }
        catch (IOException)
        {
            return -1;
        }
    }

    /// <summary>
    /// NX loads the plug-in from its own folder: the assemblies it references are looked for there.
    /// </summary>
    internal static Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
    {
        string file = Path.Combine(Path.GetDirectoryName(typeof(Module1).Assembly.Location), new AssemblyName(args.Name).Name + ".dll");
        return File.Exists(file) ? Assembly.LoadFrom(file) : null;
    }

    /// <summary>
    /// Empties an exception_ptr (16 bytes).
    /// </summary>
    internal static void __ExceptionPtrDestroy(void* ptr)
    {
        for (int i = 0; i < 16; i++) ((byte*)ptr)[i] = 0;
    }

    /// <summary>
    /// Moves a value (32 bytes) into target; source is left empty.
    /// </summary>
    internal static void ReleaseValue(std.dx* target, std.dx* source)
    {
        Buffer.MemoryCopy(source, target, 32, 32);
        for (int i = 0; i < 32; i++) ((byte*)source)[i] = 0;
    }
}
