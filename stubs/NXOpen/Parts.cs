// Stand-in for NX's parts (NXOpen.BasePart, Part, PartCollection, PartLoadStatus). A part is a
// plain text file of its own format, one item a line, '#' starting a comment:
//
//   units Millimeters|Inches            the part's units (Millimeters when missing)
//   component <file> [refset=<name>] [unloaded] [dead] [at=x,y,z]
//                                       a component: <file> is the component's part, as saved,
//                                       relative to this part's folder; refset its reference set
//                                       ("Entire Part" when missing, "Empty" shows nothing);
//                                       unloaded: its part was not loaded when this one was saved;
//                                       dead: the component object is no longer alive; at: its
//                                       origin in this part (in this part's units)
//   body <name> layer=<n>               a solid body on a layer (1 to 256, 1 when missing)
//   attribute <title>=<value>           a string attribute of the part (the rest of the line)
//
// A part whose units are none of the two does not load (an NXException). Kept for the other NX
// plug-ins, not read yet: "refset <name> <member>...", "udo <class> <value>...".
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NXOpen.Assemblies;

namespace NXOpen
{
    public partial class BasePart : NXObject
    {
        public enum Units { Millimeters, Inches }

        internal readonly List<ComponentLine> Lines = new List<ComponentLine>();

        internal BasePart(string fullPath)
        {
            FullPath = fullPath;
            foreach (string raw in File.ReadAllLines(fullPath))
            {
                string[] w = raw.Split('#')[0].Split(new[] { ' ', '\t' }, System.StringSplitOptions.RemoveEmptyEntries);
                if (w.Length > 1 && w[0] == "units")
                    PartUnits = System.Enum.TryParse(w[1], out Units u) ? u : throw new NXException("Cannot load " + fullPath + ": no units " + w[1]);
                else if (w.Length > 1 && w[0] == "body")
                    Bodies.Add(new Body(this, w[1], w.Skip(2).Where(x => x.StartsWith("layer=")).Select(x => int.Parse(x.Substring(6))).DefaultIfEmpty(1).First())
                    { Box = w.Where(x => x.StartsWith("box=")).Select(x => x.Substring(4).Split(',').Select(v => double.Parse(v, System.Globalization.CultureInfo.InvariantCulture)).ToArray()).FirstOrDefault() });
                else if (w.Length > 2 && w[0] == "udo")
                    UdoLines.Add(w);
                else if (w.Length > 0 && w[0] != "units" && w[0] != "attribute" && w[0] != "component")
                    OtherLines.Add(raw);
                else if (w.Length > 1 && w[0] == "attribute" && raw.Contains("="))
                {
                    string a = raw.Substring(raw.IndexOf("attribute") + 9).Trim();
                    Attributes.Add(new AttributeInformation { Title = a.Substring(0, a.IndexOf('=')), StringValue = a.Substring(a.IndexOf('=') + 1) });
                }
                else if (w.Length > 1 && w[0] == "component")
                    Lines.Add(new ComponentLine
                    {
                        FullPath = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(fullPath), w[1])),
                        ReferenceSet = w.Skip(2).Where(x => x.StartsWith("refset=")).Select(x => x.Substring(7)).FirstOrDefault() ?? "Entire Part",
                        Unloaded = w.Contains("unloaded"),
                        Dead = w.Contains("dead"),
                        At = w.Where(x => x.StartsWith("at=")).Select(x => x.Substring(3).Split(',').Select(double.Parse).ToArray()).FirstOrDefault() ?? new double[3],
                        Rot = w.Where(x => x.StartsWith("rot=")).Select(x => x.Substring(4).Split(',').Select(double.Parse).ToArray()).FirstOrDefault() ?? new double[] { 1, 0, 0, 0, 1, 0, 0, 0, 1 },
                    });
            }
            ComponentAssembly = new ComponentAssembly(this);
            Layers = new Layer.LayerManager();
        }

        public BodyCollection Bodies { get; } = new BodyCollection();

        public Layer.LayerManager Layers { get; }

        public ModelingViewCollection ModelingViews { get; } = new ModelingViewCollection();

        public string FullPath { get; }

        public Units PartUnits { get; }

        public ComponentAssembly ComponentAssembly { get; }
    }

    public partial class Part : BasePart
    {
        internal Part(string fullPath) : base(fullPath) { }

    }

    /// <summary>A component line of a part file.</summary>
    internal class ComponentLine
    {
        public string FullPath, ReferenceSet;
        public bool Unloaded, Dead;
        public double[] At;
        /// <summary>The rotation: the rows X, Y and Z axes, 9 numbers.</summary>
        public double[] Rot;
        /// <summary>The part loaded for it, wherever the load method found it.</summary>
        public Part Part;
    }

    /// <summary>The parts that failed to load in one operation, with the reasons.</summary>
    public class PartLoadStatus
    {
        internal readonly List<string[]> Failures = new List<string[]>();

        public int NumberUnloadedParts => Failures.Count;

        public string GetPartName(int index) => Failures[index][0];

        public string GetStatusDescription(int index) => Failures[index][1];

        public void Dispose() { }
    }

    /// <summary>The parts in session, in the order they were loaded.</summary>
    public class PartCollection : IEnumerable<Part>
    {
        /// <summary>The parts in session, in the order they were loaded.</summary>
        internal readonly List<Part> Loaded = new List<Part>();
        readonly Session session;

        internal PartCollection(Session session)
        {
            this.session = session;
            LoadOptions = new LoadOptions();
        }

        public LoadOptions LoadOptions { get; }

        public Part Work { get; private set; }

        public Part Display { get; private set; }

        public void SetWork(BasePart part) { Work = (Part)part; }

        /// <summary>The displayed part becomes the work part too.</summary>
        public void SetDisplay(BasePart part, bool useLightweight, bool partialLoad, out PartLoadStatus loadStatus)
        {
            loadStatus = new PartLoadStatus();
            Display = Work = (Part)part;
        }

        /// <summary>Opens a part file as the displayed and work part (the host's File Open).</summary>
        public Part OpenDisplay(string fileName, out PartLoadStatus loadStatus)
        {
            loadStatus = new PartLoadStatus();
            Part part = Load(Path.GetFullPath(fileName), loadStatus);
            if (part == null) throw new NXException("Cannot open " + fileName + ": " + loadStatus.GetStatusDescription(0));
            Display = Work = part;
            return part;
        }

        public IEnumerator<Part> GetEnumerator() => Loaded.GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

        internal Part Find(string fullPath) => Loaded.FirstOrDefault(p => p.FullPath == fullPath);

        /// <summary>Loads a part unless it is in session, then its components as the load options
        /// say: all of them or those loaded when it was saved, never dead ones nor those on the
        /// Empty reference set.</summary>
        internal Part Load(string fullPath, PartLoadStatus status)
        {
            fullPath = OnDisk(fullPath);
            Part part = Find(fullPath);
            if (part != null) return part;
            if (!File.Exists(fullPath))
            {
                status.Failures.Add(new[] { fullPath, "File not found" });
                return null;
            }
            part = new Part(fullPath);
            Loaded.Add(part);
            bool all = LoadOptions.ComponentsToLoad == LoadOptions.LoadComponents.All;
            // A component's part that can't be read leaves it unloaded; opening that component
            // itself (ComponentAssembly.OpenComponents) raises the error.
            foreach (ComponentLine c in part.Lines)
                if (!c.Dead && c.ReferenceSet != "Empty" && (all || !c.Unloaded))
                {
                    try { Load(c, part, status); }
                    catch (NXException e) { status.Failures.Add(new[] { c.FullPath, e.Message }); }
                }
            return part;
        }

        /// <summary>Loads a component's part where the component load method looks for it: as
        /// saved, in the folder of the part that holds the component, or in the search
        /// directories.</summary>
        internal Part Load(ComponentLine line, BasePart holder, PartLoadStatus status)
        {
            if (line.Part != null) return line.Part;
            string name = Path.GetFileName(line.FullPath);
            string[] places = LoadOptions.ComponentLoadMethod == LoadOptions.LoadMethod.AsSaved ? new[] { line.FullPath }
                : LoadOptions.ComponentLoadMethod == LoadOptions.LoadMethod.FromDirectory ? new[] { Path.Combine(Path.GetDirectoryName(holder.FullPath), name) }
                : LoadOptions.SearchDirectories.Select(d => Path.GetFullPath(Path.Combine(d, name))).ToArray();
            string found = places.Select(OnDisk).FirstOrDefault(File.Exists);
            if (found == null)
            {
                status.Failures.Add(new[] { line.FullPath, "File not found" });
                return null;
            }
            return line.Part = Load(Path.GetFullPath(found), status);
        }

        /// <summary>A path as NX finds it on Windows' file system, where names are not
        /// case-sensitive: each name matched to the folder's entry that differs only in case, when
        /// there is no entry as written.</summary>
        static string OnDisk(string path)
        {
            string folder = Path.GetDirectoryName(path);
            if (folder == null || File.Exists(path) || Directory.Exists(path)) return path;
            folder = OnDisk(folder);
            string name = Path.GetFileName(path);
            return (Directory.Exists(folder) ? Directory.EnumerateFileSystemEntries(folder) : Enumerable.Empty<string>())
                .FirstOrDefault(e => string.Equals(Path.GetFileName(e), name, System.StringComparison.OrdinalIgnoreCase)) ?? Path.Combine(folder, name);
        }
    }
}

namespace NXOpen.Drawings
{
    /// <summary>A drawing sheet; the stand-in's parts hold none.</summary>
    public class DrawingSheet : NXObject { }
}
