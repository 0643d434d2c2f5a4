/*
 * Owning handles for a native planes panel and its observer, mirroring the graphics-overlay
 * handles. The panel handle reads the panel interface pointer from the start of its record. Both
 * handles reset or release their records through the dispose pattern.
 */
using System;
using System.Runtime.CompilerServices;
using Cnc.GraphicsOverlay.Observable;

public sealed partial class PlanesPanelHandle : IDisposable
{
  private unsafe NativeLayouts.NativePlanesPanel* pPtr;

  public unsafe IPlanesManagerOverlayPanel* GetPanel()
  {
    // Reads the record's first pointer-sized field as the panel interface pointer.
    // op_MemberSelection returns the same value.
    return *(IPlanesManagerOverlayPanel**)pPtr;
  }

  [SpecialName]
  public unsafe IPlanesManagerOverlayPanel* op_MemberSelection()
  {
    return *(IPlanesManagerOverlayPanel**)pPtr;
  }

  public unsafe void reset()
  {
    NativeMethods.ResetPlanesPanel(pPtr);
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

public sealed partial class PlanesObserverHandle : IDisposable
{
  private unsafe NativeLayouts.PlanesObserverRecord* pPtr;

  public unsafe void reset()
  {
    NativeMethods.ResetPlanesObserver(pPtr);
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
