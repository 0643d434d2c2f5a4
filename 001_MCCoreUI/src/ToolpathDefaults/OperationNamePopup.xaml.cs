/*
 * Popup asking for an operation name; it focuses the name box every time it opens.
 */
using System.Windows;
using System.Windows.Controls.Primitives;

namespace MCCore.UI.ToolpathDefaults
{
    /// <summary>
    /// Interaction logic for OperationNamePopup.xaml
    /// </summary>
    public partial class OperationNamePopup : Popup
    {
        public OperationNamePopup()
        {
            InitializeComponent();

            OKButton.Click += OnButtonClickEvent;
            CancelButton.Click += OnButtonClickEvent;

            Opened += (sender, e) => { NameTextBox.Focus(); };
        }

        /// <summary>
        /// OK and Cancel share this handler, so both close the popup the same way; it reads no text
        /// and raises nothing.
        /// </summary>
        private void OnButtonClickEvent(object sender, RoutedEventArgs e)
        {
            this.IsOpen = false;
        }
    }
}
