namespace CatiaLib
{
    /// <summary>
    /// Options of one STEP export: what GARRORIA reads from its command line or its settings
    /// dialog, and the five STEP export attributes of CATIA that Utility saves and restores.
    /// </summary>
    public class stepSettings
    {
        public string outputpath = null;
        public string outfilename = null;
        public bool skipdialog = false;
        public bool addattributes = false;
        public bool convert2Bly = false;
        public bool body = true;
        public bool curve = true;
        public bool savestep = true;
        public bool nostepFile = false;
        /// <summary>Minutes; 0 waits without limit.</summary>
        public int timeout = 0;
        /// <summary>"-layers=1,4,7": the layers exported when layeropt is 2.</summary>
        public string layersS = string.Empty;
        public bool[] layers = new bool[256];

        // CATIA's STEP export attributes (CATSdeStepSettingCtrl).
        public short AttAP;
        public short AttASM;
        public short AttComposites;
        /// <summary>0 visible layers, 1 all, 2 the layers of the layers array.</summary>
        public short AttLayersFilters;
        /// <summary>0 no action, 1 unblank all.</summary>
        public short AttShow;

        /// <summary>The command line's name of AttLayersFilters.</summary>
        public int layeropt { get { return AttLayersFilters; } set { AttLayersFilters = (short)value; } }
        /// <summary>The command line's name of AttShow.</summary>
        public int exportblank { get { return AttShow; } set { AttShow = (short)value; } }
    }
}
