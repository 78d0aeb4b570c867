/*
 * Declares a COM settings controller for part infrastructure options, with two readable and
 * writable boolean modes and a call to save the repository.
 */
using System;
using System.Runtime.InteropServices;
using INFITF;

namespace MECMOD
{
    [ComImport]
    [Guid("4928CA46-0E13-4081-A1D2-77D3B9613E08")]
    public interface PartInfrastructureSettingAtt : SettingController
    {
        [DispId(1610940420)]
        void SaveRepository();

        bool HybridDesignMode
        {
            [DispId(1611005988)]
            get;
            // The setter uses the same dispatch id as the getter, as a COM property get and put
            // pair do; In marks the value as passed only into the call.
            [DispId(1611005988)]
            [param: In]
            set;
        }

        bool ColorSynchronizationMode
        {
            [DispId(1611006091)]
            get;
            [DispId(1611006091)]
            [param: In]
            set;
        }
    }
}
