// Stands in for the CAD host: one item of a manager's tree (a plane, a group, a level), as the
// host's tree models hold it.
namespace CncHost
{
    /// <summary>
    /// A tree item: its name and whether it satisfies the manager's filter as editable values, its
    /// row states (expanded, selected, selectable, editing, loading), and, for an item that holds
    /// others, its children.
    /// </summary>
    public class TreeItem : HostObject
    {
        public TreeItem(string name)
        {
            Set("Name", new EditableValue(name));
            Set("SatisfiesFilter", new EditableValue(true));
            Set("IsExpanded", false);
            Set("IsSelected", false);
            Set("IsSelectable", true);
            Set("IsEditing", false);
            Set("IsLoading", false);
            Set("Children", new HostCollection());
        }

        public string Name
        {
            get => (string)Get<EditableValue>("Name").Value;
            set => Get<EditableValue>("Name").Value = value;
        }

        public HostCollection Children => Get<HostCollection>("Children");
    }
}
