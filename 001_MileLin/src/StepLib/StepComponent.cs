/*
 * Describes one component placement in a STEP assembly: the part it uses, its parent part, and its
 * origin point with two direction vectors. The full constructor copies the given name and arrays
 * and passes the new component to ParentPart.SC.Add. LeggiDatiComponente fills the same fields by
 * following line indexes through StepL, starting from PRODUCT_DEFINITION_SHAPE, which the caller
 * must set beforehand. The placement is read only through REPRESENTATION_RELATIONSHIP, which must
 * also point at a valid line.
 */
using System;

namespace StepLib {
	/// <summary>
	/// Definisce relazioni e geometrie per il formato di scambio STEP REVISION:5.0
	/// </summary>
	public class StepComponent {

		public int PRODUCT_DEFINITION;
		public int level;
		public StepPart ParentPart;
		public string IDSC;
		public string ComponentPartName;
		public string ParentName;
		public string Name;
		public double[] Direction1;
		public double[] Direction2;
		public double[] punto;

		public int PART_SHAPE_REPRESENTATION;
		public int PARENT_PRODUCT_DEFINITION;
		public int PRODUCT_DEFINITION_SHAPE;
		public int REPRESENTATION_RELATIONSHIP;
		public int NEXT_ASSEMBLY_USAGE_OCCURRENCE;
		public int AXIS2_PLACEMENT_3D;
		public int DIRECTION1;
		public int DIRECTION2;
		public int CARTESIAN_POINT;
		public int ITEM_DEFINED_TRANSFORMATION;

		public StepPart SP = new StepPart();

