using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using NXOpen;
using NXOpen.Assemblies;
using NXOpen.UF;
using GalriNo;

namespace NX2NormelioLib2cpp
{
    /// <summary>
    /// Which layers an export writes: all of them, or those of NX2GarteriaS.layers.
    /// </summary>
    public enum ExportOptions { ExportAll = 0, ExportSelected = 1 }

    public partial class ErroreBly
    {
        /// <summary>
        /// Shows the collected messages in the editor.
        /// </summary>
        internal void ViewLog()
        {
            // With no messages, no temp file is created and no editor opens.
            if (Messaggi.Count == 0)
                return;

            // Any failure here, such as a temp file that cannot be written or no notepad to start,
            // is swallowed so the export still ends normally.
            try
            {
                string tf = Path.GetTempFileName();
                File.WriteAllLines(tf, Messaggi.ToArray());
                // Starts the editor on the file and returns without waiting for it.
                Process.Start("notepad", tf);
            }
            catch (Exception)
            {

            }
        }
    }

    public partial class NX2Bly_
    {
        /// <summary>
        /// The settings file, beside the plug-in: NX2GarteriaS as XML.
        /// </summary>
        public static string SettingsFile
        {
            get { return Path.Combine(Path.GetDirectoryName(typeof(NX2Bly_).Assembly.Location), "NX2Normelio.xml"); }
        }

        Thread formThread;
        /// <summary>
        /// The parts of the .bly being written, in the order of their tags in ML.
        /// </summary>
        List<ParteBlyW> parti;

        /// <summary>
        /// Reads the settings; with showdialog, the user may then specify the coordinate system of
        /// the export (PannelliDiAppoggio).
        /// </summary>
        void NX2Bly_Init(bool showdialog)
        {
            LeggiSettaggi();
            if (showdialog)
            {
                using (PannelliDiAppoggio pda = new PannelliDiAppoggio())
                    pda.ShowDialog();
            }
        }

        /// <summary>
        /// Reads the settings file (defaults when there is none) and makes them the export's
        /// statics. Load methods missing there are the three of NX, all tried; layers not listed are
        /// not selected.
        /// </summary>
        void LeggiSettaggi()
        {
            NX2GarteriaS s = null;
            if (File.Exists(SettingsFile))
            {
                using (FileStream f = File.OpenRead(SettingsFile))
                    s = (NX2GarteriaS)new XmlSerializer(typeof(NX2GarteriaS)).Deserialize(f);
            }
            s = s ?? new NX2GarteriaS();
            if (s.LoadMethodA == null || s.LoadMethodA.Length < 3)
            {
                s.LoadMethodA = new[] { LoadOptions.LoadMethod.AsSaved, LoadOptions.LoadMethod.FromDirectory, LoadOptions.LoadMethod.SearchDirectories };
                s.LoadMethodAChecked = new[] { CheckState.Checked, CheckState.Checked, CheckState.Checked };
            }
            if (s.layers == null) s.layers = new bool[256];
            if (s.layers.Length < 256) Array.Resize(ref s.layers, 256);
            s.CompileStatics();
            nx2BlySett = s;
        }

        /// <summary>
        /// Starts a conversion: the NX sessions, a cleared abort, the progress dialog on its own
        /// thread with Abort enabled. False when the dialog could not start.
        /// </summary>
        public bool InitNX()
        {
            nxs = Session.GetSession();
            nxus = UFSession.GetUFSession();
            nxus.UF.IsUgmanagerActive(out isactive);
            NX2BlySSta.abort = false;
            progress1 = progress1Tot = progress2 = progress2Tot = progress3 = progress3Tot = 0;
            formThread = new Thread(LanciaForm);
            formThread.SetApartmentState(ApartmentState.STA);
            formThread.Start();
            Form1 f;
            while ((f = F1) == null || !f.IsHandleCreated)
            {
                if (!formThread.IsAlive) return false;
                Thread.Sleep(10);
            }
            f.Invoke(f.EnabledDelegate, f.AbortB, true);
            return true;
        }

        unsafe int IndexOfM(IQString* L, uint M)
        {
            return L == null ? -1 : L->IndexOf(M);
        }

