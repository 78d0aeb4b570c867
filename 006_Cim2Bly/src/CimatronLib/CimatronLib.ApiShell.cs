using System;

namespace CimatronLib
{
    public partial class CimatronClass
    {
        //DM e iDI per Api Shell, creati da InitializeE quando Utility.isValidCimatron()
        public ApiShell.DM aDM;
        public ApiShell.iDI aDI;

        /// <summary>
        /// Creates a Cimatron COM class: by its CLSID on Windows; elsewhere (Mono aborts on
        /// CreateInstance of a CLSID type) by its ProgId.
        /// </summary>
        private static object CreateCimObject(string clsid, string progId)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                return Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid(clsid)));
            }
            return Microsoft.VisualBasic.Interaction.CreateObject(progId);
        }
    }
}
