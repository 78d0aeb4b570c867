/*
 * Hosts the 3D viewer window: a full-size render panel, a right-click context menu and a small
 * floating toolbar (FM), all of which turn user actions into string commands sent through
 * RenderC.ExecuteCommand. Commands flowing back go through ProcessCommand, which by default is
 * ProcessCommand2: it calls PreProcessCommand first, then a dispatcher on the command name, then
 * every PostProcessCommand handler. Messages from outside the process arrive as WM_COPYDATA
 * payloads (mmm) or through an inter-process client (DDD), and both end in mmm2. Startup runs in
 * the Shown handler, which initialises R, loads whitelisted plugin DLLs by reflection and acts on
 * command-line switches. Most handlers read selections and the assembly from the shared R object,
 * so R must be set before they run.
 */
using MileLin.VelsaNo;
using MileLin.VelsaNo.SplashScreen;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using MileLin.VelsaNo.Controls;
using static InterProcessComm.ClientBly;
using TreeViewB = BrightIdeasSoftware.TreeListView;
using MileLin.VelsaNo.ViewerForms;
using BLYLic;
using System.Diagnostics;
using System.Text;
using WshShell = IWshRuntimeLibrary.WshShell;
using System.Management;
using MileLin.VelsaNo.Extra;
using System.Collections.Concurrent;
using System.Reflection;
using Microsoft.WindowsAPICodePack.Shell;
using System.Drawing.Imaging;
using MileLin.Properties;

namespace MileLin
{
    public partial class SymeNixL1:Form
    {
        /// <summary>
        /// Same layout as the Win32 COPYDATASTRUCT that comes with WM_COPYDATA; mmm reads it from a
        /// message's LParam and then follows lpData to a MyStruct.
        /// </summary>
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            /// <summary>
            /// Size in bytes of the block at lpData; mmm accepts a message only when this equals
            /// the marshalled size of MyStruct.
            /// </summary>
            public Int32 cbData;
            public IntPtr lpData;
        }

        public const int WM_COPYDATA = 0x004A;

        /// <summary>
        /// Shared rendering and model state: selections, the open assembly and the helper forms all
        /// hang off it. It stays null when the parameterless constructor is used, which is why
        /// Paint, Resize and Shown test it first.
        /// </summary>
        public RenderC R;
        /// <summary>
        /// Command-line arguments passed to the main constructor; Load, Shown and DelFile read
        /// them, and they are null under the parameterless constructor.
        /// </summary>
        public string[] args;

        /// <summary>
        /// Sequential Unicode layout with a fixed inline string of 256 UTF-16 chars, so the
        /// marshalled size is 4 bytes for Number plus 512 for Message, 516 in all; a sender must
        /// send exactly that many bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct MyStruct
        {
            /// <summary>
            /// Travels in the payload, but mmm passes only Message on to mmm2.
            /// </summary>
            public Int32 Number;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string Message;
        }
        /// <summary>
        /// Lower-case file names, without extension, that AddPlugin accepts; any other DLL in the
        /// plugin folder is skipped before it is loaded.
        /// </summary>
        private static string[] Plugin = new string[]
        {
            "ais",
            "privotia",
            "pridaro",
            "componentfinder",
            "dalmelin",
            "schedulerc",
            "valrator",
            "raltavik",
            "geometryscanner",
            "integrity",
            "alronix"
        };
        /// <summary>
        /// One-shot gate used only when NewMethod is true: ShowToolBar with a zero delay clears it,
        /// and the next context-menu Opening is then cancelled once and sets it back to true.
        /// </summary>
        internal bool OpenMenu = true;
        /// <summary>
        /// Time of the last Selection_MButtonUp command; when NewMethod is false, a context menu
        /// that opens less than 200 ms later is cancelled.
        /// </summary>
        private DateTime MButtonUp = DateTime.Now;
        /// <summary>
        /// Listeners that mmm2 calls with the full, unsplit message whenever no built-in keyword
        /// consumed it.
        /// </summary>
        public List<MessageDelegateD> MessageDelegateFL = new List<MessageDelegateD>();
        public delegate void MessageDelegateD(string S);
        public delegate void ProcessCommandF(string A, string B);
        /// <summary>
        /// Entry point for commands coming back from the renderer; SetInit points it at
        /// ProcessCommand2, and callers may replace it.
        /// </summary>
        public ProcessCommandF ProcessCommand;
        /// <summary>
        /// When set, a file dropped on the render panel goes to this delegate instead of being
        /// opened, and only the first dropped file is handled.
        /// </summary>
        public delegatewithString DragDropDelegate;

        public delegate void delegatewithString(string S);
        /// <summary>
        /// Order matters: SetMSBIcon draws index 0 for component selection, 1 for model, 2 for face
        /// and 3 for loop selection.
        /// </summary>
        public Image[] IIsel = new Image[]{Properties.Resources.albero,
        Properties.Resources.Body,
        Properties.Resources.face,
        Properties.Resources.curve4};
        /// <summary>
        /// Floating toolbar form; only the two-argument constructor creates it, passing this form
        /// as its owner.
        /// </summary>
        public MileLin.VelsaNo.ViewerForms.FastMenu FM;
        /// <summary>
        /// Custom cursors built from embedded resources in the main constructor; ViewOperation puts
        /// them on RenderPanel for the matching view mode.
        /// </summary>
        private System.Windows.Forms.Cursor blendCursor;
        private System.Windows.Forms.Cursor moveCursor;
        private System.Windows.Forms.Cursor zoomCursor;
        private System.Windows.Forms.Cursor rotCursor;
        private System.Windows.Forms.Cursor zoomSelCursor;
        /// <summary>
        /// Notes currently placed on the render panel; each "TextOnRenderPanel" command rebuilds
        /// this list, reusing notes by ID.
        /// </summary>
        internal List<BlyNote> BlyNoteL = new List<BlyNote>();
        /// <summary>
        /// Walks a menu tree depth first and recolours every item image through
        /// Utility2.ConvertWhite, descending into each item's drop-down list.
        /// </summary>
        private void ConvertiItems(ToolStripItemCollection items)
        {
            expandToolStripMenuItem.Image =
               MileLin.Utility2.ConvertWhite(expandToolStripMenuItem.Image, 140);
            // Only ToolStripMenuItem entries are touched; separators are skipped, and items
            // without an image are left without one.
            foreach (object oo in items)
            {
                if (oo is ToolStripMenuItem)
                {
                    ToolStripMenuItem tsmi = (ToolStripMenuItem)oo;
                    if (tsmi.Image != null)
                    {
                        tsmi.Image = Utility2.ConvertWhite(tsmi.Image, 250);
                    }
                    ConvertiItems(tsmi.DropDownItems);
                }
            }
        }

        /// <summary>
        /// Runs the Load and Shown handlers directly, in that order; neither reads sender or e, so
        /// passing nulls is fine.
        /// </summary>
        public void initializeForm()
        {
            SymeNixL1_Load(null, null);
            SymeNixL1_Shown(null, null);
        }

        /// <summary>
        /// Main constructor. SetInit must run first because the menu recolouring and every control
        /// reference below need the controls that InitializeComponent creates; FM is built last
        /// because it takes this form.
        /// </summary>
        public SymeNixL1(RenderC R_, string[] args_)
        {
            R = R_;
            args = args_;
            this.SetInit();
            // Loads saved settings into R before anything else reads them; FormClosing writes them
            // back with Settaggi.SaveSettings.
            MileLin.Settaggi.GetSettings(R);
            ConvertiItems(mainContextMenuStrip.Items);
            // Each cursor is read from a byte-array resource through a MemoryStream.
            blendCursor = new System.Windows.Forms.Cursor(new MemoryStream(Properties.Resources.blendcursor));
            moveCursor = new System.Windows.Forms.Cursor(new MemoryStream(Properties.Resources.move));
            zoomCursor = new System.Windows.Forms.Cursor(new MemoryStream(Properties.Resources.zoom));
            rotCursor = new System.Windows.Forms.Cursor(new MemoryStream(Properties.Resources.rot));
            zoomSelCursor = new System.Windows.Forms.Cursor(new MemoryStream(Properties.Resources.zoomSelCur));
            FM = new MileLin.VelsaNo.ViewerForms.FastMenu(this);
            FM.VisibleChanged += FM_VisibleChanged;
        }

        private void FM_VisibleChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Parameterless constructor: builds the controls only, leaving R, args, FM and the cursors
        /// null.
        /// </summary>
        public SymeNixL1()
        {
            SetInit();
        }

        public void SetInit()
        {
            // Fixes this thread's culture to en-US, so number formatting and parsing on the UI
            // thread use a dot as decimal separator whatever the user's locale.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US", false);
            InitializeComponent();
            // Default command handler; a host can swap ProcessCommand for its own delegate later.
            ProcessCommand = new ProcessCommandF(ProcessCommand2);
            // These three toolbar buttons have no click handler and are hidden from the start.
            RimuoviRossi.Visible = false;
            MontaMiberex.Visible = false;
            toolStripButton3.Visible = false;

            // Drag and drop is wired here rather than in the designer; without AllowDrop the panel
            // would never raise DragEnter or DragDrop.
            RenderPanel.DragDrop += RenderPanel_DragDrop;
            RenderPanel.DragEnter += RenderPanel_DragEnter;
            RenderPanel.AllowDrop = true;
        }

