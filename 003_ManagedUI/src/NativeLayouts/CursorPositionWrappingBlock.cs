/*
 * Gives the 64-byte native layout of the block that NativeStructHandle targets; only the first 8
 * bytes are declared, and Size pads the rest.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NativeLayouts
{
	[StructLayout(LayoutKind.Sequential, Size = 64)]
	[NativeCppClass]
	[UnsafeValueType]
	public struct CursorPositionWrappingBlock
	{
		private long m_FirstField;

		[SpecialName]
		public static unsafe void DestroyNative(CursorPositionWrappingBlock* block)
		{
			global::Module1.DestroyStruct((global::NativeStruct*)block);
		}
	}
}
