using System;
using System.Collections.ObjectModel;
using System.Globalization;
using CncHost;
using ManagedUI.Interop;

/// <summary>
/// What the view models read from and write to their native models (the host's getters, setters
/// and functions), and the following of a model's collections. A native enum travels as its number.
/// </summary>
internal partial class Module1
{
    internal unsafe delegate void ValueItem(void* spValue);

    /// <summary>
    /// Runs a view model's registered property destroyers once: the list is cleared before they run.
    /// </summary>
    internal static void RunDestroyers(ref Action destroyer)
    {
        Action destroyers = destroyer;
        destroyer = null;
        destroyers?.Invoke();
    }

    internal static unsafe T GetModelValue<T>(void* model, string name) => ToValue<T>(HostObject.From(model).Get<object>(name));

    internal static unsafe void SetModelValue(void* model, string name, object value) => HostObject.From(model).Set(name, value is Enum ? Convert.ToInt32(value) : value);

    internal static unsafe object InvokeModel(void* model, string name, object argument = null) => HostObject.From(model).Invoke(name, argument);

    /// <summary>
    /// The editable value a model holds under a name, as the value's view model is made over it.
    /// </summary>
    internal static unsafe IEditableValue* GetEditableValue(void* model, string name) => HostObject.From(model).Get<EditableValue>(name).As<IEditableValue>();

    /// <summary>
    /// A child model (a collection, an item, a popup's model) that a model holds under a name, as its
    /// interface; null where it holds none.
    /// </summary>
    internal static unsafe T* GetModel<T>(void* model, string name) where T : unmanaged => HostObject.From(model).Get<HostObject>(name) is HostObject child ? child.As<T>() : null;

    /// <summary>
    /// The model that the host has open now, by its interface: its graphics overlay manager or its
    /// splash screen manager.
    /// </summary>
    internal static unsafe T* GetOpenModel<T>() where T : unmanaged => (typeof(T) == typeof(ISplashScreenManager) ? CurrentModels.SplashScreenManager : CurrentModels.GraphicsOverlayManager).As<T>();

    /// <summary>
    /// A property destroyer's work: the field is cleared, the property announced (so bindings let go
    /// of the old value, reading null), then the old value disposed.
    /// </summary>
    internal static void DestroyProperty<T>(ref T field, Action<string> raisePropertyChanged, string propertyName) where T : class
    {
        T oldValue = field;
        field = null;
        raisePropertyChanged(propertyName);
        (oldValue as IDisposable)?.Dispose();
    }

    internal static T ToValue<T>(object value)
    {
        if (value is T result) return result;
        if (value == null) return default;
        return typeof(T).IsEnum ? (T)Enum.ToObject(typeof(T), value) : (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Observes the standard or recent values of an editable value: each value already there and each
    /// one added is handed to added, each one removed to removed, as a record holding its pointer.
    /// </summary>
    internal static unsafe T* NewValuesObserver<T>(void* value, string name, ValueItem added, ValueItem removed) where T : unmanaged
    {
        HostCollection values = HostObject.From(value).Get<HostCollection>(name);
        foreach (HostObject item in values.Items)
        {
            void* spValue = item.Pointer;
            added(&spValue);
        }
        return NewObserver<T>(values.Pointer, new ModelObserverSink(null, (index, item) => { void* spValue = item.Pointer; added(&spValue); }, (index, item) => { void* spValue = item.Pointer; removed(&spValue); }));
    }

    /// <summary>
    /// The sink that keeps a collection view model following its native collection: an added item's
    /// pointer is handed to wrap as its proxy and the result inserted at its index, a removed one is
    /// taken out and disposed. FillCollection hands it the items already there.
    /// </summary>
    internal static unsafe ModelObserverSink FollowCollection<TItem>(ObservableCollection<TItem> items, Func<IntPtr, TItem> wrap) where TItem : IDisposable
    {
        return new ModelObserverSink(null, (index, item) => items.Insert(index, wrap((IntPtr)item.Pointer)), (index, item) =>
        {
            TItem removed = items[index];
            items.RemoveAt(index);
            removed?.Dispose();
        });
    }

    internal static unsafe void FillCollection(void* collection, ModelObserverSink sink)
    {
        HostCollection items = (HostCollection)HostObject.From(collection);
        for (int index = 0; index < items.Items.Count; index++)
        {
            sink.OnItemAdded(items, index, items.Items[index]);
        }
    }
}
