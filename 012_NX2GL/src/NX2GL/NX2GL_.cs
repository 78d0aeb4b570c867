using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using NXOpen;
using NXOpen.Assemblies;
using NXOpen.Features;
using NXOpen.UF;
using NXOpen.UserDefinedObjects;
using NXOpen.Utilities;
using NX2NormelioLib2cpp;
using MileLin;

namespace NX2GL
{
    /// <summary>
    /// NX2GL on the displayed part: its sets of bodies and stock (UDOs of the class MELNOTOR_GL,
    /// read by NX2GLGroup), written as PS_*.bly for GuideLine (the library and the viewer of
    /// Any2GL_), and the batch jobs of GL2NX on a payload: clamp components placed in the piece
    /// part (CreaStaffaggiBatch) or their seats cut in the piece (CreaSediBatch).
    /// </summary>
    public class NX2GL_ : Any2GL.Any2GL_
    {
        public static Session nxs = Session.GetSession();
        public static UFSession nxus = UFSession.GetUFSession();

        public Part Display;
        public UserDefinedClass udoClass;

        public NX2GL_()
        {
            Display = nxs.Parts.Display;
            udoClass = nxs.UserDefinedClassManager.CreateUserDefinedObjectClass("MELNOTOR_GL", "GuideLine sets");
            outputFolder = Path.GetDirectoryName(Display.FullPath);
        }

        /// <summary>Millimetres in one unit of the displayed part: 25.4 for an inch part.</summary>
        public double GetScale()
        {
            return Display.PartUnits == BasePart.Units.Inches ? 25.4 : 1.0;
        }

        /// <summary>Reads a body into the .bly part as one of its models.</summary>
        public static unsafe void LeggiModello(ParteBlyW P, Body B, Form1 F1)
        {
            ModelloBlyNXW M = new ModelloBlyNXW(B.Tag);
            M.LeggiDatiModelloW(F1);
            P.PBbly->ModelliAdd(M.MNX);
        }

        /// <summary>The names of the sets held by the displayed part's UDOs (their second string).</summary>
        public List<string> Sets()
        {
            List<string> sets = new List<string>();
            foreach (UserDefinedObject udo in Display.UserDefinedObjectManager.GetUdosOfClass(udoClass))
            {
                string[] s = udo.GetStrings();
                if (s.Length > 1 && !sets.Contains(s[1])) sets.Add(s[1]);
            }
            return sets;
        }

        /// <summary>
        /// Writes each set's PS_*.bly when it is out of date (missing, or a body changed since it
        /// was written) and starts GuideLine on them.
        /// </summary>
        public void EsportaSets()
        {
            List<string> files = new List<string>();
            foreach (string set in Sets())
            {
                NX2GLGroup G = new NX2GLGroup(this, set);
                G.LeggiDatiObj();
                bool old = G.isOutofDate();
                Macro.g_f_f("Set " + set + (old ? " out of date" : " up to date"));
                if (old) G.ScriviFile(null);
                if (File.Exists(G.nomeFile)) files.Add(G.nomeFile);
                G.Dispose();
            }
            if (files.Count > 0) LanciaGuideLine(string.Join(";", files.ToArray()), "PS");
        }

        /// <summary>
        /// Reads a payload: the arguments' lines up to "Finish"; "Piece:&lt;part&gt;;&lt;a|b...&gt;" names
        /// the piece and the layers of its bodies to work on (all when none), every other line
        /// "&lt;part&gt;;&lt;Xx|Xy|Xz|Yx|Yy|Yz|Zx|Zy|Zz|x|y|z&gt;" a component and its placement (rows of the
        /// rotation, origin in mm) as a matrix of getmat16.
        /// </summary>
        public static void LeggiPayload(string[] args, out string piece, out List<int> layers, List<string> parts, List<double[]> matrices)
        {
            piece = null;
            layers = new List<int>();
            foreach (string line in string.Join("\n", args).Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string l = line.Trim();
                if (l == "Finish") break;
                int sc = l.LastIndexOf(';');
                string name = sc < 0 ? l : l.Substring(0, sc);
                string[] v = sc < 0 ? new string[0] : l.Substring(sc + 1).Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                if (l.StartsWith("Piece:"))
                {
                    piece = name.Substring("Piece:".Length);
                    foreach (string s in v) layers.Add(int.Parse(s, CultureInfo.InvariantCulture));
                    continue;
                }
                double[] n = v.Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
                if (n.Length != 12) throw new FormatException("Not a component line: " + l);
                Matrix3x3 m = new Matrix3x3 { Xx = n[0], Xy = n[1], Xz = n[2], Yx = n[3], Yy = n[4], Yz = n[5], Zx = n[6], Zy = n[7], Zz = n[8] };
                double[] mat16 = new double[16];
                GlobalMembersNXClamp.getmat16(new Point3d(n[9], n[10], n[11]), m, mat16);
                parts.Add(name);
                matrices.Add(mat16);
            }
            if (piece == null) throw new FormatException("No Piece: line");
        }

