// Stand-in for the native engine NormeLioLib.dll: the clamping and machining module that AlsaRel (002)
// reaches through pointers: its types (MileLinGL, SolveLin, GalriNo, MileLinCalbeno and the global
// ones) and the module's globals and functions under the names the code calls. The stand-in draws
// nothing: a GL session holds one piece (the stock), its clamps, stacks and pillars as plain
// records, and every function that acts on them writes one line "GL:<function> <values>" to the
// file named by NORMELIO_ENGINE_LOG (the log of engine.c's tools), so that a run shows its effect.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

/// <summary>The GL session: the current piece, the selected clamp, and at offset 328 the text of
/// the position shown in the viewer's header.</summary>
[StructLayout(LayoutKind.Explicit, Size = 400)]
public unsafe partial struct GLMain
{
    [FieldOffset(0)] public GLCube* Cube;
    [FieldOffset(8)] public GLCompoR* SelectedClamp;
    [FieldOffset(16)] public int Clamps;
    [FieldOffset(20)] public int Room;
    [FieldOffset(328)] public fixed sbyte Position[64];
}

/// <summary>A piece (the stock): its file, its stock offsets and its choices.</summary>
public unsafe partial struct GLCube
{
    public StringBly* File;
    public fixed double Stock[6];
    public fixed double Dist[4];
    public int ClampedItem, FinishRough, Orientation, Terraces, Locked;
}

/// <summary>A stack or clamp component: first the piece it holds (the code reads a stack as its
/// piece, GLCubeR*), then its clamp file, level, height (mm), extra step, screw size (M) and
/// placement (its X, Y and Z axes, then its origin in mm).</summary>
public unsafe partial struct GLCompoR
{
    public GLCube Cube;
    public StringBly* File;
    public int Level;
    public double Z;
    public fixed double Delta[3];
    public int Size;
    public fixed double M[12];
}

/// <summary>An engine string: the text and its length.</summary>
public unsafe partial struct StringBly
{
    public sbyte* s;
    public long n, cap;
}

public unsafe partial struct GLStackPieceBase { public GLCube Cube; }
public unsafe partial struct GLStack { public GLCompoR Compo; }
public unsafe partial struct GLHoleR { public double X, Y, Z, D; }
public unsafe partial struct GLVise { public int Plane, Centered, Edits; }
public unsafe partial struct GLProLavNative { public int Machine; }
/// <summary>A drilling step of a machining: its name (UTF-16) first.</summary>
public unsafe partial struct DrillSublav { public char* Name; }
public unsafe partial struct BreilM { public int Id; }
/// <summary>A pillar of a blended terrace: its type, height and whether it is shown.</summary>
public unsafe partial struct PillarData { public int Type, Shown; public double H; public fixed double V[7]; }
public unsafe partial struct PiecePosition { public int Index; }
/// <summary>A group of hole faces: the drill point text and the clamp text.</summary>
public unsafe partial struct Face_Group_DataR { public fixed sbyte Punta[64]; public fixed sbyte Clamp[64]; public PiecePosition Pos; }
public unsafe partial struct FacciaProInSequence { public int Index; }
public unsafe partial struct FacciaProCLavEval { public fixed sbyte Clamp[64]; public PiecePosition Pos; }
public unsafe partial struct GLProfileSolid { public int Index; }
public unsafe partial struct StackViewerC { public int Index; }
/// <summary>The hole specifier: its offset and the holes it marked.</summary>
public unsafe partial struct HoleSpecifierC
{
    public double Offset;
    public int Holes, Shown, FinishRough, Size;
    /// <summary>The holes marked: finish (0) or rough (1), and the size index, for each.</summary>
    public fixed int HoleFinish[64];
    public fixed int HoleSize[64];
}
public unsafe partial struct mm { public int Index; }
public unsafe partial struct ModelloResInt3 { public int Index; }
public unsafe partial struct Overlay { public int Index; }
public unsafe partial struct NativeFaceGroup { public int Index; }
public unsafe partial struct NativeFaceHandle { public int Index; }
public unsafe partial struct PieceHandle { public int Index; }
public unsafe partial struct PiecePositionHoleMap { public int Index; }
public unsafe partial struct STaffCombo { public int Index; }
public unsafe partial struct BestStaffCombos { public int Index; }
public unsafe partial struct DiffSummary { public int Index; }
public unsafe partial struct DistribuzioneForiXPosizione { public int Index; }
public unsafe partial struct SaveProfile { public int Index; }
/// <summary>A tool table: the tool names first (the callers read it as StringBly**), then their
/// number.</summary>
public unsafe partial struct ToolTable { public StringBly** Names; public int Count; }
public unsafe partial struct Threatment { public int Index; }
/// <summary>A material of the tool library.</summary>
public unsafe partial struct MaterialPro { public fixed sbyte Name[64]; public double Density; public fixed sbyte Group[64]; }
public unsafe partial struct Assemblato { public int Index; }
public unsafe partial struct MacchinaEParametri { public int Index; }
public unsafe partial struct datiMacchina { public int Index; }
public unsafe partial struct datiHolder { public int Index; }
public unsafe partial struct datiShank { public int Index; }
public unsafe partial struct datiCutter { public int Index; }
public unsafe partial struct DatiGun { public int Index; }
public unsafe partial struct HWND__ { public int unused; }
/// <summary>A product of the finishing: its name.</summary>
public unsafe partial struct Product { public StringBly* Name; public long Id; }
/// <summary>The finishing's product list.</summary>
public unsafe partial struct NativeProductList { public Product** Items; public int Count, Capacity; }

