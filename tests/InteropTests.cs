/*
 * Checks the reference counting of the handles that wrap a host model pointer. Each test makes a
 * bare HostObject, takes its IPlanesManager pointer and reads its count with
 * HostObject.References. A handle or observer is expected to hold one reference while alive and
 * none after reset or Dispose, and a second Dispose must leave the count unchanged. The observer
 * is also expected to pass property-change names to its callback, but only until it is disposed.
 */
using System.Collections.Generic;
using Cnc.PlanesManager.Observable;
using CncHost;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The handles over the host's models, as the view-model bases hold them.
    /// </summary>
    public unsafe class InteropTests
    {
        [Fact]
        public void ModelHandleHoldsOneReferenceUntilResetOrDisposed()
        {
            var model = new HostObject();
            IPlanesManager* planes = model.As<IPlanesManager>();
            var handle = new NativePlanesManagerHandle(planes);
            Assert.True(handle.op_MemberSelection() == planes);
            Assert.Equal(1, HostObject.References(planes));
            // reset releases the held reference and empties the handle, so the later
            // handle.Dispose has nothing left to release.
            handle.reset();
            Assert.True(handle.GetPlanesManager() == null);
            Assert.Equal(0, HostObject.References(planes));

            var held = new NativePlanesManagerHandle(planes);
            held.Dispose();
            // The count is expected to stay at zero after the second Dispose, so a repeated
            // Dispose releases nothing more.
            held.Dispose();
            handle.Dispose();
            Assert.Equal(0, HostObject.References(planes));
        }

        [Fact]
        public void ObserverHandleForwardsTheModelsNoticesUntilDisposed()
        {
            var model = new HostObject();
            var names = new List<string>();
            var observer = new NativePlanesManagerObserver(model.As<IPlanesManager>(), names.Add);
            model.Set("ActivePlane", "Top");
            Assert.Equal(new[] { "ActivePlane" }, names);
            Assert.Equal(1, HostObject.References(model.Pointer));

            observer.Dispose();
            observer.Dispose();
            model.Set("ActivePlane", "Front");
            Assert.Single(names);
            Assert.Equal(0, HostObject.References(model.Pointer));
        }
    }
}
