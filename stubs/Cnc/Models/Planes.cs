// Stands in for the CAD host: the items of its planes' tree (Cnc.Planes.Observable.IGroupTreeItem,
// IPlaneTreeItem) and the references to them that its pickers list (IGroupReference, IPlaneReference).
//
// A plane's orientation is its value "Orientation": a double[9] whose rows are the plane's X, Y and Z
// axes in world coordinates (the form PlaneRotateIncrementalModel turns). The planes model hands a
// plane over as the object itself (PlanesManagerModel.ChosenPlane is the plane the user chose), so a
// model that turns it sets its Orientation, and the planes model, told of the change, re-sorts and
// re-filters its tree as for any other change of the plane.
using System;
using System.Collections.Generic;

namespace CncHost
{
    /// <summary>
    /// A plane: its work offset (WorkOffsetType 0 automatic or 1 manual, WorkOffset the number, -1
    /// while automatic), origin, coordinate type (0 mill, 1 lathe radius, 2 lathe diameter),
    /// associativity and comment as editable values; its orientation, flags (locked, gnomon visible,
    /// section view active), colour ("#RRGGBB") and links as values.
    /// Each change of the plane or of one of its editable values is told to its manager.
    /// </summary>
    public class Plane : TreeItem, IHostObserver
    {
        static readonly string[] s_EditableValues = { "Name", "OriginX", "OriginY", "OriginZ", "WorkOffsetType", "WorkOffset", "CoordinateType", "AssociativeOrigin", "AssociativeOrientation", "Comment" };

        internal PlanesManagerModel Manager;

        public Plane(string name, double[] orientation) : base(name)
        {
            Set("Orientation", orientation);
            Set("OriginX", new EditableValue(0.0));
            Set("OriginY", new EditableValue(0.0));
            Set("OriginZ", new EditableValue(0.0));
            Set("WorkOffsetType", new EditableValue(0));
            Set("WorkOffset", new EditableValue(-1));
            Set("CoordinateType", new EditableValue(0));
            Set("AssociativeOrigin", new EditableValue(false));
            Set("AssociativeOrientation", new EditableValue(false));
            Set("Comment", new EditableValue(string.Empty));
            Set("IsLocked", false);
            Set("IsGnomonVisible", false);
            Set("IsSectionViewActive", false);
            Set("Color", "#000000");
            Set("LinkedChildren", new HostCollection());
            foreach (string value in s_EditableValues)
            {
                Get<EditableValue>(value).AddObserver(this);
            }
        }

        public double[] Orientation => Get<double[]>("Orientation");

        public Plane LinkedParent => Get<Plane>("LinkedParent");

        /// <summary>
        /// The value of one of the plane's editable values.
        /// </summary>
        public object Value(string name) => Get<EditableValue>(name).Value;

        public void SetValue(string name, object value) => Get<EditableValue>(name).Value = value;

        public bool IsAssociated => Value("AssociativeOrigin") is true || Value("AssociativeOrientation") is true;

        /// <summary>
        /// Links this plane under a parent plane (a plane made relative to it follows it).
        /// </summary>
        public void LinkTo(Plane parent)
        {
            Set("LinkedParent", parent);
            parent.Get<HostCollection>("LinkedChildren").Add(this);
        }

        void IHostObserver.OnPropertyChanged(HostObject source, string propertyName)
        {
            foreach (string value in s_EditableValues)
            {
                if (Get<HostObject>(value) == source) { OnChanged(value); }
            }
        }

        protected override void OnChanged(string name) => Manager?.OnItemChanged(this, name);
    }

    /// <summary>
    /// A group of planes and groups.
    /// </summary>
    public class PlaneGroup : TreeItem
    {
        internal PlanesManagerModel Manager;

        public PlaneGroup(string name) : base(name)
        {
            Set("IsGroup", true);
        }

        protected override void OnChanged(string name) => Manager?.OnItemChanged(this, name);
    }

