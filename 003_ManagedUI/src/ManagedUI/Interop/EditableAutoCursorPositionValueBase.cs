/*
 * Wraps a native editable auto cursor position model as a bindable view model: Value and the flag
 * properties read and write the model by property name on each access, and nothing is cached here.
 * Two collection observers follow the model's StandardValues and RecentValues and call back into
 * AddCollectionValue or RemoveCollectionValue, which derived classes implement, to keep the two
 * ObservableCollections in step. Dispose tears down in a fixed order: first the observers' targets
 * are released and reset, then the base disposes the native model and its observer, and only after
 * that are the two collection observer objects disposed.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Security.Permissions;
using System.Windows.Markup;
using System.Windows;
using System.Windows.Input;
using System.ComponentModel.DataAnnotations;
using System.Collections.ObjectModel;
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
	[DebuggerDisplay("{DebuggerDisplay,nq}")]
	public abstract class EditableAutoCursorPositionValueBase : NativeAutoCursorPositionViewModelBase, IDisposable
	{
		bool m_IsDisposed;
		
		//----------------------------------------------------------------------------------------------
		protected abstract unsafe void AddCollectionValue(ObservableCollection<AutoCursorPosition> collection, NativeLayouts.AutoCursorPositionValueRecord* spValue);

		//----------------------------------------------------------------------------------------------
		protected abstract unsafe void RemoveCollectionValue(ObservableCollection<AutoCursorPosition> collection, NativeLayouts.AutoCursorPositionValueRecord* spValue);

		//----------------------------------------------------------------------------------------------
		unsafe void DestroyValuesObservers()
		{
			// The target is read from the observer's record and released first, and then the
			// observer itself is reset. The recent-values observer gets the same two steps.
			global::NativeMethods.ReleaseObservedTarget(this.m_spStandardValuesObserver.op_MemberSelection());
			this.m_spStandardValuesObserver.reset();
			
			global::NativeMethods.ReleaseObservedTarget(this.m_spRecentValuesObserver.op_MemberSelection());
			this.m_spRecentValuesObserver.reset();
			
			if(!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		//----------------------------------------------------------------------------------------------
		ICommand m_EnterKeyCommand;
		[Category("EditableValue")]
		[DisplayName("EnterKeyCommand")]
		public ICommand EnterKeyCommand
		{
			get
			{
				return m_EnterKeyCommand;
			}
		}

		//----------------------------------------------------------------------------------------------
		void DestroyEnterKeyCommandProperty()
		{
			// Marks that a property destroyer is running. This protected flag is shared with the
			// destroyers in the other classes of the hierarchy.
			m_InPropertyDestroyer = true;
			
			ICommand oldValue = m_EnterKeyCommand;
			m_EnterKeyCommand= null;
			// Bindings learn the command is gone before the old instance is disposed.
			this.RaisePropertyChanged(nameof(EnterKeyCommand));
			
			if (oldValue is IDisposable)
			{
				((IDisposable)oldValue).Dispose();
			}
			GC.KeepAlive(this);
		}

		//----------------------------------------------------------------------------------------------
		ICommand m_DeleteCommand;
		[Category("EditableValue")]
		[DisplayName("DeleteCommand")]
		public ICommand DeleteCommand
		{
			get
			{
				return m_DeleteCommand;
			}
		}
		
		[Category("EditableValue")]
		public virtual unsafe AutoCursorPosition Value
		{
			get
			{
				// Each read asks the native model for its "Value" property, so the result reflects
				// changes made on the native side. The setter writes straight back the same way.
				return Module1.GetModelValue<AutoCursorPosition>(RawNativeModel, "Value");
			}
			set
			{
				Module1.SetModelValue(RawNativeModel, "Value", value);
			}
		}
		
		/// <summary>
		/// These flags are plain pass-throughs to the native model's property of the same name.
		/// MarshalAs U1 carries each bool as a single byte.
		/// </summary>
		[Category("EditableValue")]
		public unsafe bool IsEnabled { [return:MarshalAs(UnmanagedType.U1)] get => Module1.GetModelValue<bool>(RawNativeModel, "IsEnabled"); [param:MarshalAs(UnmanagedType.U1)] set => Module1.SetModelValue(RawNativeModel, "IsEnabled", value); }
		
		[Category("EditableValue")]
		public unsafe bool IsReadOnly { [return:MarshalAs(UnmanagedType.U1)] get => Module1.GetModelValue<bool>(RawNativeModel, "IsReadOnly"); [param:MarshalAs(UnmanagedType.U1)] set => Module1.SetModelValue(RawNativeModel, "IsReadOnly", value); }
		
		[Category("EditableValue")]
		public unsafe bool IsHardLocked { [return:MarshalAs(UnmanagedType.U1)] get => Module1.GetModelValue<bool>(RawNativeModel, "IsHardLocked"); [param:MarshalAs(UnmanagedType.U1)] set => Module1.SetModelValue(RawNativeModel, "IsHardLocked", value); }
		
		[Category("EditableValue")]
		public unsafe bool IsSoftLocked { [return:MarshalAs(UnmanagedType.U1)] get => Module1.GetModelValue<bool>(RawNativeModel, "IsSoftLocked"); [param:MarshalAs(UnmanagedType.U1)] set => Module1.SetModelValue(RawNativeModel, "IsSoftLocked", value); }
		
		[Category("EditableValue")]
		public unsafe bool HasSyntaxError { [return:MarshalAs(UnmanagedType.U1)] get => Module1.GetModelValue<bool>(RawNativeModel, "HasSyntaxError"); [param:MarshalAs(UnmanagedType.U1)] set => Module1.SetModelValue(RawNativeModel, "HasSyntaxError", value); }
		
		[Category("EditableValue")]
		public unsafe bool HasValue { [return:MarshalAs(UnmanagedType.U1)] get => Module1.GetModelValue<bool>(RawNativeModel, "HasValue"); [param:MarshalAs(UnmanagedType.U1)] set => Module1.SetModelValue(RawNativeModel, "HasValue", value); }
		
		ObservableCollection<AutoCursorPosition> m_StandardValues;
		[Category("EditableValue")]
		public ObservableCollection<AutoCursorPosition> StandardValues
		{
			get
			{
				return m_StandardValues;
			}
			set
			{
				// Replacing the collection redirects later observer callbacks, because the lambdas
				// read this field when they fire. The old collection is no longer updated.
				m_StandardValues = value;
			}
		}
		
		[Category("EditableValue")]
		public unsafe bool UseRecentValues { [return:MarshalAs(UnmanagedType.U1)] get => Module1.GetModelValue<bool>(RawNativeModel, "UseRecentValues"); [param:MarshalAs(UnmanagedType.U1)] set => Module1.SetModelValue(RawNativeModel, "UseRecentValues", value); }
		
		[Category("EditableValue")]
		public unsafe bool CanRemoveRecentValues { [return:MarshalAs(UnmanagedType.U1)] get => Module1.GetModelValue<bool>(RawNativeModel, "CanRemoveRecentValues"); [param:MarshalAs(UnmanagedType.U1)] set => Module1.SetModelValue(RawNativeModel, "CanRemoveRecentValues", value); }
		
		ObservableCollection<AutoCursorPosition> m_RecentValues;
		[Category("EditableValue")]
		public ObservableCollection<AutoCursorPosition> RecentValues
		{
			get
			{
				return m_RecentValues;
			}
			set
			{
				m_RecentValues = value;
			}
		}
		
		/// <summary>
		/// Observer of the model's StandardValues collection. Dispose(true) disposes it last, after
		/// the recent-values observer.
		/// </summary>
		private readonly global::CollectionValuesObserver m_spStandardValuesObserver;
		
		private readonly global::CollectionValuesObserver m_spRecentValuesObserver;

		/// <summary>
		/// Made over the model's editable value; the standard and recent values follow the model's,
		/// each added or removed through AddCollectionValue and RemoveCollectionValue.
		/// </summary>
		protected unsafe EditableAutoCursorPositionValueBase(global::IEditableAutoCursorPosition* pNativeModel) : base(pNativeModel)
		{
			// The collections are created before the observers, so any callback arriving during
			// construction finds a collection rather than null.
			m_StandardValues = new System.Collections.ObjectModel.ObservableCollection<AutoCursorPosition>();
			m_RecentValues = new System.Collections.ObjectModel.ObservableCollection<AutoCursorPosition>();
			// Each callback casts the untyped native entry to the value record layout and routes
			// it to the derived add or remove method with the matching collection.
			m_spStandardValuesObserver = new global::CollectionValuesObserver(pNativeModel, "StandardValues", spValue => AddCollectionValue(m_StandardValues, (NativeLayouts.AutoCursorPositionValueRecord*)spValue), spValue => RemoveCollectionValue(m_StandardValues, (NativeLayouts.AutoCursorPositionValueRecord*)spValue));
			m_spRecentValuesObserver = new global::CollectionValuesObserver(pNativeModel, "RecentValues", spValue => AddCollectionValue(m_RecentValues, (NativeLayouts.AutoCursorPositionValueRecord*)spValue), spValue => RemoveCollectionValue(m_RecentValues, (NativeLayouts.AutoCursorPositionValueRecord*)spValue));
		}

		//----------------------------------------------------------------------------------------------
		protected virtual string DebuggerDisplay
		{
			get
			{
				// Formats the current model value in braces, so a member named N shows as {N}.
				// Reading Value calls into the native model, and KeepAlive holds this object until
				// that call returns.
				var result = "{" + Value.ToString() + "}";
				
				GC.KeepAlive(this);
				return result;
			}			
		}

		//----------------------------------------------------------------------------------------------
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					// Observer targets are released before the base destroys the native model they
					// were created over.
					this.DestroyValuesObservers();
				}
				finally
				{
					try
					{
						// Each step sits in a finally, so a throw in one still lets the rest run.
						// The collection observer objects are disposed only after the base has
						// released the model.
						base.Dispose(true);
					}
					finally
					{
						try
						{
							this.m_spRecentValuesObserver.Dispose();
						}
						finally
						{
							try
							{
								this.m_spStandardValuesObserver.Dispose();
							}
							finally { }
						}
					}
				}
			}
			else
			{
				try
				{
				}
				finally
				{
					// With disposing false, only the base runs, and the managed observer objects
					// are not touched here.
					base.Dispose(false);
				}
			}
		}
	}
}
