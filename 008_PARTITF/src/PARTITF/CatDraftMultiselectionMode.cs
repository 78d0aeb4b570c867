/*
 * Lists the iMultiselectionMode values for ShapeFactory.AddNewDraft; implicit values come from
 * position, so the order must stay fixed.
 */
namespace PARTITF{    using System.Runtime.InteropServices;

    public enum CatDraftMultiselectionMode
    {
        // Enumerator: catNoneDraftMultiselectionMode (0)
        catNoneDraftMultiselectionMode,
        // Enumerator: catDraftMultiselectionByNeutralMode (1)
        catDraftMultiselectionByNeutralMode,
    }
}
