/*
 * Entry points that initialize the UF layer and run a conversion through NX2bly3dLib.Converti.
 * Main first removes a stale file and hooks assembly resolution; Main2 skips both steps.
 * LeggiAttributi returns an object's attributes through Attributes.GetAttributes.
 */
using System;
using NXOpen;
using NXOpen.Assemblies;
using NXOpen.Drawings;
using NXOpen.UF;
using NXOpen.Utilities;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace NX2NormelioLib2cpp
{
    public class NX2Normelio
    {
		public static unsafe int Main(string[] args)
		{
			Module1.@remove(Module1.GetStaleFilePath());
			// Hooked before UF_initialize and Converti run, so any assembly resolution failures
			// during them reach Module1.OnAssemblyResolve.
			AppDomain.CurrentDomain.AssemblyResolve += Module1.OnAssemblyResolve;
			Module1.UF_initialize();
			new NX2bly3dLib().Converti();
			return 0;
		}

		public static int Main2(string[] args)
		{
			Module1.UF_initialize();

			new NX2bly3dLib().Converti();
			return 0;
		}

		#region Gestione Lockdown 23-10-2011

		public static int GetUnloadOption(string arg) { return 2; }

		/// <summary>
		/// Returns a list of the attributes selected or on a object
		/// </summary>
		public static string[] LeggiAttributi(uint M, bool checkStock)
		{
			var values = NX2NormelioLib2cpp.UFunWrapper.Attributes.GetAttributes(M);
			return values;
		}



		#endregion    
    }
}
