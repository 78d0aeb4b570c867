/*
 * Connects the Windows Forms side to the native NormeLioLib.dll. Commands go out as text through
 * ExecuteCommand. The native side calls back through the delegate that Init registers; FromC turns
 * the two pointers into strings, and FromC2 passes them to F.ProcessCommand on F's thread. Init
 * has to run after F is assigned, because it reads F's window handles. UpdateParts, UpdateAssy and
 * UpdateTables parse line-based text and reconcile it with what Assy already holds: they reuse
 * entries whose ids match, create the missing ones and drop those no longer listed. The class also
 * holds selection lists, unit values and references to many forms.
 */
using MileLin;
using MileLin.VelsaNo.ViewerForms;
using GARTERIA.classes.language;
using BLYLic;
using ExcelDataReader;
using Ookii.Dialogs.WinForms;
using SendToCS;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;


namespace MileLin {
    public class RenderC {
        
        /// <summary>
        /// Callback signature for the native side: both arguments are pointers to ANSI strings, and
        /// either may be zero; FromC decodes them.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void CallbackDelegate(IntPtr message, IntPtr messageB);

        /// <summary>
        /// Forwards to the shared taskbar manager taken from TaskbarManager.Instance when the class
        /// is loaded; value is measured against maximum.
        /// </summary>
        public static void SetTaskBarProgressValue(int value, int maximum) {
            tbManager.SetProgressValue(value, maximum);
        }

        public static void ResetTaskBarProgressState()
        {
            tbManager.SetProgressState(Microsoft.WindowsAPICodePack.Taskbar.TaskbarProgressBarState.NoProgress);
        }

        /// <summary>
        /// Backing field; assigning through CurCustomSelection also refreshes F's icon, while
        /// writing this field directly does not.
        /// </summary>
        private Selections CurCustomSelection_;
        public Selections CurCustomSelection {
            get {
                return CurCustomSelection_;
            }
            set {
                CurCustomSelection_ = value;
                if(F!=null)
                    F.SetMSBIcon();
            }
        }

        /// <summary>
        /// Every import below binds to this one library name and uses the stdcall convention,
        /// matching CallbackDelegate.
        /// </summary>
        private const string DLL = "NormeLioLib.dll";

        /// <summary>
        /// Init passes the render panel's handle here, or F's own handle when there is no render
        /// panel.
        /// </summary>
        [DllImport(DLL, EntryPoint = "InitBlyBly"
            , CallingConvention = CallingConvention.StdCall)]
        public static extern void InitBlyBly(IntPtr HWND);

        /// <summary>
        /// The string is marshalled as an ANSI C string; the class sends commands either as a bare
        /// word such as "Render" or as "Name=value".
        /// </summary>
        [DllImport(DLL, EntryPoint = "ExecuteCommand"
            , CallingConvention = CallingConvention.StdCall)
        ]
        public static extern void ExecuteCommand([MarshalAs(UnmanagedType.LPStr)] string command);

        [DllImport(DLL, EntryPoint = "RegisterCbFunc"
            , CallingConvention = CallingConvention.StdCall)
        ]
        public static extern void RegisterCbFunc(Delegate pCB);

        [DllImport(DLL, EntryPoint = "IsAssemblyModified"
            , CallingConvention = CallingConvention.StdCall)
        ]
        public static extern Int32 IsAssemblyModified();

        /// <summary>
        /// The delegate passed to RegisterCbFunc is kept in this field so it stays reachable for as
        /// long as the native side may call it.
        /// </summary>
        CallbackDelegate dCbFunc;

        private AssemblyBly Assy_;







        public string ExtraTextOnMain = "";

        internal List<TraceObjR> OA = new List<TraceObjR>();

        public RenderC() {
            // Created once, so Init registers the same instance that this field keeps alive.
            dCbFunc = new CallbackDelegate(FromC);
        }
        ~RenderC() {
        }

        public static BLYLic.LicManagerForm LicMan = null;
        public DialogResult CheckSavedStatus() { 
            return DialogResult.No;
        }

