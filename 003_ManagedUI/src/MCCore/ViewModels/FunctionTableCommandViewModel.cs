/*
 * Wraps a native function-table command pointer for binding. The constructor passes the pointer to
 * FunctionTableCommandViewModelBase, which keeps it in a handle. Each string property asks Module1
 * for one named value of that native model on every get, and nothing is cached here. Disposal runs
 * through the override below and then into the base.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

using CNCSoftware.Controls;
using CNCSoftware.MVVM;
using ManagedUI.Interop;

namespace MCCore.ViewModels
{
    public class FunctionTableCommandViewModel : FunctionTableCommandViewModelBase, IDisposable
    {
        public unsafe FunctionTableCommandViewModel(global::Cnc.IFunctionTableCommand* pNativeModel) : base(pNativeModel) { }

        /// <summary>
        /// The function as the host's function table gives it: its name, its icon and what running
        /// it does.
        /// </summary>
        public unsafe string Name => Module1.GetModelValue<string>(RawNativeModel, "Name");

        public unsafe string Icon => Module1.GetModelValue<string>(RawNativeModel, "Icon");

        /// <summary>
        /// Like Name and Icon, this is read on every access, and this class raises no
        /// PropertyChanged for it.
        /// </summary>
        public unsafe string ToolTip => Module1.GetModelValue<string>(RawNativeModel, "ToolTip");

        /// <summary>
        /// Releases all resources used by this ViewModel.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // In a finally, so the base still releases its observer and native handle if
                    // the flag step throws. It runs on each call, whether or not the flag was
                    // already set.
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }


        private bool m_IsDisposed;

    }
}
