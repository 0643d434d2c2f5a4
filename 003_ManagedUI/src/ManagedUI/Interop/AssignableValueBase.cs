/*
 * Adds an assign-value command to the editable auto cursor position view model: a command
 * parameter string is parsed into an AutoCursorPosition and written through Value to the native
 * model. It also supplies how standard and recent collection entries are read, by taking the
 * record's first pointer and reading that object's "Value" from the model. The command is created
 * in the constructor and torn down by a destroyer registered with the base, which clears the
 * command, notifies bindings and disposes it.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Security.Permissions;
using System.Windows.Markup;
using System.Windows;
using System.Windows.Input;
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
using BridaNix.ViewModels;

namespace ManagedUI.Interop
{
	public partial class AssignableValueBase : EditableAutoCursorPositionValueBase
	{
		bool m_IsDisposed;

		//----------------------------------------------------------------------------------------------
		[Browsable(false)]
		[DisplayName("AssignValueCommand")]
		public ICommand AssignValueCommand
		{
			get
			{
				return m_AssignValueCommand;
			}
		}
		ICommand m_AssignValueCommand;

		//----------------------------------------------------------------------------------------------
		void DestroyAssignValueCommandProperty()
		{
			m_InPropertyDestroyer = true;
			
			ICommand oldValue = m_AssignValueCommand;
			m_AssignValueCommand= null;
			// Bindings are told the command is now null before the old instance is disposed, so a
			// bound control drops it first.
			this.RaisePropertyChanged(nameof(AssignValueCommand));
			
			if (oldValue is IDisposable)
			{
				((IDisposable)oldValue).Dispose();
			}
			GC.KeepAlive(this);
		}
		
		//----------------------------------------------------------------------------------------------
		public override AutoCursorPosition Value { get => base.Value; set => base.Value = value; }

		/// <summary>
		/// Made over the model's editable value; AssignValueCommand runs OnAssignValueCommand. A standard
		/// or recent value of the model holds the enum's number.
		/// </summary>
		public unsafe AssignableValueBase(global::IEditableAutoCursorPosition* pNativeModel) : base(pNativeModel)
		{
			m_AssignValueCommand = new RelayCommand<string>(OnAssignValueCommand);
			// The base ignores a repeat registration of the same method on this instance.
			RegisterPropertyDestroyer(DestroyAssignValueCommandProperty);
		}

		protected override unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<AutoCursorPosition> collection, NativeLayouts.AutoCursorPositionValueRecord* spValue) => collection.Add(Module1.GetModelValue<AutoCursorPosition>(*(void**)spValue, "Value"));

		/// <summary>
		/// Remove drops only the first equal entry. If the model reports a value the collection
		/// lacks, nothing changes.
		/// </summary>
		protected override unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<AutoCursorPosition> collection, NativeLayouts.AutoCursorPositionValueRecord* spValue) => collection.Remove(Module1.GetModelValue<AutoCursorPosition>(*(void**)spValue, "Value"));

		//----------------------------------------------------------------------------------------------
		void OnAssignValueCommand(string value)
		{
			// Enum.Parse accepts a member name or a number string and is case-sensitive. A null
			// parameter or an unknown name throws, and the setter passes the parsed value to the
			// native model.
			this.Value = (AutoCursorPosition)(Enum.Parse(typeof(AutoCursorPosition), value));
			
			GC.KeepAlive(this);
		}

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
