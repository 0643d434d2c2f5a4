using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
	public sealed partial class NativeValueObserver : IDisposable
	{
		private unsafe NativeLayouts.Record085* pPtr;

		[SpecialName]
		public unsafe ValueCollectionObserver* op_MemberSelection()
		{
			// Reads the first 8 bytes at pPtr as a pointer, so this layout assumes a 64-bit
			// process.
			long result = *(long*)pPtr;
			GC.KeepAlive(this);
			return (ValueCollectionObserver*)result;
		}

		public unsafe void reset()
		{
			// After the reset, op_MemberSelection reads whatever the native reset left in the
			// slot.
			global::NativeMethods.ResetValueObserver(pPtr);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// When disposing is true, the observer is released. When it is false, we are on the
			// finalizer path and only the finalize routine runs.
			if (disposing)
			{
				ReleaseObserver();
				return;
			}
			FinalizeObserver();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
