/*
 * Resolves assemblies the runtime cannot find on its own. It first reuses an assembly already
 * loaded in the current AppDomain with the same simple name and culture. Failing that, it loads
 * the bytes from a manifest resource of the executing assembly, inflating any resource whose name
 * ends in ".compressed". Attach subscribes ResolveAssembly to AppDomain.AssemblyResolve once, and
 * the static constructor fills the lookup tables before any member runs. Requested names that
 * neither source can supply are recorded in nullCache under nullCacheLock, so later requests for
 * them return null without searching again. When a symbol resource is listed for the same key, its
 * bytes are loaded together with the assembly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
namespace Costura
{
    internal static class AssemblyLoader
    {
        /// <summary>
        /// Guards only nullCache, because ResolveAssembly can run on several threads at once.
        /// </summary>
        private static object nullCacheLock;
        /// <summary>
        /// Keyed by the full requested display name (e.Name), not by the lowercase table key. The
        /// bool value is never read; only the presence of the key matters.
        /// </summary>
        private static Dictionary<string, bool> nullCache;
        /// <summary>
        /// Maps a lowercase simple name to the manifest resource holding that assembly. For a
        /// satellite assembly the name is prefixed with the culture name and a dot.
        /// </summary>
        private static Dictionary<string, string> assemblyNames;
        /// <summary>
        /// Uses the same keys as assemblyNames but points at symbol resources. A missing key means
        /// the assembly loads without symbols.
        /// </summary>
        private static Dictionary<string, string> symbolNames;
        private static string CultureToString(global::System.Globalization.CultureInfo culture)
        {
            // A null culture and the invariant culture (whose Name is empty) both map to "", so
            // they compare equal in ReadExistingAssembly.
            if ((culture != null))
            {
                return culture.Name;
            }
            return "";
        }
        private static Assembly ReadExistingAssembly(AssemblyName name)
        {
            Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
            // Only the simple name and the culture are compared, case-insensitively. Version and
            // public key are ignored, so the first loaded assembly with a matching name is
            // returned whatever its version.
            for (int i = 0; (i < assemblies.Length); i = (i + 1))
            {
                Assembly assembly = assemblies[i];
                AssemblyName name2 = assembly.GetName();
                if ((string.Compare(name2.Name, name.Name, global::System.StringComparison.InvariantCultureIgnoreCase) == 0))
                {
                    if ((string.Compare(CultureToString(name2.CultureInfo), CultureToString(name.CultureInfo), global::System.StringComparison.InvariantCultureIgnoreCase) == 0))
                    {
                        return assembly;
                    }
                }
            }
            return null;
        }
        private static void CopyTo(Stream source, Stream destination)
        {
            // Copies in 81920-byte chunks until Read returns 0, which marks the end of the source.
            byte[] array = new byte[81920];
            int count;
            while ((count = source.Read(array, 0, array.Length)) != 0)
            {
                destination.Write(array, 0, count);
            }
        }
        private static Stream LoadStream(string fullName)
        {
            global::System.Reflection.Assembly executingAssembly = Assembly.GetExecutingAssembly();
            // A compressed resource is inflated completely into memory, giving a seekable stream
            // with a Length, which ReadStream needs. The resource and deflate streams are disposed
            // here, and the caller owns the returned MemoryStream.
            if (fullName.EndsWith(".compressed"))
            {
                using (Stream stream = executingAssembly.GetManifestResourceStream(fullName))
                {
                    using (global::System.IO.Compression.DeflateStream deflateStream = new DeflateStream(stream, CompressionMode.Decompress))
                    {
                        MemoryStream memoryStream = new MemoryStream();
                        CopyTo(deflateStream, memoryStream);
                        // Rewound to the start; otherwise the caller would read from the end and
                        // get no bytes.
                        memoryStream.Position = 0;
                        return memoryStream;
                    }
                }
            }
            return executingAssembly.GetManifestResourceStream(fullName);
        }
        private static Stream LoadStream(Dictionary<string, string> resourceNames, string name)
        {
            string text;
            // Returns null when the key is not in the table, which ReadFromEmbeddedResources
            // treats as "not embedded".
            if (resourceNames.TryGetValue(name, out text))
            {
                return LoadStream(text);
            }
            return null;
        }
        private static byte[] ReadStream(Stream stream)
        {
            // The buffer is sized to the stream's whole Length and filled by a single Read from
            // the current position.
            byte[] array = new byte[stream.Length];
            stream.Read(array, 0, array.Length);
            return array;
        }
        private static Assembly ReadFromEmbeddedResources(Dictionary<string, string> assemblyNames, Dictionary<string, string> symbolNames, AssemblyName requestedAssemblyName)
        {
            // Builds the table key. "Foo.Bar" with a neutral culture gives "foo.bar"; with culture
            // "de" it gives "de.foo.bar".
            string key = requestedAssemblyName.Name.ToLowerInvariant();
            if (((requestedAssemblyName.CultureInfo != null) && !string.IsNullOrEmpty(requestedAssemblyName.CultureInfo.Name)))
            {
                key = (requestedAssemblyName.CultureInfo.Name + "." + key);
            }
            byte[] assemblyBytes;
            // A using block over a null stream is allowed. The null check inside then returns
            // null, so ResolveAssembly takes its cache-miss path.
            using (Stream stream = LoadStream(assemblyNames, key))
            {
                if (stream == null)
                {
                    return null;
                }
                assemblyBytes = ReadStream(stream);
            }
            // Symbols are optional. With a symbol resource both byte arrays go to Assembly.Load;
            // otherwise only the assembly bytes do.
            using (Stream stream2 = LoadStream(symbolNames, key))
            {
                if (stream2 != null)
                {
                    byte[] rawSymbols = ReadStream(stream2);
                    return Assembly.Load(assemblyBytes, rawSymbols);
                }
            }
            return Assembly.Load(assemblyBytes);
        }
        public static Assembly ResolveAssembly(object sender, ResolveEventArgs e)
        {
            // The cache is checked under the lock, but the lock is released before the slower
            // lookups, so other resolutions are not held up while resources are read.
            object key = nullCacheLock;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(key, ref lockTaken);
                if (nullCache.ContainsKey(e.Name))
                {
                    return null;
                }
            }
            finally
            {
                if (lockTaken) Monitor.Exit(key);
            }
            AssemblyName assemblyName = new AssemblyName(e.Name);
            // An assembly already in the AppDomain is handed back before the embedded bytes are
            // tried, so it is not loaded a second time from the resources.
            Assembly assembly = ReadExistingAssembly(assemblyName);
            if ((assembly != null))
            {
                return assembly;
            }
            assembly = ReadFromEmbeddedResources(assemblyNames, symbolNames, assemblyName);
            if ((assembly == null))
            {
                // Only a complete miss is remembered. Once e.Name is cached, the early return
                // above skips every later lookup for that display name.
                key = nullCacheLock;
                lockTaken = false;
                try
                {
                    Monitor.Enter(key, ref lockTaken);
                    nullCache[e.Name] = true;
                }
                finally
                {
                    if (lockTaken) Monitor.Exit(key);
                }
                // For a retargetable reference the name is passed to Assembly.Load so the runtime
                // can apply its own retargeting. Its result, or any exception it throws, reaches
                // the caller.
                if ((assemblyName.Flags & AssemblyNameFlags.Retargetable) != AssemblyNameFlags.None)
                {
                    assembly = Assembly.Load(assemblyName);
                }
            }
            return assembly;
        }
        static AssemblyLoader()
        {
            nullCacheLock = new object();
            nullCache = new Dictionary<string, bool>();
            assemblyNames = new Dictionary<string, string>();
            symbolNames = new Dictionary<string, string>();
            // Keys are lowercase because ReadFromEmbeddedResources lowercases the requested name
            // before the lookup. Only some entries also get a symbol resource.
            assemblyNames.Add("costura", "costura.costura.dll.compressed");
            assemblyNames.Add("exceldatareader", "costura.exceldatareader.dll.compressed");
            assemblyNames.Add("interprocesscomm", "costura.interprocesscomm.dll.compressed");
            symbolNames.Add("interprocesscomm", "costura.interprocesscomm.pdb.compressed");
            assemblyNames.Add("microsoft.windowsapicodepack", "costura.microsoft.windowsapicodepack.dll.compressed");
            assemblyNames.Add("microsoft.windowsapicodepack.shell", "costura.microsoft.windowsapicodepack.shell.dll.compressed");
            assemblyNames.Add("objectlistview", "costura.objectlistview.dll.compressed");
            symbolNames.Add("objectlistview", "costura.objectlistview.pdb.compressed");
            assemblyNames.Add("ookii.dialogs.winforms", "costura.ookii.dialogs.winforms.dll.compressed");
            symbolNames.Add("ookii.dialogs.winforms", "costura.ookii.dialogs.winforms.pdb.compressed");
            assemblyNames.Add("sendtocs", "costura.sendtocs.exe.compressed");
            assemblyNames.Add("system.buffers", "costura.system.buffers.dll.compressed");
            assemblyNames.Add("system.memory", "costura.system.memory.dll.compressed");
            assemblyNames.Add("system.numerics.vectors", "costura.system.numerics.vectors.dll.compressed");
            assemblyNames.Add("system.resources.extensions", "costura.system.resources.extensions.dll.compressed");
            assemblyNames.Add("system.runtime.compilerservices.unsafe", "costura.system.runtime.compilerservices.unsafe.dll.compressed");
        }
        /// <summary>
        /// 0 until Attach first runs, then 1.
        /// </summary>
        private static int isAttached;
        public static void Attach()
        {
            // Exchange sets the flag to 1 and returns the old value. Only the first call, even
            // among racing threads, adds the handler; later calls return without subscribing
            // again.
            if ((Interlocked.Exchange(ref isAttached, 1) == 1))
            {
                return;
            }
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(ResolveAssembly);
        }
    }
}
