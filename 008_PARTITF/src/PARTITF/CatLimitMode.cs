namespace PARTITF{    using System.Runtime.InteropServices;

    /// <summary>
    /// Values come from position, from catOffsetLimit 0 to catUntilLimit 6. Limit.LimitMode sends
    /// them to COM as those integers, so inserting a member shifts every later one.
    /// </summary>
    public enum CatLimitMode
    {
        // Enumerator: catOffsetLimit (0)
        catOffsetLimit,
        // Enumerator: catUpToNextLimit (1)
        catUpToNextLimit,
        // Enumerator: catUpToLastLimit (2)
        catUpToLastLimit,
        // Enumerator: catUpToPlaneLimit (3)
        catUpToPlaneLimit,
        // Enumerator: catUpToSurfaceLimit (4)
        catUpToSurfaceLimit,
        // Enumerator: catUpThruNextLimit (5)
        catUpThruNextLimit,
        // Enumerator: catUntilLimit (6)
        catUntilLimit,
    }
}