        /// <summary>
        /// Setting null sends CloseAssy and clears the tree rows, drawings and roots in BTC;
        /// assigning a non-null assembly only stores it. UpdateParts and UpdateAssy create a fresh
        /// AssemblyBly through this setter when none exists.
        /// </summary>
        public AssemblyBly Assy {
            get {
                return Assy_;
            }
            set {
                Assy_ = value;
                if (value == null) {
                    ExecuteCommand("CloseAssy");
                    BTC.Rows.Clear();
                    BTC.Drawings = null;
                    BTC.TreeView.Roots = null;
                    if (F != null)
                        F.UpdateText();
                }
            }
        }

        /// <summary>
        /// Entry point called from native code. A zero pointer becomes a null string. Any
        /// exception, including one raised while F is null, is logged through Macro.g_f_f along
        /// with the stack trace, whether F is null or disposed, and both strings, so it does not
        /// escape back into the native caller.
        /// </summary>
        internal void FromC(IntPtr Ai, IntPtr Bi) 
        {            
            String A = "";
            String B = "";
            try {
                A = Ai != IntPtr.Zero ? Marshal.PtrToStringAnsi(Ai) : null;
                B = Bi != IntPtr.Zero ? Marshal.PtrToStringAnsi(Bi) : null;
                FromC2(A, B);
            }
            catch (Exception e) {
                Macro.g_f_f("e=" + e.StackTrace + "\r\n" + e.Message);
                Macro.g_f_f("e2=" + (F == null || F.IsDisposed).ToString());
                Macro.g_f_f("A=" + A + " B=" + B);
            }
        }

        static public string LicenseRespose = null;
        /// <summary>
        /// F is not null-checked here; if it is null, the exception reaches the catch in FromC. Off
        /// F's thread, Invoke runs ProcessCommand synchronously on that thread, so the native
        /// caller waits until it returns.
        /// </summary>
        internal void FromC2(string A, string B) {
            if (F.InvokeRequired) {
                F.Invoke(new Action(() =>
                {
                    F.ProcessCommand(A, B);
                    return;
                }));                
                return;
            }
            F.ProcessCommand(A, B);
        }

        /// <summary>
        /// Returns null when the id is not in CRLD; Assy must be non-null.
        /// </summary>
        public ComponenteBlyR FindComponent(string I) {
            ComponenteBlyR RCL_;
            Assy.CRLD.TryGetValue(I, out RCL_);
            return RCL_;
        }

        /// <summary>
        /// Returns null when the part id is not in PLLD; Assy must be non-null.
        /// </summary>
        internal ParteBly FindPart(string PartI_) {
            ParteBly C;
            Assy.PLLD.TryGetValue(PartI_, out C);
            return C;
        }

        /// <summary>
        /// Each line is split on '|'. Field 0 and field 1, the part id, go to ParteBly, and field 2
        /// equal to "1" gives the boolean. For example, "X|17|0" looks up "17": if it is missing, a
        /// new part is added to both PLLD and PLL; if it is found, the part is updated in place.
        /// Lines with fewer than three fields are skipped. Input that is empty after Trim yields no
        /// valid lines, so every existing part is removed.
        /// </summary>
        internal void UpdateParts(string B) {
            string[] ParteC = B.Trim().Split('\n');
            if (Assy == null) Assy = new AssemblyBly();
            string[] C;
            ParteBly P;
            string PartI;
            List<ParteBly> ToRemove = new List<ParteBly>();
            // Starts by marking every existing part for removal; each part found in the text is
            // unmarked, so the ones left over are stale.
            ToRemove.AddRange(Assy.PLL);
            foreach (String PP in ParteC) {
                C = PP.Split('|');
                if (C.Length >= 3) {
                    PartI = C[1];
                    P = FindPart(PartI);
                    if (P == null) {
                        P = new ParteBly(C[0], PartI, C[2] == "1") ;
                        Assy.PLLD[PartI] = P;
                        Assy.PLL.Add(P);
                    }
                    else {
                        // A repeated id in the text updates the same part again; the second Remove
                        // from ToRemove does nothing.
                        P.SetParteBly(C[0], PartI, C[2] == "1");
                        ToRemove.Remove(P);
                    }
                }
            }
            foreach (var p in ToRemove) {
                Assy.PLLD.Remove(p.I);
                Assy.PLL.Remove(p);
            }
            if (F != null)
                F.UpdateText();
        }

