using BridaNix.ViewModels;
using System.Windows.Controls;

namespace MCCore.UI.ProductFeedbackBrowser
{
    /// <summary>
    /// Interaction logic for ProductFeedbackBrowserManagerView.xaml
    /// </summary>
    public partial class ProductFeedbackBrowserManagerView : UserControl
    {
        public ProductFeedbackBrowserManagerView()
        {
            // Loads the XAML-defined layout for this view.
            InitializeComponent();
            // Goes to the survey page, and again whenever the view model announces a new SurveyUrl.
            DataContextChanged += (sender, e) =>
            {
                if (e.NewValue is ProductFeedbackBrowserManagerViewModel viewModel)
                {
                    viewModel.PropertyChanged += (source, args) => { if (args.PropertyName == nameof(viewModel.SurveyUrl)) SurveyWebBrowser.Navigate(viewModel.SurveyUrl); };
                    SurveyWebBrowser.Navigate(viewModel.SurveyUrl);
                }
            };
        }
    }
}
