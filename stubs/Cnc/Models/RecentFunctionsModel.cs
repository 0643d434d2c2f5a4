// Stands in for the CAD host: its function table and the recent-functions manager (IRecentFunctionsManager).
// Running a function runs it on the host (its run count goes up) and puts it first among the
// recent functions; the program runs one again through RunRecentFunction.
using System;
using System.Collections.Generic;

namespace CncHost
{
    /// <summary>
    /// One function of the host's function table (Cnc.IFunctionTableCommand).
    /// </summary>
    public class FunctionTableCommandModel : HostObject
    {
        public FunctionTableCommandModel(string name, string toolTip)
        {
            Set("Name", name);
            Set("ToolTip", toolTip);
            Set("Icon", "pack://application:,,,/Icons/Gear_32.png");
            Set("RunCount", 0);
        }

        public string Name => Get<string>("Name");

        public int RunCount => Get<int>("RunCount");
    }

    public unsafe class RecentFunctionsManagerModel : HostObject
    {
        public const int MaxRecentFunctions = 8;

        readonly List<FunctionTableCommandModel> m_Functions = new List<FunctionTableCommandModel>();

        RecentFunctionsManagerModel()
        {
            Set("RecentFunctions", new HostCollection());
            Set("FontColor", new EditableValue("#FF1F3F6F"));
            // The program hands the chosen function's native pointer.
            Define("RunRecentFunction", argument => Run(From<FunctionTableCommandModel>((void*)(IntPtr)argument)));
        }

        public static RecentFunctionsManagerModel Create()
        {
            RecentFunctionsManagerModel model = new RecentFunctionsManagerModel();
            model.m_Functions.Add(new FunctionTableCommandModel("Line Endpoints", "Creates a line between two points."));
            model.m_Functions.Add(new FunctionTableCommandModel("Circle Center Point", "Creates a circle from its center and radius."));
            model.m_Functions.Add(new FunctionTableCommandModel("Rectangle", "Creates a rectangle from two corners."));
            model.m_Functions.Add(new FunctionTableCommandModel("Fillet Entities", "Rounds the corner between two entities."));
            model.m_Functions.Add(new FunctionTableCommandModel("Chamfer Entities", "Bevels the corner between two entities."));
            model.Run(model.m_Functions[2]);
            model.Run(model.m_Functions[0]);
            return model;
        }

        /// <summary>
        /// The host's function table.
        /// </summary>
        public IReadOnlyList<FunctionTableCommandModel> Functions => m_Functions;

        public HostCollection RecentFunctions => Get<HostCollection>("RecentFunctions");

        /// <summary>
        /// Runs a function on the host; it becomes the most recent one.
        /// </summary>
        public void Run(FunctionTableCommandModel function)
        {
            function.Set("RunCount", function.RunCount + 1);
            HostCollection recent = RecentFunctions;
            recent.Remove(function);
            recent.Insert(0, function);
            while (recent.Items.Count > MaxRecentFunctions)
            {
                recent.Remove(recent.Items[recent.Items.Count - 1]);
            }
        }
    }
}
