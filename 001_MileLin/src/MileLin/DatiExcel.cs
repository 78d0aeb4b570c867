/*
 * Holds serializable lists of diameter-range blocks and class colors, and finds the first block
 * whose range contains a given diameter and whose own RGB, or its class's RGB, equals a given
 * triple.
 */
using System;
using System.Collections.Generic;

namespace MileLin {
    [Serializable]
    public class Blocco {
        public double fromD;
        public double toD;
        public int[] rgb;
        public int[] new_rgb;
        public string Class;

        public double tolS;
        public double tolI;
        public double tolMiddle;
    }



    [Serializable]
    public class ClassColor {
        public string Class;
        public int[] rgb;
    }


    [Serializable]
    public class DatiExcel {
        public List<Blocco> blL = new List<Blocco>();
        public List<ClassColor> cll = new List<ClassColor>();

        /// <summary>
        /// Doubles rad into a diameter, so rad 2.5 matches blocks whose fromD..toD range includes
        /// 5, with both bounds inclusive; blocks without new_rgb are skipped, list order decides
        /// ties, and null means no match.
        /// </summary>
        internal Blocco FindBlock(double rad, int[] rgb) {
            var dmm = rad * 2;

            foreach( var block in blL ) {

                if( block.new_rgb == null )
                    continue;

                if( block.fromD > dmm )
                    continue;

                if( block.toD < dmm )
                    continue;

                if( block.rgb[0] == rgb[0] && block.rgb[1] == rgb[1] && block.rgb[2] == rgb[2] ) {
                    return block;
                }



                // Only the first ClassColor with the same Class name is compared.
                if( !string.IsNullOrEmpty(block.Class) ) {
                    ClassColor cc = null;

                    foreach( var c in cll ) {
                        if( c.Class == block.Class ) {
                            cc = c;
                            break;
                        }
                    }

                    if( cc != null ) {
                        if( cc.rgb[0] == rgb[0] && cc.rgb[1] == rgb[1] && cc.rgb[2] == rgb[2] ) {
                            return block;
                        }
                    }
                }
            }

            return null;
        }

    }
}
