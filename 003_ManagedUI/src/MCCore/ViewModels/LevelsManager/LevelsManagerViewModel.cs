#pragma warning disable 1591

namespace MCCore.ViewModels.LevelsManager
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ConstrainedExecution;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    using System.Windows;
    using System.Windows.Input;
    using ManagedUI.Interop;
    using BridaNix.ViewModels.LevelsManager;
    using MCCoreBase.ViewModels.Levels;
    using MCCoreBase.ViewModels.Shared;
    using MCCoreBase.ViewModels.UI;
    using Newtonsoft.Json;

    using ManagedUI.Interop.DragDrop;
    
    /// <summary>
    /// View model for the levels manager panel. Each owned child view model and command is torn
    /// down by its own Destroy...Property method, which clears the field, notifies bindings and
    /// then disposes the old value.
    /// </summary>
    public class LevelsManagerViewModel : NativeLevelsManagerViewModel, IDragHost
    {
        /// <summary>
        /// Made over the host's levels manager: the tree, the options and the two popups over the
        /// model's own, each command running the model's function of the same name (the drag start
        /// its handler), each registered for teardown.
        /// </summary>
        public unsafe LevelsManagerViewModel(global::Cnc.LevelsManager.Observable.ILevelsManager* pNativeModel)
            : base(pNativeModel)
        {
            this.m_ModalContentStack = new ModalContentBaseViewModelStack();
            this.RegisterPropertyDestroyer(this.DestroyModalContentStackProperty);
            this.m_RootGroup = new GroupTreeItemViewModel(Module1.GetModel<IObservableModelProxy>(pNativeModel, "RootGroup"));
            this.RegisterPropertyDestroyer(this.DestroyRootGroupProperty);
            this.m_ActiveAlwaysVisible = new EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "ActiveAlwaysVisible"));
            this.RegisterPropertyDestroyer(this.DestroyActiveAlwaysVisibleProperty);
            this.m_OnlyActiveVisible = new EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "OnlyActiveVisible"));
            this.RegisterPropertyDestroyer(this.DestroyOnlyActiveVisibleProperty);
            this.m_ArrowKeysSetActiveLevel = new EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "ArrowKeysSetActiveLevel"));
            this.RegisterPropertyDestroyer(this.DestroyArrowKeysSetActiveLevelProperty);
            this.m_IgnoreBlanked = new EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "IgnoreBlanked"));
            this.RegisterPropertyDestroyer(this.DestroyIgnoreBlankedProperty);
            this.m_AreAllLevelsOn = new EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "AreAllLevelsOn"));
            this.RegisterPropertyDestroyer(this.DestroyAreAllLevelsOnProperty);
            this.m_AreAllLevelsOff = new EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "AreAllLevelsOff"));
            this.RegisterPropertyDestroyer(this.DestroyAreAllLevelsOffProperty);
            this.m_ContrastRows = new EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "ContrastRows"));
            this.RegisterPropertyDestroyer(this.DestroyContrastRowsProperty);
            this.m_SearchText = new EditableStringViewModel(Module1.GetEditableValue(pNativeModel, "SearchText"));
            this.RegisterPropertyDestroyer(this.DestroySearchTextProperty);
            this.m_Filter = new FilterPopupViewModel(Module1.GetModel<global::Cnc.LevelsManager.Observable.IFilterPopup>(pNativeModel, "Filter"));
            this.RegisterPropertyDestroyer(this.DestroyFilterProperty);
            this.m_LevelBringIntoViewItem = this.NewLevelBringIntoViewItem();
            this.RegisterPropertyDestroyer(this.DestroyLevelBringIntoViewItemProperty);
            this.m_IsSortingActive = new EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "IsSortingActive"));
            this.RegisterPropertyDestroyer(this.DestroyIsSortingActiveProperty);
            this.m_Sort = new SortPopupViewModel(Module1.GetModel<global::Cnc.LevelsManager.Observable.ISortPopup>(pNativeModel, "Sort"));
            this.RegisterPropertyDestroyer(this.DestroySortProperty);
            this.m_GotFocusCommand = Module1.NewModelCommand(RawNativeModel, "GotFocus");
            this.RegisterPropertyDestroyer(this.DestroyGotFocusCommandProperty);
            this.m_LostFocusCommand = Module1.NewModelCommand(RawNativeModel, "LostFocus");
            this.RegisterPropertyDestroyer(this.DestroyLostFocusCommandProperty);
            this.m_HelpCommand = Module1.NewModelCommand(RawNativeModel, "Help");
            this.RegisterPropertyDestroyer(this.DestroyHelpCommandProperty);
            this.m_AddLevelCommand = Module1.NewModelCommand(RawNativeModel, "AddLevel");
            this.RegisterPropertyDestroyer(this.DestroyAddLevelCommandProperty);
            this.m_AddGroupCommand = Module1.NewModelCommand(RawNativeModel, "AddGroup");
            this.RegisterPropertyDestroyer(this.DestroyAddGroupCommandProperty);
            this.m_FindLevelCommand = Module1.NewModelCommand(RawNativeModel, "FindLevel");
            this.RegisterPropertyDestroyer(this.DestroyFindLevelCommandProperty);
            this.m_ResetAllLevelsCommand = Module1.NewModelCommand(RawNativeModel, "ResetAllLevels");
            this.RegisterPropertyDestroyer(this.DestroyResetAllLevelsCommandProperty);
            this.m_ReportSelectedCommand = Module1.NewModelCommand(RawNativeModel, "ReportSelected");
            this.RegisterPropertyDestroyer(this.DestroyReportSelectedCommandProperty);
            this.m_ReportVisibleCommand = Module1.NewModelCommand(RawNativeModel, "ReportVisible");
            this.RegisterPropertyDestroyer(this.DestroyReportVisibleCommandProperty);
            this.m_ReportAllCommand = Module1.NewModelCommand(RawNativeModel, "ReportAll");
            this.RegisterPropertyDestroyer(this.DestroyReportAllCommandProperty);
            this.m_DragInitializeCommand = new RelayCommand<DragInitializeArgs>(this.OnDragInitializeCommand);
            this.RegisterPropertyDestroyer(this.DestroyDragInitializeCommandProperty);
        }

        /// <summary>
        /// The level the model asks to bring into view (one found or added), or null.
        /// </summary>
        private unsafe LevelTreeItemViewModel NewLevelBringIntoViewItem()
        {
            if (Module1.GetModelValue<object>(this.RawNativeModel, "LevelBringIntoViewItem") == null)
            {
                return null;
            }
            return new LevelTreeItemViewModel(Module1.GetModel<IObservableModelProxy>(this.RawNativeModel, "LevelBringIntoViewItem"));
        }

        /// <summary>
        /// A new level to bring into view, announced by the model, replaces the old one: the change
        /// is raised with the new one in place, then the old one is disposed. Teardown is left to the
        /// destroyer.
        /// </summary>
        public override void RaisePropertyChanged(string propertyName)
        {
            if (propertyName == "LevelBringIntoViewItem" && !this.m_InPropertyDestroyer)
            {
                LevelTreeItemViewModel value = this.m_LevelBringIntoViewItem;
                this.m_LevelBringIntoViewItem = this.NewLevelBringIntoViewItem();
                base.RaisePropertyChanged(propertyName);
                if (value != null)
                {
                    value.Dispose();
                }
                return;
            }
            base.RaisePropertyChanged(propertyName);
        }

        public ModalContentBaseViewModelStack ModalContentStack
        {
            get { return this.m_ModalContentStack; }
        }

        private void DestroyModalContentStackProperty()
        {
            // Set before the notification so handlers reached through RaisePropertyChanged can
            // tell the property is being torn down, not replaced.
            this.m_InPropertyDestroyer = true;
            // The old value is taken first and the field cleared before notifying, so a binding
            // that reads the property during the event sees null rather than an object about to be
            // disposed.
            ModalContentBaseViewModelStack value = this.m_ModalContentStack;
            this.m_ModalContentStack = null;
            this.RaisePropertyChanged("ModalContentStack");
            // A property that was never assigned is null here, and then only the notification is
            // raised.
            if (value != null)
            {
                value.Dispose();
            }
            // Keeps this instance reachable until the teardown finishes, so it is not finalized
            // while the notification is still running.
            GC.KeepAlive(this);
        }

        public GroupTreeItemViewModel RootGroup
        {
            get { return this.m_RootGroup; }
        }

        private void DestroyRootGroupProperty()
        {
            this.m_InPropertyDestroyer = true;
            GroupTreeItemViewModel value = this.m_RootGroup;
            this.m_RootGroup = null;
            // The tree is unbound before the root group is disposed, so the view never walks a
            // disposed tree.
            this.RaisePropertyChanged("RootGroup");
            if (value != null)
            {
                value.Dispose();
            }
            GC.KeepAlive(this);
        }

        public EditableBoolViewModel ActiveAlwaysVisible
        {
            get { return this.m_ActiveAlwaysVisible; }
        }

        private void DestroyActiveAlwaysVisibleProperty()
        {
            this.m_InPropertyDestroyer = true;
            EditableBoolViewModel value = this.m_ActiveAlwaysVisible;
            this.m_ActiveAlwaysVisible = null;
            this.RaisePropertyChanged("ActiveAlwaysVisible");
            if (value != null)
            {
                value.Dispose();
            }
            GC.KeepAlive(this);
        }

        public EditableBoolViewModel OnlyActiveVisible
        {
            get { return this.m_OnlyActiveVisible; }
        }

        private void DestroyOnlyActiveVisibleProperty()
        {
            this.m_InPropertyDestroyer = true;
            EditableBoolViewModel value = this.m_OnlyActiveVisible;
            this.m_OnlyActiveVisible = null;
            this.RaisePropertyChanged("OnlyActiveVisible");
            if (value != null)
            {
                value.Dispose();
            }
            GC.KeepAlive(this);
        }

        public EditableBoolViewModel ArrowKeysSetActiveLevel
        {
            get { return this.m_ArrowKeysSetActiveLevel; }
        }

        private void DestroyArrowKeysSetActiveLevelProperty()
        {
            this.m_InPropertyDestroyer = true;
            EditableBoolViewModel value = this.m_ArrowKeysSetActiveLevel;
            this.m_ArrowKeysSetActiveLevel = null;
            this.RaisePropertyChanged("ArrowKeysSetActiveLevel");
            if (value != null)
            {
                value.Dispose();
            }
            GC.KeepAlive(this);
        }

        public EditableBoolViewModel IgnoreBlanked
        {
            get { return this.m_IgnoreBlanked; }
        }

        private void DestroyIgnoreBlankedProperty()
        {
            this.m_InPropertyDestroyer = true;
            EditableBoolViewModel value = this.m_IgnoreBlanked;
            this.m_IgnoreBlanked = null;
            this.RaisePropertyChanged("IgnoreBlanked");
            if (value != null)
            {
                value.Dispose();
            }
            GC.KeepAlive(this);
        }

        public EditableBoolViewModel AreAllLevelsOn
        {
            get { return this.m_AreAllLevelsOn; }
        }

        private void DestroyAreAllLevelsOnProperty()
        {
            this.m_InPropertyDestroyer = true;
            EditableBoolViewModel value = this.m_AreAllLevelsOn;
            this.m_AreAllLevelsOn = null;
            this.RaisePropertyChanged("AreAllLevelsOn");
            if (value != null)
            {
                value.Dispose();
            }
            GC.KeepAlive(this);
        }

        public EditableBoolViewModel AreAllLevelsOff
        {
            get { return this.m_AreAllLevelsOff; }
        }

        private void DestroyAreAllLevelsOffProperty()
        {
            this.m_InPropertyDestroyer = true;
            EditableBoolViewModel value = this.m_AreAllLevelsOff;
            this.m_AreAllLevelsOff = null;
            this.RaisePropertyChanged("AreAllLevelsOff");
            if (value != null)
            {
                value.Dispose();
            }
            GC.KeepAlive(this);
        }

        public EditableBoolViewModel ContrastRows
        {
            get { return this.m_ContrastRows; }
        }

        private void DestroyContrastRowsProperty()
        {
            this.m_InPropertyDestroyer = true;
            EditableBoolViewModel value = this.m_ContrastRows;
            this.m_ContrastRows = null;
            this.RaisePropertyChanged("ContrastRows");
            if (value != null)
            {
                value.Dispose();
            }
            GC.KeepAlive(this);
        }

        public EditableStringViewModel SearchText
        {
            get { return this.m_SearchText; }
        }

        private void DestroySearchTextProperty()
        {
            this.m_InPropertyDestroyer = true;
            EditableStringViewModel value = this.m_SearchText;
            this.m_SearchText = null;
            this.RaisePropertyChanged("SearchText");
            if (value != null)
            {
                value.Dispose();
            }
            GC.KeepAlive(this);
        }

        public FilterPopupViewModel Filter
        {
            get { return this.m_Filter; }
        }

        private void DestroyFilterProperty()
        {
            this.m_InPropertyDestroyer = true;
            FilterPopupViewModel value = this.m_Filter;
            this.m_Filter = null;
            this.RaisePropertyChanged("Filter");
            if (value != null)
            {
                value.Dispose();
            }
            GC.KeepAlive(this);
        }

        public LevelTreeItemViewModel LevelBringIntoViewItem
        {
            get { return this.m_LevelBringIntoViewItem; }
        }

        /// <summary>
        /// The bring-into-view item is disposed here like the other children, so this view model
        /// counts as its owner.
        /// </summary>
        private void DestroyLevelBringIntoViewItemProperty()
        {
            this.m_InPropertyDestroyer = true;
            LevelTreeItemViewModel value = this.m_LevelBringIntoViewItem;
            this.m_LevelBringIntoViewItem = null;
            this.RaisePropertyChanged("LevelBringIntoViewItem");
            if (value != null)
            {
                value.Dispose();
            }
            GC.KeepAlive(this);
        }

        public EditableBoolViewModel IsSortingActive
        {
            get { return this.m_IsSortingActive; }
        }

        private void DestroyIsSortingActiveProperty()
        {
            this.m_InPropertyDestroyer = true;
            EditableBoolViewModel value = this.m_IsSortingActive;
            this.m_IsSortingActive = null;
            this.RaisePropertyChanged("IsSortingActive");
            if (value != null)
            {
                value.Dispose();
            }
            GC.KeepAlive(this);
        }

        public SortPopupViewModel Sort
        {
            get { return this.m_Sort; }
        }

        private void DestroySortProperty()
        {
            this.m_InPropertyDestroyer = true;
            SortPopupViewModel value = this.m_Sort;
            this.m_Sort = null;
            this.RaisePropertyChanged("Sort");
            if (value != null)
            {
                value.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The DisplayName attribute carries the same text as the property name, so renaming the
        /// property does not change the name shown through it.
        /// </summary>
        [DisplayName("GotFocusCommand")]
        public ICommand GotFocusCommand
        {
            get { return this.m_GotFocusCommand; }
        }

        /// <summary>
        /// Commands are typed as ICommand and are disposed only if the instance also implements
        /// IDisposable; others are just released.
        /// </summary>
        private void DestroyGotFocusCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand value = this.m_GotFocusCommand;
            this.m_GotFocusCommand = null;
            this.RaisePropertyChanged("GotFocusCommand");
            IDisposable disposable = value as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("LostFocusCommand")]
        public ICommand LostFocusCommand
        {
            get { return this.m_LostFocusCommand; }
        }

        private void DestroyLostFocusCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand value = this.m_LostFocusCommand;
            this.m_LostFocusCommand = null;
            this.RaisePropertyChanged("LostFocusCommand");
            IDisposable disposable = value as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("HelpCommand")]
        public ICommand HelpCommand
        {
            get { return this.m_HelpCommand; }
        }

        private void DestroyHelpCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand value = this.m_HelpCommand;
            this.m_HelpCommand = null;
            this.RaisePropertyChanged("HelpCommand");
            IDisposable disposable = value as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("AddLevelCommand")]
        public ICommand AddLevelCommand
        {
            get { return this.m_AddLevelCommand; }
        }

        private void DestroyAddLevelCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand value = this.m_AddLevelCommand;
            this.m_AddLevelCommand = null;
            this.RaisePropertyChanged("AddLevelCommand");
            IDisposable disposable = value as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("AddGroupCommand")]
        public ICommand AddGroupCommand
        {
            get { return this.m_AddGroupCommand; }
        }

        private void DestroyAddGroupCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand value = this.m_AddGroupCommand;
            this.m_AddGroupCommand = null;
            this.RaisePropertyChanged("AddGroupCommand");
            IDisposable disposable = value as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("FindLevelCommand")]
        public ICommand FindLevelCommand
        {
            get { return this.m_FindLevelCommand; }
        }

        private void DestroyFindLevelCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand value = this.m_FindLevelCommand;
            this.m_FindLevelCommand = null;
            this.RaisePropertyChanged("FindLevelCommand");
            IDisposable disposable = value as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("ResetAllLevelsCommand")]
        public ICommand ResetAllLevelsCommand
        {
            get { return this.m_ResetAllLevelsCommand; }
        }

        private void DestroyResetAllLevelsCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand value = this.m_ResetAllLevelsCommand;
            this.m_ResetAllLevelsCommand = null;
            this.RaisePropertyChanged("ResetAllLevelsCommand");
            IDisposable disposable = value as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("ReportSelectedCommand")]
        public ICommand ReportSelectedCommand
        {
            get { return this.m_ReportSelectedCommand; }
        }

        private void DestroyReportSelectedCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand value = this.m_ReportSelectedCommand;
            this.m_ReportSelectedCommand = null;
            this.RaisePropertyChanged("ReportSelectedCommand");
            IDisposable disposable = value as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("ReportVisibleCommand")]
        public ICommand ReportVisibleCommand
        {
            get { return this.m_ReportVisibleCommand; }
        }

        private void DestroyReportVisibleCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand value = this.m_ReportVisibleCommand;
            this.m_ReportVisibleCommand = null;
            this.RaisePropertyChanged("ReportVisibleCommand");
            IDisposable disposable = value as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("ReportAllCommand")]
        public ICommand ReportAllCommand
        {
            get { return this.m_ReportAllCommand; }
        }

        private void DestroyReportAllCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand value = this.m_ReportAllCommand;
            this.m_ReportAllCommand = null;
            this.RaisePropertyChanged("ReportAllCommand");
            IDisposable disposable = value as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("DragInitializeCommand")]
        public ICommand DragInitializeCommand
        {
            get { return this.m_DragInitializeCommand; }
        }

        private void DestroyDragInitializeCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand value = this.m_DragInitializeCommand;
            this.m_DragInitializeCommand = null;
            this.RaisePropertyChanged("DragInitializeCommand");
            IDisposable disposable = value as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Hands the drag start to CommandMarshaller along with this view model as the IDragHost.
        /// </summary>
        private void OnDragInitializeCommand(DragInitializeArgs value)
        {
            CommandMarshaller.DragInitialize(this, value);
        }

        /// <summary>
        /// Both paths reach the base Dispose from a finally block, so the native model is released
        /// even if the code before it throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The flag makes a second Dispose(true) a no-op in this class, while the base
                    // call below still runs every time.
                    if (!this.m_IsDisposed)
                    {
                        this.m_IsDisposed = true;
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // The try block is empty on purpose so the finalizer path has the same shape as
                // the disposing path; nothing managed is touched during finalization.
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

        private ModalContentBaseViewModelStack m_ModalContentStack;

        private GroupTreeItemViewModel m_RootGroup;

        private EditableBoolViewModel m_ActiveAlwaysVisible;

        private EditableBoolViewModel m_OnlyActiveVisible;

        private EditableBoolViewModel m_ArrowKeysSetActiveLevel;

        private EditableBoolViewModel m_IgnoreBlanked;

        private EditableBoolViewModel m_AreAllLevelsOn;

        private EditableBoolViewModel m_AreAllLevelsOff;

        private EditableBoolViewModel m_ContrastRows;

        private EditableStringViewModel m_SearchText;

        private FilterPopupViewModel m_Filter;

        private LevelTreeItemViewModel m_LevelBringIntoViewItem;

        private EditableBoolViewModel m_IsSortingActive;

        private SortPopupViewModel m_Sort;

        private ICommand m_GotFocusCommand;

        private ICommand m_LostFocusCommand;

        private ICommand m_HelpCommand;

        private ICommand m_AddLevelCommand;

        private ICommand m_AddGroupCommand;

        private ICommand m_FindLevelCommand;

        private ICommand m_ResetAllLevelsCommand;

        private ICommand m_ReportSelectedCommand;

        private ICommand m_ReportVisibleCommand;

        private ICommand m_ReportAllCommand;

        private ICommand m_DragInitializeCommand;
    
    }

}

#pragma warning restore 1591
