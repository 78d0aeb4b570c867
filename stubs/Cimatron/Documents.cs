// Stand-in for Cimatron E's documents and session: a document is a plain text file, the session's
// open documents a plain list.
//
// A document file:
//   CimatronE Part            first line: "CimatronE" and the type (Part, Assembly, Drawing)
//   Material=C45              an attribute, name=value (the name may hold spaces, "::", '#')
//   + plate.elt               a file the document uses (an assembly's parts and sub-assemblies),
//                             a path absolute or relative to this file's folder
// The session's open documents: one full path a line in the file named by the environment
// variable CIMATRON_SESSION (default CimatronE.session in the temp folder), so that documents
// opened before a program attaches are seen as open, as in a running Cimatron.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace interop.CimatronE
{
    internal class DocumentFile
    {
        public string Path;
        public DocumentEnumType Type;
        public List<KeyValuePair<string, string>> Attributes = new List<KeyValuePair<string, string>>();
        public List<string> Related = new List<string>();

        public static DocumentFile Read(string path)
        {
            var d = new DocumentFile { Path = System.IO.Path.GetFullPath(path) };
            string[] lines = File.ReadAllLines(d.Path);
            DocumentEnumType type;
            if (lines.Length == 0 || !lines[0].StartsWith("CimatronE ")
                || !Enum.TryParse("cm" + lines[0].Substring(10).Trim(), true, out type))
                throw new InvalidDataException(path + " is not a Cimatron document");
            d.Type = type;
            string dir = System.IO.Path.GetDirectoryName(d.Path);
            foreach (string line in lines.Skip(1))
            {
                int eq = line.IndexOf('=');
                if (line.StartsWith("+ "))
                    d.Related.Add(System.IO.Path.GetFullPath(System.IO.Path.Combine(dir, line.Substring(2).Trim())));
                else if (eq > 0)
                    d.Attributes.Add(new KeyValuePair<string, string>(line.Substring(0, eq).Trim(), line.Substring(eq + 1).Trim()));
            }
            return d;
        }
    }

    internal static class Session
    {
        static string FilePath => Environment.GetEnvironmentVariable("CIMATRON_SESSION")
            ?? System.IO.Path.Combine(System.IO.Path.GetTempPath(), "CimatronE.session");

        public static List<string> OpenDocuments() =>
            File.Exists(FilePath) ? File.ReadAllLines(FilePath).Where(l => l.Length > 0).ToList() : new List<string>();

        public static void Open(string path)
        {
            var open = OpenDocuments();
            if (!open.Contains(path)) File.WriteAllLines(FilePath, open.Concat(new[] { path }));
        }

        public static void Close(string path) => File.WriteAllLines(FilePath, OpenDocuments().Where(p => p != path));

        public static void CloseAll() => File.WriteAllLines(FilePath, new string[0]);
    }
}
