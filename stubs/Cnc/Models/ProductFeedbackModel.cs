// Stands in for the CAD host: the product feedback browser's model (IProductFeedbackBrowserManager),
// the values the survey page is opened with. The survey's root address is a setting of the stand-in.
namespace CncHost
{
    public class ProductFeedbackBrowserManagerModel : HostObject
    {
        /// <summary>
        /// The setting: the survey page's root address.
        /// </summary>
        public static string SurveyUrlRootSetting = "https://feedback.example.com/survey";

        public static ProductFeedbackBrowserManagerModel Create()
        {
            ProductFeedbackBrowserManagerModel model = new ProductFeedbackBrowserManagerModel();
            model.Set("SurveyUrlRoot", SurveyUrlRootSetting);
            model.Set("LocaleName", "en-US");
            model.Set("LicenseNumber", "0000-0000");
            model.Set("Username", "Operator");
            model.Set("FriendlyFtCategory", "Mill");
            model.Set("FriendlyFtName", "Dynamic Mill");
            model.Set("MachineType", "Mill 3-axis VMC");
            model.Set("VersionProductName", "Host 2025");
            model.Set("VersionNumber", "27.0.1");
            return model;
        }
    }
}
