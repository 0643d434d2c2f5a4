using MCCoreBase.ViewModels.Planes;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using System.Windows.Data;
using System.Windows.Input;
using System;

namespace MCCore.UI.Behaviors
{
    /// <summary>
    /// Adds the Debug context menus for plane Tree items when started with Control + Shift held or in debug mode 
    /// </summary>
    public static class PlanesManagerDebugContextMenuBehavior
    {
        private static ContextMenu lastOpenedMenu;

        /// <summary>
        /// true to add the Debug context menus to the list items; otherwise false.
        /// </summary>
        public static readonly DependencyProperty AddDebugMenuToContextMenuProperty = DependencyProperty.RegisterAttached(
            "AddDebugMenuToContextMenu",
            typeof(bool),
            typeof(PlanesManagerDebugContextMenuBehavior),
            new FrameworkPropertyMetadata(false, new PropertyChangedCallback(OnAddDebugMenuToContextMenuPropertyChanged))
        );

        /// <summary>
        /// Marks a context menu as holding the injected Debug menu
        /// </summary>
        private static readonly DependencyProperty IsInjectedContextMenuProperty = DependencyProperty.RegisterAttached(
            "IsInjectedContextMenu",
            typeof(bool),
            typeof(PlanesManagerDebugContextMenuBehavior)
        );

        private static readonly DependencyPropertyDescriptor IsOpenDescriptor = DependencyPropertyDescriptor.FromProperty(ContextMenu.IsOpenProperty, typeof(ContextMenu));

        public static bool GetAddDebugMenuToContextMenu(DependencyObject obj) => (bool)(obj.GetValue(AddDebugMenuToContextMenuProperty));
        public static void SetAddDebugMenuToContextMenu(DependencyObject obj, bool value) => obj.SetValue(AddDebugMenuToContextMenuProperty, value);

