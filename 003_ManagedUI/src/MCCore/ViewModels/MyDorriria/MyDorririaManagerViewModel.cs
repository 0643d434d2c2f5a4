/*
 * Runs the My Dorriria account panel over a native host model and a service object: signing in and
 * out, linking or unlinking the license, and opening web pages. The log-in, link and unlink
 * commands first check the connection, then hand the service's task to a BeginService overload.
 * That overload sets IsCommunicatingWithServer and attaches a completion handler, which clears the
 * flag, maps the result to a state and an error code, and may start another request. A successful
 * log-in starts a user-info fetch, and User is rebuilt from the service's stored account after
 * log-out, a successful fetch or Continue. The busy flag and IsLoggedIn feed the commands'
 * CanExecute guards, and any change to either makes WPF recheck them.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Input;
using System.Security;
using System.Windows.Controls;
using System.Windows;
using System.Diagnostics;
using System.Threading.Tasks;
using CNCSoftware.MVVM;
using ManagedUI.Interop;
using ManagedUI.Shared.MyDorriria;
using MCCoreBase.ViewModels;

namespace MCCore.ViewModels.MyDorriria
{
    public partial class MyDorririaManagerViewModel : ManagerViewModelBase
    {
        /// <summary>
        /// GetErrorCode matches these members by name to the service's error code strings, so
        /// renaming a member changes which service code maps to it. None, CommunicationError and
        /// Unknown are produced there by name, and Unknown must exist because it is the fallback.
        /// </summary>
        public enum LogInErrorCode
        {
            None,
            NoInternet,
            Unknown,
            InvalidUsernameOrPassword,
            CommunicationError
        };

        /// <summary>
        /// ShowUserAs returns only IndustrialEducational, Reseller, Partner and Other; no other
        /// member comes from that getter.
        /// </summary>
        public enum AccountInformationView
        {
            IndustrialEducational,
            Reseller,
            Partner,
            Evaluation,
            DemoHLE,
            Other
        }

        /// <summary>
        /// Each command getter returns its field as it stands, so once that command's destroyer has
        /// run it returns null, and bindings learn of it through the change event the destroyer
        /// raises.
        /// </summary>
        [DisplayName("LogInCommand")]
        public ICommand LogInCommand
        {
            get { return m_LogInCommand; }
        }

        [DisplayName("LogOutCommand")]
        public ICommand LogOutCommand
        {
            get { return m_LogOutCommand; }
        }

        [DisplayName("NavigateToUrlCommand")]
        public ICommand NavigateToUrlCommand
        {
            get { return m_NavigateToUrlCommand; }
        }

        [DisplayName("LinkAccountCommand")]
        public ICommand LinkAccountCommand
        {
            get { return m_LinkAccountCommand; }
        }

        [DisplayName("UnlinkAccountCommand")]
        public ICommand UnlinkAccountCommand
        {
            get { return m_UnlinkAccountCommand; }
        }

        [DisplayName("CancelCommand")]
        public ICommand CancelCommand
        {
            get { return m_CancelCommand; }
        }

        [DisplayName("RetryCommand")]
        public ICommand RetryCommand
        {
            get { return m_RetryCommand; }
        }

        [DisplayName("ContinueCommand")]
        public ICommand ContinueCommand
        {
            get { return m_ContinueCommand; }
        }

        /// <summary>
        /// These are plain auto-properties, so setting them raises no change event.
        /// </summary>
        public DateTime MaintenanceExpirationDate { get; set; }
        public DateTime LicenseExpirationDate { get; set; }

        #region Constructor

        /// <summary>
        /// Over the host's My Dorriria model. The log-in command takes the view's PasswordBox; the
        /// user is made at once, so the Can... guards always have one to read.
        /// </summary>
        public unsafe MyDorririaManagerViewModel(IMyDorririaManager* pNativeModel)
            : base(pNativeModel)
        {
            // The view passes its PasswordBox as the command parameter, so the password is read
            // only when the log-in runs; a parameter of any other type makes the cast throw.
            m_LogInCommand = new RelayCommand(value => OnLogInCommand((PasswordBox)value), value => CanLogInCommand((PasswordBox)value));
            // Every command except NavigateToUrl has a guard that reads
            // m_IsCommunicatingWithServer, so their bound controls are disabled while a request is
            // pending.
            m_LogOutCommand = new RelayCommand(OnLogOutCommand, CanLogOutCommand);
            m_NavigateToUrlCommand = new RelayCommand(OnNavigateToUrlCommand);
            m_LinkAccountCommand = new RelayCommand(OnLinkAccountCommand, CanLinkAccountCommand);
            m_UnlinkAccountCommand = new RelayCommand(OnUnlinkAccountCommand, CanUnlinkAccountCommand);
            m_CancelCommand = new RelayCommand(OnCancelCommand, CanCancelCommand);
            m_RetryCommand = new RelayCommand(OnRetryCommand, CanRetryCommand);
            m_ContinueCommand = new RelayCommand(OnContinueCommand, CanContinueCommand);
            // Each registered destroyer nulls its field, raises the change so bindings drop the
            // command, and then disposes the old value if it is IDisposable.
            RegisterPropertyDestroyer(DestroyLogInCommandProperty);
            RegisterPropertyDestroyer(DestroyLogOutCommandProperty);
            RegisterPropertyDestroyer(DestroyNavigateToUrlCommandProperty);
            RegisterPropertyDestroyer(DestroyLinkAccountCommandProperty);
            RegisterPropertyDestroyer(DestroyUnlinkAccountCommandProperty);
            RegisterPropertyDestroyer(DestroyCancelCommandProperty);
            RegisterPropertyDestroyer(DestroyRetryCommandProperty);
            RegisterPropertyDestroyer(DestroyContinueCommandProperty);

            // User is filled from the account the service already holds, so a panel opened during
            // an active session shows that account; IsLoggedIn still starts false until a log-in
            // completes.
            InitializeUserFromService();
        }

        #endregion

        #region Class Constants and Variables

        /// <summary>
        /// Guards CleanUp so that its body runs at most once.
        /// </summary>
        bool m_IsDisposed = false;

        ICommand m_LogInCommand;
        ICommand m_LogOutCommand;
        ICommand m_NavigateToUrlCommand;
        ICommand m_LinkAccountCommand;
        ICommand m_UnlinkAccountCommand;
        ICommand m_CancelCommand;
        ICommand m_RetryCommand;
        ICommand m_ContinueCommand;
        #endregion

        #region Helper Functions

        private void CleanUp()
        {
            if (m_IsDisposed == false)
            {
                m_IsDisposed = true;
            }
        }

        private void DestroyProperties()
        {
        }

        /// <summary>
        /// The field is cleared before the change is raised, so a binding that rereads LogInCommand
        /// gets null rather than a command that is about to be disposed. Disposal comes last.
        /// GC.KeepAlive keeps this object reachable until the method ends. The other destroyers
        /// below follow the same steps for their own fields.
        /// </summary>
        private void DestroyLogInCommandProperty()
        {
            m_InPropertyDestroyer = true;
            try
            {
                ICommand propToDestroy = m_LogInCommand;
                m_LogInCommand = null;
                this.RaisePropertyChanged("LogInCommand");
                // Only a command that implements IDisposable is disposed; any other is simply
                // dropped.
                if (propToDestroy is IDisposable)
                {
                    (propToDestroy as IDisposable).Dispose();
                }
            }
            finally
            {
                GC.KeepAlive(this);
            }
        }

        private void DestroyLogOutCommandProperty()
        {
            m_InPropertyDestroyer = true;
            try
            {
                ICommand propToDestroy = m_LogOutCommand;
                m_LogOutCommand = null;
                this.RaisePropertyChanged("LogOutCommand");
                if (propToDestroy is IDisposable)
                {
                    (propToDestroy as IDisposable).Dispose();
                }
            }
            finally
            {
                GC.KeepAlive(this);
            }
        }

        private void DestroyNavigateToUrlCommandProperty()
        {
            m_InPropertyDestroyer = true;
            try
            {
                ICommand propToDestroy = m_NavigateToUrlCommand;
                m_NavigateToUrlCommand = null;
                this.RaisePropertyChanged("NavigateToUrlCommand");
                if (propToDestroy is IDisposable)
                {
                    (propToDestroy as IDisposable).Dispose();
                }
            }
            finally
            {
                GC.KeepAlive(this);
            }
        }

        private void DestroyLinkAccountCommandProperty()
        {
            m_InPropertyDestroyer = true;
            try
            {
                ICommand propToDestroy = m_LinkAccountCommand;
                m_LinkAccountCommand = null;
                this.RaisePropertyChanged("LinkAccountCommand");
                if (propToDestroy is IDisposable)
                {
                    (propToDestroy as IDisposable).Dispose();
                }
            }
            finally
            {
                GC.KeepAlive(this);
            }
        }

        private void DestroyUnlinkAccountCommandProperty()
        {
            m_InPropertyDestroyer = true;
            try
            {
                ICommand propToDestroy = m_UnlinkAccountCommand;
                m_UnlinkAccountCommand = null;
                this.RaisePropertyChanged("UnlinkAccountCommand");
                if (propToDestroy is IDisposable)
                {
                    (propToDestroy as IDisposable).Dispose();
                }
            }
            finally
            {
                GC.KeepAlive(this);
            }
        }

        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            try
            {
                ICommand propToDestroy = m_CancelCommand;
                m_CancelCommand = null;
                this.RaisePropertyChanged("CancelCommand");
                if (propToDestroy is IDisposable)
                {
                    (propToDestroy as IDisposable).Dispose();
                }
            }
            finally
            {
                GC.KeepAlive(this);
            }
        }

        private void DestroyRetryCommandProperty()
        {
            m_InPropertyDestroyer = true;
            try
            {
                ICommand propToDestroy = m_RetryCommand;
                m_RetryCommand = null;
                this.RaisePropertyChanged("RetryCommand");
                if (propToDestroy is IDisposable)
                {
                    (propToDestroy as IDisposable).Dispose();
                }
            }
            finally
            {
                GC.KeepAlive(this);
            }
        }

        private void DestroyContinueCommandProperty()
        {
            m_InPropertyDestroyer = true;
            try
            {
                ICommand propToDestroy = m_ContinueCommand;
                m_ContinueCommand = null;
                this.RaisePropertyChanged("ContinueCommand");
                if (propToDestroy is IDisposable)
                {
                    (propToDestroy as IDisposable).Dispose();
                }
            }
            finally
            {
                GC.KeepAlive(this);
            }
        }

        #endregion

        #region User

        /// <summary>
        /// The setter is private, so User is replaced only through InitializeUserFromService, or
        /// cleared directly by DestroyUserProperty.
        /// </summary>
        public MyDorririaUserViewModel User
        {
            get { return m_User; }
            // A non-null user registers its destroyer. The replaced user is disposed after the change
            // event, so no binding reads a disposed one.
            private set { if (value != null) { RegisterPropertyDestroyer(DestroyUserProperty); } if (m_User != value) { MyDorririaUserViewModel oldUser = m_User; m_User = value; RaisePropertyChanged("User"); if (oldUser != null) { oldUser.Dispose(); } } }
        }

        /// <summary>
        /// The account layout for the user's affiliation; a linked customer's is the industrial or
        /// educational one.
        /// </summary>
        public AccountInformationView ShowUserAs
        {
            // The value is computed on every read, so it raises no change event of its own; code
            // that alters the user or its affiliation must raise ShowUserAs itself, as
            // InitializeUserFromService and OnGetUserInfoCompleted do.
            get
            {
                // With no user the switch takes None, which falls to Other, just like Other or any
                // affiliation besides Customer, Reseller and Partner.
                switch (m_User != null ? m_User.AffiliatedWith : MyDorririaUserViewModel.UserAffiliation.None)
                {
                    case MyDorririaUserViewModel.UserAffiliation.Customer:
                        return AccountInformationView.IndustrialEducational;
                    case MyDorririaUserViewModel.UserAffiliation.Reseller:
                        return AccountInformationView.Reseller;
                    case MyDorririaUserViewModel.UserAffiliation.Partner:
                        return AccountInformationView.Partner;
                    default:
                        return AccountInformationView.Other;
                }
            }
        }

        /// <summary>
        /// Makes the user afresh over the host's user model and fills it from the account that the
        /// service fetched last (empty while no one is signed in).
        /// </summary>
        unsafe void InitializeUserFromService()
        {
            // The service is read through MyDorriria, so a service set with
            // SetMyDorririaServiceForUnitTest takes precedence over the factory's.
            IMyDorririaService service = MyDorriria;
            // A new view model is made on each call, over the host's "User" sub-model; the User
            // setter then disposes the one it replaces.
            MyDorririaUserViewModel user = new MyDorririaUserViewModel(Module1.GetModel<IMyDorririaUser>(RawNativeModel, "User"));
            MyDorririaUserViewModel.UserAffiliation affiliation;
            // The TryParse result is not checked, so a null or unmatched string leaves affiliation
            // at the enum's zero value. Matching is case-sensitive, so "reseller" does not match
            // Reseller.
            Enum.TryParse(service.AffiliatedWith, out affiliation);
            user.EmailAddress = service.EmailAddress;
            user.AffiliatedWith = affiliation;
            user.ResellerName = service.ResellerName;
            // Assigning User only after it is filled means bindings see the completed user in a
            // single change event.
            User = user;
            // The User setter does not raise ShowUserAs, even though ShowUserAs depends on the
            // user's affiliation.
            RaisePropertyChanged("ShowUserAs");
        }

        /// <summary>
        /// Unlike the setter, this writes the field directly, so it neither registers itself again
        /// nor skips when the user is already null; a null user is just not disposed.
        /// </summary>
        private void DestroyUserProperty()
        {
            m_InPropertyDestroyer = true;
            try
            {
                MyDorririaUserViewModel propToDestroy = m_User;
                m_User = null;
                this.RaisePropertyChanged("User");
                if (propToDestroy is IDisposable)
                {
                    (propToDestroy as IDisposable).Dispose();
                }
            }
            finally
            {
                GC.KeepAlive(this);
            }
        }
        #endregion
        #region Am I Logged In

        /// <summary>
        /// The field is static, so a service set once applies to every instance; while it is null,
        /// the factory supplies the service.
        /// </summary>
        static IMyDorririaService s_MyDorriria = null;

        MyDorririaUserViewModel m_User;

        bool m_IsLoggedIn = false;
        /// <summary>
        /// Raising IsLoggedIn also makes WPF recheck every command (see RaisePropertyChanged), so
        /// the link and unlink buttons follow the sign-in state.
        /// </summary>
        public bool IsLoggedIn
        {
            set
            {
                if (m_IsLoggedIn != value)
                {
                    m_IsLoggedIn = value;
                    RaisePropertyChanged("IsLoggedIn");
                }
            }
            get { return m_IsLoggedIn; }
        }

        LogInErrorCode m_LogInError = LogInErrorCode.None;
        public LogInErrorCode LogInError
        {
            set
            {
                if (m_LogInError != value)
                {
                    m_LogInError = value;
                    RaisePropertyChanged("LogInError");
                }
            }
            get { return m_LogInError; }
        }


        /// <summary>
        /// Cleared at the start of a log-in and set true by OnGetUserInfoCompleted whether the
        /// fetch succeeds or fails. A completed log-out, or a log-out that cannot be started,
        /// clears it again.
        /// </summary>
        bool m_IsAccountInformationAvailable = false;
        public bool IsAccountInformationAvailable
        {
            set
            {
                if (m_IsAccountInformationAvailable != value)
                {
                    m_IsAccountInformationAvailable = value;
                    RaisePropertyChanged("IsAccountInformationAvailable");
                }
            }
            get { return m_IsAccountInformationAvailable; }
        }

        /// <summary>
        /// Cleared as the first step of every completion handler, and by BeginService when the
        /// handler cannot be attached.
        /// </summary>
        bool m_IsCommunicatingWithServer = false;
        public bool IsCommunicatingWithServer
        {
            set
            {
                if (m_IsCommunicatingWithServer != value)
                {
                    m_IsCommunicatingWithServer = value;
                    RaisePropertyChanged("IsCommunicatingWithServer");
                }
            }
            get
            {
                return m_IsCommunicatingWithServer;
            }
        }

        string m_UserName;
        /// <summary>
        /// The user name typed in the log-in box.
        /// </summary>
        public string UserName
        {
            set
            {
                if (m_UserName != value)
                {
                    m_UserName = value;
                    RaisePropertyChanged("UserName");
                }
            }
            get { return m_UserName; }
        }

        /// <summary>
        /// This seat's machine ID, as the host's model gives it.
        /// </summary>
        public unsafe string MID
        {
            // GC.KeepAlive keeps this object reachable until the native read through
            // RawNativeModel has returned.
            get { string mid = Module1.GetModelValue<string>(RawNativeModel, "MID"); GC.KeepAlive(this); return mid; }
        }

        public IMyDorririaService MyDorriria
        {
            get
            {
                // The service is resolved on every read: the test service if one is set, otherwise
                // the factory's instance, so a test service set later takes effect on the next
                // access.
                IMyDorririaService ret;
                if (s_MyDorriria != null)
                {
                    ret = s_MyDorriria;
                }
                else
                {
                    ret = MyDorririaServiceFactory.GetInstance();
                }
                GC.KeepAlive(this);
                return ret;
            }
        }
        #endregion

        #region Account Linking

        /// <summary>
        /// Linking and unlinking share these panel states: Processing while a request runs, then
        /// Success or Error. Cancel and Continue go back to Linked or NotLinked according to
        /// User.IsLinked.
        /// </summary>
        public enum AccountLinkingView
        {
            NotLinked,
            Processing,
            Error,
            Success,
            Linked
        }

        /// <summary>
        /// GetErrorCode picks a member whose name equals the service's error code string, and an
        /// unmatched code becomes Unknown. NoInternet and Unknown are also set directly by the link
        /// command, and CommunicationError is used when the task does not run to completion.
        /// </summary>
        public enum LinkingErrorCode
        {
            None,
            Unknown,
            LinkingCodeGenerationFailed,
            NoInternet,
            AlreadyLinked,
            NotAllowed,
            LinkCodePreviouslyUsed,
            ComplexIssues,
            DuplicateLicense,
            CommunicationError,
            UserNotLoggedIn
        }

        /// <summary>
        /// Names are matched the same way as for LinkingErrorCode, but for unlink results.
        /// </summary>
        public enum UnlinkingErrorCode
        {
            None,
            NoInternet,
            Unknown,
            CommunicationError,
            UserNotLoggedIn
        }

        /// <summary>
        /// Starts as NotLinked regardless of the user's link, and each successful log-in resets it
        /// to NotLinked.
        /// </summary>
        AccountLinkingView m_LinkingState = AccountLinkingView.NotLinked;
        public AccountLinkingView LinkingState
        {
            set
            {
                if (m_LinkingState != value)
                {
                    m_LinkingState = value;
                    RaisePropertyChanged("LinkingState");
                }
            }
            get { return m_LinkingState; }
        }

        LinkingErrorCode m_LinkingError = LinkingErrorCode.None;
        public LinkingErrorCode LinkingError
        {
            set
            {
                if (m_LinkingError != value)
                {
                    m_LinkingError = value;
                    RaisePropertyChanged("LinkingError");
                }
            }
            get { return m_LinkingError; }
        }


        UnlinkingErrorCode m_UnlinkingError = UnlinkingErrorCode.None;
        public UnlinkingErrorCode UnlinkingError
        {
            set
            {
                if (m_UnlinkingError != value)
                {
                    m_UnlinkingError = value;
                    RaisePropertyChanged("UnlinkingError");
                }
            }
            get { return m_UnlinkingError; }
        }
        #endregion


        #region Command Handlers

        /// <summary>
        /// The last error and the sign-in state are cleared first, so the view drops the previous
        /// outcome. With no connection the command stops with NoInternet and sends no request. A
        /// null task from the service gives Unknown without ever setting the busy flag, and a
        /// failed attach gives Unknown after BeginService has cleared the flag.
        /// </summary>
        private void OnLogInCommand(PasswordBox passwordBox)
        {
            LogInError = LogInErrorCode.None;
            IsLoggedIn = false;

            if (MyDorriria.CheckInternetConnection() == false)
            {
                LogInError = LogInErrorCode.NoInternet;
                IsLoggedIn = false;
            }
            else
            {
                var task = MyDorriria.LogIn(UserName, passwordBox.SecurePassword);
                if (task == null || BeginService(task, OnLogInCompleted) == false)
                {
                    LogInError = LogInErrorCode.Unknown;
                }
            }
        }

        /// <summary>
        /// The PasswordBox parameter is ignored; log-in is allowed whenever no request is pending,
        /// even while already signed in.
        /// </summary>
        bool CanLogInCommand(PasswordBox passwordBox)
        {
            return m_IsCommunicatingWithServer == false;
        }

        /// <summary>
        /// There is no connection check here. If the handler cannot be attached, the panel shows
        /// the user as signed out at once, but User keeps the old account because only
        /// OnLogOutCompleted rebuilds it.
        /// </summary>
        private void OnLogOutCommand()
        {
            var task = MyDorriria.LogOut();
            if (BeginService(task, OnLogOutCompleted) == false)
            {
                IsLoggedIn = false;
                IsAccountInformationAvailable = false;
            }
        }

        bool CanLogOutCommand()
        {
            return m_IsCommunicatingWithServer == false;
        }

        /// <summary>
        /// Mirrors the unlink: the Error state together with LinkingError lets Retry repeat the link,
        /// because User.IsLinked is still false.
        /// </summary>
        private void OnLinkAccountCommand()
        {
            LinkingError = LinkingErrorCode.None;

            // Without a connection the panel goes straight to Error with NoInternet and never
            // enters Processing.
            if (!MyDorriria.CheckInternetConnection())
            {
                LinkingError = LinkingErrorCode.NoInternet;
                LinkingState = AccountLinkingView.Error;
            }
            else
            {
                // Processing is set before the request is made, so the panel switches at once;
                // BeginService then disables the commands.
                LinkingState = AccountLinkingView.Processing;

                var task = MyDorriria.LinkToLicense();
                if (BeginService(task, OnLinkAccountCompleted) == false)
                {
                    LinkingError = LinkingErrorCode.Unknown;
                    LinkingState = AccountLinkingView.Error;
                }
            }
        }

        /// <summary>
        /// Opens the page in the user's browser.
        /// </summary>
        private void OnNavigateToUrlCommand(object url)
        {
            // The parameter's ToString() gives the address, and UseShellExecute hands it to the
            // shell, which opens it with the handler registered for it.
            Process.Start(new ProcessStartInfo(url.ToString()) { UseShellExecute = true });
        }

        /// <summary>
        /// Uses the same LinkingState as linking but reports through UnlinkingError; LinkingError
        /// keeps its last value.
        /// </summary>
        private void OnUnlinkAccountCommand()
        {
            UnlinkingError = UnlinkingErrorCode.None;

            if (!MyDorriria.CheckInternetConnection())
            {
                UnlinkingError = UnlinkingErrorCode.NoInternet;
                LinkingState = AccountLinkingView.Error;
            }
            else
            {
                LinkingState = AccountLinkingView.Processing;

                var task = MyDorriria.UnlinkFromLicense();
                if (BeginService(task, OnUnlinkAccountCompleted) == false)
                {
                    UnlinkingError = UnlinkingErrorCode.Unknown;
                    LinkingState = AccountLinkingView.Error;
                }
            }
        }

        /// <summary>
        /// This only leaves the Error or Success page and cancels no request; CanCancelCommand
        /// already disables it while a request is pending.
        /// </summary>
        private void OnCancelCommand()
        {
            LinkingState = User.IsLinked ? AccountLinkingView.Linked : AccountLinkingView.NotLinked;
        }

        /// <summary>
        /// Decides by User.IsLinked. Neither link completion handler rebuilds User, so after a
        /// failed attempt the choice still reflects the account as last fetched, and the same
        /// action is repeated.
        /// </summary>
        private void OnRetryCommand()
        {
            if (!User.IsLinked)
            {
                OnLinkAccountCommand();
            }
            else
            {
                OnUnlinkAccountCommand();
            }

        }

        /// <summary>
        /// Rebuilding User first lets IsLinked reflect the account as the service now holds it, for
        /// example after a link that just succeeded, before the panel moves to Linked or NotLinked.
        /// </summary>
        private void OnContinueCommand()
        {
            InitializeUserFromService();

            LinkingState = User.IsLinked ? AccountLinkingView.Linked : AccountLinkingView.NotLinked;
        }

        /// <summary>
        /// Needs a signed-in session and an unlinked user. These guards rerun on each requery,
        /// which RaisePropertyChanged triggers for IsLoggedIn and IsCommunicatingWithServer.
        /// </summary>
        bool CanLinkAccountCommand()
        {
            return !m_IsCommunicatingWithServer && m_IsLoggedIn && !User.IsLinked;
        }

        bool CanUnlinkAccountCommand()
        {
            return !m_IsCommunicatingWithServer && m_IsLoggedIn && User.IsLinked;
        }

        bool CanCancelCommand()
        {
            return m_IsCommunicatingWithServer == false;
        }

        bool CanRetryCommand()
        {
            return m_IsCommunicatingWithServer == false;
        }

        bool CanContinueCommand()
        {
            return m_IsCommunicatingWithServer == false;
        }

        #endregion

        #region Service

        /// <summary>
        /// Sets the busy flag before attaching the continuation, so every command that checks it is
        /// disabled until the completion handler clears it. The handler runs on the caller's (the
        /// UI's) synchronization context, so the handlers below raise property changes and requery
        /// the commands on the UI thread. A true return only means the handler was attached; the
        /// server has not answered yet.
        /// </summary>
        bool BeginService(Task<ILogInResult> task, Action<Task<ILogInResult>> onCompleted)
        {
            // Attaching can fail: ContinueWith on a null task throws, and
            // TaskScheduler.FromCurrentSynchronizationContext throws on a thread with no
            // synchronization context. Both cases land in the catch.
            try
            {
                IsCommunicatingWithServer = true;
                // Attach the event to the task continue
                task.ContinueWith(onCompleted, TaskScheduler.FromCurrentSynchronizationContext());

                // Service invoked succesfully, so life is good
                return true;
            }
            catch (Exception e)
            {
                // Something bad happened
                IsCommunicatingWithServer = false;
                // Debug.Assert reports the exception in debug builds only; in a release build the
                // method just returns false.
                Debug.Assert(false, e.Message);
            }
            return false;
        }

        /// <summary>
        /// Overload for log-out and user-info tasks, with the same steps as above.
        /// </summary>
        bool BeginService(Task<IResult> task, Action<Task<IResult>> onCompleted)
        {
            try
            {
                IsCommunicatingWithServer = true;
                // Attach the event to the task continue
                task.ContinueWith(onCompleted, TaskScheduler.FromCurrentSynchronizationContext());

                // Service invoked succesfully, so life is good
                return true;
            }
            catch (Exception e)
            {
                // Something bad happened
                IsCommunicatingWithServer = false;
                Debug.Assert(false, e.Message);
            }
            return false;
        }

        /// <summary>
        /// Overload for link tasks, with the same steps as above.
        /// </summary>
        bool BeginService(Task<ILinkResult> task, Action<Task<ILinkResult>> onCompleted)
        {
            try
            {
                IsCommunicatingWithServer = true;
                // Attach the event to the task continue
                task.ContinueWith(onCompleted, TaskScheduler.FromCurrentSynchronizationContext());

                // Service invoked succesfully, so life is good
                return true;
            }
            catch (Exception e)
            {
                // Something bad happened
                IsCommunicatingWithServer = false;
                Debug.Assert(false, e.Message);
            }
            return false;
        }

        /// <summary>
        /// Overload for unlink tasks, with the same steps as above.
        /// </summary>
        bool BeginService(Task<IUnlinkResult> task, Action<Task<IUnlinkResult>> onCompleted)
        {
            try
            {
                IsCommunicatingWithServer = true;
                // Attach the event to the task continue
                task.ContinueWith(onCompleted, TaskScheduler.FromCurrentSynchronizationContext());

                // Service invoked succesfully, so life is good
                return true;
            }
            catch (Exception e)
            {
                // Something bad happened
                IsCommunicatingWithServer = false;
                Debug.Assert(false, e.Message);
            }
            return false;
        }

        /// <summary>
        /// The result counts only if the task ran to completion with a non-null result. For
        /// example, a faulted task gives IsLoggedIn false and LogInError CommunicationError, while
        /// a completed reply with IsSuccess false and ErrorCode "InvalidUsernameOrPassword" gives
        /// that member.
        /// </summary>
        void OnLogInCompleted(Task<ILogInResult> task)
        {
            IsCommunicatingWithServer = false;

            // Cleared before the outcome is known, so the account area is hidden even when the
            // log-in fails.
            IsAccountInformationAvailable = false;

            IsLoggedIn = FollowUpTaskCompleted(task) ? task.Result.IsSuccess : false;
            LogInError = GetTaskErrorCode(task);

            // On success a user-info request follows. Its BeginService sets the busy flag again
            // right after this handler cleared it, so the commands stay disabled until
            // OnGetUserInfoCompleted runs.
            if (IsLoggedIn)
            {
                // The linking step follows the user who signed in, not the last session's.
                LinkingState = AccountLinkingView.NotLinked;
                IsAccountInformationAvailable = false;
                // Non-blocking request
                BeginService(MyDorriria.GetUserInfo(), OnGetUserInfoCompleted);
            }
        }

        /// <summary>
        /// The task's outcome is not inspected: even a failed or faulted log-out shows the user as
        /// signed out, and User is rebuilt from whatever the service holds afterwards.
        /// </summary>
        void OnLogOutCompleted(Task<IResult> task)
        {
            IsCommunicatingWithServer = false;

            IsLoggedIn = false;
            IsAccountInformationAvailable = false;

            InitializeUserFromService();
        }

        /// <summary>
        /// On failure the existing User is kept, but its affiliation is forced to Other so
        /// ShowUserAs picks the generic layout. Either way IsAccountInformationAvailable ends true
        /// and the account area is shown.
        /// </summary>
        void OnGetUserInfoCompleted(Task<IResult> task)
        {
            IsCommunicatingWithServer = false;
            if (FollowUpTaskCompleted(task) && task.Result.IsSuccess)
            {
                InitializeUserFromService();
            }
            else
            {
                User.AffiliatedWith = MyDorririaUserViewModel.UserAffiliation.Other;
                RaisePropertyChanged("ShowUserAs");
            }

            IsAccountInformationAvailable = true;
        }

        /// <summary>
        /// Success needs a completed task whose result reports IsSuccess; anything else is Error.
        /// For example, a reply with ErrorCode "AlreadyLinked" gives Error with
        /// LinkingErrorCode.AlreadyLinked. User is not rebuilt here; Continue does that.
        /// </summary>
        void OnLinkAccountCompleted(Task<ILinkResult> task)
        {
            IsCommunicatingWithServer = false;
            LinkingState = FollowUpTaskCompleted(task) ? (task.Result.IsSuccess ? AccountLinkingView.Success : AccountLinkingView.Error) : AccountLinkingView.Error;
            LinkingError = GetTaskErrorCode(task);
        }

        /// <summary>
        /// Same mapping as for linking, reported through UnlinkingError; LinkingError is left as it
        /// was.
        /// </summary>
        void OnUnlinkAccountCompleted(Task<IUnlinkResult> task)
        {
            IsCommunicatingWithServer = false;
            LinkingState = FollowUpTaskCompleted(task) ? (task.Result.IsSuccess ? AccountLinkingView.Success : AccountLinkingView.Error) : AccountLinkingView.Error;
            UnlinkingError = GetTaskErrorCode(task);
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Each change raised in this class passes through here, including those from the
        /// destroyers. Only IsCommunicatingWithServer and IsLoggedIn call
        /// CommandManager.InvalidateRequerySuggested, which asks WPF to raise RequerySuggested so
        /// that commands listening to it recheck CanExecute. A change to User.IsLinked triggers no
        /// such requery here.
        /// </summary>
        public override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);

            List<string> propertiesToInvalidateMenuBar = new List<string>();
            propertiesToInvalidateMenuBar.Add("IsCommunicatingWithServer");
            propertiesToInvalidateMenuBar.Add("IsLoggedIn");

            if (propertiesToInvalidateMenuBar.Contains(propertyName))
            {
                // Force a requery for commands
                CommandManager.InvalidateRequerySuggested();
            }

        }

        /// <summary>
        /// A disposing call runs CleanUp, and the non-disposing path runs DestroyProperties. In
        /// both cases the base Dispose sits in a finally block, so it still runs if the first step
        /// throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    CleanUp();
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
                    DestroyProperties();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        #endregion

        #region Static Methods
        /// <summary>
        /// Sets MyDorriria service.  This is only for the toolkit unit test purposes.
        /// </summary>
        /// <param name="myDorriria">The My Dorriria mock service.</param>
        public static void SetMyDorririaServiceForUnitTest(IMyDorririaService myDorriria)
        {
            // MyDorriria reads this field on every access, so the service applies to existing
            // instances too; passing null returns them to the factory.
            s_MyDorriria = myDorriria;
        }
        #endregion

        #region Helper Methods

        /// <summary>
        /// Status is checked before Result, so Result is read only once the task ran to completion
        /// and neither blocks nor throws. A cancelled task, for example, gives false without Result
        /// being touched.
        /// </summary>
        bool FollowUpTaskCompleted(Task<ILogInResult> task)
        {
            return (task != null && task.IsCompleted && task.Status == TaskStatus.RanToCompletion && task.Result != null);
        }

        bool FollowUpTaskCompleted(Task<IResult> task)
        {
            return (task != null && task.IsCompleted && task.Status == TaskStatus.RanToCompletion && task.Result != null);
        }

        bool FollowUpTaskCompleted(Task<ILinkResult> task)
        {
            return (task != null && task.IsCompleted && task.Status == TaskStatus.RanToCompletion && task.Result != null);
        }

        bool FollowUpTaskCompleted(Task<IUnlinkResult> task)
        {
            return (task != null && task.IsCompleted && task.Status == TaskStatus.RanToCompletion && task.Result != null);
        }

        /// <summary>
        /// None for a success, the code that the service names for a failure (Unknown when this view
        /// model has no such code), CommunicationError when the request did not run to completion and
        /// Unknown when it gave no result.
        /// </summary>
        static T GetErrorCode<T>(Task task, IResult result) where T : struct
        {
            // For example, a completed reply with IsSuccess false and ErrorCode "NotAllowed" gives
            // LinkingErrorCode.NotAllowed. The same code asked as a LogInErrorCode matches no
            // member and becomes Unknown, and a null ErrorCode also ends as Unknown.
            string code = task.Status != TaskStatus.RanToCompletion ? "CommunicationError" : result == null ? "Unknown" : result.IsSuccess ? "None" : result.ErrorCode;
            T value;
            // All three enums used here have an Unknown member, so the fallback Parse finds it.
            return Enum.TryParse(code, out value) ? value : (T)Enum.Parse(typeof(T), "Unknown");
        }

        LogInErrorCode GetTaskErrorCode(Task<ILogInResult> task)
        {
            // Result is passed only when FollowUpTaskCompleted holds, so it is never read on a
            // faulted task. A completed task with a null result therefore gives Unknown.
            return GetErrorCode<LogInErrorCode>(task, FollowUpTaskCompleted(task) ? task.Result : null);
        }

        LinkingErrorCode GetTaskErrorCode(Task<ILinkResult> task)
        {
            return GetErrorCode<LinkingErrorCode>(task, FollowUpTaskCompleted(task) ? task.Result : null);
        }

        UnlinkingErrorCode GetTaskErrorCode(Task<IUnlinkResult> task)
        {
            return GetErrorCode<UnlinkingErrorCode>(task, FollowUpTaskCompleted(task) ? task.Result : null);
        }
        #endregion
    }
}
