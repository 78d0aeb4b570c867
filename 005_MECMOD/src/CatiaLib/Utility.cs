/*
 * Drives a CATIA session through its COM automation interfaces: attaching to or launching the
 * CNEXT process, reading and changing session settings, opening, converting and exporting
 * documents, and parsing transform matrices from text. initCat and QuitCatia work as a pair that
 * share the ActiveDoc list and the isExistingSession flag, so a session that was already running
 * keeps the documents it had before. Several setting methods store the previous value in a static
 * field on a first call, so a later restore call can write it back; the order of those calls
 * therefore matters. File checks read a document's raw bytes and search them for ASCII markers
 * instead of opening the document in CATIA. Most methods catch every exception, log a timestamp,
 * message and stack trace, and return a neutral value such as false, 0 or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using INFITF;
using System.Diagnostics;
using MECMOD;
using System.IO;
using System.Windows.Forms;
using ProductStructureTypeLib;
using HybridShapeTypeLib;
using MECMODINTERFACESLib;
using ProductStructureTypeLib;
using System.Threading;
using System.Runtime.InteropServices;
using UtilityWin;
using Application = INFITF.Application;
namespace CatiaLib
{
    /// <summary>
    /// Holds only static helpers. The static fields ColorSynchronizationMode and Oldsettings each
    /// keep one saved value for the whole process, so two overlapping save/restore sequences would
    /// overwrite each other.
    /// </summary>
    public static class Utility
    {

        /// <summary>
        /// A null document fails the is test and gives false, as it does in isProductDoc.
        /// </summary>
        public static bool isPartDoc(Document _doc)
        {
            if (_doc is MECMOD.PartDocument)
                return true;
            return false;
        }

        public static bool isProductDoc(Document _doc)
        {
            if (_doc is ProductStructureTypeLib.ProductDocument)
                return true;
            return false;
        }

        /// <summary>
        /// Runs ipconfig /release in a normal console window and blocks until it exits; neither the
        /// output nor the exit code is checked.
        /// </summary>
        static void disconnectNetwork()
        {
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = "ipconfig";
            startInfo.Arguments = "/release";
            startInfo.WindowStyle = ProcessWindowStyle.Normal;
            Process process = Process.Start(startInfo);
            process.WaitForExit();
        }

        /// <summary>
        /// Returns a CATIA Application, or null after showing an error box. If a CNEXT process is
        /// running, it attaches to it, appends the name of every open document to ActiveDoc (the
        /// list is not cleared first) and sets isExistingSession, so QuitCatia later closes only
        /// documents opened since. Otherwise it starts an instance through the Catia.Application
        /// ProgID.
        /// </summary>
        public static Application initCat(bool returnVisibleInstance, ref List<string> ActiveDoc, out bool isExistingSession)
        {
            Application oCatia = null;
            isExistingSession = false;
            try
            {
                Process[] piCATIA = Process.GetProcessesByName("CNEXT");
                if (piCATIA.Count() > 0)
                {
                    isExistingSession = true;
                    oCatia = (Application)Marshal.GetActiveObject("Catia.Application");
                    Document _doc = null;
                    // CATIA collections are indexed from 1 to Count inclusive.
                    for (int i = 1; i <= oCatia.Documents.Count; i++)
                    {
                        _doc = oCatia.Documents.Item(i);
                        ActiveDoc.Add(_doc.Name);
                    }
                }
                else
                {
                    // The true argument makes GetTypeFromProgID throw when the ProgID is not
                    // registered; control then goes to the catch below with oCatia still null.
                    Type oType = Type.GetTypeFromProgID("Catia.Application", true);
                    oCatia = (Application)Activator.CreateInstance(oType);

                }
            }
            catch (Exception ex)
            {
                // Every catch in this class logs in this format: a timestamp, the message and the
                // stack trace on separate lines.
                MileLin.Macro.g_f_f(DateTime.Now.ToString() + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
                // Mono has no COM registry: the ProgId names a loaded class there.
                if (ex is NotImplementedException)
                    oCatia = (Application)Microsoft.VisualBasic.Interaction.CreateObject("Catia.Application");
            }
            finally
            {
                int i = 0;
                // Sleeps in 100 ms steps while no instance is held; the counter passes 100 after
                // 101 sleeps (about 10 seconds) and the loop breaks.
                while (oCatia == null)
                {
                    Thread.Sleep(100);
                    if (i++ > 100) break;
                }
                if (oCatia != null)
                {
                    // A launched instance is made silent and non-interactive, and its visibility
                    // follows the argument. An attached session keeps its visibility and stays
                    // interactive for its user; only its file alerts are turned off.
                    if (!isExistingSession)
                    {
                        oCatia.Visible = returnVisibleInstance;
                        oCatia.DisplayFileAlerts = false;
                        oCatia.Interactive = false;
                    }
                    else
                    {
                        oCatia.DisplayFileAlerts = false;
                        oCatia.Interactive = true;
                    }
                }
                else
                    MessageBox.Show("Unable to connect to a Catia Instance !", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

            }
            return oCatia;
        }



        /// <summary>
        /// Undoes initCat using the same flag and list. For a launched instance it calls Quit and
        /// then kills piCATIA[0], the first CNEXT process returned, if one is still listed. For an
        /// attached session it closes only the documents whose names were not recorded by initCat.
        /// Exceptions are logged and not rethrown.
        /// </summary>
        public static void QuitCatia(Application Catia, bool isExistingSession, ref List<string> ActiveDoc)
        {
            try
            {
                if (!isExistingSession)
                {
                    Catia.Quit();
                    Process[] piCATIA = Process.GetProcessesByName("CNEXT");
                    if (piCATIA.Count() > 0)
                    {
                        piCATIA[0].Kill();
                    }
                }
                else
                {
                    Document _doc = null;
                    bool isInside = false;
                    // Walks from Count down to 1, so closing a document does not shift the indices
                    // of the documents not yet visited.
                    for (int i = Catia.Documents.Count; i >= 1; i--)
                    {
                        _doc = Catia.Documents.Item(i);
                        isInside = false;
                        // Names are compared with exact, case-sensitive Equals; a document is kept
                        // if its name matches any recorded entry.
                        for (int j = 0; j < ActiveDoc.Count; j++)
                        {
                            if (_doc.Name.Equals(ActiveDoc[j]))
                                isInside = true;
                        }
                        if (!isInside)
                            _doc.Close();

                    }
                }
            }
            catch (Exception ex)
            {
                MileLin.Macro.g_f_f(DateTime.Now.ToString() + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
            }

        }



        /// <summary>
        /// Byte search that returns the start index of the first match of patternToFind, or -1; its
        /// cost is about the array length times the pattern length. An empty pattern matches at 0.
        /// Example: searching {1,2,3,2,3} for {2,3} fails at index 0, matches at 1 and returns 1.
        /// </summary>
        static int IndexOf(byte[] arrayToSearchThrough, byte[] patternToFind)
        {
            if (patternToFind.Length > arrayToSearchThrough.Length)
                return -1;
            for (int i = 0; i <= arrayToSearchThrough.Length - patternToFind.Length; i++)
            {
                bool found = true;
                for (int j = 0; j < patternToFind.Length; j++)
                {
                    if (arrayToSearchThrough[i + j] != patternToFind[j])
                    {
                        found = false;
                        break;
                    }
                }
                if (found)
                {
                    return i;
                }
            }
            return -1;
        }



        /// <summary>
        /// These Win32 imports are used by createAssembly to find and handle a popup owned by
        /// CATIA's main window; GW_ENABLEDPOPUP is the GetWindow command for that lookup.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr GetWindow(IntPtr hWnd, uint uCmd);

        [DllImport("user32.dll")]
        static extern bool CloseWindow(IntPtr hWnd);
        static uint GW_ENABLEDPOPUP = 6;

        /// <summary>
        /// Compares the CATIA version and release that last saved the file with those of the
        /// running session; the service pack is read but not compared. Returns 1 to go on and 0 to
        /// stop, also on an unreadable file or any exception. Returns 2 when the session exposes no
        /// SystemConfiguration.
        /// </summary>
        public static int checkFileVersion(string file, Application Catia, bool showMessage, bool isStepConversion)
        {
            try
            {
                int nVersion = 0;
                int nRelease = 0;
                int nServicePack = 0;
                string info = string.Empty;
                if (Catia.SystemConfiguration != null)
                {
                    // This error box is shown even when showMessage is false.
                    if (!getLastSaveVersion(file, out nVersion, out nRelease, out nServicePack))
                    {
                        MessageBox.Show("The file has been generated on a unidentifiable version of CATIA");
                        return 0;
                    }
                    string cnv = Catia.SystemConfiguration.Version.ToString();
                    string cnr = Catia.SystemConfiguration.Release.ToString();
                    string cnservice = Catia.SystemConfiguration.ServicePack.ToString();

                    // Either field being lower in the session means the file is newer. Example:
                    // session release 28 and file release 30 give 28 < 30, so 0 is returned.
                    // Because the two tests are joined with OR, a lower session release stops the
                    // file even when the session version is higher.
                    if (Catia.SystemConfiguration.Version < Convert.ToInt32(nVersion) ||
                        Catia.SystemConfiguration.Release < Convert.ToInt32(nRelease))
                    {
                        if (showMessage)
                        {
                            info = "The file was generated with a newer version of Catia ";

                            info += "than the one installed on this pc, therefore it is not possible to open it." + Environment.NewLine;

                            MessageBox.Show(info, "Information",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        return 0;
                    }
                    else if (Catia.SystemConfiguration.Version > Convert.ToInt32(nVersion) ||
                             Catia.SystemConfiguration.Release > Convert.ToInt32(nRelease))
                    {
                        if (showMessage && !isStepConversion)
                        {
                            info = "The version of catia installed on this PC is newer than that used to generate the file, ";
                            info += "so at the end of the conversion process, ";
                            info += "it will be possible to open the file only with the most recent version." + Environment.NewLine;
                            info += "Do you want to continue?";
                            MileLin.Macro.g_f_f("Case 3");
                        }
                        else return 1;
                    }
                    else if (Catia.SystemConfiguration.Version == Convert.ToInt32(nVersion) &&
                             Catia.SystemConfiguration.Release == Convert.ToInt32(nRelease))
                    {
                        return 1;
                    }
                    // Reached only through the newer-session branch with showMessage true and
                    // isStepConversion false. Yes gives 1 and No gives 0.
                    DialogResult result = MessageBox.Show(info, "Information",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                        return 1;
                    else if (result == DialogResult.No) return 0;
                }
                else
                {
                    MileLin.Macro.g_f_f("Catia.SystemConfiguration == null");
                    return 2;
                }
            }

            catch (Exception ex)
            {
                MileLin.Macro.g_f_f(DateTime.Now.ToString() + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
                return 0;
            }
            return 0;
        }



        /// <summary>
        /// Reads the whole file into memory and takes three integers from between ASCII markers:
        /// the text after "&lt;Version&gt;" up to "/&lt;Version&gt;", and the same for Release and
        /// ServicePack. Example: the bytes &lt;Version&gt;5/&lt;Version&gt; give version 5. Returns
        /// false when the file is missing, an opening marker is absent, or slicing or parsing
        /// fails. Release is parsed first, so a failure partway can leave earlier out values set.
        /// </summary>
        public static bool getLastSaveVersion(string file, out int version, out int release, out int servicePack)
        {
            release = 0;
            version = 0;
            servicePack = 0;
            try
            {
                if (!File.Exists(file))
                    return false;
                byte[] data = File.ReadAllBytes(file);
                byte[] version_byte = Encoding.ASCII.GetBytes("<Version>");
                byte[] release_byte = Encoding.ASCII.GetBytes("<Release>");
                byte[] servicePack_byte = Encoding.ASCII.GetBytes("<ServicePack>");
                byte[] version_byte_end = Encoding.ASCII.GetBytes("/<Version>");
                byte[] release_byte_end = Encoding.ASCII.GetBytes("/<Release>");
                byte[] servicePack_byte_end = Encoding.ASCII.GetBytes("/<ServicePack>");
                int index_version_begin = IndexOf(data, version_byte);
                int index_release_begin = IndexOf(data, release_byte);
                int index_servicePack_begin = IndexOf(data, servicePack_byte);
                // End indices are not compared with -1 here. A missing end marker gives a negative
                // length, SubArray throws, and the catch returns false.
                int index_version_end = IndexOf(data, version_byte_end);
                int index_release_end = IndexOf(data, release_byte_end);
                int index_servicePack_end = IndexOf(data, servicePack_byte_end);
                if (index_version_begin != -1 && index_release_begin != -1 && index_servicePack_begin != -1)
                {
                    // Adding the marker length moves each index to the first byte of the number.
                    // "<Version>" is 9 bytes, so a marker found at 100 gives a number starting at
                    // 109.
                    index_version_begin = index_version_begin + "<Version>".Length;
                    index_release_begin = index_release_begin + "<Release>".Length;
                    index_servicePack_begin = index_servicePack_begin + "<ServicePack>".Length;
                    byte[] VersionEncoding = SubArray(data, index_version_begin, index_version_end - index_version_begin);
                    byte[] ReleaseEncoding = SubArray(data, index_release_begin, index_release_end - index_release_begin);
                    byte[] ServicePackEncoding = SubArray(data, index_servicePack_begin, index_servicePack_end - index_servicePack_begin);
                    // Int32.Parse accepts only digits with an optional sign and surrounding white
                    // space; any other byte between the markers, or empty text, ends in the catch.
                    release = Int32.Parse(Encoding.UTF8.GetString(ReleaseEncoding));
                    version = Int32.Parse(Encoding.UTF8.GetString(VersionEncoding));
                    servicePack = Int32.Parse(Encoding.UTF8.GetString(ServicePackEncoding));
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                MileLin.Macro.g_f_f(DateTime.Now.ToString() + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
                return false;
            }
        }



        /// <summary>
        /// Extension method that copies length elements starting at index into a new array.
        /// Array.Copy throws when length is negative or the range runs past the end of data.
        /// </summary>
        static T[] SubArray<T>(this T[] data, int index, int length)
        {
            T[] result = new T[length];
            Array.Copy(data, index, result, 0, length);
            return result;
        }



        /// <summary>
        /// Reads two settings for the license iName. In the session license list, anything other
        /// than "NotRequested" counts as requested for the session; in the dynamic list, only
        /// "Requested" counts as on demand. iControllerOption 0 accepts either, 1 only the session
        /// setting and 2 only the dynamic one. Any other option, or any exception, gives false.
        /// </summary>
        public static bool IsLicenseGranted(Application Catia, string iName, int iControllerOption)
        {
            LicenseSettingAtt _licAtt;
            DynLicenseSettingAtt _dynLicAtt;
            bool ProjectBasic_FORTHESESSION;
            bool ProjectBasic_ONDEMAND;
            bool isExisting = false;
            try
            {
                _licAtt = (LicenseSettingAtt)
 Catia.SettingControllers.Item("CATSysLicenseSettingCtrl");
                _licAtt.GetLicensesList(0);
                string ProjectBasic_LicenceRequest = _licAtt.GetLicense(iName);
                if (ProjectBasic_LicenceRequest.Equals("NotRequested"))
                    ProjectBasic_FORTHESESSION = false;
                else ProjectBasic_FORTHESESSION = true;
                _dynLicAtt = (DynLicenseSettingAtt)
                Catia.SettingControllers.Item("CATSysDynLicenseSettingCtrl");
                string ProjectBasic_LicenceGranted = _dynLicAtt.GetLicense(iName);
                if (ProjectBasic_LicenceGranted.Equals("Requested"))
                    ProjectBasic_ONDEMAND = true;
                else ProjectBasic_ONDEMAND = false;
                switch (iControllerOption)
                {
                    case 0: isExisting = ProjectBasic_FORTHESESSION ? true : ProjectBasic_ONDEMAND; break;
                    case 1: isExisting = ProjectBasic_FORTHESESSION; break;
                    case 2: isExisting = ProjectBasic_ONDEMAND; break;
                }

            }
            catch (Exception ex)
            {
                MileLin.Macro.g_f_f(DateTime.Now.ToString() + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
            }
            return isExisting;
        }



        /// <summary>
        /// Sets the license lic using the name itself as the value, saves the license repository
        /// together with three other setting controllers, then re-reads the license with
        /// IsLicenseGranted option 0 and logs the result; the result is not returned.
        /// </summary>
        static void getLicence(Application Catia, String lic)
        {
            try
            {
                MileLin.Macro.g_f_f(lic + " is not Granted -> request");
                SettingControllers _settingControllers = Catia.SettingControllers;
                SettingController _settingController = (SettingController)_settingControllers.Item("CATSysMemoryWarningSettingCtrl");
                LicenseSettingAtt _licAtt = (LicenseSettingAtt)
                _settingControllers.Item("CATSysLicenseSettingCtrl");
                _licAtt.SetLicense(lic, lic);
                SettingController _settingController2 = (SettingController)
                _settingControllers.Item("CATCafGeneralSessionSettingCtrl");
                _settingController2.SaveRepository();
                SettingController _settingController3 = (SettingController)
                _settingControllers.Item("CATSysDisconnectionSettingCtrl");
                _settingController3.SaveRepository();
                _settingController.SaveRepository();
                _licAtt.SaveRepository();
                bool isTrue = IsLicenseGranted(Catia, lic, 0);
                MileLin.Macro.g_f_f(lic + " is Granted -> " + isTrue.ToString());

            }
            catch (Exception ex)
            {
                MileLin.Macro.g_f_f(DateTime.Now.ToString() + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }



        public static int Modprog = 0;

        /// <summary>
        /// Counterpart of getLicence. It writes "NotRequested", the value that IsLicenseGranted
        /// treats as not requested for the session, and saves the same set of repositories.
        /// </summary>
        static void releaseLicence(Application Catia, String lic)
        {
            try
            {
                MileLin.Macro.g_f_f("Release Licence " + lic);
                SettingControllers _settingControllers = Catia.SettingControllers;
                SettingController _settingController = (SettingController)_settingControllers.Item("CATSysMemoryWarningSettingCtrl");
                LicenseSettingAtt _licAtt = (LicenseSettingAtt)
_settingControllers.Item("CATSysLicenseSettingCtrl");
                _licAtt.SetLicense(lic, "NotRequested");
                SettingController _settingController2 = (SettingController)
_settingControllers.Item("CATCafGeneralSessionSettingCtrl");
                _settingController2.SaveRepository();
                SettingController _settingController3 = (SettingController)
_settingControllers.Item("CATSysDisconnectionSettingCtrl");
                _settingController3.SaveRepository();
                _settingController.SaveRepository();
                _licAtt.SaveRepository();
            }
            catch (Exception ex)
            {
                MileLin.Macro.g_f_f(DateTime.Now.ToString() + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }
        /// <summary>
        /// Holds the user's color synchronization value between the two setColorSynchronization
        /// calls; it starts as false.
        /// </summary>
        public static bool ColorSynchronizationMode = false;
        /// <summary>
        /// First call it with restorePrevValue false: this stores the current value in
        /// ColorSynchronizationMode and switches synchronization on. Then call it with true to
        /// write the stored value back. A restore without an earlier store writes false. Each call
        /// ends with SaveRepository.
        /// </summary>
        public static void setColorSynchronization(Application Catia, bool restorePrevValue)
        {
            try
            {
                SettingControllers _settingControllers = Catia.SettingControllers;
                PartInfrastructureSettingAtt ColorsZoneSettings = (PartInfrastructureSettingAtt)_settingControllers.Item("CATMmuPartInfrastructureSettingCtrl");
                if (restorePrevValue)
                {
                    ColorsZoneSettings.ColorSynchronizationMode = ColorSynchronizationMode;
                }
                else
                {
                    ColorSynchronizationMode = ColorsZoneSettings.ColorSynchronizationMode;
                    ColorsZoneSettings.ColorSynchronizationMode = true;
                }
                ColorsZoneSettings.SaveRepository();
            }
            catch (Exception ex)
            {
                MileLin.Macro.g_f_f(DateTime.Now.ToString() + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
            }

        }

        /// <summary>
        /// STEP settings shared by setStepSetting: a call with restore false fills them and a call
        /// with restore true writes them back.
        /// </summary>
        static stepSettings Oldsettings = new stepSettings();

        /// <summary>
        /// Copies five STEP attributes from the CATSdeStepSettingCtrl controller into settings.
        /// Returns false when controllers are missing or any step throws; in that case settings may
        /// be partly filled.
        /// </summary>
        public static bool getStepSetting(Application Catia, ref stepSettings settings)
        {
            try
            {
                SettingControllers _settingControllers = Catia.SettingControllers;
                if (Catia.SettingControllers == null)
                {
                    MileLin.Macro.g_f_f("Unable to check if step export AP is 214 ISO.\n File will be converted with current setting !");
                    return false;
                }
                CATSdeSetting.StepSettingAtt ProSetting = (CATSdeSetting.StepSettingAtt)_settingControllers.Item("CATSdeStepSettingCtrl");

                settings.AttAP = ProSetting.AttAP;
                settings.AttASM = ProSetting.AttASM;
                settings.AttComposites = ProSetting.AttComposites;
                settings.AttLayersFilters = ProSetting.AttLayersFilters;
                settings.AttShow = ProSetting.AttShow;

                return true;

            }
            catch (Exception ex)
            {
                MileLin.Macro.g_f_f(DateTime.Now.ToString() + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
                return false;
            }
        }


        /// <summary>
        /// With restore false, it stores the current five STEP attributes in Oldsettings, then
        /// forces AttComposites, AttAP and AttASM to fixed values and takes AttLayersFilters and
        /// AttShow from settings. With restore true, it writes Oldsettings back and ignores
        /// settings. Either way it saves the STEP repository and three other controllers, and
        /// returns false on any exception.
        /// </summary>
        public static bool setStepSetting(Application Catia, bool restore, ref stepSettings settings)
        {
            try
            {
                SettingControllers _settingControllers = Catia.SettingControllers;
                if (Catia.SettingControllers == null)
                {
                    MileLin.Macro.g_f_f("Unable to check if step export AP is 214 ISO.\n File will be converted with current setting !");
                    return false;
                }
                CATSdeSetting.StepSettingAtt ProSetting = (CATSdeSetting.StepSettingAtt)_settingControllers.Item("CATSdeStepSettingCtrl");
                if (restore)
                {
                    ProSetting.AttComposites = Oldsettings.AttComposites;
                    ProSetting.AttASM = Oldsettings.AttASM;
                    ProSetting.AttAP = Oldsettings.AttAP;
                    ProSetting.AttLayersFilters = Oldsettings.AttLayersFilters;
                    ProSetting.AttShow = Oldsettings.AttShow;

                }
                else
                {
                    Oldsettings.AttComposites = ProSetting.AttComposites;
                    Oldsettings.AttASM = ProSetting.AttASM;
                    Oldsettings.AttAP = ProSetting.AttAP;
                    Oldsettings.AttLayersFilters = ProSetting.AttLayersFilters;
                    Oldsettings.AttShow = ProSetting.AttShow;

                    //Exchange Format = AP214-ISO
                    ProSetting.AttComposites = 0;
                    ProSetting.AttAP = 2;
                    //Select The Layers
                    ProSetting.AttLayersFilters = settings.AttLayersFilters;
                    //Export
                    ProSetting.AttShow = settings.AttShow;

                    ProSetting.AttASM = 1;
                }

                SettingController _settingController2 = (SettingController)_settingControllers.Item("CATCafGeneralSessionSettingCtrl");
                _settingController2.SaveRepository();
                SettingController _settingController = (SettingController)_settingControllers.Item("CATSysDisconnectionSettingCtrl");
                _settingController.SaveRepository();
                SettingController _settingController5 = (SettingController)_settingControllers.Item("CATV4IInteropSettingCtrl");
                _settingController5.SaveRepository();
                ProSetting.SaveRepository();
                return true;

            }
            catch (Exception ex)
            {
                MileLin.Macro.g_f_f(DateTime.Now.ToString() + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
                return false;
            }
        }







        //Export a CATIA document to a .stp file
        public static void exportPart(Application Catia, string fullPath, string outputpath)
        {

            // A missing source is logged and the method returns without opening anything.
            if (!File.Exists(fullPath))
            {
                MileLin.Macro.g_f_f("File " + fullPath + "doesn't exist.");
                return;
            }
            Documents documents1 = Catia.Documents;
            documents1.Open(fullPath);
            string ex_path = string.Empty;
            // A null outputpath puts the .stp file beside the source; otherwise only the source's
            // file name is kept. Example: dir/x.CATPart with outputpath out gives out/x.stp.
            if (outputpath == null)
                ex_path = Path.ChangeExtension(fullPath, ".stp");
            else ex_path = Path.ChangeExtension(Path.Combine(outputpath, Path.GetFileNameWithoutExtension(fullPath)), ".stp");
            // ExportData acts on Catia.ActiveDocument, which is taken to be the document just
            // opened; the "stp" type argument selects the format.
            Catia.ActiveDocument.ExportData(ex_path, "stp");
            Catia.ActiveDocument.Close();

        }


        /// <summary>
        /// Opens each listed file from inputdir and saves it in inputdir under the same name with a
        /// .CATPart extension. Exceptions from Open or SaveAs are not caught, so one bad file stops
        /// the rest of the list.
        /// </summary>
        public static void convertCatPart2Step(Application Catia, string inputdir, string[] filesToConvert)
        {

            foreach (string file in filesToConvert)
            {
                // Only the extension is changed, whatever its case.
                string fileCat = Path.ChangeExtension(file, ".CATPart");
                string newPath = Path.Combine(inputdir, fileCat);
                string source = Path.Combine(inputdir, file);
                if (File.Exists(newPath))
                {
                    // Compares UTC write times. A target written at least 2 s after its source is
                    // skipped. Example: a target 5 s newer is skipped, while a target 1 s newer or
                    // older is converted again.
                    if (!(File.GetLastWriteTimeUtc(newPath).Subtract(File.GetLastWriteTimeUtc(source)).TotalSeconds < 2))
                        continue;
                }
                Catia.Documents.Open(source);
                Document ActiveDocument = Catia.ActiveDocument;
                ActiveDocument.SaveAs(newPath);
                // Closing the active document after each SaveAs releases it before the next file
                // is opened.
                Catia.ActiveDocument.Close();
            }

        }


        /// <summary>
        /// Casts the active window to a 3D specs-and-geometry window and reframes its viewer to fit
        /// all geometry. Any other kind of window makes the cast throw, and the exception is
        /// logged.
        /// </summary>
        public static void fitAll(Application Catia)
        {
            try
            {
                SpecsAndGeomWindow _geomWindow = null;
                _geomWindow = (SpecsAndGeomWindow)Catia.ActiveWindow;

                //Point of View
                Viewer3D Viewer = null;
                //Select the active view
                Viewer = (Viewer3D)_geomWindow.ActiveViewer;

                Viewer.Reframe();
                Viewpoint3D recenter = Viewer.Viewpoint3D;
            }
            catch (Exception ex)
            {
                MileLin.Macro.g_f_f(DateTime.Now.ToString() + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Counts geometrical-set content: top-level hybrid bodies; hybrid bodies and shapes inside
        /// each body and each top-level hybrid body; and shapes and body contents inside each
        /// ordered geometrical set. Any nonzero total gives true, and any exception gives false.
        /// Example: one ordered geometrical set holding 2 shapes and nothing else gives a total of
        /// 2, so the result is true.
        /// </summary>
        public static bool isHybridPart(Part part)
        {
            int countHybridBodies = 0;
            try
            {
                if (part.HybridBodies != null)
                    countHybridBodies += part.HybridBodies.Count;
                foreach (Body body in part.Bodies)
                {
                    if (body.HybridBodies != null)
                        countHybridBodies += body.HybridBodies.Count;
                    if (body.HybridShapes != null)
                        countHybridBodies += body.HybridShapes.Count;
                }
                foreach (HybridBody _Hbdy in part.HybridBodies)
                {

                    if (_Hbdy.HybridBodies != null)
                        countHybridBodies += _Hbdy.HybridBodies.Count;
                    if (_Hbdy.HybridShapes != null)
                        countHybridBodies += _Hbdy.HybridShapes.Count;
                }
                if (part.OrderedGeometricalSets != null)
                {

                    foreach (OrderedGeometricalSet _Hcol in part.OrderedGeometricalSets)
                    {
                        if (_Hcol.HybridShapes != null)
                            countHybridBodies += _Hcol.HybridShapes.Count;
                        foreach (Body _b in _Hcol.Bodies)
                        {
                            countHybridBodies += _b.HybridBodies.Count;
                            countHybridBodies += _b.HybridShapes.Count;
                        }
                    }
                }
                if (countHybridBodies != 0) return true;
            }
            catch (Exception ex)
            {
                MileLin.Macro.g_f_f(DateTime.Now.ToString() + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
                return false;
            }
            return false;
        }


        /// <summary>
        /// File-based test: finds the first "HybridBody" in the raw bytes and reads the single byte
        /// after it. The result is true unless the text is absent or is followed by a newline.
        /// Example: "HybridBody\n" gives false and "HybridBody1" gives true.
        /// </summary>
        public static bool isHybridPart(string fullPath)
        {
            try
            {
                if (!File.Exists(fullPath))
                    return false;
                byte[] data = File.ReadAllBytes(fullPath);
                byte[] version_byte = Encoding.ASCII.GetBytes("HybridBody");
                int index_version_begin = IndexOf(data, version_byte);
                // When the marker is absent the index is -1, so byte 9 is read. The -1 test below
                // still returns false, and a file shorter than 10 bytes throws, which also ends in
                // false.
                int index_version_num = index_version_begin + "HybridBody".Length;
                byte[] HybridBody = SubArray(data, index_version_num, 1);
                string hb = Encoding.UTF8.GetString(HybridBody);
                if (index_version_begin == -1 || hb.Equals("\n"))
                    return false;
                return true;
            }
            catch (Exception ex)
            {
                MileLin.Macro.g_f_f(DateTime.Now.ToString() + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
                return false;
            }
        }




        /// <summary>
        /// Reads HybridDesignMode from the part infrastructure settings; returns false when
        /// controllers are absent or on any exception.
        /// </summary>
        public static bool isHybridEnv(Application Catia)
        {
            try
            {
                if (Catia.SettingControllers != null)
                {
                    SettingControllers _settingControllers = Catia.SettingControllers;
                    PartInfrastructureSettingAtt ColorsZoneSettings = (PartInfrastructureSettingAtt)_settingControllers.Item("CATMmuPartInfrastructureSettingCtrl");

                    return ColorsZoneSettings.HybridDesignMode;
                }
                return false;
            }
            catch (Exception ex)
            {
                MileLin.Macro.g_f_f(DateTime.Now.ToString() + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
                return false;
            }

        }
        /// <summary>
        /// Writes HybridDesignMode and saves the repository. The previous value is not kept, so a
        /// caller that needs to restore it must read it first with isHybridEnv.
        /// </summary>
        public static void setHybridEnvironment(Application Catia, bool value)
        {
            try
            {
                if (Catia.SettingControllers != null)
                {
                    SettingControllers _settingControllers = Catia.SettingControllers;
                    PartInfrastructureSettingAtt ColorsZoneSettings = (PartInfrastructureSettingAtt)_settingControllers.Item("CATMmuPartInfrastructureSettingCtrl");
                    ColorsZoneSettings.HybridDesignMode = value;
                    ColorsZoneSettings.SaveRepository();
                }

            }
            catch (Exception ex)
            {
                MileLin.Macro.g_f_f(DateTime.Now.ToString() + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
            }

        }

        /// <summary>
        /// Creates a new Product document and returns it through productDocument1. Before Add, any
        /// enabled popup owned by the CNEXT main window is passed to CloseWindow, which in Win32
        /// minimizes a window rather than destroying it. After Add, a popup that appears is brought
        /// to the front and sent Enter. productDocument1 is null when no CNEXT process runs or on
        /// any exception.
        /// </summary>
        public static void createAssembly(Application Catia, out ProductDocument productDocument1, string AssemName)
        {
            try
            {

            Process[] piCATIA = Process.GetProcessesByName("CNEXT");
            productDocument1 = null;
            if (piCATIA.Count() > 0)
            {
                Process CATIAProcess = piCATIA[0];
                IntPtr hChildWnd = IntPtr.Zero;
                IntPtr hEnablePopUp = IntPtr.Zero;
                hChildWnd = CATIAProcess.MainWindowHandle;
                hEnablePopUp = GetWindow(hChildWnd, GW_ENABLEDPOPUP);
                if (hEnablePopUp != IntPtr.Zero)
                {
                    CloseWindow(hEnablePopUp);
                }

                productDocument1 = (ProductDocument)Catia.Documents.Add("Product");
                hChildWnd = CATIAProcess.MainWindowHandle;
                hEnablePopUp = GetWindow(hChildWnd, GW_ENABLEDPOPUP);
                if (hEnablePopUp != IntPtr.Zero)
                {
                    DesktopWindowsStuff.SetForegroundWindow(hEnablePopUp);
                    // SendKeys types into whatever window is active, so Enter reaches the popup
                    // only if SetForegroundWindow has made it active.
                    SendKeys.SendWait("{Enter}");
                }
            }
                }
            catch (Exception ex)
            {
                productDocument1 = null;
                MileLin.Macro.g_f_f(DateTime.Now.ToString() + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
            }

        }

        /// <summary>
        /// Searches all folders below startPath for files matching part; EnumerateFiles treats part
        /// as a search pattern, so wildcards work. dir receives the folder of the first file
        /// enumerated and is left untouched when nothing matches. A missing or unreadable folder
        /// throws, because nothing here catches it.
        /// </summary>
        public static bool findFilePart(string startPath, string part, ref string dir)
        {
            //get folder
            var detectedSubfolder = new DirectoryInfo(startPath)
            .EnumerateFiles(part, SearchOption.AllDirectories)
            .Select(d => d.FullName).ToList();
            if (detectedSubfolder.Count > 0)
            {
                dir = Path.GetDirectoryName(detectedSubfolder[0]);
                return true;
            }
            return false;
        }



        /// <summary>
        /// Resolves the full path of partName under startPath, preferring the CUSTOM tree over
        /// FCSSYSTEM. For tables, both trees are searched recursively; otherwise only the subfolder
        /// named by the part's prefix before its first underscore is tried. outFile is set even on
        /// failure, and false is returned with a log entry when the file is not found.
        /// </summary>
        public static bool getFolderDir(string startPath, string partName, bool isTable, out string outFile)
        {

            string debit_2d = Path.Combine(startPath, "FCSSYSTEM");
            string fusion_2d = Path.Combine(startPath, "CUSTOM");
            string dirName = string.Empty;
            string dirName90 = string.Empty;
            bool found = false;
            outFile = string.Empty;
            if (isTable)
            {
                if (Directory.Exists(fusion_2d))
                {
                    found = findFilePart(fusion_2d, partName, ref dirName);
                    if (found)
                        outFile = Path.Combine(dirName, partName);
                    else
                    {
                        // FCSSYSTEM is searched without an existence check, so a missing folder
                        // makes findFilePart throw out of this method.
                        found = findFilePart(debit_2d, partName, ref dirName90);
                        outFile = Path.Combine(dirName90, partName);
                    }
                }
                else
                {
                    found = findFilePart(debit_2d, partName, ref dirName90);
                    outFile = Path.Combine(dirName90, partName);

                }
                if (!found)
                {
                    // After a failed table search, outFile falls back to the bare part name.
                    outFile = partName;
                    MileLin.Macro.g_f_f(outFile + " does not exist");
                    return false;
                }
            }
            else
            {
                // Example: partName ABC_12.CATPart tries CUSTOM/ABC/ABC_12.CATPart and then
                // FCSSYSTEM/ABC/ABC_12.CATPart. A name without an underscore uses the whole name
                // as the folder.
                dirName = Path.Combine(fusion_2d, partName.Split('_')[0]);
                dirName90 = Path.Combine(debit_2d, partName.Split('_')[0]);
                if (Directory.Exists(dirName))
                {
                    outFile = Path.Combine(dirName, partName);
                    if (File.Exists(outFile))
                        return true;
                    else
                        outFile = Path.Combine(dirName90, partName);

                }
                else
                    outFile = Path.Combine(dirName90, partName);
            }

            // This final existence check covers the table result and both FCSSYSTEM fallback
            // paths.
            if (!File.Exists(outFile))
            {
                MileLin.Macro.g_f_f(outFile + " does not exist");
                return false;
            }
            return true;


        }



        /// <summary>
        /// Inverts a 4x4 rigid transform stored as 16 values, with the 3x3 rotation in elements
        /// 0-2, 4-6 and 8-10 and the translation in 12-14. The rotation is transposed, and each new
        /// translation term is minus the dot product of the old translation with a rotation row.
        /// This equals the true inverse only when the rotation part is orthonormal. Building the
        /// result in temp first lets orig and inverse be the same array. Example: identity rotation
        /// with translation 1,2,3 gives translation -1,-2,-3.
        /// </summary>
        public static void invertMatrix(double[] orig, double[] inverse)
        {

            double[] temp = new double[16];
            temp[0] = orig[0];
            temp[1] = orig[4];
            temp[2] = orig[8];
            temp[3] = 0;
            temp[4] = orig[1];
            temp[5] = orig[5];
            temp[6] = orig[9];
            temp[7] = 0;
            temp[8] = orig[2];
            temp[9] = orig[6];
            temp[10] = orig[10];
            temp[11] = 0;
            for (int i = 0; i < 3; i++)
                temp[12 + i] = -orig[12] * orig[i * 4] - orig[13] * orig[1 + i * 4] - orig[14] * orig[2 + i * 4];
            temp[15] = 1;

            for (int i = 0; i < 16; i++) inverse[i] = temp[i];
        }

        public static void getMAtrix16(string input, out double[] Matrix, out object[] invertMatrix12)
        {
            string[] cube_Matrix = input.Split('|');
            Matrix = new double[16];
            for (int i = 0; i < 16; i++)
                Matrix[i] = Convert.ToDouble(cube_Matrix[i]);

            double[] Matrix16 = new double[16];
            invertMatrix(Matrix, Matrix16);
            invertMatrix12 = new object[12];
            invertMatrix12[0] = Convert.ToDouble(Matrix16[0]);
            invertMatrix12[1] = Convert.ToDouble(Matrix16[1]);
            invertMatrix12[2] = Convert.ToDouble(Matrix16[2]);
            invertMatrix12[3] = Convert.ToDouble(Matrix16[4]);
            invertMatrix12[4] = Convert.ToDouble(Matrix16[5]);
            invertMatrix12[5] = Convert.ToDouble(Matrix16[6]);
            invertMatrix12[6] = Convert.ToDouble(Matrix16[8]);
            invertMatrix12[7] = Convert.ToDouble(Matrix16[9]);
            invertMatrix12[8] = Convert.ToDouble(Matrix16[10]);
            invertMatrix12[9] = Convert.ToDouble(Matrix16[12]);
            invertMatrix12[10] = Convert.ToDouble(Matrix16[13]);
            invertMatrix12[11] = Convert.ToDouble(Matrix16[14]);
        }

        /// <summary>
        /// Builds 12 boxed doubles from '|'-separated text. Exactly twelve fields are taken in
        /// order; any other count is read as a 16-value matrix, keeping the first three of each
        /// group of four. Example: 16 fields keep indices 0-2, 4-6, 8-10 and 12-14. A count below
        /// 16 other than 12 throws, and parsing follows the current culture.
        /// </summary>
        public static void getMatrix(string input, out object[] Matrix)
        {

            string[] cube_Matrix = input.Split('|');
            if (cube_Matrix.Length == 12)
            {
                Matrix = new object[12];
                for (int i = 0; i < 12; i++)
                    Matrix[i] = Convert.ToDouble(cube_Matrix[i]);
            }
            else
            {
                Matrix = new object[12];
                for (int i = 0; i < 3; i++)
                {
                    Matrix[i] = Convert.ToDouble(cube_Matrix[i]);
                    Matrix[i + 3] = Convert.ToDouble(cube_Matrix[i + 4]);
                    Matrix[i + 6] = Convert.ToDouble(cube_Matrix[i + 8]);
                    Matrix[i + 9] = Convert.ToDouble(cube_Matrix[i + 12]);
                }
            }

        }

        /// <summary>
        /// Works like the object[] overload but returns plain doubles, with the same 12-field and
        /// 16-field rules.
        /// </summary>
        public static void getMatrix(string input, out double[] Matrix)
        {
            string[] cube_Matrix = input.Split('|');
            if (cube_Matrix.Length == 12)
            {
                Matrix = new double[12];
                for (int i = 0; i < 12; i++)
                    Matrix[i] = Convert.ToDouble(cube_Matrix[i]);
            }
            else
            {
                Matrix = new double[12];
                for (int i = 0; i < 3; i++)
                {
                    Matrix[i] = Convert.ToDouble(cube_Matrix[i]);
                    Matrix[i + 3] = Convert.ToDouble(cube_Matrix[i + 4]);
                    Matrix[i + 6] = Convert.ToDouble(cube_Matrix[i + 8]);
                    Matrix[i + 9] = Convert.ToDouble(cube_Matrix[i + 12]);
                }
            }

        }

        //Ripiego sul dizionario di sistema
        //per ottenere la lingua in stringa estesa per poi riconvertirla in codice
        //Numerico
        static int getDefaultSystemLanguage()
        {
            try
            {
                //ripiego sulle impostazioni di sistema
                string language = System.Globalization.CultureInfo.CurrentCulture.Name;
                // Only the culture's language prefix is checked, so en-GB and en-US give the same
                // code; en-, it- and de- each map to a fixed number, and any other culture gives
                // -1.
                if (language.StartsWith("en-"))
                    return 714;
                else if (language.StartsWith("it-"))
                    return 706;
                else if (language.StartsWith("de-"))
                    return 602;
                else
                    return -1;
            }
            catch (Exception ex)
            {
                MileLin.Macro.g_f_f(ex.Message + Environment.NewLine + ex.StackTrace);
            }
            return -1; //lingua non riconosciuta
        }

        //Ricava la lingua impostata sulle impostazioni di catia
        //Se vale 0 allora prendo direttamente quella del pc con il dizionario di sistema    
        public static int getCatiaLanguage(Application Catia)
        {
            // Reads DocLanguage from the documentation setting controller and logs it. A value of
            // 0 falls back to the system culture; -1 comes back on any exception or when that
            // culture is not mapped.
            try
            {
                SettingControllers _settingControllers;
                _settingControllers = Catia.SettingControllers;
                DocumentationSettingAtt settingController = (DocumentationSettingAtt)
                _settingControllers.Item("CATCafDocumentationSettingCtrl");
                int iLanguageCode = settingController.DocLanguage;
                MileLin.Macro.g_f_f("iLanguageCode->" + iLanguageCode.ToString());

                if (iLanguageCode == 0)
                    return getDefaultSystemLanguage();
                else return iLanguageCode;


            }
            catch (Exception ex)
            {
                MileLin.Macro.g_f_f(ex.Message + Environment.NewLine + ex.StackTrace);

            }

            return -1;
        }
    }

}