        /// <summary>
        /// Writes one .bly for the part in session named So: the part, with its bodies on the layers
        /// shown and its attributes, and, for an assembly, every part below it once, placed by its
        /// components. The root sits at tranformMat when a coordinate system was specified. The
        /// output folder is made when missing.
        /// </summary>
        unsafe void ConvertNXToBly(string So, string OutputFile)
        {
            BasePart P = nxs.Parts.FirstOrDefault(p => p.FullPath == So);
            if (P == null)
            {
                NX2BlySSta.Errors.Add(So + ": not in session");
                return;
            }
            parti = new List<ParteBlyW>();
            AssemblyBlyW B = new AssemblyBlyW(partNameSimple((uint)P.Tag));
            bool nuova;
            ParteBlyW top = Parte(P, out nuova);
            B.Ably->PllAddPart(top.PBbly);
            if (tranformMat != null) B.Ably->setRootMat(tranformMat);
            if (P.ComponentAssembly.RootComponent != null)
                Componenti(top, P, P.ComponentAssembly.RootComponent);
            if (PreGenBly != null) PreGenBly(B.Ably);
            B.ProcessNewEntityW();
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(OutputFile)));
            B.genBlyW(OutputFile);
            if (!File.Exists(OutputFile))
                NX2BlySSta.Errors.Add(OutputFile + ": cannot be written");
        }

        /// <summary>
        /// The .bly part of an NX part, made the first time (nuova) with its attributes, its
        /// source file and time, and its bodies on the layers that are not hidden.
        /// </summary>
        unsafe ParteBlyW Parte(BasePart P, out bool nuova)
        {
            int i = IndexOfM((uint)P.Tag);
            nuova = i < 0;
            if (!nuova) return parti[i];
            ML->Add((uint)P.Tag);
            ParteBlyW W = new ParteBlyW(partNameSimple((uint)P.Tag));
            parti.Add(W);
            List<string> stringhe = new List<string>(UFunWrapper.Attributes.GetAttributes((uint)P.Tag));
            stringhe.Add("$InputFileNX=" + P.FullPath + "|" + ParteBlyW.GetLastWriteTimeBly(P.Tag, P.FullPath));
            foreach (string s in stringhe)
            {
                IntPtr sp = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(s);
                W.PBbly->stringheAdd((sbyte*)sp);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(sp);
            }
            Body[] bodies = P.Bodies.Where(b => P.Layers.GetState(b.Layer) != NXOpen.Layer.State.Hidden).ToArray();
            progress2 = 0;
            progress2Tot = bodies.Length;
            foreach (Body b in bodies)
            {
                ModelloBlyNXW M = new ModelloBlyNXW(b.Tag);
                M.LeggiDatiModelloW(F1);
                W.PBbly->ModelliAdd(M.MNX);
                progress2++;
            }
            return W;
        }

        /// <summary>
        /// Places the parts of the components below C in the part W of P; the components of a part
        /// met again are already there.
        /// </summary>
        unsafe void Componenti(ParteBlyW W, BasePart P, Component C)
        {
            foreach (Component c in C.GetChildren())
            {
                BasePart cp = c.Prototype as BasePart;
                if (cp == null || nxus.Obj.AskStatus(c.Tag) != UFConstants.UF_OBJ_ALIVE || c.ReferenceSet == "Empty") continue;
                if (CompoFilterD != null && CompoFilterD(c.Tag)) continue;
                bool nuova;
                ParteBlyW figlio = Parte(cp, out nuova);
                ComponenteBlyW comp = new ComponenteBlyW(figlio);
                Point3d o;
                Matrix3x3 r;
                c.GetPosition(out o, out r);
                // The translation is written in millimetres: an inch part's is scaled.
                double u = P.PartUnits == BasePart.Units.Inches ? 25.4 : 1;
                double* m = stackalloc double[16] { r.Xx, r.Xy, r.Xz, 0, r.Yx, r.Yy, r.Yz, 0, r.Zx, r.Zy, r.Zz, 0, o.X * u, o.Y * u, o.Z * u, 1 };
                W.PBbly->setChildrenMat(W.PBbly->ChildrenBlyAdd(comp.Cbly) - 1, m);
                if (nuova)
                    Componenti(figlio, cp, c);
            }
        }

        /// <summary>
        /// Ends the conversion: closes the progress dialog, waits for its thread, frees the list.
        /// </summary>
        unsafe void Destruct()
        {
            Form1 f = F1;
            if (f != null && f.IsHandleCreated)
            {
                try { f.Invoke(f.CloseDelegate); }
                catch (ObjectDisposedException) { }
                catch (InvalidOperationException) { }
            }
            if (formThread != null) formThread.Join();
            if (ML != null)
            {
                Module1.delete(ML, 16);
                ML = null;
            }
        }
    }
}
