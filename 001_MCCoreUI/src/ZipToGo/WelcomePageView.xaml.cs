/*
 * Wizard welcome page that gives keyboard focus to its create button after the page has loaded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace MCCore.UI.ZipToGo
{
    /// <summary>
    /// Interaction logic for WelcomePageView.xaml
    /// </summary>
    public partial class WelcomePageView : ActiproSoftware.Windows.Controls.Wizard.WizardPage
    {
        public WelcomePageView()
        {
            InitializeComponent();
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Queued at ApplicationIdle so focus is set only after pending layout and rendering
            // work, which could otherwise take the focus back.
            Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new Action(() =>
            {
                // focus on create button by default
                Keyboard.Focus(CreateButton);
            }));
        }
    }
}
