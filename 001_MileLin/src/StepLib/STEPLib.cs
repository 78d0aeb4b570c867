/*
 * Holds STEP entity records that store line indexes into StepL, an array holding the STEP data one
 * line per entry. They resolve styling and vertex coordinates by following those indexes from line
 * to line. STYLED_ITEM's constructor walks from a styled item through its presentation and surface
 * style lines to a colour line and stores that line's text. OVER_RIDING_STYLED_ITEM holds the same
 * chain of indexes for one face and can be cloned onto another face. Vertex reads its coordinates
 * from a VERTEX_POINT line through the CARTESIAN_POINT line that one references.
 */
using System;

namespace StepLib {
    /// <summary>
    /// Definisce un Asse nel mondo cartesiano destrorso a tre dimensioni.
    /// </summary>
    public class Asse {
        public Asse() { }
    }

    /// <summary>
    /// Definisce un oggetto STEP interfacciabile all'oggetto Face della libreria  STEPFace.
    /// </summary>
    public class OVER_RIDING_STYLED_ITEM {
        //OVER_RIDING_STYLED_ITEM(<name>,(<styles>),<item_ref>,<styled_item_ref>)
        public int OVER_RIDING_STYLED_ITEM_;         //OVER_RIDING_STYLED_ITEM  - riga
        public int PRESENTATION_STYLE_ASSIGNMENT;   // PRESENTATION_STYLE_ASSIGNMENT
        public int SURFACE_STYLE_USAGE;              // SURFACE_STYLE_USAGE(.BOTH.,SURFACE_SIDE_STYLE)
        public int SURFACE_SIDE_STYLE;               // SURFACE_SIDE_STYLE
        public int SURFACE_STYLE_FILL_AREA;          // SURFACE_STYLE_FILL_AREA(FILL_AREA_STYLE)
        public int FILL_AREA_STYLE;                  // FILL_AREA_STYLE
        public int FILL_AREA_STYLE_COLOUR;           // FILL_AREA_STYLE_COLOUR
        public int COLOUR_RGB;                       // COLOUR_RGB

        /// <summary>
        /// Default colour entity text. Clone copies it along with the indexes.
        /// </summary>
        public string ColorString = @"COLOUR_RGB('Medium Steel',0.596063172350652,0.666666666666667,0.686259250782025);";
        public AdvancedFace AF;

        /// <summary>
        /// Copies every index and ColorString, but sets AF to the face passed in rather than this
        /// item's AF.
        /// </summary>
        internal OVER_RIDING_STYLED_ITEM Clone (AdvancedFace AF_) {
            OVER_RIDING_STYLED_ITEM NUOVO = new OVER_RIDING_STYLED_ITEM();
            NUOVO.AF = AF_;
            NUOVO.OVER_RIDING_STYLED_ITEM_ = this.OVER_RIDING_STYLED_ITEM_;
            NUOVO.PRESENTATION_STYLE_ASSIGNMENT = this.PRESENTATION_STYLE_ASSIGNMENT;
            NUOVO.SURFACE_STYLE_USAGE = this.SURFACE_STYLE_USAGE;
            NUOVO.SURFACE_SIDE_STYLE = this.SURFACE_SIDE_STYLE;
            NUOVO.SURFACE_STYLE_FILL_AREA = this.SURFACE_STYLE_FILL_AREA;
            NUOVO.FILL_AREA_STYLE = this.FILL_AREA_STYLE;
            NUOVO.FILL_AREA_STYLE_COLOUR = this.FILL_AREA_STYLE_COLOUR;
            NUOVO.COLOUR_RGB = this.COLOUR_RGB;
            NUOVO.ColorString = this.ColorString;

            return NUOVO;
        }
    }

    /// <summary>
    /// Definisce un oggetto STEP interfacciabile all'oggetto Shell della libreria  STEPStruct.
    /// </summary>
    public class STYLED_ITEM {
        public int PRESENTATION_STYLE_ASSIGNMENT;   // PRESENTATION_STYLE_ASSIGNMENT
        public int SURFACE_STYLE_USAGE;              // SURFACE_STYLE_USAGE(.BOTH.,SURFACE_SIDE_STYLE)
        public int SURFACE_SIDE_STYLE;               // SURFACE_SIDE_STYLE
        public int SURFACE_STYLE_FILL_AREA;          // SURFACE_STYLE_FILL_AREA(FILL_AREA_STYLE)
        public int FILL_AREA_STYLE;                  // FILL_AREA_STYLE
        public int FILL_AREA_STYLE_COLOUR;           // FILL_AREA_STYLE_COLOUR
        public int COLOUR_RGB;                       // COLOUR_RGB
        public int STYLED_ITEM_;
        public int MANIFOLD_SOLID_BREP;

        public string ColorString = @"COLOUR_RGB('Medium Steel',0.596063172350652,0.666666666666667,0.686259250782025);";

