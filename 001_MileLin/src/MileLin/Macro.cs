/*
 * Static helpers that write diagnostic text to one log file in the user's temp folder, whose path
 * all of them share through LOG_FILE. del_log removes that file, and each of the other methods
 * builds a line of text and appends it, so the file grows across calls until it is deleted again.
 * Most writers catch every exception, so a logging failure does not reach the caller; g_f_l_f
 * catches only access and I/O errors.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace MileLin
{
    /// <summary>
    /// SVILUPPO
    /// Macro
    /// </summary>
    public static class Macro
    {
        /// <summary>
        /// Costanti
        /// </summary>
        public static string LOG_FILE = Path.Combine(Path.GetTempPath(), "MELNOTORLog.txt");

        /// <summary>
        /// del_log.
        /// </summary>
        public static void del_log()
        {
            // A delete that fails, for example because the file is held open, is ignored, and the
            // old log then stays in place.
            if (File.Exists(LOG_FILE))
            {
                try
                {
                   File.Delete(LOG_FILE);

                }
                catch (Exception)
                {

                }

            }
        }

        /// <summary>
        /// g_f_l_f.
        /// </summary>
        public static void g_f_l_f()
        {
            try
            {
                // Frame 1 is the method that called g_f_l_f, so the call site is logged. File name
                // and line are filled in only when debug symbols are available; otherwise they are
                // null and 0.
                string path_d = new System.Diagnostics.StackTrace(true).GetFrame(1).GetFileName();
                int line = new System.Diagnostics.StackTrace(true).GetFrame(1).GetFileLineNumber();

                // Each entry is the path, a tab, then the line number.
                File.AppendAllText(LOG_FILE, path_d + "\t" + line + Environment.NewLine);
            }
            catch (UnauthorizedAccessException)
            {

            }
            catch (IOException)
            {

            }
        }
        /// <summary>
        /// g_f_f.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="X"></param>
        public static void g_f_f(string text, double[] X)
        {
            try
            {
                // For text "X" and {1.5, 2} the line is "X   1.5   2   " followed by CRLF. Values
                // use the current culture, so the decimal separator can be a comma.
                string s = text + "   ";
                for (int i = 0; i < X.Length; i++)
                {
                    s += X[i].ToString() + "   ";

                }
                File.AppendAllText(LOG_FILE, s + "\r\n");
            }
            catch (Exception)
            {


            }
        }
        /// <summary>
        /// g_f_f.
        /// </summary>
        /// <param name="X"></param>
        public static void g_f_f(double[] X)
        {
            try
            {
                string s = "";
                // An empty array writes only a line break.
                for (int i = 0; i < X.Length; i++)
                {
                    s += X[i].ToString() + "   ";

                }
                File.AppendAllText(LOG_FILE, s + "\r\n");
            }
            catch (Exception)
            {


            }

        }

        /// <summary>
        /// g_f_f.
        /// </summary>
        /// <param name="X"></param>
        public static void g_f_f(float[] X)
        {
            try
            {
                string s = "";
                for (int i = 0; i < X.Length; i++)
                {
                    s += X[i].ToString() + "   ";

                }
                File.AppendAllText(LOG_FILE, s + "\r\n");
            }
            catch (Exception)
            {


            }

        }
        /// <summary>
        /// g_f_mat.
        /// </summary>
        /// <param name="X"></param>
        public static void g_f_mat(double[] X)
        {
            try
            {
                string s = "";
                // The first 16 values are read as a 4x4 matrix in row-major order; row 1, column 2
                // is X[1*4+2] = X[6]. With fewer than 16 values the loop throws before the append,
                // so nothing is written.
                for (int i = 0; i < 4; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        s += X[i * 4 + j].ToString() + "   ";
                    }
                    s += "\r\n";
                }
                File.AppendAllText(LOG_FILE, s);
            }
            catch (Exception)
            {


            }

        }
        /// <summary>
        /// g_f_f.
        /// </summary>
        /// <param name="X"></param>
        public static void g_f_f(int[] X)
        {
            try
            {
                Type tipo = X.GetType();
                // Only the first three elements are written. With fewer than three, the indexing
                // throws and nothing is logged.
                File.AppendAllText(LOG_FILE, X[0].ToString() + "  " + X[1].ToString() + "  " + X[2].ToString() + "\r\n");
            }
            catch (Exception)
            {


            }
        }
        /// <summary>
        /// g_f_f.
        /// </summary>
        /// <param name="X"></param>
        public static void g_f_f(object X)
        {
            try
            {
                Type tipo = X.GetType();
                // An int 5 is logged as "Int32=-5-". A null X throws at GetType and is swallowed,
                // so no entry is written.
                File.AppendAllText(LOG_FILE, tipo.Name + "=-" + Convert.ToString(X) + "-" + Environment.NewLine);
            }
            catch (Exception)
            {


            }
        }
        /// <summary>
        /// g_f_eve_f.
        /// </summary>
        /// <param name="X"></param>
        public static void g_f_eve_f(object X)
        {
            try
            {
                Type tipo = X.GetType();
                // The time of day follows the closing dash with no separator.
                File.AppendAllText(LOG_FILE, tipo.Name + "=-" + Convert.ToString(X) + "-" + DateTime.Now.TimeOfDay.ToString() + Environment.NewLine);
            }
            catch (Exception)
            {


            }
        }

    }
}
