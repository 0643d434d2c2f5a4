// Stands in for the CAD host: two panels of the graphics overlay, which the host hands to its overlay
// manager (GraphicsOverlayManagerModel) as GviewPanel and PlanesManagerPanel. The Gview panel
// (IGviewOverlayPanel) is the view cube, whose arrows turn the graphics view's orientation (the planes
// model's Gview); the plane-assignment panel (Cnc.GraphicsOverlay.Observable.IPlanesManagerOverlayPanel)
// lists the planes of the planes model, one of which the user picks to become its Gview, WCS, Cplane
// or Tplane.
using System;
using System.Linq;

namespace CncHost
{
    /// <summary>
    /// The Gview panel: CubeSize (the cube's size in pixels), CubeScale, ArrowPadding (the arrows'
    /// padding at scale 1) and ScreenCoordinates (where the panel last said it is drawn). Each arrow
    /// turns the Gview about the view's X axis (up, down) or Y axis (left, right) by a quarter turn,
    /// by 15 degrees while Control (8 of the modifier keys' mask) is held; FlipRotate turns it half a
    /// turn about the view's Y axis, to look at the other side.
    /// </summary>
    public class GviewOverlayPanelModel : HostObject
    {
        const byte Control = 8;

        public GviewOverlayPanelModel(PlanesManagerModel planes)
        {
            Set("CubeSize", 100.0);
            Set("CubeScale", 1.0);
            Set("ArrowPadding", 4.0);
            Define("ArrowUp", keys => Turn(planes, 1, 2, Step(keys)));
            Define("ArrowDown", keys => Turn(planes, 1, 2, -Step(keys)));
            Define("ArrowRight", keys => Turn(planes, 2, 0, Step(keys)));
            Define("ArrowLeft", keys => Turn(planes, 2, 0, -Step(keys)));
            Define("FlipRotate", keys => Turn(planes, 2, 0, 180));
            Define("ScreenCoordinatesUpdated", coordinates => Set("ScreenCoordinates", coordinates));
        }

        static double Step(object keys) => keys is byte held && (held & Control) != 0 ? 15 : 90;

        /// <summary>
        /// Turns the Gview (rows: the view's X, Y and Z axes in world coordinates) about its third
        /// axis: axis a turns towards axis b by the angle.
        /// </summary>
        static void Turn(PlanesManagerModel planes, int a, int b, double degrees)
        {
            double[] old = planes.Get<double[]>("Gview"), view = (double[])old.Clone();
            double cos = Math.Cos(degrees * Math.PI / 180), sin = Math.Sin(degrees * Math.PI / 180);
            for (int i = 0; i < 3; i++)
            {
                double x = old[a * 3 + i], y = old[b * 3 + i];
                view[a * 3 + i] = Math.Round(cos * x + sin * y, 12);
                view[b * 3 + i] = Math.Round(cos * y - sin * x, 12);
            }
            planes.Set("Gview", view);
        }
    }

    /// <summary>
    /// The plane-assignment panel: PlanesManager (the planes model), RootGroup (references to its
    /// planes' tree, brought up to date at each beginning; only planes can be selected, one at a
    /// time), SelectedPlane (the reference to the selected plane) and Assignment (what the plane is
    /// being picked for: None, Gview, Wcs, Cplane or Tplane). Ending makes the selected plane the
    /// planes model's Gview (its orientation), WCS, Cplane or Tplane, the others following as the
    /// planes model's options say, and ends the assignment.
    /// </summary>
    public class PlanesManagerOverlayPanelModel : HostObject, IHostObserver
    {
        readonly PlanesManagerModel m_Planes;

        public PlanesManagerOverlayPanelModel(PlanesManagerModel planes)
        {
            m_Planes = planes;
            Set("PlanesManager", planes);
            Set("RootGroup", Follow(new PlaneTreeReference(planes.Root)));
            Set("Assignment", "None");
            foreach (string assignment in new[] { "Gview", "Wcs", "Cplane", "Tplane" })
            {
                Define("BeginAssign" + assignment, argument => Begin(assignment));
            }
            Define("EndAssignPlane", argument => End());
        }

        public PlaneTreeReference Root => Get<PlaneTreeReference>("RootGroup");

        void Begin(string assignment)
        {
            Set("SelectedPlane", null);
            foreach (PlaneTreeReference reference in Root.Children.Items.ToList()) { Root.Children.Remove(reference); }
            foreach (TreeItem item in m_Planes.Root.Children.Items) { Root.Children.Add(Follow(new PlaneTreeReference(item))); }
            Set("Assignment", assignment);
        }

        void End()
        {
            if (Get<PlaneTreeReference>("SelectedPlane")?.Target is Plane plane)
            {
                switch (Get<string>("Assignment"))
                {
                    case "Gview": m_Planes.Set("Gview", (double[])plane.Orientation.Clone()); break;
                    case "Wcs": m_Planes.SetWcs(plane); break;
                    case "Cplane": m_Planes.SetCplane(plane); break;
                    case "Tplane": m_Planes.Set("ActiveTplane", plane); break;
                }
            }
            Set("Assignment", "None");
        }

        PlaneTreeReference Follow(PlaneTreeReference root)
        {
            foreach (PlaneTreeReference reference in root.All())
            {
                reference.Set("IsSelectable", !reference.Get<bool>("IsGroup"));
                reference.AddObserver(this);
            }
            return root;
        }

        /// <summary>
        /// A plane selected in the panel is the one selected plane; one deselected is none.
        /// </summary>
        void IHostObserver.OnPropertyChanged(HostObject source, string propertyName)
        {
            if (propertyName != "IsSelected" || source is not PlaneTreeReference reference || reference.Get<bool>("IsGroup"))
            {
                return;
            }
            if (reference.Get<bool>("IsSelected"))
            {
                foreach (PlaneTreeReference other in Root.All().Where(other => other != reference)) { other.Set("IsSelected", false); }
                Set("SelectedPlane", reference);
            }
            else if (Get<PlaneTreeReference>("SelectedPlane") == reference)
            {
                Set("SelectedPlane", null);
            }
        }
    }
}
