/*
 * Lists the iNeutralMode values for ShapeFactory.AddNewDraft; each value is its position from
 * zero, so members must not be reordered.
 */
namespace PARTITF{    using System.Runtime.InteropServices;

    public enum CatDraftNeutralPropagationMode
    {
        // Enumerator: catNoneDraftNeutralPropagationMode (0)
        catNoneDraftNeutralPropagationMode,
        // Enumerator: catSmoothDraftNeutralPropagationMode (1)
        catSmoothDraftNeutralPropagationMode,
    }
}
