/*
 * Checks the survey URL that the product feedback view model builds from the feedback model's
 * values. The first test sets the root, user name and product name before the view model is made,
 * then compares the whole URL. In it, spaces become plus signs and an ampersand becomes %26, so a
 * value cannot split the query. The second test checks that a model change raises one SurveyUrl
 * notice while the view model listens, and none after Dispose.
 */
using System.Collections.Generic;
using BridaNix.ViewModels;
using CncHost;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The product feedback browser's survey address over the host stand-in's feedback model.
    /// </summary>
    public unsafe class ProductFeedbackTests
    {
        readonly ProductFeedbackBrowserManagerModel m_Model = ProductFeedbackBrowserManagerModel.Create();

        ProductFeedbackBrowserManagerViewModel NewViewModel() => new ProductFeedbackBrowserManagerViewModel(m_Model.As<IProductFeedbackBrowserManager>());

        [Fact]
        public void SurveyUrlCarriesEveryValueInItsPlaceEncoded()
        {
            m_Model.Set("SurveyUrlRoot", "https://survey.test/form");
            m_Model.Set("Username", "Ann Lee&Co");
            m_Model.Set("FriendlyFtName", "Dynamic Mill");
            var viewModel = NewViewModel();
            Assert.Equal("https://survey.test/form?localeName=en-US&license=0000-0000&username=Ann+Lee%26Co&fcat=Mill&fname=Dynamic+Mill"
                + "&machinetype=Mill+3-axis+VMC&versionname=Host+2025&versionnumber=27.0.1", viewModel.SurveyUrl);
            viewModel.Dispose();
        }

        [Fact]
        public void ChangingTheUserNameAnnouncesTheNewSurveyUrl()
        {
            var viewModel = NewViewModel();
            var urls = new List<string>();
            viewModel.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(viewModel.SurveyUrl)) urls.Add(viewModel.SurveyUrl);
            };

            m_Model.Set("Username", "Bo & Al");
            Assert.Single(urls);
            Assert.Contains("&username=Bo+%26+Al&fcat=", urls[0]);

            viewModel.Dispose();
            // After Dispose the view model no longer relays model changes, so this change adds no
            // URL.
            m_Model.Set("Username", "Cy");
            Assert.Single(urls);
        }
    }
}