        public static void AddMenuToControl(FrameworkElement control, ItemCollection menuItems) {
            var separator = new Separator();
            if (separator != null) {
                menuItems.Add(separator);
            }

            var debugMenuItem = new MenuItem() {
                Uid = "PlaneTreeItemDebugSubMenuItem",
                Header = "Debug",
            };
            {
                var menuItem = new MenuItem() {
                    Uid = "PlaneTreeItemDebugCreateSubMenuItem",
                    Header = "Create",
                };

                menuItem.Items.Add(CreateMenuItem("PlaneTreeItemDebugCreateFromSystemMatricesMenuItem", "Create planes from System Matrices", "DebugContextMenuCreateFromSystemMatricesCommand"));
                menuItem.Items.Add(CreateMenuItem("PlaneTreeItemDebugCreateFromSystemNCIMenuItem", "Create planes from NCI", "DebugContextMenuCreateFromNCICommand"));
                menuItem.Items.Add(CreateMenuItem("PlaneTreeItemDebugCreateOnSelectedArcsMenuItem", "Create planes on selected arcs", "DebugContextMenuCreateOnSelectedArcsCommand"));
                menuItem.Items.Add(CreateMenuItem("PlaneTreeItemDebugCreateOnHolesInSolidMenuItem", "Create planes on holes in solid", "DebugContextMenuCreateOnHolesInSolidCommand"));
                menuItem.Items.Add(CreateMenuItem("PlaneTreeItemDebugCreatePointOnSelectedPlanesOriginMenuItem", "Create a point on selected planes' origin", "DebugContextMenuCreatePointOnSelectedPlanesOriginCommand"));

                debugMenuItem.Items.Add(menuItem);
            }

            {
                var menuItem = new MenuItem() {
                    Uid = "PlaneTreeItemDebugSysFileSubMenuItem",
                    Header = "SysFile Open/Close Log",
                };

                menuItem.Items.Add(CreateMenuItem("PlaneTreeItemDebugSysFileDisplayMenuItem", "Display", "DebugContextMenuSysFileDisplayCommand"));
                menuItem.Items.Add(CreateMenuItem("PlaneTreeItemDebugSysFileClearMenuItem", "Clear", "DebugContextMenuSysFileClearCommand"));

                debugMenuItem.Items.Add(menuItem);
            }

            {
                var menuItem = new MenuItem() {
                    Uid = "PlaneTreeItemDebugLevelSubMenuItem",
                    Header = "Set Debug level",
                };

                var noneMenuItem = CreateMenuItem("PlaneTreeItemDebugLevelNoneMenuItem", "None", "DebugContextMenuDebugLevelCommand", true, "DebugContextMenuLevelNoneIsChecked");
                noneMenuItem.CommandParameter = PlaneTreeItemViewModel.DebugLevel.None;
                menuItem.Items.Add(noneMenuItem);

                var dialogMenuItem = CreateMenuItem("PlaneTreeItemDebugLevelDialogMenuItem", "Dialog", "DebugContextMenuDebugLevelCommand", true, "DebugContextMenuLevelDialogIsChecked");
                dialogMenuItem.CommandParameter = PlaneTreeItemViewModel.DebugLevel.Dialog;
                menuItem.Items.Add(dialogMenuItem);

                var eventLogMenuItem = CreateMenuItem("PlaneTreeItemDebugLevelEventLogMenuItem", "EventLog", "DebugContextMenuDebugLevelCommand", true, "DebugContextMenuLevelEventLogIsChecked");
                eventLogMenuItem.CommandParameter = PlaneTreeItemViewModel.DebugLevel.EventLog;
                menuItem.Items.Add(eventLogMenuItem);

                debugMenuItem.Items.Add(menuItem);
            }

            {
                var menuItem = new MenuItem() {
                    Uid = "PlaneTreeItemDebugSelectPlanesSubMenuItem",
                    Header = "Select planes"
                };
                menuItem.Items.Add(CreateMenuItem("PlaneTreeItemDebugWithMatchingMatrixOriginMenuItem", "With matching matrix/origin", "DebugContextMenuWithMatchingMatrixOriginCommand"));
                menuItem.Items.Add(CreateMenuItem("PlaneTreeItemDebugWithMatchingMatrixMenuItem", "With matching matrix", "DebugContextMenuDebugWithMatchingMatrixCommand"));
                menuItem.Items.Add(CreateMenuItem("PlaneTreeItemDebugByEnteringEntityNumberMenuItem", "By entering an entity number of associated geometry", "DebugContextMenuByEnteringEntityNumberCommand"));

                debugMenuItem.Items.Add(menuItem);
            }

            debugMenuItem.Items.Add(CreateMenuItem("PlaneTreeItemDisplaySystemMatricesMenuItem", "Display system matrices", "DebugContextMenuDisplaySystemMatricesCommand"));
            debugMenuItem.Items.Add(CreateMenuItem("PlaneTreeItemWorkOffsetUsageMenuItem", "Work Offset Usage", "DebugContextMenuWorkOffsetUsageCommand"));
            debugMenuItem.Items.Add(CreateMenuItem("PlaneTreeItemRegenerateMenuItem", "Regenerate", "DebugContextMenuRegenerateCommand"));
            debugMenuItem.Items.Add(CreateMenuItem("PlaneTreeItemCompressArcViewsMenuItem", "Compress arc views", "DebugContextMenuCompressArcViewsCommand"));

            var nciCachingMenuItem = CreateMenuItem("PlaneTreeItemNCICachingMenuItem", "NCI Caching", "DebugContextMenuNCICachingCommand", true, "DebugContextMenuNCICachingIsChecked");
            nciCachingMenuItem.CommandParameter = false;
            debugMenuItem.Items.Add(nciCachingMenuItem);

            var compareToDiskMenuItem = CreateMenuItem("PlaneTreeItemCompareToDiskMenuItem", "Compare to disk", "DebugContextMenuCompareToDiskCommand", true, "DebugContextMenuCompareToDiskIsChecked");
            compareToDiskMenuItem.CommandParameter = false;
            debugMenuItem.Items.Add(compareToDiskMenuItem);

            debugMenuItem.Items.Add(CreateMenuItem("PlaneTreeItemCCNCMachineCountMenuItem", "CCNCMachine count...", "DebugContextMenuCCNCMachineCountCommand"));
            debugMenuItem.Items.Add(CreateMenuItem("PlaneTreeItemDatabaseSimpleListMenuItem", "Database info (simple list) by DB order", "DebugContextMenuDatabaseSimpleListCommand"));
            debugMenuItem.Items.Add(CreateMenuItem("PlaneTreeItemAutoRenameMenuItem", "Auto_Rename with internal ID value", "DebugContextMenuAutoRenameCommand"));
            debugMenuItem.Items.Add(CreateMenuItem("PlaneTreeItemDumpXmlMenuItem", "Dump to Xml", "DebugContextMenuDumpXmlCommand"));

            menuItems.Add(debugMenuItem);

            MenuItem CreateMenuItem(string uid, string header, string commandString, bool isCheckable = false, string checkedString = "") {
                var menuItem = new MenuItem() {
                    Uid = uid,
                    Header = header,
                };
                var binding = new Binding(commandString);
                BindingOperations.SetBinding(menuItem, MenuItem.CommandProperty, binding);

                if (isCheckable && checkedString.Any()) {
                    var checkedBinding = new Binding(checkedString);
                    BindingOperations.SetBinding(menuItem, MenuItem.IsCheckedProperty, checkedBinding);
                }

                menuItem.DataContext = control.DataContext;

                return menuItem;
            }
        }

