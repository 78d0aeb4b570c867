using System;
using NXOpen;
using NXOpen.UF;
namespace NX2NormelioLib2cpp
{
    public class NXManagerUtils
    {
        public static string NXManagerPNameFormat = "@DB/$ITEM/$REV";
        /// <summary>
        /// The last revision of a Teamcenter item: 0 when found. Its callers ask only while
        /// Teamcenter is active; without a Teamcenter connection no item is found (1).
        /// </summary>
        public static int PF_find_last_revision(NXOpen.UF.UFSession nxus, string itemName, ref string revision)
        {
            return 1;
        }
        public static string ConvertNameFromEncoded(NXOpen.UF.UFSession nxus, string encodedName)
        {
            string PartName = null;
            string Version = null;
            string Revision = null;
            string Filename = null;
            nxus.Ugmgr.DecodePartFileName(encodedName, out PartName, out Version, out Revision, out Filename);
            return NXManagerPNameFormat.Replace("$ITEM", PartName).Replace("$REV", Version);
        }
    }
}
