/*
 * Reads a presentation layer assignment line into a layer number and the values listed in its
 * third entry.
 */
using System;
using System.Collections.Generic;

namespace StepLib {
    class PRESENTATION_LAYER_ASSIGNMENT {

        public List<int> Models = new List<int>();
        public int layer = 1;

        public PRESENTATION_LAYER_ASSIGNMENT (string S) {
            string[] spl = GM.CampiFunzione(S);
            try {
                // "'LAYER_3'" loses "LAYER_" and its quotes, giving 3. Any parse failure leaves
                // layer at 1.
                this.layer = Convert.ToInt32(spl[0].Replace("LAYER_", "").Trim('\''));
            } catch(Exception) {
                this.layer = 1;
            }

            string[] spl1 = GM.CampiFunzione(spl[2]);
            for (int i = 0; i < spl1.Length; i++) {
                Models.Add(GM.NumeroRiga(spl1[i]));
            }
        }
                
    }


}
