using System.Runtime.CompilerServices;

// The host example docks AlsaRel through Module1.DockBly4Calbeno as the native host did; the tests
// reach the module the same way.
[assembly: InternalsVisibleTo("AlsaRelHost")]
[assembly: InternalsVisibleTo("Tests")]