        /// <summary>
        /// Set by AddComponent whenever it creates a component; UpdateAssy then refreshes the whole
        /// tree instead of only the changed rows.
        /// </summary>
        public static bool UpdateDeep = false;

        /// <summary>
        /// Empty text closes the assembly through the Assy setter. A line without '|' sets
        /// nomeParteBly, and the last such line wins. Every other line needs seven '|' fields:
        /// name, parent id, id, part id, then "1" flags for visible, hidden by reference set, and
        /// selected. Rows must list each parent before its children, because AddComponent searches
        /// for the parent from the previous row's component upward. The first row's component
        /// becomes the new root.
        /// </summary>
        internal void UpdateAssy(string B) {
            if (B.Length == 0) {
                Assy = null;
                return;
            }

            List<TreeRow> NewRows = new List<TreeRow>();

            BTC.TreeView.BeginUpdate();
            String[] RowB = B.Trim().Split('\n');
            if (Assy == null) Assy = new AssemblyBly();
            String[] C;
            ComponenteBlyR CR = null;
            List<ComponenteBlyR> ToDeselect = new List<ComponenteBlyR>();
            List<ComponenteBlyR> ToRemove = new List<ComponenteBlyR>();
            // Every current component and its descendants start out marked stale; AddComponent
            // unmarks each one it matches.
            if (Assy.RootCompo != null) {
                AddToRemove(Assy.RootCompo, ToRemove);
            }
            ComponenteBlyR rootC = null;
            foreach (String l in RowB) {
                if (!l.Contains("|")) {
                    Assy.nomeParteBly = l;
                    continue;
                }
                C = l.Split('|');
                AddComponent(ref CR, C[0], C[1], C[2], C[3], C[4] == "1", C[5] == "1", C[6] == "1", ToRemove, ToDeselect, NewRows);
                if (rootC == null) rootC = CR;
            }

            BTC.Deselect(ToRemove);
            BTC.Deselect(ToDeselect);

            // Keeps only the topmost stale components. Each one climbs its parent chain: if it
            // reaches a stale ancestor, it is dropped from ToRemove, since detaching that ancestor
            // takes the whole subtree. For example, with A under the root, B under A and C under
            // B, where B and C are stale: C meets B and is dropped, while B climbs past A and the
            // root to null and stays.
            List<ComponenteBlyR> AlreadyHandled = new List<ComponenteBlyR>();
            foreach (ComponenteBlyR CC in ToRemove) {
                ComponenteBlyR parent = CC;
                while (true) {
                    parent = parent.ParentComponent;
                    if (parent != null) {
                        if (!ToRemove.Contains(parent)) {
                            continue;
                        }
                        AlreadyHandled.Add(CC);
                    }
                    break;
                }
            }
            foreach (ComponenteBlyR CRR in AlreadyHandled) {
                ToRemove.Remove(CRR);
            }

            
            List<ComponenteBlyR> AlreadyRemoved = new List<ComponenteBlyR>();
            // A stale component with no parent is skipped here; the root is replaced below by
            // comparing it with rootC. For the others, the parent's tree row is queued for
            // refresh, the row and the component are detached, and the component plus its
            // descendants are collected so their ids can be removed from CRLD.
            foreach (ComponenteBlyR CC in ToRemove) {
                if (CC.ParentComponent == null)
                    continue;
                if (CC.T.Parent != null) {
                    NewRows.Add(CC.T.Parent);
                    CC.T.Parent.Children.Remove(CC.T);
                }
                CC.ParentComponent.ChildrenBly2.Remove(CC);
                AlreadyRemoved.Add(CC);
                CC.AllChildrensIterate(AlreadyRemoved);
            }
            // Drops repeated entries before removing ids from CRLD.
            AlreadyRemoved = AlreadyRemoved.Distinct().ToList();
            foreach (ComponenteBlyR CC in AlreadyRemoved) {
                Assy.CRLD.Remove(CC.I);
            }
            bool upd = false;
            if (Assy.RootCompo != rootC) {
                Assy.RootCompo = rootC;
                upd = true;
            }
            if (UpdateDeep)
                BTC.UpdateTreeview(null);
            else {
                if (NewRows.Count > 0)
                    BTC.UpdateTreeview(NewRows);
            }
            BTC.TreeView.EndUpdate();

            // When the root has changed and the new root has no children, Roots is set to null and
            // then back to the same collection. Any exception from this step is ignored.
            try {
                if (upd && Assy.RootCompo.ChildrenBly2.Count == 0) {
                    var TR = BTC.TreeView.Roots;
                    BTC.TreeView.Roots = null;
                    BTC.TreeView.Roots = TR;
                }
            }
            catch (Exception e) 
            {

            }
        }

