// Stand-in for NX's parts (NXOpen.BasePart, Part, PartCollection, PartLoadStatus). A part is a
// plain text file of its own format, one item a line, '#' starting a comment:
//
//   units Millimeters|Inches            the part's units (Millimeters when missing)
//   component <file> [refset=<name>] [unloaded] [dead]
//                                       a component: <file> is the component's part, as saved,
//                                       relative to this part's folder; refset its reference set
//                                       ("Entire Part" when missing, "Empty" shows nothing);
//                                       unloaded: its part was not loaded when this one was saved;
//                                       dead: the component object is no longer alive
//
// Kept for the other NX plug-ins, not read yet: "body <name> layer=<n>", "refset <name> <member>...",
// "attribute <title>=<value>", "udo <class> <value>..." and "at=x,y,z" on a component line.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NXOpen.Assemblies;

namespace NXOpen
{
    public class BasePart : NXObject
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
                    PartUnits = (Units)System.Enum.Parse(typeof(Units), w[1]);
                else if (w.Length > 1 && w[0] == "component")
                    Lines.Add(new ComponentLine
                    {
                        FullPath = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(fullPath), w[1])),
                        ReferenceSet = w.Skip(2).Where(x => x.StartsWith("refset=")).Select(x => x.Substring(7)).FirstOrDefault() ?? "Entire Part",
                        Unloaded = w.Contains("unloaded"),
                        Dead = w.Contains("dead"),
                    });
            }
            ComponentAssembly = new ComponentAssembly(this);
        }

        public string FullPath { get; }

        public Units PartUnits { get; }

        public ComponentAssembly ComponentAssembly { get; }
    }

    public class Part : BasePart
    {
        internal Part(string fullPath) : base(fullPath) { }

        /// <summary>The stand-in always reads the whole part file, so a part is always fully
        /// loaded.</summary>
        public void LoadFully() { }
    }

    /// <summary>A component line of a part file.</summary>
    internal class ComponentLine
    {
        public string FullPath, ReferenceSet;
        public bool Unloaded, Dead;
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

    public class PartCollection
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

        public void SetWork(Part part) { Work = part; }

        /// <summary>The displayed part becomes the work part too.</summary>
        public void SetDisplay(Part part, bool useLightweight, bool partialLoad, out PartLoadStatus loadStatus)
        {
            loadStatus = new PartLoadStatus();
            Display = Work = part;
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

        internal Part Find(string fullPath) => Loaded.FirstOrDefault(p => p.FullPath == fullPath);

        /// <summary>Loads a part unless it is in session, then its components as the load options
        /// say: all of them or those loaded when it was saved, never dead ones nor those on the
        /// Empty reference set.</summary>
        internal Part Load(string fullPath, PartLoadStatus status)
        {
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
            foreach (ComponentLine c in part.Lines)
                if (!c.Dead && c.ReferenceSet != "Empty" && (all || !c.Unloaded))
                    Load(c.FullPath, status);
            return part;
        }
    }
}
