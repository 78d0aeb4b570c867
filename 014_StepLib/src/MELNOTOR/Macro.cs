/*
 * Appends debug lines to one text file in the TEMP folder and can delete it. g_f_l_f logs the
 * calling method's source file and line, g_f_f logs an object's type name and text value, and
 * g_f_eve_f also adds the time of day. Write failures are caught, so logging does not interrupt
 * the caller.
 */
using System;
using System.IO;
using System.Diagnostics;
namespace MELNOTOR {
   public static class Macro {
        #region campi
        /// <summary>
        /// Every writer appends to this path, so the file keeps growing across calls until del_log
        /// removes it.
        /// </summary>
        public static string LOG_FILE = Path.Combine(
            Environment.GetEnvironmentVariable("TEMP"), "blyexportlog.txt");
        #endregion

        #region metodi
        public static void del_log() {
            if (File.Exists(LOG_FILE)) {
                File.Delete(LOG_FILE);
            }
        }
                                       
        //--g_f_l_f[]-------------------------------------
        //---di debug il nome del file con il numere di riga ----

        public static void g_f_l_f() {
            try {
                StackTrace st = new StackTrace(true);
                // Frame 0 is g_f_l_f itself, so frame 1 is its caller; the file name and line come
                // only when debug symbols are available, otherwise they are null and 0.
                StackFrame sf = st.GetFrame(1);
                string f_nam = sf.GetFileName();
                int l_nr = sf.GetFileLineNumber();

                File.AppendAllText(Macro.LOG_FILE,
                                f_nam + "\t" + l_nr + Environment.NewLine);
            }catch(UnauthorizedAccessException) { }
             catch(System.IO.IOException) { }
        }

        //--g_f_f-----------------------------------------
        public static void g_f_f(Object X)
        {
            try
            {
                // A null X throws here and the catch discards it, so nothing is written.
                Type t = X.GetType();
                File.AppendAllText(Macro.LOG_FILE,
                t.Name + "=-" + Convert.ToString(X) + "-" + Environment.NewLine);
            }
            catch (Exception) { }
            
        }

        public static void g_f_eve_f(Object X) {
            try {
                Type t = X.GetType();
                File.AppendAllText(Macro.LOG_FILE,
                t.Name + "=-" + Convert.ToString(X) + "-" +
                DateTime.Now.TimeOfDay.ToString() + Environment.NewLine);
            } catch (Exception) { }

        }
        #endregion
    }
}
