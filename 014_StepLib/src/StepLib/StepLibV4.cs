/*
 * Parses the solid bodies and wireframe curve sets of one STEP part from a file already split into
 * lines, and builds, copies or moves their boundary-representation geometry.
 * StepPart.LeggiDatiParte goes from shape-representation rows to solid rows and creates one
 * Modello for each solid found; each Modello then reads its shell and faces. Next it collects
 * curve edges and attaches styled-item and per-face colour data. Last, it calls CompilaVL on every
 * model so that faces sharing an edge or vertex point at one object. The integer cross-references
 * read here are row indices into the same StepL array, obtained through GM.NumeroRiga. A Modello
 * can also be filled with a synthetic box, deep-copied, or transformed in place by a 16-element
 * matrix.
 */
#define LOG

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;


namespace StepLib
{
   /// <summary>
   /// One solid or shell body: its advanced faces (AFL), their surfaces (FL), and the edge and
   /// vertex lists (EL, VL) that CompilaVL fills so faces share topology objects.
   /// </summary>
   public class Modello
   {
      public STYLED_ITEM SI;
      public string Nome;
      public int LayerMod;
      public int PRESENTATION_LAYER_ASSIGNMENT;
      /// <summary>
      /// Row in StepL of the solid this model comes from; LeggiDatiParte sets it before calling
      /// LeggiDatiModello and later matches styled items against it.
      /// </summary>
      public int MANIFOLD_SOLID_BREP;
      /// <summary>
      /// Row of the shell, taken from the solid's second field in LeggiDatiModello.
      /// </summary>
      public int CLOSED_SHELL;
      public bool Sheet;



      /// <summary>
      /// Each AdvancedFace holds bounds (BL) of oriented edges (ELB) and a surface F; ClonaModello
      /// looks F up in FL by IndexOf, so F is expected to be in FL.
      /// </summary>
      public List<AdvancedFace>        AFL = new List<AdvancedFace>();
      public List<Faccia> FL = new List<Faccia>();
      /// <summary>
      /// After CompilaVL, bound and edge references are redirected to entries of VL and EL wherever
      /// their row numbers match.
      /// </summary>
      public List<Vertex> VL = new List<Vertex>();
      public List<Edge>   EL = new List<Edge>();


      /// <summary>
      /// Needs MANIFOLD_SOLID_BREP set first; reads the name, the shell row, and then every face
      /// the shell lists, in order.
      /// </summary>
      public void LeggiDatiModello(string[] StepL, bool useDeg)
      {
         string[] C;
         C = GM.CampiFunzione(StepL[MANIFOLD_SOLID_BREP]);
         // The name is the first field with surrounding single quotes trimmed, so 'Body1' becomes
         // Body1.
         Nome = C[0].Trim(new char[] { '\''});
         // --------------------------- se BREP_WITH_VOID prende il col 1 fino alla , 
         if (C[1].StartsWith("("))
         {
            // The remaining entries of that parenthesised list are dropped, so only the first
            // shell is read.
            C[1] = GM.CampiFunzione(C[1])[0];
         }
         CLOSED_SHELL = GM.NumeroRiga (C[1]);
         C = GM.CampiFunzione(StepL[CLOSED_SHELL]);
         // The shell's second field is the list of face references; each one becomes its own
         // AdvancedFace.
         string[] AL = GM.CampiFunzione(C[1]);
         for (int i = 0; i < AL.Length; i++)
         {
            AdvancedFace AF = new AdvancedFace();
            AF.ADVANCED_FACE = GM.NumeroRiga(AL[i]);
            // FL is passed in so the face reader works with this model's surface list.
            AF.LeggiDatiAdvancedFace(StepL, useDeg, FL);
            AFL.Add(AF);
         }
      }

      /// <summary>
      /// Edges are cloned first into ModP.EL in the same order as EL, so index i in one list
      /// matches index i in the other; both lists are then given to ClonaFaccia and
      /// ClonaAdvancedFace.
      /// </summary>
      public Modello ClonaModello()
      {
         Modello ModP = new Modello();
         ModP.CLOSED_SHELL = this.CLOSED_SHELL;
         ModP.Nome = this.Nome;
         foreach (Edge E in EL)
         {
            ModP.EL.Add(E.ClonaEdge(null, null, false));
         }
         foreach (Faccia D in FL)
         {
            Faccia DP = D.ClonaFaccia(EL, ModP.EL);
            ModP.FL.Add(DP);
         }
         foreach (AdvancedFace A in AFL)
         {
            AdvancedFace AFP = A.ClonaAdvancedFace(EL, ModP.EL);
            // Links the cloned face to the cloned surface at the same index; if A.F is missing
            // from FL, IndexOf gives -1 and the indexer throws.
            AFP.F = ModP.FL[FL.IndexOf(A.F)];
            ModP.AFL.Add(AFP);
         }
         // Vertices are not copied one by one; CompilaVL rebuilds VL on the copy from its edges
         // and bounds.
         ModP.CompilaVL();
         ModP.LayerMod = this.LayerMod;
         ModP.PRESENTATION_LAYER_ASSIGNMENT = this.PRESENTATION_LAYER_ASSIGNMENT;
         // SI is assigned rather than cloned.
         ModP.SI = this.SI;
         ModP.MANIFOLD_SOLID_BREP = this.MANIFOLD_SOLID_BREP;
         ModP.Sheet = this.Sheet;
         return ModP;
      }

