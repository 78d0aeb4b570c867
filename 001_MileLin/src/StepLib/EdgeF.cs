/*
 * Wraps an Edge with its own orientation flag, either read from an oriented-edge line of StepL or
 * given directly. It can be cloned so that shared edges stay shared.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;

namespace StepLib
{
    public class EdgeF
    {

        public string versoEF;
        public int ORIENTED_EDGE = 0;
        public Edge EF;


        /// <summary>
        /// ORIENTED_EDGE must be set first; field 3 gives the curve line and field 4 the
        /// orientation. A fresh Edge is made on every call, with no lookup of earlier ones.
        /// </summary>
        public void LeggiDatiEdgeF(string[] StepL)
        {


            string[] CampiEF;


            CampiEF = GM.CampiFunzione(StepL[ORIENTED_EDGE]);
            EF = new Edge();

            EF.EDGE_CURVE = GM.NumeroRiga(CampiEF[3]);
            versoEF = CampiEF[4];
            EF.LeggiDatiEdge(StepL);
        }


        public EdgeF ClonaEdgeF(List<Edge> FRomEL, List<Edge> ToEL)
        {
            EdgeF EFO = new EdgeF();
            EFO.ORIENTED_EDGE = ORIENTED_EDGE;
            EFO.versoEF = versoEF;
            if (EF != null)
            {
                EFO.EF = EF.ClonaEdge(FRomEL, ToEL, true);
            }
            return EFO;
        }

        public EdgeF()
        {
            ORIENTED_EDGE = 0;
        }

        public EdgeF(bool verso_, Edge E_)
        {
            if (verso_) versoEF = ".T.";
            else versoEF = ".F.";
            this.EF = E_;
            ORIENTED_EDGE = 0;
        }
    }
}