		/// <summary>
		/// Costruttore di default
		/// </summary>
		public StepComponent () {
		}
		/// <summary>
		/// Istanzia un elemento StepComponent partendo da una stringa e da un vettore di stringhe.
		/// </summary>
		public StepComponent (string Name_, double[] punto_, double[] Direction1_, double[] Direction2_,  StepPart Part_, StepPart ParentPart_) {
			// The arrays are cloned so the component keeps its own point and directions.
			this.Name = (string)Name_.Clone();
			this.punto = (double[])punto_.Clone();
			this.Direction1 = (double[])Direction1_.Clone();
			this.Direction2 = (double[])Direction2_.Clone();
			this.SP = Part_;
			this.ParentPart = ParentPart_;
			// Adds itself through ParentPart.SC.Add, so ParentPart_ must not be null.
			this.ParentPart.SC.Add (this);
		}
		/// <summary>
		/// Determina le relazioni contenute all'interno di un singolo Componente.
		/// </summary>
        public void LeggiDatiComponente (string[] StepL)
        {

            // Any exception in the walk below is swallowed. Fields set before the failing step
            // keep their new values, and the rest keep their old ones.
            try
            {

                // Entry [2] of this line points either at a NEXT_ASSEMBLY_USAGE_OCCURRENCE line,
                // which supplies the id, the name and the parent and own product definitions, or
                // directly at the product definition.
                string[] spl = GM.CampiFunzione(StepL[this.PRODUCT_DEFINITION_SHAPE]);

                if (StepL[GM.NumeroRiga(spl[2])].Contains("NEXT_ASSEMBLY_USAGE_OCCURRENCE"))
                {
                    this.NEXT_ASSEMBLY_USAGE_OCCURRENCE = GM.NumeroRiga(spl[2]);
                    spl = GM.CampiFunzione(StepL[this.NEXT_ASSEMBLY_USAGE_OCCURRENCE]);
                    this.IDSC = spl[0];
                    this.Name = spl[2];
                    this.PARENT_PRODUCT_DEFINITION = GM.NumeroRiga(spl[3]);
                    this.PRODUCT_DEFINITION = GM.NumeroRiga(spl[4]);
                }
                else
                {
                    this.PRODUCT_DEFINITION = GM.NumeroRiga(spl[2]);
                }

                // SHAPE_DEFINITION_REPRESENTATION
                spl = GM.CampiFunzione(StepL[this.PRODUCT_DEFINITION]);
                // From the product definition line, entry [2] leads to the shape definition
                // representation, and its entry [2] leads to the part line, whose entry [0]
                // becomes ComponentPartName.
                int SHAPE_DEFINITION_REPRESENTATION = GM.NumeroRiga(spl[2]);
                int PRODUCT_DEFINITION_SHAPE1 = GM.NumeroRiga(spl[3]);

                spl = GM.CampiFunzione(StepL[SHAPE_DEFINITION_REPRESENTATION]);
                int PART = GM.NumeroRiga(spl[2]);
                spl = GM.CampiFunzione(StepL[PART]);

                this.ComponentPartName = spl[0];
                // ADVANCED_BREP_SHAPE_REPRESENTATION
                string[] spl1 = GM.CampiFunzione(spl[3]);
                int MANIFOLD_SOLID_BREP_1 = GM.NumeroRiga(spl1[0]);
                
                // REPRESENTATION_RELATIONSHIP
                if (this.REPRESENTATION_RELATIONSHIP >= 0)
                {
                    // The relationship line is a complex entity. Dropping its first character and
                    // cutting after the first ')' turns
                    // "(REPRESENTATION_RELATIONSHIP('','',#12,#34)REPRESENTATION_RELATIONSHIP_WITH_TRANSFORMATION(#56)...)"
                    // into "REPRESENTATION_RELATIONSHIP('','',#12,#34)". Entry [2] of that text
                    // gives PART_SHAPE_REPRESENTATION. This block runs for any value not below 0,
                    // including the default 0.
                    string B_ = StepL[this.REPRESENTATION_RELATIONSHIP].Substring(1);
                    B_ = B_.Substring(0, B_.IndexOf(")") + 1);
                    spl = GM.CampiFunzione(B_);
                
                    this.PART_SHAPE_REPRESENTATION = GM.NumeroRiga(spl[2]);
                    // The same cut, applied from REPRESENTATION_RELATIONSHIP_WITH_TRANSFORMATION
                    // onward, yields the ITEM_DEFINED_TRANSFORMATION index from entry [0].
                    B_ = StepL[this.REPRESENTATION_RELATIONSHIP].Substring(StepL[this.REPRESENTATION_RELATIONSHIP].IndexOf("REPRESENTATION_RELATIONSHIP_WITH_TRANSFORMATION"));
                    B_ = B_.Substring(0, B_.IndexOf(")") + 1);
                    spl = GM.CampiFunzione(B_);
                
                    this.ITEM_DEFINED_TRANSFORMATION = GM.NumeroRiga(spl[0]);

                    spl = GM.CampiFunzione(StepL[this.ITEM_DEFINED_TRANSFORMATION]);
                    // Entry [3] of the transformation line is the placement. Its entries [1] to
                    // [3] give the origin point and the two direction lines.
                    this.AXIS2_PLACEMENT_3D = GM.NumeroRiga(spl[3]);
                    
                    spl = GM.CampiFunzione(StepL[this.AXIS2_PLACEMENT_3D]);
                    this.CARTESIAN_POINT = GM.NumeroRiga(spl[1]);
                    this.DIRECTION1 = GM.NumeroRiga(spl[2]);
                    this.DIRECTION2 = GM.NumeroRiga(spl[3]);
                    
                    // In each of these three lines, entry [1] is split again and passed to
                    // GM.DoubleArray to fill punto, Direction1 and Direction2.
                    spl = GM.CampiFunzione(StepL[this.CARTESIAN_POINT]);
                    spl1 = GM.CampiFunzione(spl[1]);
                    this.punto = GM.DoubleArray(spl1);

                    spl = GM.CampiFunzione(StepL[this.DIRECTION1]);
                    spl1 = GM.CampiFunzione(spl[1]);
                    this.Direction1 = GM.DoubleArray(spl1);

                    spl = GM.CampiFunzione(StepL[this.DIRECTION2]);
                    spl1 = GM.CampiFunzione(spl[1]);
                    this.Direction2 = GM.DoubleArray(spl1);
                }

            }
            catch (Exception ) { }
		}

	}
}