        /// <summary>
        /// Offers a copy effect when the data is a file list with at least one entry; the loop
        /// returns on its first pass, so an empty list leaves the effect at None and the drop is
        /// refused.
        /// </summary>
        private void RenderPanel_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                String[] files =
                    (String[])e.Data.GetData(DataFormats.FileDrop);
                for (int i = 0; i < files.Length; i++)
                {
                    e.Effect = DragDropEffects.Copy;
                    return;
                }
            }
        }

        /// <summary>
        /// Opens the first dropped file that can be handled. The user is first asked about unsaved
        /// work, and Cancel aborts the whole drop.
        /// </summary>
        private void RenderPanel_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Runs before any file is touched, so cancelling here leaves the current assembly
                // as it was.
                if (R.CheckSavedStatus() == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }
                string[] fls = (string[])e.Data.GetData(DataFormats.FileDrop);
                for (int i = 0; i < fls.Length; i++)
                {
                    try
                    {


                        string path = fls[i];
                        // Windows shortcuts are resolved to their target through the Windows
                        // Script Host; the extension test ignores case, so ".LNK" also matches.
                        if (path.ToLower().EndsWith(".lnk"))
                        {
                            WshShell shell = new WshShell();
                            IWshRuntimeLibrary.IWshShortcut shortcut = shell.CreateShortcut(path) as IWshRuntimeLibrary.IWshShortcut;
                            path = shortcut.TargetPath;
                        }
                        // A registered delegate takes over: it receives the resolved path and the
                        // method returns, so later files in the drop are ignored.
                        if (DragDropDelegate!=null)
                        {
                            DragDropDelegate(path);
                            return;
                        }
                        // The file is recorded in the recent-documents list before R opens it.
                        RecentDocsHelpers.AddFile(path);
                        R.OpenFile(path);
                        e.Effect = DragDropEffects.Copy;
                    }
                    catch (Exception es)
                    {
                        // A failure on one file shows the error and moves on to the next dropped
                        // file instead of ending the drop.
                        MessageBox.Show(es.Message + "\r\n" + es.StackTrace);
                        continue;
                    }
                    // Reached only when the file opened without an exception, so dropping a.bly
                    // and b.bly opens just a.bly; b.bly is tried only when a.bly throws.
                    break;
                }
            }
        }

        /// <summary>
        /// Unpacks a WM_COPYDATA message: reads the COPYDATASTRUCT from LParam, rejects any block
        /// whose size is not exactly that of MyStruct, marshals the block and passes its Message
        /// text to mmm2.
        /// </summary>
        private  void mmm(Message message)
        {
            var cds = (SymeNixL1.COPYDATASTRUCT)message.GetLParam(typeof(SymeNixL1.COPYDATASTRUCT));
            if (cds.cbData != Marshal.SizeOf(typeof(SymeNixL1.MyStruct)))
            {
                return;
            }
            var myStruct = (SymeNixL1.MyStruct)Marshal.PtrToStructure(cds.lpData, typeof(SymeNixL1.MyStruct));

            mmm2(myStruct.Message);
        }
        /// <summary>
        /// Dispatches an external message of the form "Keyword|arg1|arg2", split on '|'. Built-in
        /// keywords are handled and usually return; anything left goes to every MessageDelegateFL
        /// listener.
        /// </summary>
        private void mmm2(string SS)
        {
            string[] o = SS.Split('|');
            // Forwarded to the renderer as "BLYDock_" plus the whole message. There is no return
            // here, so for example "BLYOpen|x" also reaches the listeners at the end.
            if (o.Length > 1 && o[0] == "BLYOpen")
            {
                RenderC.ExecuteCommand("BLYDock_" + SS);
            }
            // Forwarded the same way as BLYOpen, but it returns, so the listeners never see it.
            if (o.Length > 1 && o[0] == "BLYGETTREE")
            {
                RenderC.ExecuteCommand("BLYDock_" + SS);
                return;
            }
            // The second field is the parent window handle as a decimal number, parsed as an
            // unsigned 64-bit value and cast to IntPtr.
            if (o[0] == "RemoveBorders")
            {
                DockInParent((IntPtr)Convert.ToUInt64(o[1]));
                return;
            }
            // "BLYResize|w|h" moves the window to the parent's top-left corner at the given size;
            // for example "BLYResize|800|600" gives an 800 by 600 window at (0,0).
            if (o[0] == "BLYResize")
            {
                MoveWindow(this.Handle, 0, 0, Convert.ToInt32(o[1]), Convert.ToInt32(o[2]), true);
                return;
            }
            if (o[0] == "CloseAll")
            {
                // Drops the renderer's reference to the open assembly; nothing else is closed
                // here.
                R.Assy = null;
                return;
            }
            if (o[0] == "Undock")
            {
                Undock();
                return;
            }
            // "OpenFileSync|path" opens synchronously; an optional third field isolates the
            // components whose part names contain any of its ';'-separated names, once R.Assy is
            // loaded.
            if (o[0] == "OpenFileSync")
            {
                OpenFileSync(o[1]);
                if (o.Length > 2)
                {
                    IsolateWithNameContains(R.Assy.RootCompo, o[2],false);
                }
                return;
            }
            if (o[0] == "IsolateWithNameContains")
            {
                IsolateWithNameContains(R.Assy.RootCompo, o[1],false);
                return;
            }
            // Listeners get the original, unsplit string.
            foreach(MessageDelegateD o1 in MessageDelegateFL)
            {
                o1(SS);
            }
        }

        /// <summary>
        /// Keeps a docked window filling its parent: position (0,0), size w by h.
        /// </summary>
        public void ParentResized(int w, int h)
        {
            MoveWindow(this.Handle, 0, 0, w, h, true);
        }

        [DllImport("user32.dll")]
        public static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);
        [DllImport("user32.dll", SetLastError=true)]
        public static extern bool MoveWindow(IntPtr hWnd, int X, int Y, int nWidth, int nHeight,
   bool bRepaint);
        /// <summary>
        /// The high bit of the result is set while the key is down, so a negative short means
        /// "pressed now"; GetShortCut relies on this.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern short GetAsyncKeyState(int vKeys);
        /// <summary>
        /// Docks at the window's current size.
        /// </summary>
        public void DockInParent(IntPtr ParentHandle)
        {
            DockInParent(ParentHandle, this.Width, this.Height);    
        }
        /// <summary>
        /// Hides the L4 top bar, then lets Utility2.DockInParent reparent and resize the window;
        /// hWndOriginalParent is passed by ref so Undock can later put the window back.
        /// </summary>
        public void DockInParent(IntPtr ParentHandle, int w, int h)
        {
            if (this is SymeNixL4 formL4)
            {
                formL4.TopBar.Visible = false;
            }
            Utility2.DockInParent(this, ParentHandle, ref hWndOriginalParent, w, h);
        }
        /// <summary>
        /// Parent handle saved by DockInParent and restored by Undock.
        /// </summary>
        IntPtr hWndOriginalParent;
        /// <summary>
        /// Component remembered by the Copy command; the paste commands themselves go to the
        /// renderer by name.
        /// </summary>
        ComponenteBlyR CopiedCompo;
        /// <summary>
        /// Reverses DockInParent: shows the L4 top bar again, restores a sizable border and
        /// reparents to the saved handle.
        /// </summary>
        private void Undock()
        {
            if (this is SymeNixL4)
            {
                ((SymeNixL4)this).TopBar.Visible = true;
            }
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            SetParent(this.Handle, hWndOriginalParent);
        }
        private void ReleaseLicense()
        {
            
        }

        /// <summary>
        /// Set by the "ShowSplash" command; when true, closing the form shows a splash screen on
        /// its own thread.
        /// </summary>
        bool ShowSplashAtTheEnd = false;

        /// <summary>
        /// Runs the closing sequence: optional splash, save prompt for a modified assembly, then
        /// settings, renderer shutdown and the inter-process client.
        /// </summary>
        public void SymeNixL1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ShowSplashAtTheEnd)
            {
                // The splash gets its own thread because ShowSplash calls Application.Run, which
                // starts a message loop of its own that would otherwise block the closing UI
                // thread.
                Thread t = new Thread(new ThreadStart(ShowSplash));
                t.Start();
            }
            // The save prompt appears only when an assembly is open and RenderC.IsAssemblyModified
            // reports 1.
            if (R != null && R.Assy != null && RenderC.IsAssemblyModified() == 1)
            {
                System.Windows.Forms.DialogResult dr =
                    System.Windows.Forms.MessageBox.Show(this, "Save Changes to Current File?", "Bly", MessageBoxButtons.YesNoCancel);
                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    // This close is cancelled and a save is run; the nested Close raises
                    // FormClosing again, so the prompt comes back unless the save changed what
                    // IsAssemblyModified reports.
                    e.Cancel = true;
                    SaveAsAssy();
                    
                    Close();
                    return;
                }
                else if (dr == System.Windows.Forms.DialogResult.Cancel)
                {
                    // Cancel keeps the form open and skips the shutdown steps below; No falls
                    // through to them.
                    e.Cancel = true;
                    return;
                }
            }
            // Settings are written back before the renderer receives its "Close" command.
            Settaggi.SaveSettings(R);
            ReleaseLicense();
            RenderC.ExecuteCommand("Close");
            if (IPCClient!=null)
            {
                try
                {
                    // Errors while stopping the inter-process client are swallowed so that closing
                    // always finishes.
                    IPCClient.Stop();
                    IPCClient = null;
                }
                catch (Exception es)
                {

                }
            }
        }

        /// <summary>
        /// Clearing PreviousClicked makes the next ToolBarTimer2_Tick show the toolbar again
        /// instead of treating the last selected object as a repeated click; disabling ToolBarTimer
        /// stops the auto-hide.
        /// </summary>
        internal void HideMenuSelectionBar()
        {
            FM.PreviousClicked = null;
            FM.Hide();
            ToolBarTimer.Enabled = false;
        }
        /// <summary>
        /// Auto-hide check, 4000 ms after the toolbar appears: a pending delayed show is stopped,
        /// and the toolbar is hidden unless the pointer is over it.
        /// </summary>
        private void ToolBarTimerTick(object sender, EventArgs e)
        {
            ToolBarTimer2.Stop();
            // A tick that arrives after HideMenuSelectionBar has disabled the timer does nothing.
            if (!ToolBarTimer.Enabled)
            {
                return;
            }
            Point pp = FM.PointToClient(Cursor.Position);
            // Strict comparisons, so a pointer exactly on FM's left or top edge counts as outside
            // and the toolbar is hidden.
            if (pp.X > 0 && pp.X < FM.Width &&
                pp.Y > 0 && pp.Y < FM.Height)
            {
                return;
            }
            HideMenuSelectionBar();
        }

        /// <summary>
        /// Shows the floating toolbar either after TimerT milliseconds (TimerT &gt; 0) or at once
        /// (TimerT 0). nearToCursor_ turns off the rule that the pointer must stay near where the
        /// delayed show was requested.
        /// </summary>
        public void ShowToolBar(int TimerT, bool nearToCursor_ = false)
        {
            // With NewMethod, delayed requests are dropped; only immediate shows, such as the one
            // from RightButtonUp, get through.
            if (NewMethod)
            {
                if (TimerT > 0)
                {
                    return;
                }
            }
            nearToCursor = nearToCursor_;
            // (-1,-1) means no anchor point, so ToolBarTimer2_Tick skips its pointer-distance
            // test.
            LastPointShowT = new System.Drawing.Point(-1, -1);
            if (TimerT > 0)
            {
                // Anchor for the delayed show: the toolbar appears only if the pointer is still
                // within 20 px of here when the timer fires.
                LastPointShowT = Cursor.Position;

                HideMenuSelectionBar();
                // Enabling and then stopping resets the countdown, so the new interval below
                // counts from the Start call.
                ToolBarTimer2.Enabled = true;
                ToolBarTimer2.Stop();
                // A non-zero FMPosition setting cuts the delay to 4 ms, which makes the show
                // practically immediate.
                if (R!=null && RenderC.Setts.FMPosition != 0)
                {
                    ToolBarTimer2.Interval = 4;
                }
                else
                {
                    ToolBarTimer2.Interval = TimerT;
                }
                ToolBarTimer2.Start();
            }
            else
            {
                // An immediate show also arms the one-shot gate, so under NewMethod the next
                // context-menu opening is cancelled.
                OpenMenu = false;
                ToolBarTimer2_Tick(null, null);
            }
        }
        /// <summary>
        /// Builds the selection-filter icon. A custom selection uses its own image; otherwise a
        /// bitmap the size of IIsel[0] gets a white cross and one icon per active SelectionT flag
        /// in its quadrant: faces top-left, loops top-right, components bottom-left, models
        /// bottom-right.
        /// </summary>
        internal void SetMSBIcon()
        {
            Bitmap btm;
            if (R.CurCustomSelection != null)
            {
                btm = new Bitmap(R.CurCustomSelection.I);
            }
            else
            {
                btm = new Bitmap(IIsel[0].Width, IIsel[0].Height);
                for (int i = 0; i < btm.Width; i++)
                {
                    btm.SetPixel(i, btm.Height / 2, Color.White);
                }
                for (int i = 0; i < btm.Height; i++)
                {
                    btm.SetPixel(btm.Width / 2, i, Color.White);
                }
                Graphics g = System.Drawing.Graphics.FromImage(btm);
                // cx and cy sit one pixel past the centre lines, so the right and bottom quadrants
                // start just beyond the white cross; the left and top ones start at 1.
                int cx = (btm.Width) / 2 + 1;
                int cy = (btm.Height) / 2 + 1;
                int wW = btm.Width / 2;
                int wH = btm.Height / 2;
                if ((R.SelectionT & SelectionType.ComponentSelection) != 0)
                {
                    g.DrawImage(IIsel[0], new Rectangle(1, cy,
                    btm.Width / 2, btm.Height / 2));
                }
                if ((R.SelectionT & SelectionType.ModelSelection) != 0)
                {
                    g.DrawImage(IIsel[1], new Rectangle(cx, cy,
                    btm.Width / 2, btm.Height / 2));
                }
                if ((R.SelectionT & SelectionType.FaceSelection) != 0)
                {
                    g.DrawImage(IIsel[2], new Rectangle(1, 1,
                    btm.Width / 2, btm.Height / 2));
                }
                if ((R.SelectionT & SelectionType.LoopSelection) != 0)
                {
                    g.DrawImage(IIsel[3], new Rectangle(cx, 1,
                    btm.Width / 2, btm.Height / 2));
                }
                // The width works out as Width × H / Width, which equals H, so the result is
                // always an H by H square where H is the height of the toolbar button's image; for
                // example a 64 by 64 icon becomes 36 by 36 for a 36-pixel image.
                btm = new Bitmap(btm, new System.Drawing.Size((int)(((double)btm.Width) *
                    FM.SelectionBehindMB.BackgroundImage.Height / btm.Width), FM.SelectionBehindMB.BackgroundImage.Height));
            }
            // An L2 form also shows the icon on its own filter button; the generated icon is
            // whitened there, while a custom selection image is shown unchanged.
            if (this is SymeNixL2)
            {
                ((SymeNixL2)this).selectionFilterB.BackgroundImage = R.CurCustomSelection != null ? btm : Utility2.ConvertWhite(btm,250);
            }
            // FM's button is updated only while FM is visible; a hidden toolbar keeps its old
            // icon.
            if (FM != null && FM.Visible)
            {
                FM.SelectionBehindMB.BackgroundImage = btm;
            }
        }

        /// <summary>
        /// Shows or refreshes the floating toolbar. Both the delayed timer and direct calls from
        /// ShowToolBar end up here.
        /// </summary>
        public void ToolBarTimer2_Tick(object sender, EventArgs e)
        {
            // While set, no toolbar is shown and the timer keeps running.
            if (inhibiteMenuSelectionBar)
            {
                return;
            }
            if (!nearToCursor)
            {
                // With an anchor set, the pointer must be within 20 px by Manhattan distance. For
                // example, anchor (100,100) and pointer (112,110) give 12 + 10 = 22, so this tick
                // returns; the timer keeps running and the toolbar appears once the pointer comes
                // back within range.
                if (LastPointShowT.X >= 0)
                {
                    if (Math.Abs(LastPointShowT.X - Cursor.Position.X) +
                        Math.Abs(LastPointShowT.Y - Cursor.Position.Y) > 20)
                    {
                        return;
                    }
                }
            }
            // Stopped here so that one delayed request shows the toolbar only once.
            ToolBarTimer2.Stop();

            // When R is missing or has the toolbar turned off, a visible toolbar is hidden and
            // nothing is shown.
            if (R==null || !R.ShowMenuToolBar)
            {
                if (FM.Visible)
                {
                    HideMenuSelectionBar();
                }
                return;
            }
            
            // Each button is shown only when the selection gives it something to work on: colour
            // buttons need faces, isolate, hide and bounding box need models, move needs
            // components.
            toolStripButton1.Visible = R.SelectedFacesPlusCount > 0;
            toolStripButton2.Visible = R.SelectedModelsPlusCount > 0;
            hideSelectedTS.Visible = R.SelectedModelsPlusCount > 0;
            toolStripButton4.Visible = R.SelectedFaces.Count > 0 || R.SelectedModels.Count > 0 || R.SelectedComponents.Count > 0;
            BoundBoxButton.Visible = R.SelectedModelsPlusCount > 0;
            ShowInfoTS.Visible = R.SelectedObjectsCount > 0;
            MovetoolStrip.Visible = R.SelectedComponents.Count > 0;
            
            // Arms the 4000 ms auto-hide, restarting it from zero; with NewMethod the toolbar is
            // not hidden automatically.
            ToolBarTimer.Enabled = true;
            ToolBarTimer.Stop();
            if (!NewMethod)
            {
                ToolBarTimer.Start();
            }
            
            // First show: FM is owned by this form and then lays itself out.
            if (!FM.Visible)
            {
                FM.Show(this);
                FM.ShowProcess();
            }
            else
            {
                // If the toolbar is already visible and nothing is selected, or the newest
                // selected object is the one FM recorded as last clicked, the same trigger again
                // hides it, acting as a toggle.
                if (R.SelectedObjects.Count==0 ||
                    R.SelectedObjects[R.SelectedObjects.Count - 1] == FM.PreviousClicked)
                {
                    HideMenuSelectionBar();
                    return;
                }
                FM.UpdateMainPanelVis();
                FM.ShowProcess();
            }

            // Focus goes back to the render panel so keyboard input keeps going to the view rather
            // than to the toolbar.
            RenderPanel.Focus();
        }
        /// <summary>
        /// Decides whether the context menu may open and, if so, which items it shows, based on the
        /// current selection.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            if (NewMethod)
            {
                if (!OpenMenu)
                {
                    OpenMenu = true;
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                // Without NewMethod, a menu opening within 200 ms of the last Selection_MButtonUp
                // command is treated as part of that mouse action and cancelled.
                if ((DateTime.Now - MButtonUp).TotalMilliseconds < 200)
                {
                    e.Cancel = true;
                    return;
                }
            }
            // Show All needs an open assembly with a root that has a child list.
            showAllToolStripMenuItem.Visible = R.Assy !=null && R.Assy.RootCompo != null && R.Assy.RootCompo.ChildrenBly2 != null;
            addTextureToSelectedObjectsToolStripMenuItem.Visible = false;
            removeTextureFromTheSelectedObjectsToolStripMenuItem.Visible = false;
            resetColorOfTheSelectedObjectsToolStripMenuItem.Visible = R.SelectedFacesPlusCount != 0;
            setMaterialToSelectedObjectsToolStripMenuItem.Visible = false;
            changeAlphaForTheSelectedObjectsToolStripMenuItem.Visible = R.SelectedFacesPlusCount != 0;
            setDensityToolStripMenuItem.Visible = R.SelectedModelsPlusCount != 0;
            hideSelectedToolStripMenuItem.Visible = (R.SelectedModels.Count + R.SelectedComponents.Count) != 0;
            showInformationToolStripMenuItem.Visible = R.SelectedObjects.Count != 0;
            addComponentToolStripMenuItem.Visible = R.SelectedComponents.Count != 0;
            exportToolStripMenuItem.Visible = R.SelectedComponents.Count >= 1;
            RefSetMenuItem.Visible = false;
            // Delete Component is hidden whenever the root component is among the selection, so
            // the root cannot be deleted from here; this line reads R.Assy whenever components are
            // selected.
            removeComponentToolStripMenuItem.Visible = R.SelectedComponents.Count != 0 && !R.SelectedComponents.Contains(R.Assy.RootCompo);
            renameToolStripMenuItem.Visible = R.SelectedComponents.Count == 1;
            isolateComponentToolStripMenuItem.Visible = R.SelectedComponents.Count != 0;
            compoPositionMmodeToolStripMenuItem.Visible = R.SelectedComponents.Count != 0;
            setDisplayPartToolStripMenuItem.Visible = R.SelectedComponents.Count == 1;
            moveToolStripMenuItem.Visible = R.SelectedComponents.Count != 0;
            editAttributesToolStripMenuItem.Visible = false;
            RemoveModelMenuItem.Visible = R.SelectedModels.Count>0;
            // Expand depends on the tree view's selection, not on the 3D selection.
            expandToolStripMenuItem.Visible = R.BTC.TreeView.SelectedObject != null;
            int ssc = R.SelectedComponents.Count;
            
            displayParentToolStripMenuItem.Visible = false;
            // The menu opens only if the pointer is within 20 px of where the mouse went down, so
            // a right-button drag in the view does not pop it up. The menu is already opening here
            // (a Show() would raise Opening again: Mono recurses until the stack overflows).
            if (GetDistance(mousedown,System.Windows.Forms.Control.MousePosition)<20)
            {
                RenderC.ExecuteCommand("GetPoPupInfo");
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Straight-line distance in pixels; for example (0,0) to (3,4) gives sqrt(9 + 16) = 5.
        /// </summary>
        public static double GetDistance(Point p1, Point p2)
        {
            int dx = p2.X - p1.X;
            int dy = p2.Y - p1.Y;
            return Math.Sqrt(dx * dx + dy * dy);
        }
        /// <summary>
        /// Screen position of the last mouse-down on the form or the render panel;
        /// contextMenuStrip1_Opening measures from here.
        /// </summary>
        internal Point mousedown;

        private void SymeNixL1_MouseDown(object sender, MouseEventArgs e)
        {
            mousedown = System.Windows.Forms.Control.MousePosition;
        }

        private void removeTextureFromTheSelectedObjectsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RenderC.ExecuteCommand("RemoveTextureFromSelectedFaces");
        }

        /// <summary>
        /// Non-modal colour and transparency editor owned by R.F; the toolbar's colour button uses
        /// this same handler.
        /// </summary>
        private void changeAlphaForTheSelectedObjectsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AlphaForm af = new AlphaForm(R);
            af.Show(R.F);
        }
        private void hideSelectedModelsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RenderC.ExecuteCommand("hideselected");
        }
        void resetColorToSelectedObjectsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RenderC.ExecuteCommand("resetcolor");
        }
        void setMaterialToSelectedObjectsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MaterialPanel mp = new MaterialPanel(R);
            mp.Show(R.F);
        }
        void addTextureToSelectedObjectsToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        private void removeComponentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The static RenderC.UpdateDeep flag is set before the command, as Add Component and
            // Rename also do; the AskTreeView command clears it after the tree is rebuilt.
            RenderC.UpdateDeep = true;
            RenderC.ExecuteCommand("removecomponent");
        }

        private void setDisplayPartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Items built by AddDisplayParentToPopup carry a ParteBly tag and set that part
            // directly; the plain menu item has no tag and goes through the renderer command.
            if (((ToolStripMenuItem)sender).Tag is ParteBly parte)
            {
                R.Assy.SetDisplayPart(parte);
                return;
            }
            RenderC.ExecuteCommand("setdisplaypart");
        }

        /// <summary>
        /// Sends Name as a renderer command (an empty string when null), then chooses the panel
        /// cursor; any name without a custom cursor, or whose cursor failed to load, resets the
        /// cursor to the default.
        /// </summary>
        internal void ViewOperation(string Name)
        {
            RenderC.ExecuteCommand(Name ?? "");
            if (Name == "zoomWindowB")
            {
                if (zoomSelCursor != null)
                {
                    RenderPanel.Cursor = zoomSelCursor;
                }
            }
            else if (Name == "panB")
            {
                if (moveCursor != null)
                {
                    RenderPanel.Cursor = moveCursor;
                }
            }
            else if (Name == "zoomB")
            {
                if (zoomCursor != null)
                {
                    RenderPanel.Cursor = zoomCursor;
                }
            }
            else if (Name == "rotateB")
            {
                if (rotCursor != null)
                {
                    RenderPanel.Cursor = rotCursor;
                }
            }
            else
            {
                RenderPanel.Cursor = null;
            }
        }

        private void MouseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tmm = (ToolStripMenuItem)sender;
            // The command is built from the menu item's name, for example
            // "zoomWindowToolStripMenuItem" becomes "zoomWindowB" and "panToolStripMenuItem"
            // becomes "panB", so renaming an item in the designer changes the command it sends.
            ViewOperation(tmm.Name.Replace("ToolStripMenuItem", "B"));
        }

        private void FitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RenderC.ExecuteCommand("FitAll");
        }
             
        private void showAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RenderC.ExecuteCommand("showall");
        }

        public void OpenFile(string name)
        {
            // Calls from other threads are marshalled to the UI thread with Invoke, which waits
            // until the command has been sent.
            if (InvokeRequired)
            {
                this.Invoke(new Action(() => OpenFile(name)));
                return;
            }
            RenderC.ExecuteCommand("OpenFile=" + name);
        }
        /// <summary>
        /// Same marshalling as OpenFile; only the renderer command differs.
        /// </summary>
        public void OpenFileSync(string name)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action(() => OpenFileSync(name)));
                return;
            }
            RenderC.ExecuteCommand("OpenFileSynch=" + name);
        }

        /// <summary>
        /// Turns a view button's name into a "view:..." command; the name comes from a menu item or
        /// a Control, and unknown names send nothing, so the names here must match the designer's.
        /// </summary>
        public void OrientView(object sender, EventArgs e)
        {
            string name;
            if (sender is ToolStripMenuItem menuItem)
            {
                name = menuItem.Name;
            }
            else
            {
                name = ((Control)sender).Name;
            }
            if (name == "TopViewButton")
            {
                RenderC.ExecuteCommand("view:top");
            }
            else if (name == "FrontViewButton")
            {
                RenderC.ExecuteCommand("view:front");
            }
            else if (name == "RearViewButton")
            {
                RenderC.ExecuteCommand("view:rear");
            }
            else if (name == "LeftViewButton")
            {
                RenderC.ExecuteCommand("view:left");
            }
            else if (name == "RightViewButton")
            {
                RenderC.ExecuteCommand("view:right");
            }
            else if (name == "BottomViewButton")
            {
                RenderC.ExecuteCommand("view:bottom");
            }
            else if (name == "TrimetricViewButton")
            {
                RenderC.ExecuteCommand("view:trimetric");
            }
            else if (name == "IsometricViewButton")
            {
                RenderC.ExecuteCommand("view:isometric");
            }
        }
                
        
        internal void ShowInfoForSelected()
        {
            RenderC.ExecuteCommand("ShowInfoForSelected");
        }

        private void showInformationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowInfoForSelected();
        }

        private void setDensityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MileLin.VelsaNo.Density qq = new MileLin.VelsaNo.Density(R);
            qq.Show(R.F);
        }

        private void isolateComponentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RenderC.ExecuteCommand("IsolateComponent");
        }

        private void compoPositionMmodeToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Sends the position of the clicked item in the drop-down: Real Position 0, Override
            // Position 1, Override without moving children 2; the check marks are set later by a
            // SetOverridePosition command carrying the same index.
            RenderC.ExecuteCommand("SetOverridePosition=" + compoPositionMmodeToolStripMenuItem.DropDownItems.IndexOf(e.ClickedItem).ToString());
        }

        private void moveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RenderC.ExecuteCommand("moveclicked");
        }
        private void editAttributesToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Asks for a .bly file name to save to. It returns null when file-system access is refused
        /// or the dialog is cancelled; a start path is split into the folder and the file name the
        /// dialog opens with.
        /// </summary>
        public static string GetNewFilename(string StartPath, string ext = ".bly")
        {
            if (!RenderC.FileSystemAccess(true))
            {
                return null;
            }
            SaveFileDialog LoadDialog = new SaveFileDialog();
            LoadDialog.DefaultExt = ".bly";
            if (StartPath != null)
            {
                LoadDialog.InitialDirectory = System.IO.Path.GetDirectoryName(StartPath);
                LoadDialog.FileName = Path.GetFileName(StartPath);
            }
            LoadDialog.Title = "Save Bly File";
            LoadDialog.Filter = "NormeLio File|*.bly";
            LoadDialog.FilterIndex = 0;
            if (LoadDialog.ShowDialog() == DialogResult.OK)
            {
                return LoadDialog.FileName;
            }
            return null;
        }
        /// <summary>
        /// Suggests "&lt;assembly folder&gt;\&lt;component name&gt;&lt;Ext&gt;" only when exactly
        /// one component is selected; otherwise null, and the dialog opens without a preset name.
        /// </summary>
        private string GetExportStartFilename(string Ext)
        {
            string path =null;
            if (R.SelectedComponents.Count == 1)
            {
                path = System.IO.Path.Combine(Path.GetDirectoryName(R.Assy.nomeParteBly), R.SelectedComponents[0].Name + Ext);
            }
            return path;
        }

        /// <summary>
        /// Exports the selected components either to a file the user picks or to a temporary .bly
        /// that a new viewer process opens.
        /// </summary>
        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string path;
            if (sender == exportToFileToolStripMenuItem)
            {
                path = GetNewFilename(GetExportStartFilename(".bly"));
                if (path == null)
                {
                    return;
                }
            }
            else
            {
                // For a session export, the temporary file is named after the first selected
                // component's part file; the menu item is shown only when at least one component
                // is selected.
                path = System.IO.Path.Combine(System.Environment.GetEnvironmentVariable("TEMP"), System.IO.Path.GetFileNameWithoutExtension(
                    R.SelectedComponents[0].Part.partName) + ".bly");
            }
            RenderC.ExecuteCommand("Export_ExportSelected=" + path);
            if (sender == exportToSessionToolStripMenuItem)
            {
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                // The new instance receives the path first and "-delInput" second, which is
                // exactly the pair its Shown handler looks for before deleting the temporary file.
                Process.Start(new ProcessStartInfo
                {
                    WindowStyle = ProcessWindowStyle.Normal,
                    FileName = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "Normelio.exe"),
                    Arguments = "\"" + path + "\"" +
                    " -delInput"
                });
            }
        }

        private void keepVisibleAndSaveMemoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RenderC.ExecuteCommand("keepVisibleAndSaveMemory");
        }

        /// <summary>
        /// Returns every chosen file name, even when only one could be chosen; null when access is
        /// refused, the dialog is cancelled or nothing is chosen. A null filter uses
        /// RenderC.FiltroOpen.
        /// </summary>
        public static string[] SelectSingleFile(string CustomFilter, bool multi = false)
        {
            if (!RenderC.FileSystemAccess(true))
            {
                return null;
            }
            OpenFileDialog LoadFileDialog = new OpenFileDialog();
            LoadFileDialog.ShowHelp = false;
            if (CustomFilter == null)
            {
                LoadFileDialog.Filter = RenderC.FiltroOpen;
            }
            else
            {
                LoadFileDialog.Filter = CustomFilter;
            }
            LoadFileDialog.Multiselect = multi;

            LoadFileDialog.Title = "Select file to Load";
            if(LoadFileDialog.ShowDialog()!= DialogResult.OK)
            {
                return null;
            }
            if (LoadFileDialog.FileNames.Length == 0)
            {
                return null;
            }
            return LoadFileDialog.FileNames;
        }

        internal void addComponentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(R.Assy==null)
            {
                return;
            }
            string[] S = SelectSingleFile(null, true);
            if (S == null || S.Length==0)
            {
                return;
            }
            RenderC.UpdateDeep = true;
            // Several files become one payload, for example {"a.bly","b.bly"} gives
            // "AddComponent=a.bly|b.bly".
            string tot = String.Join("|", S).TrimEnd('|');
            RenderC.ExecuteCommand("AddComponent=" + tot);
        }

        private void RemoveModelMenuItem_Click(object sender, EventArgs e)
        {
            RenderC.ExecuteCommand("RemoveModel");
        }

        private void removeCurvesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With ii at 0, the command sent is "RemoveCurves|All".
            int ii = 0;
            string[] SS = { "All", "Main" };
            RenderC.ExecuteCommand("RemoveCurves|" + SS[ii]);
        }

        internal void ShowBoundingBox(bool onlyselectedcompos)
        {
            if (R.Box_Panel == null)
            {
                // The BoxForm constructor registers itself as R.Box_Panel, which is why the next
                // line can show it; an existing panel is refreshed instead of being recreated.
                new BoxForm(R,onlyselectedcompos);
                R.Box_Panel.Show(R.F);
                return;
            }
            R.Box_Panel.UpdateSelectedCompos();
            R.Box_Panel.UpdateB(onlyselectedcompos);
        }

        private void BoundBoxButton_Click(object sender, EventArgs e)
        {
            ShowBoundingBox(true);
        }

        private void RefSetMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Sends the clicked item's text, for example "SetReferenceSet=Entire Set".
            RenderC.ExecuteCommand("SetReferenceSet=" + e.ClickedItem.Text);
        }

        internal void liveSectionStripButton_Click(object sender, EventArgs e)
        {
            if (R.Assy == null)
            {
                System.Windows.Forms.MessageBox.Show("Open Something To Section", "Warning");
                return;
            }
            RenderC.ExecuteCommand("LiveSection");
        }

        private void RenderNowT_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A click shows the selection list at full opacity and hovering shows it at half; leaving
        /// closes it after 400 ms only if it is still translucent, so a clicked list stays open.
        /// </summary>
        private void SelectionBehindMB_Click(object sender, EventArgs e)
        {
            R.ShowSB(1.0);
        }

        private void SelectionBehindMB_MouseEnter(object sender, EventArgs e)
        {
            R.ShowSB(0.5);
        }

        private void SelectionBehindMB_MouseLeave(object sender, EventArgs e)
        {
            if (R.SB != null && R.SB.Opacity != 1.0)
            {
                R.SB.CloseAfterTimer(400);
            }
        }

        private void ShowInfoTS_Click(object sender, EventArgs e)
        {
            ShowInfoForSelected();
        }

        /// <summary>
        /// With a "-dock=" argument the form starts hidden; Shown later docks it and shows it
        /// again.
        /// </summary>
        private void SymeNixL1_Load(object sender, EventArgs e)
        {
            if(args != null) // if has arguments, docking, hide my own form
            {
                foreach (var item in args)
                {
                    if (item.StartsWith("-dock="))
                    {
                        this.Hide();
                        return;
                    }
                }
            }
            return;
        }
        private BlySplashScreen BSS;
        internal WebBrowserBly WB;

        /// <summary>
        /// Startup sequence: bring the window forward, initialise R (licensed or demo), load
        /// plugins, translate texts, open file arguments, then handle -delInput, -Interprocess= and
        /// -dock=. Any exception is logged so that Shown never throws.
        /// </summary>
        private void SymeNixL1_Shown(object sender, EventArgs e)
        {
            try
            {
                ShowInTaskbar = true;
                this.BringToFront();
                this.Focus();
                this.Activate();
                this.Update();
                if (R != null)
                {
                    try
                    {
                        // Demo mode unless some argument starts with "Lic="; errors from R.Init
                        // are swallowed so that the rest of startup still runs.
                        bool demoMode = true;
                        if (args != null)
                        {
                            foreach (string arg in args)
                            {
                                if (arg.StartsWith("Lic="))
                                {
                                    demoMode = false;
                                    break;
                                }
                            }
                        }
                        R.Init(demoMode);
                    }
                    catch (Exception es)
                    {

                    }
                }
                AddPlugins();
                if (R != null)
                {
                    List<ToolTip> TTL = new List<ToolTip>(); ;
                    TTL.Add(toolTip1);
                    // Texts are translated after plugins are loaded, with toolTip1 passed so
                    // tooltip texts are included.
                    R.LU.TraduciTesti(this, RenderC.Setts.Language, TTL);
                }
                if (args != null && args.Length > 0)
                {
                    foreach (string arg in args)
                    {
                        // An argument counts as a file when it does not start with '-' and
                        // contains a dot, for example "C:\models\gear.bly"; "-dock=123" does not.
                        if (arg != null && arg.Length > 0 && !arg.StartsWith("-") &&
                            arg.Contains("."))
                        {
                            OpenFile(arg);
                        }
                    }
                }
                if (args != null && args.Length > 1)
                {
                    // "-delInput" must be the second argument; the temporary file named by the
                    // first is deleted on a background STA thread once an assembly is loaded.
                    if (args[1] != null && args[1] == "-delInput")
                    {
                        Thread th = new Thread(() => { DelFile(args[0]); });
                        th.SetApartmentState(ApartmentState.STA);
                        th.IsBackground = true;
                        th.Start();
                    }
                }

                if (args != null)
                {
                    foreach (string arg in args)
                    {
                        // "-Interprocess=<code>" starts a client on localhost with that code and
                        // DDD as its message callback; FormClosing stops it.
                        if (arg != null && arg.Length > 0 && arg.StartsWith("-Interprocess="))
                        {
                            CommCode = arg.Replace("-Interprocess=", "");
                            IPCClient = new InterProcessComm.ClientBly("localhost", CommCode,DDD);
                            IPCClient.keepAliveUntilStop = true;
                        }else if (arg != null && arg.Length > 0 && arg.StartsWith("-dock="))
                        {
                            DockInParent((IntPtr)Convert.ToUInt64(arg.Replace("-dock=", "")));
                            Show();
                        }
                    }
                }
            }
            catch (Exception es)
            {
                Macro.g_f_f("Shown=" + es.Message + "\r\n" + es.StackTrace);
            }
        }
        string MessageB2;
        private string CommCode;
        public InterProcessComm.ClientBly IPCClient;
        void DDD2(string messageB)
        {
            mmm2(messageB);
        }
        /// <summary>
        /// Copies the message into a field and runs mmm2 on the UI thread; Invoke blocks the caller
        /// until mmm2 has finished.
        /// </summary>
        void DDD(string messageB)
        {
            MessageB2 = (string)messageB.Clone();
            this.Invoke(new Action(() => DDD2(MessageB2)));
        }
        /// <summary>
        /// Polls every 100 ms until R.Assy is set, waits another 300 ms, then deletes the first
        /// argument's file; any error is ignored.
        /// </summary>
        private void DelFile(string path)
        {
            while (R.Assy == null)
            {
                Thread.Sleep(100);
            }
            try
            {
                Thread.Sleep(300);
                File.Delete(args[0]);
            }
            catch(Exception es)
            {

            }
        }
        
        /// <summary>
        /// Loads plugins from a folder named by Utility2.Architecture() beside the executable; a
        /// missing folder means no plugins.
        /// </summary>
        private void AddPlugins()
        {
            try
            {
                string dire = Path.Combine(
                    Path.GetDirectoryName(
                    Application.ExecutablePath), Utility2.Architecture());
                if (!Directory.Exists(dire))
                {
                    return;
                }
                string[] fls = Directory.GetFiles(dire, "*.dll");
                for (int i = 0; i < fls.Length; i++)
                {
                    // Two files with fixed names are deleted first, ignoring case; neither name is
                    // in the Plugin whitelist, so AddPlugin would reject them even though the file
                    // list was taken before the deletion.
                    if (Path.GetFileNameWithoutExtension(fls[i]).ToLower() == "alsarel" ||
                        Path.GetFileNameWithoutExtension(fls[i]).ToLower() == "bly4levia")
                    {
                        try
                        {
                            File.Delete(fls[i]);
                        }
                        catch (Exception es)
                        {

                        }
                    }
                }

                for (int i = 0; i < fls.Length; i++)
                {
                    AddPlugin(fls[i]);
                }
            }
            catch (Exception es)
            {
                // Any failure is logged and startup carries on without the remaining plugins.
                Macro.g_f_f(es.Message + "\r\n" + es.StackTrace);
            }
        }

        /// <summary>
        /// Loads one plugin DLL. A whitelisted assembly must contain a type BlyPI or BlyPI2, with
        /// no namespace, that has a public parameterless constructor and a public Start method
        /// whose one parameter matches this form's runtime type. The result is the plugin type, or
        /// null when the file is rejected or fails.
        /// </summary>
        private System.Type AddPlugin(string FileN)
        {
            try
            {
                if(Array.IndexOf(Plugin, Path.GetFileNameWithoutExtension(FileN).ToLower())<0)
                {
                    return null;
                }
                System.Reflection.Assembly assemblyFile = System.Reflection.Assembly.LoadFrom(FileN);
                if (assemblyFile == null)
                {
                    return null;
                }
                Type t1 = assemblyFile.GetType("BlyPI");
                if (t1==null)
                {
                    t1 = assemblyFile.GetType("BlyPI2");
                }
                if (t1 == null)
                {
                    return null;
                }
                var OO=t1.GetMethod("Start", new Type[] { this.GetType()});
                if (OO == null)
                {
                    return null;
                }
                var qq1=Activator.CreateInstance(t1);
                // The plugin receives this form and can hook into it, for example through
                // ProcessCommand, PostProcessCommand or MessageDelegateFL.
                OO.Invoke(qq1, new object[] { this });
                return t1;
            }
            catch(Exception es)
            {
                Macro.g_f_f(FileN + "\r\n" + es.Message + "\r\n" + es.StackTrace);
            }
            return null;
        }

        private void RenderPanel_Paint(object sender, PaintEventArgs e)
        {
            if (R != null)
            {
                RenderC.ExecuteCommand("RenderPaint");
            }
        }

        private void RenderPanel_Resize(object sender, EventArgs e)
        {
            if (R != null)
            {
                RenderC.ExecuteCommand("Resize");
            }
        }

        /// <summary>
        /// Adds an object to, or removes it from, the selection lists. S0 is a type code: "153"
        /// components, "152" models, "151" faces, "150" curves; other codes and empty IDs are
        /// ignored.
        /// </summary>
        private void AddToSelection(string S0, string S1, bool add, bool updatetree, bool finalUpdateTree)
        {
            if (S1.Length == 0)
            {
                return;
            }
            string st = S1;
            if (S0 == "153")
            {
                ComponenteBlyR o2 = R.FindComponent(st);
                if (o2 == null)
                {
                    return;
                }
                if (add)
                {
                    // Removing before adding moves the component to the end of SelectedComponents,
                    // so no duplicates appear and the newest one is last.
                    R.SelectedComponents.Remove(o2);
                    o2.Selected_ = true;
                    R.SelectedComponents.Add(o2);
                    R.SelectedObjects.Add(o2);
                    if (updatetree)
                    {
                        // Only component changes are mirrored in the tree; finalUpdateTree is
                        // passed on to SelectInBom.
                        R.BTC.SelectInBom(o2, finalUpdateTree);
                    }
                }

                if (!add)
                {
                    o2.Selected_ = false;
                    R.SelectedComponents.Remove(o2);
                    R.SelectedObjects.Remove(o2);
                    if (updatetree)
                    {
                        R.BTC.SelectInBom(o2, finalUpdateTree);
                    }
                }
                return;
            }

            {
                BlyDisplayO o2;
                List<BlyDisplayO> m2 = null;
                if (S0 == "152")
                {
                    m2 = R.SelectedModels;
                }
                else if (S0 == "151")
                {
                    m2 = R.SelectedFaces;
                }
                else if (S0 == "150")
                {
                    m2 = R.SelectedCurves;
                }
                else
                {
                    return;
                }
                // The type code is passed as a number, for example "151" becomes 151.
                o2 = R.FindObject(st, Convert.ToInt32(S0), true);
                if (m2 == null)
                {
                    return;
                }
                if (add)
                {
                    // Same remove-then-add ordering as for components, so the newest object ends
                    // up last in its typed list.
                    m2.Remove(o2);
                    m2.Add(o2);
                    R.SelectedObjects.Add(o2);
                }
                else
                {
                    m2.Remove(o2);
                    R.SelectedObjects.Remove(o2);
                }
            }
        }
        /// <summary>
        /// When true, ToolBarTimer2_Tick shows the toolbar wherever the pointer has moved since the
        /// request.
        /// </summary>
        public bool nearToCursor = false;
        ~SymeNixL1()
        {
            Macro.g_f_f("Disposed23");
        }
        public delegate bool PreProcessCommandF(string A,string B);
        /// <summary>
        /// Called before the built-in dispatch; its bool result is not checked, so dispatch always
        /// goes on.
        /// </summary>
        public PreProcessCommandF PreProcessCommand;
        /// <summary>
        /// Cursor position when a delayed toolbar show was requested, or (-1,-1) for none.
        /// </summary>
        public Point LastPointShowT;
        /// <summary>
        /// While true, ToolBarTimer2_Tick shows nothing.
        /// </summary>
        public bool inhibiteMenuSelectionBar = false;
        /// <summary>
        /// Chooses between two toolbar behaviours: when true, delayed shows are ignored,
        /// RightButtonUp opens the toolbar at once and OpenMenu gates the context menu; when false,
        /// delayed timers, auto-hide and the 200 ms guard are used.
        /// </summary>
        bool NewMethod = false;
        /// <summary>
        /// Handles a command from the renderer: A is the name, sometimes with a prefix that routes
        /// it to a helper form, and B is the payload. Forms are created on demand, and every
        /// PostProcessCommand handler runs afterwards unless a branch returns early.
        /// </summary>
        public void ProcessCommand2(string A, string B)
        {
            if (PreProcessCommand != null)
            {
                PreProcessCommand(A, B);
            }
            if (A == "Render")
            {
                // Renders with the resize flag only when B is exactly "Resize".
                R.Render(B == "Resize");
            }
            else if (A == "Finalize")
            {
                RenderC.ExecuteCommand("Finalize");
            }
            else if (A.StartsWith("Selection_"))
            {
                // The prefix is stripped before the inner names are compared.
                A = A.Substring("Selection_".Length);
                if (A == "ResetSelection")
                {
                    // Clears OA, the selected flag on each component, all the typed lists and the
                    // tree selection.
                    R.OA.Clear();
                    foreach (ComponenteBlyR sc in R.SelectedComponents)
                    {
                        sc.Selected_ = false;
                    }
                    R.SelectedComponents.Clear();
                    R.SelectedModels.Clear();
                    R.SelectedFaces.Clear();
                    R.SelectedCurves.Clear();
                    R.SelectedObjects.Clear();
                    if (R.BTC != null)
                    {
                        R.BTC.SelectInBom(null, true);
                    }
                }
                else if (A == "AddToSelection" || A == "RemoveFromSelection")
                {
                    bool o1 = A == "AddToSelection";
                    // B is "code;id", for example "153;id1" selects the component id1; a remove
                    // uses the same format.
                    string[] S = B.Split(';');
                    AddToSelection(S[0], S[1], o1, true, true);
                }
                else if (A == "SetSelection")
                {
                    // B is "code;id1;id2;...", all of one type; layout is suspended during the
                    // batch, and only the first ID asks for the final tree update (ii == 1).
                    string[] SS = B.Split(';');
                    R.F.SuspendLayout();
                    R.treeView2.SuspendLayout();
                    for (int ii = 1; ii < SS.Length; ii++)
                    {
                        AddToSelection(SS[0], SS[ii], true, true, ii == 1);
                    }
                    R.treeView2.ResumeLayout();
                    R.F.ResumeLayout();
                    R.treeView2.Update();
                }
                else if (A == "SetOA")
                {
                    // Each ';'-separated field becomes a TraceObjR, and the open selection list is
                    // refreshed to show them.
                    string[] dt = B.Split(';');
                    R.OA.Clear();
                    foreach (string s1 in dt)
                    {
                        R.OA.Add(new TraceObjR(s1));
                    }

                    if (R.SB != null)
                    {
                        R.SB.RefreshList();
                    }
                }
                else if (A == "MButtonUp")
                {
                    MButtonUp = DateTime.Now;
                }
                else if (A == "SetSelectionT")
                {
                    // B is the integer value of the SelectionType flags; SetMSBIcon reads these
                    // bits to build its icon.
                    R.SelectionT = (SelectionType)Convert.ToInt32(B);
                }
                else if (A.StartsWith("AdvancedSelection"))
                {
                    if (R.AS == null)
                    {
                        // Created with B the first time; the branches below then update it.
                        R.AS = new MileLin.AdvancedSelection(R, B);
                    }
                    if (A.Contains("SetData"))
                    {
                        // B is "a|b|c": label5 gets a, label4 gets b or "0" when missing, and
                        // label9 is changed only when c is present.
                        string[] oo = B.Split('|');
                        R.AS.label5.Text = oo[0];
                        R.AS.label4.Text = oo.Length > 1 ? oo[1] : "0";
                        if (oo.Length > 2)
                        {
                            R.AS.label9.Text = oo[2];
                        }
                    }
                    else if (A.Contains("SetFilter"))
                    {
                        R.AS.faceFilterC1.SetFilter(B);
                    }
                    else
                    {
                        R.AS.Set(B);
                    }
                    if (!R.AS.Visible)
                    {
                        R.AS.Show(this);
                    }
                }
            }
            else if (A.StartsWith("openProgressReport"))
            {
                // Only one progress report is created; later updates go to it while it exists.
                if (R.PR == null)
                {
                    R.PR = new MileLin.ProgressReport(R);
                    R.PR.Show(this);
                }
            }
            else if (A.StartsWith("UpdateProgressReport"))
            {
                if (R.PR != null)
                {
                    R.PR.UpdateProgress(B);
                }
            }
            else if (A.StartsWith("closeProgressReport"))
            {
                R.PR.Close();
            }
            else if (A.StartsWith("PointSelection:"))
            {
                A = A.Substring("PointSelection:".Length);
                if (A == "Open")
                {
                    // Each "Open" creates a new point-selection form; other names go to the
                    // current one if it exists.
                    R.PointSelectionF = new MileLin.PointSelection(R,false,null);
                    R.PointSelectionF.Show(R.F);
                }
                else if (R.PointSelectionF != null)
                {
                    R.PointSelectionF.ProcessCommandPoint(A, B);
                }
            }
            else if (A.StartsWith("distanceselection:"))
            {
                A = A.Substring("distanceselection:".Length);
                if (R.DistanceF != null)
                {
                    R.DistanceF.ProcessCommandDistance(A, B);
                }
            }
            else if (A.StartsWith("ThreePoints:"))
            {
                A = A.Substring("ThreePoints:".Length);
                if (A == "Open")
                {
                    // "Open" creates a new form; every other name goes to the current
                    // ThreePointsF.
                    R.ThreePointsF = new MileLin.ThreePoints(R);
                    R.ThreePointsF.Show(R.F);
                }
                else
                {
                    R.ThreePointsF.ProcessCommand2(A, B);
                }
            }
            else if (A.StartsWith("AxisSelection:"))
            {
                A = A.Substring("AxisSelection:".Length);
                if (A == "Open")
                {
                    // Same pattern as ThreePoints: "Open" creates a new form, everything else goes
                    // to AxisSelectionF.
                    R.AxisSelectionF = new MileLin.AxisSelection(R, null);
                    R.AxisSelectionF.Show(R.F);
                }
                else
                {
                    R.AxisSelectionF.ProcessCommand2(A, B);
                }
            }
            else if (A.StartsWith("Angle:"))
            {
                A = A.Substring("Angle:".Length);
                R.AngleF.ProcessCommand2(A, B);
            }
            else if (A.StartsWith("livesection:"))
            {
                A = A.Substring("livesection:".Length);
                if (R.LS == null && A == "show")
                {
                    // The SectionForm constructor stores itself in R.LS; while a section form
                    // exists, "show" and "close" are also passed to it after being handled here.
                    new MileLin.SectionForm(R);
                    R.LS.Show(R.F);
                }
                else if (R.LS != null && A == "close")
                {
                    R.LS.Close();
                }
                if (R.LS == null)
                {
                    // With no section form, this returns before the PostProcessCommand handlers
                    // run.
                    return;
                }
                R.LS.ProcessCommand2(A, B);
            }
            else if (A.StartsWith("boundingbox:"))
            {
                A = A.Substring("boundingbox:".Length);
                if (R.Box_Panel != null)
                {
                    R.Box_Panel.ProcessCommand2(A, B);
                }
            }
            else if (A.StartsWith("FaceInfo_"))
            {
                A = A.Substring("FaceInfo_".Length);
                R.FInfo.ProcessCommand2(A, B);
            }
            else if (A.StartsWith("Info_"))
            {
                A = A.Substring("Info_".Length);
                // The info window is created and shown the first time any Info_ command arrives.
                if (R.InfoW == null)
                {
                    R.InfoW = new InfoWindow(R);
                    R.InfoW.Show(this);
                }
                R.InfoW.ProcessCommand2(A, B);
            }
            else if (A == "SetSettings")
            {
                // The settings window is created on the first SetSettings command and receives
                // every one.
                if (R.AdvSett == null)
                {
                    R.AdvSett = new AdvancedSettings(R);
                    R.AdvSett.Show(this);
                }
                R.AdvSett.ProcessCommand2(A, B);
            }
            else if (A == "SetUnits")
            {
                // B is "distance;weight" as indices. Distance 0 is mm, 1 cm (×0.1), 2 in
                // (×0.03937…); weight 0 is g (×1000), 1 Kg, 2 lbm (×2.20462). For example "2;2"
                // shows 254 mm as 10 in and 3 Kg as 6.61 lbm; any other index keeps mm or Kg with
                // multiplier 1.
                string[] S = B.Split(';');
                if (S.Length >= 2)
                {
                    RenderC.DistanceUnitI = Convert.ToInt32(S[0]);
                    RenderC.WeightUnitI = Convert.ToInt32(S[1]);
                    RenderC.DistanceMult = 1;
                    RenderC.WeightMult = 1;
                    RenderC.DistanceUnit = "mm";
                    RenderC.WeightUnit = "Kg";
                    if (RenderC.DistanceUnitI == 1)
                    {
                        RenderC.DistanceMult = 0.1;
                        RenderC.DistanceUnit = "cm";
                    }
                    else if (RenderC.DistanceUnitI == 2)
                    {
                        RenderC.DistanceMult = 0.03937007874015748;
                        RenderC.DistanceUnit = "in";
                    }
                    
                    if (RenderC.WeightUnitI == 0)
                    {
                        RenderC.WeightUnit = "g";
                        RenderC.WeightMult = 1000;
                    }
                    else if (RenderC.WeightUnitI == 2)
                    {
                        RenderC.WeightUnit = "lbm";
                        RenderC.WeightMult = 2.20462;
                    }
                }
            }
            else if (A == "AfterSelection")
            {
                // B is the show delay in milliseconds; null means an immediate show.
                ShowToolBar(B == null ? 0 : Convert.ToInt32(B));
            }
            else if (A == "AddRefSetsToPopup")
            {
                // B lists reference sets, one per line; one marked "Active=" is added without the
                // prefix and disabled. "Entire Set" sits at index 0, so line ii is item ii+1; for
                // example "A\nActive=B" gives Entire Set, A and a disabled B.
                string[] S = B.Split('\n');
                if (S.Length == 0)
                {
                    return;
                }
                bool hasActive = false;
                RefSetMenuItem.DropDownItems.Clear();
                RefSetMenuItem.Visible = true;
                RefSetMenuItem.DropDownItems.Add("Entire Set");
                for (int ii = 0; ii < S.Length; ii++)
                {
                    if (S[ii].StartsWith("Active="))
                    {
                        hasActive = true;
                        RefSetMenuItem.DropDownItems.Add(S[ii].Substring("Active=".Length));
                        RefSetMenuItem.DropDownItems[ii + 1].Enabled = false;
                    }
                    else
                    {
                        RefSetMenuItem.DropDownItems.Add(S[ii]);
                    }
                }
                // With no active set, the whole part is the current reference set, so "Entire Set"
                // is disabled.
                if (!hasActive)
                {
                    RefSetMenuItem.DropDownItems[0].Enabled = false;
                }
                mainContextMenuStrip.Update();
            }
            else if (A == "AddDisplayParentToPopup")
            {
                // Each line is "text|partId"; the matching part goes into the item's Tag, and
                // clicking it sets that part as display part through
                // setDisplayPartToolStripMenuItem_Click.
                string[] S = B.Split('\n');
                if (S.Length == 0)
                {
                    return;
                }
                displayParentToolStripMenuItem.Visible = true;
                displayParentToolStripMenuItem.DropDownItems.Clear();
                ParteBly f = R.Assy.RootCompo.Part;
                foreach (string S1 in S)
                {
                    ToolStripMenuItem tsmi = new ToolStripMenuItem();
                    string[] QQ = S1.Split('|');
                    tsmi.Text = QQ[0];
                    tsmi.Tag = R.FindPart(QQ[1]);
                    tsmi.Click += new EventHandler(setDisplayPartToolStripMenuItem_Click);
                    displayParentToolStripMenuItem.DropDownItems.Add(tsmi);
                }
            }
            else if (A == "SetOverridePosition")
            {
                // Checks only the item at index B (0 to 2, as sent by
                // compoPositionMmodeToolStripMenuItem_DropDownItemClicked) and clears the others.
                int otype = Convert.ToInt32(B);
                foreach (ToolStripMenuItem t in compoPositionMmodeToolStripMenuItem.DropDownItems)
                {
                    t.Checked = false;
                }
                
                ((ToolStripMenuItem)compoPositionMmodeToolStripMenuItem.DropDownItems[otype]).Checked = true;
            }
            else if (A.StartsWith("Fly_"))
            {
                A = A.Substring("Fly_".Length);
                if (A == "ShowFly")
                {
                    // The fly form is created once and gets the payload through "SetFly" before
                    // its first show.
                    if (R.FLY2 == null)
                    {
                        R.FLY2 = new MileLin.Fly2(R);
                    }
                    R.FLY2.ProcessCommand2("SetFly", B);
                    if (!R.FLY2.Visible)
                    {
                        R.FLY2.Show(RenderPanel);
                        // After its first show the form is moved 20 px to the right.
                        R.FLY2.Location = new Point(R.FLY2.Location.X + 20, R.FLY2.Location.Y);
                    }
                }
                else if (R.FLY2 != null)
                {
                    R.FLY2.ProcessCommand2(A, B);
                }
            }
            else if (A == "Layers")
            {
                if (R.LayersForm == null)
                {
                    R.LayersForm = new MileLin.Layers(R);
                    R.LayersForm.Show(this);
                }
                // A "Set=" payload is passed on without its four-character prefix.
                if (B.StartsWith("Set="))
                {
                    R.LayersForm.Set(B.Substring(4));
                }
            }
            else if (A == "AskTreeView")
            {
                // Rebuilds the tree after the renderer reports a new assembly structure. The root
                // is remembered first, so the tree is rebuilt only when the assembly was closed or
                // its root replaced; the same root keeps the current rows.
                ComponenteBlyR cprr = null;
                if (R.Assy != null)
                {
                    cprr = R.Assy.RootCompo;
                }
                // Single quotes around the payload are trimmed before it is parsed.
                B = B.Trim(new char[] { '\'' });
                R.UpdateAssy(B);
                RenderC.UpdateDeep = false;
                if ((cprr != null && R.Assy == null) ||
                    (R.Assy != null && R.Assy.RootCompo != cprr))
                {
                    CloseAllSmallBase();
                    if (cprr != null)
                    {
                        R.BTC.Rows.Remove(cprr.T);
                    }
                    // The old root row and the Drawings row are removed before CompilaBOM rebuilds
                    // the bill of materials.
                    R.BTC.Rows.Remove(R.BTC.Drawings);
                    R.BTC.CompilaBOM();
                }
            }
            else if (A == "PartList")
            {
                B = B.Trim(new char[]{'\''});
                R.UpdateParts(B);
            }
            else if (A == "ListaTavole")
            {
                B = B.Trim(new char[] { '\'' });
                R.UpdateTables(B);
            }
            else if (A == "SetCursor")
            {
                // Only an empty or null payload has an effect: it restores the default cursor.
                if (B == null || B.Length == 0)
                {
                    RenderPanel.Cursor = null;
                }
            }
            else if (A == "CloseAllForms")
            {
                // Closes the selection list, fly and sphere forms if they are open, hides the
                // toolbar and cancels any pending delayed show.
                if (R.SB != null)
                {
                    R.SB.Close();
                }
                if (R.FLY2 != null)
                {
                    R.FLY2.Close();
                }
                if (R.SphereSelForm != null)
                {
                    R.SphereSelForm.Close();
                }
                HideMenuSelectionBar();
                ToolBarTimer2.Stop();
            }
            else if (A.StartsWith("SphereSelection:"))
            {
                A = A.Substring("SphereSelection:".Length);
                // The sphere-selection form is created once, owned by the render panel, and
                // receives every sphere command.
                if (R.SphereSelForm == null)
                {
                    R.SphereSelForm = new SphereSelection(R);
                    R.SphereSelForm.Show(RenderPanel);
                }
                R.SphereSelForm.ProcessCommand(A,B);
            }
            else if (A.StartsWith("Markup3D:"))
            {
                A = A.Substring("Markup3D:".Length);
                // Commands are passed on only while the markup form exists and has not been
                // disposed.
                if (R.MarKup3DSelForm != null && !R.MarKup3DSelForm.IsDisposed)
                {
                    R.MarKup3DSelForm.ProcessCommand(A, B);
                }
            }
            else if (A == "SetStructureOnly")
            {
            }
            else if (A.StartsWith("MinMaxRad:"))
            {
                A = A.Substring("MinMaxRad:".Length);
                if (R.MinMaxRadF == null )
                {
                    R.MinMaxRadF = new MileLin.MinMaxRad(R);
                    R.MinMaxRadF.Show(RenderPanel);
                }
                R.MinMaxRadF.ProcessCommand2(A, B);
            }
            else if (A.StartsWith("AlberoFacce:"))
            {
                A = A.Substring("AlberoFacce:".Length);
                // The compare form is fed the data before its first show, so it opens already
                // filled.
                if (R.AlberoF == null)
                {
                    R.AlberoF = new MileLin.CompareForm(R);
                }
                R.AlberoF.FromC(A, B);
                if (!R.AlberoF.Visible)
                {
                    R.AlberoF.Show(this);
                }
            }
            else if (A.StartsWith("ServersLic"))
            {
                // License replies are stored in RenderC.LicenseRespose; a failed activation also
                // opens the license manager.
                RenderC.LicenseRespose = B;
            }
            else if (A.StartsWith("LicenseActivation"))
            {
                RenderC.LicenseRespose = B;
                if (B != "OK")
                {
                    CheckLicense(false);
                }
            }
            else if (A.StartsWith("LicenseOwned"))
            {
                RenderC.LicenseRespose = B;
            }
            else if (A.StartsWith("RightButtonUp"))
            {
                if (NewMethod)
                {
                    // With NewMethod, releasing the right button shows the toolbar at once,
                    // wherever the pointer is.
                    ShowToolBar(0,true);
                }
            }
            else if (A.StartsWith("ShowErrorMSG"))
            {
                ErrorForm EE = new ErrorForm(B);
                EE.Show(this);
            }
            else if (A.StartsWith("CheckShortCut"))
            {
                if (B == null)
                {
                    // With no payload, the keys held at this moment are read; the resulting text
                    // must match a ShortcutInfo's ShortCutText exactly for it to fire.
                    B = GetShortCut();
                }
                CheckShortCut(B,true);
            }
            else if (A.StartsWith("SetExtraText"))
            {
                // The window title is rebuilt at once so the extra text shows.
                R.ExtraTextOnMain = B;
                UpdateText();
            }
            else if (A.StartsWith("SaveAsAssy"))
            {
                SaveAsAssy();
            }
            else if (A.StartsWith("BlyRecorder:"))
            {
                A = A.Substring("BlyRecorder:".Length);
                if(R.animations!=null)
                {
                    R.animations.ParseCommand(A, B);
                }
            }
            else if (A.StartsWith("ScaleForm:"))
            {
                A = A.Substring("ScaleForm:".Length);
                MileLin.VelsaNo.ScaleForm.ProcessCommand(R,A, B);
            }
            else if (A.StartsWith("Unzip:"))
            {
                A = A.Substring("Unzip:".Length);
                MileLin.ZipUnzip.UnzipFile(A, B);
            }
            else if (A.StartsWith("MessageBoxBly:"))
            {
                MessageBly ss = new MessageBly(R, B, A.Substring("MessageBoxBly:".Length));
                // Modal: the text is B and the title is the part of A after the prefix.
                ss.ShowDialog();
            }
            else if (A == "ShowSplash")
            {
                ShowSplashAtTheEnd = true;
            }
            else if (A.StartsWith("MatingConditions:"))
            {
                A = A.Substring("MatingConditions:".Length);
                // Same lifecycle as livesection: the constructor registers R.MC, and without it
                // this returns before the post handlers run.
                if (R.MC == null && A == "Show")
                {
                    new MileLin.MatingConditions(R);
                    R.MC.Show(R.F);
                }
                else if (R.MC != null && A == "Close")
                {
                    R.MC.Close();
                }
                if (R.MC == null)
                {
                    return;
                }
                R.MC.ProcessCommand2(A, B);
            }
            else if (A.StartsWith("Attributes:"))
            {
                A = A.Substring("Attributes:".Length);
                if (R.FC != null)
                {
                    R.FC.ProcessCommand2(A, B);
                }
            }
            else if (A.StartsWith("AttributesForm:"))
            {
                A = A.Substring("AttributesForm:".Length);
                if (R.Attr != null)
                {
                    R.Attr.ProcessCommand2(A, B);
                }
            }
            else if (A.StartsWith("QuoteForm_"))
            {
                A = A.Substring("QuoteForm_".Length);
                if (R.QTForm != null)
                {
                    R.QTForm.ProcessCommand2(A, B);
                }
            }
            else if (A.StartsWith("AssemblyChanged"))
            {
            }
            else if (A == "TextOnRenderPanel")
            {
                // B holds records separated by '§', each "id|text|x;y|mode". y counts from the
                // panel's bottom, so with an 838-pixel panel y=100 becomes 738. Mode 1 anchors the
                // note at its left centre, 0 at its right centre, 2 at its centre; other modes
                // keep the note's previous position.
                string[] DD = B.Split('§');
                List<BlyNote> TempBlyNote = new List<BlyNote>();
                string[] T;
                foreach (string S in DD)
                {
                    // An empty record ends the parsing, so a trailing '§' is harmless.
                    if (S.Length == 0)
                    {
                        break;
                    }
                   
                    T = S.Split('|');
                    // Notes are matched by ID; a reused note is taken out of the old list so the
                    // removal loop below leaves it on the panel.
                    BlyNote BN = BlyNoteL.Where(x => x.ID == T[0]).FirstOrDefault();
                    if (BN == null)
                    {
                        BN = new BlyNote(R,RenderPanel,T[0]);
                        BN.Tag = T[0];
                    }
                    else
                    {
                        BlyNoteL.Remove(BN);
                    }

                    string[] T2 = T[2].Split(';');
                    BN.Text = T[1];
                    if(T[3]=="1")
                    {
                        BN.leftCenterLocation = new Point(Convert.ToInt32(T2[0]), RenderPanel.Height - Convert.ToInt32(T2[1]));
                    }
                    else if(T[3] == "0")
                    {
                        BN.rightCenterLocation = new Point(Convert.ToInt32(T2[0]), RenderPanel.Height - Convert.ToInt32(T2[1]));
                    }
                    else if (T[3] == "2")
                    {
                        BN.CenterLocation = new Point(Convert.ToInt32(T2[0]), RenderPanel.Height - Convert.ToInt32(T2[1]));
                    }
                    TempBlyNote.Add(BN);
                }
                // Notes whose ID did not come back in this payload are removed from the panel.
                foreach (BlyNote r in BlyNoteL)
                {
                    RenderPanel.Controls.Remove(r);
                }
                BlyNoteL = TempBlyNote;
            }
            // Runs after every branch that does not return early, so a handler here sees A with
            // its prefix already stripped.
            foreach (ProcessCommandF PCF in PostProcessCommand)
            {
                PCF(A, B);
            }
        }
        public List<ProcessCommandF> PostProcessCommand = new List<ProcessCommandF>();
        /// <summary>
        /// Depth-first search from CR that collects every matching component into CRL, parents
        /// before children. Exact mode compares the lower-cased part name with names, which must
        /// already be lower case; otherwise any case-insensitive substring matches. A component is
        /// added at most once, and children are always searched whether or not the parent matched.
        /// </summary>
        public static void FindComponents(ComponenteBlyR CR, string[] names, bool withPrecision, ref List<ComponenteBlyR> CRL)
        {
            if (withPrecision)
            {
                if (names.Contains(CR.Part.partName.ToLower()))
                {
                    CRL.Add(CR);
                }
            }
            else
            {
                foreach (string S in names)
                {
                    if (CR.Part.partName.ToLower().Contains(S.ToLower()))
                    {
                        CRL.Add(CR);
                        break;
                    }
                }
            }
            foreach (ComponenteBlyR CR2 in CR.ChildrenBly2)
            {
                FindComponents(CR2, names, withPrecision, ref CRL);
            }

        }
        public void IsolateWithNameContains(ComponenteBlyR rootCompo, string S, bool withPrecision)
        {
            List<ComponenteBlyR> CL = new List<ComponenteBlyR>();
            // S is lower-cased and split on ';', for example "Bolt;Nut" searches for "bolt" and
            // "nut".
            FindComponents(rootCompo, S.ToLower().Split(';'), withPrecision,ref CL);
            if (CL.Count == 0)
            {
                return;
            }
            StringBuilder SB2 = new StringBuilder();
            foreach (ComponenteBlyR cr in CL)
            {
                SB2.Append(cr.I+";");
            }
            RenderC.ExecuteCommand("BlyDisplayO:IsolateComponents=" + SB2.ToString()+":"+
                ((int)DisplayModeR.AWrapping).ToString());
        }

        /// <summary>
        /// Runs on the thread started by FormClosing; Application.Run keeps that thread busy until
        /// the splash closes.
        /// </summary>
        void ShowSplash()
        {
            BSS = new BlySplashScreen();
            BSS.Center(RenderPanel);
            Application.Run(BSS);
        }
        /// <summary>
        /// Joins key names with " + ": "" and "Shift" give "Shift", then "Shift" and "A" give
        /// "Shift + A".
        /// </summary>
        string AddTo(string S, string ToAdd)
        {
            if (S.Length > 0)
            {
                S = S + " + " + ToAdd;
            }
            else
            {
                S = ToAdd;
            }
            return S;
        }
        /// <summary>
        /// Describes the keys held right now in a fixed order: Shift, CTrl, Alt, the arrows, *,
        /// letters A to Z, digits 0 to 9. For example Ctrl+Shift+S gives "Shift + CTrl + S",
        /// whatever order the keys were pressed in.
        /// </summary>
        internal string GetShortCut()
        {
            string S = "";
            if ((Control.ModifierKeys & System.Windows.Forms.Keys.Shift) != 0)
            {
                S = AddTo(S, "Shift");
            }
            if ((Control.ModifierKeys & System.Windows.Forms.Keys.Control) != 0)
            {
                S = AddTo(S, "CTrl");
            }
            if ((Control.ModifierKeys & System.Windows.Forms.Keys.Alt) != 0)
            {
                S = AddTo(S, "Alt");
            }
            if (GetAsyncKeyState(0x25) < 0)
            {
                S = AddTo(S, "Left");
            }
            if (GetAsyncKeyState(0x26) < 0)
            {
                S = AddTo(S, "Up");
            }
            if (GetAsyncKeyState(0x27) < 0)
            {
                S = AddTo(S, "Right");
            }
            if (GetAsyncKeyState(0x28) < 0)
            {
                S = AddTo(S, "Down");
            }
            if (GetAsyncKeyState(0x6a) < 0)//Asterisk
            {
                S = AddTo(S, "*");
            }
            for (int ii = 0; ii < 26; ii++)
            {
                // Windows virtual-key codes for letters equal their upper-case ASCII codes, so
                // 'A'+ii checks each letter key.
                if (GetAsyncKeyState(('A'+ii)) < 0)
                {
                    S = AddTo(S, ((char)('A' + ii)).ToString());
                }
            }
            for (int ii = 0; ii < 10; ii++)
            {
                // A digit counts from the top row ('0' + ii) or the numeric keypad (96 + ii, the
                // standard VK_NUMPAD0 to VK_NUMPAD9 codes).
                if (GetAsyncKeyState(('0' + ii)) < 0 || GetAsyncKeyState(96 + ii) < 0)
                {
                    S = AddTo(S, ((char)('0' + ii)).ToString());
                }
            }
            return S;
        }

        /// <summary>
        /// Returns the first shortcut bound to the given button name, or null when there is none or
        /// no list is loaded.
        /// </summary>
        public ShortcutInfo CheckShortCut(string ButtonName)
        {
            if (RenderC.Setts.ShortCutL != null)
            {
                for (int ii = 0; ii < RenderC.Setts.ShortCutL.Count; ii++)
                {
                    if (RenderC.Setts.ShortCutL[ii].ButtonName == ButtonName)
                    {
                        return RenderC.Setts.ShortCutL[ii];
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Returns the first shortcut whose text matches exactly; with execute set it fires too,
        /// and the cast requires this form to be a SymeNixL2.
        /// </summary>
        public ShortcutInfo CheckShortCut(string ShortCutText, bool execute)
        {
            if (RenderC.Setts.ShortCutL != null)
            {
                for (int ii = 0; ii < RenderC.Setts.ShortCutL.Count; ii++)
                {
                    if (RenderC.Setts.ShortCutL[ii].ShortCutText == ShortCutText)
                    {
                        if (execute)
                        {
                            RenderC.Setts.ShortCutL[ii].Fire((SymeNixL2)this);
                        }
                        return RenderC.Setts.ShortCutL[ii];
                    }
                }
            }
            return null;
        }

        public void CloseAllSmallBase2()
        {
            // Iterates over a copy, so the list may change while the forms close; it is cleared
            // afterwards.
            foreach(TalteVio baseform in R.BlySmallChildren.ToArray())
            {
                baseform.Close();
            }
            R.BlySmallChildren.Clear();
        }
        private void CloseAllSmallBase()
        {
        }
        public static Image getImageFromRes(Assembly assembly, long resource_ID)
        {
            // The resource name is "AssemblyName." followed by the decimal ID.
            Stream s = assembly.GetManifestResourceStream("AssemblyName." +
                resource_ID.ToString());
            return Image.FromStream(s);
        }
        /// <summary>
        /// Builds the window title: Module, the executing assembly's version, then " Active
        /// Part=&lt;first part's file name&gt; " when the assembly has parts, then
        /// R.ExtraTextOnMain.
        /// </summary>
        public virtual void UpdateText()
        {
            string SS = R.Assy != null && R.Assy.PLL.Count != 0 ?
                Path.GetFileNameWithoutExtension(R.Assy.PLL[0].partName) : "";
            if (SS.Length > 0)
            {
                SS = " Active Part=" + SS + " ";
            }
            else
            {
                SS = "";
            }
            this.Text = Module + " - " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version + SS + R.ExtraTextOnMain;
        }
        
        private void resetRotationPointToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (R == null)
            {
                return;
            }
            RenderC.ExecuteCommand("ResetRotPoint");
        }

        /// <summary>
        /// Only one license manager is kept in RenderC.LicMan; while it exists, further calls
        /// return at once.
        /// </summary>
        public void CheckLicense(bool showInfoPage)
        {
            if (RenderC.LicMan != null)
            {
                return;
            }
            RenderC.LicMan = new LicManagerForm(R, showInfoPage);
            RenderC.LicMan.Show();
        }
        /// <summary>
        /// Product name at the start of the window title built by UpdateText.
        /// </summary>
        public string Module = "Bly 3D Viewer";
        
        /// <summary>
        /// Hides the floating toolbar after a click on the bar; the comparison exempts
        /// SelectionBehindMB as sender.
        /// </summary>
        public void MenuSelectionBar_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (sender!=SelectionBehindMB)
            {
                HideMenuSelectionBar();
            }
        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            // Opens the context menu at FM's top-left corner in screen coordinates; mousedown is
            // set to the current pointer first, so the 20 px test in contextMenuStrip1_Opening
            // sees a distance of 0 and lets the menu open.
            Point pp = new Point(0, 0);
            pp = FM.PointToScreen(pp);
            mousedown = MousePosition;
            mainContextMenuStrip.Show(pp);
        }

        private void renameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            VelsaNo.Input.InputString IS = new VelsaNo.Input.InputString(R);
            // The dialog starts with the first selected component's name; the menu item is shown
            // only when exactly one is selected, and any result other than Cancel renames.
            IS.textBox1.Text = R.SelectedComponents[0].Name;
            if (IS.ShowDialog(this) == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }
            RenderC.UpdateDeep = true;
            RenderC.ExecuteCommand("renamecomponent:" + IS.textBox1.Text);
        }
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Exactly one component must be selected; it is stored in CopiedCompo and the renderer
            // is told to copy it.
            if (R.SelectedComponents.Count != 1)
            {
                MessageBox.Show("Please Select One Component", "Warning");
                return;
            }
            CopiedCompo = R.SelectedComponents[0];
            RenderC.ExecuteCommand("copycomponent");
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RenderC.ExecuteCommand("pastecomponent");
        }

        private void pasteMirroredToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RenderC.ExecuteCommand("pastecomponentmirrored");
        }

        private void pasteClonedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RenderC.ExecuteCommand("pastecomponentcloned");
        }

        private void pasteMirroredAndClonedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RenderC.ExecuteCommand("pastecomponentmirroredcloned");
        }

        private void mirrorInParentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RenderC.ExecuteCommand("mirrorInParent");
        }

        private void selectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The cursor is reset here because "selectB" has no custom cursor in ViewOperation.
            RenderPanel.Cursor = null;
            RenderC.ExecuteCommand("selectB");
        }

        private void exportToSTLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Suggests "<save folder>\<name>.stl": the name comes from the selected component's
            // part when exactly one is selected, otherwise from the assembly's save name;
            // cancelling sends nothing.
            if (!RenderC.FileSystemAccess(true))
            {
                return;
            }
            string S1;
            string path = R.Assy.GetSaveNameW();
            if (R.SelectedComponents.Count == 1)
            {
                S1 = System.IO.Path.GetFileNameWithoutExtension(R.SelectedComponents[0].Part.partName);
            }
            else
            {

                var cp1 = R.Assy.PLL[0];
                S1 = System.IO.Path.GetFileNameWithoutExtension(path);
            }
            SaveFileDialog LoadDialog = new SaveFileDialog();
            LoadDialog.FileName = Path.Combine(Path.GetDirectoryName(path), S1+".stl");
            if (LoadDialog.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            RenderC.ExecuteCommand("ExportTo:STL|" + LoadDialog.FileName);
        }

        private void exportStepToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportStep();
        }

        /// <summary>
        /// Expands the branch's model and then every descendant, depth first; it only ever calls
        /// Expand.
        /// </summary>
        private void CollapseExpand2(TreeViewB.Branch br)
        {
            if (br == null)
            {
                return;
            }
            R.BTC.TreeView.Expand(br.Model);
            foreach (TreeViewB.Branch br2 in br.ChildBranches)
            {
                CollapseExpand2(br2);
            }
        }
        private void expandCollapse_Click(object sender, EventArgs e)
        {
            // Starts from the tree's selected row; the Expand item is shown only when one exists.
            TreeViewB.Branch br = R.BTC.TreeView.TreeModel.GetBranch(R.BTC.TreeView.SelectedObject);
            CollapseExpand2(br);
        }

        private void SetRotPoint_Click(object sender, EventArgs e)
        {
            (new PointSelection(R, false, null)).Show();
            ViewOperation("setRotationPointB");
        }

        /// <summary>
        /// Saves under a name the user picks. Success is judged by the file's last write time: year
        /// 1000 stands for "no file before", so a file that exists afterwards with a newer time
        /// counts as saved, and only then do nomeParteBly and the confirmation change.
        /// </summary>
        public void SaveAsAssy()
        {
            if (R == null || R.Assy == null)
            {
                return;
            }
            string S = GetNewFilename(R.Assy.GetSaveNameW());
            if (S != null)
            {
                DateTime LastWrite = new DateTime(1000, 1, 1);
                if (File.Exists(S))
                {
                    LastWrite = File.GetLastWriteTime(S);
                }
                RenderC.ExecuteCommand("SaveBlyFile=" + S);
                if (File.Exists(S) && LastWrite < File.GetLastWriteTime(S))
                {
                    R.Assy.nomeParteBly = S;
                    MessageBly MM = new MessageBly(R, "File Saved in " + S, "Bly 3D");
                    MM.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Single filter window: a call while one is still open does nothing; a disposed one is
        /// replaced.
        /// </summary>
        VelsaNo.Extra.FiltersFormButtons FF;
        public void runFilter()
        {
            if (FF != null && !FF.IsDisposed)
            {
                return;
            }
            FF = new VelsaNo.Extra.FiltersFormButtons(R,1);
            FF.Show(this);
        }
    }
}
