using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Module1 of MCCore, as the host reaches it.
    /// </summary>
    public class Module1Tests
    {
        [Fact]
        public void ResolverLoadsTheNamedAssemblyBesideItAndNothingElse()
        {
            string beside = Path.Combine(Path.GetDirectoryName(typeof(MCCore.Controllers.GraphicsOverlayController).Assembly.Location), "Cnc.dll");
            Assembly resolved = Module1.ResolveLocalAssembly(null, new ResolveEventArgs("Cnc, Version=9.9.9.9, Culture=neutral, PublicKeyToken=null"));
            Assert.Equal(beside, resolved.Location);

            Assert.Null(Module1.ResolveLocalAssembly(null, new ResolveEventArgs("Nowhere.Missing, Version=1.0.0.0")));
        }
    }
}
