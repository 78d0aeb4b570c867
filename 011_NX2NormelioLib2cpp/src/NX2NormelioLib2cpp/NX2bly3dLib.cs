using NXOpen;
using NXOpen.Assemblies;

using NXOpen.Drawings;
using NXOpen.UF;
using NXOpen.Utilities;
using NXOpen.Facetting;
using NXOpen.Features;
using NXOpen.LogOperations;
using NXOpen.Motion;
using Microsoft.Win32;

using NXOpen.VectorArithmetic;

using System.Windows.Forms;
using NXOpen.Utilities.NXObjectManagement;
using System.Xml.Serialization;
using NX2NormelioLib2cpp;

namespace NX2NormelioLib2cpp
{
    internal class NX2bly3dLib
    {

        /// <summary>
        /// Starts unset; pda has no initializer and so starts as null.
        /// </summary>
        NX2Garteria_ nnn= null;
        PannelliDiAppoggio pda;
	}

}
