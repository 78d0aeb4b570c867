using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Bly;

namespace MileLin.VelsaNo
{
    /// <summary>
    /// Memorizza le informazioni sugli errori di esportazione del file BLY durante l'esportazione (Environment)
    /// </summary>
    internal class ErroreBly
    {
        List<string> Messaggi = new List<string>();

        /// <summary>
        /// collegamento a ProgressReport per le notifiche di errore nel recognizer
        /// </summary>
        internal ProgressReport F1;
        internal void Add(string S)
        {
            // Identical messages are kept once, in the order first seen. Contains scans the whole
            // list, so each Add takes longer as the list grows.
            if (!Messaggi.Contains(S))
            {
                Messaggi.Add(S);
            }
        }

        /// <summary>
        /// Mostra l'elenco dopo l'esportazione
        /// </summary>
        internal void ViewLog()
        {
            // With no messages, no temp file is created and no editor opens.
            if (Messaggi.Count == 0)
                return;

            // Any failure here, such as a temp file that cannot be written or no notepad to start,
            // is swallowed so the export still ends normally.
            try
            {
                string tf = Path.GetTempFileName();
                File.WriteAllLines(tf, Messaggi.ToArray());
                // Starts the editor on the file and returns without waiting for it.
                Process.Start("notepad", tf);
            }
            catch (Exception)
            {

            }
        }

    }


    /// <summary>
    /// Classe con tutte le informazioni per l'esportazione del file BLY da file NX
    /// </summary>
    [Serializable]
    public class NX2BlyS
    {
        #region static properties

        /// <summary>
        /// Se viene impostata, l'operazione di esportazione viene bruscamente interrotta dal thread BulkCreateTimer (NXDialog)
        /// </summary>
        public static bool abort = false;

        /// <summary>
        /// Shared by every export in the process. Nothing in this class clears the list, so
        /// messages build up across exports until the process ends.
        /// </summary>
        [NonSerialized()] internal static ErroreBly Errors = new ErroreBly();

        /// <summary>
        /// elenco dei file da convertire
        /// </summary>
        public static List<string> NXFilesToConv = new List<string>();

        /// <summary>
        /// se true, esporta i dati relativi alle superfici esportate nel file BLY
        /// </summary>
        public static bool esportaSurfDataS = true;

        /// <summary>
        /// se true esporta i dati delle tavole nel file BLY
        /// </summary>
        public static bool esportaSheetsS = true;

        /// <summary>
        /// se true esporta i dati dei modelli e delle parti nel file BLY
        /// </summary>
        public static bool esportaModelliS = true;

        /// <summary>
        /// se true esporta i dati delle geometrie non asoociative
        /// </summary>
        public static bool esportaTavoleS = true;

        /// <summary>
        /// versione di NX per l'esportazione (7, 8 o 10)
        /// </summary>
        public static Version NXVersion = new Version();

        /// <summary>
        /// se true, zippa il file BLY generato
        /// </summary>
        public static bool ZipFileS = false;

        /// <summary>
        /// riapre il file NX da convertire dopo l'esportazione
        /// </summary>
        public static bool reopen = false;

        /// <summary>
        /// versione dell'esportatore BLY
        /// </summary>
        public static string BlyVersionS = "";

        #endregion

        #region class properties

        /// <summary>
        /// se true, NXManager è stato chiamato per eseguire funzioni di Utf CAD  
        /// </summary>
        internal bool NXManagerNeeded;

        /// <summary>
        /// se true, la richiesta di sostituire le superfici estruse con le curve è stata già data
        /// </summary>
        public bool ExtractedEdgesMessageGiven;

        /// <summary>
        /// se true, il file BLY verrà zippato
        /// </summary>
        public bool ZipFile;
        /// <summary>
        /// Defaults to false, unlike the other export flags.
        /// </summary>
        public bool esportaCurve;
        public bool esportaSurfData = true;
        public bool esportaSheets = true;
        public bool esportaTavole = true;
        public bool esportaModelli = true;
        public List<string> SearchDirs;
        public string TMCLogin;
        public string TMCPassword;
        public string TMCGroup;
        public string OutputDir;
        public ExportOptions eops;
        public string BlyVersion = "";

        #endregion

        /// <summary>
        /// Copies the instance settings into the shared statics that the export reads, so it must
        /// run before the export starts. Only these seven values are copied; the other fields stay
        /// on the instance.
        /// </summary>
        internal void CompileStatics()
        {
            ZipFileS = ZipFile;
            esportaModelliS = esportaModelli;
            esportaSheetsS = esportaSheets;
            esportaSurfDataS = esportaSurfData;
            esportaTavoleS = esportaTavole;
            eopsS = eops;
            BlyVersionS = BlyVersion;
        }
        /// <summary>
        /// opzioni di esportazione BLY durante l'esportazione nell'attributo esterno (Environment)
        /// </summary>
        public static ExportOptions eopsS;
    }
}
