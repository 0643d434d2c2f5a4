/*
 * Exposes a native feedback-browser model to the UI as strings and joins them into one survey
 * query URL. Each plain property asks Module1.GetModelValue for its key on every get, with nothing
 * cached, and SurveyUrl builds the URL from those reads. The constructor subscribes the object to
 * its own PropertyChanged, so a change to any other property is announced again as a change of
 * SurveyUrl. Dispose removes that subscription before the base disposes the native model handle.
 */
using ManagedUI.Interop;
using System;
using System.ComponentModel;
using System.Net;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace BridaNix.ViewModels
{
    public partial class ProductFeedbackBrowserManagerViewModel : NativeModelViewModelBase
    {
        private bool m_IsDisposed;
        private PropertyChangedEventHandler m_PropertyChangedDelegate;

        /// <summary>
        /// Made by the host over its feedback browser model; each change of the model's values is
        /// announced again as a change of SurveyUrl.
        /// </summary>
        public unsafe ProductFeedbackBrowserManagerViewModel(IProductFeedbackBrowserManager* pNativeModel)
            : base(pNativeModel)
        {
            // The delegate is kept in a field so that Dispose removes the same instance that is
            // added here.
            m_PropertyChangedDelegate = OnPropertyChanged;
            PropertyChanged += m_PropertyChangedDelegate;
        }

        /// <summary>
        /// No value is cached here, so every get calls Module1.GetModelValue again with the
        /// property's key.
        /// </summary>
        public unsafe string SurveyUrlRoot => Module1.GetModelValue<string>(RawNativeModel, "SurveyUrlRoot");

        public unsafe string LocaleName => Module1.GetModelValue<string>(RawNativeModel, "LocaleName");

        public unsafe string LicenseNumber => Module1.GetModelValue<string>(RawNativeModel, "LicenseNumber");

        public unsafe string Username => Module1.GetModelValue<string>(RawNativeModel, "Username");

        public unsafe string FriendlyFtCategory => Module1.GetModelValue<string>(RawNativeModel, "FriendlyFtCategory");

        public unsafe string FriendlyFtName => Module1.GetModelValue<string>(RawNativeModel, "FriendlyFtName");

        public unsafe string MachineType => Module1.GetModelValue<string>(RawNativeModel, "MachineType");

        public unsafe string VersionProductName => Module1.GetModelValue<string>(RawNativeModel, "VersionProductName");

        public unsafe string VersionNumber => Module1.GetModelValue<string>(RawNativeModel, "VersionNumber");

        public unsafe string SurveyUrl
        {
            get
            {
                // Parameters are appended in a fixed order and each value is URL-encoded. For
                // example, LocaleName "en US" and LicenseNumber "A&B" start the query as
                // "localeName=en+US&license=A%26B". A null value encodes to null, and
                // concatenation then leaves that parameter empty. SurveyUrlRoot is used as it is,
                // without encoding.
                string surveyUrl = SurveyUrlRoot + "?" + "localeName=" +
               WebUtility.UrlEncode(LocaleName) +
               "&license=" +
                WebUtility.UrlEncode(LicenseNumber) +
               "&username=" +
                WebUtility.UrlEncode(Username) +
               "&fcat=" +
                WebUtility.UrlEncode(FriendlyFtCategory) +
               "&fname=" +
                WebUtility.UrlEncode(FriendlyFtName) +
               "&machinetype=" +
                WebUtility.UrlEncode(MachineType) +
               "&versionname=" +
                WebUtility.UrlEncode(VersionProductName) +
               "&versionnumber=" +
                WebUtility.UrlEncode(VersionNumber);
                // Keeps this object reachable until all eight native reads above have finished.
                GC.KeepAlive(this);
                return surveyUrl;
            }
        }

        private void OnPropertyChanged ( Object sender , PropertyChangedEventArgs e )
        {
            // Skipping SurveyUrl stops the recursion, because raising SurveyUrl calls this handler
            // again. A LocaleName change therefore gives a LocaleName event and then a SurveyUrl
            // event, and the second one ends here.
            if ( e.PropertyName != nameof ( SurveyUrl ) )
            {
                RaisePropertyChanged ( nameof ( SurveyUrl ) );
            }
        }

        #region IDisposable interface

        [HandleProcessCorruptedStateExceptions]
        protected override unsafe void Dispose ( [MarshalAs ( UnmanagedType.U1 )] bool disposing )
        {
            if ( disposing )
            {
                try
                {
                    // The finally runs base.Dispose even if the unsubscribe throws, so the native
                    // model handle is still disposed.
                    PropertyChanged -= m_PropertyChangedDelegate;
                }
                finally
                {
                    base.Dispose ( true );
                }
            }
            else
            {
                try
                {

                }
                finally
                {
                    base.Dispose ( false );
                }
            }
        }


        #endregion
    }
}