namespace MileLinGL
{
    public unsafe partial struct Zone { public int Number; }
    public unsafe partial struct GLProLav { public int Machine; }
    /// <summary>A mirrored clamp: the axis (X or Y) and the offset.</summary>
    public unsafe partial struct MirrorClampData { public int AlongX, Applied; public double Offset; }
    public unsafe partial struct GLCubeR { public GLCube Cube; }
}

namespace SolveLin
{
    public unsafe partial struct HoleFacesRule { public int Index; }
    public unsafe partial struct ThreadDef { public int Index; }
    public unsafe partial struct DescrizioneFF { public int Index; }
    public unsafe partial struct Strategy { public int Index; }
    public unsafe partial struct WorkingPhase { public int Index; }
    public unsafe partial struct HolesSQLConnect { public int Index; }
    /// <summary>A machining: its tool, diameter (mm) and feed (mm/s).</summary>
    public unsafe partial struct Lavorazione { public int Tool; public double Diameter, Feed; }
    public unsafe partial struct SequenzaForo { public int Index; }
    public unsafe partial struct Regole_Lav { public int Index; }
    /// <summary>A group of machinings of the holes database: its name.</summary>
    public unsafe partial struct Gruppo_Lavorazioni { public fixed sbyte Name[64]; }
    public unsafe partial struct AnalisiForiM { public int Index; }
}

namespace GalriNo
{
    public unsafe partial struct FinituraC { public int Index; }
    /// <summary>A saved selection (1272 bytes in the engine).</summary>
    public unsafe partial struct selectionA { public int Count; public fixed int Ids[310]; }
}

namespace MileLinCalbeno
{
    /// <summary>A machine of the clamping library.</summary>
    public unsafe partial struct MacchinaCalbeno
    {
        public int Released;
        public void fd(void* p) { Released = 1; NormeLioLib.Module1.GLLog("fd"); }
    }
}

namespace NormeLioLib
{
    /// <summary>The module's clamping globals and functions (AlsaRel's Module1 derives from this
    /// class, so its code calls them as Module1.hkz, Module1.__imp_GL ...).</summary>
    public unsafe partial class Module1
    {
        /// <summary>The slot holding the address of the GL session (0 while none is started).</summary>
        public static void* __imp_GL = Slot();
        /// <summary>The slot holding the address of the render context of the 3D view.</summary>
        public static void* __imp_RC = Slot();
        /// <summary>The render context drawn by hle and the one to go back to.</summary>
        public static void* RC, RCOld;
        /// <summary>The tool library of the machining (materials, tools) and the material to change.</summary>
        public static ToolTable* glPro;
        public static MaterialPro* ToChange;
        /// <summary>The threshold of IsParallel: the cosine of the angle within which vectors are parallel.</summary>
        public static float bat;
        /// <summary>The window handles the module draws in: the host's top window, the docking
        /// parent, the render panel and the main form.</summary>
        public static long TopParent, parentHWND;
        public static HWNDSlot bey, bez;

        static readonly List<IntPtr> materials = new List<IntPtr>();
        static Delegate commandCallback;
        static readonly List<IntPtr> clamps = new List<IntPtr>();

        /// <summary>The clamps (stacks) of the session, in the order they were added.</summary>
        public static List<IntPtr> GLClamps => clamps;

        /// <summary>The pieces of the clamp library: one a file of the library folder (hlt), but its
        /// list of favourites (favourites.txt).</summary>
        public static List<IntPtr> GLLibraryPieces()
        {
            var list = new List<IntPtr>();
            string dir = new string(hlf(hlt(0)));
            if (!Directory.Exists(dir)) return list;
            foreach (string f in Directory.GetFiles(dir).Where(f => !Path.GetFileName(f).Equals("favourites.txt", StringComparison.OrdinalIgnoreCase)))
            {
                GLStackPieceBase* p = (GLStackPieceBase*)@new((ulong)sizeof(GLStackPieceBase));
                *p = default;
                p->Cube.File = hok((StringBly*)@new((ulong)sizeof(StringBly)), f);
                list.Add((IntPtr)p);
            }
            return list;
        }

        /// <summary>The name of a piece: its file's name.</summary>
        public static StringBly* GetPieceFullName(GLCube* c)
        {
            if (c == null || c->File == null) return null;
            return hok((StringBly*)@new((ulong)sizeof(StringBly)), Path.GetFileNameWithoutExtension(new string(c->File->s)));
        }
        public static sbyte* NameToChars(StringBly* s) => hlf(s);