      /// <summary>
      /// Merges topology by STEP row number: first gives bound edges that share an EDGE id one Edge
      /// object, then gives edge vertices that share a CARTESIAN_POINT one Vertex. VL and EL are
      /// not cleared first, so existing entries take part in the matching.
      /// </summary>
      public void CompilaVL()
      {
         int j, k, i;
         int x, y, z;
         // VsI and EL_ stay parallel: position n holds an edge id and the first Edge object seen
         // with that id.
         List<int> VsI = new List<int>();
         List<Edge> EL_ = new List<Edge>();

         // Lista Edge
         for (int f = 0; f < AFL.Count; f++)
         {
            for (int b = 0; b < AFL[f].BL.Count; b++)
            {
               for (int d = 0; d < AFL[f].BL[b].ELB.Count; d++)
               {
                  // An EDGE of 0 counts as unnumbered: it is never looked up, so each such EdgeF
                  // keeps its own Edge.
                  x = (AFL[f].BL[b].ELB[d].EF.EDGE == 0 ? -1 : VsI.IndexOf(AFL[f].BL[b].ELB[d].EF.EDGE));
                  if (x == -1)
                  {
                     EL_.Add(AFL[f].BL[b].ELB[d].EF);
                     VsI.Add(AFL[f].BL[b].ELB[d].EF.EDGE);
                     // The Contains check keeps edges already in EL, such as the box's or a
                     // clone's, from being added twice.
                     if (!EL.Contains(AFL[f].BL[b].ELB[d].EF)) { EL.Add(AFL[f].BL[b].ELB[d].EF); }
                  }
                  else
                  {
                     // Example: two faces each hold a separate Edge with EDGE 120; the first is
                     // stored and the second face's EdgeF is redirected to it, so moving that edge
                     // later moves it for both faces.
                     AFL[f].BL[b].ELB[d].EF = EL_[x];
                  }
               }
               // A bound's own vertex is appended without a duplicate check.
               if (AFL[f].BL[b].V != null) { VL.Add(AFL[f].BL[b].V); }
            }
         }

         // Ricostruisci Lista Vertici
         for (k = 0; k < EL.Count; k++)
         {
            for (i = 0; i < EL[k].VL.Count; i++)
            {
               // CARTESIAN_POINT 0 forces j to VL.Count, so that vertex is always appended and
               // never merged.
               if (EL[k].VL[i].CARTESIAN_POINT == 0)
               {
                  j = VL.Count;
               }
               else
               {
                  for (j = 0; j < VL.Count; j++)
                  {
                     // The first vertex in VL with the same point row wins.
                     if (EL[k].VL[i].CARTESIAN_POINT == VL[j].CARTESIAN_POINT) { break; }
                  }
               }
               if (j == VL.Count)
               {
                  VL.Add(EL[k].VL[i]);
               }
               else
               {
                  // Example: edges A and B each hold a separate Vertex with CARTESIAN_POINT 57;
                  // A's is appended, and B's slot is replaced with A's, so both edges share it.
                  EL[k].VL[i] = VL[j];
               }
            }
         }
      }

      //-----------------------------------------------
      public Modello()
      {
         // Starts with LayerMod 1, zero row indices and an empty name; MANIFOLD_SOLID_BREP must be
         // set before LeggiDatiModello.
         LayerMod = 1;
         MANIFOLD_SOLID_BREP = 0;
         MANIFOLD_SOLID_BREP = 0;
         CLOSED_SHELL = 0;
         Nome = "";
      }

