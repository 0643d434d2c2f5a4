// Stands in for the CAD host: the state behind each of the host's native model objects. The host
// hands the program interface pointers (NativeInterfaces.cs); each points at a small native block
// whose first slot holds a GCHandle to one HostObject, so the program reaches the model's state
// through HostObject.From(pointer), as it would call the host's interface.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CncHost
{
    /// <summary>
    /// Told by a host object when one of its values changes.
    /// </summary>
    public interface IHostObserver
    {
        void OnPropertyChanged(HostObject source, string propertyName);
    }

    /// <summary>
    /// Told by a host collection when an item is added or removed.
    /// </summary>
    public interface IHostCollectionObserver
    {
        void OnItemAdded(HostCollection source, int index, HostObject item);

        void OnItemRemoved(HostCollection source, int index, HostObject item);
    }

    /// <summary>
    /// One model object of the host: named values (a child model is a value too), the functions the
    /// program may call on it, and the observers that are told of each change.
    /// </summary>
    public unsafe class HostObject
    {
        readonly Dictionary<string, object> m_Values = new Dictionary<string, object>();
        readonly Dictionary<string, Func<object, object>> m_Functions = new Dictionary<string, Func<object, object>>();
        readonly List<IHostObserver> m_Observers = new List<IHostObserver>();
        void* m_Native;

        /// <summary>
        /// The native object behind the interface pointer: [0] GCHandle of this object, [8] the
        /// number of references the program holds. The host keeps it as long as the model lives.
        /// </summary>
        public void* Pointer
        {
            get
            {
                if (m_Native == null)
                {
                    m_Native = NativeMemory.AllocZeroed(16);
                    *(IntPtr*)m_Native = GCHandle.ToIntPtr(GCHandle.Alloc(this));
                }
                return m_Native;
            }
        }

        public T* As<T>() where T : unmanaged => (T*)Pointer;

        public static HostObject From(void* native) =>
            native == null ? null : (HostObject)GCHandle.FromIntPtr(*(IntPtr*)native).Target;

        public static T From<T>(void* native) where T : HostObject => (T)From(native);

        /// <summary>
        /// References that the program's handles take on the native object.
        /// </summary>
        public static void AddRef(void* native) => ((long*)native)[1]++;

        public static void Release(void* native) => ((long*)native)[1]--;

        public static long References(void* native) => ((long*)native)[1];

        public object this[string name]
        {
            get => Get<object>(name);
            set => Set(name, value);
        }

        public T Get<T>(string name) => m_Values.TryGetValue(name, out object value) ? (T)value : default;

        /// <summary>
        /// Stores a value; a changed value is handed to OnChanged and then announced to the observers.
        /// </summary>
        public void Set(string name, object value)
        {
            if (m_Values.TryGetValue(name, out object old) && Equals(old, value))
            {
                return;
            }
            m_Values[name] = value;
            OnChanged(name);
            Notify(name);
        }

        /// <summary>
        /// Where a model reacts to one of its own values changing.
        /// </summary>
        protected virtual void OnChanged(string name)
        {
        }

        public void Notify(string name)
        {
            foreach (IHostObserver observer in m_Observers.ToArray())
            {
                observer.OnPropertyChanged(this, name);
            }
        }

        public void AddObserver(IHostObserver observer) => m_Observers.Add(observer);

        public void RemoveObserver(IHostObserver observer) => m_Observers.Remove(observer);

        /// <summary>
        /// Defines a function the program can call on this model (a command, an item added, ...).
        /// </summary>
        public void Define(string name, Func<object, object> function) => m_Functions[name] = function;

        public void Define(string name, Action<object> function) => m_Functions[name] = argument => { function(argument); return null; };

        public object Invoke(string name, object argument = null)
        {
            if (!m_Functions.TryGetValue(name, out Func<object, object> function))
            {
                throw new NotSupportedException(GetType().Name + " has no function " + name + ".");
            }
            return function(argument);
        }
    }

    /// <summary>
    /// A native collection of host objects.
    /// </summary>
    public class HostCollection : HostObject
    {
        readonly List<HostObject> m_Items = new List<HostObject>();
        readonly List<IHostCollectionObserver> m_CollectionObservers = new List<IHostCollectionObserver>();

        public IReadOnlyList<HostObject> Items => m_Items;

        public void Add(HostObject item) => Insert(m_Items.Count, item);

        public void Insert(int index, HostObject item)
        {
            m_Items.Insert(index, item);
            foreach (IHostCollectionObserver observer in m_CollectionObservers.ToArray())
            {
                observer.OnItemAdded(this, index, item);
            }
            Set("Count", m_Items.Count);
        }

        public bool Remove(HostObject item)
        {
            int index = m_Items.IndexOf(item);
            if (index < 0)
            {
                return false;
            }
            m_Items.RemoveAt(index);
            foreach (IHostCollectionObserver observer in m_CollectionObservers.ToArray())
            {
                observer.OnItemRemoved(this, index, item);
            }
            Set("Count", m_Items.Count);
            return true;
        }

        public void AddCollectionObserver(IHostCollectionObserver observer) => m_CollectionObservers.Add(observer);

        public void RemoveCollectionObserver(IHostCollectionObserver observer) => m_CollectionObservers.Remove(observer);
    }

    /// <summary>
    /// An editable value of a model (an option, a name, a number): the value and the state its
    /// editor shows, with its standard and recent values.
    /// </summary>
    public class EditableValue : HostObject
    {
        public EditableValue(object value)
        {
            Set("Value", value);
            Set("HasValue", value != null);
            Set("IsEnabled", true);
            Set("IsReadOnly", false);
            Set("IsHardLocked", false);
            Set("IsSoftLocked", false);
            Set("HasSyntaxError", false);
            Set("UseRecentValues", false);
            Set("CanRemoveRecentValues", false);
            Set("StandardValues", new HostCollection());
            Set("RecentValues", new HostCollection());
        }

        public object Value
        {
            get => Get<object>("Value");
            set => Set("Value", value);
        }
    }
}
