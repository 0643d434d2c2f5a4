/*
 * Extends Button with a template that must contain a toggle button, a drop-down button and a
 * popup; their roles within the template are not visible here. OnApplyTemplate finds the three
 * parts, throws if any is missing, and hooks the popup's Opened and Closed events to two bindable
 * commands. It also moves focus into the popup once it opens. IsPopupOpen is the shared open
 * state, and the Escape key writes false to it. The left corner radius becomes left padding on the
 * main button, which can happen only after OnApplyTemplate has stored that button.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

using ActiproSoftware.Windows.Controls.Editors.Primitives;

namespace MCCore.UI.Controls
{
    public class PopupButton : Button
    {

        /// <summary>
        /// Holds whatever the template shows inside the popup. It defaults to null.
        /// </summary>
        public static readonly DependencyProperty PopupContentProperty =
            DependencyProperty.Register("PopupContent", typeof(object), typeof(PopupButton), new UIPropertyMetadata(null));

        public static readonly DependencyProperty PopupOpeningCommandProperty =
            DependencyProperty.Register("PopupOpeningCommand", typeof(ICommand), typeof(PopupButton), new PropertyMetadata(null));

        public static readonly DependencyProperty PopupOpeningCommandParameterProperty =
            DependencyProperty.Register("PopupOpeningCommandParameter", typeof(object), typeof(PopupButton), new PropertyMetadata(null));

        public static readonly DependencyProperty PopupClosedCommandProperty =
            DependencyProperty.Register("PopupClosedCommand", typeof(ICommand), typeof(PopupButton), new PropertyMetadata(null));

        /// <summary>
        /// Registered with a change callback so that padding follows later corner radius changes.
        /// The default is the all-zero CornerRadius.
        /// </summary>
        public static readonly DependencyProperty CornerRadiusProperty =
            DependencyProperty.Register("CornerRadius", typeof(CornerRadius), typeof(PopupButton),
                                        new FrameworkPropertyMetadata(new CornerRadius(), OnCornerRadiusChanged ));

        public static readonly DependencyProperty StaysOpenProperty =
            DependencyProperty.Register("StaysOpen", typeof(bool), typeof(PopupButton),
                                        new FrameworkPropertyMetadata(false));

        /// <summary>
        /// Bindings on this property default to TwoWay, so when Escape sets it to false, the change
        /// flows back to a bound source.
        /// </summary>
        public static readonly DependencyProperty IsPopupOpenProperty =
            DependencyProperty.Register("IsPopupOpen", typeof(bool), typeof(PopupButton),
                                        new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// These three fields stay null until OnApplyTemplate runs. Code that reads mainButton has
        /// to tolerate that window, as OnCornerRadiusChanged does.
        /// </summary>
        private ToggleButton mainButton;
        private DropDownButton dropDownButton;
        private Popup popup;

        static PopupButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(PopupButton), new FrameworkPropertyMetadata(typeof(PopupButton)));
        }

        public object PopupContent
        {
            get { return GetValue(PopupContentProperty); }
            set { SetValue(PopupContentProperty, value); }
        }

        public ICommand PopupOpeningCommand
        {
            get { return (ICommand)GetValue(PopupOpeningCommandProperty); }
            set { SetValue(PopupOpeningCommandProperty, value); }
        }

        public object PopupOpeningCommandParameter
        {
            get { return GetValue(PopupOpeningCommandParameterProperty); }
            set { SetValue(PopupOpeningCommandParameterProperty, value); }
        }

        public ICommand PopupClosedCommand
        {
            get { return (ICommand)GetValue(PopupClosedCommandProperty); }
            set { SetValue(PopupClosedCommandProperty, value); }
        }

        public CornerRadius CornerRadius
        {
            get { return (CornerRadius)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }

        public bool StaysOpen
        {
            get { return (bool)GetValue(StaysOpenProperty); }
            set { SetValue(StaysOpenProperty, value); }
        }

        public bool IsPopupOpen
        {
            get { return (bool)GetValue(IsPopupOpenProperty); }
            set { SetValue(IsPopupOpenProperty, value); }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // FindName searches the template tree with this control as the templated parent. The
            // "as" cast gives null both when the part is missing and when it has another type, and
            // both cases throw below.
            mainButton = Template.FindName("PART_MainButton", this) as ToggleButton;

            if (mainButton == null)
            {
                throw new Exception("Template missing PART_MainButton");
            }

            dropDownButton = Template.FindName("PART_DropDownButton", this) as DropDownButton;

            if (dropDownButton == null)
            {
                throw new Exception("Template missing PART_DropDownButton");
            }

            popup = Template.FindName("PART_Popup", this) as Popup;

            if ( popup == null )
            {
                throw new Exception("Template missing PART_Popup");
            }

            // A corner radius set before the template was applied gets its padding now.
            if (CornerRadius != new CornerRadius())
            {
                UpdatePadding(this);
            }

            // On open, the opening command runs first with the configured parameter, and then the
            // popup takes focus. A null command is simply skipped by ?.
            popup.Opened += ( sender, args ) =>
                            {
                                PopupOpeningCommand?.Execute(PopupOpeningCommandParameter);

                                popup.Focus();
                            };
            // The closed command always receives null as its parameter, unlike the opening
            // command.
            popup.Closed += ( sender, args ) =>
                            {
                                PopupClosedCommand?.Execute(null);
                            };
        }

        /// <summary>
        /// Runs on the tunnelling key event, so Escape closes the popup before any child sees the
        /// key.
        /// </summary>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                IsPopupOpen = false;
                // Marking the preview event handled also marks the paired bubbling KeyDown as
                // handled. Ordinary KeyDown handlers therefore skip Escape, even when the popup
                // was already closed.
                e.Handled = true;
            }

            base.OnPreviewKeyDown(e);
        }

        /// <summary>
        /// Changes made before the template supplies mainButton are skipped here; OnApplyTemplate
        /// applies them.
        /// </summary>
        private static void OnCornerRadiusChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The callback is registered only on PopupButton, but the cast still guards against
            // any other sender.
            var popupButton = d as PopupButton;
            if (popupButton != null && popupButton.mainButton != null)
            {
                UpdatePadding(popupButton);
            }
        }

        /// <summary>
        /// Precondition: mainButton must be non-null. Both callers ensure this. Example: TopLeft 8
        /// and BottomLeft 4 give Max = 8, then 0.75 × 8 = 6, so Padding becomes (6,0,0,0).
        /// </summary>
        private static void UpdatePadding(PopupButton popupButton)
        {
            var leftPadding = 0.75 * Math.Max(popupButton.CornerRadius.TopLeft, popupButton.CornerRadius.BottomLeft);

            // This replaces the whole Padding, so any top, right or bottom padding set elsewhere
            // on the main button is reset to 0. The right corners are never considered.
            popupButton.mainButton.Padding = new Thickness(leftPadding, 0, 0, 0);
        }
    }
}
