/*
 * Two owning handles for native graphics-overlay records. The manager handle also returns the
 * manager interface pointer stored at the start of its record. Both handles send explicit disposal
 * and finalization down separate release paths.
 */
using System;
using System.Runtime.CompilerServices;

public sealed partial class GraphicsOverlayManagerHandle : IDisposable
{
  private unsafe NativeLayouts.GraphicsOverlayManagerRecord* pPtr;

  public unsafe IGraphicsOverlayManager* GetManager()
  {
    // The record's first pointer-sized field holds the manager interface pointer, so the record
    // pointer is read as a pointer to that pointer. op_MemberSelection returns the same value.
    return *(IGraphicsOverlayManager**)pPtr;
  }

  [SpecialName]
  public unsafe IGraphicsOverlayManager* op_MemberSelection()
  {
    return *(IGraphicsOverlayManager**)pPtr;
  }

  public unsafe void reset()
  {
    NativeMethods.ResetGraphicsOverlayManager(pPtr);
  }

  protected void Dispose(bool disposing)
  {
    if (disposing)
    {
      DestroyPointer();
    }
    else
    {
      FinalizePointer();
    }
  }

  public void Dispose()
  {
    Dispose(true);
    // Suppressing finalization after the explicit release keeps the finalizer path from also
    // running.
    GC.SuppressFinalize(this);
  }
}

public sealed partial class GraphicsObserverHandle : IDisposable
{
  private unsafe NativeLayouts.GraphicsObserverRecord* pPtr;

  public unsafe void reset()
  {
    NativeMethods.ResetGraphicsObserver(pPtr);
  }

  protected void Dispose(bool disposing)
  {
    if (disposing)
    {
      DestroyPointer();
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
