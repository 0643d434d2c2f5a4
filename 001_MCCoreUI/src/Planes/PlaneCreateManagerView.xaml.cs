/*
 * Hosts the plane-creation panel as a WPF user control and supplies localized tooltip text for its
 * controls through a static resource accessor class. The view's constructor only loads its markup.
 * The tooltip class holds one lazily built ResourceManager and an optional culture override, and
 * every tooltip property shares both. Each property reads one keyed string from the assembly's
 * resources. The Culture value in effect at the moment of the read decides the language returned,
 * and changing it affects all later reads across the application.
 */
using System.Globalization;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace MCCore.UI.Planes
{
    public partial class PlaneCreateManagerView : UserControl
    {

        #region Constructor

        /// <summary>
        /// Creating the view does nothing beyond loading its markup; no data context or tooltip
        /// values are assigned here.
        /// </summary>
        public PlaneCreateManagerView()
        {
            // InitializeComponent loads the associated XAML and connects its named elements, so
            // fields for those elements stay null until this call returns; any setup added later
            // that touches them must come after it.
            InitializeComponent();
        }

        #endregion
    }

    /// <summary>
    /// Every member of this class is static and instances hold no fields, so callers read the
    /// tooltips through the type itself rather than through an object.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class PlaneCreateManagerViewToolTips
    {

        /// <summary>
        /// Cached manager, null until the ResourceManager property is first read; after that every
        /// tooltip lookup reuses it.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Culture override for all lookups; while it stays null, GetString falls back to the
        /// current thread's UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// The internal constructor keeps other assemblies from creating instances; nothing inside
        /// this type calls it.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PlaneCreateManagerViewToolTips()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // No lock is taken here, so two threads reading at once may each build a manager;
                // the field keeps whichever is assigned last, and both use the same base name and
                // assembly.
                if ((resourceMan == null))
                {
                    // The base name must match the namespace-qualified name of the resources
                    // embedded in this type's assembly; if no matching resource set exists,
                    // GetString calls below throw MissingManifestResourceException rather than
                    // return a string.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MCCore.UI.Planes.PlaneCreateManagerViewToolTips", typeof(PlaneCreateManagerViewToolTips).Assembly);
                    // The manager is built into a local first and then stored, so the field goes
                    // from null straight to a fully built instance.
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Setting this changes the language for every tooltip property at once, since they all
        /// pass this same static field; there is no per-call culture.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// Each property looks up the key equal to its own name. With Culture set to fr-FR, for
        /// example, the lookup tries fr-FR, then fr, then the neutral resources, and returns null
        /// if the key is absent from all of them.
        /// </summary>
        public static string AbsoluteRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("AbsoluteRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string AlignWithButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("AlignWithButton_ToolTip", resourceCulture);
            }
        }

        public static string AlignWithComboBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("AlignWithComboBox_ToolTip", resourceCulture);
            }
        }

        public static string AssociativeOrientationCheckBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("AssociativeOrientationCheckBox_ToolTip", resourceCulture);
            }
        }

        public static string AssociativeOriginCheckBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("AssociativeOriginCheckBox_ToolTip", resourceCulture);
            }
        }

        public static string AutomaticRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("AutomaticRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string CommentsTextBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("CommentsTextBox_ToolTip", resourceCulture);
            }
        }

        public static string CreateViewsheetCheckBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("CreateViewsheetCheckBox_ToolTip", resourceCulture);
            }
        }

        public static string GetUniqueButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("GetUniqueButton_ToolTip", resourceCulture);
            }
        }

        public static string IncrementalRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("IncrementalRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string LinkedCheckBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("LinkedCheckBox_ToolTip", resourceCulture);
            }
        }

        public static string LockedCheckBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("LockedCheckBox_ToolTip", resourceCulture);
            }
        }

        public static string ManualRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("ManualRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string MoveToButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("MoveToButton_ToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// Values are not cached per property; every access goes through GetString, so a Culture
        /// change shows up on the next read.
        /// </summary>
        public static string MoveToComboBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("MoveToComboBox_ToolTip", resourceCulture);
            }
        }

        public static string NameTextBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("NameTextBox_ToolTip", resourceCulture);
            }
        }

        public static string ParallelPlanesComboBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("ParallelPlanesComboBox_ToolTip", resourceCulture);
            }
        }

        public static string PlaneNamesListBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("PlaneNamesListBox_ToolTip", resourceCulture);
            }
        }

        public static string ReselectButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("ReselectButton_ToolTip", resourceCulture);
            }
        }

        public static string ResetButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("ResetButton_ToolTip", resourceCulture);
            }
        }

        public static string ResultColorBorder_ToolTip
        {
            get
            {
                return ResourceManager.GetString("ResultColorBorder_ToolTip", resourceCulture);
            }
        }

        public static string SaveBookmarkCheckBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("SaveBookmarkCheckBox_ToolTip", resourceCulture);
            }
        }

        public static string SelectColorButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("SelectColorButton_ToolTip", resourceCulture);
            }
        }

        public static string SetAsCplaneCheckBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("SetAsCplaneCheckBox_ToolTip", resourceCulture);
            }
        }

        public static string SetAsDisplayedCheckBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("SetAsDisplayedCheckBox_ToolTip", resourceCulture);
            }
        }

        public static string SetAsSectionCheckBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("SetAsSectionCheckBox_ToolTip", resourceCulture);
            }
        }

        public static string SetAsTplaneCheckBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("SetAsTplaneCheckBox_ToolTip", resourceCulture);
            }
        }

        public static string SetAsWCSCheckBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("SetAsWCSCheckBox_ToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// The key string and the property name must stay identical; renaming one without the other
        /// compiles fine but makes the getter return null.
        /// </summary>
        public static string WorkOffsetValueEvaluatorBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("WorkOffsetValueEvaluatorBox_ToolTip", resourceCulture);
            }
        }

        public static string XEditableDoubleTextBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("XEditableDoubleTextBox_ToolTip", resourceCulture);
            }
        }

        public static string YEditableDoubleTextBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("YEditableDoubleTextBox_ToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// This is the last of the per-control keys; a tooltip for a new control needs both a
        /// resource entry and a matching property of this same shape.
        /// </summary>
        public static string ZEditableDoubleTextBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("ZEditableDoubleTextBox_ToolTip", resourceCulture);
            }
        }
    }
}
