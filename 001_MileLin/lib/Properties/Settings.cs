/*
 * Keeps three per-user settings through ApplicationSettingsBase, each read and written by name
 * through the base indexer.
 */
using System.Configuration;

namespace MileLin.Properties
{
    /// <summary>The viewer's user settings, read and saved by the filter, note and colour windows.</summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the single instance for access from several threads; every caller
        /// shares this one object.
        /// </summary>
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool FilterUseList
        {
            get { return (bool)this["FilterUseList"]; }
            set { this["FilterUseList"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string BlyNoteSettingsDataT
        {
            get { return (string)this["BlyNoteSettingsDataT"]; }
            set { this["BlyNoteSettingsDataT"] = value; }
        }

        /// <summary>
        /// No default value is given, so this reads null until a colour list has been stored and
        /// saved.
        /// </summary>
        [UserScopedSetting, SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public int[] CustomColors
        {
            get { return (int[])this["CustomColors"]; }
            set { this["CustomColors"] = value; }
        }
    }
}
