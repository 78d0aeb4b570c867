/*
 * Appends diagnostic records to a single log file in the user's temp folder and can delete it.
 * Each method builds one text record: the caller's file and line, a row of numbers, a 4x4 matrix,
 * three ints, or an object's type name and string value with or without the time of day. Each call
 * opens, appends and closes the file, so records from separate calls accumulate until del_log
 * runs. Failures are swallowed: g_f_l_f catches only access and I/O errors, and the other writers
 * catch every exception.
 */
namespace MileLin {
    public static class Macro
    {
        /// <summary>
        /// The path is computed once, when the class is first used, and is not readonly, so any
        /// caller can point later writes elsewhere.
        /// </summary>
        public static string LOG_FILE = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "MELNOTORLog.txt");
        public static void del_log()
        {
            if (System.IO.File.Exists(LOG_FILE))
            {
                try
                {
                    // A failed delete, for example while another process holds the file, is
                    // ignored, and new records are then appended after the old ones.
                    System.IO.File.Delete(LOG_FILE);
                }
                catch (System.Exception)
                {
                }
            }
        }
        public static void g_f_l_f()
        {
            try
            {
                // Frame 1 is the caller, so the file and line recorded are those of the call;
                // both are empty or zero when no debug symbols are present.
                var file_name_with_path = (new System.Diagnostics.StackTrace(true)).GetFrame(1).GetFileName();
                // A second trace is built here, but both traces are taken from the same statement,
                // so frame 1 is the same caller in each.
                var line_number = (new System.Diagnostics.StackTrace(true)).GetFrame(1).GetFileLineNumber();
                System.IO.File.AppendAllText(LOG_FILE, file_name_with_path + "\t" + line_number + System.Environment.NewLine);

            }
            catch (System.UnauthorizedAccessException)
            {
            }
            catch (System.IO.IOException)
            {
            }
        }
        public static void g_f_f(string text, double[] X)
        {
            try
            {
                // Values are separated by three spaces and keep a trailing separator, so text "a"
                // with X {1, 2.5} gives "a   1   2.5   ". ToString uses the current culture, so
                // the decimal mark may be a comma.
                string ggg = text + "   ";
                for (int i = 0; i < X.Length; i++)
                    ggg += X[i].ToString() + "   ";
                // A null X throws at X.Length, and the catch drops the record without writing
                // anything.
                System.IO.File.AppendAllText(LOG_FILE, ggg + "\r\n");
            }
            catch (System.Exception)
            {

            }
        }

        public static void g_f_f(double[] X)
        {
            try
            {
                string ggg = "";
                for (int i = 0; i < X.Length; i++)
                    ggg += X[i].ToString() + "   ";
                System.IO.File.AppendAllText(LOG_FILE, ggg + "\r\n");
            }
            catch (System.Exception)
            {
            }
        }

        public static void g_f_f(float[] X)
        {
            try
            {
                string ggg = "";
                for (int i = 0; i < X.Length; i++)
                    ggg += X[i].ToString() + "   ";
                System.IO.File.AppendAllText(LOG_FILE, ggg + "\r\n");
            }
            catch (System.Exception)
            {
            }
        }

        public static void g_f_mat(double[] X)
        {
            try
            {
                string ggg = "";
                // X is read as row-major with at least 16 elements. A shorter array throws before
                // the append, so no partial matrix is written.
                for (int i = 0; i < 4; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        ggg += X[i * 4 + j].ToString() + "   ";
                    }
                    ggg += "\r\n";
                }
                System.IO.File.AppendAllText(LOG_FILE, ggg);
            }
            catch (System.Exception)
            {
            }

        }

        public static void g_f_f(int[] X)
        {
            try
            {
                var t = X.GetType();
                // Only the first three elements are written. An array with fewer than three
                // throws, and nothing is logged.
                System.IO.File.AppendAllText(LOG_FILE, X[0] + "  " + X[1] + "  " + X[2] + "\r\n");
            }
            catch (System.Exception)
            {
            }
        }
        
        public static void g_f_f(object X)
        {
            try
            {
                var t = X.GetType();
                // A string "A=1" is recorded as "String=-A=1-". A null X throws at GetType, so
                // nothing is written.
                System.IO.File.AppendAllText(LOG_FILE, t.Name + "=-" + System.Convert.ToString(X) + "-" + System.Environment.NewLine);
            }
            catch (System.Exception)
            {
            }
        }
        
        public static void g_f_eve_f(object X)
        {
            try
            {
                var t = X.GetType();
                // The time of day follows the closing dash with no separator, for example
                // "Int32=-5-14:03:07.1234567".
                System.IO.File.AppendAllText(LOG_FILE, t.Name + "=-" + System.Convert.ToString(X) + "-" + System.DateTime.Now.TimeOfDay + System.Environment.NewLine);
            }
            catch (System.Exception)
            {
            }
        }

    }
}