      /// <summary>
      /// Builds a box centred on the origin in x and y, running from z = -Z up to 0, with 8
      /// vertices, 12 line edges and 6 planar faces of one four-edge bound each; all are added to
      /// VL, EL, AFL and FL directly. For X=10, Y=4, Z=2 the corners run from (-5,-2,-2) to
      /// (5,2,0).
      /// </summary>
      public void AggiungiCubo(double X, double Y, double Z)
      {
         AdvancedFace AF;
         List<Edge> LineaL = new List<Edge>();
         Bound B;
         List<Vertex> PL = new List<Vertex>();

         // Vertices 0–3 form the ring at z = -Z and 4–7 the ring at z = 0; 4 lies above 1, 5 above
         // 2, 6 above 3 and 7 above 0.
         PL.Add(new Vertex(new double[] { -X / 2, -Y / 2, -Z }));   // 0
         PL.Add(new Vertex(new double[] { X / 2, -Y / 2, -Z }));   // 1
         PL.Add(new Vertex(new double[] { X / 2, Y / 2, -Z }));   // 2
         PL.Add(new Vertex(new double[] { -X / 2, Y / 2, -Z }));   // 3
         PL.Add(new Vertex(new double[] { X / 2, -Y / 2, 0 }));   // 4
         PL.Add(new Vertex(new double[] { X / 2, Y / 2, 0 }));   // 5
         PL.Add(new Vertex(new double[] { -X / 2, Y / 2, 0 }));   // 6
         PL.Add(new Vertex(new double[] { -X / 2, -Y / 2, 0 }));   // 7

         // Edges 0–3 form the bottom ring and 4–7 the top ring; 8–11 are the verticals 5→2, 1→4,
         // 6→3 and 0→7, which do not all point the same way.
         LineaL.Add(new Edge(EdgeType.LINE, PL[0], PL[1]));  //  0 + +
         LineaL.Add(new Edge(EdgeType.LINE, PL[1], PL[2]));  //  1  + 
         LineaL.Add(new Edge(EdgeType.LINE, PL[2], PL[3]));  //  2 
         LineaL.Add(new Edge(EdgeType.LINE, PL[3], PL[0]));  //  3
         LineaL.Add(new Edge(EdgeType.LINE, PL[7], PL[4]));  //  4 
         LineaL.Add(new Edge(EdgeType.LINE, PL[4], PL[5]));  //  5 
         LineaL.Add(new Edge(EdgeType.LINE, PL[5], PL[6]));  //  6 
         LineaL.Add(new Edge(EdgeType.LINE, PL[6], PL[7]));  //  7
         LineaL.Add(new Edge(EdgeType.LINE, PL[5], PL[2]));  //  8 
         LineaL.Add(new Edge(EdgeType.LINE, PL[1], PL[4]));  //  9 
         LineaL.Add(new Edge(EdgeType.LINE, PL[6], PL[3]));  // 10
         LineaL.Add(new Edge(EdgeType.LINE, PL[0], PL[7]));  // 11

         //--------------- 6 facce          0,1 2,3      7,6  5,4
         foreach (Vertex P in PL) { VL.Add(P); }
         foreach (Edge A in LineaL) { EL.Add(A); }
         // faccia 1
         AF = new AdvancedFace();
         // ".T." is the STEP literal for true, kept as a string for output.
         AF.versoAF = ".T.";
         AF.F = new Faccia(FaceType.PLANE, new double[] { 0, 0, -1 }, new double[] { 0, 0, -Z }, 0, 0);
         B = new Bound();
         // If false means the edge is used reversed, the bottom loop runs 0→3→2→1→0.
         B.ELB.Add(new EdgeF(false, LineaL[3]));  // P4 P0
         B.ELB.Add(new EdgeF(false, LineaL[2])); // P3 p4
         B.ELB.Add(new EdgeF(false, LineaL[1])); // P2 P3
         B.ELB.Add(new EdgeF(false, LineaL[0])); // P1 P2
         AF.BL.Add(B);
         AFL.Add(AF);
         FL.Add(AF.F);
         // faccia 2
         AF = new AdvancedFace();
         AF.versoAF = ".T.";
         AF.F = new Faccia(FaceType.PLANE, new double[] { 0, 0, 1 }, new double[] { 0, 0, 0 }, 0, 0);
         B = new Bound();
         B.ELB.Add(new EdgeF(true, LineaL[4]));  // P8 P5
         B.ELB.Add(new EdgeF(true, LineaL[5]));  // P5 P6
         B.ELB.Add(new EdgeF(true, LineaL[6]));  // P6 P7
         B.ELB.Add(new EdgeF(true, LineaL[7]));  // P7 P8
         AF.BL.Add(B);
         AFL.Add(AF);
         FL.Add(AF.F);
         // Faccia 3	0,1  5,4 
         AF = new AdvancedFace();
         AF.versoAF = ".T.";
         AF.F = new Faccia(FaceType.PLANE, new double[] { 1, 0, 0 }, new double[] { X / 2, 0, -Z / 2 }, 0, 0);
         B = new Bound();
         // With false as reversed, this loop runs 5→4, 4→1, 1→2, 2→5 and closes on the x = X/2
         // side; the other side faces close the same way.
         B.ELB.Add(new EdgeF(false, LineaL[5]));  // 4 5
         B.ELB.Add(new EdgeF(false, LineaL[9])); // 9 4
         B.ELB.Add(new EdgeF(true, LineaL[1])); // 1 2
         B.ELB.Add(new EdgeF(false, LineaL[8])); // 8 1  
         AF.BL.Add(B);
         AFL.Add(AF);
         FL.Add(AF.F);
         // faccia 4            2,3  7,6
         AF = new AdvancedFace();
         AF.versoAF = ".T.";
         AF.F = new Faccia(FaceType.PLANE, new double[] { 0, 1, 0 }, new double[] { 0, Y / 2, -Z / 2 }, 0, 0);
         B = new Bound();
         // Traced the same way: 6→5, 5→2, 2→3, 3→6 on the y = Y/2 side.
         B.ELB.Add(new EdgeF(false, LineaL[6]));   // 7 6
         B.ELB.Add(new EdgeF(true, LineaL[8]));    // 6 5
         B.ELB.Add(new EdgeF(true, LineaL[2]));    // 5 1
         B.ELB.Add(new EdgeF(false, LineaL[10]));   // 10 2
         AF.BL.Add(B);
         AFL.Add(AF);
         FL.Add(AF.F);
         // faccia 5
         AF = new AdvancedFace();
         AF.versoAF = ".T.";
         AF.F = new Faccia(FaceType.PLANE, new double[] { -1, 0, 0 }, new double[] { -X / 2, 0, -Z / 2 }, 0, 0);
         B = new Bound();
         B.ELB.Add(new EdgeF(false, LineaL[7]));  // 8 7 
         B.ELB.Add(new EdgeF(true, LineaL[10]));   // 7 6
         B.ELB.Add(new EdgeF(true, LineaL[3]));   // 6 2
         B.ELB.Add(new EdgeF(true, LineaL[11]));  // 3 8
         AF.BL.Add(B);
         AFL.Add(AF);
         FL.Add(AF.F);
         // faccia 6
         AF = new AdvancedFace();
         AF.versoAF = ".T.";
         AF.F = new Faccia(FaceType.PLANE, new double[] { 0, -1, 0 }, new double[] { 0, -Y / 2, -Z / 2 }, 0, 0);
         B = new Bound();
         B.ELB.Add(new EdgeF(false, LineaL[11]));  // 11 8
         B.ELB.Add(new EdgeF(true, LineaL[0]));   // 0 4 
         B.ELB.Add(new EdgeF(true, LineaL[9]));   // 4 3
         B.ELB.Add(new EdgeF(false, LineaL[4]));  // 3 7
         AF.BL.Add(B);
         AFL.Add(AF);
         FL.Add(AF.F);
      }

