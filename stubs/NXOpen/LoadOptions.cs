// Stand-in for NX's load options (NXOpen.LoadOptions): how parts and components are loaded. They
// are kept as "name=value" lines, the format that Save writes and Restore reads.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace NXOpen
{
    public class LoadOptions
    {
        /// <summary>Where a component's part is looked for: the path it was saved with, the folder of
        /// the part that holds the component, or the search directories.</summary>
        public enum LoadMethod { AsSaved, FromDirectory, SearchDirectories }

        /// <summary>All: every component; AsSaved: those loaded when the assembly was saved.</summary>
        public enum LoadComponents { AsSaved, All }

        public enum Parent { Immediate }

        readonly Dictionary<string, string> values = new Dictionary<string, string>
        {
            ["LoadLatest"] = "False",
            ["ComponentLoadMethod"] = "AsSaved",
            ["ComponentsToLoad"] = "AsSaved",
            ["UseLightweightRepresentations"] = "False",
            ["UsePartialLoading"] = "False",
            ["LoadInterpartData"] = "True",
            ["InterpartParent"] = "Immediate",
            ["AbortOnFailure"] = "False",
            ["AllowSubstitution"] = "False",
            ["GenerateMissingPartFamilyMembers"] = "False",
            ["ReferenceSetOverride"] = "False",
            ["SearchDirectories"] = "",
            ["SearchSubdirectories"] = "",
        };

        internal LoadOptions() { }

        bool Get(string name) => bool.Parse(values[name]);

        void Set(string name, object value) { values[name] = value.ToString(); }

        public bool LoadLatest { get => Get("LoadLatest"); set => Set("LoadLatest", value); }

        public LoadMethod ComponentLoadMethod
        {
            get => (LoadMethod)System.Enum.Parse(typeof(LoadMethod), values["ComponentLoadMethod"]);
            set => Set("ComponentLoadMethod", value);
        }

        public LoadComponents ComponentsToLoad
        {
            get => (LoadComponents)System.Enum.Parse(typeof(LoadComponents), values["ComponentsToLoad"]);
            set => Set("ComponentsToLoad", value);
        }

        public bool UseLightweightRepresentations { get => Get("UseLightweightRepresentations"); set => Set("UseLightweightRepresentations", value); }

        public bool UsePartialLoading { get => Get("UsePartialLoading"); set => Set("UsePartialLoading", value); }

        public bool AbortOnFailure { get => Get("AbortOnFailure"); set => Set("AbortOnFailure", value); }

        public bool AllowSubstitution { get => Get("AllowSubstitution"); set => Set("AllowSubstitution", value); }

        public bool GenerateMissingPartFamilyMembers { get => Get("GenerateMissingPartFamilyMembers"); set => Set("GenerateMissingPartFamilyMembers", value); }

        public bool ReferenceSetOverride { get => Get("ReferenceSetOverride"); set => Set("ReferenceSetOverride", value); }

        public void SetInterpartData(bool loadInterpartData, Parent parent)
        {
            Set("LoadInterpartData", loadInterpartData);
            Set("InterpartParent", parent);
        }

        public void SetSearchDirectories(string[] directories, bool[] includeSubdirectories)
        {
            Set("SearchDirectories", string.Join("|", directories));
            Set("SearchSubdirectories", string.Join("|", includeSubdirectories));
        }

        internal string[] SearchDirectories => values["SearchDirectories"].Split(new[] { '|' }, System.StringSplitOptions.RemoveEmptyEntries);

        internal IEnumerable<string> Lines => values.Select(v => v.Key + "=" + v.Value);

        public void Save(string fileName) { File.WriteAllLines(fileName, Lines); }

        /// <summary>Reads the options that Save wrote; a line of another form or an unknown
        /// option is an error, and then nothing is changed.</summary>
        public void Restore(string fileName)
        {
            var read = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(fileName).Where(l => l.Trim() != ""))
            {
                int eq = line.IndexOf('=');
                if (eq < 0 || !values.ContainsKey(line.Substring(0, eq)))
                    throw new NXException("Not a load options line: " + line);
                read[line.Substring(0, eq)] = line.Substring(eq + 1);
            }
            foreach (var v in read) values[v.Key] = v.Value;
        }
    }
}
