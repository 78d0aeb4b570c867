/*
 * Static helpers append diagnostic text to one log file in the temp folder and swallow most
 * failures, so logging does not stop the caller. Each call opens, appends to and closes the file
 * through File.AppendAllText; del_log deletes it.
 */
using System;
using System.Diagnostics;

namespace MileLin
{
    public static class Macro
    {
        // log file path
        public static string LOG_FILE = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "MELNOTORLog.txt");

        /// <summary>
        /// A missing file does nothing, and delete errors such as a locked file are ignored.
        /// </summary>
        public static void del_log()
        {
            if (System.IO.File.Exists(LOG_FILE))
            {
                try { System.IO.File.Delete(LOG_FILE); }
                catch (Exception) { }
            }
        }

        // file log

        public static void g_f_l_f()
        {
            try
            {
                // Frame 1 is the caller, so the file and line logged are those of the call to
                // g_f_l_f. Both come back null or 0 when no debug symbols are present.
                string f = new StackTrace(true).GetFrame(1).GetFileName(); // caller's file name
                int l = new StackTrace(true).GetFrame(1).GetFileLineNumber(); // line number

                // One tab-separated line per call, e.g. "Foo.cs\t42"; other exception types than
                // the two caught here propagate.
                System.IO.File.AppendAllText(LOG_FILE, f + "\t" + l + Environment.NewLine);
            }
            catch (UnauthorizedAccessException) { }
            catch (System.IO.IOException) { }
        }

        // file log
        public static void g_f_f(string text, double[] X)
        {
            try
            {
                // Values follow the label, each followed by three spaces, e.g. "P" with {1, 2.5}
                // writes "P   1   2.5   "; ToString uses the current culture, so 2.5 may appear as
                // "2,5".
                string str = text + "   ";
                for (int i = 0; i < X.Length; i++)
                {
                    str = str + X[i].ToString() + "   ";
                }
                System.IO.File.AppendAllText(LOG_FILE, str + "\r\n");
            }
            catch (Exception) { }
        }

        // file log
        public static void g_f_f(double[] X)
        {
            try
            {
                // An empty array writes just a blank line.
                string str = "";
                for (int i = 0; i < X.Length; i++)
                {
                    str = str + X[i].ToString() + "   ";
                }
                System.IO.File.AppendAllText(LOG_FILE, str + "\r\n");
            }
            catch (Exception) { }
        }
        // file log
        public static void g_f_f(float[] X)
        {
            try
            {
                string str = "";
                for (int i = 0; i < X.Length; i++)
                {
                    str = str + X[i].ToString() + "   ";
                }
                System.IO.File.AppendAllText(LOG_FILE, str + "\r\n");
            }
            catch (Exception) { }
        }
        // file log
        public static void g_f_mat(double[] X)
        {
            try
            {
                string str = "";
                // Prints a 4x4 matrix stored row-major, element (i,j) at i*4+j; fewer than 16
                // values throw while the string is built, so nothing is written.
                for (int i = 0; i < 4; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        str = str + X[i * 4 + j].ToString() + "   ";
                    }
                    str += "\r\n";
                }
                System.IO.File.AppendAllText(LOG_FILE, str);
            }
            catch (Exception) { }
        }

        // file log
        public static void g_f_f(int[] X)
        {
            try
            {
                Type type_obj = X.GetType();
                // Only the first three elements are written; a shorter array throws before writing
                // and is ignored.
                System.IO.File.AppendAllText(LOG_FILE, X[0].ToString() + "  " + X[1].ToString() + "  " + X[2].ToString() + "\r\n");
            }
            catch (Exception) { }
        }

        // file log
        public static void g_f_f(Object X)
        {
            try
            {
                Type type_obj = X.GetType();
                // Writes "TypeName=-value-", e.g. 5 gives "Int32=-5-" and a string gives
                // "String=-text-"; a null X throws at GetType and nothing is written.
                System.IO.File.AppendAllText(LOG_FILE, type_obj.Name + "=-" + Convert.ToString(X) + "-" + Environment.NewLine);
            }
            catch (Exception) { }
        }

        // file log
        public static void g_f_eve_f(Object X)
        {
            try
            {
                Type type_obj = X.GetType();
                // Same format with the current time of day appended after the closing dash.
                System.IO.File.AppendAllText(LOG_FILE, type_obj.Name + "=-" + Convert.ToString(X) + "-" + DateTime.Now.TimeOfDay.ToString() + Environment.NewLine);
            }
            catch (Exception) { }
        }
    }
}