      // cubo caricato nel 1 quarto SW con Faccia 1 in 0,0 con estensione in +X,+Y,+Z 
      public void AggiungiCubo2(double X, double Y, double Z, double[] Mat)
      {
         AdvancedFace AF;
         List<Edge> LineaL = new List<Edge>();
         Bound B;
         List<Vertex> PL = new List<Vertex>();
         double[] VP = new double[3], VD = new double[3];

         // Each corner goes through GM.TransformPoint with Mat, with VP as the third argument.
         PL.Add(new Vertex(GM.TransformPoint(new double[3] { 0, 0, 0 }, Mat, VP)));   // 0
         PL.Add(new Vertex(GM.TransformPoint(new double[3] { X, 0, 0 }, Mat, VP)));   // 1
         PL.Add(new Vertex(GM.TransformPoint(new double[3] { X, Y, 0 }, Mat, VP)));   // 2
         PL.Add(new Vertex(GM.TransformPoint(new double[3] { 0, Y, 0 }, Mat, VP)));   // 3
         PL.Add(new Vertex(GM.TransformPoint(new double[3] { X, 0, Z }, Mat, VP)));   // 4
         PL.Add(new Vertex(GM.TransformPoint(new double[3] { X, Y, Z }, Mat, VP)));   // 5
         PL.Add(new Vertex(GM.TransformPoint(new double[3] { 0, Y, Z }, Mat, VP)));   // 6
         PL.Add(new Vertex(GM.TransformPoint(new double[3] { 0, 0, Z }, Mat, VP)));   // 7
         for (int i = 0; i < PL.Count; i++)
         {
            // Row numbers are set to the list indices so vertex i has CARTESIAN_POINT i; vertex 0
            // therefore has 0, which CompilaVL treats as unnumbered.
            PL[i].CARTESIAN_POINT = i;
         }
         LineaL.Add(new Edge(EdgeType.LINE, PL[0], PL[1]));  //  0
         LineaL.Add(new Edge(EdgeType.LINE, PL[1], PL[2]));  //  1 
         LineaL.Add(new Edge(EdgeType.LINE, PL[2], PL[3]));  //  2 
         LineaL.Add(new Edge(EdgeType.LINE, PL[3], PL[0]));  //  3
         LineaL.Add(new Edge(EdgeType.LINE, PL[7], PL[4]));  //  4 
         LineaL.Add(new Edge(EdgeType.LINE, PL[4], PL[5]));  //  5 
         LineaL.Add(new Edge(EdgeType.LINE, PL[5], PL[6]));  //  6 
         LineaL.Add(new Edge(EdgeType.LINE, PL[6], PL[7]));  //  7
         LineaL.Add(new Edge(EdgeType.LINE, PL[5], PL[2]));  //  8 
         LineaL.Add(new Edge(EdgeType.LINE, PL[1], PL[4]));  //  9 
         LineaL.Add(new Edge(EdgeType.LINE, PL[6], PL[3]));  // 10
         LineaL.Add(new Edge(EdgeType.LINE, PL[0], PL[7]));  // 11
         //  per prove indice coincidente col numero 
         for (int i = 0; i < LineaL.Count; i++)
         {
            LineaL[i].EDGE = i;
         }
         //--------------- 6 facce  P4,P0,P3,P2 ,P1,P5,P6,P7
         foreach (Vertex P in PL) { VL.Add(P); }
         foreach (Edge A in LineaL) { EL.Add(A); }
         // faccia 1 -z
         AF = new AdvancedFace();
         AF.versoAF = ".T.";
         // Normals go through TransformVector and the plane point through TransformPoint; here the
         // point is the centre of the bottom face, (X/2, Y/2, 0), before Mat is applied.
         AF.F = new Faccia(FaceType.PLANE, GM.TransformVector(new double[] { 0, 0, -1 }, Mat, VD), GM.TransformPoint(new double[] { X / 2, Y / 2, 0 }, Mat, VP), 0, 0);
         B = new Bound();
         B.ELB.Add(new EdgeF(false, LineaL[3]));  // P4 P0
         B.ELB.Add(new EdgeF(false, LineaL[2]));  // P3 p4
         B.ELB.Add(new EdgeF(false, LineaL[1]));  // P2 P3
         B.ELB.Add(new EdgeF(false, LineaL[0]));  // P1 P2
         AF.BL.Add(B);
         AFL.Add(AF);
         FL.Add(AF.F);
         // faccia 2 +z
         AF = new AdvancedFace();
         AF.versoAF = ".T.";
         // The point (X/2, 0, Z) lies on an edge of the top face rather than its centre; since a
         // plane is fixed by a point and a normal, any point on it serves.
         AF.F = new Faccia(FaceType.PLANE, GM.TransformVector(new double[] { 0, 0, 1 }, Mat, VD), GM.TransformPoint(new double[] { X / 2, 0, Z }, Mat, VP), 0, 0);
         B = new Bound();
         B.ELB.Add(new EdgeF(true, LineaL[4]));  // P8 P5
         B.ELB.Add(new EdgeF(true, LineaL[5]));  // P5 P6
         B.ELB.Add(new EdgeF(true, LineaL[6]));  // P6 P7
         B.ELB.Add(new EdgeF(true, LineaL[7]));  // P7 P8
         AF.BL.Add(B);
         AFL.Add(AF);
         FL.Add(AF.F);
         // Faccia 3 +x
         AF = new AdvancedFace();
         AF.versoAF = ".T.";
         AF.F = new Faccia(FaceType.PLANE, GM.TransformVector(new double[] { 1, 0, 0 }, Mat, VD), GM.TransformPoint(new double[] { X, Y / 2, Z / 2 }, Mat, VP), 0, 0);
         B = new Bound();
         B.ELB.Add(new EdgeF(false, LineaL[5]));  // 4 5
         B.ELB.Add(new EdgeF(false, LineaL[9]));  // 9 4
         B.ELB.Add(new EdgeF(true, LineaL[1]));  // 1 2
         B.ELB.Add(new EdgeF(false, LineaL[8]));  // 8 1  
         AF.BL.Add(B);
         AFL.Add(AF);
         FL.Add(AF.F);
         // faccia 4 + y
         AF = new AdvancedFace();
         AF.versoAF = ".T.";
         AF.F = new Faccia(FaceType.PLANE, GM.TransformVector(new double[] { 0, 1, 0 }, Mat, VD), GM.TransformPoint(new double[] { X / 2, Y, Z / 2 }, Mat, VP), 0, 0);
         B = new Bound();
         B.ELB.Add(new EdgeF(false, LineaL[6]));  // 7 6
         B.ELB.Add(new EdgeF(true, LineaL[8]));  // 6 5
         B.ELB.Add(new EdgeF(true, LineaL[2]));  // 5 1
         B.ELB.Add(new EdgeF(false, LineaL[10]));  // 10 2
         AF.BL.Add(B);
         AFL.Add(AF);
         FL.Add(AF.F);
         // faccia 5 -x
         AF = new AdvancedFace();
         AF.versoAF = ".T.";
         AF.F = new Faccia(FaceType.PLANE, GM.TransformVector(new double[] { -1, 0, 0 }, Mat, VD), GM.TransformPoint(new double[] { 0, Y / 2, Z / 2 }, Mat, VP), 0, 0);
         B = new Bound();
         B.ELB.Add(new EdgeF(false, LineaL[7]));  // 8 7 
         B.ELB.Add(new EdgeF(true, LineaL[10]));  // 7 6
         B.ELB.Add(new EdgeF(true, LineaL[3]));  // 6 2
         B.ELB.Add(new EdgeF(true, LineaL[11]));  // 3 8
         AF.BL.Add(B);
         AFL.Add(AF);
         FL.Add(AF.F);
         // faccia 6 -y
         AF = new AdvancedFace();
         AF.versoAF = ".T.";
         AF.F = new Faccia(FaceType.PLANE, GM.TransformVector(new double[] { 0, -1, 0 }, Mat, VD), GM.TransformPoint(new double[] { X / 2, 0, Z / 2 }, Mat, VP), 0, 0);
         B = new Bound();
         B.ELB.Add(new EdgeF(false, LineaL[11]));  // 11 8
         B.ELB.Add(new EdgeF(true, LineaL[0]));  // 0 4 
         B.ELB.Add(new EdgeF(true, LineaL[9]));  // 4 3
         B.ELB.Add(new EdgeF(false, LineaL[4]));  // 3 7
         AF.BL.Add(B);
         AFL.Add(AF);
         FL.Add(AF.F);
      }

