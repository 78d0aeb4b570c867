/*
 * Declares part of the partial NX2bly3dLib class with two instance fields, nnn starting as null.
 */
using NXOpen;
using NXOpen.Assemblies;

using NXOpen.Drawings;
using NXOpen.UF;
using NXOpen.Utilities;
using Microsoft.Win32;


using System.Windows.Forms;
using System.Xml.Serialization;
using NX2NormelioLib2cpp;

namespace NX2NormelioLib2cpp
{
    internal partial class NX2bly3dLib
    {

        NX2Bly_ nnn= null;
        PannelliDiAppoggio pda;
	}

}
