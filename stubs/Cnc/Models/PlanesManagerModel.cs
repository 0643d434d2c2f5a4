// Stands in for the CAD host: its Planes Manager model (Cnc.PlanesManager.Observable.IPlanesManager).
// It holds the planes' tree (Planes.cs) under RootGroup, the active WCS, Cplane and Tplane, the
// graphics view's orientation (Gview), the panel's options as editable values, its filter and sort
// popups (IFilterPopup: which groups the tree lists; ISortPopup: the keys and direction its planes are
// ordered by, and the prefix and suffix of a new linked plane's name) and a function for each of the
// panel's commands, acting on that state. What the host takes from the graphics window (the normal
// and point the user picks) and from another file (the planes an import brings) are its values
// PickedNormal, PickedPoint and ImportSource.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace CncHost
{
    public class PlanesManagerModel : HostObject, IHostObserver
    {
        static readonly string[] s_Options =
        {
            "IsSortingActive", "ListOnlyAssociatedPlanes", "IsPropertiesPanelExpanded", "DisplayRelativeToWCS",
            "DisplayOriginValuesInWorldCoordinates", "ContrastRows", "DisplayLockToggle", "DisplayGnomonToggle",
            "DisplaySectionViewToggle", "DisplayWorkOffset", "DisplayOrigin", "DisplayCoordinate", "DisplayAssociativeOrigin",
            "DisplayAssociativeOrientation", "DisplayColor", "DisplayComment", "CplaneTplaneFollowsWCS", "GviewFollowsWCS",
            "CplaneFollowsGview", "TplaneFollowsCplane", "CplaneEqualsTopInIsometricGview", "DisplaySectionView",
            "DisplaySectionViewStockModels", "DisplaySectionViewShadedEntities", "DisplaySectionViewWireframeEntities",
            "DisplaySectionViewToolpaths", "DisplaySectionViewShowCaps", "ShowGnomons", "ShowGnomonsSelectedPlanes",
            "ShowGnomonsWCS", "ShowGnomonsCplane", "ShowGnomonsTplane", "ShowGnomonsCplaneAndTplaneInCorners",
            "ShowGnomonsPlaneNames", "ShowGnomonsUseOriginColors",
        };

        static readonly string[] s_RowStates = { "IsExpanded", "IsSelected", "IsSelectable", "IsEditing", "IsLoading", "Number" };

        int m_Count;
        bool m_Refreshing;

        /// <summary>
        /// The panel's model with a small part's planes: the standard views, two machining setups
        /// (the second linked to the first) and a lathe plane; Top is the WCS, Cplane and Tplane.
        /// </summary>
        public static PlanesManagerModel Create()
        {
            PlanesManagerModel model = new PlanesManagerModel();
            PlaneGroup root = model.Adopt(new PlaneGroup("Planes"));
            model.Set("RootGroup", root);
            foreach (string option in s_Options)
            {
                model.Set(option, new EditableValue(option.StartsWith("Display") || option == "ShowGnomons" || option == "CplaneTplaneFollowsWCS"));
                model.Get<EditableValue>(option).AddObserver(model);
            }
            model.Set("SearchText", new EditableValue(string.Empty));
            model.Set("Gview", Orientations.View("Top"));
            model.Set("PickedNormal", new double[] { 0, -1, 0 });
            model.Set("PickedPoint", new double[] { 0, 0, 0 });
            model.Set("CplaneMode", 0);

            PlaneGroup standard = model.AddGroup(root, "Standard");
            foreach (string view in Orientations.Views)
            {
                model.AddPlane(standard, view, Orientations.View(view));
            }
            PlaneGroup machining = model.AddGroup(root, "Machining");
            Plane setup1 = model.AddPlane(machining, "Setup 1", Orientations.View("Top"));
            setup1.SetValue("OriginX", 10.0);
            setup1.SetValue("OriginY", 20.0);
            setup1.SetValue("WorkOffsetType", 1);
            setup1.SetValue("AssociativeOrigin", true);
            Plane setup2 = model.AddPlane(machining, "Setup 2", Orientations.View("Front"));
            setup2.SetValue("WorkOffsetType", 1);
            setup2.SetValue("Comment", "Second side");
            setup2.Set("IsLocked", true);
            setup2.LinkTo(setup1);
            PlaneGroup lathe = model.AddGroup(root, "Lathe");
            model.AddPlane(lathe, "Lathe +D +Z", Orientations.Lathe(1, 1)).SetValue("CoordinateType", 2);

            HostCollection imports = new HostCollection();
            imports.Add(new Plane("Fixture A", Orientations.View("Top")));
            imports.Add(new Plane("Fixture B", Orientations.View("Right")));
            model.Set("ImportSource", imports);

            Plane top = (Plane)standard.Children.Items[0];
            model.Set("ActiveWcs", top);
            model.Set("ActiveCplane", top);
            model.Set("ActiveTplane", top);
            model.Set("Filter", new PlanesFilterModel(model));
            model.Set("Sort", new PlanesSortModel(model));
            model.DefineCommands();
            model.Refresh();
            return model;
        }

        public PlaneGroup Root => Get<PlaneGroup>("RootGroup");

        /// <summary>
        /// The plane the user chose: the first selected plane in the tree's order.
        /// </summary>
        public Plane ChosenPlane => Planes().FirstOrDefault(plane => plane.Get<bool>("IsSelected"));

        bool Option(string name) => Get<EditableValue>(name).Value is true;

        public IEnumerable<TreeItem> Items(TreeItem group = null)
        {
            foreach (TreeItem item in (group ?? Root).Children.Items)
            {
                yield return item;
                foreach (TreeItem child in Items(item)) { yield return child; }
            }
        }

        public IEnumerable<Plane> Planes() => Items().OfType<Plane>();

        T Adopt<T>(T item) where T : TreeItem
        {
            item.Set("Number", ++m_Count);
            if (item is Plane plane) { plane.Manager = this; } else if (item is PlaneGroup group) { group.Manager = this; }
            return item;
        }

        PlaneGroup AddGroup(PlaneGroup group, string name)
        {
            PlaneGroup added = Adopt(new PlaneGroup(name));
            group.Children.Add(added);
            return added;
        }

        Plane AddPlane(PlaneGroup group, string name, double[] orientation)
        {
            Plane plane = Adopt(new Plane(name, orientation));
            group.Children.Add(plane);
            Set("PlaneBringIntoViewItem", plane);
            return plane;
        }

        /// <summary>
        /// The panel's commands: each is the function of its name. The focus and the dialogs (help,
        /// gnomon and screen settings) are the host window's: they do nothing here.
        /// </summary>
        void DefineCommands()
        {
            foreach (string function in new[] { "GotFocus", "LostFocus", "Help", "PlaneGnomonSettings", "ScreenSettings" })
            {
                Define(function, argument => { });
            }
            Define("CreateNewPlaneFromGeometry", argument => Create("Geometry plane", Orientations.FromNormal(Get<double[]>("PickedNormal"))));
            Define("CreateNewPlaneFromSolidFace", argument => Create("Solid face plane", Orientations.FromNormal(Get<double[]>("PickedNormal"))));
            Define("CreateNewPlaneFromEntityNormal", argument => Create("Entity normal plane", Orientations.FromNormal(Get<double[]>("PickedNormal"))));
            Define("CreateNewPlaneFromGview", argument => Create("Gview plane", (double[])Get<double[]>("Gview").Clone()));
            foreach (string d in new[] { "D", "X" })
            {
                foreach (string x in new[] { "Pos", "Neg" })
                {
                    foreach (string z in new[] { "Pos", "Neg" })
                    {
                        int xSign = x == "Pos" ? 1 : -1, zSign = z == "Pos" ? 1 : -1;
                        Define("SelectLathePlane" + d + x + "Z" + z, argument => SelectLathePlane(d, xSign, zSign));
                    }
                }
            }
            foreach (string view in Orientations.Views)
            {
                Define("CreateNewPlaneRelativeToWCS" + view, argument => CreateRelativeToWcs(view));
                Define("FindPlaneRelativeToWCS" + view, argument => Find(Planes(), Oriented(Orientations.Relative(Orientations.View(view), Get<Plane>("ActiveWcs").Orientation))));
            }
            Define("Import", argument => Import());
            Define("CreateQuickCplane", argument => SetCplane(Create("Quick Cplane", (double[])Get<double[]>("Gview").Clone())));
            Define("CreatePlaneDynamic", argument => CreateDynamic());
            Define("AddGroup", argument => { AddGroup(Root, "Group " + (Items().OfType<PlaneGroup>().Count() + 1)); Refresh(); });
            Define("FindPlaneFromGeometry", argument => Find(Planes(), plane => Orientations.Same(plane.Orientation, Orientations.FromNormal(Get<double[]>("PickedNormal")), 6, 3)));
            Define("FindPlaneFromPlaneAll", argument => Find(Planes(), Oriented(Get<double[]>("Gview"))));
            Define("FindPlaneFromPlaneSelected", argument => Find(Planes().Where(plane => plane.Get<bool>("IsSelected")).ToList(), Oriented(Get<double[]>("Gview"))));
            Define("FindPlaneFromPlaneDisplayed", argument => Find(Planes().Where(plane => plane.Get<bool>("IsGnomonVisible")), Oriented(Get<double[]>("Gview"))));
            Define("SetWCSCplaneTplaneToSelectedPlane", argument => SetWcsCplaneTplane(ChosenPlane));
            Define("ResetWCSCplaneTplane", argument => SetWcsCplaneTplane(Planes().FirstOrDefault(plane => Orientations.Same(plane.Orientation, Orientations.View("Top"))) ?? Create("Top", Orientations.View("Top"))));
            Define("ToggleCplaneMode", argument => Set("CplaneMode", 1 - Get<int>("CplaneMode")));
            Define("ReportSelected", argument => Report(Planes().Where(plane => plane.Get<bool>("IsSelected"))));
            Define("ReportUsed", argument => Report(Planes().Where(IsUsed)));
            Define("ReportAll", argument => Report(Planes()));
            Define("MoveSelectedItems", argument => MoveSelectedItems());
        }

        Plane Create(string name, double[] orientation)
        {
            Plane plane = AddPlane(Root, name, orientation);
            Refresh();
            return plane;
        }

        void SelectLathePlane(string d, int xSign, int zSign)
        {
            string name = "Lathe " + (xSign > 0 ? "+" : "-") + d + " " + (zSign > 0 ? "+" : "-") + "Z";
            Plane plane = Planes().FirstOrDefault(item => item.Name == name);
            if (plane == null)
            {
                plane = AddPlane(Root, name, Orientations.Lathe(xSign, zSign));
                plane.SetValue("CoordinateType", d == "D" ? 2 : 1);
                Refresh();
            }
            Set("ActiveCplane", plane);
            Set("ActiveTplane", plane);
        }

        /// <summary>
        /// A plane in a standard view seen from the WCS, at the WCS's origin and linked to it, its name
        /// between the sort popup's child prefix and suffix.
        /// </summary>
        void CreateRelativeToWcs(string view)
        {
            Plane wcs = Get<Plane>("ActiveWcs");
            PlanesSortModel sort = Get<PlanesSortModel>("Sort");
            Plane plane = AddPlane(Root, sort.Get<string>("PlanePrefixChildren") + view + " (" + wcs.Name + ")" + sort.Get<string>("PlaneSuffixChildren"), Orientations.Relative(Orientations.View(view), wcs.Orientation));
            foreach (string origin in new[] { "OriginX", "OriginY", "OriginZ" }) { plane.SetValue(origin, wcs.Value(origin)); }
            plane.LinkTo(wcs);
            Refresh();
        }

        void CreateDynamic()
        {
            Plane plane = Create("Dynamic plane", (double[])(ChosenPlane ?? Get<Plane>("ActiveWcs")).Orientation.Clone());
            double[] point = Get<double[]>("PickedPoint");
            plane.SetValue("OriginX", point[0]);
            plane.SetValue("OriginY", point[1]);
            plane.SetValue("OriginZ", point[2]);
        }

        void Import()
        {
            PlaneGroup group = AddGroup(Root, "Imported");
            foreach (Plane source in Get<HostCollection>("ImportSource").Items)
            {
                Plane plane = AddPlane(group, source.Name, (double[])source.Orientation.Clone());
                foreach (string origin in new[] { "OriginX", "OriginY", "OriginZ" }) { plane.SetValue(origin, source.Value(origin)); }
            }
            Refresh();
        }

        /// <summary>
        /// Selects the planes (of those given) that match; every other item is deselected.
        /// </summary>
        void Find(IEnumerable<Plane> planes, Func<Plane, bool> matches)
        {
            HashSet<Plane> found = new HashSet<Plane>(planes.Where(matches));
            foreach (TreeItem item in Items())
            {
                item.Set("IsSelected", item is Plane plane && found.Contains(plane));
            }
            if (found.Count > 0) { Set("PlaneBringIntoViewItem", found.First()); }
        }

        Func<Plane, bool> Oriented(double[] orientation) => plane => Orientations.Same(plane.Orientation, orientation);

        void SetWcsCplaneTplane(Plane plane)
        {
            if (plane == null) { return; }
            SetWcs(plane);
            Set("ActiveCplane", plane);
            Set("ActiveTplane", plane);
        }

        /// <summary>
        /// A new WCS; the Cplane and Tplane, and the Gview, follow it where the options say so.
        /// </summary>
        internal void SetWcs(Plane plane)
        {
            Set("ActiveWcs", plane);
            if (Option("CplaneTplaneFollowsWCS"))
            {
                Set("ActiveCplane", plane);
                Set("ActiveTplane", plane);
            }
            if (Option("GviewFollowsWCS"))
            {
                Set("Gview", (double[])plane.Orientation.Clone());
                if (Option("CplaneFollowsGview")) { SetCplane(plane); }
            }
        }

        internal Plane SetCplane(Plane plane)
        {
            Set("ActiveCplane", plane);
            if (Option("TplaneFollowsCplane")) { Set("ActiveTplane", plane); }
            return plane;
        }

        bool IsUsed(Plane plane) => plane == Get<Plane>("ActiveWcs") || plane == Get<Plane>("ActiveCplane") || plane == Get<Plane>("ActiveTplane") || (int)plane.Value("WorkOffset") >= 0;

        void Report(IEnumerable<Plane> planes)
        {
            StringBuilder report = new StringBuilder();
            foreach (Plane plane in planes)
            {
                report.AppendLine(string.Join("\t", plane.Name, plane.Value("WorkOffset"), plane.Value("OriginX"), plane.Value("OriginY"), plane.Value("OriginZ"), plane.Value("Comment")));
            }
            Set("Report", report.ToString());
        }

        /// <summary>
        /// Moves the selected planes into the first selected group (the root when none is selected).
        /// </summary>
        void MoveSelectedItems()
        {
            PlaneGroup target = Items().OfType<PlaneGroup>().FirstOrDefault(group => group.Get<bool>("IsSelected")) ?? Root;
            foreach (Plane plane in Planes().Where(plane => plane.Get<bool>("IsSelected")).ToList())
            {
                foreach (TreeItem group in Items().Prepend(Root).ToList())
                {
                    group.Children.Remove(plane);
                }
                target.Children.Add(plane);
            }
            Refresh();
        }

        /// <summary>
        /// An item of the tree changed: a selection changes the properties the panel shows and the plane
        /// the rotate panel turns; any other change may change what the filter lets through and the
        /// planes' order. A work offset made manual takes the lowest number no other plane uses; made
        /// automatic, it has none.
        /// </summary>
        internal void OnItemChanged(TreeItem item, string name)
        {
            if (name == "IsSelected")
            {
                Set("CompositePlaneProperties", ChosenPlane);
                if (ChosenPlane != null) { Get<HostObject>("PlaneRotateIncremental")?.Set("Plane", ChosenPlane); }
                return;
            }
            if (Array.IndexOf(s_RowStates, name) >= 0) { return; }
            if (name == "WorkOffsetType" && item is Plane plane)
            {
                int workOffset = -1;
                if ((int)plane.Value("WorkOffsetType") == 1)
                {
                    HashSet<int> used = new HashSet<int>(Planes().Where(other => other != plane).Select(other => (int)other.Value("WorkOffset")));
                    while (used.Contains(++workOffset)) { }
                }
                plane.SetValue("WorkOffset", workOffset);
            }
            Refresh();
        }

        void IHostObserver.OnPropertyChanged(HostObject source, string propertyName) => Refresh();

        /// <summary>
        /// Applies the filter and the sort to the tree.
        /// </summary>
        internal void Refresh()
        {
            if (m_Refreshing || Get<PlanesSortModel>("Sort") == null) { return; }
            m_Refreshing = true;
            try
            {
                PlanesFilterModel filter = Get<PlanesFilterModel>("Filter");
                HashSet<TreeItem> chosen = new HashSet<TreeItem>(filter.Root.All().Where(reference => reference.IsChosen).Select(reference => reference.Target));
                ApplyFilter(Root, chosen.Count == 0, chosen);
                PlanesSortModel sort = Get<PlanesSortModel>("Sort");
                foreach (TreeItem group in Items().Prepend(Root).OfType<PlaneGroup>().ToList())
                {
                    sort.Order(group.Children);
                }
                Get<EditableValue>("IsSortingActive").Value = sort.HasKeys;
            }
            finally
            {
                m_Refreshing = false;
            }
        }

        /// <summary>
        /// A plane passes where no group is chosen or it is in a chosen group (and, where only
        /// associated planes are listed, is associated); a group passes where one of its items does
        /// or, when empty, where it would hold a passing plane.
        /// </summary>
        bool ApplyFilter(TreeItem group, bool passes, HashSet<TreeItem> chosen)
        {
            bool any = false;
            foreach (TreeItem item in group.Children.Items)
            {
                bool itemPasses = passes || chosen.Contains(item);
                bool shown = item is Plane plane
                    ? itemPasses && (!Option("ListOnlyAssociatedPlanes") || plane.IsAssociated)
                    : ApplyFilter(item, itemPasses, chosen) || (itemPasses && item.Children.Items.Count == 0);
                item.Get<EditableValue>("SatisfiesFilter").Value = shown;
                any |= shown;
            }
            return any;
        }
    }

    /// <summary>
    /// The filter popup's model (Cnc.PlanesManager.Observable.IFilterPopup): references to the tree's
    /// groups and planes (RootGroup), the groups the user chooses being the ones the tree lists.
    /// Opening brings the references up to date with the tree and keeps the choice; Cancel takes that
    /// choice back; OK and Closing keep the present one. Each choice applies at once.
    /// </summary>
    public class PlanesFilterModel : HostObject, IHostObserver
    {
        readonly PlanesManagerModel m_Manager;
        HashSet<TreeItem> m_Kept = new HashSet<TreeItem>();

        public PlanesFilterModel(PlanesManagerModel manager)
        {
            m_Manager = manager;
            Set("RootGroup", Follow(new PlaneTreeReference(manager.Root)));
            Define("Opening", argument => { Update(); m_Kept = Chosen(); Set("IsOpen", true); });
            Define("Closed", argument => { m_Kept = Chosen(); Set("IsOpen", false); });
            Define("OK", argument => { m_Kept = Chosen(); Set("IsOpen", false); });
            Define("Cancel", argument => { Choose(m_Kept); Set("IsOpen", false); });
            Define("ClearAll", argument => Choose(new HashSet<TreeItem>()));
            Define("ToggleExpansion", argument =>
            {
                bool expand = Root.All().Any(reference => !reference.Get<bool>("IsExpanded"));
                foreach (PlaneTreeReference reference in Root.All()) { reference.Set("IsExpanded", expand); }
            });
        }

        public PlaneTreeReference Root => Get<PlaneTreeReference>("RootGroup");

        HashSet<TreeItem> Chosen() => new HashSet<TreeItem>(Root.All().Where(reference => reference.IsChosen).Select(reference => reference.Target));

        void Choose(HashSet<TreeItem> chosen)
        {
            foreach (PlaneTreeReference reference in Root.All()) { reference.IsChosen = chosen.Contains(reference.Target); }
        }

        /// <summary>
        /// The references again from the tree, each keeping whether it was chosen.
        /// </summary>
        void Update()
        {
            HashSet<TreeItem> chosen = Chosen();
            foreach (PlaneTreeReference reference in Root.Children.Items.ToList()) { Root.Children.Remove(reference); }
            foreach (TreeItem item in m_Manager.Root.Children.Items) { Root.Children.Add(Follow(new PlaneTreeReference(item))); }
            Choose(chosen);
        }

        PlaneTreeReference Follow(PlaneTreeReference root)
        {
            foreach (PlaneTreeReference reference in root.All()) { reference.Get<EditableValue>("SatisfiesFilter").AddObserver(this); }
            return root;
        }

        void IHostObserver.OnPropertyChanged(HostObject source, string propertyName) => m_Manager.Refresh();
    }

    /// <summary>
    /// The sort popup's model (Cnc.PlanesManager.Observable.ISortPopup): the keys the planes of each
    /// group are ordered by (in the order listed here, each one chosen breaking the ties of those
    /// before it) and the direction (ActiveSortDirection: 0 ascending, 1 descending). With no key the
    /// planes keep the order they were made in. Groups stay before planes, in their own order.
    /// It also holds the prefix and suffix put around a new linked (child) plane's name
    /// (PlanePrefixChildren, PlaneSuffixChildren), each with a lock flag that LockPrefix and LockSuffix
    /// toggle (PlanePrefixIsLocked, PlaneSuffixIsLocked).
    /// </summary>
    public class PlanesSortModel : HostObject, IHostObserver
    {
        static readonly string[] s_Keys = { "SortByName", "SortByWorkOffset", "SortByGnomonState", "SortBySectionViewState", "SortByCoordinateType", "SortByLockedState", "SortByLinkedType" };

        readonly PlanesManagerModel m_Manager;

        public PlanesSortModel(PlanesManagerModel manager)
        {
            m_Manager = manager;
            foreach (string key in s_Keys)
            {
                Set(key, new EditableValue(false));
            }
            EditableValue direction = new EditableValue(0);
            foreach (int value in new[] { 0, 1 })
            {
                HostObject standardValue = new HostObject();
                standardValue.Set("Value", value);
                direction.Get<HostCollection>("StandardValues").Add(standardValue);
            }
            Set("ActiveSortDirection", direction);
            foreach (string key in s_Keys.Append("ActiveSortDirection"))
            {
                Get<EditableValue>(key).AddObserver(this);
            }
            Define("ActiveSortDirection", argument => direction.Value = 1 - (int)direction.Value);
            Define("SortReset", argument =>
            {
                foreach (string key in s_Keys) { Get<EditableValue>(key).Value = false; }
                direction.Value = 0;
            });
            Set("PlanePrefixChildren", string.Empty);
            Set("PlaneSuffixChildren", string.Empty);
            Set("PlanePrefixIsLocked", false);
            Set("PlaneSuffixIsLocked", false);
            Define("LockPrefix", argument => Set("PlanePrefixIsLocked", !Get<bool>("PlanePrefixIsLocked")));
            Define("LockSuffix", argument => Set("PlaneSuffixIsLocked", !Get<bool>("PlaneSuffixIsLocked")));
        }

        public bool HasKeys => s_Keys.Any(key => Get<EditableValue>(key).Value is true);

        internal void Order(HostCollection items)
        {
            bool descending = (int)Get<EditableValue>("ActiveSortDirection").Value == 1;
            List<HostObject> ordered = items.Items.OfType<PlaneGroup>().OrderBy(group => group.Get<int>("Number")).Cast<HostObject>()
                .Concat(items.Items.OfType<Plane>().OrderBy(plane => plane, Comparer<Plane>.Create((a, b) => Compare(a, b, descending)))).ToList();
            for (int index = 0; index < ordered.Count; index++)
            {
                if (items.Items[index] == ordered[index]) { continue; }
                items.Remove(ordered[index]);
                items.Insert(index, ordered[index]);
            }
        }

        int Compare(Plane a, Plane b, bool descending)
        {
            foreach (string key in s_Keys.Where(key => Get<EditableValue>(key).Value is true))
            {
                int result = Comparer<object>.Default.Compare(Key(a, key), Key(b, key));
                if (result != 0) { return descending ? -result : result; }
            }
            return a.Get<int>("Number").CompareTo(b.Get<int>("Number"));
        }

        static object Key(Plane plane, string key) => key switch
        {
            "SortByName" => plane.Name,
            "SortByWorkOffset" => plane.Value("WorkOffset"),
            "SortByGnomonState" => plane.Get<bool>("IsGnomonVisible"),
            "SortBySectionViewState" => plane.Get<bool>("IsSectionViewActive"),
            "SortByCoordinateType" => plane.Value("CoordinateType"),
            "SortByLockedState" => plane.Get<bool>("IsLocked"),
            _ => plane.LinkedParent != null ? 1 : plane.Get<HostCollection>("LinkedChildren").Items.Count > 0 ? 2 : 0,
        };

        void IHostObserver.OnPropertyChanged(HostObject source, string propertyName) => m_Manager.Refresh();
    }
}