      /// <summary>
      /// Changes the model in place: edges first, then the vertices in VL, then each surface. Mat
      /// has 16 elements, laid out with the translation in elements 12–14 as in MuoviModello.
      /// </summary>
      public void TrasformaModello(double[] Mat)
      {
         //--Edge
         for (int i = 0; i < EL.Count; i++)
         {
            EL[i].MuoviEdge(Mat);
         }
         // ---Vertex
         for (int i = 0; i < VL.Count; i++)
         {
            GM.TransformPoint(VL[i].vpunto, Mat, VL[i].vpunto);
         }
         // ---Face
         for (int i = 0; i < FL.Count; i++)
         {
            // For B-spline surfaces only the control-point grid in punti is moved; punto and the
            // directions are left as they are.
            if (FL[i].TipoF == FaceType.B_SPLINE_SURFACE || FL[i].TipoF == FaceType.B_SPLINE_SURFACE_WITH_KNOTS)
            {
               for (int j = 0; j < FL[i].punti.Count; j++)
               {
                  for (int k = 0; k < FL[i].punti[j].Count; k++)
                  {
                     GM.TransformPoint(FL[i].punti[j][k], Mat, FL[i].punti[j][k]);
                  }
               }
            }
            else
            {
               if (FL[i].TipoF == FaceType.SURFACE_OF_REVOLUTION || FL[i].TipoF == FaceType.SURFACE_OF_LINEAR_EXTRUSION)
               {
                  // Revolution and extrusion surfaces also carry a curve BE, moved like an edge,
                  // before their point and directions are handled below.
                  FL[i].BE.MuoviEdge(Mat);
               }
               if (FL[i].punto != null) { GM.TransformPoint(FL[i].punto, Mat, FL[i].punto); }
               // Directions use TransformVector and positions use TransformPoint, so the two are
               // handled differently.
               if (FL[i].Direction1 != null) { GM.TransformVector(FL[i].Direction1, Mat, FL[i].Direction1); }
               if (FL[i].Direction2 != null) { GM.TransformVector(FL[i].Direction2, Mat, FL[i].Direction2); }
            }
         }
      }

