/*
 * Checks the recent functions view model against the manager model, which starts with Line
 * Endpoints and Rectangle as its recent functions. Running a function on the model is expected to
 * move it to the front of the view model's list. The view model's command is expected to run the
 * given function on the host, and disposing the view model to release its references to the
 * function objects.
 */
using System.Linq;
using BridaNix.ViewModels;
using CncHost;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The recent functions panel over the host stand-in's recent-functions manager.
    /// </summary>
    public unsafe class RecentFunctionsTests
    {
        readonly RecentFunctionsManagerModel m_Model = RecentFunctionsManagerModel.Create();

        RecentFunctionsManagerViewModel NewViewModel() => new RecentFunctionsManagerViewModel(m_Model.As<IRecentFunctionsManager>());

        [Fact]
        public void RunningAFunctionOnTheHostPutsItFirst()
        {
            var viewModel = NewViewModel();
            Assert.Equal(new[] { "Line Endpoints", "Rectangle" }, viewModel.RecentFunctions.Select(function => function.Name));

            m_Model.Run(m_Model.Functions.Single(function => function.Name == "Fillet Entities"));
            m_Model.Run(m_Model.Functions.Single(function => function.Name == "Rectangle"));
            // Fillet Entities goes to the front when it runs; Rectangle then moves ahead of it,
            // and its old entry does not appear twice.
            Assert.Equal(new[] { "Rectangle", "Fillet Entities", "Line Endpoints" }, viewModel.RecentFunctions.Select(function => function.Name));
            viewModel.Dispose();
        }

        [Fact]
        public void RecentFunctionCommandRunsTheFunctionOnTheHost()
        {
            var viewModel = NewViewModel();
            var rectangle = m_Model.Functions.Single(function => function.Name == "Rectangle");

            // The command takes the recent item itself as its parameter, here Rectangle at index
            // 1, and is expected to move it to index 0.
            viewModel.RecentFunctionCommand.Execute(viewModel.RecentFunctions[1]);
            Assert.Equal(2, rectangle.RunCount);
            Assert.Equal("Rectangle", viewModel.RecentFunctions[0].Name);
            viewModel.Dispose();
            Assert.Equal(0, CncHost.HostObject.References(rectangle.Pointer));
        }
    }
}
