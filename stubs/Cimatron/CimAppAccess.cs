// Stand-in for Cimatron E's access classes (interop.CimAppAccess): they hand out the running
// session, starting it when none runs. Marked with a ProgId so that, where COM creation by CLSID is
// not available (Mono), Microsoft.VisualBasic.Interaction.CreateObject finds them.
using System.Runtime.InteropServices;
using interop.CimatronE;

namespace interop.CimAppAccess
{
    [ProgId("CimAppAccess.AppAccess"), Guid("FABE0B0E-DBCA-4150-8E36-10D9D19D7462")]
    public class AppAccess
    {
        public IApplication GetApplication() => Application.Running ?? (Application.Running = new Application());
    }

    [ProgId("CimAppAccess.CimUtilityApp"), Guid("EA2A1BE9-19D0-4394-8E65-256B78CECC1E")]
    public class CimUtilityApp
    {
        public object GetIApplication() => new AppAccess().GetApplication();
    }
}