    /// <summary>
    /// A reference to a group (IGroupReference, with references to its items as children) or to a
    /// plane (IPlaneReference): its Target, its name, and whether the user chose it (SatisfiesFilter,
    /// false until chosen).
    /// </summary>
    public class PlaneTreeReference : TreeItem
    {
        public PlaneTreeReference(TreeItem target) : base(target.Name)
        {
            Set("Target", target);
            Set("IsGroup", target is PlaneGroup);
            Get<EditableValue>("SatisfiesFilter").Value = false;
            foreach (TreeItem item in target.Children.Items)
            {
                Children.Add(new PlaneTreeReference(item));
            }
        }

        public TreeItem Target => Get<TreeItem>("Target");

        public bool IsChosen
        {
            get => Get<EditableValue>("SatisfiesFilter").Value is true;
            set => Get<EditableValue>("SatisfiesFilter").Value = value;
        }

        /// <summary>
        /// This reference and every reference under it.
        /// </summary>
        public IEnumerable<PlaneTreeReference> All()
        {
            yield return this;
            foreach (PlaneTreeReference item in Children.Items)
            {
                foreach (PlaneTreeReference reference in item.All()) { yield return reference; }
            }
        }
    }

    /// <summary>
    /// Orientations: the six standard views (rows: the view's X, Y and Z axes in world coordinates)
    /// and the arithmetic the planes model needs on them.
    /// </summary>
    public static class Orientations
    {
        public static readonly string[] Views = { "Top", "Front", "Back", "Bottom", "Right", "Left" };

        static readonly double[][] s_Views =
        {
            new double[] { 1, 0, 0, 0, 1, 0, 0, 0, 1 },
            new double[] { 1, 0, 0, 0, 0, 1, 0, -1, 0 },
            new double[] { -1, 0, 0, 0, 0, 1, 0, 1, 0 },
            new double[] { 1, 0, 0, 0, -1, 0, 0, 0, -1 },
            new double[] { 0, 1, 0, 0, 0, 1, 1, 0, 0 },
            new double[] { 0, -1, 0, 0, 0, 1, -1, 0, 0 },
        };

        public static double[] View(string view) => (double[])s_Views[Array.IndexOf(Views, view)].Clone();

        /// <summary>
        /// A view seen relative to a plane: each of the view's axes expressed in the plane's axes.
        /// </summary>
        public static double[] Relative(double[] view, double[] plane)
        {
            double[] result = new double[9];
            for (int row = 0; row < 3; row++)
            {
                for (int column = 0; column < 3; column++)
                {
                    for (int k = 0; k < 3; k++) { result[row * 3 + column] += view[row * 3 + k] * plane[k * 3 + column]; }
                }
            }
            return result;
        }

        /// <summary>
        /// A plane whose Z axis is the normal and whose X axis lies in the world's XY plane where it can.
        /// </summary>
        public static double[] FromNormal(double[] normal)
        {
            double[] z = Unit(normal);
            double[] x = Unit(Math.Abs(z[2]) > 0.999 ? new[] { 1.0, 0, 0 } : Cross(new[] { 0.0, 0, 1 }, z));
            double[] y = Cross(z, x);
            return new[] { x[0], x[1], x[2], y[0], y[1], y[2], z[0], z[1], z[2] };
        }

        /// <summary>
        /// A lathe plane: its X axis along the world's Z (zSign), its Y along the world's X (xSign).
        /// </summary>
        public static double[] Lathe(int xSign, int zSign)
        {
            double[] x = { 0, 0, zSign }, y = { xSign, 0, 0 }, z = Cross(x, y);
            return new[] { x[0], x[1], x[2], y[0], y[1], y[2], z[0], z[1], z[2] };
        }

        public static bool Same(double[] a, double[] b, int first = 0, int count = 9)
        {
            for (int i = first; i < first + count; i++)
            {
                if (Math.Abs(a[i] - b[i]) > 1e-6) { return false; }
            }
            return true;
        }

        static double[] Cross(double[] a, double[] b) => new[] { a[1] * b[2] - a[2] * b[1], a[2] * b[0] - a[0] * b[2], a[0] * b[1] - a[1] * b[0] };

        static double[] Unit(double[] v)
        {
            double length = Math.Sqrt(v[0] * v[0] + v[1] * v[1] + v[2] * v[2]);
            return new[] { v[0] / length, v[1] / length, v[2] / length };
        }
    }
}
