/*
 * Reads one face bound from StepL and follows its loop line to either a single vertex or a list of
 * oriented edges; it can also clone the bound for another edge list. FACE_OUTER_BOUND must hold
 * the bound's line index before LeggiDatiBound runs.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;

namespace StepLib
{
    public class Bound
    {
        public string versoB;
        public int EDGE_LOOP;
        public List<EdgeF> ELB = new List<EdgeF>();
        public int FACE_OUTER_BOUND;
        public Vertex V;

        public Bound()
        {
            EDGE_LOOP = 0;
            FACE_OUTER_BOUND = 0;
            versoB = ".T.";
        }


        public void LeggiDatiBound(string[] StepL)
        {
            string[] CampiBound = GM.CampiFunzione(StepL[FACE_OUTER_BOUND]);
            EDGE_LOOP = GM.NumeroRiga(CampiBound[1]);
            versoB = CampiBound[2];
            CampiBound = GM.CampiFunzione(StepL[EDGE_LOOP]);

            // A vertex loop fills V and leaves ELB empty. Any other loop lists oriented edge
            // references in field 1, and they are read into ELB in that order.
            if (StepL[EDGE_LOOP].StartsWith("VERTEX_LOOP"))
            {
                V = new Vertex();
                V.VERTEX_POINT = GM.NumeroRiga(CampiBound[1]);
                V.LeggiDatiVertex(StepL);
                return;
            }

            string[] IndE = GM.CampiFunzione(CampiBound[1]);
            foreach (string ss in IndE)
            {
                EdgeF EOTmp = new EdgeF();
                EOTmp.ORIENTED_EDGE = GM.NumeroRiga(ss);
                EOTmp.LeggiDatiEdgeF(StepL);
                ELB.Add(EOTmp);
            }
        }

        /// <summary>
        /// EDGE_LOOP and FACE_OUTER_BOUND are not copied, so the clone keeps the constructor's
        /// zeros.
        /// </summary>
        public Bound ClonaBound(List<Edge> FRomEL, List<Edge> ToEL)
        {
            Bound B = new Bound();
            B.versoB = versoB;
            foreach (EdgeF e in ELB)
            {
                B.ELB.Add(e.ClonaEdgeF(FRomEL, ToEL));
            }
            if (V != null)
                B.V = V.ClonaVertex();
            return B;
        }
    }
}
