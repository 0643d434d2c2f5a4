/*
 * Base model for objects backed by a native file-type option. It holds the native model handle, an
 * observer handle, a single command destroyer and a list of property destroyers. Change and error
 * notifications go through hand-written event accessors that lock the instance, and each raise
 * method copies the handler before calling it. Dispose(true) calls the command destroyer and every
 * property destroyer with null, resets the native model, and then disposes the observer and model
 * handles in nested finally blocks.
 */
namespace ManagedUI.Interop
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Input;
    [global::System.ComponentModel.TypeConverterAttribute(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
    public partial class NativeBackedModel : global::System.ComponentModel.INotifyPropertyChanged, global::System.ComponentModel.INotifyDataErrorInfo, global::System.IDisposable
    {
        private global::System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged = null;
        private global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged = null;
        protected readonly global::NativeFileTypeOptionHandle m_spNativeModel = default(global::NativeFileTypeOptionHandle);
        private readonly global::NativeModelObserverHandle m_spModelObserverImpl = default(global::NativeModelObserverHandle);
        private bool m_IsDisposed = false;
        /// <summary>
        /// Holds one callback; MemberDisposeMethod calls it with null and then clears it, so it
        /// runs at most once.
        /// </summary>
        private global::System.Action<global::System.Windows.Input.ICommand> m_CommandDestroyer = null;
        /// <summary>
        /// Delegates of any signature are stored here and called through DynamicInvoke with a
        /// single null argument, so each must take exactly one parameter that accepts null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::System.Delegate> m_PropertyDestroyers = new global::System.Collections.Generic.List<global::System.Delegate>();
        private void MemberDisposeMethod()
        {
            Action<ICommand> commandDestroyer = m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                // Calling with null lets the callback clear whatever command it points at.
                commandDestroyer(null);
                m_CommandDestroyer = null;
            }
            global::System.Collections.Generic.List<global::System.Delegate>.Enumerator enumerator = m_PropertyDestroyers.GetEnumerator();
            if (enumerator.MoveNext())
            {
                do
                {
                    global::System.Delegate current = enumerator.Current;
                    // DynamicInvoke wraps any exception from the callback in
                    // TargetInvocationException, and a throw stops the loop and skips resetting
                    // the native model.
                    current.DynamicInvoke(new object[] { null });
                }
                while (enumerator.MoveNext());
            }
            // Resets the native model only after all the destroyers have run, so they still see a
            // live native model.
            m_spNativeModel.reset();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    MemberDisposeMethod();
                }
                finally
                {
                    try
                    {
                        // The observer handle is disposed before the model handle, and the finally
                        // ensures the model handle is disposed even if the observer's disposal
                        // throws.
                        m_spModelObserverImpl.Dispose();
                    }
                    finally
                    {
                        m_spNativeModel.Dispose();
                    }
                }
            }
            else
            {
                // The finalizer path leaves the handles alone and runs only the empty DoCleanUp.
                DoCleanUp();
            }
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            System.GC.SuppressFinalize(this);
        }

        // Events
        public virtual event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks the instance during add and remove, so concurrent subscribers do
            // not lose each other's Delegate.Combine results.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChanged = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Combine(m_PropertyChanged, value);
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChanged = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Remove(m_PropertyChanged, value);
            }
        }

        [global::System.Runtime.CompilerServices.SpecialNameAttribute]
        protected virtual void raise_PropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The copy guards against a handler being removed on another thread between the null
            // check and the call.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = m_PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(sender, e);
            }
        }

        public virtual event global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChanged = (global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)global::System.Delegate.Combine(m_ErrorsChanged, value);
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChanged = (global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)global::System.Delegate.Remove(m_ErrorsChanged, value);
            }
        }

        [global::System.Runtime.CompilerServices.SpecialNameAttribute]
        protected virtual void raise_ErrorsChanged(object sender, global::System.ComponentModel.DataErrorsChangedEventArgs e)
        {
            // Same copy-then-invoke as raise_PropertyChanged, for error notifications.
            global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> errorsChanged = m_ErrorsChanged;
            if (errorsChanged != null)
            {
                errorsChanged(sender, e);
            }
        }

        // User defined methods and properties
        public unsafe global::IMigratableFileTypeOption* RawNativeModel
        {
            get
            {
                // Reads the interface pointer stored at the start of the native block; the handle
                // must hold a block.
                global::IMigratableFileTypeOption* result = m_spNativeModel.GetPointer();
                return result;
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            // The sender is always this instance, and subclasses override this method to add
            // dependent notifications.
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        private void DoCleanUp()
        {
        }
    }
}
