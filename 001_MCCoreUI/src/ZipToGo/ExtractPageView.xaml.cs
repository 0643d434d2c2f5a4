/*
 * Wizard page that, once loaded, can jump the wizard to a start page whose index is stored as the
 * content of a label with the Uid StartUpPageIndex somewhere in its visual tree.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ActiproSoftware.Windows.Media;

namespace MCCore.UI.ZipToGo
{
    /// <summary>
    /// Interaction logic for ExtractPageView.xaml
    /// </summary>
    public partial class ExtractPageView : ActiproSoftware.Windows.Controls.Wizard.WizardPage
    {
        public ExtractPageView()
        {
            InitializeComponent();
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            this.Loaded += new System.Windows.RoutedEventHandler(ExtractPageView_Loaded);

        }

        private void ExtractPageView_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            DependencyObject source = sender as DependencyObject;
            if (source == null)
            {
                return;
            }

            Label label = VisualTreeHelperExtended.GetDescendant<Label>(source, t => t.Uid.Equals("StartUpPageIndex"), 0);
            if (label != null)
            {
                // Convert.ToInt32 turns null content into 0 and text such as "2" into 2;
                // non-numeric text throws.
                var startupIndex = Convert.ToInt32(label.Content);
                // An index of 0 or less leaves the wizard on its current page, while 2 would
                // select the third page.
                if (startupIndex > 0)
                {
                    Wizard.SelectedIndex = startupIndex;
                }
            }
        }
    }
}
