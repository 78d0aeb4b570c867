/*
 * Writes diagnostic text to MELNOTORLog.txt in the user's temp folder. Each writer builds one text
 * block and appends it with File.AppendAllText, so the file keeps growing across runs until
 * del_log removes it. Every writer except g_f_l_f swallows all exceptions. g_f_l_f catches only IO
 * and access errors.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace MileLin
{
    public static class Macro
    {
        public static string LOG_FILE = Path.Combine(Path.GetTempPath(), "MELNOTORLog.txt");

        /// <summary>
        /// A failed delete, for example while the file is open elsewhere, is ignored.
        /// </summary>
        public static void del_log()
        {
            if (File.Exists(LOG_FILE))
            {
                try
                {
                    File.Delete(LOG_FILE);
                }
                catch (Exception e)
                {
                }
            }
        }

        /// <summary>
        /// Skipping one frame makes frame 0 the caller, so the caller's file and line are logged.
        /// Without debug symbols the file name is null and the line is 0.
        /// </summary>
        public static void g_f_l_f()
        {
            try
            {
                StackTrace sy = new StackTrace(1, true);
                String s1 = sy.GetFrame(0).GetFileName();
                int i1 = sy.GetFrame(0).GetFileLineNumber();
                File.AppendAllText(LOG_FILE, s1 + "\t" + i1 + System.Environment.NewLine);
            }
            catch (UnauthorizedAccessException)
            {
            }
            catch (IOException)
            {
            }
        }

        /// <summary>
        /// Example: text "P" with {1.5, 2} appends "P   1.5   2   " and CRLF; numbers use the
        /// current culture's format.
        /// </summary>
        public static void g_f_f(string text, Double[] X)
        {
            try
            {
                String text2 = text + "   ";
                for (int i = 0; i < X.Length; i++)
                {
                    text2 = text2 + X[i].ToString() + "   ";
                }
                File.AppendAllText(LOG_FILE, text2 + "\r\n");
            }
            catch (Exception e)
            {
            }
        }
        public static void g_f_f(Double[] X)
        {
            try
            {
                String text2 = "";
                for (int i = 0; i < X.Length; i++)
                {
                    text2 = text2 + X[i].ToString() + "   ";
                }
                File.AppendAllText(LOG_FILE, text2 + "\r\n");
            }
            catch (Exception e)
            {
            }
        }

        public static void g_f_f(float[] X)
        {
            try
            {
                String text2 = "";
                for (int i = 0; i < X.Length; i++)
                {
                    text2 = text2 + X[i].ToString() + "   ";
                }
                File.AppendAllText(LOG_FILE, text2 + "\r\n");
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Writes 16 values as four rows of four in row-major order (X[i*4+j]). A shorter array
        /// throws before anything is written, so no partial matrix appears.
        /// </summary>
        public static void g_f_mat(Double[] X)
        {
            try
            {
                String text2 = "";

                for (int i = 0; i < 4; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        text2 = text2 + X[i * 4 + j].ToString() + "   ";
                    }
                    text2 = text2 + "\r\n";
                }
                File.AppendAllText(LOG_FILE, text2);
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// Logs only the first three elements; an array with fewer throws, and nothing is written.
        /// </summary>
        public static void g_f_f(int[] X)
        {
            try
            {
                X.GetType();
                File.AppendAllText(LOG_FILE, X[0].ToString() + "  " + X[1].ToString() + "  " + X[2].ToString() + "\r\n");
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// Example: g_f_f(42) appends "Int32=-42-", and a string argument appends "String=-text-".
        /// A null X throws on GetType and nothing is written.
        /// </summary>
        public static void g_f_f(object X)
        {
            try
            {
                Type t = X.GetType();
                File.AppendAllText(LOG_FILE, t.Name + "=-" + Convert.ToString(X) + "-" + System.Environment.NewLine);
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Same format as g_f_f(object), with the time of day added after the closing dash.
        /// </summary>
        public static void g_f_eve_f(object X)
        {
            try
            {
                Type t = X.GetType();
                File.AppendAllText(LOG_FILE, t.Name + "=-" + Convert.ToString(X) + "-" + DateTime.Now.TimeOfDay.ToString() + System.Environment.NewLine);
            }
            catch (Exception e)
            {
            }
        }
    }
}