        static void* Slot()
        {
            long* p = (long*)Marshal.AllocHGlobal(8);
            *p = 0;
            return p;
        }

        static GLMain* GL => (GLMain*)*(long*)__imp_GL;

        /// <summary>Adds a line to the engine's log (NORMELIO_ENGINE_LOG), as engine.c logs its tools.</summary>
        public static void GLLog(string function, params object[] values)
        {
            string log = Environment.GetEnvironmentVariable("NORMELIO_ENGINE_LOG");
            if (string.IsNullOrEmpty(log)) return;
            File.AppendAllText(log, "GL:" + function + (values.Length > 0 ? " " + string.Join(";", values) : "") + "\n");
        }

        public static float cosf(float x) => (float)Math.Cos(x);

        /// <summary>Starts the GL session on a piece read from file (its stock at 0); returns it.</summary>
        public static GLMain* GLStart(string file)
        {
            if (GL == null)
            {
                GLMain* g = (GLMain*)@new((ulong)sizeof(GLMain));
                *g = default;
                *(long*)__imp_GL = (long)g;
                *(long*)__imp_RC = (long)@new(8);
            }
            if (file != null && (GL->Cube == null || new string(GL->Cube->File->s) != file))
            {
                GLCube* c = (GLCube*)@new((ulong)sizeof(GLCube));
                *c = default;
                c->File = hok((StringBly*)@new((ulong)sizeof(StringBly)), file);
                GL->Cube = c;
            }
            SetPosition("X0 Y0 Z0");
            GLLog("start", file);
            return GL;
        }

        /// <summary>Adds a clamp component to the session, holding the piece (its values) and placed
        /// at the origin along the axes; it becomes the selected clamp.</summary>
        public static GLCompoR* GLAddClamp(string file)
        {
            GLCompoR* c = (GLCompoR*)@new((ulong)sizeof(GLCompoR));
            *c = default;
            if (GL->Cube != null) c->Cube = *GL->Cube;
            c->M[0] = c->M[4] = c->M[8] = 1;
            ReadClamp(c, file);
            Join(c);
            GLLog("addclamp", file, GL->Clamps);
            return c;
        }

        static void Join(GLCompoR* c)
        {
            GL->SelectedClamp = c;
            GL->Clamps++;
            clamps.Add((IntPtr)c);
        }

        /// <summary>A clamp's file, its screw size (the M&lt;n&gt; of its name) and its height (the
        /// line H=&lt;mm&gt; of the file; 0 without one).</summary>
        static void ReadClamp(GLCompoR* c, string file)
        {
            c->File = hok((StringBly*)@new((ulong)sizeof(StringBly)), file);
            var m = System.Text.RegularExpressions.Regex.Match(Path.GetFileNameWithoutExtension(file), "M([0-9]+)");
            c->Size = m.Success ? int.Parse(m.Groups[1].Value) : 0;
            string h = File.Exists(file) ? File.ReadAllLines(file).FirstOrDefault(l => l.StartsWith("H=")) : null;
            c->Z = h != null && double.TryParse(h.Substring(2), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double z) ? z : 0;
        }

        /// <summary>Puts another clamp file in a clamp's place (its placement and piece kept).</summary>
        public static void GLReplaceClamp(GLCompoR* c, string file)
        {
            ReadClamp(c, file);
            GLLog("replaceclamp", file, clamps.IndexOf((IntPtr)c) + 1);
        }

        /// <summary>Turns a clamp about Z to face X+, X-, Y+ or Y-.</summary>
        public static void GLOrientClamp(GLCompoR* c, string orientation)
        {
            int turn = Array.IndexOf(new[] { "X+", "Y+", "X-", "Y-" }, orientation);
            if (turn < 0) return;
            double cos = Math.Round(Math.Cos(turn * Math.PI / 2)), sin = Math.Round(Math.Sin(turn * Math.PI / 2));
            double[] axes = { cos, sin, 0, -sin, cos, 0, 0, 0, 1 };
            for (int i = 0; i < 9; i++) c->M[i] = axes[i];
            GLLog("orientclamp", orientation);
        }

        /// <summary>A clamp's placement, as GL2NX takes it: its axes and origin joined by '|'.</summary>
        public static string GLPlacement(GLCompoR* c)
        {
            var v = new string[12];
            for (int i = 0; i < 12; i++) v[i] = c->M[i].ToString(System.Globalization.CultureInfo.InvariantCulture);
            return string.Join("|", v);
        }

        static void SetPosition(string text)
        {
            byte[] b = System.Text.Encoding.ASCII.GetBytes(text);
            int n = Math.Min(b.Length, 63);
            for (int i = 0; i < n; i++) GL->Position[i] = (sbyte)b[i];
            GL->Position[n] = 0;
        }

