namespace PARTITF{    using System.Runtime.InteropServices;

    [TypeIdentifier("d8431606-e4b5-11d1-a5d3-00a0c95752ed","PARTITF.CatDraftNeutralPropagationMode")]
    public enum CatDraftNeutralPropagationMode
    {
        // Enumerator: catNoneDraftNeutralPropagationMode (0)
        catNoneDraftNeutralPropagationMode,
        // Enumerator: catSmoothDraftNeutralPropagationMode (1)
        catSmoothDraftNeutralPropagationMode,
    }
}
