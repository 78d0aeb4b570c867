/*
 * Attaches to or starts Cimatron, then extracts attributes for each document and output pair,
 * reports each result and the documents open afterwards, and finally closes Cimatron.
 */
using System;
using System.Collections.Generic;
using CimatronLib;
using MileLin;

namespace CimatronExample
{
    /// <summary>
    /// CimatronExample.exe document output.xml [document output.xml ...]
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            // Arguments come as document and output pairs, so fewer than two or an odd count exits
            // with code 2.
            if (args.Length < 2 || args.Length % 2 != 0)
            {
                Console.WriteLine("usage: CimatronExample.exe document output.xml [document output.xml ...]");
                return 2;
            }

            var cim = new CimatronClass();
            var openDocs = new List<string>();
            cim.InitializeE(ref openDocs, out bool isExistingSession);
            Console.WriteLine((isExistingSession ? "attached to Cimatron" : "Cimatron started") + "; open: " + string.Join(", ", openDocs));

            for (int i = 0; i < args.Length; i += 2)
            {
                try
                {
                    cim.extractAttribute(args[i], args[i + 1]);
                    Console.WriteLine(args[i] + " -> " + args[i + 1]);
                }
                catch (Exception e)
                {
                    Console.WriteLine(args[i] + " -> failed (" + e.Message + "), see " + Macro.LOG_FILE);
                }
                var now = new List<string>();
                // GetOpenDocuments returns groups of names, which are flattened into one list.
                foreach (System.Collections.IEnumerable group in (System.Collections.IEnumerable)cim.mPdm.GetOpenDocuments())
                    foreach (object doc in group) now.Add(doc as string);
                Console.WriteLine("open: " + string.Join(", ", now));
            }

            cim.closeCimatron();
            // The message depends on whether mCimApp is null after closeCimatron.
            Console.WriteLine(cim.mCimApp == null ? "Cimatron closed" : "Cimatron left open");
            return 0;
        }
    }
}
