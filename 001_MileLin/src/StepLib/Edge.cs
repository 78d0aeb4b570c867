/*
 * Holds one curve as its kind, a point, up to two unit directions, control points and end
 * vertices. These are built either from vertices and geometry or from the line array StepL.
 * LeggiDatiEdge starts at EDGE_CURVE when it is set, otherwise at the curve index already in EDGE,
 * and stores the line indexes it follows in the integer fields. MuoviEdge applies a matrix to the
 * stored geometry. ClonaEdge copies the edge, reusing a copy already made for the same edge.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;


namespace StepLib
{
    public class Edge
    {
        public EdgeType TipoE = EdgeType.LINE;
        public int DIRECTION = 0;
        public int DIRECTION1 = 0;
        public int DIRECTION2 = 0;
        public int AXIS2_PLACEMENT_3D = 0;
        public int CARTESIAN_POINT = 0;
        public int VECTOR = 0;
        public int TRIMMED_CURVE = 0;
        public int EDGE = 0;
        public int EDGE_CURVE = 0;
        public int grado;
        /// <summary>
        /// VectorL holds a line's length as text: either the magnitude read from the vector line,
        /// or the vertex distance for a line built in code.
        /// </summary>
        public string VectorL = "1";
        public string versoE;
        public double[] punto;
        public double[] Direction1;
        public double[] Direction2;

        public string ExtraDataE;
        public string ExtraDataE2;
        public bool rationalE;
        public STYLED_ITEM SI;
        public List<int> CARTESIAN_POINTs = new List<int>();
        public List<double[]> punti = new List<double[]>();
        public List<Vertex> VL = new List<Vertex>();
        internal int LAYER;
        public int Layer = -1;

        public bool isTrimmed = false;
        public double[] parameter;

        public Edge(EdgeType TipoE_,
                    Vertex V1, 
                    Vertex V2,
                    double[] punto_, 
                    double[] Direction1_,
                    double[] Direction2_,
                    double raggio_, 
                    double raggio2_)
        {

            TipoE = TipoE_;
            VL.Add(V1);
            if (V2 != null)
                VL.Add(V2);

            versoE = ".T.";
            ExtraDataE = "";
            switch (TipoE)
            {
                case EdgeType.LINE:
                    {
                        // A line starts at V1 and points to V2. For V1 (0,0,0) and V2 (3,4,0) the
                        // difference (3,4,0) has length 5, which is stored in VectorL, and
                        // Direction1 becomes (0.6,0.8,0). The length is used as a divisor, so the
                        // two vertices must differ.
                        this.punto = (double[])V1.vpunto.Clone();
                        Direction1 = new double[3] { V2.vpunto[0] - V1.vpunto[0], V2.vpunto[1] - V1.vpunto[1], V2.vpunto[2] - V1.vpunto[2] };
                        double norma = Math.Sqrt(Math.Pow(Direction1[0], 2) + Math.Pow(Direction1[1], 2) + Math.Pow(Direction1[2], 2));
                        VectorL = GM.DD(norma);
                        for (int i = 0; i < 3; i++)
                            Direction1[i] /= norma;
                        break;
                    }
                case EdgeType.CIRCLE:
                case EdgeType.ELLIPSE:
                case EdgeType.PARABOLA:
                    {
                        // punto_ and Direction1_ are stored as given, not copied, and Direction1_
                        // is normalized in place, so the caller's array changes too.
                        this.punto = punto_;
                        this.Direction1 = Direction1_;
                        double norma = Math.Sqrt(Math.Pow(Direction1[0], 2) + Math.Pow(Direction1[1], 2) + Math.Pow(Direction1[2], 2));
                        for (int i = 0; i < 3; i++)
                            Direction1[i] /= norma;
                        // Without Direction2_, the reference direction is the unit vector from
                        // punto to V1: centre (1,0,0) and V1 (1,2,0) give (0,1,0).
                        if (Direction2_ != null)
                            Direction2 = Direction2_;
                        else
                        {
                            Direction2 = new double[3] { V1.vpunto[0] - this.punto[0], V1.vpunto[1] - this.punto[1], V1.vpunto[2] - this.punto[2] };
                        }
                        norma = Math.Sqrt(Math.Pow(Direction2[0], 2) + Math.Pow(Direction2[1], 2) + Math.Pow(Direction2[2], 2));
                        for (int i = 0; i < 3; i++)
                            Direction2[i] /= norma;

                        // All three kinds carry raggio_ in ExtraDataE; only an ellipse adds
                        // raggio2_.
                        ExtraDataE = "," + GM.DD(raggio_);
                        if (TipoE == EdgeType.ELLIPSE)
                            ExtraDataE += "," + GM.DD(raggio2_);
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Passes no point, directions or radii, so it suits LINE and kinds outside the switch; the
        /// conic branch would normalize a null Direction1_.
        /// </summary>
        public Edge(EdgeType TipoE_, Vertex V1, Vertex V2) : this(TipoE_, V1, V2, null, null, null, 0, 0) { }

        public void Init()
        {
            DIRECTION1 = 0;
            DIRECTION2 = 0;
            AXIS2_PLACEMENT_3D = 0;
            CARTESIAN_POINT = 0;
            VECTOR = 0;
            EDGE = 0;
            EDGE_CURVE = 0;
        }


        public Edge()
        {
            Init();
        }

        /// <summary>
        /// B-spline kinds move every control point in punti, and other kinds move punto when
        /// present. Directions go through GM.TransformVector. Each array is passed as both source
        /// and target.
        /// </summary>
        public void MuoviEdge(double[] Mat)
        {
            if(TipoE== EdgeType.B_SPLINE_CURVE_WITH_KNOTS || TipoE == EdgeType.B_SPLINE_CURVE)
            {
                for (int i = 0; i < punti.Count; i++)
                    GM.TransformPoint(punti[i], Mat, punti[i]);
            }
            else if (punto != null)
                GM.TransformPoint(punto, Mat, punto);
            if (Direction1 != null)
            {
                GM.TransformVector(Direction1, Mat, Direction1);
            }
            if (Direction2 != null)
            {
                GM.TransformVector(Direction2, Mat, Direction2);
            }
        }

        public void LeggiDatiEdge(string[] StepL)
        {
            string[] CampiE;
            // With EDGE_CURVE set, fields 1 and 2 name the start and end vertex lines, field 3 the
            // curve line and field 4 the sense. Equal text in fields 1 and 2 puts one Vertex
            // object in VL twice.
            if (EDGE_CURVE != 0)
            {
                CampiE = GM.CampiFunzione(StepL[EDGE_CURVE]);

                Vertex V12 = new Vertex();
                V12.VERTEX_POINT = GM.NumeroRiga(CampiE[1]);
                V12.LeggiDatiVertex(StepL);
                VL.Add(V12);
                if (CampiE[1] == CampiE[2])
                    VL.Add(V12);
                else
                {
                    V12 = new Vertex();
                    V12.VERTEX_POINT = GM.NumeroRiga(CampiE[2]);
                    V12.LeggiDatiVertex(StepL);
                    VL.Add(V12);
                }
                EDGE = GM.NumeroRiga(CampiE[3]);
                versoE = CampiE[4];
            }


           // A point in place of a curve marks the edge NCONS and stops with no geometry.
           if (StepL[EDGE].StartsWith("CARTESIAN_POINT"))
           {
                TipoE = EdgeType.NCONS;
                return;
            }
            // A trimmed curve is kept in TRIMMED_CURVE and replaced by its basis curve from field
            // 1; its trim data is not read.
            if(StepL[EDGE].StartsWith("TRIMMED_CURVE"))
            {
                TRIMMED_CURVE = EDGE;
                CampiE = GM.CampiFunzione(StepL[EDGE]);
                EDGE = GM.NumeroRiga(CampiE[1]);
            }
            // The complex B-spline form is matched with spaces removed, and its fields are taken
            // from the text after the prefix, so its degree sits at field 0.
            if (StepL[EDGE].Replace(" ", "").StartsWith("(BOUNDED_CURVE()B_SPLINE_CURVE"))
            {
                TipoE = EdgeType.B_SPLINE_CURVE;
                CampiE = GM.CampiFunzione(StepL[EDGE].Replace(" ", "").Substring("(BOUNDED_CURVE()B_SPLINE_CURVE".Length));
            }
            else
            {
                // Otherwise the kind is the text before the first parenthesis, compared with the
                // names of enum values 0 to 99. With no match TipoE ends at (EdgeType)99. Only
                // NCONS brings up the message, and reading goes on after it.
                string TipoStr = StepL[EDGE].Substring(0, StepL[EDGE].IndexOf("(")).Trim();
                for (int i = 0; i < 100; i++)
                {
                    TipoE = (EdgeType)i;
                    if (Convert.ToString(TipoE) == TipoStr) break;
                }
                if (TipoE == EdgeType.NCONS)
                {
                    System.Windows.Forms.MessageBox.Show("Edge Type not Considered: " + TipoStr + "\r\n" + StepL[EDGE]);
                }
                CampiE = GM.CampiFunzione(StepL[EDGE]);
            }


            switch (TipoE)
            {
                case EdgeType.LINE:
                    {
                        // Field 1 is the point and field 2 a vector, whose field 1 is the
                        // direction and whose field 2 is kept as text in VectorL.
                        CARTESIAN_POINT = GM.NumeroRiga(CampiE[1]);
                        VECTOR = GM.NumeroRiga(CampiE[2]);
                        CampiE = GM.CampiFunzione(StepL[VECTOR]);
                        VectorL = CampiE[2];
                        DIRECTION = GM.NumeroRiga(CampiE[1]);
                        CampiE = GM.CampiFunzione(StepL[DIRECTION]);
                        string[] CampiE1 = GM.CampiFunzione(CampiE[1]);
                        Direction1 = GM.DoubleArray(CampiE1);
                        CampiE = GM.CampiFunzione(StepL[CARTESIAN_POINT]);
                        CampiE1 = GM.CampiFunzione(CampiE[1]);
                        punto = GM.DoubleArray(CampiE1);
                        break;
                    }
                case EdgeType.CIRCLE:
                case EdgeType.ELLIPSE:
                    {
                        // Fields after the placement, such as the radius, are appended to
                        // ExtraDataE. When ExtraDataE starts as null, C# concatenation treats null
                        // as empty, so a radius 5.0 gives ,5.0.
                        for (int i = 2; i < CampiE.Length; i++)
                            ExtraDataE += "," + CampiE[i];
                        // The placement's fields 1 to 3 give the centre, the axis and the
                        // reference direction; Direction2 is read only for a non-negative index.
                        AXIS2_PLACEMENT_3D = GM.NumeroRiga(CampiE[1]);
                        CampiE = GM.CampiFunzione(StepL[AXIS2_PLACEMENT_3D]);
                        CARTESIAN_POINT = GM.NumeroRiga(CampiE[1]);
                        DIRECTION1 = GM.NumeroRiga(CampiE[2]);
                        string[] CampiE1;
                        DIRECTION2 = GM.NumeroRiga(CampiE[3]);
                        CampiE = GM.CampiFunzione(StepL[CARTESIAN_POINT]);
                        CampiE1 = GM.CampiFunzione(CampiE[1]);
                        punto = GM.DoubleArray(CampiE1);
                        CampiE = GM.CampiFunzione(StepL[DIRECTION1]);
                        CampiE1 = GM.CampiFunzione(CampiE[1]);
                        Direction1 = GM.DoubleArray(CampiE1);
                        if (DIRECTION2 >= 0)
                        {
                            CampiE = GM.CampiFunzione(StepL[DIRECTION2]);
                            CampiE1 = GM.CampiFunzione(CampiE[1]);
                            Direction2 = GM.DoubleArray(CampiE1);
                        }
                        break;
                    }
                case EdgeType.B_SPLINE_CURVE_WITH_KNOTS:
                case EdgeType.B_SPLINE_CURVE:
                    {
                        // ppp shifts the field positions: the WITH_KNOTS line keeps the degree in
                        // field 1, the complex form in field 0. The control point list follows the
                        // degree, and all later fields go to ExtraDataE.
                        int ppp = 1;
                        if (TipoE == EdgeType.B_SPLINE_CURVE)
                        {

                            ppp = 0;
                        }
                        grado = Convert.ToInt32(CampiE[ppp]);
                        for (int i = ppp + 2; i < CampiE.Length; i++)
                            ExtraDataE += "," + CampiE[i];
                        CampiE = GM.CampiFunzione(CampiE[ppp + 1]);

                        for (int i = 0; i < CampiE.Length; i++)
                            CARTESIAN_POINTs.Add(GM.NumeroRiga(CampiE[i]));

                        for (int i = 0; i < CARTESIAN_POINTs.Count; i++)
                        {
                            CampiE = GM.CampiFunzione(StepL[CARTESIAN_POINTs[i]]);
                            string[] CampiE1 = GM.CampiFunzione(CampiE[1]);
                            punti.Add(GM.DoubleArray(CampiE1));

                        }

                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }


        /// <summary>
        /// With checkinList, an edge found in FRomEL returns the entry of ToEL at the same
        /// position, so an edge reached through several faces maps to one copy. The two lists must
        /// be parallel.
        /// </summary>
        public Edge ClonaEdge(List<Edge> FRomEL,List<Edge> ToEL,bool checkinList) {
            if (checkinList)
            {
                int x = FRomEL.IndexOf(this);
                if (x >= 0)
                    return ToEL[x];
            }
            Edge EO = new Edge();
            if (punto != null)
            {
                EO.punto = (double[])punto.Clone();
            }
            if (Direction1 != null)
            {
                EO.Direction1 = (double[])Direction1.Clone();
            }
            // A missing Direction2 is marked by DIRECTION2 = -1, which the non-negative check in
            // LeggiDatiEdge skips.
            if (Direction2 != null)
            {
                EO.Direction2 = (double[])Direction2.Clone();
            }
            else
                EO.DIRECTION2 = -1;

            // Strings, SI and parameter are shared with the source; the arrays above are copied.
            EO.ExtraDataE = ExtraDataE;
            EO.ExtraDataE2 = ExtraDataE2;
            EO.VectorL = VectorL;
            EO.SI = SI;
            EO.Layer = Layer;
            EO.grado = grado;
            EO.rationalE = rationalE;
            EO.TipoE = TipoE;
            EO.EDGE = EDGE;
            if (versoE != null)
            {
                EO.versoE = (string)versoE.Clone();
            }

            // Vertices are cloned one by one, so a Vertex listed twice in VL becomes two separate
            // copies.
            foreach (Vertex V in VL)
                EO.VL.Add(V.ClonaVertex());

            foreach (double[] pun in punti)
            {
                EO.punti.Add((double[])pun.Clone());
                // Indexing by the clone's current count copies the i-th index alongside the i-th
                // point.
                EO.CARTESIAN_POINTs.Add(CARTESIAN_POINTs[EO.CARTESIAN_POINTs.Count]);
            }
            EO.isTrimmed = isTrimmed;
            EO.parameter = parameter;
            return EO;
        }

    }
}
