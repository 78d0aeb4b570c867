using System.Collections.Generic;
using NXOpen;
using NXOpen.Assemblies;
using NXOpen.UF;

namespace NX2NormelioLib2cpp
{
    internal partial class NX2bly3dLib
    {
        /// <summary>
        /// Converts the displayed part or assembly: every component's part is loaded (LoadPart)
        /// and each part, the displayed one last, gets its layers set and its own .bly
        /// (ProcessaParte), while the progress dialog shows the count. Abort stops before the next
        /// part; a part that can't be loaded is logged and skipped; closing the dialog shows the
        /// log.
        /// </summary>
        internal void Converti()
        {
            nnn = new NX2Bly_();
            if (!nnn.InitNX()) return;
            try
            {
                Part display = NX2Bly_.nxs.Parts.Display;
                if (display == null)
                {
                    NX2BlySSta.Errors.Add("No part is displayed");
                    return;
                }
                List<BasePart> parts = new List<BasePart>();
                Carica(display.ComponentAssembly.RootComponent, parts);
                parts.Add(display);
                NX2Bly_.progress1Tot = parts.Count;
                foreach (BasePart p in parts)
                {
                    if (NX2BlySSta.abort) break;
                    nnn.F1.Invoke(nnn.F1.LabelDelegate, nnn.F1.StatusL, (NX2Bly_.progress1 + 1) + "/" + parts.Count + " " + System.IO.Path.GetFileName(p.FullPath));
                    MileLin.Macro.g_f_f("NX2Normelio: " + p.FullPath);
                    nnn.SettaLayers(p);
                    nnn.ProcessaParte(p.FullPath);
                    NX2Bly_.progress1++;
                }
            }
            finally
            {
                nnn.Dispose();
            }
        }

        /// <summary>
        /// Loads the parts of the live components below C, depth first, and lists each part once,
        /// after the parts below it.
        /// </summary>
        void Carica(Component C, List<BasePart> parts)
        {
            if (C == null) return;
            foreach (Component c in C.GetChildren())
            {
                if (NX2BlySSta.abort) return;
                if (NX2Bly_.nxus.Obj.AskStatus(c.Tag) != UFConstants.UF_OBJ_ALIVE || c.ReferenceSet == "Empty") continue;
                uint tag = NX2BlySSta.LoadPart((uint)c.Tag, ComponentAssembly.OpenOption.WithParts);
                BasePart p = NXOpen.Utilities.NXObjectManager.Get((Tag)tag) as BasePart;
                if (p == null)
                {
                    NX2BlySSta.Errors.Add(c.Name + ": the part could not be loaded");
                    continue;
                }
                if (parts.Contains(p)) continue;
                Carica(c, parts);
                parts.Add(p);
            }
        }
    }
}
