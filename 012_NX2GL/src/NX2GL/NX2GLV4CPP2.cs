/*
 * Wraps NX assembly components for export and writes triangle meshes as VRML 2.0 text.
 * NXComponente pairs a component in the clamp assembly with its mapped occurrence in the displayed
 * assembly. From these it fills the base class's matrix string and attribute list, picks a
 * prototype body by ToolType, and deletes the features linked to a seat. Modello.SaveFile writes a
 * header, one Shape block per CMesh3d, and the closing brackets, in that order, to a writer the
 * caller supplies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
namespace NX2GL
{
    public class NXComponente : Any2GL.Componente
    {
        public NXOpen.Assemblies.Component compoInClamp;// componete nel clamper
        public NXOpen.Assemblies.Component compoInAss;// componete nell'assembly originale
        /// <summary>
        /// Static initializer: the session is read from NX2GL_.nxs once, when the type is first
        /// initialized.
        /// </summary>
        public static NXOpen.Session nxs = NX2GL_.nxs;
        public NXOpen.Part P;//Componente originale se SinglePiecePart
        public List<FeatureSede> linkedFL = new List<FeatureSede>();//Feature legate a questa sede mi servono per togliere la sede

        /// <summary>
        /// The position comes from compoInClamp, not compoInAss, and the resulting matrix and
        /// string go into the base fields compoMat and CompoMatrixString.
        /// </summary>
        public void UpdateMatrixString(double scale)
        {
            NXOpen.Point3d ot; NXOpen.Matrix3x3 mx;
            compoInClamp.GetPosition(out ot, out mx);
            GlobalMembersNXClamp.getMatrixString(ot, mx, false, ref this.compoMat, ref this.CompoMatrixString, scale);
        }
        public static bool DBNameFromCo(string coName, ref string coFileName)
        {
            string new_file_name = "";
            string fileNamePart = coName;
            int idx = fileNamePart.IndexOf("/");
            if (idx > 0) fileNamePart = fileNamePart.Substring(0, idx);
            bool Exist = (NX2NormelioLib2cpp.NXManagerUtils.PF_find_last_revision(NX2GL_.nxus, fileNamePart, ref new_file_name) == 0);
            if (Exist) coFileName = "@DB/" + fileNamePart + "/" + new_file_name;
            return Exist;
        }
        /// <summary>
        /// When NX2Bly_.isactive is set, the name is resolved through DBNameFromCo and found is
        /// set; otherwise the base-class lookup is used.
        /// </summary>
        void setcoFilename()
        {
            if (NX2NormelioLib2cpp.NX2Bly_.isactive)
            {
                found = DBNameFromCo(this.coName, ref coFileName);
            }
            else
            {
                base.GetFilenameCompoAny2GL(this.coName);
            }

        }

        public NXComponente(NXOpen.Assemblies.Component clampCompo, NXOpen.Assemblies.Component C, string DisplayName, double scale)
        {
            compoMat = new double[16];
            compoInClamp = C;
            bool UB = false;
            coName = DisplayName;
            // For example, "@DB/ABC/B" becomes "ABC/B", and with NX2Bly_.isactive set the next
            // line cuts it to "ABC".
            if (coName.StartsWith("@DB/")) coName = coName.Substring("@DB/".Length);
            if (NX2NormelioLib2cpp.NX2Bly_.isactive && coName.IndexOf("/") > 0) coName = coName.Substring(0, coName.IndexOf("/"));

            // clampCompo is only unblanked for the mapping and blanked again right after, so its
            // visible state stays the same.
            if (clampCompo.IsBlanked)
            {
                UB = true;
                clampCompo.Unblank();
            }
            // Takes the first mapped occurrence, so an empty mapping result would throw here.
            compoInAss = nxs.Parts.Display.ComponentAssembly.MapComponentsFromSubassembly(compoInClamp)[0];
            if (UB) clampCompo.Blank();

            NXOpen.Assemblies.ComponentAssembly.OpenComponentStatus[] status;
            try
            {
                // A failure to open is only logged, and construction goes on with whatever state
                // the component has.
                nxs.Parts.Display.ComponentAssembly.OpenComponents(NXOpen.Assemblies.ComponentAssembly.OpenOption.ComponentOnly, new NXOpen.Assemblies.Component[1] { compoInAss }, out status);
            }
            catch (Exception e1)
            {
                MileLin.Macro.g_f_f(e1.Message + "\r\n" + e1.StackTrace);
                MileLin.Macro.g_f_f(nxs.Parts.Display.FullPath + "  " + compoInClamp.OwningPart.FullPath);
            }
            // P is set only when the prototype's type name contains "Part"; otherwise it stays
            // null, and NXProtoBody cannot be used.
            if (compoInClamp.Prototype.GetType().ToString().Contains("Part")) P = (NXOpen.Part)compoInClamp.Prototype;
            // Order matters: coName must be final before the file name is resolved, and LeggiAttrs
            // runs last to fill AttrString and GLIDS.
            setcoFilename();

            this.UpdateMatrixString(scale);
            this.LeggiAttrs();
        }

        public void SettaAttrs()
        {
            // setta gli attributi segnati in AttrString nel componente. 
            string[] U;
            foreach (string v in this.AttrString)
            {
                U = v.Split(new char[] { '=' }, 2);
                // Each entry must contain '='. Everything after the first '=' is written, so
                // "A=b=c" sets A to "b=c".
                compoInClamp.SetAttribute(U[0], U[1]);

            }
        }

        /// <summary>
        /// Rebuilds AttrString from scratch as "Title=value" entries, so SettaAttrs can write them
        /// back later.
        /// </summary>
        public void LeggiAttrs()
        {
            AttrString.Clear();
            var attrInfos = compoInClamp.GetAttributeTitlesByType(NXOpen.NXObject.AttributeType.String);
            foreach (NXOpen.NXObject.AttributeInformation attrInfo in attrInfos)
            {
                if (attrInfo.Type == NXOpen.NXObject.AttributeType.String)
                {
                    AttrString.Add(attrInfo.Title + "=" + compoInClamp.GetStringAttribute(attrInfo.Title));
                    if (attrInfo.Title == "GLIDS") this.GLIDS = attrInfo.StringValue;
                }
            }
        }
        /// <summary>
        /// The sort key is the number after "GLB_" when the body is named that way, otherwise its
        /// layer; "GLB_2" gives 2, and an unnamed body on layer 5 gives 5. A non-numeric suffix
        /// throws FormatException.
        /// </summary>
        int SortB(NXOpen.Body B1, NXOpen.Body B2)
        {
            int L1 = (B1.Name != null && B1.Name.StartsWith("GLB_")) ? Convert.ToInt32(B1.Name.Substring("GLB_".Length)) : B1.Layer;
            int L2 = (B2.Name != null && B2.Name.StartsWith("GLB_")) ? Convert.ToInt32(B2.Name.Substring("GLB_".Length)) : B2.Layer;
            if (L1 < L2) return -1;
            if (L1 > L2) return 1;
            return 0;
        }
        /// <summary>
        /// Bodies are sorted by SortB key: Pezzo takes the first, ToolLast the second, and ToolPre
        /// the third. When bodies are missing it falls back, so ToolPre with two bodies returns the
        /// second. A part with no bodies throws.
        /// </summary>
        public NXOpen.Body NXProtoBody(ToolType T)
        {
            List<NXOpen.Body> Lb = new List<NXOpen.Body>();
            P.LoadFully();
            Lb.AddRange(P.Bodies.ToArray());
            Lb.Sort(SortB);
            if (T == ToolType.Pezzo || Lb.Count < 2) return Lb[0];
            if (T == ToolType.ToolLast || Lb.Count < 3) return Lb[1];
            return Lb[2];
        }

        /// <summary>
        /// Unblanks compoInClamp and every blanked ancestor, remembering them so they can be
        /// blanked again before returning. It then switches to the entire-part reference set, so
        /// the prototype body has an occurrence in this component, and returns that occurrence or
        /// null.
        /// </summary>
        public NXOpen.Body NXComponentBody(ToolType T)
        {
            List<NXOpen.Assemblies.Component> Lc = new List<NXOpen.Assemblies.Component>();
            NXOpen.Assemblies.Component C = compoInClamp;
            while (C != null)
            {
                if (C.IsBlanked)
                {
                    C.Unblank();
                    Lc.Add(C);
                }
                C = C.Parent;
            }
            string R = compoInAss.ReferenceSet;
            try
            {
                nxs.Parts.Display.ComponentAssembly.ReplaceReferenceSetInOwners(nxs.Parts.Display.ComponentAssembly.RootComponent.EntirePartRefsetName, new NXOpen.Assemblies.Component[1] { compoInClamp });
            }
            catch (System.Exception)
            {
                MileLin.Macro.g_f_f("UUUUUUUUUUUUUUUUUUUUUUUUUUUUUUUUUUUUUUUUUUUUUUUUUUUUUUU");
            }
            NXOpen.Body Bi = NXProtoBody(T);
            NXOpen.Body B = (NXOpen.Body)compoInClamp.FindOccurrence(Bi);
            // A null occurrence is only logged, with how many occurrences the prototype body has,
            // and null is returned to the caller.
            if (B == null)
            {
                NXOpen.Tag[] occs;
                int Nr_compo = NX2GL_.nxus.Assem.AskOccsOfEntity(Bi.Tag, out occs);
                MileLin.Macro.g_f_f("B NUllo!!! num=" + Nr_compo.ToString() + "   " + (occs == null ? 0 : occs.Length).ToString());
            }
            foreach (NXOpen.Assemblies.Component v in Lc) v.Blank();
            return B;
        }
        /// <summary>
        /// For each part that owns a linked feature, it makes that part the work part. It queues
        /// that part's linked features, plus their boolean features when AskStatus returns 3, for
        /// deletion. With update set, the deletion runs under a visible "Delete" undo mark, and
        /// linkedFL is emptied afterwards in either case.
        /// </summary>
        public void RimuoviSede(bool update)
        {
            if (linkedFL.Count == 0) return;
            List<NXOpen.Features.Feature> Fl = new List<NXOpen.Features.Feature>();
            List<NXOpen.BasePart> Bl = new List<NXOpen.BasePart>();
            foreach (FeatureSede fs in linkedFL)
            {
                Bl.Add(fs.LinkedF.OwningPart);
            }
            foreach (NXOpen.Part P in Bl)
            {
                nxs.Parts.SetWork(P);
                Fl.Clear();
                foreach (var fs in linkedFL)

                {
                    try
                    {
                        if (fs.LinkedF.OwningPart == P)
                        {
                            Fl.Add(fs.LinkedF);
                            foreach (var B in fs.Booleane)
                            {
                                try { if (NX2GL_.nxus.Obj.AskStatus(B.boolFeat.Tag) == 3) Fl.Add(B.boolFeat); }
                                catch (Exception e1) { }
                                ;// if Booleana ancora esistente
                            }
                        }
                    }
                    catch (Exception e2) { }
                }

                nxs.UpdateManager.AddToDeleteList(Fl.ToArray());
                if (update)
                {
                    NXOpen.Session.UndoMarkId CPid = 0;
                    CPid = nxs.SetUndoMark(NXOpen.Session.MarkVisibility.Visible,"Delete");
                    bool CheckOnDel = nxs.Preferences.Modeling.NotifyOnDelete;
                    // The delete-notification preference is turned off only for this update and
                    // then put back to its previous value.
                    nxs.Preferences.Modeling.NotifyOnDelete = false;
                    nxs.UpdateManager.DoUpdate(CPid );
                    nxs.Preferences.Modeling.NotifyOnDelete = CheckOnDel;
                }
            }
            linkedFL.Clear();
        }
    }

    public class Vertice
    {
        /// <summary>
        /// The array is stored by reference, and WriteFile reads indices 0 to 2 as x, y and z.
        /// </summary>
        public double[] P;
        public Vertice(double[] p) { P = p; }
    }
    public class Linea
    {
        public Vertice[] V;
    }
    public class Triangolo
    {
        public int id;//Indicatore
        /// <summary>
        /// Vertices must be the same instances held in the mesh's m_ArrayVertex, since WriteFile
        /// finds them by reference with IndexOf; another instance gives index -1.
        /// </summary>
        public Vertice[] V;
        public Linea[] L;
        public Triangolo()
        {
            V = new Vertice[3];
        }
    }
    public class CMesh3d
    {
        public List<Vertice> m_ArrayVertex = new List<Vertice>();
        public List<Triangolo> m_ArrayFace = new List<Triangolo>();
        /// <summary>
        /// r, g and b are written as diffuseColor; a is written as transparency.
        /// </summary>
        public double r;//colori
        public double g;
        public double b;
        public double a;//alpha
        /// <summary>
        /// Writes one VRML Group holding a Shape with material, scaled coordinates and triangle
        /// indices, each triangle ended by -1. Returns 1 on success, or logs the exception and
        /// returns 0.
        /// </summary>
        public int WriteFile(ref System.IO.StreamWriter file, double scale)
        {
            int A, B, i, j;
            int nVertex = m_ArrayVertex.Count;
            int nFace = m_ArrayFace.Count;

            try
            {
                file.Write("# Face : " + nVertex.ToString() + " vertices, " + nFace.ToString() + " triangles\r\n");
                file.Write("\tGroup {\r\n");
                file.Write("\tchildren [\r\n");
                file.Write("\t\tShape {\r\n");
                file.Write("\t\t\tappearance Appearance {\r\n");
                file.Write("\t\t\t    material Material {\r\n");
                file.Write("\t\t\t\t\tdiffuseColor " + r.ToString(CultureInfo.InvariantCulture) + " " + g.ToString(CultureInfo.InvariantCulture) + " " + b.ToString(CultureInfo.InvariantCulture) + "\r\n");
                // Transparency is |1 - a|, so a = 0.8 writes 0.2 and a = 1 writes 0.
                file.Write("\t\t\t\t\ttransparency " + Convert.ToString(System.Math.Abs(1.0 - this.a), CultureInfo.InvariantCulture) + "\r\n");
                file.Write("\t\t\t\t}\r\n");
                file.Write("\t\t\t}\r\n");
                file.Write("\t\t\tgeometry DEF Mesh-FACES IndexedFaceSet {\r\n");
                file.Write("\t\t\t\tccw true\r\n");
                file.Write("\t\t\t\tsolid true\r\n");

                file.Write("\t\t\t\tcoord DEF Mesh-COORD Coordinate { point [\r\n");
                for (i = 0; i < nVertex; i++)
                {
                    file.Write("\t\t\t\t\t" + (m_ArrayVertex[i].P[0] * scale).ToString(CultureInfo.InvariantCulture) + " " + (m_ArrayVertex[i].P[1] * scale).ToString(CultureInfo.InvariantCulture) + " " + (m_ArrayVertex[i].P[2] * scale).ToString(CultureInfo.InvariantCulture));
                    if (i != nVertex - 1)
                        file.Write(",\r\n");
                    else
                        file.Write(" ]\r\n");

                }
                file.Write("\t\t\t\t}\r\n");

                file.Write("\t\t\t\tcoordIndex [\r\n");
                //Scorro la lista di facce nel Mesh
                for (i = 0; i < nFace; i++)
                {
                    // IndexOf scans the whole vertex list for each corner, so the cost grows with
                    // faces times vertices.
                    A = m_ArrayVertex.IndexOf(m_ArrayFace[i].V[0]);
                    B = m_ArrayVertex.IndexOf(m_ArrayFace[i].V[1]);
                    j = m_ArrayVertex.IndexOf(m_ArrayFace[i].V[2]);
                    file.Write("\t\t\t\t\t" + A.ToString() + ", " + B.ToString() + ", " + j.ToString() + ", -1");
                    if (i != nFace - 1)
                        file.Write(",\r\n");
                    else
                        file.Write(" ]\r\n");
                }
                file.Write("\t\t\t\t}\r\n");

                file.Write("\t\t\t}\r\n");
                file.Write("\t\t]\r\n");
                file.Write("\t}\r\n\r\n");
            }
            catch (Exception e1)
            {
                MileLin.Macro.g_f_f(e1.Message);
                MileLin.Macro.g_f_f(e1.StackTrace); return 0;
            }
            return 1;
        }
    }
    public class Modello
    {
        public List<CMesh3d> m_ArrayObject3d = new List<CMesh3d>();

        /// <summary>
        /// Returns 0 after showing a message if there are no meshes or the header fails. Otherwise
        /// it writes every mesh between the header and Write_End and returns 1.
        /// </summary>
        public int SaveFile(ref System.IO.StreamWriter SW, double scale)
        {
            int i;
            int nMesh;
            nMesh = m_ArrayObject3d.Count;
            if (nMesh == 0)
            {
                System.Windows.Forms.MessageBox.Show("This scene does not contain meshes");
                return 0;
            }
            if (this.WriteHeader(ref SW) == 0)
            {
                System.Windows.Forms.MessageBox.Show("Error during writing header");
                return 0;
            }
            for (i = 0; i < nMesh; i++)
            {
                m_ArrayObject3d[i].WriteFile(ref SW, scale);

            }
            this.Write_End(ref SW);

            return 1;

        }

        /// <summary>
        /// Opens the top-level "Group { children [" that Write_End closes. On failure it closes the
        /// writer the caller passed in.
        /// </summary>
        int WriteHeader(ref System.IO.StreamWriter file)
        {

            try
            {
                file.Write("#VRML V2.0 utf8\r\n\r\n");
                file.Write("# Produced by DRARIRA GuideLine 1.0\r\n\r\n");
                file.Write("Group {\r\n\tchildren [\r\n");
            }
            catch (System.Exception)
            {
                System.Windows.Forms.MessageBox.Show("Error during writing file header"); file.Close();
                return 0;

            }
            return 1;
        }

        /// <summary>
        /// Closes the bracket and brace opened by WriteHeader, after all mesh groups.
        /// </summary>
        int Write_End(ref System.IO.StreamWriter file)
        {
            file.Write("\t\t]\r\n");
            file.Write("\t}\r\n\r\n");
            return 1;
        }
    }
}

namespace NX2GL
{
    /// <summary>
    /// Picks which sorted body NXProtoBody returns: Pezzo the first, ToolLast the second, ToolPre
    /// the third.
    /// </summary>
    public enum ToolType
    {
        Pezzo,
        ToolLast,
        ToolPre,
    };
}
