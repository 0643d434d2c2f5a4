using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Security;
using System.Threading;
using System.Threading.Tasks;
using CncHost;
using ManagedUI.Shared.MyDorriria;
using MCCore.ViewModels.MyDorriria;
using MyDorriria;
using Xunit;
using static MCCore.ViewModels.MyDorriria.MyDorririaManagerViewModel;

namespace Tests
{
    /// <summary>
    /// The My Dorriria panel over the host stand-in's model, with the sign-in service's stand-in over a
    /// settings file that each test writes.
    /// </summary>
    public unsafe class MyDorririaTests : IDisposable
    {
        /// <summary>
        /// The panel's RaisePropertyChanged asks WPF's CommandManager to requery the commands when
        /// IsCommunicatingWithServer or IsLoggedIn changes. WPF doesn't run here, so this panel raises
        /// each notice without that step (read in the view model); all else is the panel's own code.
        /// </summary>
        class Panel : MyDorririaManagerViewModel
        {
            public Panel(IMyDorririaManager* model) : base(model)
            {
            }

            public override void RaisePropertyChanged(string propertyName) => raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The view's thread, as WPF's dispatcher is to the panel: what is posted to it runs on the
        /// thread that waits in RunUntil.
        /// </summary>
        class ViewThread : SynchronizationContext
        {
            /// <summary>
            /// Post only queues, so nothing posted runs until RunUntil takes it, on RunUntil's
            /// thread.
            /// </summary>
            readonly BlockingCollection<(SendOrPostCallback, object)> m_Posted = new BlockingCollection<(SendOrPostCallback, object)>();

            public override void Post(SendOrPostCallback callback, object state) => m_Posted.Add((callback, state));

