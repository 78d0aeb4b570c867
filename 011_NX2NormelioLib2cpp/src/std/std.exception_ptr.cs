/*
 * Native-layout value type whose Destroy passes the given pointer, cast to void*, to
 * Module1.__ExceptionPtrDestroy.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
	/// <summary>
	/// Size fixes the struct at 16 bytes although only one 8-byte field is declared.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct exception_ptr
	{
		private long storage;
		[SpecialName]
		public static unsafe void Destroy(exception_ptr* ptr)
		{
			Module1.__ExceptionPtrDestroy((void*)ptr);
		}
	}
}
