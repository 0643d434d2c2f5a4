// Stands in for the CAD host: the Levels Manager's model (ILevelsManager) over a small set of levels
// in groups, with its filter and sort popups (IFilterPopup, ISortPopup). Its options and commands act
// on the levels: the active level, which levels are visible, levels and groups added, which levels
// pass the filter, and the order of the tree. The focus and help commands are the host window's: they
// do nothing here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace CncHost
{
    /// <summary>
    /// A level of the levels tree: its number and visibility are editable values; its entity count
    /// and whether it is the active level are its own values.
    /// </summary>
    public class Level : TreeItem
    {
        public Level(int number, string name, int entityCount) : base(name)
        {
            Set("LevelNumber", new EditableValue(number));
            Set("IsVisible", new EditableValue(true));
            Set("EntityCount", entityCount);
            Set("IsActive", false);
        }

        public int Number => Convert.ToInt32(Get<EditableValue>("LevelNumber").Value);

        public bool IsVisible
        {
            get => Convert.ToBoolean(Get<EditableValue>("IsVisible").Value);
            set => Get<EditableValue>("IsVisible").Value = value;
        }

        public int EntityCount => Get<int>("EntityCount");

        public bool IsActive
        {
            get => Get<bool>("IsActive");
            set => Set("IsActive", value);
        }
    }

    public class LevelsManagerModel : HostObject
    {
        static readonly string[] s_SortKeys = { "SortByName", "SortByLevelNumber", "SortByEntityCount", "SortByVisibility" };

        readonly TreeItem m_Root = new TreeItem("Levels");
        readonly HostObject m_Filter = new HostObject();
        readonly TreeItem m_FilterRoot = new TreeItem("Groups");
        readonly HostObject m_Sort = new HostObject();
        readonly List<HostObject> m_Created = new List<HostObject>();
        readonly Dictionary<TreeItem, TreeItem> m_Parents = new Dictionary<TreeItem, TreeItem>();
        readonly Dictionary<TreeItem, TreeItem> m_References = new Dictionary<TreeItem, TreeItem>();
        HashSet<TreeItem> m_FilterGroups = new HashSet<TreeItem>();
        Dictionary<Level, bool> m_VisibleBefore;
        bool m_Updating;

        /// <summary>
        /// The model over a few levels, the first one active, two of them in a group.
        /// </summary>
        public static LevelsManagerModel Create()
        {
            var model = new LevelsManagerModel();
            Level first = model.Add(model.m_Root, new Level(1, "Wireframe", 12));
            model.Add(model.m_Root, new Level(2, "Solids", 3));
            model.Add(model.m_Root, new Level(5, "Dimensions", 7));
            TreeItem fixture = model.Add(model.m_Root, new TreeItem("Fixture"));
            model.Add(fixture, new Level(10, "Vise", 4));
            model.Add(fixture, new Level(11, "Clamps", 0));
            model.Update(() => { model.MakeActive(first); model.BuildReferences(); });
            return model;
        }

        LevelsManagerModel()
        {
            Set("RootGroup", m_Root);
            Option(this, "ActiveAlwaysVisible", false);
            Option(this, "OnlyActiveVisible", false, on => m_VisibleBefore = on ? Levels().ToDictionary(level => level, level => level.IsVisible) : RestoreVisibility());
            Option(this, "ArrowKeysSetActiveLevel", false);
            Option(this, "IgnoreBlanked", false);
            Option(this, "AreAllLevelsOn", false, on => SetAllVisible(on));
            Option(this, "AreAllLevelsOff", false, off => SetAllVisible(!off));
            Option(this, "ContrastRows", false);
            Set("SearchText", new EditableValue(string.Empty));
            Option(this, "IsSortingActive", false, on => { if (!on) ResetSort(); });
            Set("LevelBringIntoViewItem", null);
            Define("AddLevel", argument => Update(() => BringIntoView(Add(m_Root, new Level(Levels().Select(level => level.Number).DefaultIfEmpty(0).Max() + 1, string.Empty, 0)))));
            Define("AddGroup", argument => Update(() => Select(Add(m_Root, new TreeItem("Group " + (m_Parents.Keys.Count(item => !(item is Level)) + 1))))));
            Define("FindLevel", argument => Update(() => FindLevel(argument)));
            Define("ResetAllLevels", argument => Update(() => SetAllVisible(true)));
            Define("ReportSelected", argument => Report(level => level.Get<bool>("IsSelected")));
            Define("ReportVisible", argument => Report(level => level.IsVisible));
            Define("ReportAll", argument => Report(level => true));
            foreach (string function in new[] { "GotFocus", "LostFocus", "Help" })
            {
                Define(function, argument => { });
            }

            Set("Filter", m_Filter);
            m_Filter.Set("RootGroup", m_FilterRoot);
            m_Filter.Define("Opening", argument => Update(BuildReferences));
            m_Filter.Define("Closed", argument => Update(RevertReferences));
            m_Filter.Define("Cancel", argument => Update(RevertReferences));
            m_Filter.Define("ClearAll", argument => Update(() => { foreach (TreeItem reference in m_References.Keys) Satisfies(reference, false); }));
            m_Filter.Define("OK", argument => Update(() => m_FilterGroups = new HashSet<TreeItem>(m_References.Where(pair => IsChecked(pair.Key)).Select(pair => pair.Value))));
            m_Filter.Define("ToggleExpansion", argument =>
            {
                bool expand = m_References.Keys.Any(reference => !reference.Get<bool>("IsExpanded"));
                foreach (TreeItem reference in m_References.Keys) reference.Set("IsExpanded", expand);
            });

            Set("Sort", m_Sort);
            foreach (string key in s_SortKeys)
            {
                Option(m_Sort, key, false, on => { if (on) foreach (string other in s_SortKeys.Where(other => other != key)) m_Sort.Get<EditableValue>(other).Value = false; });
            }
            EditableValue direction = Option(m_Sort, "ActiveSortDirection", 0);
            foreach (int value in new[] { 0, 1 })
            {
                var standardValue = new HostObject();
                standardValue.Set("Value", value);
                direction.Get<HostCollection>("StandardValues").Add(standardValue);
            }
            m_Sort.Define("ActiveSortDirection", argument => direction.Value = 1 - Convert.ToInt32(direction.Value));
            m_Sort.Define("SortReset", argument => Update(ResetSort));
        }

        IEnumerable<Level> Levels() => m_Created.OfType<Level>();

        bool Is(string option) => Convert.ToBoolean(Get<EditableValue>(option).Value);

        static bool IsChecked(TreeItem item) => Convert.ToBoolean(item.Get<EditableValue>("SatisfiesFilter").Value);

        static void Satisfies(TreeItem item, bool value) => item.Get<EditableValue>("SatisfiesFilter").Value = value;

        /// <summary>
        /// An editable value of the model whose change is handed to changed (if any), after which the
        /// model brings the rest of its state in line.
        /// </summary>
        EditableValue Option<T>(HostObject owner, string name, T value, Action<T> changed = null)
        {
            var option = new EditableValue(value);
            option.AddObserver(new ValueWatcher(this, changed == null ? null : () => changed((T)Convert.ChangeType(option.Value, typeof(T)))));
            owner.Set(name, option);
            return option;
        }

        T Add<T>(TreeItem parent, T item) where T : TreeItem
        {
            m_Created.Add(item);
            m_Parents[item] = parent;
            item.Get<EditableValue>("Name").AddObserver(new ValueWatcher(this, null));
            if (item is Level level)
            {
                level.Get<EditableValue>("LevelNumber").AddObserver(new ValueWatcher(this, null));
                level.Get<EditableValue>("IsVisible").AddObserver(new ValueWatcher(this, null));
                level.Define("MakeActive", argument => Update(() => MakeActive(level)));
                level.AddObserver(new ValueWatcher(this, () => { if (Is("ArrowKeysSetActiveLevel") && level.Get<bool>("IsSelected")) MakeActive(level); }, "IsSelected"));
            }
            parent.Children.Add(item);
            return item;
        }

        /// <summary>
        /// Makes a change, then brings the model's state in line with its options: which levels are
        /// visible, whether all are on or off, which items pass the filter, and the
        /// order of each group's items. The values set on the way are not taken for changes.
        /// </summary>
        void Update(Action change)
        {
            if (m_Updating)
            {
                return;
            }
            m_Updating = true;
            try
            {
                change?.Invoke();
                Level active = Levels().FirstOrDefault(level => level.IsActive);
                foreach (Level level in Levels())
                {
                    if (level == active ? Is("OnlyActiveVisible") || Is("ActiveAlwaysVisible") : Is("OnlyActiveVisible"))
                    {
                        level.IsVisible = level == active;
                    }
                }
                Get<EditableValue>("AreAllLevelsOn").Value = Levels().All(level => level.IsVisible);
                Get<EditableValue>("AreAllLevelsOff").Value = Levels().All(level => !level.IsVisible);
                foreach (TreeItem item in m_Root.Children.Items)
                {
                    Filter(item, m_FilterGroups.Count == 0);
                }
                Get<EditableValue>("IsSortingActive").Value = s_SortKeys.Any(key => Convert.ToBoolean(m_Sort.Get<EditableValue>(key).Value));
                Order(m_Root);
            }
            finally
            {
                m_Updating = false;
            }
        }

        /// <summary>
        /// A level passes when its group passes the filter; a group when one of its items passes, or
        /// when nothing filters.
        /// </summary>
        bool Filter(TreeItem item, bool groupPasses)
        {
            bool passes;
            if (item is Level)
            {
                passes = groupPasses;
            }
            else
            {
                groupPasses |= m_FilterGroups.Contains(item);
                passes = m_FilterGroups.Count == 0;
                foreach (TreeItem child in item.Children.Items)
                {
                    passes |= Filter(child, groupPasses);
                }
            }
            Satisfies(item, passes);
            return passes;
        }

        /// <summary>
        /// Unsorted, a group's items stay in the order they were made; sorted, its groups come first,
        /// then its levels by the sort key in the sort direction.
        /// </summary>
        void Order(TreeItem group)
        {
            List<HostObject> items = group.Children.Items.OrderBy(item => m_Created.IndexOf(item)).ToList();
            string key = s_SortKeys.FirstOrDefault(sortKey => Convert.ToBoolean(m_Sort.Get<EditableValue>(sortKey).Value));
            if (key != null)
            {
                Func<Level, object> sortKey = key switch
                {
                    "SortByName" => level => level.Name,
                    "SortByLevelNumber" => level => level.Number,
                    "SortByEntityCount" => level => level.EntityCount,
                    _ => level => level.IsVisible,
                };
                IEnumerable<Level> levels = items.OfType<Level>();
                levels = Convert.ToInt32(m_Sort.Get<EditableValue>("ActiveSortDirection").Value) == 1 ? levels.OrderByDescending(sortKey) : levels.OrderBy(sortKey);
                items = items.Where(item => !(item is Level)).Concat(levels).ToList();
            }
            for (int index = 0; index < items.Count; index++)
            {
                if (group.Children.Items[index] != items[index])
                {
                    group.Children.Remove(items[index]);
                    group.Children.Insert(index, items[index]);
                }
                Order((TreeItem)items[index]);
            }
        }

        void ResetSort()
        {
            foreach (string key in s_SortKeys) m_Sort.Get<EditableValue>(key).Value = false;
            m_Sort.Get<EditableValue>("ActiveSortDirection").Value = 0;
        }

        void MakeActive(Level active)
        {
            foreach (Level level in Levels()) level.IsActive = level == active;
        }

        void SetAllVisible(bool visible)
        {
            if (visible)
            {
                Get<EditableValue>("OnlyActiveVisible").Value = false;
                m_VisibleBefore = null;
            }
            foreach (Level level in Levels()) level.IsVisible = visible;
        }

        Dictionary<Level, bool> RestoreVisibility()
        {
            foreach (KeyValuePair<Level, bool> pair in m_VisibleBefore ?? new Dictionary<Level, bool>()) pair.Key.IsVisible = pair.Value;
            return null;
        }

        void Select(TreeItem selected)
        {
            foreach (TreeItem item in m_Parents.Keys) item.Set("IsSelected", item == selected);
        }

        /// <summary>
        /// Finds the level of the number given (as typed), or the active level without one.
        /// </summary>
        void FindLevel(object number)
        {
            Level found = int.TryParse(Convert.ToString(number), out int wanted) ? Levels().FirstOrDefault(level => level.Number == wanted) : Levels().FirstOrDefault(level => level.IsActive);
            if (found != null)
            {
                BringIntoView(found);
            }
        }

        /// <summary>
        /// The level's groups are opened, the level selected and brought into view.
        /// </summary>
        void BringIntoView(Level level)
        {
            for (TreeItem parent = m_Parents[level]; parent != m_Root; parent = m_Parents[parent])
            {
                parent.Set("IsExpanded", true);
            }
            Select(level);
            Set("LevelBringIntoViewItem", level);
        }

        void Report(Func<Level, bool> which)
        {
            var report = new StringBuilder();
            foreach (Level level in Levels().Where(which).OrderBy(level => level.Number))
            {
                report.AppendLine(level.Number + "\t" + level.Name + "\t" + (level.IsVisible ? "visible" : "hidden") + "\t" + level.EntityCount);
            }
            Set("Report", report.ToString());
        }

        /// <summary>
        /// The filter lists a reference to each group, in the groups' tree, checked where the group
        /// passes the filter.
        /// </summary>
        void BuildReferences()
        {
            m_References.Clear();
            BuildReferences(m_Root, m_FilterRoot);
        }

        void BuildReferences(TreeItem group, TreeItem reference)
        {
            foreach (HostObject old in reference.Children.Items.ToList()) reference.Children.Remove(old);
            foreach (TreeItem child in group.Children.Items.OfType<TreeItem>().Where(item => !(item is Level)))
            {
                var childReference = new TreeItem(child.Name);
                childReference.Set("IsSelectable", false);
                Satisfies(childReference, m_FilterGroups.Contains(child));
                m_References[childReference] = child;
                BuildReferences(child, childReference);
                reference.Children.Add(childReference);
            }
        }

        void RevertReferences()
        {
            foreach (KeyValuePair<TreeItem, TreeItem> pair in m_References) Satisfies(pair.Key, m_FilterGroups.Contains(pair.Value));
        }

        /// <summary>
        /// Told when an editable value (or the item's value of the name given) changes: the model's
        /// own changes while it updates are not changes to react to.
        /// </summary>
        sealed class ValueWatcher : IHostObserver
        {
            readonly LevelsManagerModel m_Model;
            readonly Action m_Changed;
            readonly string m_Name;

            public ValueWatcher(LevelsManagerModel model, Action changed, string name = "Value")
            {
                m_Model = model;
                m_Changed = changed;
                m_Name = name;
            }

            public void OnPropertyChanged(HostObject source, string propertyName)
            {
                if (propertyName == m_Name)
                {
                    m_Model.Update(m_Changed);
                }
            }
        }
    }
}