        /// <summary>
        /// Pre-order walk that adds the component and then, recursively, every descendant through
        /// ChildrenBly2.
        /// </summary>
        private void AddToRemove(ComponenteBlyR CR, List<ComponenteBlyR> ToRemove) {
            ToRemove.Add(CR);
            foreach (var C in CR.ChildrenBly2) {
                AddToRemove(C, ToRemove);
            }
        }

        /// <summary>
        /// CR comes in as the previous row's component and leaves as this row's component. For the
        /// first row, CR is null and the existing root is reused if its id matches. Otherwise the
        /// search climbs from CR through its ancestors until one has id ParentI, then looks among
        /// that ancestor's children for I. A match is unmarked from ToRemove, queued in ToDeselect
        /// if it was selected but the row says it is not, and updated through Set.
        /// </summary>
        private void AddComponent(ref ComponenteBlyR CR, string name, string ParentI, string I, string PartI, bool isVisible, bool hiddenByRefSet, bool Selected, List<ComponenteBlyR> ToRemove, List<ComponenteBlyR> ToDeselect, List<TreeRow> NewRows) {
            ComponenteBlyR ToFind = CR;
            if (ToFind == null && Assy.RootCompo != null && Assy.RootCompo.I == I) {
                CR = Assy.RootCompo;
                ToRemove.Remove(CR);
                if (CR.Selected && !Selected)
                    ToDeselect.Add(CR);
                CR.Set(name, I, FindPart(PartI), isVisible, hiddenByRefSet, Selected);
                return;
            }
            while (ToFind != null) {
                if (ToFind.I == ParentI) {
                    foreach (var CRB in ToFind.ChildrenBly2) {
                        if (CRB.I == I) {
                            CR = CRB;
                            ToRemove.Remove(CR);
                            if (CR.Selected && !Selected)
                                ToDeselect.Add(CR);
                            CR.Set(name, I, FindPart(PartI), isVisible, hiddenByRefSet, Selected);
                            return;
                        }
                    }
                    // The parent was found but the child was not, so ToFind stays on the parent
                    // and a new child is created under it below.
                    break;
                }
                ToFind = ToFind.ParentComponent;
            }


            // When no ancestor matches ParentI, ToFind is null and the new component gets no
            // parent, which is how the first row of a fresh assembly becomes its root. For
            // example, if the previous row was C under B under A, a row with parent "A" and a new
            // id checks C, then B, then matches A, and creates the component under A. A's row is
            // then queued for refresh.
            if (ToFind != null)
                NewRows.Add(ToFind.T);
            UpdateDeep = true;
            CR = new ComponenteBlyR(ToFind, name, I, FindPart(PartI), isVisible, hiddenByRefSet, Selected);
            Assy.CRLD[I] = CR;
            CR.T = new TreeRow(this, CR);
        }


        /// <summary>
        /// Linear search by id over the tables not yet matched.
        /// </summary>
        private TavoleBly FindTable(string I, List<TavoleBly> OldT) {
            foreach (TavoleBly TB in OldT)
                if (TB.I == I)
                    return TB;
            return null;
        }

