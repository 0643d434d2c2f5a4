/*
 * Adds a disposed flag to the folder-info view model; Dispose(true) sets the flag and then,
 * through finally, always runs the base dispose, while Dispose(false) goes straight to the base.
 */
namespace MCCore.Interop
{
  using ManagedUI.Interop;
  using global::MCCore.Interop;
  using System;
  using System.Xml.Serialization;
  using System.Windows;
  using System.Runtime.ExceptionServices;

  public class ZipToGoFolderInfoViewModel : FolderInfoViewModelBase
  {
    private Boolean m_IsDisposed = false;

    private void OnDispose()
    {
      if (!m_IsDisposed)
      {
        m_IsDisposed = true;
      }
    }

    private void OnPropertyChanged()
    {

    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose(Boolean disposing)
    {
      if (disposing)
      {
        try
        {
          OnDispose();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        base.Dispose(false);
      }
    }

  }
}
