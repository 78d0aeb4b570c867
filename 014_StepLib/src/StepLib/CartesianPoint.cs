/*
 * Reads entities out of a STEP file held as an array of lines: values returned by GM.NumeroRiga
 * are used directly as indexes into that array, and GM.CampiFunzione splits an entity's arguments.
 * StepComponent follows a chain from a product-definition-shape line to a placement point and two
 * directions, STYLED_ITEM follows style lines down to a colour line, PRESENTATION_LAYER_ASSIGNMENT
 * collects a layer number and model references, and Vertex reads one point's coordinates. The
 * fields holding line indexes must be set before the reading methods run, because each step reads
 * the line found by the step before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
namespace StepLib
{
	public class StepComponent
	{
		public int PRODUCT_DEFINITION;
		public int level;
		public StepPart ParentPart;
		public string ID;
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
		/// <summary>
		/// Callers must set PRODUCT_DEFINITION_SHAPE and REPRESENTATION_RELATIONSHIP first. Any
		/// exception, such as a bad index or a missing field, is swallowed, so the fields keep
		/// whatever values were set before the failing step.
		/// </summary>
		public void LeggiDatiComponente(string[] StepL)
		{
			try
			{
				string[] campi;
				campi = GM.CampiFunzione(StepL[PRODUCT_DEFINITION_SHAPE]);
				// When the third field points at an assembly-usage line, the part is an occurrence
				// inside an assembly, and its ID, name, parent and own product definition come
				// from that line; otherwise the field is the product definition itself.
				if(StepL[GM.NumeroRiga(campi[2])].Contains("NEXT_ASSEMBLY_USAGE_OCCURRENCE"))
				{
					NEXT_ASSEMBLY_USAGE_OCCURRENCE = GM.NumeroRiga(campi[2]);
					campi = GM.CampiFunzione(StepL[NEXT_ASSEMBLY_USAGE_OCCURRENCE]);
					ID = campi[0];
					Name = campi[2];
					PARENT_PRODUCT_DEFINITION = GM.NumeroRiga(campi[3]);
					PRODUCT_DEFINITION = GM.NumeroRiga(campi[4]);
				}
				else
				{
					PRODUCT_DEFINITION = GM.NumeroRiga(campi[2]);
				}
				campi = GM.CampiFunzione(StepL[PRODUCT_DEFINITION]);
                int OldPropDef = GM.NumeroRiga(campi[2]);
				GM.NumeroRiga(campi[3]);
				campi = GM.CampiFunzione(StepL[OldPropDef]);
				int pds = GM.NumeroRiga(campi[2]);
				campi = GM.CampiFunzione(StepL[pds]);
                ComponentPartName = campi[0];
				string[] sottoCampi;
				sottoCampi = GM.CampiFunzione(campi[3]);
				GM.NumeroRiga(sottoCampi[0]);
				// A negative relationship index means there is no placement, so punto and both
				// directions stay null.
				if(REPRESENTATION_RELATIONSHIP < 0)
				{
					return;
				}
				string testo;
				// The relationship line is a complex entity: dropping the first character and
				// cutting after the first ")" isolates its first sub-entity.
				testo = StepL[REPRESENTATION_RELATIONSHIP].Substring(1);
				testo = testo.Substring(0, testo.IndexOf(")") + 1);
				campi = GM.CampiFunzione(testo);
				PART_SHAPE_REPRESENTATION = GM.NumeroRiga(campi[2]);
				// If the transformation keyword is missing, IndexOf returns -1, Substring throws,
				// and the catch ends the read.
				testo = StepL[REPRESENTATION_RELATIONSHIP].Substring(StepL[REPRESENTATION_RELATIONSHIP].IndexOf("REPRESENTATION_RELATIONSHIP_WITH_TRANSFORMATION"));
				testo = testo.Substring(0, testo.IndexOf(")") + 1);
				campi = GM.CampiFunzione(testo);
				ITEM_DEFINED_TRANSFORMATION = GM.NumeroRiga(campi[0]);
				campi = GM.CampiFunzione(StepL[ITEM_DEFINED_TRANSFORMATION]);
				AXIS2_PLACEMENT_3D = GM.NumeroRiga(campi[3]);
				campi = GM.CampiFunzione(StepL[AXIS2_PLACEMENT_3D]);
				// Fields 1 to 3 of the placement are taken as the origin point, the first
				// direction and the second direction.
				CARTESIAN_POINT = GM.NumeroRiga(campi[1]);
				DIRECTION1 = GM.NumeroRiga(campi[2]);
				DIRECTION2 = GM.NumeroRiga(campi[3]);
				campi = GM.CampiFunzione(StepL[CARTESIAN_POINT]);
				sottoCampi = GM.CampiFunzione(campi[1]);
				punto = GM.DoubleArray(sottoCampi);
				campi = GM.CampiFunzione(StepL[DIRECTION1]);
				sottoCampi = GM.CampiFunzione(campi[1]);
				Direction1 = GM.DoubleArray(sottoCampi);
				campi = GM.CampiFunzione(StepL[DIRECTION2]);
				sottoCampi = GM.CampiFunzione(campi[1]);
				Direction2 = GM.DoubleArray(sottoCampi);
			}
			catch(Exception)
			{
			}
		}
		/// <summary>
		/// Replaced by the part passed to the six-argument constructor.
		/// </summary>
		public StepPart SP = new StepPart();
		public StepComponent()
		{
		}

		/// <summary>
		/// Arrays are cloned, so later edits to the caller's arrays do not reach this component.
		/// The component adds itself to ParentPart.SC, so ParentPart_ must not be null.
		/// </summary>
		public StepComponent(string Name_, double[] punto_, double[] Direction1_, double[] Direction2_, StepPart Part_, StepPart ParentPart_)
		{
			Name = (string)Name_.Clone();
			punto = (double[])punto_.Clone();
			Direction1 = (double[])Direction1_.Clone();
			Direction2 = (double[])Direction2_.Clone();
			SP = Part_;
			ParentPart = ParentPart_;
			ParentPart.SC.Add(this);
		}
	}

	class PRESENTATION_LAYER_ASSIGNMENT
	{
		public List<int> Models = new List<int>();
		public int layer = 1;
		public PRESENTATION_LAYER_ASSIGNMENT(string S)
		{
			string[] campi;
			campi = GM.CampiFunzione(S);
			try
			{
				// A first field of 'LAYER_3' becomes '3' after the replace, then 3 after the
				// quotes are trimmed; any text that is not a number falls back to layer 1.
				layer = Convert.ToInt32(campi[0].Replace("LAYER_", "").Trim('\''));
			}
			catch(Exception)
			{
				layer = 1;
			}
			string[] modelli;
			modelli = GM.CampiFunzione(campi[2]);
			for(int i = 0; i < modelli.Length; i++)
			{
				Models.Add(GM.NumeroRiga(modelli[i]));
			}
		}
	}
	public class Asse
	{
		public Asse()
		{

		}
	}
	public class OVER_RIDING_STYLED_ITEM
	{
		/// <summary>
		/// Default colour line, kept until a style chain supplies another one.
		/// </summary>
		public string ColorString = "COLOUR_RGB('Medium Steel',0.596063172350652,0.666666666666667,0.686259250782025);";
		public int OVER_RIDING_STYLED_ITEM_;
		public int PRESENTATION_STYLE_ASSIGNMENT;
		public int SURFACE_STYLE_USAGE;
		public int SURFACE_SIDE_STYLE;
		public int SURFACE_STYLE_FILL_AREA;
		public int FILL_AREA_STYLE;
		public int FILL_AREA_STYLE_COLOUR;
		public int COLOUR_RGB;
		public AdvancedFace AF;
		/// <summary>
		/// Copies every index and the colour, but attaches the copy to the given face.
		/// </summary>
		internal OVER_RIDING_STYLED_ITEM Clone(AdvancedFace AF_)
		{
			return new OVER_RIDING_STYLED_ITEM()
			{
				AF = AF_,
				OVER_RIDING_STYLED_ITEM_ = OVER_RIDING_STYLED_ITEM_,
				PRESENTATION_STYLE_ASSIGNMENT = PRESENTATION_STYLE_ASSIGNMENT,
				SURFACE_STYLE_USAGE = SURFACE_STYLE_USAGE,
				SURFACE_SIDE_STYLE = SURFACE_SIDE_STYLE,
				SURFACE_STYLE_FILL_AREA = SURFACE_STYLE_FILL_AREA,
				FILL_AREA_STYLE = FILL_AREA_STYLE,
				FILL_AREA_STYLE_COLOUR = FILL_AREA_STYLE_COLOUR,
				COLOUR_RGB = COLOUR_RGB,
				ColorString = ColorString
			};
		}
	}

	public class STYLED_ITEM
	{
		public string ColorString = "COLOUR_RGB('Medium Steel',0.596063172350652,0.666666666666667,0.686259250782025);";
		public int PRESENTATION_STYLE_ASSIGNMENT;
		public int SURFACE_STYLE_USAGE;
		public int SURFACE_SIDE_STYLE;
		public int SURFACE_STYLE_FILL_AREA;
		public int FILL_AREA_STYLE;
		public int FILL_AREA_STYLE_COLOUR;
		public int COLOUR_RGB;
		public int STYLED_ITEM_;
		public int MANIFOLD_SOLID_BREP;
		/// <summary>
		/// S is the styled-item line; each later index is read from the line found by the step
		/// before.
		/// </summary>
		public STYLED_ITEM(string S, string[] StepL)
		{
			string[] campi;
			campi = GM.CampiFunzione(S);
			MANIFOLD_SOLID_BREP = GM.NumeroRiga(campi[2]);
			string[] sottoCampi;
			sottoCampi = GM.CampiFunzione(campi[1]);
			PRESENTATION_STYLE_ASSIGNMENT = GM.NumeroRiga(sottoCampi[0]);
			campi = GM.CampiFunzione(StepL[PRESENTATION_STYLE_ASSIGNMENT]);
			sottoCampi = GM.CampiFunzione(campi[0]);
			SURFACE_STYLE_USAGE = GM.NumeroRiga(sottoCampi[0]);
			campi = GM.CampiFunzione(StepL[SURFACE_STYLE_USAGE]);
			// For curve styles the colour reference is the fourth field, and the method returns
			// with the surface style indexes left at 0.
			if(campi.Length > 3 && StepL[SURFACE_STYLE_USAGE].StartsWith("CURVE_STYLE"))
			{
				COLOUR_RGB = GM.NumeroRiga(campi[3]);
				ColorString = StepL[COLOUR_RGB];
				return;
			}
			SURFACE_SIDE_STYLE = GM.NumeroRiga(campi[1]);
			campi = GM.CampiFunzione(StepL[SURFACE_SIDE_STYLE]);
			// A side-style line with a single field has no fill area, so the default colour is
			// kept.
			if(campi.Length > 1)
			{
				sottoCampi = GM.CampiFunzione(campi[1]);
				SURFACE_STYLE_FILL_AREA = GM.NumeroRiga(sottoCampi[0]);
				campi = GM.CampiFunzione(StepL[SURFACE_STYLE_FILL_AREA]);
				FILL_AREA_STYLE = GM.NumeroRiga(campi[0]);
				campi = GM.CampiFunzione(StepL[FILL_AREA_STYLE]);
				sottoCampi = GM.CampiFunzione(campi[1]);
				FILL_AREA_STYLE_COLOUR = GM.NumeroRiga(sottoCampi[0]);
				campi = GM.CampiFunzione(StepL[FILL_AREA_STYLE_COLOUR]);
				COLOUR_RGB = GM.NumeroRiga(campi[1]);
				// ColorString holds the whole colour line, not only its numbers.
				ColorString = StepL[COLOUR_RGB];
			}
		}

		public STYLED_ITEM()
		{
		}
	}

	public class Vertex
	{
		public double[] vpunto;
		public int CARTESIAN_POINT;
		public int VERTEX_POINT;
		public Vertex(double[] vpunto_)
		{
			vpunto = (double[])vpunto_.Clone();
		}

		public Vertex()
		{
		}
		/// <summary>
		/// VERTEX_POINT must be set first; the point's coordinates are the nested list in field 1
		/// of the point line.
		/// </summary>
		public void LeggiDatiVertex(string[] StepL)
		{
			string[] campi;
			campi = GM.CampiFunzione(StepL[VERTEX_POINT]);
			CARTESIAN_POINT = GM.NumeroRiga(campi[1]);
			campi = GM.CampiFunzione(StepL[CARTESIAN_POINT]);
			string[] coordinate;
			coordinate = GM.CampiFunzione(campi[1]);
			vpunto = GM.DoubleArray(coordinate);
		}
		/// <summary>
		/// The copy gets its own coordinate array, while VERTEX_POINT is left at 0.
		/// </summary>
		public Vertex ClonaVertex()
		{
			return new Vertex()
			{
				vpunto = (double[])vpunto.Clone(),
				CARTESIAN_POINT = CARTESIAN_POINT,
			};
		}
	}
}