        /// <summary>
        /// Empty text removes the drawings node from the tree and from the rows. Otherwise the
        /// tables are attached to the root's part, or to the first part in PLL when there is no
        /// root; with no parts at all, nothing happens. Assy must be non-null. Tables matched by id
        /// are kept, new ids are added, and those not listed are removed before BTC.CompilaTavole
        /// rebuilds from the part.
        /// </summary>
        internal void UpdateTables(string B) {
            if (B.Length == 0) {
                if (BTC.Drawings != null) {
                    BTC.TreeView.RemoveObject(BTC.Drawings);
                    BTC.Rows.Remove(BTC.Drawings);
                    BTC.Drawings = null;
                }
                return;
            }
            string[] Tavole = B.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            ParteBly P;
            if (Assy.RootCompo != null)
                P = Assy.RootCompo.Part;
            else {
                if (Assy.PLL.Count > 0)
                    P = Assy.PLL[0];
                else return;
            }
            List<TavoleBly> ToRemove = new List<TavoleBly>();
            if (P.Tavole != null)
                ToRemove.AddRange(P.Tavole);

            if (Tavole.Length != 0 && P.Tavole == null)
                P.Tavole = new List<TavoleBly>();

            String Id;
            TavoleBly TB;
            foreach (String t in Tavole) {
                // Splits on semicolons that are followed by an even number of double quotes, so
                // semicolons inside quotes are kept. For example, "\"A;B\";5;1" gives "\"A;B\"",
                // "5" and "1"; the quotes are trimmed from field 0 for a new table, and "1" in
                // field 2 makes table 5 active.
                String[] op = System.Text.RegularExpressions.Regex.Split(t, ";(?=(?:[^\"]*\"[^\"]*\")*[^\"]*$)");
                if (op.Length >= 3) {
                    Id = op[1];
                    TB = FindTable(Id, ToRemove);
                    if (TB != null) {
                      TB.I = Id;
                      ToRemove.Remove(TB);
                    }
                    else {
                        TB = new TavoleBly(op[0].Trim('"'),Id);                        
                        P.Tavole.Add(TB);
                    }
                    // Every flagged line assigns ActiveTable and sends a command, so the last
                    // flagged table wins.
                    if (op[2] == "1")
                        ActiveTable = TB;
                }
            }
            foreach (var tr in ToRemove)
                P.Tavole.Remove(tr);
            BTC.CompilaTavole(P);
        }

        public bool ShowMenuToolBar = true;
        public List<Selections> CustomSelections = new List<Selections>();
        public SymeNixL1 F;
        internal Selectionbehind SB;
        public BrigthTreeC BTC;
        public BrightIdeasSoftware.TreeListView treeView2;

        private TavoleBly ActiveTable_;
        /// <summary>
        /// Each assignment sends "ActiveTable=" followed by the table id, or by "0" when set to
        /// null.
        /// </summary>
        internal TavoleBly ActiveTable {
            get {
                return ActiveTable_;
            }
            set {
                ActiveTable_ = value;
                ExecuteCommand("ActiveTable=" + (ActiveTable_==null ? "0" : ActiveTable_.I.ToString()));
            }
        }
        public List<ComponenteBlyR> SelectedComponents = new List<ComponenteBlyR>();
        internal List<BlyDisplayO> SelectedModels = new List<BlyDisplayO>();
        internal List<BlyDisplayO> SelectedFaces = new List<BlyDisplayO>();
        internal List<BlyDisplayO> SelectedCurves = new List<BlyDisplayO>();

        internal List<BlyDisplayO> SelectedObjects = new List<BlyDisplayO>();

        /// <summary>
        /// These counts add up the per-type selection lists. For example, with 2 components, 1
        /// model, 3 faces and 1 curve, this gives 6, SelectedModelsPlusCount gives 3 and
        /// SelectedObjectsCount gives 7.
        /// </summary>
        internal int SelectedFacesPlusCount {
            get {
                return SelectedComponents.Count + SelectedModels.Count + SelectedFaces.Count;
            }
        }
        internal int SelectedModelsPlusCount {
            get {
                return SelectedComponents.Count + SelectedModels.Count;
            }
        }
        internal int SelectedObjectsCount {
            get { 
                return SelectedComponents.Count + SelectedModels.Count + SelectedFaces.Count + SelectedCurves.Count;
            }
        }
        public BoxForm Box_Panel;
        public SectionForm LS;
        public List<TalteVio> BlySmallChildren = new List<TalteVio>();
        public MatingConditions MC;
        public AttributesForm Attr;
        public bool nobuttons;
        public FaceInfo FInfo;
        public PointSelection PointSelectionF;
        public MinMaxRad MinMaxRadF;
        public Distance DistanceF;
        public AxisSelection AxisSelectionF;
        public Angle AngleF;
        public LabelForm LabelFormPanel;
        public InfoWindow InfoW;
        public ProgressReport PR;
        public AdvancedSettings AdvSett;
        public Fly2 FLY2;