        // The session: the current piece, the selected clamp, removals, redraws.
        public static GLCube* hkz(long gl) => gl == 0 ? null : ((GLMain*)gl)->Cube;
        public static GLCompoR* hsw(long gl) => gl == 0 ? null : ((GLMain*)gl)->SelectedClamp;
        public static MileLinGL.GLCubeR* hmj(GLCube* c) => (MileLinGL.GLCubeR*)c;
        public static MileLinGL.GLCubeR* hxd(MileLinGL.GLCubeR* c) => c;
        public static void hyo(long gl, GLCompoR* clamp, bool redraw)
        {
            clamps.Remove((IntPtr)clamp);
            ((GLMain*)gl)->SelectedClamp = clamps.Count > 0 ? (GLCompoR*)clamps[clamps.Count - 1] : null;
            ((GLMain*)gl)->Clamps = clamps.Count;
            GLLog("removeclamp", ((GLMain*)gl)->Clamps);
        }
        public static void hyn(long gl, GLCube* piece, bool redraw)
        {
            ((GLMain*)gl)->Cube = null;
            GLLog("removepiece");
        }
        public static void hle(long rc) { if (rc != 0) ((long*)rc)[0]++; GLLog("redraw"); }
        public static void hle(void* rc) => hle((long)rc);
        public static void ike(long gl, bool redraw) { GLLog("update", redraw); }
        public static void hzi(GLCube* c, int mode) { c->Orientation = mode; GLLog("orient", mode); }
        public static void hzn(GLCube* c) { c->Terraces++; GLLog("terrace", c->Terraces); }
        public static void hzk(GLCube* c, int item) { c->ClampedItem = item; GLLog("clampeditem", item); }
        public static void hzl(GLCube* c, int finish) { c->FinishRough = finish; GLLog("finishrough", finish); }
        public static void ika(GLCompoR* stack, int move)
        {
            if (stack != null) stack->Level += move == 4 ? 1 : -1;
            GLLog(move == 4 ? "raise" : "lower", stack == null ? 0 : stack->Level);
        }
        public static void ikj(GLCube* c, void* terrace, int show) { GLLog("hideterrace", show); }

        // Strings of the engine.
        public static StringBly* hok(StringBly* s, sbyte* text) => hok(s, new string(text));
        static StringBly* hok(StringBly* s, string text)
        {
            IntPtr p = Marshal.StringToHGlobalAnsi(text ?? "");
            s->s = (sbyte*)p;
            s->n = (text ?? "").Length;
            s->cap = s->n + 1;
            return s;
        }
        public static sbyte* hlf(StringBly* s) => s == null ? null : s->s;
        /// <summary>The file of a piece (or of a stack piece laid out as one).</summary>
        public static StringBly* hky(GLCube* c) => c == null ? null : c->File;
        /// <summary>The library folder of clamp files and the custom folder that overrides it.</summary>
        public static StringBly* hlt(long gl) => Folder("NORMELIO_GL_LIBRARY", "library");
        public static StringBly* hlu(long gl) => Folder("NORMELIO_GL_CUSTOM", "custom");
        static StringBly* Folder(string variable, string name)
        {
            string f = Environment.GetEnvironmentVariable(variable);
            if (string.IsNullOrEmpty(f)) f = Path.Combine(Path.GetTempPath(), "GL", name);
            return hok((StringBly*)@new((ulong)sizeof(StringBly)), f);
        }
        /// <summary>Rounds to the given number of decimals.</summary>
        public static double hpi(double v, int decimals) => Math.Round(v, decimals);

        // The finishing's products.
        public static Product* fzn(Product* p, StringBly* name)
        {
            p->Name = name;
            p->Id = 0;
            return p;
        }
        public static void fzy(NativeProductList* list, Product* p)
        {
            if (list == null) return;
            if (list->Count == list->Capacity)
            {
                list->Capacity = Math.Max(4, list->Capacity * 2);
                IntPtr size = (IntPtr)(list->Capacity * sizeof(Product*));
                list->Items = (Product**)(list->Items == null ? Marshal.AllocHGlobal(size) : Marshal.ReAllocHGlobal((IntPtr)list->Items, size));
            }
            list->Items[list->Count++] = p;
            GLLog("product", p == null || p->Name == null ? "" : new string(p->Name->s));
        }
        /// <summary>The product of the list with that name (null when none).</summary>
        public static Product* GLFindProduct(NativeProductList* list, sbyte* name)
        {
            for (int i = 0; list != null && i < list->Count; i++)
                if (list->Items[i] != null && list->Items[i]->Name != null && new string(list->Items[i]->Name->s) == new string(name))
                    return list->Items[i];
            return null;
        }
        /// <summary>The finishes of the products: Data/Finishes.txt of the software's folder, one a
        /// line: product;finish;milling minutes;erosion minutes;colour RRGGBB.</summary>
        public static List<string[]> GLFinishes()
        {
            string f = Path.Combine(new string(MELNOTOR3DClassic.SoftwareInfo.Folder(0)), "Data", "Finishes.txt");
            return File.Exists(f) ? File.ReadAllLines(f).Where(l => l.Split(';').Length >= 5).Select(l => l.Split(';')).ToList() : new List<string[]>();
        }
        /// <summary>Empties the list.</summary>
        public static void fzw(NativeProductList* list) { if (list != null) list->Count = 0; }
        /// <summary>Frees the list (flags 1: the block too).</summary>
        public static void fzk(NativeProductList* list, int flags)
        {
            if (list->Items != null) Marshal.FreeHGlobal((IntPtr)list->Items);
            list->Items = null;
            list->Capacity = 0;
            if ((flags & 1) != 0) Marshal.FreeHGlobal((IntPtr)list);
        }

