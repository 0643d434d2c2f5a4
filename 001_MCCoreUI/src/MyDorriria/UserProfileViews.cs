/*
 * Declares nine user-profile controls whose constructors only load their compiled XAML markup.
 * Each class is partial, so the compiler joins it with the class generated from its markup, and
 * that generated class supplies InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace MCCore.UI.MyDorriria
{
    public partial class UserProfileView : UserControl
    {
        public UserProfileView()
        {
            // Loads the markup for this control. Without this call the control shows no content.
            InitializeComponent();
        }
    }

    public partial class UserProfileHelloView : UserControl
    {
        public UserProfileHelloView()
        {
            // Called first, because named elements from the markup stay null until it runs.
            InitializeComponent();
        }
    }

    public partial class UserProfileAccountDemoHLEView : UserControl
    {
        public UserProfileAccountDemoHLEView()
        {
            InitializeComponent();
        }
    }

    public partial class UserProfileAccountEvaluationView : UserControl
    {
        public UserProfileAccountEvaluationView()
        {
            InitializeComponent();
        }
    }

    public partial class UserProfileAccountIndustrialEducationalView : UserControl
    {
        public UserProfileAccountIndustrialEducationalView()
        {
            InitializeComponent();
        }
    }

    public partial class UserProfileAccountOtherView : UserControl
    {
        public UserProfileAccountOtherView()
        {
            InitializeComponent();
        }
    }

    public partial class UserProfileAccountPartnerView : UserControl
    {
        public UserProfileAccountPartnerView()
        {
            InitializeComponent();
        }
    }

    public partial class UserProfileAccountResellerView : UserControl
    {
        public UserProfileAccountResellerView()
        {
            InitializeComponent();
        }
    }

    public partial class UserProfileResellerInformationView : UserControl
    {
        public UserProfileResellerInformationView()
        {
            // Same pattern as the other controls: all layout comes from the markup loaded here.
            InitializeComponent();
        }
    }
}