      public void MuoviModello(double[] Delta)
      {
         // Delta fills elements 12–14, the fourth row; for Delta (10, 0, -5) the last row is 10,
         // 0, -5, 1 and the rest is the identity.
         double[] Mat = new double[] { 1, 0, 0, 0,
                                       0, 1, 0, 0,
                                       0, 0, 1, 0,
                                       Delta[0], Delta[1], Delta[2], 1 };
         this.TrasformaModello(Mat);
      }
   }




   /// <summary>
   /// Curves read from one curve-set row in LeggiDatiParte; only edges of a recognised type are
   /// kept in EL.
   /// </summary>
   public class GEOMETRIC_CURVE_SET
   {
      public int num;
      public List<Edge> EL = new List<Edge>();


      /// <summary>
      /// Moves every curve with the same MuoviEdge call that Modello.TrasformaModello uses for its
      /// edges.
      /// </summary>
      public void TrasformaCurve(double[] Mat)
      {
         //-- Edges
         for (int i = 0; i < EL.Count; i++)
         {
            EL[i].MuoviEdge(Mat);
         }
      }
   }



   /// <summary>
   /// One part: the solids read from its B-rep representations (ML), the curves read from its
   /// wireframe representations, and the representation row lists those come from.
   /// </summary>
   public class StepPart
   {
      public List<GEOMETRIC_CURVE_SET> GEOMETRIC_CURVE_SETL = new List<GEOMETRIC_CURVE_SET>();
      /// <summary>
      /// Not set at declaration; both constructors create it, and LeggiDatiParte appends to it.
      /// </summary>
      public List<Modello> ML;
      public List<int> GEOMETRICALLY_BOUNDED_WIREFRAME_SHAPE_REPRESENTATIONL = new List<int>();
      /// <summary>
      /// Row indices that must be filled before LeggiDatiParte; if the list is empty, no solids are
      /// read and the placeholder name is used.
      /// </summary>
      public List<int> ADVANCED_BREP_SHAPE_REPRESENTATIONL = new List<int>();
      public List<StepComponent> SC;
      public bool TopLevel = false;
      public bool hasModel;
      public string PartName;
      public string ExternalFile;
      public int PRODUCT;
      public int PRODUCT_CONTEXT;
      public int PRODUCT_DEFINITION;
      public int PRODUCT_DEFINITION_FORMATION_WITH_SPECIFIED_SOURCE;
      public int PRODUCT_DEFINITION_CONTEXT;
      public int PRODUCT_DEFINITION_SHAPE;
      public int SHAPE_DEFINITION_REPRESENTATION;
      public int GEOMETRIC_REPRESENTATION_CONTEXT;
      public int UncertaintyMeasureWithUnit;
      public int Product;
      public int ProductContext;
      public int DocumentType;
      public int ExternalSource;
      public int IdentificationRole;
      public int DocumentFile;
      public int ProductDefinitionFormationW;
      public int ProductDefinitionContest;
      public int PropertyDefinitionShape;
      public int PropertyDefinition;
      public int ProductDefinitionRow;
      public int GEOMETRICALLY_BOUNDED_WIREFRAME_SHAPE_REPRESENTATION;
      public int SHAPE_REPRESENTATION;
      public int APPLIED_EXTERNAL_IDENTIFICATION_ASSIGNMENT;
      public int IDENTIFICATION_ROLE;
      public int EXTERNAL_SOURCE;
      public int DOCUMENT_FILE;
      public int DOCUMENT_TYPE;
      public int APPLIED_DOCUMENT_REFERENCE;
      public int PROPERTY_DEFINITION_REPRESENTATION;
      public int PROPERTY_DEFINITION;

