/*
 * Drives the conversion of NX parts into .bly output inside an NX session. ErroreBly collects
 * distinct error messages and, when a form is attached, asks that form on its UI thread to enable
 * its log view. NX2BlySSta holds static settings shared by the whole run (load methods, layer
 * options, abort flag). It also has helpers to start and stop the UF layer, load a component by
 * trying up to three load methods, and read a DLL's machine type from its PE header. NX2Bly_
 * derives an output path, creates the native ML object and then calls ConvertNXToBly. It also sets
 * layer visibility before export and launches a batch import script.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using NXOpen;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using NXOpen.UF;
using GalriNo;

namespace NX2NormelioLib2cpp
{
    public partial class ErroreBly
    {
        /// <summary>
        /// Holds each message once: Add skips any string already present, so repeating an error
        /// does not grow the list.
        /// </summary>
        List<string> Messaggi = new List<string>();
        internal Form1 F1;
        internal void Add(string S)
        {
            if (!Messaggi.Contains(S))
            {
                Messaggi.Add(S);
            }
            // With no form attached, messages are only stored. Otherwise Invoke runs
            // EnabledDelegate on the form's UI thread with viewLog and true, and blocks until it
            // returns.
            if (F1 != null)
            {
                Object[] A = { F1.viewLog, true };
                F1.Invoke(F1.EnabledDelegate, A);
            }
            GC.KeepAlive(this);
        }

        public ErroreBly()
        {
            F1 = null;
        }
    }

    public class NX2BlySSta
    {

        public static bool abort = false;
        public static bool readFaceNames = false;
        public static ErroreBly Errors = new ErroreBly();
        public static List<string> NXFilesToConv = new List<string>();
        /// <summary>
        /// Read in parallel with LoadMethodACheckedS by LoadPart at indices 0 to 2, so it needs at
        /// least three entries whenever any of those states is Checked.
        /// </summary>
        public static NXOpen.LoadOptions.LoadMethod[] LoadMethodAS;
        public static CheckState[] LoadMethodACheckedS = {CheckState.Checked,CheckState.Checked,CheckState.Checked};
        public static bool exportBlankedS = false;
        public static bool memorySaveModeS = false;
        public static System.Version NXVersion = new System.Version();
        public static ExportOptions layerOptions;
        public static bool[] layers;
        public static bool reopen = false;
        public static string BlyVersionS = "";

        public static int NXUFInitialize()
        {
            return (Module1.UF_initialize());
        }
        public static int NXUFTerminate()
        {
            return (Module1.UF_terminate());
        }

        /// <summary>
        /// Tries each checked load method in order and stops at the first one whose OpenComponents
        /// call leaves no unloaded parts. For example, with states Checked, Unchecked, Checked, it
        /// tries method 0; if two parts stay unloaded, it skips 1 and tries 2. It returns the
        /// prototype tag of the occurrence, or 0 after any exception, which is shown in a box that
        /// closes itself after 10000 ms.
        /// </summary>
        public static uint LoadPart(uint Compo_, NXOpen.Assemblies.ComponentAssembly.OpenOption OO)
        {
            NXOpen.Assemblies.Component[] comps = null;
            System.Exception Er = null;
            NXOpen.Assemblies.ComponentAssembly.OpenComponentStatus[] openStatuses = null;

            NXOpen.Assemblies.Component compo = (NXOpen.Assemblies.Component)NXOpen.Utilities.NXObjectManager.Get((Tag)Compo_);
            uint tag = 0;
            PartLoadStatus partLoadStatus = null;
            try
            {
                for (int i = 0; i < 3; i++)
                {
                    if (LoadMethodACheckedS[i] != CheckState.Checked) { continue; }
                    // Changes the session-wide load option, and the last method tried stays in
                    // effect after the call.
                    NX2Bly_.nxs.Parts.LoadOptions.ComponentLoadMethod = LoadMethodAS[i];
                    comps = new NXOpen.Assemblies.Component[1];
                    comps[0] = compo;
                    partLoadStatus = compo.OwningPart.ComponentAssembly.OpenComponents(OO, comps, out openStatuses);
                    if (partLoadStatus.NumberUnloadedParts == 0) break;
                }

                // Reached even when every attempt left parts unloaded, so a non-zero tag does not
                // mean the load was complete.
                tag = Module1.UF_ASSEM_ask_prototype_of_occ(Compo_);

            }
            catch (Exception Err)
            {
                Er = Err;
                AutoClosingMessageBox.Show(10000, "Error : " + Er.Message + "\r\n" + Er.StackTrace, "Error");
                tag = 0;
            }
            return tag;
        }






        [ComVisible(false)]
        public enum MachineType
        {
            Native = 0,
            I386 = 0x014c,
            Itanium = 0x0200,
            x64 = 0x8664
        }
        /// <summary>
        /// Reads the 4-byte offset stored at 0x3c, seeks there and checks the PE signature; the
        /// next two bytes are the machine field. A value not listed in MachineType is still cast
        /// and returned.
        /// </summary>
        public static MachineType GetDllMachineType(string dllPath)
        {
            FileStream fs = new FileStream(dllPath, FileMode.Open, FileAccess.Read);
            BinaryReader br = new BinaryReader(fs);
            fs.Seek(0x3c, SeekOrigin.Begin);
            Int32 peOffset = br.ReadInt32();
            fs.Seek(peOffset, SeekOrigin.Begin);
            UInt32 peHead = br.ReadUInt32();
            if (peHead != 0x00004550) // "PE\0\0", little-endian
                throw new Exception("Can't find PE header");
            MachineType machineType = (MachineType)br.ReadUInt16();
            br.Close();
            fs.Close();
            return machineType;
        }
        /// <summary>
        /// Only Itanium and x64 count as 64-bit; I386, Native and any unlisted value give false.
        /// </summary>
        public static bool UnmanagedDllIs64Bit(string dllPath)
        {
            switch (GetDllMachineType(dllPath))
            {
                case MachineType.I386:
                    return false;
                case MachineType.Itanium:
                case MachineType.x64:
                    return true;
                default:
                    return false;
            }
        }

    }

    public partial class NX2Bly_ : IDisposable
    {
        public Form1 F1 = null;


        public bool ScartaRefSetFalse = false;
        bool normalsneeded = false;

        /// <summary>
        /// Shared by every instance; LoadPart uses nxs, so it must be set before any component is
        /// loaded.
        /// </summary>
        public static NXOpen.Session nxs = null;
        public static NXOpen.UF.UFSession nxus = null;

        public delegate string TableNameDelegateF(NXOpen.Drawings.DrawingSheet D);
        public static TableNameDelegateF TableNameDelegate = null;
        public NX2GarteriaS nx2BlySett;

        public unsafe delegate void PreGenBlyF(GalriNo.AssemblyBly* Assy);
        public static PreGenBlyF PreGenBly = null;

        public unsafe static Double* tranformMat = null;
        bool first = true;
        unsafe IQString* ML;

        /// <summary>
        /// Static counters, so concurrent instances would share the same progress values.
        /// </summary>
        public static int progress1 = 0;
        public static int progress1Tot = 0;
        public static int progress2 = 0;
        public static int progress2Tot = 0;
        public static int progress3 = 0;
        public static int progress3Tot = 0;
        public static bool isactive = false;

        public delegate bool SkipComponentDelegate(Tag Compo);
        SkipComponentDelegate CompoFilterD = null;

        public delegate Part OpenAssyDelegate(Session nxs, Form1 F1, string partName);
        OpenAssyDelegate OpenAssyD = null;

        unsafe IntPArray* PL = null;

        Extracted EE;

        public static int UF_initialize_()
        {
            return (Module1.UF_initialize());
        }
        public static int UF_terminate_()
        {
            // UF_UGMGR_terminate runs only when isactive is set, before the general terminate.
            if (isactive) { Module1.UF_UGMGR_terminate(); }
            return (Module1.UF_terminate());
        }
        public static string GetFailMessage(int err)
        {
            string S = null;
            // Takes the UF session anew rather than using nxus, so it works even when nxus is
            // unset.
            NXOpen.UF.UFSession.GetUFSession().UF.GetFailMessage(err, out S);
            return S;
        }
        public NX2Bly_(bool showdialog)
        {
            NX2Bly_Init(showdialog);
        }
        public NX2Bly_()
        {
            LeggiSettaggi();
        }
        public unsafe void ProcessaParte(string So, string OutputFile)
        {
            // Allocates 16 native bytes and passes them to Module1.bnq. If bnq throws, the block
            // is freed and the exception rethrown; a null allocation leaves ML null.
            IQString* mem = (IQString*)Module1.@new(16);
            try
            {
                ML = mem != null ? Module1.bnq(mem, 0) : null;
            }
            catch
            {
                Module1.delete(mem, 16);
                throw;
            }
            ConvertNXToBly(So, OutputFile);
        }
        public void ProcessaParte(string So)
        {
            // Commas are replaced only in the output name; ConvertNXToBly still gets the original
            // So. For example, C:\p\a,b.prt gives C:\p\a_b.bly, or D:\out\a_b.bly when OutputDir
            // is D:\out.
            string So2 = So.Replace(",", "_");
            string OFile;
            if (nx2BlySett.OutputDir == null)
            {
                OFile = Path.ChangeExtension(So2, ".bly");
            }
            else
            {
                OFile = Path.Combine(nx2BlySett.OutputDir, Path.ChangeExtension(Path.GetFileName(So2), ".bly"));

            }
            unsafe
            {
                IQString* mem = (IQString*)Module1.@new(16);
                try
                {
                    ML = mem != null ? Module1.bnq(mem, 0) : null;
                }
                catch
                {
                    Module1.delete(mem, 16);
                    throw;
                }
                ConvertNXToBly(So, OFile);
            }
        }

        /// <summary>
        /// ExportAll makes layers 1 to 256 visible. ExportSelected makes the first selected layer
        /// the work layer, the later selected ones selectable and the rest hidden. Any other option
        /// leaves the layers untouched. For example, layers[2] and layers[5] true make layer 3 the
        /// work layer and layer 6 selectable.
        /// </summary>
        public void SettaLayers(BasePart P)
        {
            Layer.StateInfo[] St;

            if (NX2BlySSta.layerOptions == ExportOptions.ExportAll)
            {
                St = new Layer.StateInfo[256];
                for (int i = 0; i < 256; i++)
                {
                    // StateInfo is a struct, so the array elements are set in place; layer numbers
                    // are 1-based while the array index is 0-based.
                    St[i].Layer = i + 1;
                    St[i].State = Layer.State.Visible;
                }

                P.Layers.SetObjectsVisibilityOnLayer(P.ModelingViews.WorkView, St, true);
            }
            else if (NX2BlySSta.layerOptions == ExportOptions.ExportSelected)
            {
                bool second = false;
                St = new Layer.StateInfo[256];
                for (int i = 0; i < 256; i++)
                {
                    St[i].Layer = i + 1;
                    // nx2BlySett.layers must have at least 256 entries here.
                    if (nx2BlySett.layers[i])
                    {
                        if (second)
                        {
                            St[i].State = Layer.State.Selectable;
                        }
                        else
                        {
                            St[i].State = Layer.State.WorkLayer;
                            second = true;
                        }
                    }
                    else
                    {
                        St[i].State = Layer.State.Hidden;
                    }

                }
                P.Layers.SetObjectsVisibilityOnLayer(P.ModelingViews.WorkView, St, true);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Runs ImportBly_TMC.bat from the executing assembly's folder with item, revision and file
        /// arguments, each with inner quotes stripped. For example, "ABC/B" and x.bly give "ABC"
        /// "B" "x.bly". It does not wait for the script to finish.
        /// </summary>
        public static void ImmportInTeamCEnter(string blyFileNameTMC, string ItemnameAndRevision)
        {
            string currentPath = (System.Reflection.Assembly.GetExecutingAssembly().Location);
            string BatFile = Path.Combine(Path.GetDirectoryName(currentPath), "ImportBly_TMC.bat");
            if (!File.Exists(BatFile))
            {
                MessageBox.Show("File Not Found:\r\n" + BatFile, "Warning");
                return;
            }

            Process p1 = new Process();
            ProcessStartInfo ps = new ProcessStartInfo();
            ps.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
            ps.FileName = BatFile;


            string rev;
            string[] Vetname = ItemnameAndRevision.Split('/');
            if (Vetname.Length > 1)
            {
                string s = "\"";
                rev = s + Vetname[1].Replace("\"", "") + s;
            }
            else
            {
                // With no slash the revision defaults to A, passed without quotes.
                rev = "A";
            }

            string qu = "\"";

            ps.Arguments = qu + Vetname[0].Replace("\"", "") + "\" " + rev + " \"" + (blyFileNameTMC ?? "").Replace("\"", "") + qu;
            Process.Start(ps);

        }
        /// <summary>
        /// Shows Form1 modally, disposes it, clears F1 and then calls Module1.bne. Any exception is
        /// reported in a message box instead of propagating.
        /// </summary>
        void LanciaForm()
        {
            try
            {
                F1 = new Form1();

                F1.ShowDialog();

                if (F1 != null)
                {
                    F1.Dispose();
                }
                F1 = null;
                Module1.bne();
            }
            catch (Exception E1)
            {
                MessageBox.Show(E1.Message + "\r\n" + E1.StackTrace);
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Searches the instance's ML, so ProcessaParte must have set it before this is used.
        /// </summary>
        unsafe int IndexOfM(uint M)
        {
            return IndexOfM(ML, M);
        }
        /// <summary>
        /// With isactive set, the name is decoded through NXManagerUtils. Otherwise the file name
        /// is taken without its extension and upper-cased, so C:\parts\gear.prt gives GEAR.
        /// </summary>
        string partNameSimple(uint tagParte)
        {
            string ss = null;
            nxus.Part.AskPartName((Tag)tagParte, out ss);
            if (isactive)
            {
                string s1 = NXManagerUtils.ConvertNameFromEncoded(nxus, ss);
                GC.KeepAlive(this);
                return s1;
            }
            else
            {
                string s1 = Path.GetFileNameWithoutExtension(ss).ToUpper();
                GC.KeepAlive(this);
                return s1;
            }

        }

        #region IDisposable Membri di




        /// <summary>
        /// Destruct runs only for an explicit Dispose, not when A_0 is false.
        /// </summary>
        protected virtual void Dispose(bool A_0)
        {
            if (A_0)
                Destruct();
        }
        public void Dispose()
        {
            this.Dispose(true);
            // GC.KeepAlive keeps this object reachable until after SuppressFinalize has run.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        #endregion
    }
}
