/*
 * Persists user settings: Settaggi holds window size, UI flags, language, filters and a list of
 * ShortcutInfo entries, loaded from and saved to a .sett file under the local application data
 * folder by static methods that work on RenderC.Setts. SaveSettings reads RenderC.Setts, which
 * GetSettings fills. Each ShortcutInfo maps a control name to shortcut text, and Fire resolves
 * that name to a control on a SymeNixL2 form. It then toggles a check box, invokes the control's
 * Click handlers through reflection, or passes the name to RenderC.ExecuteCommand when no control
 * matches.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;


namespace MileLin
{
    [Serializable]
    public class ShortcutInfo
    {
        public string ButtonName;
        public string ShortCutText;
        /// <summary>
        /// Both runtime fields are excluded from serialization, so entries loaded from disk start
        /// with them null; Fire fills C and click on first use and reuses them afterwards.
        /// </summary>
        [NonSerialized, System.Xml.Serialization.XmlIgnore] private Delegate click;
        [NonSerialized, System.Xml.Serialization.XmlIgnore] public Control C;

        public ShortcutInfo()
        {
        }

        public ShortcutInfo(string ButtonName_, string Combination_)
        {
            ButtonName = ButtonName_;
            ShortCutText = Combination_;
        }

        /// <summary>
        /// Depth-first search by control Name. A control already cached in C is returned first. A
        /// SymeNixL1 also has its FM searched. Returns null when nothing matches.
        /// </summary>
        public Control FindControl(Control C1)
        {
            // A cached control short-circuits the search at every level of recursion, so once C is
            // set the walk never runs.
            if (C != null) return C;
            foreach (Control T in C1.Controls)
            {
                if (T.Name == ButtonName) return T;
                Control found = FindControl(T);
                if (found != null) return found;
            }
            // FM is searched only after every child subtree of C1 has been checked without a
            // match.
            if (C1 is SymeNixL1 F && F.FM != null) return FindControl(F.FM);
            return null;
        }

        public void Fire(SymeNixL2 BL2)
        {
            // First call for this entry resolves the control by name; when no control carries
            // ButtonName, the name goes to RenderC.ExecuteCommand instead and C stays null, so the
            // lookup repeats on the next call.
            if (C == null)
            {
                C = FindControl(BL2);
                if (C == null)
                {
                    RenderC.ExecuteCommand(ButtonName);
                    return;
                }
            }
            // Check boxes are toggled directly rather than clicked, e.g. Checked true becomes
            // false, and their Click handlers are not invoked.
            if (C is System.Windows.Forms.CheckBox)
            {
                System.Windows.Forms.CheckBox C1 = (System.Windows.Forms.CheckBox)C;
                C1.Checked = !C1.Checked;
                return;
            }
            //Trova il backing field guessing
            if (click == null)
            {
                // Reads the Click handlers from outside the control: Control keeps a static key
                // object for its Click event, and Component's non-public Events list maps that key
                // to the combined delegate. The result is cached in click, so later calls reuse
                // the delegate found on the first Fire.
                var eventClick = typeof(Control).GetField("EventClick", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
                var eventsProperty = typeof(System.ComponentModel.Component).GetProperty("Events", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                var key = eventClick.GetValue(null);
                var list = (System.ComponentModel.EventHandlerList)eventsProperty.GetValue(C, null);
                click = list[key];
                // A control with no Click subscribers does nothing, and click stays null, so the
                // lookup is retried on the next Fire.
                if (click == null) return;
            }

            EventArgs EA = EventArgs.Empty;
            // Each subscriber is invoked separately through reflection, with the control as sender
            // and EventArgs.Empty, in the delegate's invocation order.
            foreach (Delegate T in click.GetInvocationList())
            {
                T.Method.Invoke(T.Target, new object[] { this.C, EA });
            }

        }


    }
    /// <summary>
    /// La classe contenente le variabili.
    /// </summary>
    [Serializable]
    public class Settaggi
    {
        /// <summary>
        /// GetSettings makes sure this list is non-null and seeds defaults when it is empty;
        /// SaveSettings removes duplicate ButtonName entries before writing.
        /// </summary>
        public List<ShortcutInfo> ShortCutL;
        public int Width;
        public int Height;
        public bool maximized;
        public bool noHideButtons;
        public bool treeviewShown;

        public int FMPosition;
        public SelectionType SelectionT = SelectionType.ComponentSelection;
        public string Language_ = "enText";
        public Settaggi()
        {

        }

        public string ADVFilters { get; set; }

        /// <summary>
        /// Settings folder under the per-user local application data directory; GetSettings creates
        /// it if it is missing.
        /// </summary>
        public static string WritingPath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "NormeLio");
        /// <summary>
        /// The file name follows the executable name, e.g. an executable App.exe reads and writes
        /// App.sett.
        /// </summary>
        private static string SettingName { get { return Path.GetFileNameWithoutExtension(Application.ExecutablePath) + ".sett"; } }

        /// <summary>
        /// Opens the settings from the xml file
        /// </summary>
        internal static void GetSettings(RenderC R)
        {

            if (!Directory.Exists(WritingPath)) Directory.CreateDirectory(WritingPath);
            string A = Path.Combine(WritingPath, SettingName);
            // Called before the existence check and the read below, so whatever it does to A is
            // already in place when the file is read.
            RenderC.UpdateSingleFile(Path.GetDirectoryName(Application.ExecutablePath), WritingPath, "NormeLio.sett", A, false);
            // Setts is cleared first, so a missing file or a null deserialization result leaves it
            // null and the next check replaces it with a new instance.
            RenderC.Setts = null;
            if (File.Exists(A))
            {
                RenderC.Setts = MileLin.Utility2.Deserialize<Settaggi>(File.ReadAllText(A));
            }
            // The stored window size is applied only when settings came from the file; a new
            // Settaggi leaves the form size untouched, since its Width and Height are zero.
            if (RenderC.Setts == null) RenderC.Setts = new Settaggi();
            else if (R.F != null)
            {
                R.F.Width = RenderC.Setts.Width;
                R.F.Height = RenderC.Setts.Height;
            }
            if (RenderC.Setts.ShortCutL == null) RenderC.Setts.ShortCutL = new System.Collections.Generic.List<ShortcutInfo>();
            // An empty list, whether new or saved empty, is seeded with twelve Ctrl shortcuts
            // keyed by control name.
            if (RenderC.Setts.ShortCutL.Count == 0)
            {
                RenderC.Setts.ShortCutL.Add(new ShortcutInfo("ShowInfoTS", "CTrl + I"));
                RenderC.Setts.ShortCutL.Add(new ShortcutInfo("FitAllB", "CTrl + F"));
                RenderC.Setts.ShortCutL.Add(new ShortcutInfo("UndoB", "CTrl + Z"));
                RenderC.Setts.ShortCutL.Add(new ShortcutInfo("RedoB", "CTrl + Y"));
                RenderC.Setts.ShortCutL.Add(new ShortcutInfo("TopViewButton", "CTrl + 1"));
                RenderC.Setts.ShortCutL.Add(new ShortcutInfo("BottomViewButton", "CTrl + 2"));
                RenderC.Setts.ShortCutL.Add(new ShortcutInfo("LeftViewButton", "CTrl + 3"));
                RenderC.Setts.ShortCutL.Add(new ShortcutInfo("RearViewButton", "CTrl + 4"));
                RenderC.Setts.ShortCutL.Add(new ShortcutInfo("RightViewButton", "CTrl + 5"));
                RenderC.Setts.ShortCutL.Add(new ShortcutInfo("FrontViewButton", "CTrl + 6"));
                RenderC.Setts.ShortCutL.Add(new ShortcutInfo("TrimetricViewButton", "CTrl + 7"));
                RenderC.Setts.ShortCutL.Add(new ShortcutInfo("IsometricViewButton", "CTrl + 8"));
            }
        }

        public string Language { get => Language_; set => Language_ = value; }

        /// <summary>
        /// Saves the settings to the xml file
        /// </summary>
        internal static void SaveSettings(RenderC R)
        {
            //Aggiorno le impostazioni
            Settaggi S = RenderC.Setts;
            // The form size is captured at save time so that the next GetSettings restores it.
            if (R.F != null)
            {

                S.Width = R.F.Width;
                S.Height = R.F.Height;
            }

            //Elimino i doubles
            if (S.ShortCutL != null)
            {
                // Removes earlier duplicates and keeps the last entry for each ButtonName.
                // Removing j, which is below i, shifts the current item down one slot, hence i--.
                // Trace [A,B,A]: i=2 matches j=0, the list becomes [B,A] and i=1; then i=0 finds
                // nothing, leaving [B,A].
                for (int i = S.ShortCutL.Count - 1; i >= 0; i--)
                {
                    for (int j = i - 1; j >= 0; j--)
                    {
                        // trova tutti i doubles
                        if (S.ShortCutL[i].ButtonName == S.ShortCutL[j].ButtonName)
                        {
                            S.ShortCutL.RemoveAt(j); //elimina il JItem e va indietro di 1
                            i--;
                        }
                    }
                }
            }
            //Scrivo il file
            try
            {
                // Any write or serialization failure is swallowed: the settings are not saved and
                // the caller is not told.
                File.WriteAllText(Path.Combine(WritingPath, SettingName), Utility2.Serialize<Settaggi>(S));
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Opens the AdvancedSettings form
        /// </summary>
        internal static void AdvancedSettings(RenderC R)
        {
            // ShowDialog blocks until the advanced settings form closes.
            AdvancedSettings LL = new AdvancedSettings(R);
            LL.ShowDialog();
        }

        #region Codice colori
        /// <summary>
        /// Custom colors are kept in the application's Properties settings, not in the .sett file,
        /// and every assignment saves them immediately.
        /// </summary>
        public static int[] CustomColors { get => Properties.Settings.Default.CustomColors; set { Properties.Settings.Default.CustomColors = value; Properties.Settings.Default.Save(); } }
        #endregion

    }




    class SharedPreferences
    {
        public SharedPreferences()
        {

        }

    }
}
