/*
 * Owns a native block holding a file type option reference pointer. get and op_MemberSelection
 * both dereference the block to return it, reset passes the block to NativeModule, and Dispose
 * frees it.
 */
using System;

public sealed partial class NativeReferenceHandle : IDisposable
{
    private unsafe std.NativeReferenceBlock* pPtr;

    public unsafe IZipToGoFileTypeOptionReference* get()
    {
        return *(IZipToGoFileTypeOptionReference**)pPtr;
    }

    public unsafe IZipToGoFileTypeOptionReference* op_MemberSelection()
    {
        return *(IZipToGoFileTypeOptionReference**)pPtr;
    }

    public unsafe void reset()
    {
        // pPtr itself is kept, so Dispose still has a block to free afterwards.
        NativeModule.ResetReferenceBlock(pPtr);
    }

    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            FreeNativeReference();
        }
        else
        {
            FinalizeNativeReference();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
