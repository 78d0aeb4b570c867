/*
 * Keeps named note display settings (font, colours, text template) in a list persisted as a
 * serialized string in application settings. GetData loads that list once into a static cache and
 * falls back to a fresh instance on failure. It also ensures the list has at least one entry,
 * saving when it had to add a default. ActiveDefault returns the selected entry, or the first one
 * when none is selected.
 */
using System;
using System.Drawing;

namespace MileLin
{
    [Serializable]
    public class BlyNoteSettingsData
    {
        internal BlyNoteSettingData currentData;
        /// <summary>
        /// The getter yields -1 when nothing is selected. An out-of-range value in the setter, such
        /// as 5 on a two-item list, clears the selection instead of throwing.
        /// </summary>
        public int currentDataIndex { get { return BlyNoteSettingL.IndexOf(currentData); } set { currentData = value>=0 && value<BlyNoteSettingL.Count ? BlyNoteSettingL[value] : null; } }
        public System.ComponentModel.BindingList<BlyNoteSettingData> BlyNoteSettingL { get; set; } = new System.ComponentModel.BindingList<BlyNoteSettingData>();
        internal void SaveData()
        {
            MileLin.Properties.Settings.Default.BlyNoteSettingsDataT = Utility2.Serialize(this);
            MileLin.Properties.Settings.Default.Save();
        }
        static BlyNoteSettingsData bnd;
        internal static BlyNoteSettingsData GetData()
        {
            try
            {
                // Deserializes only on the first call that finds stored text. An exception is
                // shown to the user, and the code continues with a fresh instance.
                if (bnd == null && !string.IsNullOrEmpty(MileLin.Properties.Settings.Default.BlyNoteSettingsDataT))
                    bnd = MileLin.Utility2.Deserialize<BlyNoteSettingsData>(MileLin.Properties.Settings.Default.BlyNoteSettingsDataT);
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, "Error");
            }
            // Any failure or absence of stored data still yields a usable instance, so callers
            // never get null.
            if (bnd == null)
                bnd = new BlyNoteSettingsData();
            if (bnd.BlyNoteSettingL.Count == 0)
            {
                bnd.BlyNoteSettingL.Add(BlyNoteSettingData.Default());
                bnd.SaveData();
            }
            return bnd;
        }

        internal static BlyNoteSettingData ActiveDefault()
        {
            // Calls GetData each time; after the first call this only reads the cached instance,
            // apart from re-adding a default if the list was emptied.
            if (GetData().currentData == null)
                return GetData().BlyNoteSettingL[0];
            return GetData().currentData;
        }
    }

    [Serializable]
public class BlyNoteSettingData
{
  public string SettingsName { get; set; } = "Default";
  [System.Xml.Serialization.XmlIgnore]
  public System.Drawing.Font TextFont { get; set; } = SystemFonts.DefaultFont;
  /// <summary>
  /// XmlIgnore keeps Font and Color out of XML, so these string and int mirrors carry them instead.
  /// For example, White round-trips as its ARGB integer.
  /// </summary>
  public string serializedFont { get => System.ComponentModel.TypeDescriptor.GetConverter(typeof(Font)).ConvertToString(TextFont); set => TextFont = (Font)System.ComponentModel.TypeDescriptor.GetConverter(typeof(Font)).ConvertFromString(value); }
  [System.Xml.Serialization.XmlIgnore]
  public Color BackColor { get; set; } = Color.White;
  public int serializedBackColor { get => BackColor.ToArgb(); set => BackColor = Color.FromArgb(value); }
  [System.Xml.Serialization.XmlIgnore]
  public Color ForeColor { get; set; } = Color.DarkGray;
  public int serializedForeColor { get => ForeColor.ToArgb(); set => ForeColor = Color.FromArgb(value); }
  public string TextTemplate { get; set; } = "$NAME\r\n$WEIGHT";

  internal static BlyNoteSettingData Default() => new BlyNoteSettingData();
}
}