        public SphereSelection SphereSelForm;

        internal MileLin.VelsaNo.Extra.BOM BOMF;

        public DocGen DG;

        public static int DistanceUnitI;
        public static int WeightUnitI;
        public static double DistanceMult;
        public static double WeightMult;
        public static string DistanceUnit;
        public static string WeightUnit;

        public static Settaggi Setts;
        public AlberoFacce AlberoF;
        public Layers LayersForm;
        public AdvancedSelection AS;
        public MileLin.VelsaNo.Input.FindComponent FC;

        public Animations animations;
        public ThreePoints ThreePointsF;
        public Quote_Form QTForm;

        /// <summary>
        /// Open-dialog filter: description and pattern list alternate, separated by '|', and
        /// patterns within one entry are separated by ';'. The first entry combines the formats
        /// listed after it.
        /// </summary>
        static public String FiltroOpen = "All Supported 3D Files|*.bly;*.stp;*.step;*.igs;*.iges;*.wrml;*.wrl;*.obj;*.prt;*.x_t;*.jt;*.sldprt;*.sldasm;*.catpart;*.catproduct" +
                                          "|NormeLio Files|*.bly" +
                                          "|Step Files|*.stp;*.step" +
                                          "|NX Files|*.prt" +
                                          "|STL Files|*.stl" +
                                          "|Iges File|*.igs;*.iges" +
                                          "|Wrml File|*.wrml;*.wrl" +
                                          "|Obj File|*.obj" +
                                          "|Stl File|*.stl" +
                                          "|Catia File|*.catpart;*.catproduct";

        public static System.Globalization.CultureInfo DefaultThreadCurrentCulture; 
        public static String startview;

        /// <summary>
        /// Returns an empty list when there is no assembly or root.
        /// </summary>
        internal List<ComponenteBlyR> AllCompoBlyR() {
            List<ComponenteBlyR> TLI = new List<ComponenteBlyR>();
            if (Assy != null && Assy.RootCompo!= null)
                Assy.RootCompo.AllChildrensIterate(TLI);
            return TLI;
        }

        /// <summary>
        /// Reads FiltroAttributi.txt from the executing assembly's folder, trims each line and
        /// skips blank ones. A missing file gives null, while a file with only blank lines gives an
        /// empty array.
        /// </summary>
        internal string[] GetAttributeList() {
            string attributesFilterFile = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "FiltroAttributi.txt");
            if (!File.Exists(attributesFilterFile))
                return null;
            List<string> ToRet = new List<string>();
            string v;
            foreach (string l in File.ReadLines(attributesFilterFile)) {
                v = l.Trim();
                if (v.Length > 0)
                    ToRet.Add(v);
            }
            return ToRet.ToArray();
        }

        /// <summary>
        /// The warning appears only when access is off and givemessage is true; the flag is
        /// returned either way.
        /// </summary>
        internal static bool FileSystemAccess(bool givemessage = true) {
            if (!filesystemAccessible && givemessage)
                MessageBox.Show("File System Not Available", "Warning");
            return filesystemAccessible;
        }

        internal static bool filesystemAccessible = true;
        internal MileLin.VelsaNo.Extra.LabelForms.EditNotePanels EditNotePanel;
        private static Microsoft.WindowsAPICodePack.Taskbar.TaskbarManager tbManager = Microsoft.WindowsAPICodePack.Taskbar.TaskbarManager.Instance;

