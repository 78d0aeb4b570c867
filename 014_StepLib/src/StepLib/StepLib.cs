/*
 * Builds an in-memory model of faces, loops and edges from an array of text lines StepL, or from
 * geometry passed to constructors. Each object stores, in its upper-case int fields, indices into
 * StepL, and its LeggiDati* method follows those indices from line to line. For reading, the
 * caller sets the object's starting index first. AdvancedFace reads its Bound list, each Bound
 * reads its EdgeF loop, and each EdgeF creates an Edge that reads vertices and curve geometry.
 * Faces that name the same surface line share one Faccia through the list FL. The Clona* methods
 * deep-copy this tree and map edges through two parallel lists so shared edges stay shared in the
 * copy.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace StepLib
{
	/// <summary>
	/// Summary description for Edge.
	/// </summary>
	public class Edge
	{
		public Edge()
		{
			Init();
		}
		/// <summary>
		/// Resets the line indices; EDGE_CURVE left at 0 makes LeggiDatiEdge skip reading vertices
		/// and start from EDGE.
		/// </summary>
		public void Init()
		{
			DIRECTION1=0;
			DIRECTION2=0;
			AXIS2_PLACEMENT_3D=0;
			CARTESIAN_POINT=0;
			VECTOR=0;
			EDGE=0;
			EDGE_CURVE=0;
		}
		/// <summary>
		/// Builds an edge from coordinates without reading any line, with versoE ".T.". For LINE,
		/// V2 must be non-null because the midpoint and direction use it.
		/// </summary>
		public Edge(EdgeType TipoE_,Vertex V1,Vertex V2,double[] punto_,double[] Direction1_,double raggio_)
		{
			TipoE=TipoE_;
			VL.Add(V1);
			// V2 is added only if some coordinate differs from V1's by more than 0.00001, so a
			// closed circle with equal endpoints keeps one vertex.
			if (V2!=null)
				if ((Math.Abs(V1.vpunto[0]-V2.vpunto[0])>0.00001)||((Math.Abs(V1.vpunto[1]-V2.vpunto[1])>0.00001))||(Math.Abs(V1.vpunto[2]-V2.vpunto[2])>0.00001))
					VL.Add(V2);
			versoE=".T.";
			ExtraDataE="";
			if (TipoE==EdgeType.LINE)
			{
				// Example: V1=(0,0,0), V2=(2,0,0) gives punto=(1,0,0) and, after the loop below
				// divides by v=2, Direction1=(1,0,0).
				punto=new double[3]{(V1.vpunto[0]+V2.vpunto[0])/2,
									(V1.vpunto[1]+V2.vpunto[1])/2,
									(V1.vpunto[2]+V2.vpunto[2])/2};
				Direction1=new double[3]{V2.vpunto[0]-V1.vpunto[0],
											V2.vpunto[1]-V1.vpunto[1],
											V2.vpunto[2]-V1.vpunto[2]};
				double v=Math.Sqrt(Math.Pow(Direction1[0],2.0)+Math.Pow(Direction1[1],2.0)+Math.Pow(Direction1[2],2.0));
				for (int i=0;i<3;i++)
					Direction1[i]/=v;
			}
			else
				if (TipoE==EdgeType.CIRCLE)
			{
				punto=punto_;
				Direction1=Direction1_;
				double v=Math.Sqrt(Math.Pow(Direction1[0],2.0)+Math.Pow(Direction1[1],2.0)+Math.Pow(Direction1[2],2.0));
				for (int i=0;i<3;i++)
					Direction1[i]/=v;
				// Reference direction from the center to the first vertex, normalized: center
				// (0,0,0) and vertex (0,5,0) give (0,1,0).
				Direction2=new double[3]{	VL[0].vpunto[0]-punto[0],
											VL[0].vpunto[1]-punto[1],
											VL[0].vpunto[2]-punto[2]};
				v=Math.Sqrt(Math.Pow(Direction2[0],2.0)+Math.Pow(Direction2[1],2.0)+Math.Pow(Direction2[2],2.0));
				for (int i=0;i<3;i++)
					Direction2[i]/=v;
				// ExtraDataE starts empty here, so it becomes a comma followed by the radius text.
				ExtraDataE+=","+GM.DD(raggio_);
			}
		}
		/// <summary>
		/// StepL indices of spline control points, in the same order as their coordinates in punti.
		/// </summary>
		public List<int> CARTESIAN_POINTs=new List<int>();
		/// <summary>
		/// Magnitude field of a LINE's vector line, kept as text.
		/// </summary>
		public string VectorL="1";
		public EdgeType TipoE;
		/// <summary>
		/// The upper-case int fields are indices into StepL of the lines this edge was read from; 0
		/// means not set.
		/// </summary>
		public int  DIRECTION;
		public int  DIRECTION1;
		public int  DIRECTION2;
		public int  AXIS2_PLACEMENT_3D;
		public int  CARTESIAN_POINT;
		public int  VECTOR;
		public int  TRIMMED_CURVE;
		public int  EDGE ;
		public int  EDGE_CURVE;
		public int  grado;
		public string versoE;
		public double[] punto;
		public double[] Direction1;
		public double[] Direction2;
		public string  ExtraDataE;
		public List<double[] > punti=new List<double[]>();
		/// <summary>
		/// Start and end vertices; the same Vertex object appears twice when both ends name the
		/// same line.
		/// </summary>
		public List<Vertex > VL=new List<Vertex>();
		public STYLED_ITEM  SI;
		public int Layer=-1;
		internal int LAYER;
		/// <summary>
		/// Transforms in place, each array serving as both input and output; the vertices in VL are
		/// not moved.
		/// </summary>
		public void MuoviEdge(double[] Mat)
		{
			// Spline edges have only control points in punti; the other types have one point in
			// punto, which an edge read as a bare point lacks.
			if ((TipoE==EdgeType.B_SPLINE_CURVE_WITH_KNOTS)||(TipoE==EdgeType.B_SPLINE_CURVE))
		{
				for(int j=0;j<punti.Count;j++)
					GM.TransformPoint(punti[j],Mat,punti[j]);
		}
		else if (punto!=null)
			GM.TransformPoint(punto,Mat,punto);
			if (Direction1!=null)
				GM.TransformVector(Direction1,Mat,Direction1);
			if (Direction2!=null)
				GM.TransformVector(Direction2,Mat,Direction2);
		}

		/// <summary>
		/// Needs EDGE_CURVE or EDGE set beforehand. With EDGE_CURVE, vertices, EDGE and versoE come
		/// from that line; otherwise EDGE must already name the curve line, as for a face's swept
		/// curve.
		/// </summary>
		public void LeggiDatiEdge(string[] StepL)
		{
			// EDGE_CURVE
			string[] ss,ss1;
			if (EDGE_CURVE!=0)
			{
				ss=GM.CampiFunzione(StepL[EDGE_CURVE]);
				Vertex V=new Vertex();
				V.VERTEX_POINT=GM.NumeroRiga(ss[1]);
				V.LeggiDatiVertex(StepL);
				VL.Add(V);
				// Identical vertex references reuse one Vertex instead of reading the line twice.
				if (ss[1]==ss[2])
				VL.Add(V);
				else
				{
				V=new Vertex();
				V.VERTEX_POINT=GM.NumeroRiga(ss[2]);
				V.LeggiDatiVertex(StepL);
				VL.Add(V);
				}
				// ss[3] names the curve geometry line and ss[4] holds the orientation text.
				EDGE=GM.NumeroRiga(ss[3]);
				versoE=ss[4];
			}

			// A point in place of a curve marks the edge ERROR_READING and returns with no
			// geometry set.
			if (StepL[EDGE].StartsWith("CARTESIAN_POINT"))
			{
				TipoE=EdgeType.ERROR_READING;
				return;
			}
			// A trimmed curve's line is remembered and EDGE moves to its basis curve, so the code
			// below reads the basis curve.
			if (StepL[EDGE].StartsWith("TRIMMED_CURVE"))
			{
				TRIMMED_CURVE=EDGE;
				ss=GM.CampiFunzione(StepL[EDGE]);
				EDGE=GM.NumeroRiga(ss[1]);
			}
			// The comparison and the substring are done with spaces removed, so ss holds only the
			// fields after the prefix and the degree is ss[0] (see m below).
			if (StepL[EDGE].Replace(" ","").StartsWith("(BOUNDED_CURVE()B_SPLINE_CURVE"))
			{
				TipoE=EdgeType.B_SPLINE_CURVE;
				ss=GM.CampiFunzione(StepL[EDGE].Replace(" ","").Substring("(BOUNDED_CURVE()B_SPLINE_CURVE".Length));
			}
			else
			{
			// The keyword is the trimmed text before the first "(".
			string tipo=StepL[EDGE].Substring(0,StepL[EDGE].IndexOf("(")).Trim();
			// Tries enum values 0 to 99 and stops at the first whose name equals the keyword.
			for (int i=0;i<100;i++)
			{
				this.TipoE=(EdgeType)i;
				if (Convert.ToString(TipoE)==tipo)
					break;
			}
				if (TipoE==EdgeType.ERROR_READING)
				MessageBox.Show("Edge Type not Considered: "+tipo+"\r\n"+StepL[EDGE]);
			ss=GM.CampiFunzione(StepL[EDGE]);
			}
			if (TipoE==EdgeType.LINE)
			{
			// ss[1] is the point line and ss[2] the vector line, whose field 1 names the direction
			// line and field 2 the magnitude.
			CARTESIAN_POINT=GM.NumeroRiga(ss[1]);
			VECTOR=GM.NumeroRiga(ss[2]);
			ss=GM.CampiFunzione(StepL[VECTOR]);
			this.VectorL=ss[2];
			DIRECTION=GM.NumeroRiga(ss[1]);
			ss=GM.CampiFunzione(StepL[DIRECTION]);
			ss1=GM.CampiFunzione(ss[1]);
			this.Direction1=GM.DoubleArray(ss1);
			ss=GM.CampiFunzione(StepL[CARTESIAN_POINT]);
			ss1=GM.CampiFunzione(ss[1]);
			this.punto=GM.DoubleArray(ss1);
			}
			else
				if ((TipoE==EdgeType.CIRCLE)||(TipoE==EdgeType.ELLIPSE))
			{
				// The fields after the placement are kept as comma-prefixed text in ExtraDataE.
				for (int k=2;k<ss.Length;k++)
					ExtraDataE+=","+ss[k];

				// In the placement line, ss[1] is the origin, ss[2] the axis and ss[3] the
				// reference direction.
				AXIS2_PLACEMENT_3D=GM.NumeroRiga(ss[1]);
				ss=GM.CampiFunzione(StepL[AXIS2_PLACEMENT_3D]);
				// punto
				CARTESIAN_POINT=GM.NumeroRiga(ss[1]);
				DIRECTION1=GM.NumeroRiga(ss[2]);
				DIRECTION2=GM.NumeroRiga(ss[3]);
				ss=GM.CampiFunzione(StepL[CARTESIAN_POINT]);
				ss1=GM.CampiFunzione(ss[1]);
				this.punto=GM.DoubleArray(ss1);
				// Direzioni Piano
				ss=GM.CampiFunzione(StepL[DIRECTION1]);
				ss1=GM.CampiFunzione(ss[1]);
				this.Direction1=GM.DoubleArray(ss1);
			// The reference direction is read only when its index is not negative.
			if (DIRECTION2>=0)
				{
				ss=GM.CampiFunzione(StepL[DIRECTION2]);
				ss1=GM.CampiFunzione(ss[1]);
				this.Direction2=GM.DoubleArray(ss1);
				}
			}
			else
				if ((TipoE==EdgeType.B_SPLINE_CURVE_WITH_KNOTS)||(TipoE==EdgeType.B_SPLINE_CURVE))
			{
				// In the full line the degree is at ss[1]; in the prefix-stripped form at ss[0].
				// Example with knots, m=1: degree ss[1], point list ss[2], extra fields from
				// ss[3].
				int m=1;
				if (TipoE==EdgeType.B_SPLINE_CURVE)
					m=0;
				grado=Convert.ToInt32(ss[m]);
				for (int k=m+2;k<ss.Length;k++)
					ExtraDataE+=","+ss[k];
				// Each control-point reference becomes a line index, then each line's coordinates
				// are appended to punti in the same order.
				string[] ss3=GM.CampiFunzione(ss[m+1]);
				for(int i=0;i<ss3.Length;i++)
			{
					CARTESIAN_POINTs.Add(GM.NumeroRiga(ss3[i]));
				}
				for(int i=0;i<CARTESIAN_POINTs.Count;i++)
				{
					ss=GM.CampiFunzione(StepL[CARTESIAN_POINTs[i]]);
					ss=GM.CampiFunzione(ss[1]);
					punti.Add(GM.DoubleArray(ss));
				}
			}

		}

		/// <summary>
		/// With checkinList, an edge already in FRomEL returns the copy at the same position in
		/// ToEL, so an edge shared by several loops stays shared in the copy. Otherwise a new copy
		/// is made and added to neither list. SI is shared, vertices are copied with ClonaVertex,
		/// and line indices other than EDGE stay at their Init values.
		/// </summary>
		public Edge ClonaEdge(List<Edge> FRomEL, List<Edge> ToEL,bool checkinList)
		{
			if (checkinList)
			{
				int p=FRomEL.IndexOf(this);
				if (p>=0)
					return ToEL[p];
			}
			Edge Edge1=new Edge();
			if (this.punto!=null)
				Edge1.punto=(double[])this.punto.Clone();
			if (this.Direction1!=null)
				Edge1.Direction1=(double[])this.Direction1.Clone();
			if (this.Direction2!=null)
				Edge1.Direction2=(double[])this.Direction2.Clone();
			else
				Edge1.DIRECTION2=-1;
			Edge1.ExtraDataE=ExtraDataE;
			Edge1.VectorL=VectorL;
			Edge1.SI=SI;
			Edge1.Layer=Layer;
			Edge1.grado=grado;
			Edge1.TipoE=TipoE;
			Edge1.EDGE=EDGE;
			if (versoE!=null)
				Edge1.versoE=(string)this.versoE.Clone();
			foreach (Vertex V1 in VL)
			{
				Edge1.VL.Add(V1.ClonaVertex());
			}
			foreach (double[] vv in punti)
			{
				Edge1.punti.Add((double[])vv.Clone());
				// Copies control-point indices one per point, using the copy's current count as
				// the position.
				Edge1.CARTESIAN_POINTs.Add(CARTESIAN_POINTs[Edge1.CARTESIAN_POINTs.Count]);
			}
			return Edge1;
		}
	}

	/// <summary>
	/// Summary description for AdvancedFace.
	/// </summary>
	public class AdvancedFace
	{
		public AdvancedFace()
		{
		}
		public void Init()
		{
			ADVANCED_FACE=0;
		}
		/// <summary>
		/// Orientation text taken from ss[3] of the face line.
		/// </summary>
		public string versoAF;
		public List<Bound> BL=new List<Bound >();
		public Faccia F;

		public int  ADVANCED_FACE;
		public OVER_RIDING_STYLED_ITEM OSI;
		/// <summary>
		/// Needs ADVANCED_FACE set. ss[1] lists the bound lines, ss[2] names the surface and ss[3]
		/// the orientation. If a face in FL already has the same surface line, that Faccia is
		/// reused without rereading; for example, two faces on one surface line share one object.
		/// Otherwise the surface is read and appended to FL.
		/// </summary>
		public void LeggiDatiAdvancedFace(string[] StepL,bool useDeg,List<Faccia> FL)
		{
			string[] ss=GM.CampiFunzione(StepL[ADVANCED_FACE]);

			versoAF=ss[3];
			string[] ss1=GM.CampiFunzione(ss[1]);
			for (int i=0;i<ss1.Length;i++)
			{
				Bound B=new Bound();
				B.FACE_OUTER_BOUND=GM.NumeroRiga(ss1[i]);
				B.LeggiDatiBound(StepL);
				BL.Add(B);
			}
			F=new Faccia();
			F.TYPE_SURFACE=GM.NumeroRiga(ss[2]);
			for (int i=0;i<FL.Count;i++)
				if (FL[i].TYPE_SURFACE==F.TYPE_SURFACE)
			{
				F=FL[i];
				return;
			}
			F.LeggiDatiFaccia(StepL,useDeg);
			FL.Add(F);
		}

		/// <summary>
		/// Copies bounds and OSI, but F is not set on the copy.
		/// </summary>
		public AdvancedFace ClonaAdvancedFace(List<Edge> FRomEL, List<Edge> ToEL)
		{
			AdvancedFace AF=new AdvancedFace();
			if (this.versoAF!=null)
				AF.versoAF=(string)versoAF.Clone();
			AF.ADVANCED_FACE=ADVANCED_FACE;
			for (int i=0;i<BL.Count;i++)
				AF.BL.Add(BL[i].ClonaBound(FRomEL,ToEL));
			if (OSI!=null)
				AF.OSI=OSI.Clone(AF);			
			return AF;
		}
	}
	// Faccia
	/// <summary>
	/// Summary description for Face.
	/// </summary>
	public class Faccia
	{
		public int TYPE_SURFACE;
		public int AXIS1_PLACEMENT;
		public int AXIS2_PLACEMENT_3D;
		public FaceType TipoF;
		public Edge BE;
		public int  gradoU;
		public int  gradoV;
		/// <summary>
		/// Control-point grid of line indices, one inner list per row; punti has the same shape
		/// holding coordinates.
		/// </summary>
		public List<List<int>> CARTESIAN_POINTS=new List<List<int>>();
		public List<List<double[]>> punti=new List<List<double[]>>();
		public  int CARTESIAN_POINT;
		public  int DIRECTION1;
		public int  DIRECTION2;
		public int VECTOR;
		public  string ExtraData;
		public double[] Direction1;
		public double[] Direction2;
		public double[] punto;
		public void Init()
		{
			TYPE_SURFACE=0;
			AXIS2_PLACEMENT_3D=0;
			AXIS1_PLACEMENT=0;
		}

		public Faccia()
		{
			Init();
		}
		/// <summary>
		/// Builds a surface from geometry: radius values go into ExtraData, and Direction1 is a
		/// normalized copy of asse_, which must be non-null whenever punto_ is; Direction2 is
		/// filled by GM.AskPerpendicular.
		/// </summary>
		public Faccia(FaceType TipoF_,double[] asse_,double[] punto_,double raggio1,double value2)
		{
			Init();
			TipoF=TipoF_;
			ExtraData="";
			if ((TipoF==FaceType.SPHERICAL_SURFACE)||(TipoF==FaceType.CYLINDRICAL_SURFACE))
				ExtraData+=","+GM.DD(raggio1);
			if ((TipoF==FaceType.CONICAL_SURFACE)||(TipoF==FaceType.TOROIDAL_SURFACE))
				ExtraData+=","+GM.DD(raggio1)+","+GM.DD(value2);
			if (punto_!=null)
			{
				punto=(double[])punto_.Clone();
				Direction1=(double[])asse_.Clone();
				double v=Math.Sqrt(Math.Pow(Direction1[0],2.0)+Math.Pow(Direction1[1],2.0)+Math.Pow(Direction1[2],2.0));
				for (int i=0;i<3;i++)
					Direction1[i]/=v;
				GM.AskPerpendicular(Direction1,ref Direction2);
			}

		}
		/// <summary>
		/// Needs TYPE_SURFACE set. Branches on the surface kind and fills the degrees, grids, extra
		/// data, point and directions.
		/// </summary>
		public void LeggiDatiFaccia(string[] StepL,bool useDeg)
		{

			string tipo;
			string[] ss,ss1,ss2;
			// With spaces removed and the prefix stripped, ss[0] and ss[1] are the two degrees.
			// The grid is taken only from a parenthesised field met while ExtraData is still
			// empty; any later field, knot lists included, is appended to ExtraData.
			if(StepL[TYPE_SURFACE].Replace(" ","").StartsWith("(BOUNDED_SURFACE()B_SPLINE_SURFACE"))
			{
				TipoF=FaceType.B_SPLINE_SURFACE;
				tipo=StepL[TYPE_SURFACE].Replace(" ","").Substring("(BOUNDED_SURFACE()B_SPLINE_SURFACE".Length);
				ss=GM.CampiFunzione(tipo);
				gradoU=GM.NumeroRiga(ss[0]);
				gradoV=GM.NumeroRiga(ss[1]);
				this.ExtraData="";
				for (int i=2;i<ss.Length;i++)
				{
					if (ss[i].StartsWith("(")&&(this.ExtraData.Length==0))
					{
						// prendi punti
						ss1=GM.CampiFunzione(ss[i]);
						for (int k=0;k<ss1.Length;k++)
						{
							List<int> xx=new List<int>();
							ss2=GM.CampiFunzione(ss1[k]);
							for (int j=0;j<ss2.Length;j++)
								xx.Add(GM.NumeroRiga(ss2[j]));
							this.CARTESIAN_POINTS.Add(xx);
						}
					}
					else
						this.ExtraData+=","+ss[i];	
				}
				// Resolves every grid index to its point line and reads the coordinates row by
				// row.
				for(int k=0;k<CARTESIAN_POINTS.Count;k++)
				{
					punti.Add(new List<double[]>());
					for(int i=0;i<CARTESIAN_POINTS[k].Count;i++)
					{
						ss=GM.CampiFunzione(StepL[CARTESIAN_POINTS[k][i]]);
						ss=GM.CampiFunzione(ss[1]);
						punti[k].Add(GM.DoubleArray(ss));
					}
				}
				return;
			}
			else
			{
				// Same keyword match as for edges: the first enum value among 0 to 99 whose name
				// equals the text before "(".
				tipo=StepL[TYPE_SURFACE].Substring(0,StepL[TYPE_SURFACE].IndexOf("(")).Trim();
				for (int i=0;i<100;i++)
				{
					this.TipoF=(FaceType)i;
					if (Convert.ToString(TipoF)==tipo)
						break;
				}
				if (TipoF==FaceType.ERROR_READING)
					MessageBox.Show("Face Type not Considered: "+StepL[TYPE_SURFACE]);
				ss=GM.CampiFunzione(StepL[TYPE_SURFACE]);
				if (TipoF==FaceType.B_SPLINE_SURFACE_WITH_KNOTS)
				{
				// ss[1] and ss[2] are the degrees, ss[3] the grid and the fields from ss[4] on the
				// extra data.
				gradoU=GM.NumeroRiga(ss[1]);
				gradoV=GM.NumeroRiga(ss[2]);
				this.ExtraData="";
				for (int i=4;i<ss.Length;i++)
					this.ExtraData+=","+ss[i];
				// prendi punti
				ss1=GM.CampiFunzione(ss[3]);
				for (int k=0;k<ss1.Length;k++)
				{
					CARTESIAN_POINTS.Add(new List<int>());
					ss2=GM.CampiFunzione(ss1[k]);
					for (int j=0;j<ss2.Length;j++)
						CARTESIAN_POINTS[k].Add(GM.NumeroRiga(ss2[j]));
				}
				for(int k=0;k<CARTESIAN_POINTS.Count;k++)
				{
					punti.Add(new List<double[]>());
					for(int i=0;i<CARTESIAN_POINTS[k].Count;i++)
						{
						ss=GM.CampiFunzione(StepL[CARTESIAN_POINTS[k][i]]);
						ss=GM.CampiFunzione(ss[1]);
						punti[k].Add(GM.DoubleArray(ss));
					}
				}
				}
				else
					if (TipoF==FaceType.SURFACE_OF_REVOLUTION)
				{
					// The swept curve is read as an Edge from EDGE; EDGE_CURVE is 0, so it has no
					// vertices. ss[2] names the axis placement, giving a point and a direction.
					BE=new Edge();
					BE.EDGE=GM.NumeroRiga(ss[1]);
					AXIS1_PLACEMENT=GM.NumeroRiga(ss[2]);
					BE.LeggiDatiEdge(StepL);
					ss=GM.CampiFunzione(StepL[AXIS1_PLACEMENT]);
					// punto
					CARTESIAN_POINT=GM.NumeroRiga(ss[1]);
					DIRECTION1=GM.NumeroRiga(ss[2]);
					ss=GM.CampiFunzione(StepL[CARTESIAN_POINT]);
					ss1=GM.CampiFunzione(ss[1]);
					this.punto=GM.DoubleArray(ss1);
					// Direzioni Piano
					ss=GM.CampiFunzione(StepL[DIRECTION1]);
					ss1=GM.CampiFunzione(ss[1]);
					this.Direction1=GM.DoubleArray(ss1);
				}
				else
					if (TipoF==FaceType.SURFACE_OF_LINEAR_EXTRUSION)
				{
					// ss[1] is the curve and ss[2] the vector line; only its direction is kept.
					BE=new Edge();
					BE.EDGE=GM.NumeroRiga(ss[1]);
					BE.LeggiDatiEdge(StepL);
					VECTOR=GM.NumeroRiga(ss[2]);
					ss=GM.CampiFunzione(StepL[VECTOR]);
					DIRECTION1=GM.NumeroRiga(ss[1]);
					ss=GM.CampiFunzione(StepL[DIRECTION1]);
					ss1=GM.CampiFunzione(ss[1]);
					this.Direction1=GM.DoubleArray(ss1);
				}
				else
				{
					// Remaining kinds are placed by the line named in ss[1]; their size fields are
					// stored in ExtraData.
					AXIS2_PLACEMENT_3D=GM.NumeroRiga(ss[1]);
					// Radaio Sfero se ci sta
					if ((TipoF==FaceType.CYLINDRICAL_SURFACE)||(TipoF==FaceType.SPHERICAL_SURFACE))
						ExtraData="," +ss[2];
					if ((TipoF==FaceType.CONICAL_SURFACE)||(TipoF==FaceType.TOROIDAL_SURFACE))
					{
						// Without useDeg a cone's angle field is converted from radians to degrees
						// (a torus' two fields are lengths); if it cannot be parsed, the text is
						// kept unchanged.
						if (useDeg||(TipoF==FaceType.TOROIDAL_SURFACE))
							ExtraData="," +ss[2]+","+ss[3];
						else
						{
							try
							{
								// Example: 0.5236 becomes about 30.
								ss[3]=(Convert.ToDouble(ss[3])*180/Math.PI).ToString();
							}
							catch (System.Exception )
							{}
							ExtraData="," +ss[2]+","+ss[3];
						}
					}
					ss=GM.CampiFunzione(StepL[AXIS2_PLACEMENT_3D]);
					// punto
					CARTESIAN_POINT=GM.NumeroRiga(ss[1]);
					DIRECTION1=GM.NumeroRiga(ss[2]);
					DIRECTION2=GM.NumeroRiga(ss[3]);
					ss=GM.CampiFunzione(StepL[CARTESIAN_POINT]);
					ss1=GM.CampiFunzione(ss[1]);
					this.punto=GM.DoubleArray(ss1);
					// Direzioni Piano
					ss=GM.CampiFunzione(StepL[DIRECTION1]);
					ss1=GM.CampiFunzione(ss[1]);
					this.Direction1=GM.DoubleArray(ss1);
					// Here the reference direction is always read.
					ss=GM.CampiFunzione(StepL[DIRECTION2]);
					ss1=GM.CampiFunzione(ss[1]);
					this.Direction2=GM.DoubleArray(ss1);
				}
			}
		}



		/// <summary>
		/// Deep-copies point, directions, grids and extra data. BE is copied through ClonaEdge with
		/// list checking, and DIRECTION2 is always -1 on the copy.
		/// </summary>
		public Faccia ClonaFaccia(List<Edge> FRomEL, List<Edge> ToEL)
		{
			Faccia F=new Faccia();
			F.TYPE_SURFACE=TYPE_SURFACE;
			F.TipoF=TipoF;
			F.gradoU=gradoU;
			F.gradoV=gradoV;
			if (ExtraData!=null)
				F.ExtraData=(string)ExtraData.Clone();
			if (this.punto!=null)
				F.punto=(double[])punto.Clone();
			List<double[]> ss=new List<double[]>();
			foreach (List<double[]> s1 in this.punti)
			{
				 ss=new List<double[]>();
				foreach (double[] s in s1)
					ss.Add((double[])s.Clone());
				F.punti.Add(ss);
			}
			foreach (List<int> s1 in CARTESIAN_POINTS)
			{
				List<int> c=new List<int>();
				F.CARTESIAN_POINTS.Add(c);
				foreach (int s in s1)
					c.Add(s);
			}
			if (Direction1!=null)
				F.Direction1=(double[])Direction1.Clone();
			if (Direction2!=null)
				F.Direction2=(double[])Direction2.Clone();
			F.DIRECTION2=-1;
			if (this.BE!=null)
				F.BE=BE.ClonaEdge(FRomEL,ToEL,true);
			return F;
		}
	}
	// Edge
	/// <summary>
	/// Summary description for EdgeF.
	/// </summary>
	public class EdgeF
	{
		/// <summary>
		/// Orientation text, ".T." or ".F.".
		/// </summary>
		public string versoEF;
		public int ORIENTED_EDGE;
		public Edge EF;
		/// <summary>
		/// Needs ORIENTED_EDGE set. ss[3] names the edge curve and ss[4] the orientation. Each call
		/// creates a new Edge, so an edge curve used by two loops is read into two objects.
		/// </summary>
		public void LeggiDatiEdgeF(string[] StepL)
		{
			string[] ss=GM.CampiFunzione(StepL[ORIENTED_EDGE]);
			EF=new Edge();
			EF.EDGE_CURVE=GM.NumeroRiga(ss[3]);
			versoEF=ss[4];
			EF.LeggiDatiEdge(StepL);
		}
		
		/// <summary>
		/// The edge goes through ClonaEdge with list checking, so copies keep sharing edges found
		/// in FRomEL.
		/// </summary>
		public EdgeF ClonaEdgeF(List<Edge> FRomEL, List<Edge> ToEL)
		{
			EdgeF EE=new EdgeF();
			EE.ORIENTED_EDGE=ORIENTED_EDGE;
			EE.versoEF=versoEF;
			if (EF!=null)
				EE.EF=EF.ClonaEdge(FRomEL,ToEL,true);
			return EE;
		}
		public EdgeF()
		{
			ORIENTED_EDGE=0;
		}
		public EdgeF(bool verso_,Edge E_)
		{
			if (verso_)
				versoEF=".T.";
			else
				versoEF=".F.";
			EF=E_;
			ORIENTED_EDGE=0;
		}
	}


	/// <summary>
	/// Summary description for Bound.
	/// </summary>
	public class Bound
	{
		/// <summary>
		/// Oriented edges of the loop, in the order the loop line lists them.
		/// </summary>
		public List <EdgeF> ELB=new List<EdgeF>();
		public string versoB;
		public int  EDGE_LOOP;
		public int  FACE_OUTER_BOUND ;
		/// <summary>
		/// Set only for a vertex loop, in which case ELB stays empty.
		/// </summary>
		public Vertex V;
		public Bound()
		{
			EDGE_LOOP=0;
			FACE_OUTER_BOUND =0;
			versoB=".T.";
		}
		/// <summary>
		/// Needs FACE_OUTER_BOUND set; AdvancedFace stores every bound's index there. ss[1] names
		/// the loop and ss[2] the orientation. A vertex loop yields one vertex and returns; any
		/// other loop lists its oriented edges in field 1.
		/// </summary>
		public void LeggiDatiBound(string[] StepL)
		{
			string[] ss=GM.CampiFunzione(StepL[FACE_OUTER_BOUND]);
			EDGE_LOOP=GM.NumeroRiga(ss[1]);
			versoB=ss[2];
			ss=GM.CampiFunzione(StepL[EDGE_LOOP]);
			if (StepL[EDGE_LOOP].StartsWith("VERTEX_LOOP"))
			{
				V=new Vertex();
				V.VERTEX_POINT=GM.NumeroRiga(ss[1]);
				V.LeggiDatiVertex(StepL);
				return;
			}
			string[] ss1=GM.CampiFunzione(ss[1]);
			for(int i=0;i<ss1.Length;i++)
			{
				EdgeF EF=new EdgeF();
				EF.ORIENTED_EDGE=GM.NumeroRiga(ss1[i]);
				EF.LeggiDatiEdgeF(StepL);
				ELB.Add(EF);
			}
		}

		/// <summary>
		/// Copies orientation, edges and vertex; the line indices stay at the constructor's 0.
		/// </summary>
		public Bound ClonaBound(List<Edge> FRomEL, List<Edge> ToEL)
		{
			Bound B=new Bound();
			B.versoB=versoB;
			foreach (EdgeF V1 in ELB)
					B.ELB.Add(V1.ClonaEdgeF(FRomEL,ToEL));
			if (V!=null)
				B.V=V.ClonaVertex();
			return B;
		}
	}
}
