using NXOpen;

namespace NX2NormelioLib2cpp.UFunWrapper
{
    /// <summary>
    /// Holds attribute helpers for NX objects; the shown body declares no members.
    /// </summary>
    public class Attributes
    {
        
    }

}
