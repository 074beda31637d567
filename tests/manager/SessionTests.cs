using System;
using Xunit;

namespace tests.manager
{
    [Collection("manager")]
    public class SessionTests
    {
        private readonly ManagerFixture m;

        public SessionTests(ManagerFixture m) { this.m = m; }

        [Fact]
        public void AboutNamesTheManager()
        {
            vimPXE.pxeAboutInfo a = m.NewProxy().About();
            Assert.Equal("EvteTo PXE Manager", a.name);
            Assert.Equal(1, a.version.Major);
        }

        [Fact]
        public void vSphereUserLogsOnAndOff()
        {
            vimPXE.vimpxe p = m.LoggedOn();
            Assert.NotNull(p.getSettings());
            p.logoff();
        }
    }
}
