/*
 * A fixed 64-byte native storage block whose Destroy passes it to Module1.DestroyStorage.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace NativeLayouts
{
    [StructLayout ( LayoutKind.Sequential , Size = 64 )]
    [NativeCppClass]
    [UnsafeValueType]
    public struct NativeBlock
    {
        /// <summary>
        /// Only the first 8 of the 64 bytes are named; Size sets the full length.
        /// </summary>
        private long m_Data;

        [SpecialName]
        public static unsafe void Destroy ( NativeBlock* block )
        {
            Module1.DestroyStorage ( (NativeStorage*)block );
        }
    }
}
