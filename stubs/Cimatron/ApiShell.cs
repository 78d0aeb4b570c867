// Stand-in for ApiShell, the API shell over Cimatron E: reads a document file's attributes and the
// files it uses.
using System.Collections.Generic;
using System.Linq;
using interop.CimatronE;

namespace ApiShell
{
    public class DM
    {
        public DM(IApplication app) { }

        /// <summary>The file's attributes, name to value.</summary>
        public object GetAttributesFromFile(string path)
        {
            var attributes = new Dictionary<string, object>();
            foreach (var a in DocumentFile.Read(path).Attributes) attributes[a.Key] = a.Value;
            return attributes;
        }

        /// <summary>One entry per file the document uses: its kind ("Modeler" for a part,
        /// "Assembly") and its full path.</summary>
        public object GetRelatedFiles(string path) =>
            DocumentFile.Read(path).Related.Select(f => (object)new List<object>
                { DocumentFile.Read(f).Type == DocumentEnumType.cmAssembly ? "Assembly" : "Modeler", f }).ToList();
    }

    public class iDI
    {
        public iDI(IApplication app) { }
    }
}
