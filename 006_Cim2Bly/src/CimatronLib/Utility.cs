using System;
using MileLin;

namespace CimatronLib
{
    public static class Utility
    {
        /// <summary>
        /// True when attributes and related files are read through the Api Shell (aDM), false for
        /// the PDM path (PEZ8). The PDM path is chosen by setting the environment variable
        /// CIMATRON_APISHELL to 0.
        /// </summary>
        public static bool isValidCimatron()
        {
            return Environment.GetEnvironmentVariable("CIMATRON_APISHELL") != "0";
        }

        /// <summary>
        /// Scrive l'eccezione nel log (Macro.LOG_FILE).
        /// </summary>
        public static void logEx(Exception ex)
        {
            Macro.g_f_eve_f(ex.ToString());
        }
    }
}
