/*
 * Serializable settings object for an export run, holding export flags, NX load methods, search
 * directories, login fields, output directory and layer options. CompileStatics copies a subset of
 * these into process-wide state: native flags written through Module1 pointers and static fields
 * on NX2BlySSta. Later changes to this object are not seen there until CompileStatics is called
 * again.
 */
using System;
using System.Collections.Generic;
using NXOpen;
using System.Xml.Serialization;
using System.Windows.Forms;


namespace NX2NormelioLib2cpp
{
    [Serializable]
    public class NX2GarteriaS
    {
        #region varie
        /// <summary>
        /// Excluded from runtime serialization and, being internal, also skipped by XmlSerializer,
        /// which writes only public members; it starts true on every new instance.
        /// </summary>
        [NonSerialized]
        internal bool NXManagerNeeded = true;
        public bool ExtractedEdgesMessageGiven = false;
        public bool exportBlanked = false;
        public bool memorySaveMode;
        public bool ZipFile = false;
        public bool esportaSurfData = false;
        public bool esportaSheets = true;
        public bool esportaTavole = true;
        public bool esportaModelli = true;
        public bool esportaCurve = false;
        public bool esportNomiFacce = true;
        public bool ImportInTC = false;

        public LoadOptions.LoadMethod[] LoadMethodA;
        public CheckState[] LoadMethodAChecked;
        public List<string> SearchDirs;
    
        public string plugIn;
        public string TMCLogin;
        public string TMCPassword;
        public string TMCGroup;
        public string OutputDir;

        public ExportOptions layerOptions;
        public string GarteriaVersion;
        public bool[] layers;

        /// <summary>
        /// Marked unsafe because it writes each flag by dereferencing a pointer exposed by Module1.
        /// </summary>
        internal unsafe void CompileStatics()
        {
            *Module1.ZipFileFlag = ZipFile;
            *Module1.ExportModelsFlag = esportaModelli;
            *Module1.ExportSheetsFlag = esportaSheets;
            *Module1.ExportSurfDataFlag = esportaSurfData;
            *Module1.ExportDrawingsFlag = esportaTavole;
            *Module1.ExportCurvesFlag = esportaCurve;
            NX2BlySSta.readFaceNames = esportNomiFacce;
            // Arrays are assigned by reference, so NX2BlySSta shares them with this instance
            // rather than holding copies.
            NX2BlySSta.LoadMethodAS = LoadMethodA;
            NX2BlySSta.LoadMethodACheckedS = LoadMethodAChecked;
            NX2BlySSta.layerOptions = layerOptions;
            NX2BlySSta.layers = layers;
            NX2BlySSta.BlyVersionS = GarteriaVersion;
            NX2BlySSta.memorySaveModeS = memorySaveMode;
            NX2BlySSta.exportBlankedS = exportBlanked;


        }

        #endregion
    }
}