        // Mirrored clamps.
        public static void ghr(MileLinGL.MirrorClampData* m, bool alongX, double offset)
        {
            m->AlongX = alongX ? 1 : 0;
            m->Offset = offset;
            GLLog("mirror", alongX ? "X" : "Y", offset);
        }
        /// <summary>Keeps the mirrored clamp: a copy of the selected one, placed as its mirror image
        /// across the plane X (or Y) = offset, joins the session (it faces the mirrored way, its Z
        /// axis mirrored and the frame kept right-handed).</summary>
        public static void ghq(MileLinGL.MirrorClampData* m)
        {
            m->Applied = 1;
            GLCompoR* from = GL == null ? null : GL->SelectedClamp;
            if (from != null)
            {
                GLCompoR* c = (GLCompoR*)@new((ulong)sizeof(GLCompoR));
                *c = *from;
                int k = m->AlongX != 0 ? 0 : 1;
                for (int a = 0; a < 9; a += 3) c->M[a + k] = -c->M[a + k];
                for (int i = 3; i < 6; i++) c->M[i] = -c->M[i];
                c->M[9 + k] = 2 * m->Offset - c->M[9 + k];
                Join(c);
            }
            GLLog("mirrorapply", m->AlongX != 0 ? "X" : "Y", m->Offset, GL == null ? 0 : GL->Clamps);
        }

        /// <summary>Releases a machine of the clamping library.</summary>
        public static void gnv(MileLinCalbeno.MacchinaCalbeno* m, int flags) { m->Released = 1; GLLog("releasemachine"); }

        // Selections saved for a pack of pieces.
        public static GalriNo.selectionA* gui(GalriNo.selectionA* s) { s->Count = 0; return s; }
        public static void gug(GalriNo.selectionA* s) { s->Count = 0; }

        // Pillars of blended terraces, and the command callback of the 3D view.
        public static void hsp(Delegate callback)
        {
            commandCallback = callback;
            if (pickHook == null && callback != null)
            {
                pickHook = Picked;
                RegisterPickHook(pickHook);
            }
            GLLog("callback", callback == null ? "none" : callback.Method.Name);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] delegate void PickHook(sbyte* pick);
        static PickHook pickHook;
        /// <summary>The form of the callbacks hsp takes (A text, B an object of the engine).</summary>
        delegate bool CommandCallback(sbyte* A, void* B);
        [DllImport("NormeLioLib.dll", CallingConvention = CallingConvention.Cdecl)] static extern void RegisterPickHook(PickHook hook);

