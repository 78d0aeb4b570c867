/*
 * Lists the iMode values for ShapeFactory.AddNewDraft; values follow declaration order from zero,
 * so reordering changes the numbers sent.
 */
namespace PARTITF{    using System.Runtime.InteropServices;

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
