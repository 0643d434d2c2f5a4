// Stands in for the third-party WPF control suite (namespace ActiproSoftware.Windows.Controls.Wizard):
// the wizard of MCCore.UI's File Migrator and Zip To Go, its pages and the command button of a page.
// Written from their callers.
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.actiprosoftware.com/winfx/xaml/wizard", "ActiproSoftware.Windows.Controls.Wizard")]
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]

namespace ActiproSoftware.Windows.Controls.Wizard
{
    /// <summary>
    /// Holds its pages as items and shows the one at SelectedIndex (the first, once it has pages);
    /// the others stay in the tree, hidden, so every page is loaded with the wizard. Its Back and
    /// Next buttons move SelectedIndex between the pages.
    /// </summary>
    public class Wizard : Selector
    {
        private ButtonBase backButton;
        private ButtonBase nextButton;

        static Wizard()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(Wizard), new FrameworkPropertyMetadata(typeof(Wizard)));
        }

        protected override bool IsItemItsOwnContainerOverride(object item) => item is WizardPage;

        protected override DependencyObject GetContainerForItemOverride() => new WizardPage();

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (backButton != null) { backButton.Click -= OnBackClick; }
            if (nextButton != null) { nextButton.Click -= OnNextClick; }
            backButton = GetTemplateChild("PART_BackButton") as ButtonBase;
            nextButton = GetTemplateChild("PART_NextButton") as ButtonBase;
            if (backButton != null) { backButton.Click += OnBackClick; }
            if (nextButton != null) { nextButton.Click += OnNextClick; }
            UpdateButtons();
        }

        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            if (SelectedIndex < 0 && Items.Count > 0) { SelectedIndex = 0; }
            UpdatePages();
            UpdateButtons();
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            UpdatePages();
            UpdateButtons();
        }

        private void UpdatePages()
        {
            for (int index = 0; index < Items.Count; index++)
            {
                if (Items[index] is UIElement page) { page.Visibility = index == SelectedIndex ? Visibility.Visible : Visibility.Hidden; }
            }
        }

        private void OnBackClick(object sender, RoutedEventArgs e) => SelectedIndex--;

        private void OnNextClick(object sender, RoutedEventArgs e) => SelectedIndex++;

        private void UpdateButtons()
        {
            if (backButton != null) { backButton.IsEnabled = SelectedIndex > 0; }
            if (nextButton != null) { nextButton.IsEnabled = SelectedIndex >= 0 && SelectedIndex < Items.Count - 1; }
        }
    }

    /// <summary>
    /// A page of a <see cref="Wizard"/>.
    /// </summary>
    public class WizardPage : ContentControl
    {
        /// <summary>The wizard that holds this page, or null outside one.</summary>
        public Wizard Wizard => ItemsControl.ItemsControlFromItemContainer(this) as Wizard;
    }

    /// <summary>
    /// The button of a page's choices (such as the welcome page's).
    /// </summary>
    public class CommandButton : Button
    {
    }
}
