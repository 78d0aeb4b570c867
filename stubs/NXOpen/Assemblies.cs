// Stand-in for NX's assemblies (NXOpen.Assemblies): a part's components, read from its part file,
// and their occurrences below them once their parts are loaded.
using System.Linq;

namespace NXOpen.Assemblies
{
    public partial class ComponentAssembly
    {
        public enum OpenOption { WithParts, ComponentOnly }

        public enum OpenComponentStatus { Opened, NotOpened }

        readonly BasePart part;
        Component root;

        internal ComponentAssembly(BasePart part) { this.part = part; }

        /// <summary>The component that stands for the part itself; null when the part has no
        /// components.</summary>
        public Component RootComponent => part.Lines.Count == 0 ? null : root ??= new Component(part, null, part, null);

        /// <summary>Loads the parts of the given components, each with its own components as the
        /// load options say.</summary>
        public PartLoadStatus OpenComponents(OpenOption option, Component[] components, out OpenComponentStatus[] openStatus)
        {
            var status = new PartLoadStatus();
            PartCollection parts = Session.GetSession().Parts;
            openStatus = components
                .Select(c => c.Prototype != null || parts.Load(c.Line, c.Parent.Prototype as BasePart ?? part, status) != null
                    ? OpenComponentStatus.Opened : OpenComponentStatus.NotOpened)
                .ToArray();
            return status;
        }
    }

    public partial class Component : DisplayableObject
    {
        readonly BasePart root;
        internal System.Collections.Generic.List<Component> children;

        /// <summary>A component of a part file's line, below its parent in the assembly of the
        /// owning part, or the root component of a part when the line is null.</summary>
        internal Component(BasePart root, ComponentLine line, BasePart owningPart, Component parent)
        {
            this.root = root;
            Line = line;
            OwningPart = owningPart;
            Parent = parent;
            if (line != null) Name = System.IO.Path.GetFileNameWithoutExtension(line.FullPath).ToUpper();
        }

        /// <summary>The part whose assembly this component is an occurrence of.</summary>
        public BasePart OwningPart { get; }

        public Component Parent { get; }

        /// <summary>Where the component sits in its parent's part: the origin and rotation of its
        /// line.</summary>
        public void GetPosition(out Point3d position, out Matrix3x3 orientation)
        {
            double[] at = Line?.At ?? new double[3];
            position = new Point3d(at[0], at[1], at[2]);
            double[] r = Line?.Rot ?? new double[] { 1, 0, 0, 0, 1, 0, 0, 0, 1 };
            orientation = new Matrix3x3 { Xx = r[0], Xy = r[1], Xz = r[2], Yx = r[3], Yy = r[4], Yz = r[5], Zx = r[6], Zy = r[7], Zz = r[8] };
        }

        internal ComponentLine Line { get; }

        internal bool Dead => Line != null && Line.Dead;

        public string ReferenceSet => Line == null ? "Entire Part" : Line.ReferenceSet;

        /// <summary>The component's part, while it is loaded.</summary>
        public override NXObject Prototype => Line == null ? root : Line.Part ?? Session.GetSession().Parts.Find(Line.FullPath);

        /// <summary>The components of this component's part, once it is loaded; none before.</summary>
        public Component[] GetChildren()
        {
            if (children == null && Prototype is BasePart part)
                children = part.Lines.Select(l => new Component(null, l, OwningPart, this)).ToList();
            return children?.ToArray() ?? new Component[0];
        }
    }
}
