// Stands in for the CAD host: its Plane Rotate Incremental model (Cnc.PlanesManager.Observable.
// IPlaneRotateIncrementalManager). Three angles in degrees (AboutX, AboutY, AboutZ, editable values);
// Apply and OK turn the chosen plane about its own X, then Y, then Z axis by them; OK and Cancel close
// the panel, Cancel without turning the plane.
//
// The chosen plane is the model's "Plane" value: any host object with an "Orientation" value
// (double[9], its rows the plane's X, Y and Z axes in world coordinates). The planes model hands
// over the plane the user picked with Set("Plane", planeItem); Plane(name) makes a plain one (a
// plane's tree item with an orientation).
using System;

namespace CncHost
{
    public class PlaneRotateIncrementalModel : HostObject
    {
        public static PlaneRotateIncrementalModel Create(HostObject plane)
        {
            PlaneRotateIncrementalModel model = new PlaneRotateIncrementalModel();
            model.Set("AboutX", new EditableValue(0.0));
            model.Set("AboutY", new EditableValue(0.0));
            model.Set("AboutZ", new EditableValue(0.0));
            model.Set("Plane", plane);
            model.Set("IsOpen", true);
            model.Define("Apply", argument => model.Rotate());
            model.Define("OK", argument => { model.Rotate(); model.Set("IsOpen", false); });
            model.Define("Cancel", argument => model.Set("IsOpen", false));
            model.Define("Help", argument => { });
            return model;
        }

        /// <summary>
        /// A plane's tree item in the world's orientation.
        /// </summary>
        public static TreeItem Plane(string name)
        {
            TreeItem plane = new TreeItem(name);
            plane.Set("Orientation", new double[] { 1, 0, 0, 0, 1, 0, 0, 0, 1 });
            return plane;
        }

        void Rotate()
        {
            HostObject plane = Get<HostObject>("Plane");
            double[] axes = (double[])plane.Get<double[]>("Orientation").Clone();
            Turn(axes, 1, 2, Angle("AboutX"));
            Turn(axes, 2, 0, Angle("AboutY"));
            Turn(axes, 0, 1, Angle("AboutZ"));
            plane.Set("Orientation", axes);
        }

        double Angle(string name) => Convert.ToDouble(Get<EditableValue>(name).Value) * Math.PI / 180;

        /// <summary>
        /// Turns axis a toward axis b by the angle (about the third axis).
        /// </summary>
        static void Turn(double[] axes, int a, int b, double angle)
        {
            double cos = Math.Cos(angle), sin = Math.Sin(angle);
            for (int i = 0; i < 3; i++)
            {
                double u = axes[a * 3 + i], v = axes[b * 3 + i];
                axes[a * 3 + i] = cos * u + sin * v;
                axes[b * 3 + i] = cos * v - sin * u;
            }
        }
    }
}
