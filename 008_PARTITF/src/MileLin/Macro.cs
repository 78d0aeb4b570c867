/*
 * Appends plain-text diagnostics to one log file, and del_log removes that file. Each g_f_ method
 * formats its argument into a line: a caller's file and line, number arrays, a 4x4 matrix, or any
 * object with its type name. Write failures are swallowed, fully or, in g_f_l_f, for access and
 * I/O errors.
 */
using System;
using System.IO;
using System.Diagnostics;

namespace MileLin
{
    public static class Macro
    {
        // The log file is created in the TEMP folder.
       public static string LOG_FILE = Path.Combine(Path.GetTempPath(), "MELNOTORLog.txt");


        public static void del_log()
        {
            // A failed delete, such as a locked file, is ignored, and the old log stays.
            if (System.IO.File.Exists(LOG_FILE))
            {
                try
                {
                    System.IO.File.Delete(LOG_FILE);
                }
                catch (System.Exception)
                {

                }
            }
        }
        /// <summary>
        /// Frame 1 is the caller, so it logs the caller's file and line; file data appears only
        /// when debug symbols are present.
        /// </summary>
        public static void g_f_l_f()
        {
            // Only access and I/O errors are caught; any other exception from the stack walk
            // reaches the caller.
            try
            {
                StackTrace myStackTrace = new StackTrace(true);
                string l_com_f = myStackTrace.GetFrame(1).GetFileName();
                Int32 line_no = myStackTrace.GetFrame(1).GetFileLineNumber();
                System.IO.File.AppendAllText(LOG_FILE, l_com_f + "\t" + line_no + System.Environment.NewLine);
            }
            catch (System.UnauthorizedAccessException)
            {
            }
            catch (System.IO.IOException)
            {
            }
        }

        /// <summary>
        /// Writes the text, then each value followed by three spaces, ending with CRLF; a null X
        /// throws, and the line is dropped silently.
        /// </summary>
        public static void g_f_f(string text, double[] X)
        {
            try
            {
                string a = text + "   ";
                for (Int32 i = 0; i < X.Length; i++)
                {
                    a = a + X[i] + "   ";

                }
                System.IO.File.AppendAllText(LOG_FILE, a + "\r\n");
            }
            catch (System.Exception)
            {
            }
        }

        public static void g_f_f(double[] X)
        {
            try
            {
                string a = "";
                for (Int32 i = 0; i < X.Length; i++)
                {
                    a = a + X[i] + "   ";

                }
                System.IO.File.AppendAllText(LOG_FILE, a + "\r\n");
            }
            catch (System.Exception)
            {
            }
        }
        public static void g_f_f(float[] X)
        {
            try
            {
                string a = "";

                for (Int32 i = 0; i < X.Length; i++)
                {
                    a = a + X[i] + "   ";
                }
                System.IO.File.AppendAllText(LOG_FILE, a + "\r\n");
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Writes 16 values as four lines of four, in index order 0-3, 4-7 and so on; fewer than 16
        /// values throw before anything is written.
        /// </summary>
        public static void g_f_mat(double[] X)
        {
            try
            {
                string a = "";

                // Points
                for (Int32 j = 0; j < 4; j++)
                {
                    // Each Point- x,y,z ,w                    
                    for (Int32 i = 0; i < 4; i++)
                    {
                        a = a + X[(j * 4) + i] + "   ";
                    }
                    a = a + "\r\n";
                }
                System.IO.File.AppendAllText(LOG_FILE, a);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Writes only the first three elements; a shorter array throws, and nothing is logged.
        /// </summary>
        public static void g_f_f(Int32[] X)
        {
            try
            {

                Type t;
                t = X.GetType();
                System.IO.File.AppendAllText(LOG_FILE, X[0] + "  " + X[1] + "  " + X[2] + "\r\n");
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Also receives every single-string call, such as CatiaUtility's error messages, which are
        /// logged as String=-text-. A null X throws at GetType, so nothing is written.
        /// </summary>
        public static void g_f_f(object X)
        {
            try
            {
                Type t;
                t = X.GetType();
                System.IO.File.AppendAllText(LOG_FILE, t.Name + "=-" + Convert.ToString(X) + "-" + System.Environment.NewLine);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Same as the object overload, with the current time of day appended after the value.
        /// </summary>
        public static void g_f_eve_f(object X)
        {
            try
            {
                Type t;
                t = X.GetType();
                System.IO.File.AppendAllText(LOG_FILE, t.Name + "=-" + Convert.ToString(X) + "-" + DateTime.Now.TimeOfDay + System.Environment.NewLine);
            }
            catch (System.Exception)
            {
            }
        }

    }
}