        private static void SetIsInjectedContextMenu(FrameworkElement element, bool value) {
            element.SetValue(IsInjectedContextMenuProperty, value);
        }

        private static bool GetIsInjectedContextMenu(FrameworkElement element) {
            return (bool)element.GetValue(IsInjectedContextMenuProperty);
        }

        private static void OnAddDebugMenuToContextMenuPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {

            if (sender is FrameworkElement selector) {

                if ((bool)e.NewValue) {
                    selector.ContextMenuOpening += TreeItem_ContextMenuOpening;
                } else {
                    selector.ContextMenuOpening -= TreeItem_ContextMenuOpening;
                }
            }
        }

        private static bool RunningDebug() {
#if DEBUG
            return true;
#else
            return false;
#endif
        }

        private static void TreeItem_ContextMenuOpening(object sender, ContextMenuEventArgs e) {
            if (RunningDebug() || Keyboard.Modifiers.HasFlag(ModifierKeys.Control) && Keyboard.Modifiers.HasFlag(ModifierKeys.Shift)) {
                if (!(sender is FrameworkElement control)) { return; }

                if (lastOpenedMenu != null) {
                    lastOpenedMenu.IsOpen = false;
                    lastOpenedMenu = null;
                }

                ContextMenu menu = control.ContextMenu;
                if (menu == null) { return; }

                var menuItems = menu.Items;
                if (menuItems == null) { return; }

                AddMenuToControl(control, menuItems);
                SetIsInjectedContextMenu(menu, true);

                lastOpenedMenu = menu;
                IsOpenDescriptor.AddValueChanged(menu, Menu_IsOpenChanged);
            }
        }

        private static void Menu_IsOpenChanged(object sender, EventArgs e) {
            if (sender is ContextMenu menu) {
                if (!menu.IsOpen) {
                    // Remove debug menu.
                    if (GetIsInjectedContextMenu(menu)) {
                        FrameworkElement control = (FrameworkElement)menu.PlacementTarget;

                        if (control != null) {
                            if (control.ContextMenu.Items.GetItemAt(control.ContextMenu.Items.Count - 1) is MenuItem debugMenuItem) {
                                debugMenuItem?.Items.Clear();

                                // Remove separator and MenuItem.
                                control.ContextMenu.Items.RemoveAt(control.ContextMenu.Items.Count - 1);
                                control.ContextMenu.Items.RemoveAt(control.ContextMenu.Items.Count - 1);
                            }

                        }
                    }
                    IsOpenDescriptor.RemoveValueChanged(menu, Menu_IsOpenChanged);
                }
            }
        }
    }
}