        /// <summary>
        /// S is the styled item's own text, and StepL is the whole data indexed by line. Every
        /// value GM.NumeroRiga returns here is used as an index into StepL, so the chain must point
        /// at existing lines.
        /// </summary>
        public STYLED_ITEM (string S, string[] StepL) {
            string[] spl = GM.CampiFunzione(S);

            this.MANIFOLD_SOLID_BREP = GM.NumeroRiga(spl[2]);

            string[] spl1 = GM.CampiFunzione(spl[1]);
            this.PRESENTATION_STYLE_ASSIGNMENT = GM.NumeroRiga(spl1[0]);

            // From the first style assignment, the walk follows the first entry of the list to the
            // surface style usage line.
            spl = GM.CampiFunzione(StepL[this.PRESENTATION_STYLE_ASSIGNMENT]);

            spl1 = GM.CampiFunzione(spl[0]);

            this.SURFACE_STYLE_USAGE = GM.NumeroRiga(spl1[0]);

            spl = GM.CampiFunzione(StepL[this.SURFACE_STYLE_USAGE]);

            // A curve style carries its colour reference in entry [3]. The colour is taken from
            // there and the surface-side walk below is skipped, leaving those indexes at 0.
            if (spl.Length > 3 && StepL[this.SURFACE_STYLE_USAGE].StartsWith("CURVE_STYLE")) {
                this.COLOUR_RGB = GM.NumeroRiga(spl[3]);
                this.ColorString = StepL[this.COLOUR_RGB];
                return;

            }

            this.SURFACE_SIDE_STYLE = GM.NumeroRiga(spl[1]);

            spl = GM.CampiFunzione(StepL[this.SURFACE_SIDE_STYLE]);
            // With one entry or fewer in the side style line, the walk stops and ColorString keeps
            // its default.
            if (spl.Length > 1) { 

                spl1 = GM.CampiFunzione(spl[1]);

                this.SURFACE_STYLE_FILL_AREA = GM.NumeroRiga(spl1[0]);

                // The fill area, fill area style and fill area style colour lines are followed in
                // turn. The colour line index comes from entry [1] of the last one.
                spl = GM.CampiFunzione(StepL[this.SURFACE_STYLE_FILL_AREA]);

                this.FILL_AREA_STYLE = GM.NumeroRiga(spl[0]);
                

                spl = GM.CampiFunzione(StepL[this.FILL_AREA_STYLE]);
                spl1 = GM.CampiFunzione(spl[1]);

                this.FILL_AREA_STYLE_COLOUR = GM.NumeroRiga(spl1[0]);

                spl = GM.CampiFunzione(StepL[this.FILL_AREA_STYLE_COLOUR]);

                this.COLOUR_RGB = GM.NumeroRiga(spl[1]);

                // Stores the whole text of the colour line in place of the default.
                this.ColorString = StepL[this.COLOUR_RGB];
            }

        }

        /// <summary>
        /// Leaves every index at 0 and ColorString at its default.
        /// </summary>
        public STYLED_ITEM () { }

    }
    


    /// <summary>
    /// Definisce un Vertice di geometria Solida.
    /// </summary>
    public class Vertex {
        public int CARTESIAN_POINT;
        public int VERTEX_POINT;
        public double[] vpunto;

        /// <summary>
        /// Istanzia l'oggetto Vertex con vettore di coordinate espresse in double. 
        /// </summary>
        /// <param name="vpunto_">Vettore double coordinate xyz.</param>
        public Vertex (double[] vpunto_) {
            // Keeps its own copy of the coordinates, so later changes to the caller's array do not
            // reach the vertex.
            this.vpunto = (double[])vpunto_.Clone();
        }
        /// <summary>
        /// Istanzia l'oggetto Vertex 
        /// </summary>
        public Vertex () { }
        /// <summary>
        /// Determina i tag sulle coordinate del Vertice.
        /// </summary>
        /// <param name="StepL">Vettore di stringhe contenente la definizione della geometria.</param>
        public void LeggiDatiVertex (string[] StepL) {
            // VERTEX_POINT must be set before this call. Entry [1] of that line gives
            // CARTESIAN_POINT, and entry [1] of that line, split again, is passed to
            // GM.DoubleArray.
            string[] spl = GM.CampiFunzione(StepL[this.VERTEX_POINT]);
            this.CARTESIAN_POINT = GM.NumeroRiga(spl[1]);

            spl = GM.CampiFunzione(StepL[this.CARTESIAN_POINT]);

            string[] spl1 = GM.CampiFunzione(spl[1]);
            this.vpunto = GM.DoubleArray(spl1);
        }
        /// <summary>
        /// Duplica l'oggetto Vertex istanziato.
        /// </summary>
        /// <returns>Ritorna una copia dell'oggetto.</returns>
        public Vertex ClonaVertex () {
            Vertex v1 = new Vertex();

            // Gives the clone a new coordinate array. VERTEX_POINT is not copied and stays 0 in
            // the clone.
            v1.vpunto = (double[])this.vpunto.Clone();

            v1.CARTESIAN_POINT = this.CARTESIAN_POINT;
      
            return v1;
        }
    }
}
