namespace PARTITF{    using System.Runtime.InteropServices;

    [TypeIdentifier("d8431606-e4b5-11d1-a5d3-00a0c95752ed","PARTITF.CatDraftMultiselectionMode")]
    public enum CatDraftMultiselectionMode
    {
        // Enumerator: catNoneDraftMultiselectionMode (0)
        catNoneDraftMultiselectionMode,
        // Enumerator: catDraftMultiselectionByNeutralMode (1)
        catDraftMultiselectionByNeutralMode,
    }
}
