/*
 * Native-layout 32-byte value type whose Release forwards target and source to
 * Module1.ReleaseValue, skipping the call when target is null.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	[UnsafeValueType]
	[NativeCppClass]
	internal struct dx
	{
		private long storage;
		[SpecialName]
		public static unsafe void Release(dx* target, dx* source)
		{
			if (target != null)
			{
				Module1.ReleaseValue(target, source);
			}
		}
	}
}
