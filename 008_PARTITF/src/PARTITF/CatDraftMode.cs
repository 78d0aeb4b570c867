namespace PARTITF{    using System.Runtime.InteropServices;

    [TypeIdentifier("d8431606-e4b5-11d1-a5d3-00a0c95752ed","PARTITF.CatDraftMode")]
    public enum CatDraftMode
    {
        // Enumerator: catStandardDraftMode (0)
        catStandardDraftMode,
        // Enumerator: catReflectKeepFaceDraftMode (1)
        catReflectKeepFaceDraftMode,
        // Enumerator: catReflectKeepEdgeDraftMode (2)
        catReflectKeepEdgeDraftMode,
    }
}
