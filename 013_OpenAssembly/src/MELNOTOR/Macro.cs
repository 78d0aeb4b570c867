/*
 * Appends diagnostic lines to a text log file. Every write swallows its errors, so logging never
 * interrupts the caller. For example, LogValue(3) appends "Int32=-3-".
 */
namespace OpenAssembly.MELNOTOR
{

    using System;
    using System.Diagnostics;
    using System.IO;

    /// <summary>
    /// Макрос
    /// </summary>
    public static class Macro
    {
        /// <summary>
        /// Setting the field directly bypasses the property, but a null value still falls back to
        /// the default on the next read.
        /// </summary>
        public static string LOG_FILE_;

        public static string LOG_FILE
        {
            get
            {
                // When unset, defaults to MELNOTORLog.txt in the user's temp folder.
                if (LOG_FILE_ == null)
                {
                    LOG_FILE_ = Path.Combine(Path.GetTempPath(), "MELNOTORLog.txt");
                }
                return LOG_FILE_;
            }
            set { LOG_FILE_ = value; }
        }

        public static void del_log()
        {
            if (File.Exists(LOG_FILE))
                File.Delete(LOG_FILE);
        }
        public static void LogCallerLocation()
        {
            try
            {
                var trace = new StackTrace(true);

                // Frame 0 is this method itself and frame 1 is its caller; file and line are
                // available only when debug symbols are present.
                var frame = trace.GetFrame(1);

                var fileName = frame.GetFileName();
                var fileLineNumber = frame.GetFileLineNumber();

                // Appends the caller's file and line separated by a tab.
                File.AppendAllText(LOG_FILE, fileName + "\t" + fileLineNumber + Environment.NewLine);
            }
            catch (System.UnauthorizedAccessException)
            {

            }
            catch (System.IO.IOException)
            {

            }
                
        }

        public static void LogValue(object X)
        {
            try
            {
                // A null argument throws here and is caught, so nothing is written.
                Type tip = X.GetType();
                File.AppendAllText(LOG_FILE, tip.Name + "=-" + Convert.ToString(X) + "-" + Environment.NewLine);
            }
            catch (Exception)
            {
            }
        }
        public static void LogValueWithTime(object X)
        {
            try
            {
                Type tip = X.GetType();
                // Same format as LogValue, with the time of day appended after the closing dash.
                File.AppendAllText(LOG_FILE, tip.Name + "=-" + Convert.ToString(X) + "-" + DateTime.Now.TimeOfDay + Environment.NewLine);
            }
            catch (Exception)
            {
            }
        }        
    }
}
