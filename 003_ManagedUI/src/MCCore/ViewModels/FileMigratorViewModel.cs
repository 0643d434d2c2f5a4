/*
 * Wraps the native file migrator for the File Migrator wizard. The constructor reads the folder
 * info, both option collections and the Migrate command from the native model by name and keeps
 * each in a field. Right after each field is set, a destroyer for it is registered, and each
 * destroyer goes through DestroyProperty. Mode is not cached: every get and set goes to the native
 * model.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using ManagedUI.Interop;
using MCCore.Interop;

namespace MCCore.ViewModels
{
    /// <summary>
    /// The File Migrator wizard over the host's migrator: the source and destination folders, the
    /// file types and the older versions to migrate from, the mode, and the migrate action.
    /// </summary>
    public class FileMigratorViewModel : NativeBackedViewModel
    {
        private MigrationFolderInfoViewModel m_FolderInfo;
        private FileTypeOptionsViewModel m_FileTypeOptions;
        private VersionOptionsViewModel m_VersionOptions;
        private ICommand m_MigrateCommand;

        public unsafe FileMigratorViewModel(IFileMigrator* pNativeModel)
            : base(pNativeModel)
        {
            m_FolderInfo = new MigrationFolderInfoViewModel(Module1.GetModel<IMigrationFolderInfo>(pNativeModel, "FolderInfo"));
            RegisterPropertyDestroyer(() => DestroyProperty(ref m_FolderInfo, nameof(FolderInfo)));
            // The option collections are filled by the base's setters. Each native proxy they hand
            // over is cast to its option interface before it is wrapped in its view model.
            SetFileTypeOptions(ref m_FileTypeOptions, Module1.GetModel<IMigratableFileTypeOptionCollection>(pNativeModel, "FileTypeOptions"), proxy => new MigratableFileTypeOptionViewModel((IMigratableFileTypeOption*)proxy), 0);
            RegisterPropertyDestroyer(() => DestroyProperty(ref m_FileTypeOptions, nameof(FileTypeOptions)));
            SetVersionOptions(ref m_VersionOptions, Module1.GetModel<IMigratableVersionOptionCollection>(pNativeModel, "VersionOptions"), proxy => new MigratableVersionOptionViewModel((IMigratableVersionOption*)proxy), 0);
            RegisterPropertyDestroyer(() => DestroyProperty(ref m_VersionOptions, nameof(VersionOptions)));
            m_MigrateCommand = Module1.NewModelCommand(RawNativeModel, "Migrate");
            RegisterPropertyDestroyer(() => DestroyProperty(ref m_MigrateCommand, nameof(MigrateCommand)));
        }

        public MigrationFolderInfoViewModel FolderInfo => m_FolderInfo;

        public FileTypeOptionsViewModel FileTypeOptions => m_FileTypeOptions;

        public VersionOptionsViewModel VersionOptions => m_VersionOptions;

        /// <summary>
        /// Basic or Advanced; the file locations view follows it (IsAdvancedMode).
        /// </summary>
        public unsafe MigrationMode Mode
        {
            // There is no backing field, so the view always reads the value the native model holds
            // at that moment.
            get => Module1.GetModelValue<MigrationMode>(RawNativeModel, "Mode");
            set => Module1.SetModelValue(RawNativeModel, "Mode", value);
        }

        [DisplayName("MigrateCommand")]
        public ICommand MigrateCommand => m_MigrateCommand;

        /// <summary>
        /// Used by all four destroyers. It sets the inherited in-destroyer flag before
        /// Module1.DestroyProperty runs on the field. GC.KeepAlive keeps this view model reachable
        /// until that call has returned, so it cannot be finalized while the native field is being
        /// destroyed.
        /// </summary>
        private void DestroyProperty<T>(ref T field, string propertyName) where T : class
        {
            m_InPropertyDestroyer = true;
            Module1.DestroyProperty(ref field, RaisePropertyChanged, propertyName);
            GC.KeepAlive(this);
        }
    }
}