            /// <summary>
            /// Returns true once the condition holds and false after Timeout milliseconds; a
            /// condition already true returns at once without running anything posted.
            /// </summary>
            public bool RunUntil(Func<bool> condition)
            {
                var watch = Stopwatch.StartNew();
                while (!condition())
                {
                    if (watch.ElapsedMilliseconds > Timeout)
                    {
                        return false;
                    }
                    // Waits at most 10 ms, so the condition and the timeout are rechecked even
                    // when nothing is posted; one callback runs per pass.
                    if (m_Posted.TryTake(out var posted, 10))
                    {
                        posted.Item1(posted.Item2);
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Milliseconds, so RunUntil gives up after 10 seconds.
        /// </summary>
        const int Timeout = 10000;
        readonly ViewThread m_View = new ViewThread();
        /// <summary>
        /// A random file name per test instance, so tests never share settings; Dispose deletes it.
        /// </summary>
        readonly string m_Settings = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly Panel m_Panel;

        public MyDorririaTests()
        {
            // The file must exist and be online before the service reads it on the first request.
            WriteSettings(true);
            // The panel's model uses this service; Dispose clears it again.
            SetMyDorririaServiceForUnitTest(new MyDorririaService(m_Settings));
            // Lowercase on purpose: the service matches user names ignoring case, so "jane" finds
            // the account "Jane".
            m_Panel = new Panel(MyDorririaModel.Create().As<IMyDorririaManager>()) { UserName = "jane" };
        }

        public void Dispose()
        {
            // Lets a request still in flight complete and run its posted continuation before the
            // panel is disposed and the file deleted; a timeout here is ignored.
            m_View.RunUntil(() => !m_Panel.IsCommunicatingWithServer);
            m_Panel.Dispose();
            SetMyDorririaServiceForUnitTest(null);
            File.Delete(m_Settings);
        }

        /// <summary>
        /// Both accounts share one password and start with no Linked entry, so each begins unlinked
        /// and affiliated with "Other".
        /// </summary>
        void WriteSettings(bool online) => File.WriteAllText(m_Settings, "{ \"InternetConnection\": " + (online ? "true" : "false") +
            ", \"Accounts\": [ { \"UserName\": \"Jane\", \"Password\": \"s3cret\", \"EmailAddress\": \"jane@example.com\", \"AffiliatedWith\": \"Other\" }, " +
            "{ \"UserName\": \"John\", \"Password\": \"s3cret\", \"EmailAddress\": \"john@example.com\", \"AffiliatedWith\": \"Other\" } ] }");

        /// <summary>
        /// OnLogInCommand takes the password from the view's PasswordBox (WPF): it is read, not run.
        /// The test makes the call it makes, with the user name the panel holds, and hands the request
        /// to the panel's own BeginService and OnLogInCompleted, from the view's thread.
        /// </summary>
        void LogIn(string text)
        {
            // The panel's continuations capture this context, so they post to m_View; tests that
            // link after SignIn rely on it having been set here.
            SynchronizationContext.SetSynchronizationContext(m_View);
            SecureString password = new SecureString();
            foreach (char c in text)
            {
                password.AppendChar(c);
            }
            const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
            Type panel = typeof(MyDorririaManagerViewModel);
            Delegate onLogInCompleted = panel.GetMethod("OnLogInCompleted", Private).CreateDelegate(typeof(Action<Task<ILogInResult>>), m_Panel);
            // The service call starts its request at once on a pool thread; BeginService receives
            // the running task.
            panel.GetMethod("BeginService", Private, new[] { typeof(Task<ILogInResult>), typeof(Action<Task<ILogInResult>>) })
                .Invoke(m_Panel, new object[] { m_Panel.MyDorriria.LogIn(m_Panel.UserName, password), onLogInCompleted });
        }

        void SignIn()
        {
            LogIn("s3cret");
            // Waits for the account details rather than IsLoggedIn, so User is filled before tests
            // read it.
            Assert.True(m_View.RunUntil(() => m_Panel.IsAccountInformationAvailable));
        }

        [Fact]
        public void AWrongPasswordIsRefused()
        {
            // "secret" differs from the stored "s3cret", so the service answers
            // InvalidUsernameOrPassword.
            LogIn("secret");
            Assert.True(m_View.RunUntil(() => m_Panel.LogInError != LogInErrorCode.None));
            Assert.Equal(LogInErrorCode.InvalidUsernameOrPassword, m_Panel.LogInError);
            Assert.False(m_Panel.IsLoggedIn);
        }

        [Fact]
        public void TheRightPasswordSignsInAndFillsTheUser()
        {
            var threads = new HashSet<int>();
            m_Panel.PropertyChanged += (sender, e) => threads.Add(Environment.CurrentManagedThreadId);
            SignIn();
            // Every notice, including those from completions, was raised on the test thread
            // through m_View, none on the service's thread.
            Assert.Equal(new[] { Environment.CurrentManagedThreadId }, threads);
            Assert.True(m_Panel.IsLoggedIn);
            Assert.Equal(LogInErrorCode.None, m_Panel.LogInError);
            Assert.Equal("jane@example.com", m_Panel.User.EmailAddress);
            // The account is not linked and says "Other", so the service reports "Other".
            Assert.Equal(MyDorririaUserViewModel.UserAffiliation.Other, m_Panel.User.AffiliatedWith);
            Assert.Equal(AccountInformationView.Other, m_Panel.ShowUserAs);
        }

        /// <summary>
        /// The log-in's own connection check is in OnLogInCommand (read, see LogIn); linking makes the
        /// same check when the connection is lost after signing in.
        /// </summary>
        [Fact]
        public void NoConnectionGivesNoInternet()
        {
            SignIn();
            // Going offline after sign-in makes every later request answer NoInternet without
            // touching the file.
            WriteSettings(false);
            // No RunUntil follows, so the error below must already be set when Execute returns.
            m_Panel.LinkAccountCommand.Execute(null);
            Assert.Equal(LinkingErrorCode.NoInternet, m_Panel.LinkingError);
            Assert.Equal(AccountLinkingView.Error, m_Panel.LinkingState);
            Assert.False(m_Panel.User.IsLinked);
        }

        [Fact]
        public void LinkThenUnlinkGoesThroughProcessingToSuccessRefusingBothWhileCommunicating()
        {
            SignIn();
            var states = new List<AccountLinkingView>();
            var refused = new List<bool>();
            m_Panel.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == "LinkingState")
                {
                    states.Add(m_Panel.LinkingState);
                }
                if (e.PropertyName == "IsCommunicatingWithServer" && m_Panel.IsCommunicatingWithServer)
                {
                    // Records, each time an exchange starts, whether both link and unlink are
                    // refused at that moment.
                    refused.Add(!m_Panel.LinkAccountCommand.CanExecute(null) && !m_Panel.UnlinkAccountCommand.CanExecute(null));
                }
            };

            Assert.True(m_Panel.LinkAccountCommand.CanExecute(null));
            m_Panel.LinkAccountCommand.Execute(null);
            Assert.True(m_View.RunUntil(() => m_Panel.LinkingState == AccountLinkingView.Success));
            // Continue moves Success on to Linked or NotLinked, as the expected states show.
            m_Panel.ContinueCommand.Execute(null);
            Assert.True(m_Panel.User.IsLinked);

            Assert.True(m_Panel.UnlinkAccountCommand.CanExecute(null));
            m_Panel.UnlinkAccountCommand.Execute(null);
            Assert.True(m_View.RunUntil(() => m_Panel.LinkingState == AccountLinkingView.Success));
            m_Panel.ContinueCommand.Execute(null);
            Assert.False(m_Panel.User.IsLinked);

            Assert.Equal(new[] { AccountLinkingView.Processing, AccountLinkingView.Success, AccountLinkingView.Linked,
                AccountLinkingView.Processing, AccountLinkingView.Success, AccountLinkingView.NotLinked }, states);
            // One entry per exchange: the link and the unlink.
            Assert.Equal(new[] { true, true }, refused);
        }

        [Fact]
        public void AfterALinkedUserSignsOutTheNextUserIsOfferedLink()
        {
            SignIn();
            m_Panel.LinkAccountCommand.Execute(null);
            Assert.True(m_View.RunUntil(() => m_Panel.LinkingState == AccountLinkingView.Success));
            m_Panel.ContinueCommand.Execute(null);
            m_Panel.LogOutCommand.Execute(null);
            // Log-out clears the account at once, then still waits for its request to the service
            // to complete.
            Assert.True(m_View.RunUntil(() => !m_Panel.IsLoggedIn && !m_Panel.IsCommunicatingWithServer));

            // John's entry has no Linked value; only Jane's was recorded as linked in the file.
            m_Panel.UserName = "john";
            SignIn();
            // The panel must not carry the previous user's linked state over to the new user.
            Assert.Equal(AccountLinkingView.NotLinked, m_Panel.LinkingState);
            Assert.False(m_Panel.User.IsLinked);
            Assert.True(m_Panel.LinkAccountCommand.CanExecute(null));
        }
    }
}