        /// <summary>
        /// Any existing SB is closed and a new one is shown with F.RenderPanel as its owner. Focus
        /// then goes back to the render panel before the list is refreshed and the opacity is
        /// applied.
        /// </summary>
        internal void ShowSB(double Opacity) {
            if (SB != null)
                SB.Close();
            SB = new Selectionbehind(this);
            SB.Show(F.RenderPanel);
            F.RenderPanel.Focus();
            if (SB != null)
                SB.RefreshList();
            SB.Opacity = Opacity;
        }

        /// <summary>
        /// The form is recreated only when it is missing or disposed, so Owner is set only at
        /// creation; a visible form is just brought to the front.
        /// </summary>
        public void ShowLabelForm(Form Owner) {
            if (LabelFormPanel == null || LabelFormPanel.IsDisposed) {
                LabelFormPanel = new LabelForm(this, null);
                LabelFormPanel.Owner = Owner;
            }
            if (!LabelFormPanel.Visible)
                LabelFormPanel.Show();
            else LabelFormPanel.BringToFront();
        }

        /// <summary>
        /// Stored in the static Setts, which must be set first. The setter sends the enum's integer
        /// value to the native side and refreshes F's icon.
        /// </summary>
        public SelectionType SelectionT {
            get {
                return Setts.SelectionT;
            }
            set {
                Setts.SelectionT = value;
                ExecuteCommand("Selection_SetSelectionT=" + ((Int32)Setts.SelectionT).ToString());
                if (F!=null)
                    F.SetMSBIcon();
            }
        }

        /// <summary>
        /// On resize, the render panel is updated before the native Resize command, and SymeNixL2
        /// forms then reposition; Render is sent in every case.
        /// </summary>
        internal void Render(bool resize = false) {
            if (resize) {
                F.RenderPanel.Update();
                ExecuteCommand("Resize");
                if (F is SymeNixL2)
                ((SymeNixL2)F).FixMainPPos();
            }
            ExecuteCommand("Render");
        }

        /// <summary>
        /// Only the first element is looked at, so an empty list throws.
        /// </summary>
        internal void AddToSelection(List<BlyDisplayO> BDO, bool p1, bool p2) {
            if (!BDO[0].Selected)
                BDO[0].Selected = true;
        }




        /// <summary>
        /// Clears the Selected_ field directly rather than through Selected, recursing into
        /// children when iterate is true.
        /// </summary>
        private void resetSelection(ComponenteBlyR c, bool iterate) {
            
            c.Selected_ = false;
            if (iterate) {
                foreach (var cc in c.ChildrenBly2) {
                    resetSelection(cc, iterate);
                }
            }

        }

        /// <summary>
        /// The native selection is reset first, then every component flag from the root down is
        /// cleared.
        /// </summary>
        public void ClearSelectedObjects() {
            ExecuteCommand("Selection_ResetSelection");

            if (Assy != null && Assy.RootCompo != null) {
                resetSelection(Assy.RootCompo, true);
            }
        }

        /// <summary>
        /// Scans from the end and removes only the last object whose id matches, taking it out of
        /// each per-type list and, for components, out of BTC's selection too. The native deselect
        /// command is sent even when no match is found.
        /// </summary>
        internal void Deselect(string LastSel) {
            for (int i = SelectedObjects.Count - 1; i >= 0; i--) {
                if (SelectedObjects[i].I == LastSel) {
                    SelectedFaces.Remove(SelectedObjects[i]);
                    SelectedModels.Remove(SelectedObjects[i]);
                    SelectedCurves.Remove(SelectedObjects[i]);
                    if (SelectedObjects[i] is ComponenteBlyR) {
                        SelectedComponents.Remove((ComponenteBlyR)SelectedObjects[i]);
                        List<ComponenteBlyR> ll = new List<ComponenteBlyR>();
                        ll.Add((ComponenteBlyR)SelectedObjects[i]);
                        BTC.Deselect(ll);
                    }
                    SelectedObjects.RemoveAt(i);
                    break;
                }
            }
            ExecuteCommand("Selection_DeSelect=" + LastSel);
        }

        internal void PupulateRefsetForSelectedCompos(ref List<string> ReferenceSetList, out string Active) {
            Active = null;
        }