        /// <summary>Opens the payload's piece as the displayed part and makes NX2GL_ on it.</summary>
        static NX2GL_ ApriPezzo(string[] args, out List<int> layers, List<string> parts, List<double[]> matrices)
        {
            string piece;
            LeggiPayload(args, out piece, out layers, parts, matrices);
            PartLoadStatus status;
            nxs.Parts.OpenDisplay(piece, out status);
            return new NX2GL_();
        }

        /// <summary>The part file of a payload's component: as written, else found by its name in
        /// GuideLine's library.</summary>
        string FileComponente(string name)
        {
            if (File.Exists(name)) return name;
            string file = null, folder = null;
            GetFilenameAny2GL(Path.GetFileName(name.Replace('\\', '/')), ref file, ref folder);
            return file;
        }

        /// <summary>The component of that part at that placement (mat16 in mm) in the displayed
        /// part: the one there already, else a new one.</summary>
        public Component PiazzaComponente(string name, double[] mat16)
        {
            string file = FileComponente(name);
            Point3d origin = new Point3d();
            Matrix3x3 rot = new Matrix3x3();
            GlobalMembersNXClamp.getPointMat(mat16, ref origin, ref rot, GetScale());
            Component root = Display.ComponentAssembly.RootComponent;
            if (root != null)
                foreach (Component c in root.GetChildren())
                {
                    BasePart p = c.Prototype as BasePart;
                    Point3d o; Matrix3x3 r;
                    c.GetPosition(out o, out r);
                    double[] m = new double[16];
                    GlobalMembersNXClamp.getmat16(o, r, m);
                    for (int j = 12; j < 15; j++) m[j] *= GetScale();
                    if (p != null && Path.GetFullPath(p.FullPath) == Path.GetFullPath(file) && m.Zip(mat16, (a, b) => Math.Round(a - b, 8) == 0).All(x => x))
                        return c;
                }
            PartLoadStatus status;
            Component C = Display.ComponentAssembly.AddComponent(file, "Entire Part", Path.GetFileNameWithoutExtension(file).ToUpper(), origin, rot, 1, out status);
            Macro.g_f_f("Placed " + file + " at " + origin.X + "," + origin.Y + "," + origin.Z);
            return C;
        }

        /// <summary>
        /// Places the payload's clamp components in the piece part at their placements and saves
        /// the part.
        /// </summary>
        public static void CreaStaffaggiBatch(string[] args)
        {
            List<string> parts = new List<string>();
            List<double[]> matrices = new List<double[]>();
            List<int> layers;
            NX2GL_ nxgl = ApriPezzo(args, out layers, parts, matrices);
            for (int i = 0; i < parts.Count; i++)
                nxgl.PiazzaComponente(parts[i], matrices[i]);
            nxgl.Display.Save(BasePart.SaveComponents.False, BasePart.CloseAfterSave.False);
        }

        /// <summary>
        /// Cuts the seats of the payload's components in the piece: each component (placed when
        /// not there yet) gives its seat tool (its second body, NXComponente.NXProtoBody), linked
        /// into the piece part and subtracted from the piece's bodies it reaches (those on the
        /// piece line's layers); then the part is saved.
        /// </summary>
        public static void CreaSediBatch(string[] args)
        {
            List<string> parts = new List<string>();
            List<double[]> matrices = new List<double[]>();
            List<int> layers;
            NX2GL_ nxgl = ApriPezzo(args, out layers, parts, matrices);
            List<Body> targets = nxgl.Display.Bodies.Where(b => layers.Count == 0 || layers.Contains(b.Layer)).ToList();
            for (int i = 0; i < parts.Count; i++)
            {
                Component C = nxgl.PiazzaComponente(parts[i], matrices[i]);
                NXComponente NC = new NXComponente(C, C, C.DisplayName, nxgl.GetScale());
                Body tool = NC.NXProtoBody(ToolType.ToolLast);
                Tag linkedF;
                Tag linked = GlobalMembersNXClamp.CreaLinkedBodyUsingTags(C.Tag, (Tag)0, tool.Tag, out linkedF);
                if (linked == 0) continue;
                FeatureSede fs = new FeatureSede((Feature)NXObjectManager.Get(linkedF));
                List<Body> reached = targets.Where(t => GlobalMembersNXClamp.ExistInterference((Body)NXObjectManager.Get(linked), t)).ToList();
                for (int k = 0; k < reached.Count; k++)
                {
                    Feature bf = GlobalMembersNXClamp.CreaBooleana(new Body[] { (Body)NXObjectManager.Get(linked) }, reached[k], k < reached.Count - 1, false);
                    if (bf != null) fs.Booleane.Add(new FeatureSede.Booleana(bf, reached[k]));
                }
                NC.linkedFL.Add(fs);
                Macro.g_f_f("Seat of " + C.DisplayName + ": " + fs.Booleane.Count + " subtract(s)");
            }
            nxgl.Display.Save(BasePart.SaveComponents.False, BasePart.CloseAfterSave.False);
        }
    }
}
