/*
 * Wraps a pointer to a native file record whose leading field holds a pointer to the file-info
 * interface. GetFileInfo and op_MemberSelection both return that stored pointer, reset passes the
 * record to a native reset routine, and disposing releases the pointer.
 */
using System;
using NativeLayouts;

public sealed partial class ZipToGoFileHandle : IDisposable
{
    private unsafe ZipToGoFileRecord* pPtr;

    public unsafe IZipToGoFileInfo* GetFileInfo()
    {
        return *(IZipToGoFileInfo**)pPtr;
    }

    public unsafe IZipToGoFileInfo* op_MemberSelection()
    {
        return *(IZipToGoFileInfo**)pPtr;
    }

    public unsafe void reset()
    {
        Module1.ResetFileInfo(pPtr);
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
