// Stand-in for NX's NXOpen.Session: the one session of the process, with the parts in session and
// the objects it has handed out, each known by its tag.
using System.Collections.Generic;
using System.Runtime.InteropServices;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("NXRunner")]
// The engine stand-in reads a body's box for its version (ModelloBlyNX.cs).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("NormeLioLib.Engine")]

namespace NXOpen.Utilities
{
    public static class NXObjectManager
    {
        /// <summary>The object of a tag; null for no object.</summary>
        public static TaggedObject Get(Tag objectTag) => Session.Get(objectTag);
    }
}

namespace NXOpen
{
    /// <summary>An object's handle in the session; Null is no object.</summary>
    public enum Tag : uint { Null = 0 }

    /// <summary>An error raised by the session.</summary>
    public class NXException : System.Exception
    {
        internal NXException(string message) : base(message) { }

        internal NXException(string message, int errorCode) : base(message) { ErrorCode = errorCode; }

        public int ErrorCode { get; }
    }

    public partial class Session
    {
        /// <summary>What a library's GetUnloadOption answers; 013 answers 1 for Immediately.</summary>
        public enum LibraryUnloadOption { Immediately = 1 }

        public enum MarkVisibility { Invisible, Visible }

        public enum UndoMarkId { }

        static Session theSession;
        readonly Dictionary<Tag, TaggedObject> objects = new Dictionary<Tag, TaggedObject>();
        readonly List<string> undoMarks = new List<string>();

        // libufun's UF_ASSEM_ask_prototype_of_occ asks the session through this callback.
        delegate Tag PrototypeOfOcc(Tag occurrence);
        static readonly PrototypeOfOcc prototypeOfOcc = occ =>
            Get(occ) is NXObject o && o.Prototype != null ? o.Prototype.Tag : Tag.Null;
        [DllImport("libufun.dll")]
        static extern void ufun_set_prototype_of_occ(PrototypeOfOcc callback);

        Session()
        {
            Parts = new PartCollection(this);
            try { ufun_set_prototype_of_occ(prototypeOfOcc); }
            catch (System.DllNotFoundException) { }
            catch (System.EntryPointNotFoundException) { }
        }

        public static Session GetSession() => theSession ??= new Session();

        public PartCollection Parts { get; }

        public UndoMarkId SetUndoMark(MarkVisibility markVisibility, string name)
        {
            undoMarks.Add(name);
            return (UndoMarkId)undoMarks.Count;
        }

        internal Tag Register(TaggedObject o)
        {
            var tag = (Tag)(uint)(objects.Count + 1);
            objects.Add(tag, o);
            return tag;
        }

        internal static TaggedObject Get(Tag tag) =>
            theSession != null && theSession.objects.TryGetValue(tag, out var o) ? o : null;
    }

    /// <summary>An object of the session, known by its tag.</summary>
    public class TaggedObject
    {
        internal TaggedObject() { Tag = Session.GetSession().Register(this); }

        public Tag Tag { get; }
    }

    public partial class NXObject : TaggedObject
    {
        /// <summary>The object an occurrence stands for; null for one that is no occurrence or
        /// whose part is not loaded.</summary>
        public virtual NXObject Prototype => null;
    }
}

namespace NXOpen
{
    public struct Point3d
    {
        public double X, Y, Z;

        public Point3d(double x, double y, double z) { X = x; Y = y; Z = z; }
    }

    /// <summary>A rotation: the rows are the X, Y and Z axes.</summary>
    public struct Matrix3x3
    {
        public double Xx, Xy, Xz, Yx, Yy, Yz, Zx, Zy, Zz;
    }
}
