/*
 * Concrete view model for an editable auto cursor position native model. The constructor passes
 * the native pointer straight to AssignableValueBase, and Dispose only sets its own flag before
 * handing disposal down the base chain.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Security.Permissions;
using System.Windows.Markup;
using System.Windows;
using System.ComponentModel.DataAnnotations;
using System.Resources;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Versioning;
using System.Timers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Xaml;
using System.Media;
using System.Windows.Media.Animation;

namespace BridaNix.ViewModels
{
	public class EditableAutoCursorPositionViewModel : ManagedUI.Interop.AssignableValueBase
	{
		bool m_IsDisposed;

		public unsafe EditableAutoCursorPositionViewModel(global::IEditableAutoCursorPosition* pNativeModel) : base(pNativeModel) { }

		//----------------------------------------------------------------------------------------------
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					if(!m_IsDisposed)
					{
						m_IsDisposed = true;
					}
				}
				finally
				{
					// This runs in a finally, so the base chain releases the native model and
					// observers even if the step above throws. A repeated Dispose(true) still
					// reaches the base.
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
	}
}
