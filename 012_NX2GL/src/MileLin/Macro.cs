/*
 * Appends diagnostic lines to one text file in the user's temp folder, and every method here reads
 * its path from LOG_FILE. Each writer formats its argument into a line and appends it. All writers
 * swallow their failures, so logging never reaches the caller. del_log removes the file so that a
 * run can start with an empty log.
 */
using System;
using System.Windows.Forms;
using NXOpen;
using NXOpen.UF;
using System.IO;
using Microsoft.WindowsAPICodePack.Dialogs;
using WF = System.Windows.Forms;
using NXOpen.Utilities;
using System.Diagnostics;

namespace MileLin
{
    public static class Macro
    {
        /// <summary>
        /// LOG_FILE is a public, writable static field, so assigning it sends all later writes and
        /// deletions to another file.
        /// </summary>
        public static string LOG_FILE = Path.Combine(Path.GetTempPath(), "MELNOTORLog.txt");

        /// <summary>
        /// The file is deleted only if it exists, and a failed delete is ignored, so the old log
        /// can remain.
        /// </summary>
        public static void del_log()
        {
            if (File.Exists(Macro.LOG_FILE))
            {
                try
                {
                    File.Delete(Macro.LOG_FILE);
                }
                catch (Exception) { }
            }
        }

        public static void g_f_l_f()
        {
            try
            {
                // Frame 1 is the caller's frame. File name and line are only available when
                // debug symbols are present; otherwise they come out empty or 0.
                string fileName = new System.Diagnostics.StackTrace(true).GetFrame(1).GetFileName();

                // A second trace is built here, and frame 1 of it still points at the same caller,
                // because both traces are taken inside this method.
                int lineNumber = new System.Diagnostics.StackTrace(true).GetFrame(1).GetFileLineNumber();
                File.AppendAllText(Macro.LOG_FILE, fileName + "\t" + lineNumber + Environment.NewLine);
            }
            catch (UnauthorizedAccessException UA)
            {
                //don't Care
            }
            catch (IOException e)
            {
                //don't Care
            }
        }
        /// <summary>
        /// Values are joined by three spaces, each with a trailing separator, and the line ends
        /// with CRLF; for example text "P" with {1.5, 2} gives "P   1.5   2   ". ToString follows
        /// the current culture, so the decimal separator can vary.
        /// </summary>
        public static void g_f_f(String text, double[] X)
        {
            try
            {
                string StringToWrite = text + "   ";
                for (int i = 0; i < X.Length; i++)
                {
                    StringToWrite += X[i].ToString() + "   ";
                }
                File.AppendAllText(Macro.LOG_FILE, StringToWrite + "\r\n");
            }
            catch (Exception e1) { }
        }

        public static void g_f_f(double[] X)
        {
            try
            {
                String StringToWrite = "";
                for (int i = 0; i < X.Length; i++)
                {
                    StringToWrite += X[i].ToString() + "   ";
                }
                File.AppendAllText(Macro.LOG_FILE, StringToWrite + "\r\n");
            }
            catch (Exception e1) { }
        }

        public static void g_f_f(float[] X)
        {
            try
            {
                String StringToWrite = "";
                for (int i = 0; i < X.Length; i++)
                {
                    StringToWrite += X[i].ToString() + "   ";
                }
                File.AppendAllText(Macro.LOG_FILE, StringToWrite + "\r\n");
            }
            catch (Exception e1) { }
        }

        /// <summary>
        /// Reads X as a row-major 4x4 matrix, where X[i*4+j] is row i, column j, and writes four
        /// lines. With fewer than 16 elements the loop throws before anything is appended, so
        /// nothing is logged.
        /// </summary>
        public static void g_f_mat(double[] X)
        {
            try
            {
                string StringToWrite = "";
                for (int i = 0; i < 4; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        StringToWrite += X[i * 4 + j].ToString() + "   ";
                    }
                    StringToWrite += "\r\n";
                }
                File.AppendAllText(Macro.LOG_FILE, StringToWrite);
            }
            catch (Exception e1) { }
        }
        /// <summary>
        /// Logs only the first three elements; an array that is shorter throws, and nothing is
        /// written.
        /// </summary>
        public static void g_f_f(int[] X)
        {
            try
            {
                Type T = X.GetType();
                File.AppendAllText(Macro.LOG_FILE, X[0].ToString() + "  "
+ X[1].ToString() + "  " + X[2].ToString() + "\r\n");
            }
            catch (Exception e1) { }
        }

        /// <summary>
        /// Writes "TypeName=-value-", so a string argument gives "String=-text-". A null X throws
        /// at GetType and is not logged.
        /// </summary>
        public static void g_f_f(Object X)
        {
            try
            {
                Type T = X.GetType();
                File.AppendAllText(Macro.LOG_FILE, T.Name + "=-" + Convert.ToString(X) + "-" + Environment.NewLine);
            }
            catch (Exception e1) { }
        }
        /// <summary>
        /// Same format as g_f_f(Object), with the local time of day appended after the closing
        /// dash.
        /// </summary>
        public static void g_f_eve_f(Object X)
        {
            try
            {
                Type T = X.GetType();
                File.AppendAllText(Macro.LOG_FILE, T.Name + "=-" + Convert.ToString(X) + "-" + DateTime.Now.TimeOfDay.ToString() + Environment.NewLine);
            }
            catch (Exception e1) { }
        }
    }
}
