/*
 * Tests assemble a sort popup model out of HostObject and EditableValue instances, pass it to
 * SortPopupViewModel as ISortPopup, and check three things. Changes must flow both ways between a
 * model value and its view model. The direction command must turn enum names into the model's
 * integers. Dispose must tear each property down once and release every model reference. xUnit
 * builds a new class instance for each test, so every test starts from fresh models made in the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using BridaNix.ViewModels.LevelsManager;
using CncHost;
using Xunit;
using ISortPopup = Cnc.LevelsManager.Observable.ISortPopup;

namespace Tests
{
    /// <summary>
    /// A view model's life over its native model, through the Levels Manager's sort popup as the
    /// host stand-in will hand it its model: the options are the model's editable values.
    /// </summary>
    public unsafe class ViewModelFoundationTests
    {
        /// <summary>
        /// The popup model that the view model reads its option values from by name.
        /// </summary>
        readonly HostObject m_Popup = new HostObject();
        readonly EditableValue m_SortByName = new EditableValue(false);
        readonly EditableValue m_Direction = new EditableValue(0);

        public ViewModelFoundationTests()
        {
            // The standard values 0 and 1 show up in the view model as Ascending and Descending,
            // as the second test asserts.
            m_Direction.Get<HostCollection>("StandardValues").Add(Item(0));
            m_Direction.Get<HostCollection>("StandardValues").Add(Item(1));
            m_Popup.Set("SortByName", m_SortByName);
            // The view model reads every sort option, so each one is set; these three get their
            // own false values that no test touches again.
            foreach (string name in new[] { "SortByLevelNumber", "SortByEntityCount", "SortByVisibility" }) m_Popup.Set(name, new EditableValue(false));
            m_Popup.Set("ActiveSortDirection", m_Direction);
        }

        /// <summary>
        /// Wraps a value under "Value", the shape of each entry in StandardValues and RecentValues.
        /// </summary>
        static HostObject Item(object value)
        {
            var item = new HostObject();
            item.Set("Value", value);
            return item;
        }

        /// <summary>
        /// Each call builds a new view model over the same popup, and the tests dispose it so the
        /// model reference counts can fall back to zero.
        /// </summary>
        SortPopupViewModel NewViewModel() => new SortPopupViewModel(m_Popup.As<ISortPopup>());

        [Fact]
        public void EditableValueFollowsTheModelAndWritesThrough()
        {
            var viewModel = NewViewModel();
            var names = new List<string>();
            viewModel.SortByName.PropertyChanged += (sender, e) => names.Add(e.PropertyName);

            // A model write raises exactly one "Value" notice on the option's view model and
            // nothing else.
            m_SortByName.Value = true;
            Assert.Equal(new[] { "Value" }, names);
            Assert.True(viewModel.SortByName.Value);

            // The write goes through to the native model, which then reads false.
            viewModel.SortByName.Value = false;
            Assert.Equal(false, m_SortByName.Value);
            viewModel.Dispose();
        }

        [Fact]
        public void AssignValueCommandRunsItsHandlerOnTheModel()
        {
            var viewModel = NewViewModel();
            var direction = viewModel.ActiveSortDirection;
            Assert.Equal(new[] { SortPopupViewModel.SortDirection.Ascending, SortPopupViewModel.SortDirection.Descending }, direction.StandardValues);
            // A recent entry added after the view model was built is still seen through
            // RecentValues, so that list follows the model.
            m_Direction.Get<HostCollection>("RecentValues").Add(Item(1));
            Assert.Equal(new[] { SortPopupViewModel.SortDirection.Descending }, direction.RecentValues);

            // The parameter is an enum name; "Descending" stores the model integer 1.
            direction.AssignValueCommand.Execute("Descending");
            Assert.Equal(1, m_Direction.Value);
            Assert.Equal(SortPopupViewModel.SortDirection.Descending, direction.Value);
            Assert.Throws<ArgumentException>(() => direction.AssignValueCommand.Execute("Sideways"));
            viewModel.Dispose();
        }

        [Fact]
        public void DisposeRunsEachDestroyerOnceAndReleasesTheModels()
        {
            var viewModel = NewViewModel();
            var notices = new List<string>();
            viewModel.PropertyChanged += (sender, e) =>
            {
                // Reflection reads each property as its notice arrives, so "=null" shows it was
                // cleared before the notice was raised.
                object value = typeof(SortPopupViewModel).GetProperty(e.PropertyName).GetValue(viewModel);
                notices.Add(e.PropertyName + "=" + (value ?? "null"));
            };
            var assigned = new List<string>();
            viewModel.ActiveSortDirection.PropertyChanged += (sender, e) => assigned.Add(e.PropertyName);

            viewModel.Dispose();
            // A second Dispose must raise nothing more, since the assertions expect the same seven
            // notices.
            viewModel.Dispose();
            Assert.Equal(new[] { "SortByName=null", "SortByLevelNumber=null", "SortByEntityCount=null", "SortByVisibility=null", "ActiveSortDirectionCommand=null", "ActiveSortDirection=null", "SortResetCommand=null" }, notices);
            // The direction view model raises AssignValueCommand once as its command is torn down.
            Assert.Equal(new[] { "AssignValueCommand" }, assigned);
            foreach (HostObject model in new[] { m_Popup, m_SortByName, m_Direction, m_Direction.Get<HostObject>("StandardValues") })
            {
                Assert.Equal(0, HostObject.References(model.Pointer));
            }
            // After disposal a model notification reaches no handler, so the count stays at seven.
            m_Popup.Notify("SortByName");
            Assert.Equal(7, notices.Count);
        }
    }
}