        /// <summary>
        /// Paths that do not exist are ignored without any message.
        /// </summary>
        internal void OpenFile(string nomeFile) {
            if (!File.Exists(nomeFile)) return;
            ExecuteCommand("OpenFile=" + nomeFile);
        }

        private static void GrantAccess(string fullPath) {
            DirectoryInfo dInfo = new DirectoryInfo(fullPath);
            DirectorySecurity dSecurity = dInfo.GetAccessControl();
            dSecurity.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), FileSystemRights.FullControl, InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit, PropagationFlags.NoPropagateInherit, AccessControlType.Allow));
            dInfo.SetAccessControl(dSecurity);
        }

        /// <summary>
        /// Creates the target folder if missing and applies GrantAccess to it, then copies with
        /// overwrite. Any exception from these steps is caught and dropped.
        /// </summary>
        private static void UpdateFile(string from, string to) {
            try {
                string dir = Path.GetDirectoryName(to);
                if (!Directory.Exists(dir)) {
                    Directory.CreateDirectory(dir);
                    GrantAccess(dir);
                }
                File.Copy(from, to,true);
            }
            catch (Exception e) {

            }
        }

        /// <summary>
        /// Copies when overwriteAlways is set, when the target is missing, or when the source's UTC
        /// write time is later than the target's; equal times skip the copy. A null toFilename
        /// means ToDir joined with FileName. Nothing happens if the source file is missing.
        /// </summary>
        public static void UpdateSingleFile(string FromDir, string ToDir, string FileName, string toFilename, bool overwriteAlways = false) {
            string filename = Path.Combine(FromDir, FileName);
            string toFilename_ = toFilename==null ? Path.Combine(ToDir, FileName) : toFilename;
            if (File.Exists(filename)) {
                if (overwriteAlways || (!File.Exists(toFilename_)) ||
                    File.GetLastWriteTimeUtc(filename) > File.GetLastWriteTimeUtc(toFilename_)) {
                        UpdateFile(filename, toFilename_);
                }
            }
        }

        /// <summary>
        /// Copies three files from the executable's folder into LocalApplicationData\NormeLio, the
        /// same folder Init later sends as the storage directory.
        /// </summary>
        private void UpdateLicenseFiles() {
            String sourceDir = Path.GetDirectoryName(Application.ExecutablePath);
            String destDir = Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "NormeLio");

            UpdateSingleFile(sourceDir, destDir, "NormeLioSettings.txt",null);
            UpdateSingleFile(sourceDir, destDir, "ServersBly.xml", null);
            UpdateSingleFile(sourceDir, destDir, "LicenseBly.xml", null);

        }

        /// <summary>
        /// The files are copied before the native side is initialised. The callback is registered
        /// before the Settings commands are sent, and the storage directory is set before stored
        /// settings are read. Assigning SelectionT re-sends the current selection type; the license
        /// is initialised only when initlic is true.
        /// </summary>
        internal void Init(bool initlic) {
            UpdateLicenseFiles();
            Thread.Sleep(200);
            InitBlyBly(F.RenderPanel == null ? F.Handle : F.RenderPanel.Handle);
            RegisterCbFunc(dCbFunc);
            ExecuteCommand("Settings:SetStorageDir_" + Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "NormeLio"));
            ExecuteCommand("Settings:SetLocalDir_C:\\");
            ExecuteCommand("Settings:ReadStoredSettings");
            ExecuteCommand("Settings:GetUnits");
            SelectionT = Setts.SelectionT;
            if(initlic)
                ExecuteCommand("License:Init");
        }

        /// <summary>
        /// Returns the selected object with this id. If there is none and p is true, it returns a
        /// new BlyDisplayO of the given type without adding it to SelectedObjects; otherwise it
        /// returns null.
        /// </summary>
        internal BlyDisplayO FindObject(string I, int type, bool p) {
            foreach (BlyDisplayO b in SelectedObjects) {
                if (b.I == I)
                    return b;
            }
            if (p == true)
                return new BlyDisplayO(I, type);
            return null;
        }

        public MarKup3DSelection MarKup3DSelForm;

        internal LanguageUtility LU = new LanguageUtility();
    }
}