        /// <summary>A pick in the 3D view ("&lt;component id&gt;;x;y;z", from engine.c) reaches the
        /// callback registered last (unless its window is gone), on that window's thread: A the picked point "x;y;z",
        /// B the stack nearest to it (null when the session has none).</summary>
        static void Picked(sbyte* pick)
        {
            Delegate cb = commandCallback;
            var window = cb?.Target as System.Windows.Forms.Control;
            if (cb == null || (window != null && window.IsDisposed)) return;
            string[] w = new string(pick).Split(';');
            double[] p = w.Skip(1).Take(3).Select(v => double.TryParse(v, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double d) ? d : 0).ToArray();
            string point = string.Join(";", p.Select(v => v.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            IntPtr stack = clamps.OrderBy(c => Distance((GLCompoR*)c, p)).FirstOrDefault();
            Action run = () =>
            {
                IntPtr a = Marshal.StringToHGlobalAnsi(point);
                ((CommandCallback)Delegate.CreateDelegate(typeof(CommandCallback), cb.Target, cb.Method))((sbyte*)a, (void*)stack);
                Marshal.FreeHGlobal(a);
            };
            GLLog("pick", point, clamps.IndexOf(stack) + 1);
            if (window != null && window.InvokeRequired) window.Invoke(run); else run();
        }

        static double Distance(GLCompoR* c, double[] p)
        {
            double d = 0;
            for (int i = 0; i < 3 && i < p.Length; i++) d += (c->M[9 + i] - p[i]) * (c->M[9 + i] - p[i]);
            return d;
        }
        public static void hlz(PillarData* p) { GLLog("pillar", p->Type, p->H); }
        public static void hus(PillarData* p) { GLLog("pillarclose"); }
        public static void hut(PillarData* p, bool up) { p->H += up ? 1 : -1; GLLog("pillarheight", p->H); }
        public static void huu(PillarData* p, bool show) { p->Shown = show ? 1 : 0; GLLog("pillarshow", p->Shown); }
        public static void huv(PillarData* p, short type) { p->Type = type; GLLog("pillartype", type); }

        // Groups of hole faces: their drill point and the clamp and piece position that hold them.
        public static void hro(Face_Group_DataR* f, sbyte* punta) { Copy(f->Punta, punta); GLLog("punta", new string(punta)); }
        public static sbyte* hrt(Face_Group_DataR* f) => f->Clamp;
        public static sbyte* hql(FacciaProCLavEval* e) => e->Clamp;
        public static PiecePosition* hrp(Face_Group_DataR* f, bool used) => &f->Pos;
        public static PiecePosition* hqk(FacciaProCLavEval* e, bool used) => &e->Pos;
        static void Copy(sbyte* to, sbyte* from)
        {
            int i = 0;
            for (; from != null && from[i] != 0 && i < 63; i++) to[i] = from[i];
            to[i] = 0;
        }

        // The hole specifier.
        public static HoleSpecifierC* iek()
        {
            HoleSpecifierC* h = (HoleSpecifierC*)@new((ulong)sizeof(HoleSpecifierC));
            *h = default;
            GLLog("holespecifier");
            return h;
        }
        public static void iel(HoleSpecifierC* h) { h->Shown = 1; GLLog("holespecifiershow"); }
        public static void iej(HoleSpecifierC* h)
        {
            if (h->Holes < 64)
            {
                h->HoleFinish[h->Holes] = h->FinishRough;
                h->HoleSize[h->Holes] = h->Size;
                h->Holes++;
            }
            GLLog("holespecifierapply", h->Holes, h->Offset);
        }
        public static void ien(HoleSpecifierC* h) { h->Holes = 0; GLLog("holespecifierremove"); }

        /// <summary>Deletes every machining of the group from the holes database.</summary>
        public static void huk(SolveLin.HolesSQLConnect* sql, SolveLin.Gruppo_Lavorazioni* lavs)
        {
            string name = new string(lavs->Name);
            string f = HolesFile();
            if (File.Exists(f)) File.WriteAllLines(f, File.ReadAllLines(f).Where(l => l.Split('|')[0] != name));
            GLLog("deletemachinings", name);
        }

        /// <summary>The holes database: Data/Holes.txt of the software's folder, one machining a
        /// line: group|tool|diameter|face.</summary>
        public static string HolesFile() => Path.Combine(new string(MELNOTOR3DClassic.SoftwareInfo.Folder(0)), "Data", "Holes.txt");

        /// <summary>Writes a group of machinings (its earlier lines replaced).</summary>
        public static void GLSaveGroup(string name, IEnumerable<string> rows)
        {
            string f = HolesFile();
            Directory.CreateDirectory(Path.GetDirectoryName(f));
            var lines = File.Exists(f) ? File.ReadAllLines(f).Where(l => l.Split('|')[0] != name).ToList() : new List<string>();
            lines.AddRange(rows.Select(r => name + "|" + r));
            File.WriteAllLines(f, lines);
            GLLog("savemachinings", name, rows.Count());
        }

        static readonly Dictionary<string, string[]> toolDiameters = new Dictionary<string, string[]>();

        /// <summary>The tools of the holes' machinings: Data/Tools.txt of the software's folder,
        /// one tool a line: name;diameter,diameter...</summary>
        public static ToolTable* GLToolTable()
        {
            string f = Path.Combine(new string(MELNOTOR3DClassic.SoftwareInfo.Folder(0)), "Data", "Tools.txt");
            string[] lines = File.Exists(f) ? File.ReadAllLines(f).Where(l => l.Trim().Length > 0).ToArray() : new string[0];
            ToolTable* t = (ToolTable*)@new((ulong)sizeof(ToolTable));
            t->Count = lines.Length;
            t->Names = (StringBly**)@new((ulong)(Math.Max(1, lines.Length) * sizeof(StringBly*)));
            for (int i = 0; i < lines.Length; i++)
            {
                string[] w = lines[i].Split(';');
                t->Names[i] = hok((StringBly*)@new((ulong)sizeof(StringBly)), w[0]);
                toolDiameters[w[0]] = w.Length > 1 ? w[1].Split(',').Select(d => d.Trim()).ToArray() : new string[0];
            }
            return t;
        }

        /// <summary>The diameters of a tool of the table.</summary>
        public static string[] GLToolDiameters(string tool) => toolDiameters.TryGetValue(tool, out string[] d) ? d : new string[0];

        // The tool library: a new material (a copy of the given one, or a blank one) and saving.
        public static MaterialPro* ilh(MaterialPro* from, int index)
        {
            ReadLibrary();
            MaterialPro* m = (MaterialPro*)@new((ulong)sizeof(MaterialPro));
            if (from != null) *m = *from; else *m = default;
            materials.Add((IntPtr)m);
            GLLog("newmaterial", materials.Count);
            return m;
        }
        public static IReadOnlyList<IntPtr> Materials { get { ReadLibrary(); return materials; } }

        static string ToolLibraryFile()
        {
            string f = Environment.GetEnvironmentVariable("NORMELIO_GL_TOOLLIB");
            return string.IsNullOrEmpty(f) ? Path.Combine(Path.GetTempPath(), "ToolLibrary.txt") : f;
        }

        static string libraryRead;

        /// <summary>The materials start as the tool library file holds them (read once a file).</summary>
        static void ReadLibrary()
        {
            string f = ToolLibraryFile();
            if (f == libraryRead) return;
            libraryRead = f;
            materials.Clear();
            if (!File.Exists(f)) return;
            foreach (string[] w in File.ReadAllLines(f).Select(l => l.Split('\t')).Where(w => w.Length >= 3))
            {
                MaterialPro* m = (MaterialPro*)@new((ulong)sizeof(MaterialPro));
                *m = default;
                CopyText(m->Name, w[0]);
                double.TryParse(w[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out m->Density);
                CopyText(m->Group, w[2]);
                materials.Add((IntPtr)m);
            }
        }

        static void CopyText(sbyte* to, string text)
        {
            byte[] b = System.Text.Encoding.ASCII.GetBytes(text);
            int n = Math.Min(b.Length, 63);
            for (int i = 0; i < n; i++) to[i] = (sbyte)b[i];
            to[n] = 0;
        }

        /// <summary>Saves the tool library: one line a material (name, density, group) in the file
        /// named by NORMELIO_GL_TOOLLIB (ToolLibrary.txt in the temp folder), which it starts from.</summary>
        public static void iln(ToolTable* library)
        {
            ReadLibrary();
            string f = ToolLibraryFile();
            var lines = new List<string>();
            foreach (IntPtr p in materials)
            {
                MaterialPro* m = (MaterialPro*)p;
                lines.Add(new string(m->Name) + "\t" + m->Density.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\t" + new string(m->Group));
            }
            File.WriteAllLines(f, lines);
            GLLog("savelibrary", f, lines.Count);
        }

        // Vises.
        /// <summary>A vise on the piece (none without a piece).</summary>
        public static GLVise* GLNewVise(GLCube* piece)
        {
            if (piece == null) return null;
            GLVise* v = (GLVise*)@new((ulong)sizeof(GLVise));
            *v = default;
            v->Plane = -1;
            GLLog("vise");
            return v;
        }
        /// <summary>The planes a vise can close on: the opposite faces of the piece's box.</summary>
        public static string[] GLVisePlanes(GLVise* v) => v == null ? new string[0] : new[] { "X- / X+", "Y- / Y+", "Z- / Z+" };
        public static void inq(GLVise* v) { if (v != null) v->Centered = 1; GLLog("vise center"); }
        public static void inr(GLVise* v, int plane) { if (v != null) v->Plane = plane; GLLog("vise plane", plane); }
        public static void ins(GLVise* v) { if (v != null) v->Edits++; GLLog("vise matings"); }
        public static void inp(GLVise* v) { GLLog("vise close"); }

        // Piece handles of the clamp check.
        public static void fjv(PieceHandle* p) { p->Index = -1; GLLog("piecehandle release"); }
        public static void fjp(PieceHandle* p, uint flags) { if ((flags & 1) != 0) Marshal.FreeHGlobal((IntPtr)p); }
    }
}

namespace NormeLioLib
{
    public unsafe partial class Module1
    {
        /// <summary>Moves a stack of an extra step by its delta (X/Y, or angle and distance).</summary>
        public static void UpdateExtraStepStackValue(GLStack* s, double* delta, bool xy)
        {
            if (s == null || delta == null) return;
            for (int i = 0; i < 3; i++) s->Compo.Delta[i] = delta[i];
            GLLog("extrastep", xy ? "xy" : "polar", delta[0], delta[1], delta[2]);
        }
        /// <summary>Places a stack again after a change.</summary>
        public static void SA_Piece(GLStack* s, long other, bool redraw, bool update) { GLLog("placestack", s == null ? 0 : s->Compo.Level); }
        /// <summary>Sets the locked distance of a piece.</summary>
        public static void SetDist(MileLinGL.GLCubeR* c, double d, bool redraw)
        {
            if (c != null) c->Cube.Dist[0] = d;
            GLLog("distance", d.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
        /// <summary>Shows or hides the CAM lines read before (index -1: all of them).</summary>
        public static void ShowHidePrevCamLine(bool show, int index, int from, int to, long line) { GLLog("camlines", show ? "show" : "hide", index); }
        /// <summary>The room around the machine, on and off.</summary>
        public static void RoomOnOff() { if (GL != null) GL->Room ^= 1; GLLog("room", GL == null ? 0 : GL->Room); }
        /// <summary>Checks the clamps against the piece.</summary>
        public static void CalcolaInterferenze() { GLLog("interferences", GL == null ? 0 : GL->Clamps); }
        /// <summary>The variable offset of the piece's faces.</summary>
        public static void OffsetVariabileTest() { GLLog("variableoffset"); }
        /// <summary>Makes the holes of the clamps in the piece (the NX side's seats).</summary>
        public static void CreateHolesNX2_Click() { GLLog("createholes", GL == null ? 0 : GL->Clamps); }
        /// <summary>Makes the PS assembly of the session for the CAD: the piece, its stock (its six
        /// offsets as attributes) and the clamps at their placements (with holes: each clamp's
        /// screw size as its seat), written as PS_&lt;piece&gt;.bly beside the piece's file.</summary>
        public static void CreatePsAssembbly(object R, bool withHoles)
        {
            GLCube* piece = GL == null ? null : GL->Cube;
            string file = piece == null || piece->File == null ? null : new string(piece->File->s);
            if (file == null) { GLLog("psassembly", withHoles); return; }
            string name = Path.GetFileNameWithoutExtension(file);
            var ci = System.Globalization.CultureInfo.InvariantCulture;
            var b = new List<string> { "BLY\t1", "PART\t1\t" + name, "ATTR\t1\tfile\t" + file, "PART\t2\tStock" };
            for (int i = 0; i < 6; i++) b.Add("ATTR\t2\toffset" + i + "\t" + piece->Stock[i].ToString(ci));
            b.Add("COMP\t1\t0\t0\tPS_" + name + "\t1 0 0 0 0 1 0 0 0 0 1 0 0 0 0 1");
            b.Add("COMP\t2\t1\t1\t" + name + "\t1 0 0 0 0 1 0 0 0 0 1 0 0 0 0 1");
            b.Add("COMP\t3\t1\t2\tStock\t1 0 0 0 0 1 0 0 0 0 1 0 0 0 0 1");
            for (int k = 0; k < clamps.Count; k++)
            {
                GLCompoR* c = (GLCompoR*)clamps[k];
                string clamp = new string(c->File->s);
                double* m = c->M;
                b.Add("PART\t" + (k + 3) + "\t" + Path.GetFileNameWithoutExtension(clamp));
                b.Add("ATTR\t" + (k + 3) + "\tfile\t" + clamp);
                if (withHoles) b.Add("ATTR\t" + (k + 3) + "\tseat\tM" + c->Size);
                string placement = string.Join(" ", new[] { m[0], m[1], m[2], 0, m[3], m[4], m[5], 0, m[6], m[7], m[8], 0, m[9], m[10], m[11], 1 }.Select(v => v.ToString(ci)));
                b.Add("COMP\t" + (k + 4) + "\t1\t" + (k + 3) + "\t" + Path.GetFileNameWithoutExtension(clamp) + "\t" + placement);
            }
            string ps = Path.Combine(Path.GetDirectoryName(file), "PS_" + name + ".bly");
            File.WriteAllLines(ps, b);
            GLLog("psassembly", withHoles, ps, clamps.Count);
        }
    }
}

/// <summary>A window handle the module keeps: set from a handle, cleared with 0.</summary>
public unsafe struct HWNDSlot
{
    public HWND__* Handle;
    public static implicit operator HWNDSlot(HWND__* h) => new HWNDSlot { Handle = h };
    public static implicit operator HWNDSlot(long h) => new HWNDSlot { Handle = (HWND__*)h };
}

/// <summary>The 3D scene of the clamping: its render and GL contexts (slots holding their
/// addresses), the highlighted object and the prefix of the order files.</summary>
public static unsafe class NativeScene
{
    public static void* RenderContext => NormeLioLib.Module1.__imp_RC;
    public static void* GLContext => NormeLioLib.Module1.__imp_GL;
    /// <summary>A slot holding a UTF-16 string: the prefix of order file names.</summary>
    public static readonly void* OrderFilePrefix = Prefix();
    public static long Highlighted;

    static void* Prefix()
    {
        char** p = (char**)Marshal.AllocHGlobal(sizeof(char*));
        *p = (char*)Marshal.StringToHGlobalUni("Order_");
        return p;
    }

    public static void SetHighlight(long rc, long obj) { Highlighted = obj; NormeLioLib.Module1.GLLog("highlight", obj); }
    public static void Redraw(long rc) { NormeLioLib.Module1.hle(rc); }
    public static void Refresh(long gl) { NormeLioLib.Module1.GLLog("refresh"); }
    public static void Rebuild(long gl, bool all) { NormeLioLib.Module1.GLLog("rebuild", all); }
}

namespace MELNOTOR3DClassic
{
    /// <summary>The software's installation: its folder (NORMELIO_GL_FOLDER, else the program's).</summary>
    public static unsafe class SoftwareInfo
    {
        public static sbyte* Folder(long gl)
        {
            string f = Environment.GetEnvironmentVariable("NORMELIO_GL_FOLDER");
            if (string.IsNullOrEmpty(f)) f = AppDomain.CurrentDomain.BaseDirectory;
            return (sbyte*)Marshal.StringToHGlobalAnsi(f);
        }
    }

    /// <summary>The module's access to the GL session slot.</summary>
    public static unsafe class MtdAccess
    {
        public static long* __imp_GL => (long*)NormeLioLib.Module1.__imp_GL;
    }
}
