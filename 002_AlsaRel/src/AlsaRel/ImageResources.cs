using System.Drawing;

namespace AlsaRel
{
	public class ImageResources
	{
		/// <summary>
		/// Loads a resource by numeric ID from PridaRo.dll.
		/// </summary>
		public static Image getImageFromResIII(int resource_ID)
		{
			return Module1.getImageFromRes(resource_ID, "PridaRo.dll");
		}

		public static Image getImageFromResIII2(int resource_ID, string Library)
		{
			return Module1.getImageFromRes(resource_ID, Library);
		}
	}
}
