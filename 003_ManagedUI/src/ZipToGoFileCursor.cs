/*
 * Wraps a pointer to a native file-cursor record: reset passes it to the native reset routine, and
 * disposing releases the pointer, while the non-disposing path finalizes it instead.
 */
using System;
using NativeLayouts;

public sealed partial class ZipToGoFileCursor : IDisposable
{
    private unsafe ZipToGoFileCursorRecord* pPtr;

    public unsafe void reset()
    {
        Module1.ResetFileCursor(pPtr);
    }

    private void Dispose(bool disposing)
    {
        if (disposing)
        {
            ReleasePointer();
        }
        else
        {
            FinalizePointer();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
