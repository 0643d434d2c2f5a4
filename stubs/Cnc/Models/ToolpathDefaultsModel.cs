// Stands in for the CAD host: the toolpath defaults (IToolpathDefaultsManager and its machine groups,
// toolpath groups and default operations). The default operations live in a defaults library file,
// the default one or a custom one chosen by the user: the model reads the library in use and writes
// it back on each change. A library file holds one "machine group<TAB>toolpath group<TAB>operation"
// line per default operation.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CncHost
{
    public class ToolpathDefaultsOperationReferenceModel : HostObject
    {
        public ToolpathDefaultsOperationReferenceModel(string name)
        {
            Set("Name", name);
            Set("IsSelected", false);
            // The focus is the host window's: it does nothing here.
            foreach (string function in new[] { "DataGridCellGotFocus", "DataGridCellLostFocus" })
            {
                Define(function, argument => { });
            }
        }

        public string Name => Get<string>("Name");
    }

    public class ToolpathDefaultsToolpathGroupModel : HostObject
    {
        readonly Action m_Changed;
        ToolpathDefaultsOperationReferenceModel m_Edited;

        public ToolpathDefaultsToolpathGroupModel(string name, Action changed, params string[] operations)
        {
            m_Changed = changed;
            Set("Name", name);
            Set("Operations", new HostCollection());
            Set("AddEditOperationName", new EditableValue(""));
            SetOperations(operations);
            // Adds an operation by the name entered, or renames the one being edited.
            Define("AddEditOperation", argument =>
            {
                string operationName = (AddEditOperationName.Value as string)?.Trim();
                if (!string.IsNullOrEmpty(operationName))
                {
                    if (m_Edited != null)
                    {
                        m_Edited.Set("Name", operationName);
                    }
                    else
                    {
                        Operations.Add(new ToolpathDefaultsOperationReferenceModel(operationName));
                    }
                    m_Changed();
                }
                EndEdit();
            });
            Define("CancelAddEditOperation", argument => EndEdit());
            foreach (string function in new[] { "OperationsListGotFocus", "OperationsListLostFocus" })
            {
                Define(function, argument => { });
            }
            // Edits the first selected operation: its name is put in the name to enter.
            Define("EditOperation", argument =>
            {
                m_Edited = Operations.Items.Cast<ToolpathDefaultsOperationReferenceModel>().FirstOrDefault(IsSelected);
                AddEditOperationName.Value = m_Edited?.Name ?? "";
            });
            Define("DeleteSelectedOperations", argument =>
            {
                foreach (ToolpathDefaultsOperationReferenceModel operation in Operations.Items.Cast<ToolpathDefaultsOperationReferenceModel>().Where(IsSelected).ToList())
                {
                    Operations.Remove(operation);
                }
                m_Changed();
            });
        }

        public string Name => Get<string>("Name");

        public HostCollection Operations => Get<HostCollection>("Operations");

        public EditableValue AddEditOperationName => Get<EditableValue>("AddEditOperationName");

        public IEnumerable<string> OperationNames => Operations.Items.Select(operation => operation.Get<string>("Name"));

        static bool IsSelected(HostObject operation) => operation.Get<bool>("IsSelected");

        void EndEdit()
        {
            m_Edited = null;
            AddEditOperationName.Value = "";
        }

        public void SetOperations(IEnumerable<string> names)
        {
            while (Operations.Items.Count > 0)
            {
                Operations.Remove(Operations.Items[Operations.Items.Count - 1]);
            }
            foreach (string name in names)
            {
                Operations.Add(new ToolpathDefaultsOperationReferenceModel(name));
            }
        }
    }

    public class ToolpathDefaultsMachineGroupModel : HostObject
    {
        public ToolpathDefaultsMachineGroupModel(string name, params ToolpathDefaultsToolpathGroupModel[] toolpathGroups)
        {
            Set("Name", name);
            HostCollection groups = new HostCollection();
            foreach (ToolpathDefaultsToolpathGroupModel group in toolpathGroups)
            {
                groups.Add(group);
            }
            Set("ToolpathGroups", groups);
        }

        public string Name => Get<string>("Name");

        public IEnumerable<ToolpathDefaultsToolpathGroupModel> ToolpathGroups => Get<HostCollection>("ToolpathGroups").Items.Cast<ToolpathDefaultsToolpathGroupModel>();
    }

    public class ToolpathDefaultsManagerModel : HostObject, IHostObserver
    {
        public const int Default = 0, Custom = 1;

        readonly string m_DefaultLibraryPath;

        ToolpathDefaultsManagerModel(string defaultLibraryPath)
        {
            m_DefaultLibraryPath = defaultLibraryPath;
            Set("UsingDefaultsOrigin", Default);
            // The custom library's file.
            Set("DefaultsLibrary", new EditableValue(""));
            DefaultsLibrary.AddObserver(this);
            // The host would ask for the file; the program hands the path chosen, else the one entered.
            Define("SelectCustomDefaultsLibrary", argument =>
            {
                if (argument is string path && path.Length > 0)
                {
                    DefaultsLibrary.Value = path;
                }
                Set("UsingDefaultsOrigin", Custom);
            });
        }

        /// <summary>
        /// The machine groups with their toolpath groups and default operations, read from the default
        /// library at defaultLibraryPath (written with this data set when there is none yet).
        /// </summary>
        public static ToolpathDefaultsManagerModel Create(string defaultLibraryPath)
        {
            ToolpathDefaultsManagerModel model = new ToolpathDefaultsManagerModel(defaultLibraryPath);
            Action changed = model.Save;
            HostCollection machineGroups = new HostCollection();
            machineGroups.Add(new ToolpathDefaultsMachineGroupModel("Mill",
                new ToolpathDefaultsToolpathGroupModel("2D", changed, "Contour", "Pocket", "Drill"),
                new ToolpathDefaultsToolpathGroupModel("3D", changed, "Surface Rough", "Surface Finish")));
            machineGroups.Add(new ToolpathDefaultsMachineGroupModel("Lathe",
                new ToolpathDefaultsToolpathGroupModel("Roughing", changed, "Lathe Rough"),
                new ToolpathDefaultsToolpathGroupModel("Finishing", changed, "Lathe Finish", "Lathe Groove")));
            model.Set("MachineGroups", machineGroups);
            model.Use();
            return model;
        }

        public IEnumerable<ToolpathDefaultsMachineGroupModel> MachineGroups => Get<HostCollection>("MachineGroups").Items.Cast<ToolpathDefaultsMachineGroupModel>();

        public EditableValue DefaultsLibrary => Get<EditableValue>("DefaultsLibrary");

        /// <summary>
        /// The library in use: the default one, or the custom one (none while no file is given).
        /// </summary>
        public string LibraryPath => Get<int>("UsingDefaultsOrigin") == Custom ? DefaultsLibrary.Value as string : m_DefaultLibraryPath;

        protected override void OnChanged(string name)
        {
            if (name == "UsingDefaultsOrigin")
            {
                Use();
            }
        }

        void IHostObserver.OnPropertyChanged(HostObject source, string propertyName)
        {
            if (propertyName == "Value" && Get<int>("UsingDefaultsOrigin") == Custom)
            {
                Use();
            }
        }

        /// <summary>
        /// Reads the library in use; a library file that doesn't exist yet is written with the
        /// operations shown.
        /// </summary>
        void Use()
        {
            string path = LibraryPath;
            if (string.IsNullOrEmpty(path) || Get<HostCollection>("MachineGroups") == null)
            {
                return;
            }
            if (!File.Exists(path))
            {
                Save();
                return;
            }
            string[][] entries = File.ReadAllLines(path).Select(line => line.Split('\t')).Where(fields => fields.Length == 3).ToArray();
            foreach (ToolpathDefaultsMachineGroupModel machineGroup in MachineGroups)
            {
                foreach (ToolpathDefaultsToolpathGroupModel toolpathGroup in machineGroup.ToolpathGroups)
                {
                    toolpathGroup.SetOperations(entries.Where(fields => fields[0] == machineGroup.Name && fields[1] == toolpathGroup.Name).Select(fields => fields[2]));
                }
            }
        }

        void Save()
        {
            string path = LibraryPath;
            if (string.IsNullOrEmpty(path))
            {
                return;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            // The lines of the groups the host doesn't list are the user's and stay as they were.
            string[] others = File.Exists(path) ? File.ReadAllLines(path).Where(line => !IsListed(line.Split('\t'))).ToArray() : new string[0];
            File.WriteAllLines(path,
                (from machineGroup in MachineGroups
                from toolpathGroup in machineGroup.ToolpathGroups
                from operation in toolpathGroup.OperationNames
                select machineGroup.Name + "\t" + toolpathGroup.Name + "\t" + operation).Concat(others));
        }

        bool IsListed(string[] fields)
        {
            return fields.Length == 3 && MachineGroups.Any(machineGroup => machineGroup.Name == fields[0] && machineGroup.ToolpathGroups.Any(toolpathGroup => toolpathGroup.Name == fields[1]));
        }
    }
}
