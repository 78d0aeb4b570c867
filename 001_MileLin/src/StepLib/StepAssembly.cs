using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace StepLib
{
    /// <summary>
    /// A STEP (ISO 10303-21) assembly: its parts, with their solids and faces, and the placed
    /// components that join them. LeggiStepFile reads a file, ScriviStep writes one.
    /// </summary>
    public class StepAssembly
    {
        /// <summary>
        /// The file's entities: StepL[n] holds the text of #n after the '=' (with its ';'), an
        /// entity spread over several lines joined; numbers the file does not use hold "".
        /// </summary>
        public string[] StepL = new string[0];
        /// <summary>
        /// Every product of the file; TopLevel marks those that no component uses.
        /// </summary>
        public List<StepPart> SPL = new List<StepPart>();
        /// <summary>
        /// True when the file's plane angles are in degrees, so the readers keep them as written.
        /// </summary>
        public bool useDeg;
        /// <summary>
        /// The file's length unit, which ScriviStep writes back so that sizes stay as read: the
        /// metre's SI prefix (".MILLI.", "$" ...), and for a unit converted from that one (an
        /// inch) its name and its length in it ("INCH", "25.4"); lengthUnit null for the SI unit.
        /// </summary>
        public string lengthPrefix = ".MILLI.", lengthUnit, lengthFactor;

        /// <summary>
        /// Reads the file: each PRODUCT becomes a StepPart with its definition rows and solids, each
        /// NEXT_ASSEMBLY_USAGE_OCCURRENCE a StepComponent in its parent's SC list.
        /// </summary>
        public void LeggiStepFile(string path)
        {
            StepL = LeggiRighe(File.ReadAllText(path));
            useDeg = StepL.Any(r => r.Replace(" ", "").ToUpper().Contains("CONVERSION_BASED_UNIT('DEGREE'"));
            LeggiUnitaLunghezza();
            SPL.Clear();
            for (int i = 0; i < StepL.Length; i++)
            {
                if (Tipo(i) != "PRODUCT")
                    continue;
                string[] C = GM.CampiFunzione(StepL[i]);
                StepPart P = new StepPart();
                P.PRODUCT = i;
                P.PRODUCT_CONTEXT = GM.NumeroRiga(GM.CampiFunzione(C[3])[0]);
                P.PRODUCT_DEFINITION_FORMATION_WITH_SPECIFIED_SOURCE = Trova(2, i, "PRODUCT_DEFINITION_FORMATION", "PRODUCT_DEFINITION_FORMATION_WITH_SPECIFIED_SOURCE");
                P.PRODUCT_DEFINITION = Trova(2, P.PRODUCT_DEFINITION_FORMATION_WITH_SPECIFIED_SOURCE, "PRODUCT_DEFINITION", "PRODUCT_DEFINITION_WITH_ASSOCIATED_DOCUMENTS");
                if (P.PRODUCT_DEFINITION > 0)
                    P.PRODUCT_DEFINITION_CONTEXT = GM.NumeroRiga(GM.CampiFunzione(StepL[P.PRODUCT_DEFINITION])[3]);
                P.PRODUCT_DEFINITION_SHAPE = Trova(2, P.PRODUCT_DEFINITION, "PRODUCT_DEFINITION_SHAPE");
                P.SHAPE_DEFINITION_REPRESENTATION = Trova(0, P.PRODUCT_DEFINITION_SHAPE, "SHAPE_DEFINITION_REPRESENTATION");
                if (P.SHAPE_DEFINITION_REPRESENTATION > 0)
                {
                    // The shape is the representation itself, or a SHAPE_REPRESENTATION tied to the
                    // geometry ones by SHAPE_REPRESENTATION_RELATIONSHIP.
                    int sr = GM.NumeroRiga(GM.CampiFunzione(StepL[P.SHAPE_DEFINITION_REPRESENTATION])[1]);
                    AggiungiRappresentazione(P, sr);
                    for (int r = 0; r < StepL.Length; r++)
                    {
                        if (Tipo(r) != "SHAPE_REPRESENTATION_RELATIONSHIP")
                            continue;
                        string[] R = GM.CampiFunzione(StepL[r]);
                        if (R[2] == "#" + sr)
                            AggiungiRappresentazione(P, GM.NumeroRiga(R[3]));
                        else if (R[3] == "#" + sr)
                            AggiungiRappresentazione(P, GM.NumeroRiga(R[2]));
                    }
                }
                P.LeggiDatiParte(StepL, useDeg);
                // The product's id names the part, as StepComponent names it (ComponentPartName).
                P.PartName = C[0];
                P.hasModel = P.ML.Count > 0;
                SPL.Add(P);
            }

            for (int i = 0; i < StepL.Length; i++)
            {
                if (Tipo(i) != "NEXT_ASSEMBLY_USAGE_OCCURRENCE")
                    continue;
                StepComponent SC = new StepComponent();
                SC.PRODUCT_DEFINITION_SHAPE = Trova(2, i, "PRODUCT_DEFINITION_SHAPE");
                if (SC.PRODUCT_DEFINITION_SHAPE < 0)
                    continue;
                // The placement hangs on the occurrence's shape; without one it stays unread.
                int cdsr = Trova(1, SC.PRODUCT_DEFINITION_SHAPE, "CONTEXT_DEPENDENT_SHAPE_REPRESENTATION");
                SC.REPRESENTATION_RELATIONSHIP = cdsr < 0 ? -1 : GM.NumeroRiga(GM.CampiFunzione(StepL[cdsr])[0]);
                SC.LeggiDatiComponente(StepL);
                StepPart padre = SPL.Find(p => p.PRODUCT_DEFINITION == SC.PARENT_PRODUCT_DEFINITION);
                SC.SP = SPL.Find(p => p.PRODUCT_DEFINITION == SC.PRODUCT_DEFINITION);
                if (padre == null || SC.SP == null)
                    continue;
                SC.ParentPart = padre;
                SC.ParentName = padre.PartName;
                padre.SC.Add(SC);
            }
            foreach (StepPart P in SPL)
                P.TopLevel = !SPL.Any(p => p.SC.Any(c => c.SP == P));
        }

        /// <summary>
        /// The length unit of the GLOBAL_UNIT_ASSIGNED_CONTEXT; millimetres when there is none.
        /// </summary>
        void LeggiUnitaLunghezza()
        {
            lengthPrefix = ".MILLI.";
            lengthUnit = lengthFactor = null;
            Match g = StepL.Select(r => Regex.Match(r, @"GLOBAL_UNIT_ASSIGNED_CONTEXT\s*\(\s*\(([^)]*)\)")).FirstOrDefault(m => m.Success);
            string u = g == null ? null : g.Groups[1].Value.Split(',').Select(c => StepL[GM.NumeroRiga(c.Trim())]).FirstOrDefault(r => r.Contains("LENGTH_UNIT"));
            if (u == null)
                return;
            Match c1 = Regex.Match(u, @"CONVERSION_BASED_UNIT\s*\(\s*'([^']*)'\s*,\s*#(\d+)");
            if (c1.Success)
            {
                Match m = Regex.Match(StepL[int.Parse(c1.Groups[2].Value)], @"LENGTH_MEASURE\s*\(([^)]*)\)\s*,\s*#(\d+)");
                lengthUnit = c1.Groups[1].Value;
                lengthFactor = m.Groups[1].Value.Trim();
                u = StepL[int.Parse(m.Groups[2].Value)];
            }
            Match si = Regex.Match(u, @"SI_UNIT\s*\(\s*([^,\s]*)\s*,\s*\.METRE\.");
            if (si.Success)
                lengthPrefix = si.Groups[1].Value;
        }

        void AggiungiRappresentazione(StepPart P, int n)
        {
            string t = Tipo(n);
            if (t == "ADVANCED_BREP_SHAPE_REPRESENTATION" || t == "MANIFOLD_SURFACE_SHAPE_REPRESENTATION")
                P.ADVANCED_BREP_SHAPE_REPRESENTATIONL.Add(n);
            else if (t == "GEOMETRICALLY_BOUNDED_WIREFRAME_SHAPE_REPRESENTATION")
                P.GEOMETRICALLY_BOUNDED_WIREFRAME_SHAPE_REPRESENTATIONL.Add(n);
            else if (t == "SHAPE_REPRESENTATION")
                P.SHAPE_REPRESENTATION = n;
            else
                return;
            P.GEOMETRIC_REPRESENTATION_CONTEXT = GM.NumeroRiga(GM.CampiFunzione(StepL[n]).Last());
        }

        /// <summary>
        /// The keyword of entity n; "" for a complex entity or an unused number.
        /// </summary>
        string Tipo(int n)
        {
            if (n < 0 || n >= StepL.Length)
                return "";
            int k = StepL[n].IndexOf('(');
            return k < 0 ? "" : StepL[n].Substring(0, k).Trim();
        }

        /// <summary>
        /// The first entity of one of the given kinds whose field campo refers to #valore, or -1.
        /// </summary>
        int Trova(int campo, int valore, params string[] tipi)
        {
            if (valore <= 0)
                return -1;
            for (int r = 0; r < StepL.Length; r++)
            {
                if (!tipi.Contains(Tipo(r)))
                    continue;
                string[] C = GM.CampiFunzione(StepL[r]);
                if (C.Length > campo && C[campo] == "#" + valore)
                    return r;
            }
            return -1;
        }

        /// <summary>
        /// Splits the file into its statements at each ';' outside a string, drops comments and the
        /// white space outside strings (so an entity over several lines is joined), and keeps the
        /// entities "#n=..." by number.
        /// </summary>
        static string[] LeggiRighe(string testo)
        {
            Dictionary<int, string> righe = new Dictionary<int, string>();
            StringBuilder sb = new StringBuilder();
            bool quote = false;
            int max = 0;
            for (int i = 0; i < testo.Length; i++)
            {
                char c = testo[i];
                if (!quote && c == '/' && i + 1 < testo.Length && testo[i + 1] == '*')
                {
                    int f = testo.IndexOf("*/", i + 2);
                    i = f < 0 ? testo.Length : f + 1;
                    continue;
                }
                if (!quote && char.IsWhiteSpace(c))
                    continue;
                if (c == '\'')
                    quote = !quote;
                sb.Append(c);
                if (c != ';' || quote)
                    continue;
                string s = sb.ToString().Trim();
                sb.Clear();
                int u = s.IndexOf('=');
                if (s.StartsWith("#") && u > 0)
                {
                    int n = Convert.ToInt32(s.Substring(1, u - 1).Trim());
                    righe[n] = s.Substring(u + 1).Trim();
                    max = Math.Max(max, n);
                }
            }
            string[] L = Enumerable.Repeat("", max + 1).ToArray();
            foreach (KeyValuePair<int, string> kv in righe)
                L[kv.Key] = kv.Value;
            return L;
        }

        // Entities being written: W[n - 1] is the text of #n; scritti keeps the rows of the edges,
        // vertices and surfaces already written, so shared ones are written once.
        List<string> W;
        Dictionary<object, int> scritti;

        /// <summary>
        /// Writes the parts (with the parts their components use), their solids with faces and
        /// colours, their curve sets and the placed components, in the length unit read (millimetres
        /// for a new assembly) and degrees.
        /// </summary>
        public void ScriviStep(string path)
        {
            W = new List<string>();
            scritti = new Dictionary<object, int>();
            int app = Add("APPLICATION_CONTEXT('automotive design')");
            Add("APPLICATION_PROTOCOL_DEFINITION('international standard','automotive_design',2000,#" + app + ")");
            int pc = Add("PRODUCT_CONTEXT('',#" + app + ",'mechanical')");
            int pdc = Add("PRODUCT_DEFINITION_CONTEXT('part definition',#" + app + ",'design')");
            int mm = Add("(LENGTH_UNIT()NAMED_UNIT(*)SI_UNIT(" + lengthPrefix + ",.METRE.))");
            if (lengthUnit != null)
            {
                int lmu = Add("LENGTH_MEASURE_WITH_UNIT(LENGTH_MEASURE(" + lengthFactor + "),#" + mm + ")");
                mm = Add("(CONVERSION_BASED_UNIT('" + lengthUnit + "',#" + lmu + ")LENGTH_UNIT()NAMED_UNIT(#" + Add("DIMENSIONAL_EXPONENTS(1.,0.,0.,0.,0.,0.,0.)") + "))");
            }
            int rad = Add("(NAMED_UNIT(*)PLANE_ANGLE_UNIT()SI_UNIT($,.RADIAN.))");
            int pam = Add("PLANE_ANGLE_MEASURE_WITH_UNIT(PLANE_ANGLE_MEASURE(0.0174532925199433),#" + rad + ")");
            int dex = Add("DIMENSIONAL_EXPONENTS(0.,0.,0.,0.,0.,0.,0.)");
            int deg = Add("(CONVERSION_BASED_UNIT('DEGREE',#" + pam + ")NAMED_UNIT(#" + dex + ")PLANE_ANGLE_UNIT())");
            int ste = Add("(NAMED_UNIT(*)SI_UNIT($,.STERADIAN.)SOLID_ANGLE_UNIT())");
            int unc = Add("UNCERTAINTY_MEASURE_WITH_UNIT(LENGTH_MEASURE(0.001),#" + mm + ",'distance_accuracy_value','')");
            int ctx = Add("(GEOMETRIC_REPRESENTATION_CONTEXT(3)GLOBAL_UNCERTAINTY_ASSIGNED_CONTEXT((#" + unc + "))GLOBAL_UNIT_ASSIGNED_CONTEXT((#" + mm + ",#" + deg + ",#" + ste + "))REPRESENTATION_CONTEXT('',''))");

            List<StepPart> parti = new List<StepPart>(SPL);
            for (int i = 0; i < parti.Count; i++)
                foreach (StepComponent C in parti[i].SC)
                    if (C.SP != null && !parti.Contains(C.SP))
                        parti.Add(C.SP);

            Dictionary<StepPart, int> pd = new Dictionary<StepPart, int>(), sr = new Dictionary<StepPart, int>();
            Dictionary<StepPart, List<string>> items = new Dictionary<StepPart, List<string>>();
            foreach (StepPart P in parti)
            {
                string nome = Testo(P.PartName);
                int pr = Add("PRODUCT('" + nome + "','" + nome + "','',(#" + pc + "))");
                int pdf = Add("PRODUCT_DEFINITION_FORMATION_WITH_SPECIFIED_SOURCE('','',#" + pr + ",.NOT_KNOWN.)");
                pd[P] = Add("PRODUCT_DEFINITION('design','',#" + pdf + ",#" + pdc + ")");
                int pds = Add("PRODUCT_DEFINITION_SHAPE('','',#" + pd[P] + ")");
                // The SHAPE_REPRESENTATION is filled in once its items (origin, placements) are known.
                sr[P] = Add(null);
                Add("SHAPE_DEFINITION_REPRESENTATION(#" + pds + ",#" + sr[P] + ")");
                items[P] = new List<string> { Asse3(new double[] { 0, 0, 0 }, new double[] { 0, 0, 1 }, new double[] { 1, 0, 0 }) };
            }

            foreach (StepPart P in parti)
                foreach (StepComponent C in P.SC)
                {
                    if (C.SP == null)
                        continue;
                    string nome = Testo(C.Name);
                    int nauo = Add("NEXT_ASSEMBLY_USAGE_OCCURRENCE('" + Testo(C.IDSC) + "','" + nome + "','" + nome + "',#" + pd[P] + ",#" + pd[C.SP] + ",$)");
                    int cpds = Add("PRODUCT_DEFINITION_SHAPE('','',#" + nauo + ")");
                    if (C.punto == null)
                        continue;
                    // The placement goes in field 3 of the transformation, where LeggiDatiComponente
                    // reads it; field 2 is the component part's own origin.
                    string ax = Asse3(C.punto, C.Direction1, C.Direction2);
                    items[P].Add(ax);
                    int idt = Add("ITEM_DEFINED_TRANSFORMATION('',''," + items[C.SP][0] + "," + ax + ")");
                    int rr = Add("(REPRESENTATION_RELATIONSHIP('','',#" + sr[C.SP] + ",#" + sr[P] + ")REPRESENTATION_RELATIONSHIP_WITH_TRANSFORMATION(#" + idt + ")SHAPE_REPRESENTATION_RELATIONSHIP())");
                    Add("CONTEXT_DEPENDENT_SHAPE_REPRESENTATION(#" + rr + ",#" + cpds + ")");
                }

            foreach (StepPart P in parti)
            {
                string nome = Testo(P.PartName);
                List<string> stili = new List<string>();
                List<string> solidi = P.ML.Select(M => ScriviModello(M, stili)).ToList();
                if (solidi.Count > 0)
                {
                    int absr = Add("ADVANCED_BREP_SHAPE_REPRESENTATION('" + nome + "',(" + string.Join(",", solidi) + "," + items[P][0] + "),#" + ctx + ")");
                    Add("SHAPE_REPRESENTATION_RELATIONSHIP('','',#" + sr[P] + ",#" + absr + ")");
                }
                List<string> insiemi = new List<string>();
                foreach (GEOMETRIC_CURVE_SET G in P.GEOMETRIC_CURVE_SETL.Where(g => g.EL.Count > 0))
                {
                    List<string> curve = new List<string>();
                    foreach (Edge E in G.EL)
                    {
                        curve.Add(Curva(E));
                        if (E.SI != null)
                            Stile("STYLED_ITEM", curve.Last(), E.SI.ColorString, true, "", stili);
                    }
                    insiemi.Add("#" + Add("GEOMETRIC_CURVE_SET('',(" + string.Join(",", curve) + "))"));
                }
                if (insiemi.Count > 0)
                {
                    int gbw = Add("GEOMETRICALLY_BOUNDED_WIREFRAME_SHAPE_REPRESENTATION('" + nome + "',(" + string.Join(",", insiemi) + "),#" + ctx + ")");
                    Add("SHAPE_REPRESENTATION_RELATIONSHIP('','',#" + sr[P] + ",#" + gbw + ")");
                }
                if (stili.Count > 0)
                    Add("MECHANICAL_DESIGN_GEOMETRIC_PRESENTATION_REPRESENTATION('',(" + string.Join(",", stili) + "),#" + ctx + ")");
                W[sr[P] - 1] = "SHAPE_REPRESENTATION('" + nome + "',(" + string.Join(",", items[P]) + "),#" + ctx + ")";
            }

            StringBuilder sb = new StringBuilder();
            sb.Append("ISO-10303-21;\nHEADER;\nFILE_DESCRIPTION(('StepLib'),'2;1');\n");
            sb.Append("FILE_NAME('" + Path.GetFileName(path).Replace("\\", "\\\\").Replace("'", "''") + "','" + DateTime.Now.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture) + "',(''),(''),'StepLib','StepLib','');\n");
            sb.Append("FILE_SCHEMA(('AUTOMOTIVE_DESIGN { 1 0 10303 214 1 1 1 1 }'));\nENDSEC;\nDATA;\n");
            for (int i = 0; i < W.Count; i++)
                sb.Append("#" + (i + 1) + "=" + W[i] + ";\n");
            sb.Append("ENDSEC;\nEND-ISO-10303-21;\n");
            File.WriteAllText(path, sb.ToString());
        }

        int Add(string t)
        {
            W.Add(t);
            return W.Count;
        }

        /// <summary>
        /// Names are kept as the file writes them (quotes doubled, escapes as read), so they go back
        /// unchanged.
        /// </summary>
        static string Testo(string s)
        {
            return s ?? "";
        }

        string Punto(double[] p)
        {
            return p == null ? "$" : "#" + Add("CARTESIAN_POINT('',(" + string.Join(",", p.Select(GM.DD)) + "))");
        }

        string Dir(double[] d)
        {
            return d == null ? "$" : "#" + Add("DIRECTION('',(" + string.Join(",", d.Select(GM.DD)) + "))");
        }

        string Punti(List<double[]> L)
        {
            return string.Join(",", L.Select(Punto));
        }

        string Asse3(double[] p, double[] z, double[] x)
        {
            return "#" + Add("AXIS2_PLACEMENT_3D(''," + Punto(p) + "," + Dir(z) + "," + Dir(x) + ")");
        }

        /// <summary>
        /// The solid with its closed shell and faces; its colour and the faces' own colours go to
        /// stili.
        /// </summary>
        string ScriviModello(Modello M, List<string> stili)
        {
            List<string> facce = M.AFL.Select(FacciaAvanzata).ToList();
            int shell = Add("CLOSED_SHELL('',(" + string.Join(",", facce) + "))");
            string s = "#" + Add("MANIFOLD_SOLID_BREP('" + Testo(M.Nome) + "',#" + shell + ")");
            // A face colour overrides the solid's, so the solid gets one whenever a face has one.
            if (M.SI == null && !M.AFL.Any(a => a.OSI != null))
                return s;
            string si = Stile("STYLED_ITEM", s, (M.SI ?? new STYLED_ITEM()).ColorString, false, "", stili);
            for (int i = 0; i < M.AFL.Count; i++)
                if (M.AFL[i].OSI != null)
                    Stile("OVER_RIDING_STYLED_ITEM", facce[i], M.AFL[i].OSI.ColorString, false, "," + si, stili);
            return s;
        }

        /// <summary>
        /// The style chain that STYLED_ITEM and LeggiDatiParte follow down to the colour row.
        /// </summary>
        string Stile(string tipo, string item, string colore, bool curva, string dopo, List<string> stili)
        {
            int rgb = Add(colore.Trim().TrimEnd(';'));
            string uso;
            if (curva)
                uso = "#" + Add("CURVE_STYLE('',#" + Add("DRAUGHTING_PRE_DEFINED_CURVE_FONT('continuous')") + ",POSITIVE_LENGTH_MEASURE(0.1),#" + rgb + ")");
            else
            {
                int fasc = Add("FILL_AREA_STYLE_COLOUR('',#" + rgb + ")");
                int fas = Add("FILL_AREA_STYLE('',(#" + fasc + "))");
                int ssfa = Add("SURFACE_STYLE_FILL_AREA(#" + fas + ")");
                int sss = Add("SURFACE_SIDE_STYLE('',(#" + ssfa + "))");
                uso = "#" + Add("SURFACE_STYLE_USAGE(.BOTH.,#" + sss + ")");
            }
            int psa = Add("PRESENTATION_STYLE_ASSIGNMENT((" + uso + "))");
            string s = "#" + Add(tipo + "('',(#" + psa + ")," + item + dopo + ")");
            stili.Add(s);
            return s;
        }

        string FacciaAvanzata(AdvancedFace AF)
        {
            List<string> bordi = new List<string>();
            foreach (Bound B in AF.BL)
            {
                string loop;
                if (B.V != null)
                    loop = "#" + Add("VERTEX_LOOP(''," + Vertice(B.V) + ")");
                else
                    loop = "#" + Add("EDGE_LOOP('',(" + string.Join(",", B.ELB.Select(e => "#" + Add("ORIENTED_EDGE('',*,*," + Bordo(e.EF) + "," + (e.versoEF ?? ".T.") + ")"))) + "))");
                bordi.Add("#" + Add("FACE_BOUND(''," + loop + "," + (B.versoB ?? ".T.") + ")"));
            }
            return "#" + Add("ADVANCED_FACE('" + Testo(AF.nameAF) + "',(" + string.Join(",", bordi) + ")," + Superficie(AF.F) + "," + (AF.versoAF ?? ".T.") + ")");
        }

        string Vertice(Vertex V)
        {
            if (!scritti.TryGetValue(V, out int n))
                scritti[V] = n = Add("VERTEX_POINT(''," + Punto(V.vpunto) + ")");
            return "#" + n;
        }

        string Bordo(Edge E)
        {
            if (!scritti.TryGetValue(E, out int n))
            {
                string v1 = Vertice(E.VL[0]), v2 = Vertice(E.VL[E.VL.Count - 1]);
                scritti[E] = n = Add("EDGE_CURVE(''," + v1 + "," + v2 + "," + Curva(E) + "," + (E.versoE ?? ".T.") + ")");
            }
            return "#" + n;
        }

        /// <summary>
        /// The curve in the form LeggiDatiEdge reads back: the B-spline fields after the points and
        /// the conic radii are kept as read, in ExtraDataE.
        /// </summary>
        string Curva(Edge E)
        {
            switch (E.TipoE)
            {
                case EdgeType.LINE:
                    return "#" + Add("LINE(''," + Punto(E.punto) + ",#" + Add("VECTOR(''," + Dir(E.Direction1) + "," + E.VectorL + ")") + ")");
                case EdgeType.B_SPLINE_CURVE_WITH_KNOTS:
                    return "#" + Add("B_SPLINE_CURVE_WITH_KNOTS(''," + E.grado + ",(" + Punti(E.punti) + ")" + E.ExtraDataE + ")");
                case EdgeType.B_SPLINE_CURVE:
                    return "#" + Add("(BOUNDED_CURVE()B_SPLINE_CURVE(" + E.grado + ",(" + Punti(E.punti) + ")" + E.ExtraDataE + ")");
                case EdgeType.NCONS:
                    // A point in place of a curve, read back as NCONS.
                    return Punto(E.VL.Count > 0 ? E.VL[0].vpunto : E.punto);
                default:
                    return "#" + Add(E.TipoE + "(''," + Asse3(E.punto, E.Direction1, E.Direction2) + E.ExtraDataE + ")");
            }
        }

        string Superficie(Faccia F)
        {
            if (scritti.TryGetValue(F, out int n))
                return "#" + n;
            string griglia = "(" + string.Join(",", F.punti.Select(r => "(" + Punti(r) + ")")) + ")";
            string t;
            switch (F.TipoF)
            {
                case FaceType.B_SPLINE_SURFACE_WITH_KNOTS:
                    t = "B_SPLINE_SURFACE_WITH_KNOTS(''," + F.gradoU + "," + F.gradoV + "," + griglia + F.ExtraData + ")";
                    break;
                case FaceType.B_SPLINE_SURFACE:
                    t = "(BOUNDED_SURFACE()B_SPLINE_SURFACE(" + F.gradoU + "," + F.gradoV + "," + griglia + F.ExtraData + ")";
                    break;
                case FaceType.SURFACE_OF_REVOLUTION:
                    t = "SURFACE_OF_REVOLUTION(''," + Curva(F.BE) + ",#" + Add("AXIS1_PLACEMENT(''," + Punto(F.punto) + "," + Dir(F.Direction1) + ")") + ")";
                    break;
                case FaceType.SURFACE_OF_LINEAR_EXTRUSION:
                    t = "SURFACE_OF_LINEAR_EXTRUSION(''," + Curva(F.BE) + ",#" + Add("VECTOR(''," + Dir(F.Direction1) + ",1.)") + ")";
                    break;
                default:
                    // Plane, cylinder, cone, sphere, torus: the radii (and the cone's angle, in
                    // degrees) as read, in ExtraData.
                    t = F.TipoF + "(''," + Asse3(F.punto, F.Direction1, F.Direction2) + F.ExtraData + ")";
                    break;
            }
            scritti[F] = n = Add(t);
            return "#" + n;
        }
    }
}
