/*
 * Drives account log-in, log-out, user-info loading and link/unlink through an IMyDorririaService
 * and exposes the results as bindable state. Each command handler checks its preconditions, starts
 * a service task and passes it to a TryToRegisterTask overload. That overload sets
 * IsCommunicatingWithServer and schedules a completion handler on the UI synchronization context.
 * Each completion handler clears that flag, judges the task with IsCompletedWithNoErrors and
 * GetTaskErrorCode, and updates the state; a successful log-in chains a user-info request. Because
 * the Can… predicates read IsCommunicatingWithServer and IsLoggedIn, the RaisePropertyChanged
 * override makes WPF re-query commands when either one changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Input;
using ManagedUI.Interop;
using ManagedUI.Shared.MyDorriria;

namespace MCCore.Interop.MyDorriria
{
    public partial class MyDorririaManagerViewModel : ViewModelBase
    {
        #region public properties
        /// <summary>
        /// Every command property below uses the same private setter. A non-null value hands
        /// RegisterCommandDestroyer a callback that writes back through this setter. A value that
        /// differs by reference replaces the field, raises the change, and disposes the previous
        /// command if it implements IDisposable.
        /// </summary>
        [DisplayName("LogIn")]
        public ICommand LogInCommand     
        {     
           get { return m_LogInCommand;}
           private set { if (value != null) {RegisterCommandDestroyer(new Action<ICommand>(v => LogInCommand = v));} if (! (m_LogInCommand == value)) {ICommand OLD_VALUE = m_LogInCommand; m_LogInCommand = value; RaisePropertyChanged("LogInCommand"); if (OLD_VALUE is IDisposable disposable) {disposable.Dispose();} } }
        }

        [DisplayName("LogOut")]
        public ICommand LogOutCommand     
        {     
           get { return m_LogOutCommand;}
           private set { if (value != null) {RegisterCommandDestroyer(new Action<ICommand>(v => LogOutCommand = v));} if (! (m_LogOutCommand == value)) {ICommand OLD_VALUE = m_LogOutCommand; m_LogOutCommand = value; RaisePropertyChanged("LogOutCommand"); if (OLD_VALUE is IDisposable disposable) {disposable.Dispose();} } }
        }

        [DisplayName("NavigateToUrl")]
        public ICommand NavigateToUrlCommand     
        {     
           get { return m_NavigateToUrlCommand;}
           private set { if (value != null) {RegisterCommandDestroyer(new Action<ICommand>(v => NavigateToUrlCommand = v));} if (! (m_NavigateToUrlCommand == value)) {ICommand OLD_VALUE = m_NavigateToUrlCommand; m_NavigateToUrlCommand = value; RaisePropertyChanged("NavigateToUrlCommand"); if (OLD_VALUE is IDisposable disposable) {disposable.Dispose();} } }
        }

        [DisplayName("LinkAccount")]
        public ICommand LinkAccountCommand     
        {     
           get { return m_LinkAccountCommand;}
           private set { if (value != null) {RegisterCommandDestroyer(new Action<ICommand>(v => LinkAccountCommand = v));} if (! (m_LinkAccountCommand == value)) {ICommand OLD_VALUE = m_LinkAccountCommand; m_LinkAccountCommand = value; RaisePropertyChanged("LinkAccountCommand"); if (OLD_VALUE is IDisposable disposable) {disposable.Dispose();} } }
        }

        [DisplayName("UnlinkAccount")]
        public ICommand UnlinkAccountCommand     
        {     
           get { return m_UnlinkAccountCommand;}
           private set { if (value != null) {RegisterCommandDestroyer(new Action<ICommand>(v => UnlinkAccountCommand = v));} if (! (m_UnlinkAccountCommand == value)) {ICommand OLD_VALUE = m_UnlinkAccountCommand; m_UnlinkAccountCommand = value; RaisePropertyChanged("UnlinkAccountCommand"); if (OLD_VALUE is IDisposable disposable) {disposable.Dispose();} } }
        }

        [DisplayName("Cancel")]
        public ICommand CancelCommand     
        {     
           get { return m_CancelCommand;}
           private set { if (value != null) {RegisterCommandDestroyer(new Action<ICommand>(v => CancelCommand = v));} if (! (m_CancelCommand == value)) {ICommand OLD_VALUE = m_CancelCommand; m_CancelCommand = value; RaisePropertyChanged("CancelCommand"); if (OLD_VALUE is IDisposable disposable) {disposable.Dispose();} } }
        }

        [DisplayName("Retry")]
        public ICommand RetryCommand     
        {     
           get { return m_RetryCommand;}
           private set { if (value != null) {RegisterCommandDestroyer(new Action<ICommand>(v => RetryCommand = v));} if (! (m_RetryCommand == value)) {ICommand OLD_VALUE = m_RetryCommand; m_RetryCommand = value; RaisePropertyChanged("RetryCommand"); if (OLD_VALUE is IDisposable disposable) {disposable.Dispose();} } }
        }

        [DisplayName("Continue")]
        public ICommand ContinueCommand     
        {     
           get { return m_ContinueCommand;}
           private set { if (value != null) {RegisterCommandDestroyer(new Action<ICommand>(v => ContinueCommand = v));} if (! (m_ContinueCommand == value)) {ICommand OLD_VALUE = m_ContinueCommand; m_ContinueCommand = value; RaisePropertyChanged("ContinueCommand"); if (OLD_VALUE is IDisposable disposable) {disposable.Dispose();} } }
        }

        /// <summary>
        /// Unlike the surrounding properties, the two expiration dates raise no PropertyChanged
        /// when assigned.
        /// </summary>
        public DateTime MaintenanceExpirationDate
        {
          get { return maintenanceExpirationDate; }
          set { maintenanceExpirationDate = value; }
        }

        public DateTime LicenseExpirationDate
        {
          get { return licenseExpirationDate; }
          set { licenseExpirationDate = value;  }
        }

        /// <summary>
        /// Follows the command-setter pattern, but a replaced non-null user is cast to IDisposable
        /// and disposed, so MyDorririaUserViewModel must implement IDisposable or the cast throws.
        /// </summary>
        public MyDorririaUserViewModel User     
        {     
           get { return m_User;}
           private set { if (value != null) {RegisterUserDestroyer(new Action<MyDorririaUserViewModel>(v => User = v));} if (! (m_User == value)) {MyDorririaUserViewModel OLD_VALUE = m_User; m_User = value; RaisePropertyChanged("User"); if (OLD_VALUE != null) {((IDisposable)OLD_VALUE).Dispose();}} }
        }

        /// <summary>
        /// A change here also triggers a command re-query through the RaisePropertyChanged
        /// override, because log-in state gates the link and unlink commands.
        /// </summary>
        public bool IsLoggedIn     
        {     
           get { return m_IsLoggedIn;}
           set { if (!(m_IsLoggedIn == value)) {m_IsLoggedIn = value; RaisePropertyChanged("IsLoggedIn");}}
        }

        public LogInErrorCode LogInError     
        {     
           get { return m_LogInError;}
           set { if (!(m_LogInError == value)) {m_LogInError = value; RaisePropertyChanged("LogInError");}}
        }

        public bool IsAccountInformationAvailable     
        {     
           get { return m_IsAccountInformationAvailable;}
           set { if (!(m_IsAccountInformationAvailable == value)) {m_IsAccountInformationAvailable = value; RaisePropertyChanged("IsAccountInformationAvailable");}}
        }

        /// <summary>
        /// True from the moment a task is registered until its completion handler runs; every Can…
        /// predicate returns false while it is set, so a second request cannot start from the
        /// commands.
        /// </summary>
        public bool IsCommunicatingWithServer     
        {     
           get { return m_IsCommunicatingWithServer;}
           set { if (!(m_IsCommunicatingWithServer == value)) {m_IsCommunicatingWithServer = value; RaisePropertyChanged("IsCommunicatingWithServer");}}
        }

        /// <summary>
        /// Returns the instance installed by SetMyDorririaServiceForUnitTest when there is one;
        /// otherwise it calls MyDorririaServiceFactory.GetInstance on each read.
        /// </summary>
        public IMyDorririaService MyDorriria
        {
            get
            {
                if (s_MyDorriria != null)
                {
                    return s_MyDorriria;
                }

                return MyDorririaServiceFactory.GetInstance();
            }
        }

        /// <summary>
        /// NotLinked and Linked are the resting views, Processing is set when an unlink starts, and
        /// Success or Error is set after a link or unlink ends.
        /// </summary>
        public AccountLinkingView LinkingState
        {
            get { return m_LinkingState; }
            set { if (!(m_LinkingState == value)) { m_LinkingState = value; RaisePropertyChanged("LinkingState"); } }
        }

        public LinkingErrorCode LinkingError
        {
            get { return m_LinkingError; }
            set { if (!(m_LinkingError == value)) { m_LinkingError = value; RaisePropertyChanged("LinkingError"); } }
        }

        public UnlinkingErrorCode UnlinkingError
        {
            get { return m_UnlinkingError; }
            set { if (!(m_UnlinkingError == value)) { m_UnlinkingError = value; RaisePropertyChanged("UnlinkingError"); } }
        }
        #endregion

        #region private methods
        /// <summary>
        /// Clears the previous error and log-in state first, so a failed attempt never leaves an
        /// earlier success showing. With no connection it stops with NoInternet; otherwise it sends
        /// UserName with the box's SecurePassword, and reports Unknown if the continuation cannot
        /// be scheduled.
        /// </summary>
        private void OnLogInCommand(PasswordBox value)
        {
            LogInError = LogInErrorCode.None;
            IsLoggedIn = false;

            if (!MyDorriria.CheckInternetConnection())
            {
                LogInError = LogInErrorCode.NoInternet;
                IsLoggedIn = false;
                return;
            }

            Task<ILogInResult> task = MyDorriria.LogIn(UserName, value.SecurePassword);
            if (!TryToRegisterTask(task, OnLogInCompleted))
            {
                LogInError = LogInErrorCode.Unknown;
            }
        }

        /// <summary>
        /// Ignores the PasswordBox argument; only the busy flag decides.
        /// </summary>
        private bool CanLogInCommand(PasswordBox value)
        {
            return !IsCommunicatingWithServer;
        }

        /// <summary>
        /// If scheduling fails, the view switches to the logged-out state locally without waiting
        /// for the service.
        /// </summary>
        private void OnLogOutCommand()
        {
            Task<IResult> task = MyDorriria.LogOut();
            if (!TryToRegisterTask(task, OnLogOutCompleted))
            {
                IsLoggedIn = false;
                IsAccountInformationAvailable = false;
            }
        }

        private bool CanLogOutCommand()
        {
            return !IsCommunicatingWithServer;
        }

        /// <summary>
        /// Processing is set only after the connection check passes; a missing connection goes
        /// straight to Error with NoInternet. If the unlink task cannot be scheduled, the view
        /// shows Error with Unknown rather than staying in Processing.
        /// </summary>
        private void OnUnlinkAccountCommand()
        {
            UnlinkingError = UnlinkingErrorCode.None;

            if (!MyDorriria.CheckInternetConnection())
            {
                UnlinkingError = UnlinkingErrorCode.NoInternet;
                LinkingState = AccountLinkingView.Error;
                return;
            }

            LinkingState = AccountLinkingView.Processing;

            Task<IUnlinkResult> task = MyDorriria.UnlinkFromLicense();
            if (!TryToRegisterTask(task, OnUnlinkAccountCompleted))
            {
                UnlinkingError = UnlinkingErrorCode.Unknown;
                LinkingState = AccountLinkingView.Error;
            }
        }

        /// <summary>
        /// Returns from an Error or Success screen to the resting view for the current link state;
        /// User must be non-null here.
        /// </summary>
        private void OnCancelCommand()
        {
          LinkingState = (User.IsLinked == false) ? AccountLinkingView.NotLinked : AccountLinkingView.Linked;
        }

        /// <summary>
        /// Repeats the action that fits User.IsLinked: an unlinked user retries linking, and a
        /// linked user retries unlinking.
        /// </summary>
        private void OnRetryCommand()
        {
            if (User.IsLinked == false)
            {
                OnLinkAccountCommand();
            }
            else
            {
                OnUnlinkAccountCommand();
            }
        }

        /// <summary>
        /// InitializeUserFromService runs before the view is chosen, so the choice reads
        /// User.IsLinked as it stands after that call.
        /// </summary>
        private void OnContinueCommand()
        {
            InitializeUserFromService();

            LinkingState = (User.IsLinked == false) ? AccountLinkingView.NotLinked : AccountLinkingView.Linked;
        }

        /// <summary>
        /// Link is enabled only when idle, logged in and not yet linked. Unlink below differs only
        /// in IsLinked, so at most one of the two is enabled at a time.
        /// </summary>
        private bool CanLinkAccountCommand()
        {
            return !IsCommunicatingWithServer && IsLoggedIn && !User.IsLinked;

        }

        private bool CanUnlinkAccountCommand()
        {
            return !IsCommunicatingWithServer && IsLoggedIn && User.IsLinked;
        }

        private bool CanCancelCommand()
        {
            return !IsCommunicatingWithServer;
        }

        private bool CanRetryCommand()
        {
            return !IsCommunicatingWithServer;
        }

        private bool CanContinueCommand()
        {
            return !IsCommunicatingWithServer;
        }

        /// <summary>
        /// Raises the busy flag before scheduling so the commands disable at once.
        /// TaskScheduler.FromCurrentSynchronizationContext throws InvalidOperationException when
        /// the calling thread has no synchronization context. In that case the flag is cleared, a
        /// debug assertion reports the message, and false is returned. Default continuation options
        /// make the handler run whether the task succeeds, faults or is cancelled.
        /// </summary>
        private bool TryToRegisterTask(Task<ILogInResult> task, Action<Task<ILogInResult>> onCompleted)
        {
            try
            {
                IsCommunicatingWithServer = true;
                // The completion runs on the caller's (the UI's) synchronization context, not on
                // the thread that finishes the task.
                task.ContinueWith(onCompleted, TaskScheduler.FromCurrentSynchronizationContext());
                return true;
            }
            catch (Exception ex)
            {
                IsCommunicatingWithServer = false;
                Debug.Assert(false, ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Schedules IResult tasks (log-out and user info) the same way as the log-in overload.
        /// </summary>
        private bool TryToRegisterTask(Task<IResult> task, Action<Task<IResult>> onCompleted)
        {
            try
            {
                IsCommunicatingWithServer = true;
                task.ContinueWith(onCompleted, TaskScheduler.FromCurrentSynchronizationContext());
                return true;
            }
            catch (Exception ex)
            {
                IsCommunicatingWithServer = false;
                Debug.Assert(false, ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Schedules link tasks with the same flag handling.
        /// </summary>
        private bool TryToRegisterTask(Task<ILinkResult> task, Action<Task<ILinkResult>> onCompleted)
        {
            try
            {
                IsCommunicatingWithServer = true;
                task.ContinueWith(onCompleted, TaskScheduler.FromCurrentSynchronizationContext());
                return true;
            }
            catch (Exception ex)
            {
                IsCommunicatingWithServer = false;
                Debug.Assert(false, ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Schedules unlink tasks with the same flag handling.
        /// </summary>
        private bool TryToRegisterTask(Task<IUnlinkResult> task, Action<Task<IUnlinkResult>> onCompleted)
        {
            try
            {
                IsCommunicatingWithServer = true;
                task.ContinueWith(onCompleted, TaskScheduler.FromCurrentSynchronizationContext());
                return true;
            }
            catch (Exception ex)
            {
                IsCommunicatingWithServer = false;
                Debug.Assert(false, ex.Message);
            }
            return false;
        }

        /// <summary>
        /// IsLoggedIn becomes true only when the task ran to completion with a non-null result
        /// whose IsSuccess is true; a faulted or cancelled task counts as a failed log-in. The busy
        /// flag is cleared first, but a successful log-in at once registers GetUserInfo, which sets
        /// it again. The commands therefore stay disabled until user info returns, and the result
        /// of that registration is not checked.
        /// </summary>
        private void OnLogInCompleted(Task<ILogInResult> task)
        {
            IsCommunicatingWithServer = false;

            IsAccountInformationAvailable = false;

            IsLoggedIn = IsCompletedWithNoErrors(task) ? task.Result.IsSuccess : false;

            LogInError = GetTaskErrorCode(task);

            if (IsLoggedIn)
            {
                IsAccountInformationAvailable = false;

                Task<IResult> getUserInfoTask = MyDorriria.GetUserInfo();
                TryToRegisterTask(getUserInfoTask, OnGetUserInfoCompleted);
            }
        }

        /// <summary>
        /// Applies the logged-out state whatever the task outcome, then rebuilds the user through
        /// InitializeUserFromService.
        /// </summary>
        private void OnLogOutCompleted(Task<IResult> task)
        {
            IsCommunicatingWithServer = false;

            IsLoggedIn = false;

            IsAccountInformationAvailable = false;

            InitializeUserFromService();
        }

        /// <summary>
        /// On failure, the existing m_User, which must be non-null, is marked with affiliation
        /// Other and ShowUserAs is announced, without replacing the user. Both branches end with
        /// IsAccountInformationAvailable set to true.
        /// </summary>
        private void OnGetUserInfoCompleted(Task<IResult> task)
        {
            IsCommunicatingWithServer = false;

            if (IsCompletedWithNoErrors(task) && task.Result.IsSuccess)
            {
                InitializeUserFromService();
            }
            else
            {
                m_User.AffiliatedWith = MyDorririaUserViewModel.UserAffiliation.Other;

                RaisePropertyChanged("ShowUserAs");
            }
			
            IsAccountInformationAvailable = true;
        }

        /// <summary>
        /// Success requires a completed task with a non-null, successful result. Anything else,
        /// including a faulted task, shows Error, and GetTaskErrorCode supplies the specific code.
        /// </summary>
        private void OnLinkAccountCompleted(Task<ILinkResult> task)
        {
            IsCommunicatingWithServer = false;

            LinkingState = (IsCompletedWithNoErrors(task) && task.Result.IsSuccess) ? AccountLinkingView.Success : AccountLinkingView.Error;

            LinkingError = GetTaskErrorCode(task);
        }

        /// <summary>
        /// Uses the same Success/Error rule as linking, with the code stored in UnlinkingError.
        /// </summary>
        private void OnUnlinkAccountCompleted(Task<IUnlinkResult> task)
        {
            IsCommunicatingWithServer = false;

            LinkingState = (IsCompletedWithNoErrors(task) && task.Result.IsSuccess) ? AccountLinkingView.Success : AccountLinkingView.Error;

            UnlinkingError = GetTaskErrorCode(task);
        }
        #endregion

        #region public methods

        /// <summary>
        /// WPF re-evaluates CanExecute only when asked. After the base notification, a change to
        /// IsCommunicatingWithServer or IsLoggedIn therefore calls
        /// CommandManager.InvalidateRequerySuggested, while other properties only notify bindings.
        /// The name list is rebuilt on each call.
        /// </summary>
        public override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);

            var commandBoundProperties = new List<string>
                                             {
                                                 "IsCommunicatingWithServer",
                                                 "IsLoggedIn",
                                             };

            if (commandBoundProperties.Contains(propertyName))
            {
                CommandManager.InvalidateRequerySuggested();
            }
        }

        /// <summary>
        /// Sets a static override shared by all instances; passing null makes MyDorriria fall back
        /// to the factory again.
        /// </summary>
        public static void SetMyDorririaServiceForUnitTest(IMyDorririaService myDorriria)
        {
            s_MyDorriria = myDorriria;
        }
        #endregion

        #region private members
        private static IMyDorririaService s_MyDorriria = null;
        #endregion

        #region support functions

        /// <summary>
        /// The short-circuit order matters: Result is read only once Status is RanToCompletion,
        /// because reading Result of a faulted or cancelled task throws AggregateException. A task
        /// that ran to completion but produced null still counts as failed.
        /// </summary>
        private bool IsCompletedWithNoErrors(Task<ILogInResult> task)
        {
            return task != null &&
                   task.IsCompleted &&
                   task.Status == TaskStatus.RanToCompletion &&
                   task.Result != null;
        }

        /// <summary>
        /// Applies the same check to IResult tasks.
        /// </summary>
        private bool IsCompletedWithNoErrors(Task<IResult> task)
        {
            return task != null &&
                   task.IsCompleted &&
                   task.Status == TaskStatus.RanToCompletion &&
                   task.Result != null;
        }

        /// <summary>
        /// Applies the same check to link tasks.
        /// </summary>
        private bool IsCompletedWithNoErrors(Task<ILinkResult> task)
        {
            return task != null &&
                   task.IsCompleted &&
                   task.Status == TaskStatus.RanToCompletion &&
                   task.Result != null;
        }

        /// <summary>
        /// Applies the same check to unlink tasks.
        /// </summary>
        private bool IsCompletedWithNoErrors(Task<IUnlinkResult> task)
        {
            return task != null &&
                   task.IsCompleted &&
                   task.Status == TaskStatus.RanToCompletion &&
                   task.Result != null;
        }
        #endregion

        #region nested types

        public enum AccountInformationView
        {
            IndustrialEducational,
            Reseller,
            Partner,
            Evaluation,
            DemoHLE,
            Other
        };

        /// <summary>
        /// Each attempt starts with None; OnLogInCommand sets NoInternet and Unknown, and the
        /// completion handler takes its value from GetTaskErrorCode.
        /// </summary>
        public enum LogInErrorCode
        {
            None,
            NoInternet,
            Unknown,
            InvalidUsernameOrPassword,
            CommunicationError,
        };

        /// <summary>
        /// Cancel and Continue move the panel from Error or Success back to NotLinked or Linked,
        /// according to User.IsLinked.
        /// </summary>
        public enum AccountLinkingView
        {
            NotLinked,
            Processing,
            Error,
            Success,
            Linked,
        };

        public enum LinkingErrorCode
        {
            // There was no LinkingError detected or generated
            None,
            // The LinkingError is Unknown
            Unknown,
            // The MyDorriria cloud API was unable to generate a unique Linking Code for this license.
            LinkingCodeGenerationFailed,
            // There is no internet connection
            NoInternet,

            // The license is already linked to a user account.
            AlreadyLinked,
            // The user (account) is not allowed to link this license.
            NotAllowed,
            // The Linking Code is no longer valid.
            LinkCodePreviouslyUsed,
            // There is a conflict with the linking code.
            ComplexIssues,
            // This license cannot be linked to a user (account).
            DuplicateLicense,
            // There is a communication error.
            CommunicationError,
            // User is not logged in
            UserNotLoggedIn
        };

        public enum UnlinkingErrorCode
        {
            // There was no UnlinkingError detected or generated
            None,
            // There is no internet connection
            NoInternet,
            // The UnlinkingError is Unknown
            Unknown,
            // A communication issue occurred
            CommunicationError,
            // User is not logged in
            UserNotLoggedIn,
        };
        #endregion

        #region private members
        /// <summary>
        /// Set to true by the first explicit Dispose.
        /// </summary>
        private bool m_IsDisposed;
        private ICommand m_LogInCommand;
        private ICommand m_LogOutCommand;
        private ICommand m_NavigateToUrlCommand;
        
        private ICommand m_LinkAccountCommand;
        private ICommand m_UnlinkAccountCommand;
        private ICommand m_CancelCommand;
        private ICommand m_RetryCommand;
        private ICommand m_ContinueCommand;

        /// <summary>
        /// Hold default(DateTime) until assigned through the public setters.
        /// </summary>
        private DateTime maintenanceExpirationDate;
        private DateTime licenseExpirationDate;

        private MyDorririaUserViewModel m_User;
        private bool m_IsLoggedIn;
        private LogInErrorCode m_LogInError;    
        private bool m_IsAccountInformationAvailable;

        private bool m_IsCommunicatingWithServer;

        private AccountLinkingView m_LinkingState;
        private LinkingErrorCode m_LinkingError;
        private UnlinkingErrorCode m_UnlinkingError;
        #endregion

        #region Finalize and Dispose

        /// <summary>
        /// An explicit dispose marks m_IsDisposed and then calls base.Dispose(true) from a finally
        /// block, so the base cleanup runs even if the marking step throws. Finalization skips the
        /// flag and passes false to the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            { // This is an explicit Dispose();
                try
                {
                    if (!m_IsDisposed) {  
                        m_IsDisposed = true; 
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            { // This is a Finalize();
                base.Dispose(false);
            }
        }
        #endregion
    }

}
