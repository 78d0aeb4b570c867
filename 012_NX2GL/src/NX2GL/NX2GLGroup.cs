/*
 * Collects, for one named set, the bodies to clamp and an optional stock body in the displayed NX
 * part, stores that choice in user-defined objects of the display part, and writes the set out as
 * a .bly assembly. LeggiDatiObj rebuilds BodiesToClamp and Stock from the objects whose second
 * string equals SetName. SelectBodies and SelectStock change them through NX selection dialogs,
 * and AggiornaDatiObj writes the choice back as strings, links and $NXTAG entries. isOutofDate
 * compares those entries with the current bodies. ScriviFile and CreaBlyXGL2 build a tree with a
 * PS_ root holding a Body_ part and a Stock_ part, write it, then call AggiornaDatiObj so the
 * stored entries match what was written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;

using NXOpen;
using NXOpen.Preferences;
using NXOpen.Features;
using NXOpen.UF;

using Any2GL;
using NXOpen.UserDefinedObjects;
using NX2NormelioLib2cpp;
using NXOpen.Utilities;
using MileLin;
using NXOpen.Assemblies;
using System.Runtime.InteropServices;
using OpenAssembly;





namespace NX2GL
{
    /// <summary>
    /// Pairs one target body with a list of tool bodies; the constructor sets only the target, and
    /// the tool list starts empty.
    /// </summary>
    public class SubInfo
    {
        public NXOpen.Body Target;
        public List<NXOpen.Body> Tools = new List<NXOpen.Body>();
        public SubInfo(NXOpen.Body Target_)
        {
            Target = Target_;
        }

    }
}
namespace NX2GL
{
    /// <summary>
    /// State for one set: the clamped bodies, the stock, and the two user-defined objects that
    /// record them; SetName is the key that ties those objects to this instance.
    /// </summary>
    public class NX2GLGroup
    {

        /// <summary>
        /// Both session handles are copied from static NX2GL_ fields in the constructor.
        /// </summary>
        NXOpen.Session nxs;
        NXOpen.UF.UFSession nxus;

        


        /// <summary>
        /// Strings are {"MELNOTOR_GL_STOCK", SetName, then $NXTAG entries}, and its Type3 link
        /// points at the stock body; it is null until it is read or created.
        /// </summary>
        public NXOpen.UserDefinedObjects.UserDefinedObject stockUdo;
        /// <summary>
        /// Same layout as stockUdo, but with "MELNOTOR_GL_MODELLO" and one Type3 link per clamped
        /// body.
        /// </summary>
        public NXOpen.UserDefinedObjects.UserDefinedObject bodiesUdo;
        NXOpen.UserDefinedObjects.UserDefinedClass udoClass;




        NX2GL.NX2GL_ nxgl;
        /// <summary>
        /// Order matters: BodyTags follows it index by index, and AggiornaDatiObj restores body
        /// names by the same index.
        /// </summary>
        public List<BodyNX> BodiesToClamp = new List<BodyNX>();
        public BodyNX Stock;


        /// <summary>
        /// Assigned only in the constructor, so this class never follows a later change of the
        /// displayed part.
        /// </summary>
        NXOpen.Part Display;
        public string SetName;
        /// <summary>
        /// Only copies references; nothing is read from the part until LeggiDatiObj is called.
        /// </summary>
        public NX2GLGroup( NX2GL.NX2GL_ nxgl_, string ActiveSet_)
        {
            nxgl = nxgl_;
            nxs = NX2GL_.nxs;
            nxus= NX2GL_.nxus;
            Display = nxgl.Display;
            udoClass = nxgl.udoClass;
            this.SetName = ActiveSet_;
        }
        /// <summary>
        /// Builds a fresh array on every read, in BodiesToClamp order; an empty list gives a
        /// zero-length array, not null.
        /// </summary>
        public NXOpen.Tag[] BodyTags
        {
            get
            {
                NXOpen.Tag[] Target_ = new NXOpen.Tag[BodiesToClamp.Count];
                for (int ii = 0; ii < BodiesToClamp.Count; ii++)
                {
                    Target_[ii] = BodiesToClamp[ii].B.Tag;

                }
                return Target_;
            }
        }
        /// <summary>
        /// Takes the prefix from the first body only: its component's display name plus "_" for an
        /// occurrence, otherwise the display part's file name without extension plus "_" (for
        /// example ".../fixture.prt" gives "fixture_"). With no bodies the prefix is "", and it is
        /// still written to every old and new clamp of nxgl.
        /// </summary>
        public void AggiornaBaseName()

        {
                string BaseName="";
                if (BodiesToClamp.Count > 0)
                {
                    if (BodiesToClamp[0].B.IsOccurrence)
                    {
                        BaseName = BodiesToClamp[0].B.OwningComponent.DisplayName + "_";
                    }
                    else
                    {
                        BaseName = Path.GetFileNameWithoutExtension(Display.FullPath) + "_";
                    }

                }
                foreach (Clamp cl in nxgl.OldClamps)
                {
                    cl.baseName = BaseName;


                }
                foreach (Clamp cl in nxgl.NewClamps)
                {
                    cl.baseName = BaseName;

                }
        }
        public string nomeFile
        {
            get
            {
                string FolderPS = Path.Combine(nxgl.outputFolder, "PS");
                if (!Directory.Exists(FolderPS))
                    Directory.CreateDirectory(FolderPS);
                if (NX2NormelioLib2cpp.NX2Bly_.isactive)
                {
                    string PartName;
                    this.nxus.Part.AskPartName(this.nxus.Part.AskDisplayPart(), out PartName);


                    return Path.Combine(FolderPS, "PS_" + NXManagerUtils.ConvertNameFromEncoded( nxus, PartName).ToUpper().Replace("@DB/", "").Replace("/", "_") + "_" + SetName + ".bly");
                }
                else
                    return Path.Combine(FolderPS, "PS_" + Path.GetFileNameWithoutExtension(nxs.Parts.Display.FullPath).ToUpper() + "_" + this.SetName + ".bly");
            }
        }

        /// <summary>
        /// Returns the component's prototype for an occurrence and the owning part otherwise, so
        /// file names and times refer to the part that defines the body.
        /// </summary>
        NXOpen.BasePart OwingPart(BodyNX B)
        {
            if (B.B.IsOccurrence)
            {
                return (NXOpen.BasePart)B.B.OwningComponent.Prototype;

            }

            else
                return B.B.OwningPart;


        }
        string OwingPartName(BodyNX B)
        {
            string name =  OwingPart(B).FullPath;
            if (NX2NormelioLib2cpp.NX2Bly_.isactive && !name.StartsWith("@DB/"))
                name = "@DB/" + name;
            return name;
        }

        /// <summary>
        /// In active mode it returns a default DateTime instead of reading the file system.
        /// </summary>
        DateTime GetLastWriteTimeG(string partName, bool active)
        {
            if (active)
                return new DateTime();
            else
                return File.GetLastWriteTime(partName);

        }
     
        /// <summary>
        /// Builds the tree PS_&lt;set&gt; -&gt; Body_&lt;set&gt; -&gt; (model bodies or one child
        /// part per component), and PS_&lt;set&gt; -&gt; Stock_&lt;set&gt;. Each part carries
        /// $GLTYPE and $InputFileNX strings, and placement matrices come from component positions.
        /// The file is written to nomeFile2, or to nomeFile when it is null.
        /// </summary>
        public void CreaBlyXGL2(string nomeFile2)
        {

            Macro.g_f_f("CreaBlyXGL2 1");

            // With no bodies, nothing is written and AggiornaDatiObj is not reached, so the stored
            // objects stay as they were.
            if (BodiesToClamp.Count == 0) return;

            if (nomeFile2 == null)
                nomeFile2 = nomeFile;
            // If InitNX fails, the method returns before any part is created.
            NX2NormelioLib2cpp.NX2Bly_ nxb = new NX2NormelioLib2cpp.NX2Bly_(false);
            if (!nxb.InitNX())
                return;
            nxb.F1.CloseAfterProcess = true;
            NX2NormelioLib2cpp.AssemblyBlyW B1;

            // The assembly's own name is taken from nomeFile, not nomeFile2: the full path in
            // active mode, only the bare file name otherwise.
            if (NX2NormelioLib2cpp.NX2Bly_.isactive)

                B1 = new NX2NormelioLib2cpp.AssemblyBlyW(this.nomeFile);
            else
                B1 = new NX2NormelioLib2cpp.AssemblyBlyW(Path.GetFileNameWithoutExtension(nomeFile));
            // aggiunge la root   
            B1.PLLAddList();
            Macro.g_f_f("CreaBlyXGL2 11");
            
            NX2NormelioLib2cpp.ParteBlyW P1 = new NX2NormelioLib2cpp.ParteBlyW("PS_" + this.SetName);
          
            P1.stringheAdd("$GLTYPE=GL_PS");

            B1.PllAddPart(0, P1);
          
            // Holds the distinct owning components. A body that is not an occurrence adds null, so
            // mixing part bodies with occurrences gives null plus components and takes the
            // multi-component branch.
            List<Component> Comps = new List<Component>();
            foreach(BodyNX b in BodiesToClamp)
            {
                Component C = null;
                if (b.B.IsOccurrence)
                {
                    C = b.B.OwningComponent;

                }
                if (!Comps.Contains(C))
                    Comps.Add(C);               
            }
            Macro.g_f_f("CreaBlyXGL2 22");
            // Stays null unless the single-component case involves an occurrence; it is then
            // applied to Body_ under the root at the end.
            double[] mat16 = null;

            NX2NormelioLib2cpp.ParteBlyW P2 = new NX2NormelioLib2cpp.ParteBlyW("Body_" + this.SetName);
            P2.AllocStringhe();
            P2.stringheAdd("$GLTYPE=GL_PIECE");
            B1.PllAddPart(0, P2);
            // Single source, either one component or only display-part bodies: Body_ names that
            // file directly and receives every body itself.
            if (Comps.Count == 1)
            {
                // Using the first body is enough here, because every body shares the same owning
                // component.
                string nomeMOD = OwingPartName(BodiesToClamp[0]);
                P2.stringheAdd("$InputFileNX=" + nomeMOD + "|" + NX2NormelioLib2cpp.ParteBlyW.GetLastWriteTimeBly(OwingPart(BodiesToClamp[0]).Tag, nomeMOD));

                
                if (BodiesToClamp[0].B.IsOccurrence)
                {
                    mat16 = new double[16];
                    Point3d origin;
                    Matrix3x3 orientation;
                    BodiesToClamp[0].B.OwningComponent.GetPosition(out origin, out orientation);
                    GlobalMembersNXClamp.getmat16(origin, orientation, mat16);
                    // Units are taken from the parent's prototype, and only entries 12 to 14 are
                    // scaled, leaving the orientation entries untouched; for example, 2.0 in an
                    // English-unit parent becomes 50.8.
                    if(BodiesToClamp[0].B.OwningComponent.Parent!=null)
                    {
                        int uni;
                        
                        nxus.Part.AskUnits(nxus.Assem.AskPrototypeOfOcc(BodiesToClamp[0].B.OwningComponent.Parent.Tag), out uni);
                        
                        if (uni == UFConstants.UF_PART_ENGLISH)
                        {
                            mat16[12] *= 25.4;
                            mat16[13] *= 25.4;
                            mat16[14] *= 25.4;
                        }
                    }
                 }
                // Occurrences are read through their prototype body, so the geometry is in part
                // coordinates and the placement comes from mat16.
                foreach (BodyNX B1_ in BodiesToClamp)
                {
                    NX2GL_.LeggiModello(P2,
                        B1_.B.IsOccurrence ? (NXOpen.Body)B1_.B.Prototype : B1_.B,
                        nxb.F1);

                }
            }
            else
            {
                // Several sources: each component gets its own child part under Body_ with its own
                // matrix. The null entry stands for the display part and gets no matrix.
                foreach (Component cc in Comps)
                {
                    
                    string nomeMOD = cc == null ? nxs.Parts.Display.FullPath : ((BasePart)cc.Prototype).FullPath;
                    if (NX2NormelioLib2cpp.NX2Bly_.isactive && !nomeMOD.StartsWith("@DB/"))
                        nomeMOD = "@DB/" + nomeMOD;

                    // The child is named with the full path in active mode and with the bare file
                    // name otherwise.
                    NX2NormelioLib2cpp.ParteBlyW P1_ = new NX2NormelioLib2cpp.ParteBlyW(NX2NormelioLib2cpp.NX2Bly_.isactive? nomeMOD : Path.GetFileNameWithoutExtension(nomeMOD));
                    P1_.AllocStringhe();
                    P1_.stringheAdd("$InputFileNX=" + nomeMOD + "|" + NX2NormelioLib2cpp.ParteBlyW.GetLastWriteTimeBly((cc == null ? (BasePart)nxs.Parts.Display : (BasePart)cc.Prototype).Tag, nomeMOD));
                    P2.ChildrenBlyAdd(new NX2NormelioLib2cpp.ComponenteBlyW(P1_));
                    B1.PllAddPart(0, P1_);


                    
                    if (cc != null)
                    {
                        double[] mat16_ = new double[16];
                       
                        Point3d origin_;
                        Matrix3x3 orientation_;
                        cc.GetPosition(out origin_, out orientation_);
                        GlobalMembersNXClamp.getmat16(origin_, orientation_, mat16_);
                        if (cc.Parent != null)
                        {
                            int uni;
                            nxus.Part.AskUnits(nxus.Assem.AskPrototypeOfOcc(cc.Parent.Tag), out uni);
                            if (uni == UFConstants.UF_PART_ENGLISH)
                            {
                                mat16_[12] *= 25.4;
                                mat16_[13] *= 25.4;
                                mat16_[14] *= 25.4;
                            }
                        }

                        // getChildrenCount() - 1 addresses the child added a few lines above, so
                        // that add and this call must stay in this order.
                        P2.setChildrenMat(P2.getChildrenCount() - 1, mat16_);
                    }
                    // Only bodies whose owning component equals cc go into this child.
                    // Non-occurrence bodies match the null entry.
                    foreach (BodyNX B1_ in BodiesToClamp)
                    {
                        NXOpen.Assemblies.Component cc2 = B1_.B.IsOccurrence ? B1_.B.OwningComponent : null;
                        if (cc2 == cc)
                            NX2GL_.LeggiModello(P1_,
                            B1_.B.IsOccurrence ? (NXOpen.Body)B1_.B.Prototype : B1_.B,
                            nxb.F1);

                    }

                }
            }
          
            Macro.g_f_f("CreaBlyXGL2 33");

            // In the multi-component case mat16 is still null, so Body_ is placed without a matrix
            // and each child carries its own.
            P1.ChildrenBlyAdd(new NX2NormelioLib2cpp.ComponenteBlyW(P2));
            if (mat16 != null)
                P1.setChildrenMat(P1.getChildrenCount() - 1, mat16);
            Macro.g_f_f("CreaBlyXGL2 44");
            // The stock is a separate GL_STOCK child of the root with its own $InputFileNX entry
            // and placement matrix.
            if (this.Stock != null)
            {
                 // Reset so that a non-occurrence stock does not reuse the Body_ matrix.
                 mat16 = null;
                NX2NormelioLib2cpp.ParteBlyW P3 = new NX2NormelioLib2cpp.ParteBlyW("Stock_" + this.SetName);
                P3.AllocStringhe();

                P3.stringheAdd("$GLTYPE=GL_STOCK");
                string nomeMOD = OwingPartName(this.Stock);
                P3.stringheAdd("$InputFileNX=" + nomeMOD + "|" + NX2NormelioLib2cpp.ParteBlyW.GetLastWriteTimeBly(OwingPart(this.Stock).Tag, nomeMOD));
                B1.PllAddPart(0, P3);

                NX2GL_.LeggiModello(P3,
                this.Stock.B.IsOccurrence? (NXOpen.Body)Stock.B.Prototype : Stock.B,
                nxb.F1);
                if (this.Stock.B.IsOccurrence)
                {
                    mat16 = new double[16];
                    Point3d origin;
                    Matrix3x3 orientation;
                    this.Stock.B.OwningComponent.GetPosition(out origin, out orientation);
                    GlobalMembersNXClamp.getmat16(origin, orientation, mat16);
                    int uni;
                    // The same inch-to-millimetre scaling as above, based on the units of the
                    // prototype of the stock component's parent.
                    nxus.Part.AskUnits(this.nxus.Assem.AskPrototypeOfOcc(Stock.B.OwningComponent.Parent.Tag), out uni);
                    if (uni == UFConstants.UF_PART_ENGLISH)

                    {
                        
                        mat16[12] *= 25.4;
                        mat16[13] *=25.4;
                        mat16[14] *= 25.4;


                    }
                    
                }
                   P1.ChildrenBlyAdd(new NX2NormelioLib2cpp.ComponenteBlyW(P3));
                if (mat16 != null)
                    P1.setChildrenMat(P1.getChildrenCount() - 1, mat16);
                
            }

            Macro.g_f_f("CreaBlyXGL2 55");

            // Runs once the whole tree, stock included, is in place and before the $InputFile
            // string and genBlyW.
            B1.ProcessNewEntityW();


            Macro.g_f_f("CreaBlyXGL2 66");

            // Records the output path with a stamp ten seconds after now, formatted with the
            // pattern shown.
            P1.stringheAdd("$InputFile=" + nomeFile2+"|" + DateTime.Now.AddSeconds(10).ToString("yyy.MM.dd.HH:mm:ss"));

            Macro.g_f_f("CreaBlyXGL2 77");
            B1.genBlyW(nomeFile2);
            Macro.g_f_f("CreaBlyXGL2 88");
         
            // Refreshes the objects' links and $NXTAG entries to the bodies just written, so
            // isOutofDate reports false until something changes.
            AggiornaDatiObj();


            Macro.g_f_f("CreaBlyXGL2 99");
            // A failure while disposing is passed only to Macro.g_f_f and does not stop the
            // method.
            try
            {
                if (nxb != null && nxb.F1 != null)
                {
                    // 011's Destruct: the dialog closed on its own thread, which is waited for.
                    nxb.Dispose();
                }
            }
            catch (Exception ex)
            {
                Macro.g_f_f(ex.Message + "\r\n" + ex.StackTrace);
            }
            Macro.g_f_f("CreaBlyXGL2 100");

        }

        
        /// <summary>
        /// Clears the current set, then rebuilds it from objects of udoClass owned by Display.
        /// Objects with no strings, or with no Type3 links, are queued for deletion. Objects with
        /// exactly one string are neither used nor deleted. Objects for another set, or tagged
        /// "SETUDO", are skipped.
        /// </summary>
        public void LeggiDatiObj()
        {
            
            List<NXOpen.UserDefinedObjects.UserDefinedObject> udo_Todelete = new List<NXOpen.UserDefinedObjects.UserDefinedObject>();
            this.BodiesToClamp.Clear();
            this.Stock = null;
            stockUdo = null;
            bodiesUdo = null;
            
            foreach (UserDefinedObject udo in Display.UserDefinedObjectManager.GetUdosOfClass(this.udoClass))
            {
                // Objects found through Display but owned by another part are skipped.
                if (udo.OwningPart != Display) continue;
                string[] strg = udo.GetStrings();
                if (strg.Length == 0) udo_Todelete.Add(udo);
                else
                    if (strg.Length > 1)
                    {

                        string sets = strg[1];
                        if (sets != this.SetName) continue;
                        if (strg[0] == "SETUDO") continue;
                        UserDefinedObject.LinkDefinition[] links = udo.GetLinks(NXOpen.UserDefinedObjects.UserDefinedObject.LinkType.Type3);
                        if (links.Length == 0)
                        {
                            udo_Todelete.Add(udo);
                        }
                        else
                        {

                            // Each link is kept only if the target is alive and is a body. An
                            // occurrence must also have a prototype whose type name contains
                            // "Part", and that part is loaded fully first; any exception drops the
                            // link.
                            foreach (UserDefinedObject.LinkDefinition link in links)
                            {
                                if (link.AssociatedObject.IsOccurrence&&
                                    !link.AssociatedObject.OwningComponent.Prototype.GetType().ToString().Contains("Part")
                                    ) continue;


                                if (nxus.Obj.AskStatus(((NXOpen.TaggedObject)link.AssociatedObject).Tag) != (int)NXOpen.UF.UFConstants.UF_OBJ_ALIVE) continue;
                                try
                                {
                                    if (link.AssociatedObject.IsOccurrence)
                                        ((NXOpen.Part)link.AssociatedObject.OwningComponent.Prototype).LoadFully();
                                    if (!link.AssociatedObject.GetType().ToString().Contains("Body")) continue;
                                }
                                catch (Exception)
                                {
                                    
                                    continue;
                                }
                                // For the stock kind, a later link overwrites an earlier one, so
                                // only the last valid stock link is kept.
                                if (strg[0] == "MELNOTOR_GL_STOCK")
                                {
                                    this.Stock = new BodyNX((NXOpen.Body)link.AssociatedObject);
                                    this.stockUdo = udo;
                                }
                                else if (strg[0] == "MELNOTOR_GL_MODELLO")
                                {
                                    this.BodiesToClamp.Add(new BodyNX((NXOpen.Body)link.AssociatedObject));
                                    this.bodiesUdo = udo;
                                }
                                
                            }
                        }


                    }
            }
            Macro.g_f_eve_f("DoUpdate");
         

            // All queued objects are deleted in one update under a single visible undo mark named
            // "Delete".
            if (udo_Todelete.Count > 0)
            {
                Session.UndoMarkId markId1 = new Session.UndoMarkId();
                markId1 = nxs.SetUndoMark(Session.MarkVisibility.Visible, "Delete");
                NXOpen.Update up1 = (NXOpen.Update)nxs.UpdateManager;
                up1.AddToDeleteList(udo_Todelete.ToArray());
                nxs.UpdateManager.DoUpdate(markId1);

            }

            Macro.g_f_eve_f("15");
        }
        /// <summary>
        /// Appends "$NXTAG=" plus GetNXTAGW of the prototype body (or of the body itself) to the
        /// object's strings; CheckSingle reads these entries back.
        /// </summary>
        void AddBodyVersion(NXOpen.Body B, UserDefinedObject udo)
        {
            NXOpen.Body Body = B.IsOccurrence ? (NXOpen.Body)B.Prototype : B;

            udo.PushStrings(new string[] { "$NXTAG=" + ModelloBlyNXW.GetNXTAGW(nxus, Body.Tag) });

        }
        /// <summary>
        /// Creates any missing object, then calls SetStrings, which leaves only kind and SetName
        /// and so drops older $NXTAG entries. It then relinks the objects and pushes one tag per
        /// body. When Stock is null but stockUdo exists, the strings are reset and the links are
        /// left alone.
        /// </summary>
        public void AggiornaDatiObj()
        {
            // 1 - aggiorna il puntatore udostock            

            if (stockUdo == null && Stock != null)
            {
                stockUdo = Display.UserDefinedObjectManager.CreateUserDefinedObject(udoClass);

            }
            if (stockUdo != null)
                stockUdo.SetStrings(new string[] { "MELNOTOR_GL_STOCK", this.SetName });

            // 2 - aggiorna il puntatore udo
            if (bodiesUdo == null && BodiesToClamp.Count != 0)
            {
                // Display is made the work part before the object is created and before the stock
                // is linked, and it is not switched back here.
                if (nxs.Parts.Work != Display)
                    nxs.Parts.SetWork(Display);

                bodiesUdo = Display.UserDefinedObjectManager.CreateUserDefinedObject(udoClass);
            }

            if (bodiesUdo != null)
                bodiesUdo.SetStrings(new string[] { "MELNOTOR_GL_MODELLO", this.SetName });

            // 3 - aggiorna i link di udo e udostock

            List<UserDefinedObject.LinkDefinition> alink = new List<UserDefinedObject.LinkDefinition>();
            if (Stock != null)
            {

                if (nxs.Parts.Work != Display)
                    nxs.Parts.SetWork(Display);
                // An unnamed stock gets "BCKTR" while the link is set, and afterwards the name is
                // cleared only if it is still "BCKTR", so an existing name is kept.
                if (Stock.B.Name == null || Stock.B.Name == "")
                    Stock.B.SetName("BCKTR");

                alink.Add(new NXOpen.UserDefinedObjects.UserDefinedObject.LinkDefinition((NXOpen.TaggedObject)Stock.B, NXOpen.UserDefinedObjects.UserDefinedObject.LinkStatus.UpToDate));

                stockUdo.SetLinks(NXOpen.UserDefinedObjects.UserDefinedObject.LinkType.Type3, alink.ToArray());
                alink.Clear();

                if (Stock.B.Name == "BCKTR")
                    Stock.B.SetName("");
                AddBodyVersion(Stock.B, stockUdo);

            }

            if (BodiesToClamp.Count != 0)
            {

                // Each clamped body is renamed "BCKTR" while its link is made. The original names
                // saved in lns are then put back by index with ":", "\" and "/" removed, for
                // example "A:B/C" becomes "ABC".
                List<string> lns = new List<string>();
                foreach (BodyNX BToClamp in BodiesToClamp)
                {
                    lns.Add(BToClamp.B.Name);
                    BToClamp.B.SetName("BCKTR");
                    alink.Add(new NXOpen.UserDefinedObjects.UserDefinedObject.LinkDefinition((NXOpen.TaggedObject)BToClamp.B, UserDefinedObject.LinkStatus.UpToDate));

                    AddBodyVersion(BToClamp.B, bodiesUdo);

                }
                bodiesUdo.SetLinks(NXOpen.UserDefinedObjects.UserDefinedObject.LinkType.Type3, alink.ToArray());
                alink.Clear();
                int ii = 0;
                string sss = "";
                foreach (BodyNX BToClamp in BodiesToClamp)
                {
                    // A name that cannot be processed or set is shown in a message box, and the
                    // loop goes on with the next body.
                    try
                    {
                        sss = lns[ii].Replace(":", "").Replace("\\", "").Replace("/", "");
                        BToClamp.B.SetName(sss);
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message + "\r\n" + sss);
                    }
                    ii++;
                }



            }
        }
     
        /// <summary>
        /// Writes the set to outputFilename through CreaBlyXGL2; a null name falls back to
        /// nomeFile.
        /// </summary>
        public void ScriviFile(string outputFilename)
        {

            double toMeter = nxgl.GetScale();

            Macro.g_f_eve_f("ScriviFile");

            Macro.g_f_eve_f(outputFilename);
            


          
            CreaBlyXGL2(outputFilename);
              
            Macro.g_f_eve_f("ScriviFile");

        }
        public void Esporta()
        {
           


        }
        /// <summary>
        /// Disposes the body wrappers but leaves BodiesToClamp and Stock holding them.
        /// </summary>
        public void Dispose()
        {
            foreach (BodyNX B in BodiesToClamp)
                B.Dispose();
            if (Stock != null)
                Stock.Dispose();

        }
        // Selezione

        Boolean selectingStock;
        /// <summary>
        /// Accepts only occurrences. During body selection it also rejects the current stock, so
        /// one body cannot be both stock and clamped.
        /// </summary>
        private int SelFilterBodies(NXOpen.Tag object_, int[] type, IntPtr data, IntPtr selection)
        {


            if (!NX2GL_.nxus.Assem.IsOccurrence(object_)) return UFConstants.UF_UI_SEL_REJECT;
            if (!selectingStock && Stock != null && object_ == Stock.B.Tag)
                return UFConstants.UF_UI_SEL_REJECT;

            return UFConstants.UF_UI_SEL_ACCEPT;
        }
        /// <summary>
        /// Limits the dialog to solid bodies and registers SelFilterBodies. During body selection
        /// it also preselects the current bodies, and any error from that preselection is ignored.
        /// </summary>
        private int IniSeleBodies(IntPtr selection, IntPtr h)
        {
            NXOpen.UF.UFUi.Mask[] type_masks = new NXOpen.UF.UFUi.Mask[1];
            type_masks[0].object_type = UFConstants.UF_solid_type;
            type_masks[0].object_subtype = 0;
            type_masks[0].solid_type = 0;
            try
            {
                if (!selectingStock && BodyTags != null && BodyTags.Length > 0)
                    NX2GL_.nxus.Ui.AddToSelList(selection, BodyTags.Length, BodyTags, true);
            }
            catch (Exception)
            {
            }
            NX2GL_.nxus.Ui.SetSelMask(selection, UFUi.SelMaskAction.SelMaskClearAndEnableSpecific, type_masks.Length, type_masks);
            NX2GL_.nxus.Ui.SetSelProcs(selection, new UFUi.SelFilterFnT(SelFilterBodies), null, h);
            return (UFConstants.UF_UI_SEL_SUCCESS);

        }
        /// <summary>
        /// After OK, a non-null result replaces the whole list: each body is unhighlighted and
        /// wrapped, then stored. AggiornaBaseName runs after OK even when no bodies came back.
        /// Exceptions are shown in a message box.
        /// </summary>
        internal void SelectBodies()
        {
            try
            {
                selectingStock = false;
                int resp, count;
                NXOpen.Tag[] bodies;

                NXOpen.UF.UFUi.SelInitFnT sell = new UFUi.SelInitFnT(IniSeleBodies);
                NX2GL_.nxus.Ui.LockUgAccess((int)UFConstants.UF_UI_FROM_CUSTOM);
                NX2GL_.nxus.Ui.SelectWithClassDialog("Select Bodies To Clamp", "Bodies To Clamp",
                    3, sell, IntPtr.Zero, out resp, out count, out bodies);

                NX2GL_.nxus.Ui.UnlockUgAccess((int)UFConstants.UF_UI_FROM_CUSTOM);
                // The code returns when the response differs from UF_UI_OK and only applies the
                // selection when the user confirms with OK.
                if (resp != UFConstants.UF_UI_OK)
                    return;
                if (bodies != null)
                {
                    this.BodiesToClamp.Clear();
                    foreach (NXOpen.Tag Ttt in bodies)
                    {
                        NXOpen.Body b = (NXOpen.Body)NXOpen.Utilities.NXObjectManager.Get(Ttt);

                        ((NXOpen.DisplayableObject)b).Unhighlight();
                        this.BodiesToClamp.Add(new BodyNX(b));
                    }
                    this.AggiornaDatiObj();
                }
                this.AggiornaBaseName();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Error");
                   
            }
            

        }

        /// <summary>
        /// The response code is not checked here: any non-null pick becomes the new stock and is
        /// stored at once.
        /// </summary>
        internal void SelectStock()
        {
            int resp;
            NXOpen.Tag object_, view;
            double[] cursor = new double[]{
                0,0,0
            };

            selectingStock = true;
            object_ = Tag.Null;

            NXOpen.UF.UFUi.SelInitFnT sell = new UFUi.SelInitFnT(IniSeleBodies);

            NX2GL_.nxus.Ui.LockUgAccess((int)UFConstants.UF_UI_FROM_CUSTOM);
            NX2GL_.nxus.Ui.SelectWithSingleDialog("Select Stock", "Stock",
                3, sell, IntPtr.Zero, out resp, out object_, cursor, out view);

            NX2GL_.nxus.Ui.UnlockUgAccess((int)UFConstants.UF_UI_FROM_CUSTOM);
            if (object_ != Tag.Null)
            {
                NXOpen.Body b = (NXOpen.Body)NXOpen.Utilities.NXObjectManager.Get(object_);
                ((NXOpen.DisplayableObject)b).Unhighlight();

                this.Stock = new BodyNX(b);
                this.AggiornaDatiObj();
            }

        }

        /// <summary>
        /// Only ever sets toUpdate to true, so the caller must start it at false. It triggers when
        /// the number of $NXTAG entries differs from the number of bodies (for example 2 bodies
        /// against 3 stored), when a prototype's owning part is modified, or when a body's current
        /// tag is not among the stored ones.
        /// </summary>
        void CheckSingle(UserDefinedObject udo, BodyNX[] bb, ref bool toUpdate)
        {
            string[] strg = udo.GetStrings();

            List<string> sss = new List<string>();
            foreach (string ss in strg)
            {
                if (ss.StartsWith("$NXTAG="))
                    sss.Add(ss.Substring("$NXTAG=".Length));
            }
            if (bb.Length != sss.Count)
            {
                toUpdate = true ;
                return;
            }
            foreach (BodyNX B in bb)
            {
                NXOpen.Body Body = B.B.IsOccurrence ? (NXOpen.Body)B.B.Prototype : B.B;
                if (this.nxus.Part.IsModified(((NXOpen.NXObject)Body.OwningPart).Tag))
                {
                    toUpdate =true;
                    return;
                }

                string ss = ModelloBlyNXW.GetNXTAGW(nxus, Body.Tag);
                if (!sss.Contains(ss))
                {
                    toUpdate =true;
                    return;
                }
               
            }
            return;

        }
        /// <summary>
        /// A missing output file counts as out of date. Otherwise an object that is null, or a set
        /// with no matching bodies, is skipped, so it cannot make the result true.
        /// </summary>
        internal bool isOutofDate()
        { 
            if (!File.Exists(nomeFile)) return true;
            
            Boolean toUpdate = false;
            if (stockUdo != null && Stock != null)
                CheckSingle(stockUdo, new BodyNX[] { this.Stock },ref toUpdate);
            if (bodiesUdo != null && BodiesToClamp.Count != 0)
                CheckSingle(bodiesUdo, BodiesToClamp.ToArray(),ref toUpdate);
            return toUpdate;

        }
    }


}