      /// <summary>
      /// Runs in order: solids from the B-rep representations, curve sets from the wireframe
      /// representations, a full scan for styling rows, then CompilaVL on every solid.
      /// </summary>
      public void LeggiDatiParte(string[] StepL, bool useDeg)
      {
         string[] C, CL;
         #region "BRepRepres"
         if (ADVANCED_BREP_SHAPE_REPRESENTATIONL.Count > 0)
         {
            for (int i = 0; i < ADVANCED_BREP_SHAPE_REPRESENTATIONL.Count; i++)
            {
               C = GM.CampiFunzione(StepL[ADVANCED_BREP_SHAPE_REPRESENTATIONL[i]]);
               // The part name is the first field with quotes removed and cut at the last hyphen:
               // 'Bracket-2' gives Bracket, and 'A-B-C' gives A-B. With several representations,
               // the last one read wins.
               PartName = C[0].Replace("'", "");
               if (PartName.LastIndexOf("-") >= 0)
               {
                  PartName = PartName.Substring(0, PartName.LastIndexOf("-"));
               }
               CL = GM.CampiFunzione(C[1]);
               for (int j = 0; j < CL.Length; j++)
               {
                  if (CL[j].Length != 0)
                  {
                     // Only items whose row begins with one of these three entity names become a
                     // Modello; all other items are skipped.
                     if (StepL[GM.NumeroRiga(CL[j])].StartsWith("MANIFOLD_SOLID_BREP") || StepL[GM.NumeroRiga(CL[j])].StartsWith("BREP_WITH_VOIDS") || StepL[GM.NumeroRiga(CL[j])].StartsWith("SHELL_BASED_SURFACE_MODEL"))
                     {
                        Modello M = new Modello();
                        M.MANIFOLD_SOLID_BREP = GM.NumeroRiga(CL[j]);
                        M.LeggiDatiModello(StepL, useDeg);
                        ML.Add(M);
                     }
                  }
               }
            }
         }
         else
         {
            // Placeholder name used when the part has no B-rep representation.
            PartName = "CCC";
         }
         #endregion
         for (int i = 0; i < GEOMETRICALLY_BOUNDED_WIREFRAME_SHAPE_REPRESENTATIONL.Count; i++)
         {
            C = GM.CampiFunzione(StepL[GEOMETRICALLY_BOUNDED_WIREFRAME_SHAPE_REPRESENTATIONL[i]]);
            CL = GM.CampiFunzione(C[1]);
            for (int n = 0; n < CL.Length; n++)
            {
               int num = GM.NumeroRiga(CL[n]);
               // Only items whose row is a curve set are read; the set is added to the list before
               // its edges are filled.
               if (StepL[num].StartsWith("GEOMETRIC_CURVE_SET"))
               {
                  string[] CC = GM.CampiFunzione(StepL[num]);
                  string[] CCL = GM.CampiFunzione(CC[1]);
                  GEOMETRIC_CURVE_SET GCS = new GEOMETRIC_CURVE_SET();
                  GEOMETRIC_CURVE_SETL.Add(GCS);
                  for (int j = 0; j < CCL.Length; j++)
                  {
                     int x = GM.NumeroRiga(CCL[j]);
                     Edge E = new Edge();
                     E.EDGE = GM.NumeroRiga(CCL[j]);
                     E.LeggiDatiEdge(StepL);
                     // Edges whose type stayed NONE after reading are dropped.
                     if (E.TipoE != EdgeType.NONE) { GCS.EL.Add(E); }
                  }
               }
            }
         }
         // Stile
         for (int i = 0; i < StepL.Length; i++)
         {
            // "STYLED_ITEM" does not match rows that begin with "OVER_RIDING_STYLED_ITEM", so the
            // two branches never handle the same row.
            if (StepL[i].StartsWith("STYLED_ITEM"))
            {
               STYLED_ITEM SI = new STYLED_ITEM(StepL[i], StepL);
               foreach (Modello M in ML)
               {
                  // Solids are matched on their solid row; if several styled items point at the
                  // same solid, the last one found overwrites the earlier ones.
                  if (M.MANIFOLD_SOLID_BREP == SI.MANIFOLD_SOLID_BREP)
                  {
                     M.SI = SI;
                  }
               }
               foreach (GEOMETRIC_CURVE_SET GCS in GEOMETRIC_CURVE_SETL)
               {
                  foreach (Edge E in GCS.EL)
                  {
                     // Curve edges are matched on either their own row or their trimmed-curve row,
                     // compared with the same reference field.
                     if (E.EDGE == SI.MANIFOLD_SOLID_BREP || E.TRIMMED_CURVE == SI.MANIFOLD_SOLID_BREP)
                     {
                        E.SI = SI;
                     }
                  }
               }
            }
            else if (StepL[i].StartsWith("OVER_RIDING_STYLED_ITEM"))
            {
               // Field 2 of the override row names the advanced face; field 1 is a list whose
               // first entry is the presentation style.
               C = GM.CampiFunzione(StepL[i]);
               int AdFac = GM.NumeroRiga(C[2]);
               foreach (Modello M in ML)
               {
                  foreach (AdvancedFace AF in M.AFL)
                  {
                     if (AF.ADVANCED_FACE == AdFac)
                     {
                        // Follows the reference chain from presentation style down to the colour
                        // row, always taking the first entry of each list; ColorString keeps the
                        // colour row's raw text unparsed.
                        AF.OSI = new OVER_RIDING_STYLED_ITEM();
                        AF.OSI.AF = AF;
                        CL = GM.CampiFunzione(C[1]);
                        AF.OSI.PRESENTATION_STYLE_ASSIGNMENT = GM.NumeroRiga(CL[0]);
                        // C and CL are overwritten at each step of the chain.
                        C = GM.CampiFunzione(StepL[AF.OSI.PRESENTATION_STYLE_ASSIGNMENT]);
                        CL = GM.CampiFunzione(C[0]);
                        AF.OSI.SURFACE_STYLE_USAGE = GM.NumeroRiga(CL[0]);
                        C = GM.CampiFunzione(StepL[AF.OSI.SURFACE_STYLE_USAGE]);
                        AF.OSI.SURFACE_SIDE_STYLE = GM.NumeroRiga(C[1]);
                        C = GM.CampiFunzione(StepL[AF.OSI.SURFACE_SIDE_STYLE]);
                        CL = GM.CampiFunzione(C[1]);
                        AF.OSI.SURFACE_STYLE_FILL_AREA = GM.NumeroRiga(CL[0]);
                        C = GM.CampiFunzione(StepL[AF.OSI.SURFACE_STYLE_FILL_AREA]);
                        AF.OSI.FILL_AREA_STYLE = GM.NumeroRiga(C[0]);
                        C = GM.CampiFunzione(StepL[AF.OSI.FILL_AREA_STYLE]);
                        CL = GM.CampiFunzione(C[1]);
                        AF.OSI.FILL_AREA_STYLE_COLOUR = GM.NumeroRiga(CL[0]);
                        C = GM.CampiFunzione(StepL[AF.OSI.FILL_AREA_STYLE_COLOUR]);
                        AF.OSI.COLOUR_RGB = GM.NumeroRiga(C[1]);
                        AF.OSI.ColorString = StepL[AF.OSI.COLOUR_RGB];
                     }
                  }
               }
            }
         }

         for (int i = 0; i < ML.Count; i++)
         {
            // Runs only after all solids are read and styled, so the shared edges and vertices
            // reflect every face of each model.
            ML[i].CompilaVL();
         }

         for (int i = 0; i < ML.Count; i++)
         {
            int ssss = 0;
            for (int j = 0; j < ML[i].FL.Count; j++)
            {
               if (ML[i].FL[j].TipoF == FaceType.CYLINDRICAL_SURFACE) { ssss++; }
            }
         }
      }

      public StepPart()
      {
         // Creates SC and ML; the other lists are created by their field initializers.
         SC = new List<StepComponent>();
         ML = new List<Modello>();
      }

      public StepPart(string PartName_)
      {
         // LeggiDatiParte later overwrites this name, either from the representation row or with
         // the placeholder.
         PartName = PartName_;
         SC = new List<StepComponent>();
         ML = new List<Modello>();
      }

   }
}
