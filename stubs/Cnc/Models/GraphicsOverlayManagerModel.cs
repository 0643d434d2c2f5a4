// Stands in for the CAD host: the graphics overlay manager over its graphics window. It holds the
// window's entities and their selection (the selected and the last selected ones), the auto cursor
// (active, its position override and lock, the positions it snaps to) and the quick-mask panel, and
// does the overlay's selection commands on them; the commands that only act in the window (selection
// modes, temporary center point, the auto cursor's fast point and configuration) do nothing here.
using System.Collections.Generic;
using System.Linq;

namespace CncHost
{
    public class GraphicsOverlayManagerModel : HostObject
    {
        /// <summary>
        /// The window's entities: each one's id and the masks it falls under.
        /// </summary>
        readonly Dictionary<int, string[]> m_Entities = new Dictionary<int, string[]>();

        public int[] Selection => Get<int[]>("Selection");

        public static GraphicsOverlayManagerModel Create()
        {
            var model = new GraphicsOverlayManagerModel();
            string[][] entities =
            {
                new[] { "Points", "Wireframe" }, new[] { "Lines", "Wireframe" }, new[] { "Lines", "Wireframe" },
                new[] { "Arcs", "Wireframe" }, new[] { "Splines", "Wireframe" }, new[] { "Surfaces" },
                new[] { "Solids" }, new[] { "Drafting" },
            };
            for (int i = 0; i < entities.Length; i++)
            {
                model.m_Entities[i + 1] = entities[i];
            }
            model.Set("Selection", new int[0]);
            model.Set("LastSelection", new int[0]);
            model.Set("IsAutoCursorActive", false);
            model.Set("AutoCursorPositionOverride", new HostObject { ["HasLock"] = false });
            // The positions the auto cursor snaps to, each the number of a host position.
            var positions = new HostCollection();
            foreach (int position in new[] { 0, 1, 2 })
            {
                positions.Add(new EditableValue(position));
            }
            model.Set("AutoCursorPositions", positions);
            model.Set("QuickMaskPanel", new QuickMaskPanelModel(model));

            foreach (string function in new[] { "StandardSelection", "SolidSelection", "SolidEdgeSelection", "SolidFaceSelection", "SolidBodySelection", "SolidBackSelection", "DisplayTemporaryCenterPoint", "AutoCursorFastPoint", "AutoCursorConfiguration" })
            {
                model.Define(function, _ => { });
            }
            model.Define("InvertSelection", _ => model.Select(model.Entities(model.Get<HostObject>("QuickMaskPanel").Get<string>("Mask")).Except(model.Selection)));
            model.Define("SelectLast", _ => model.Select(model.Get<int[]>("LastSelection")));
            model.Define("EndSelection", _ => model.Set("LastSelection", model.Selection));
            model.Define("ClearSelection", _ => model.Select(new int[0]));
            return model;
        }

        /// <summary>
        /// The entities under a mask (all of them for none).
        /// </summary>
        public IEnumerable<int> Entities(string mask) =>
            m_Entities.Where(entity => mask == null || entity.Value.Contains(mask)).Select(entity => entity.Key);

        public void Select(IEnumerable<int> entities) => Set("Selection", entities.Distinct().OrderBy(id => id).ToArray());
    }

    /// <summary>
    /// The quick-mask panel: selects every entity under a mask, or masks the selection so that only
    /// one kind stays selectable.
    /// </summary>
    public class QuickMaskPanelModel : HostObject
    {
        public QuickMaskPanelModel(GraphicsOverlayManagerModel manager)
        {
            Set("Mask", null);
            Define("SelectAll", mask => manager.Select(manager.Selection.Concat(manager.Entities((string)mask))));
            Define("SelectOnly", mask =>
            {
                Set("Mask", mask);
                manager.Select(manager.Selection.Intersect(manager.Entities((string)mask)));
            });
            Define("ClearSelection", _ => manager.Select(new int[0]));
            Define("ClearAllMasking", _ => Set("Mask", null));
        }
    }
}
