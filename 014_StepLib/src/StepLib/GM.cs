/*
 * Holds geometry and text helpers for STEP data. Transforms are 16-element arrays read row by row:
 * rows one to three hold the X, Y and Z axes and the fourth holds the origin, so points are
 * multiplied as row vectors. GetMat builds such an array from an origin and two axes using Cross,
 * TransformPoint and TransformVector apply it, and MultMatrix composes two. CampiFunzione splits
 * an entity's argument text, NumeroRiga and DoubleArray convert the fields, and DD writes a double
 * in real-number form.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace StepLib
{
    public static class GM
    {
        /// <summary>
        /// Checks whether the point (deltaX + nfx·50, deltaY + nfy·50) lies within radius R − 22 of
        /// (R, R) by comparing squared distances; a point exactly on the circle counts as inside.
        /// Example: R=100, both deltas 0 and nfx=nfy=1 give (50, 50), squared distance 5000 ≤ 78² =
        /// 6084, so the result is true.
        /// </summary>
        public static bool IsInTable(double R, double deltaX, double deltaY, int nfx, int nfy)
        {
            double axisX = 10;
            double axisY = 50;
            double offset = 12;

            double pross_x = deltaX + nfx * axisY;
            double pross_y = deltaY + nfy * axisY;
            if (Math.Pow(pross_x - R, 2) + Math.Pow(pross_y - R, 2) > Math.Pow(R - offset - axisX, 2))
            {
                return false;
            }
            else
            {
                return true;
            }

        }



        /// <summary>
        /// Writes the cross product u × v into w. w must be a different array from u and v, because
        /// w[0] is stored before the later lines read u and v.
        /// </summary>
        public static void Cross(double[] u, double[] v, double[] w)
        {
            w[0] = u[1] * v[2] - u[2] * v[1];
            w[1] = u[2] * v[0] - u[0] * v[2];
            w[2] = u[0] * v[1] - u[1] * v[0];
        }


        public static double[] GetMat(double[] punto, double[] asseZ, double[] asseX)
        {
            // Y = Z × X, which completes a right-handed X, Y, Z frame when the given axes are
            // perpendicular; nothing is normalized, so input lengths carry into the matrix.
            double[] asseY = new double[3];

            //calcolo order asseY
            Cross(asseZ, asseX, asseY);

            double[] mat ={1, 0, 0, 0,
                           0, 1, 0, 0,
                           0, 0, 1, 0,
                           punto[0], punto[1], punto[2], 1
                          };
            // Overwrites the first three rows with the axes and keeps the last row as the origin,
            // with 1 in the final slot.
            for (int i = 0; i < 3; i++)
            {
                mat[i] = asseX[i];
                mat[i + 4] = asseY[i];
                mat[i + 8] = asseZ[i];
            }
            return mat;
        }


        /// <summary>
        /// Replaces perp with a new vector whose dot product with asse is zero, made by pairing two
        /// components with a sign swap. Example: (1, 2, 3) gives (2, -1, 0), since 2 − 2 = 0. The
        /// result is not normalized, and a zero axis gives a zero vector.
        /// </summary>
        public static void AskPerpendicular(double[] asse, ref double[] perp)
        {
            perp = new double[3];

            if (asse[0] == 0)
            {
                perp[1] = asse[2];
                perp[2] = -asse[1];
                return;
            }

            if (asse[1] == 0)
            {
                perp[0] = asse[2];
                perp[2] = -asse[0];
                return;
            }

            if (asse[2] == 0)
            {
                perp[0] = asse[1];
                perp[1] = -asse[0];
                return;
            }

            perp[0] = asse[1];
            perp[1] = -asse[0];

            // With perp[0] and perp[1] set as above, this numerator is −a1·a0 + a0·a1, so perp[2]
            // comes out 0 for finite inputs.
            perp[2] = (-perp[0] * asse[0] - perp[1] * asse[1]) / asse[2];

        }



        /// <summary>
        /// Maps a local point into the frame of Matrix as orig[0]·X + orig[1]·Y + orig[2]·Z +
        /// origin. The sum is built in pp first, so transform may be the same array as orig.
        /// Example: origin (1, 2, 3) with unit axes maps (0, 0, 0) to (1, 2, 3).
        /// </summary>
        public static double[] TransformPoint(double[] orig, double[] Matrix, double[] transform)
        {
            double[] pp = new double[3];
            for (int i = 0; i < 3; i++)
            {
                pp[i] = orig[0] * Matrix[0 + i] + orig[1] * Matrix[0 + i + 4] + orig[2] * Matrix[0 + i + 8] + Matrix[12 + i];
            }
            for (int i = 0; i < 3; i++)
                transform[i] = pp[i];
            return transform;
        }

        /// <summary>
        /// Works like TransformPoint without the origin row, so directions are rotated and scaled
        /// but never shifted.
        /// </summary>
        public static double[] TransformVector(double[] orig, double[] Matrix, double[] transform)
        {
            double[] pp = new double[3];
            for (int i = 0; i < 3; i++)
            {
                pp[i] = orig[0] * Matrix[0 + i] + orig[1] * Matrix[0 + i + 4] + orig[2] * Matrix[0 + i + 8];
            }
            for (int i = 0; i < 3; i++)
                transform[i] = pp[i];
            return transform;
        }

        /// <summary>
        /// Computes MatOut = Mat1 × Mat2 in the row-by-row layout; with row vectors this applies
        /// Mat1 first, then Mat2. MatOut is written while the inputs are still being read, so it
        /// must be a third array.
        /// </summary>
        public static void MultMatrix(double[] Mat1, double[] Mat2, double[] MatOut)
        {
            for (int j = 0; j < 4; j++)
                for (int i = 0; i < 4; i++)
                    MatOut[j * 4 + i] =
                            Mat1[j * 4] * Mat2[i] +
                            Mat1[j * 4 + 1] * Mat2[i + 4] +
                            Mat1[j * 4 + 2] * Mat2[i + 8] +
                            Mat1[j * 4 + 3] * Mat2[i + 12];

        }


        /// <summary>
        /// Shifts point in place by the first three entries of Delta.
        /// </summary>
        public static void AddDelta(double[] point, double[] Delta)
        {
            for (int i = 0; i < 3; i++)
            {
                point[i] += Delta[i];
            }
        }
        /// <summary>
        /// ritorna un array con gli argomenti separati da una virgola
        /// la stringa deve avere il formato nomefunzione(ARG1,ARG2,...,ARGn)
        /// </summary>
        public static string[] CampiFunzione(string StepL)
        {
            string St;
            int j, k;
            bool quote;
            List<string> sub = new List<string>();
            // Keeps only the text between the first '(' and the last ')'; when there is no ')',
            // the next Substring throws.
            St = StepL.Substring(StepL.IndexOf("(")+1);
            St = St.Substring(0, St.LastIndexOf(")"));
            j = 0;
            k = 0;
            quote = false;
            int i = St.Length;
            // Splits on commas that are outside quotes and at bracket depth 0, so nested lists
            // stay whole. Example: F('a,b',(1,2),#5) gives a,b then (1,2) then #5.
            for (i = 0; i < St.Length; i++)
            {
                if (St[i] == '\'')
                    quote = !quote;
                else if (St[i] == '(')
                    k++;
                else if (St[i] == ')')
                    k--;
                else if (!quote && k == 0 && St[i] == ',')
                {
                    sub.Add(St.Substring(j, i - j)
                       .Trim(new char[] { '\'' }).Trim());
                    j = i + 1; // j riparte dalla fine della virgola
                }

            }

            // The last field has only its whitespace trimmed, not its quotes; F() yields one empty
            // field.
            sub.Add(St.Substring(j, St.Length - j).Trim());
            return sub.ToArray();
        }


        public static int NumeroRiga(string campo)
        {
            // Any field containing '$' returns -1; '#12' returns 12, and any other text that is
            // not a number throws.
            if (campo.Contains("$"))
                return -1;
            return Convert.ToInt32(campo.Replace("#", ""));
        }

        public static double[] DoubleArray(string[] campi)
        {
            List<double> temp= new List<double>();
            for (int i = 0; i < campi.Length; i++)
            {
                // Invariant culture reads '.' as the decimal point whatever the machine's locale;
                // a field such as '$' throws.
                temp.Add(Convert.ToDouble(campi[i], CultureInfo.InvariantCulture));
            }
            return temp.ToArray();
        }


        public static string DD(double d)
        {
            string st = d.ToString(CultureInfo.InvariantCulture);
            // A dot is added so a whole number is still written as a real. Example: 5 gives "5.",
            // 1E-05 gives "1.E-05".
            if (!st.Contains("."))
                return st.Contains("E") ? st.Replace("E", ".E") : st + ".";
            // Text that already has a dot, such as 2.5 or 1.5E-05, is returned as is.
            return st;

        }
    }
}
