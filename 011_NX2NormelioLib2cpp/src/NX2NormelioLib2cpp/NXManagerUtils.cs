using System;
using NXOpen;
using NXOpen.UF;
namespace NX2NormelioLib2cpp
{
    public class NXManagerUtils
    {
        public static string NXManagerPNameFormat = "@DB/$ITEM/$REV";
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
