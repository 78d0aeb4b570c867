/*
 * Reads one face line from the line array StepL into its bounds and its surface, and can copy the
 * face for a new edge list. ADVANCED_FACE must hold the face's line index before
 * LeggiDatiAdvancedFace runs. Each listed bound reference becomes a Bound, and the surface may be
 * shared with faces read earlier through the list FL.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;

namespace StepLib
{
    public class AdvancedFace
    {
        public Faccia F;
        public int ADVANCED_FACE = 0;
        public string versoAF;
        public List<Bound> BL = new List<Bound>();
        public OVER_RIDING_STYLED_ITEM OSI;
        public string nameAF = "";

        public void Init()
        {
            ADVANCED_FACE = 0;
        }


        /// <summary>
        /// Field 2 names the surface line. A face whose surface index is already in FL reuses that
        /// Faccia instance and returns, so changes to one shared surface reach every face on it.
        /// </summary>
        public void LeggiDatiAdvancedFace(string[] StepL, bool useDeg, List<Faccia> FL)
        {
            string[] CampiAF = GM.CampiFunzione(StepL[ADVANCED_FACE]);
            versoAF = CampiAF[3];
            string[] IndBound = GM.CampiFunzione(CampiAF[1]);
            foreach (string ss in IndBound)
            {
                Bound OBTmp = new Bound();
                OBTmp.FACE_OUTER_BOUND = GM.NumeroRiga(ss);
                OBTmp.LeggiDatiBound(StepL);
                BL.Add(OBTmp);
            }

            F = new Faccia();
            F.TYPE_SURFACE = GM.NumeroRiga(CampiAF[2]);
            for (int i = 0; i < FL.Count; i++)
            {
                if (FL[i].TYPE_SURFACE == F.TYPE_SURFACE)
                {
                    F = FL[i];
                    return;
                }
            }
            F.LeggiDatiFaccia(StepL, useDeg);
            FL.Add(F);

        }

        /// <summary>
        /// Bounds are cloned through the paired lists FRomEL and ToEL, and the styled item is
        /// cloned with the new face as its owner.
        /// </summary>
        public AdvancedFace ClonaAdvancedFace(List<Edge> FRomEL, List<Edge> ToEL)
        {

            AdvancedFace AFO = new AdvancedFace();

            if (versoAF != null)
            {
                AFO.versoAF = (string)versoAF.Clone();
            }

            AFO.ADVANCED_FACE = ADVANCED_FACE;

            for (int i = 0; i < BL.Count; i++) {
                AFO.BL.Add(BL[i].ClonaBound(FRomEL, ToEL));
            }
            if (OSI != null)
                AFO.OSI = OSI.Clone(AFO);
            return AFO;
        }
    }
}
