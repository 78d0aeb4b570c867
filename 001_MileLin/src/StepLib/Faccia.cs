/*
 * Holds one surface as its kind, a placement point with two unit directions, a control point grid,
 * or a generating curve, with extra fields kept as text in ExtraData. Constructors build it from
 * axes and radii or from a curve. LeggiDatiFaccia reads it from the line array StepL, starting at
 * the index in TYPE_SURFACE, and stores the line indexes it follows in the integer fields.
 * AdvancedFace matches shared surfaces by TYPE_SURFACE, which ClonaFaccia keeps.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;

namespace StepLib
{
    public class Faccia
    {
        public FaceType TipoF;
        public Edge BE;
        public int gradoU;
        public int gradoV;
        /// <summary>
        /// CARTESIAN_POINTS holds one list of line indexes per grid row, and punti holds the
        /// coordinates read from them in the same shape.
        /// </summary>
        public List<List<int>> CARTESIAN_POINTS = new List<List<int>>();
        public List<List<double[]>> punti = new List<List<double[]>>();
        public int CARTESIAN_POINT = 0;
        public int DIRECTION1 = 0;
        public int DIRECTION2 = 0;
        public int TYPE_SURFACE = 0;
        public int AXIS1_PLACEMENT = 0;
        public int AXIS2_PLACEMENT_3D = 0;
        public int VECTOR = 0;
        public string ExtraData;
        public string ExtraData2;
        public bool rational;
        public double[] Direction1;
        public double[] Direction2;
        public double[] punto;
        internal int OFFSET_SURFACE;
        public bool isOffset;
        public double offset=0;

        public void Init()
        {
            TYPE_SURFACE = 0;
            AXIS2_PLACEMENT_3D = 0;
            AXIS1_PLACEMENT = 0;
        }
        public Faccia()
        {
            Init();
        }

        /// <summary>
        /// Builds an analytic surface. ExtraData gets raggio1 for a sphere or cylinder, and raggio1
        /// then value2 for a cone or torus, so a cylinder of radius 5 gets a comma and the GM.DD
        /// text of 5. Other kinds keep ExtraData empty.
        /// </summary>
        public Faccia(FaceType TipoF_,
                      double[] asseZ_,
                      double[] asseX_,
                      double[] punto_,
                      double raggio1,
                      double value2)
        {

            Init();

            TipoF = TipoF_;
            ExtraData = "";
            if (TipoF == FaceType.SPHERICAL_SURFACE || TipoF == FaceType.CYLINDRICAL_SURFACE)
                ExtraData = "," + GM.DD(raggio1);
            if (TipoF == FaceType.CONICAL_SURFACE || TipoF == FaceType.TOROIDAL_SURFACE)
                ExtraData = "," + GM.DD(raggio1) + "," + GM.DD(value2);
            // Without punto_ no axes are set. asseZ_ is copied and normalized. asseX_ is copied as
            // given, or, when it is null, GM.AskPerpendicular receives Direction2 by reference.
            if (punto_ != null)
            {
                punto = (double[])punto_.Clone();
                Direction1 = (double[])asseZ_.Clone();
                double norma = Math.Sqrt(Math.Pow(Direction1[0], 2) + Math.Pow(Direction1[1], 2) + Math.Pow(Direction1[2], 2));
                for (int i = 0; i < 3; i++)
                    Direction1[i] /= norma;
                
                if (asseX_ == null)
                    GM.AskPerpendicular(Direction1, ref Direction2);
                else
                    Direction2 = (double[])asseX_.Clone();
            }
        }
        /// <summary>
        /// The same, with asseX_ null.
        /// </summary>
        public Faccia(FaceType TipoF_, double[] asseZ_, double[] punto_, double raggio1, double value2) : this(TipoF_, asseZ_, null, punto_, raggio1, value2) { }

        /// <summary>
        /// Builds a surface around a curve; BE_ is stored as given, not cloned. Unlike the radius
        /// form, the axes are set from asseZ_ even when punto_ is null, and ExtraData stays empty.
        /// </summary>
        public Faccia(FaceType TipoF_,
                      double[] asseZ_,
                      double[] asseX_,
                      double[] punto_,
                      Edge BE_)
        {

            Init();

            TipoF = TipoF_;
            BE = BE_;
            ExtraData = "";
            if (punto_ != null)
            {
                punto = (double[])punto_.Clone();
            }
            if (asseZ_ != null)
            {
                Direction1 = (double[])asseZ_.Clone();
                double norma = Math.Sqrt(Math.Pow(Direction1[0], 2) + Math.Pow(Direction1[1], 2) + Math.Pow(Direction1[2], 2));
                for (int i = 0; i < 3; i++)
                    Direction1[i] /= norma;

                if (asseX_ == null)
                    GM.AskPerpendicular(Direction1, ref Direction2);
                else
                    Direction2 = (double[])asseX_.Clone();
            }
        }


        /// <summary>
        /// useDeg matters only for a cone's angle in the branch below. TYPE_SURFACE must already
        /// name the surface line.
        /// </summary>
        public void LeggiDatiFaccia(string[] StepL, bool useDeg)
        {
            string TipoStr;
            string[] CampiAF;


            // The complex B-spline form is matched with spaces removed and parsed from the text
            // after its prefix, so the two degrees are fields 0 and 1, rather than 1 and 2 as in
            // the WITH_KNOTS branch.
            if (StepL[TYPE_SURFACE].Replace(" ", "").StartsWith("(BOUNDED_SURFACE()B_SPLINE_SURFACE"))
            {
                TipoF = FaceType.B_SPLINE_SURFACE;
                TipoStr = StepL[TYPE_SURFACE].Replace(" ", "").Substring("(BOUNDED_SURFACE()B_SPLINE_SURFACE".Length);
                CampiAF = GM.CampiFunzione(TipoStr);
                gradoU = GM.NumeroRiga(CampiAF[0]);
                gradoV = GM.NumeroRiga(CampiAF[1]);

                ExtraData = "";
                for (int i = 2; i < CampiAF.Length; i++)
                {
                    // A parenthesised field counts as grid rows only while nothing has yet gone to
                    // ExtraData, and each of its inner fields becomes one row of indexes. Every
                    // other field from index 2 on is appended to ExtraData with a leading comma.
                    if (CampiAF[i].StartsWith("(") && ExtraData.Length == 0)
                    {
                        string[] tmp;
                        string[] CampiAF2 = GM.CampiFunzione(CampiAF[i]);
                        for (int j = 0; j < CampiAF2.Length; j++)
                        {
                            List<int> T1 = new List<int>();
                            tmp = GM.CampiFunzione(CampiAF2[j]);
                            for (int k = 0; k < tmp.Length; k++)
                                T1.Add(GM.NumeroRiga(tmp[k]));
                            CARTESIAN_POINTS.Add(T1);
                        }
                    }
                    else
                        ExtraData += "," + CampiAF[i];
                }

                // Coordinates are then read for each index, so punti has the same rows and columns
                // as CARTESIAN_POINTS: a 4 by 3 grid of indexes yields 4 lists of 3 points.
                for (int i = 0; i < CARTESIAN_POINTS.Count; i++)
                {
                    punti.Add(new List<double[]>());
                    for (int j = 0; j < CARTESIAN_POINTS[i].Count; j++)
                    {
                        CampiAF = GM.CampiFunzione(StepL[CARTESIAN_POINTS[i][j]]);
                        string[] CampiAF2 = GM.CampiFunzione(CampiAF[1]);
                        punti[i].Add(GM.DoubleArray(CampiAF2));
                    }
                }
                return;
            }

            // The kind is the text before the first parenthesis, matched against the enum names 0
            // to 99. With no match TipoF stays (FaceType)99. Only NCONS shows the message, and
            // reading continues after it.
            TipoStr = StepL[TYPE_SURFACE].Substring(0, StepL[TYPE_SURFACE].IndexOf("(")).Trim();
            for (int i = 0; i < 100; i++)
            {
                TipoF = (FaceType)i;
                if (Convert.ToString(TipoF) == TipoStr) break;
            }
            if (TipoF == FaceType.NCONS)
            {
                System.Windows.Forms.MessageBox.Show("Face Type not Considered: " + StepL[TYPE_SURFACE]);
            }
            CampiAF = GM.CampiFunzione(StepL[TYPE_SURFACE]);
            switch (TipoF)
            {
                case FaceType.B_SPLINE_SURFACE_WITH_KNOTS:
                    {
                        // Fields 1 and 2 are the degrees, field 3 is the grid, and fields from 4
                        // on go to ExtraData.
                        gradoU = GM.NumeroRiga(CampiAF[1]);
                        gradoV = GM.NumeroRiga(CampiAF[2]);

                        ExtraData = "";
                        for (int i = 4; i < CampiAF.Length; i++)
                            ExtraData += "," + CampiAF[i];
                        string[] tmp = GM.CampiFunzione(CampiAF[3]);
                        for (int i = 0; i < tmp.Length; i++)
                        {
                            CARTESIAN_POINTS.Add(new List<int>());
                            string[] tmp2 = GM.CampiFunzione(tmp[i]);
                            for (int j = 0; j < tmp2.Length; j++)
                                CARTESIAN_POINTS[i].Add(GM.NumeroRiga(tmp2[j]));
                        }

                        for (int i = 0; i < CARTESIAN_POINTS.Count; i++)
                        {
                            punti.Add(new List<double[]>());
                            for (int j = 0; j < CARTESIAN_POINTS[i].Count; j++)
                            {
                                CampiAF = GM.CampiFunzione(StepL[CARTESIAN_POINTS[i][j]]);

                                string[] CampiAF2;
                                CampiAF2 = GM.CampiFunzione(CampiAF[1]);

                                punti[i].Add(GM.DoubleArray(CampiAF2));
                            }
                        }

                        break;
                    }
                case FaceType.SURFACE_OF_REVOLUTION:
                    {
                        // BE gets EDGE, not EDGE_CURVE, so LeggiDatiEdge reads the curve directly
                        // with no vertices. Field 2 is an axis whose point and direction are read,
                        // and Direction2 stays null.
                        BE = new Edge();
                        BE.EDGE = GM.NumeroRiga(CampiAF[1]);
                        AXIS1_PLACEMENT = GM.NumeroRiga(CampiAF[2]);
                        BE.LeggiDatiEdge(StepL);
                        CampiAF = GM.CampiFunzione(StepL[AXIS1_PLACEMENT]);
                        CARTESIAN_POINT = GM.NumeroRiga(CampiAF[1]);
                        DIRECTION1 = GM.NumeroRiga(CampiAF[2]);
                        CampiAF = GM.CampiFunzione(StepL[CARTESIAN_POINT]);
                        string[] CampiAF2 = GM.CampiFunzione(CampiAF[1]);
                        punto = GM.DoubleArray(CampiAF2);
                        CampiAF = GM.CampiFunzione(StepL[DIRECTION1]);
                        CampiAF2 = GM.CampiFunzione(CampiAF[1]);
                        Direction1 = GM.DoubleArray(CampiAF2);
                        break;
                    }
                case FaceType.SURFACE_OF_LINEAR_EXTRUSION:
                    {
                        // The swept curve is read the same way. Field 2 is a vector whose
                        // direction becomes Direction1; its magnitude is not read, and punto stays
                        // null.
                        BE = new Edge();
                        BE.EDGE = GM.NumeroRiga(CampiAF[1]);
                        BE.LeggiDatiEdge(StepL);
                        VECTOR = GM.NumeroRiga(CampiAF[2]);
                        CampiAF = GM.CampiFunzione(StepL[VECTOR]);
                        DIRECTION1 = GM.NumeroRiga(CampiAF[1]);
                        CampiAF = GM.CampiFunzione(StepL[DIRECTION1]);
                        string[] CampiAF2 = GM.CampiFunzione(CampiAF[1]);
                        Direction1 = GM.DoubleArray(CampiAF2);
                        break;
                    }
                default:
                    {
                        // Field 1 is the placement. A cylinder or sphere keeps field 2 as
                        // ExtraData, a cone or torus keeps fields 2 and 3, and other kinds leave
                        // ExtraData as it was.
                        AXIS2_PLACEMENT_3D = GM.NumeroRiga(CampiAF[1]);
                        if (TipoF == FaceType.CYLINDRICAL_SURFACE || TipoF == FaceType.SPHERICAL_SURFACE)
                            ExtraData = "," + CampiAF[2];

                        if (TipoF == FaceType.CONICAL_SURFACE || TipoF == FaceType.TOROIDAL_SURFACE)
                        {
                            // Without useDeg, a cone's field 3 (its angle) is turned from radians
                            // to degrees, e.g. 0.5235987756 to 30; a torus' field 3 is its minor
                            // radius, a length. A field that fails to parse is kept as written.
                            if (useDeg || TipoF == FaceType.TOROIDAL_SURFACE)
                            {
                                ExtraData = "," + CampiAF[2] + "," + CampiAF[3];
                            }
                            else
                            {
                                try
                                {
                                    CampiAF[3] = GM.DD(Convert.ToDouble(CampiAF[3], System.Globalization.CultureInfo.InvariantCulture) * 180 / Math.PI);
                                }
                                catch (Exception) { }
                                ExtraData = "," + CampiAF[2] + "," + CampiAF[3];
                            }
                        }
                        // The placement's fields 1 to 3 give the point, the axis Direction1 and
                        // the reference Direction2.
                        CampiAF = GM.CampiFunzione(StepL[AXIS2_PLACEMENT_3D]);
                        CARTESIAN_POINT = GM.NumeroRiga(CampiAF[1]);
                        DIRECTION1 = GM.NumeroRiga(CampiAF[2]);
                        DIRECTION2 = GM.NumeroRiga(CampiAF[3]);
                        CampiAF = GM.CampiFunzione(StepL[CARTESIAN_POINT]);
                        string[] CampiAF3 = GM.CampiFunzione(CampiAF[1]);
                        punto = GM.DoubleArray(CampiAF3);
                        CampiAF = GM.CampiFunzione(StepL[DIRECTION1]);
                        CampiAF3 = GM.CampiFunzione(CampiAF[1]);
                        Direction1 = GM.DoubleArray(CampiAF3);
                        CampiAF = GM.CampiFunzione(StepL[DIRECTION2]);
                        CampiAF3 = GM.CampiFunzione(CampiAF[1]);
                        Direction2 = GM.DoubleArray(CampiAF3);
                        break;
                    }
            }
        }


        /// <summary>
        /// Copies the kind, degrees, flags, text fields, point, both grids and directions.
        /// TYPE_SURFACE is kept so the copy matches the same key; the other line indexes stay zero,
        /// and DIRECTION2 is set to -1.
        /// </summary>
        public Faccia ClonaFaccia(List<Edge> FRomEL,List<Edge> ToEL)
        {
            Faccia Fo = new Faccia();

            Fo.TYPE_SURFACE = TYPE_SURFACE;

            Fo.TipoF = TipoF;

            Fo.gradoU = gradoU;
            Fo.gradoV = gradoV;
            Fo.rational = rational;
            Fo.isOffset = isOffset;
            Fo.offset = offset;
            if (ExtraData != null)
            {
                Fo.ExtraData = (string)ExtraData.Clone();
            }
            if (ExtraData2 != null)
            {
                Fo.ExtraData2 = (string)ExtraData2.Clone();
            }
            if (punto != null)
            {
                Fo.punto = (double[])punto.Clone();
            }
            // Each row gets its own list and each point its own array, so edits to the copy's
            // control points leave the source intact.
            List<double[]> templ = new List<double[]>();
            foreach (List<double[]> l1 in punti)
            {
                templ = new List<double[]>();
                foreach (double[] l2 in l1)
                {
                    templ.Add((double[])l2.Clone());
                }
                Fo.punti.Add(templ);
            }
            foreach(List<int> l1 in CARTESIAN_POINTS)
            {
                List<int> templ2= new List<int>();
                Fo.CARTESIAN_POINTS.Add(templ2);
                foreach (int k in l1)
                {
                    templ2.Add(k);
                }
            }

            if (Direction1 != null)
            {
                Fo.Direction1 = (double[])Direction1.Clone();
            }
            if (Direction2 != null)
            {
                Fo.Direction2 = (double[])Direction2.Clone();
            }
            Fo.DIRECTION2 = -1;
            // BE goes through ClonaEdge with checkinList, so a curve already mapped in FRomEL
            // resolves to its copy in ToEL.
            if (BE != null)
            {
                Fo.BE = BE.ClonaEdge(FRomEL,ToEL,true);
            }
            return Fo;
        }
    }
}
