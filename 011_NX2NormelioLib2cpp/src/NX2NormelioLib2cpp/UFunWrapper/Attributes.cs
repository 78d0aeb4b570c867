using NXOpen;

namespace NX2NormelioLib2cpp.UFunWrapper
{
    /// <summary>
    /// Holds attribute helpers for NX objects.
    /// </summary>
    public class Attributes
    {
        /// <summary>
        /// The string attributes of the object of tag M, as "title=value".
        /// </summary>
        public static string[] GetAttributes(uint M)
        {
            NXObject o = (NXObject)NXOpen.Utilities.NXObjectManager.Get((Tag)M);
            return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(o.GetUserAttributes(), a => a.Title + "=" + a.StringValue));
        }
    }

}
