/*
 * Opens every component of the assembly under the current NX work part, descending through
 * sub-assemblies. Main requires a display part that is an assembly, sets an invisible undo mark,
 * saves the session's load options to a temporary file and applies its own through SetLoadOptions.
 * It then walks the tree with AllComponents from the work part, restores the work part, and
 * restores and deletes the saved options. AllComponents shares one visited list across its
 * recursion, and it may switch the display part, switching it back before it returns. Progress and
 * unloaded-part reports go to the Macro log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using NXOpen;
using NXOpen.UF;
using OpenAssembly.MELNOTOR;

namespace OpenAssembly
{
    public class AssemblyOpener
    {
        static void SetLoadOptions(NXOpen.Session nxs)
        {
            // Components load as saved, all of them, with partial loading and interpart data off;
            // a failed component does not abort the load.
            nxs.Parts.LoadOptions.LoadLatest = false;
            nxs.Parts.LoadOptions.ComponentLoadMethod = LoadOptions.LoadMethod.AsSaved;
            nxs.Parts.LoadOptions.ComponentsToLoad = LoadOptions.LoadComponents.All;
            nxs.Parts.LoadOptions.UseLightweightRepresentations = false;
            nxs.Parts.LoadOptions.UsePartialLoading = true;
            nxs.Parts.LoadOptions.SetInterpartData(false, LoadOptions.Parent.Immediate);
            nxs.Parts.LoadOptions.AbortOnFailure = false;
            nxs.Parts.LoadOptions.AllowSubstitution = false;
            nxs.Parts.LoadOptions.GenerateMissingPartFamilyMembers = true;
            nxs.Parts.LoadOptions.ReferenceSetOverride = false;

            string folder_to = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location)), @"Custom");
            // With two slots, Custom stays first. When Custom is missing, siz is 1, so index 0 is
            // set to Custom and then overwritten below, leaving only one search folder.
            int siz = Directory.Exists(folder_to) ? 2 : 1;
            string[] folders_to = new string[siz];
            folders_to[0] = folder_to;
            folders_to[siz - 1] = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location)), @"ClampComponents");
            if (!Directory.Exists(folders_to[siz - 1]))
            {
                // The FCSSystem fallback is used without checking that it exists.
                folders_to[siz - 1] = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location)), @"FCSSystem");
            }
            // Both slots set index 0 and siz-1, so every search folder includes subfolders.
            bool[] includesubfolders = new bool[siz];
            includesubfolders[0] = true;
            includesubfolders[siz - 1] = true;
            nxs.Parts.LoadOptions.SetSearchDirectories(folders_to, includesubfolders);

        }


        static void AllComponents(NXOpen.Session nxs, Part part, List<Part> aperte)
        {
            // The visited list stops a part shared by several assemblies from being processed
            // twice and ends recursion on cycles.
            if (aperte.Contains(part)) return;
            aperte.Add(part);

            if (part.ComponentAssembly == null) return;


            // A failed full load is not fatal; the message box appears only on one machine name,
            // and processing continues with whatever is loaded.
            try { part.LoadFully(); }
            catch (Exception ex)
            {
                if ( Environment.GetEnvironmentVariable("COMPUTERNAME") == "WORKSTATION_7" )
                    MessageBox.Show("Error Loading Fully:" + ex.Message + "\r\n" + part.FullPath);
            }
            
            if (part.ComponentAssembly.RootComponent == null) return;

            List<NXOpen.Assemblies.Component> compos = new List<NXOpen.Assemblies.Component>();
            var session_ = UFSession.GetUFSession();
            foreach (var comp in part.ComponentAssembly.RootComponent.GetChildren())
            {
                // Only components whose objects are still alive and whose reference set is not
                // "Empty" are opened.
                if (session_.Obj.AskStatus(comp.Tag) == NXOpen.UF.UFConstants.UF_OBJ_ALIVE
                    && comp.ReferenceSet != "Empty")
                {
                    compos.Add(comp);
                }
            }
            Macro.LogValue("compos.Count=" + compos.Count);

            // The display part is captured before any switch so that it can be restored at the
            // end.
            var display = nxs.Parts.Display;

            NXOpen.Assemblies.ComponentAssembly.OpenComponentStatus[] statuses;
            if (compos.Count() != 0)
            {
                
                try
                {
                    // With matching units, only the work part changes. Otherwise the part becomes
                    // the display part itself, and the restore at the end undoes this.
                    if (part.PartUnits == nxs.Parts.Display.PartUnits)
                    {
                        nxs.Parts.SetWork(part);
                    }
                    else
                    {
                        PartLoadStatus loaded;
                        nxs.Parts.SetDisplay(part, false, false, out loaded);
                    }

                    var error_loadstat = part.ComponentAssembly.OpenComponents(NXOpen.Assemblies.ComponentAssembly.OpenOption.WithParts,
                        compos.ToArray(), out statuses);
                    Macro.LogValue(error_loadstat.NumberUnloadedParts);
                    // NumberUnloadedParts bounds the index; each failed part is logged with its
                    // status text.
                    for (int ii = 0; ii < error_loadstat.NumberUnloadedParts; ii++)
                    {
                        Macro.LogValue(error_loadstat.GetPartName(ii) + "   " + error_loadstat.GetStatusDescription(ii));
                    }
                    error_loadstat.Dispose();
                }
                catch(Exception ex)
                {
                    // An opening failure shows a warning and falls through to the recursion, so
                    // siblings still get processed.
                    MessageBox.Show(part.FullPath + "   " +
                                    part.ComponentAssembly.RootComponent.GetChildren().Length + "    " +
                                    compos.Count + "\r\n" +
                                    ex.Message + "\r\n" +
                                    ex.StackTrace, "Warning");
                }
            }


            // Recursion only follows children whose prototype is a loaded Part that has children
            // of its own and is not "Empty".
            foreach (var sci in part.ComponentAssembly.RootComponent.GetChildren())
            {
                if (sci.Prototype is Part
                   && sci.GetChildren() != null
                   && sci.GetChildren().Length != 0
                   && sci.ReferenceSet != "Empty")
                {
                    AllComponents(nxs, (Part)sci.Prototype, aperte);
                }
            }

            //show the display
            if (display != nxs.Parts.Display)
            {
                PartLoadStatus loaded;
                nxs.Parts.SetDisplay(display, false, false, out loaded);
            }

        }

        public static void Main(string[] args)
        {
            Macro.del_log();

            Session nxs = NXOpen.Session.GetSession();
            Part work = nxs.Parts.Work;
            Part display = nxs.Parts.Display;
            if (display == null)
            {
                MessageBox.Show("Open Something", "Error");
                return;
            }

            if (display.ComponentAssembly == null || display.ComponentAssembly.RootComponent == null)
            {
                MessageBox.Show("Display Part Not an Assembly", "Warning");
                return;
            }


            nxs.SetUndoMark(Session.MarkVisibility.Invisible, "Open Assembly");

            #region save load options

            string temp = Path.GetTempFileName();
            nxs.Parts.LoadOptions.Save(temp);
            var bkp_partial_loading = nxs.Parts.LoadOptions.UsePartialLoading;
            SetLoadOptions(nxs);

            #endregion

            List<Part> aperte = new List<Part>();
            // The walk starts at the work part, which may differ from the display part checked
            // above.
            AllComponents(nxs, work, aperte);

            // AllComponents may have moved the work part through SetWork, so it is put back here.
            nxs.Parts.SetWork(work);

            #region restore Load Options
            try
            {
                // A failed restore or delete is ignored, leaving the tool's load options or the
                // temporary file behind.
                nxs.Parts.LoadOptions.Restore(temp);
            }
            catch (Exception)
            {

            }
            try { File.Delete(temp); }
            catch (Exception) { }
            #endregion

        }

        public static int GetUnloadOption(string arg)
        {
            // The argument is ignored; the result is always 1.
            return 1;
        }
    }
}
