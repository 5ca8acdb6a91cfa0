/*
 * Checks that Applications loads its known applications from Applications.ini, and that
 * isProgramActive matches a pattern against both the foreground class and the title that
 * Device.Set writes: "<*>x<*>" contains, "<*>x" ends with, "x<*>" starts with, and a plain string
 * must equal one of them.
 */
using Xunit;

namespace Gyrator2.Tests
{
    public class ApplicationsTests
    {
        [Fact]
        public void KnownApplicationsComeFromApplicationsIni()
        {
            Applications.loadRules();
            Applications.Application first = (Applications.Application)Applications.ApplicationList[0];
            Assert.Equal(4, Applications.ApplicationList.Count);
            Assert.Equal("Today", first.Title);
            // The first entry's detail is made the foreground class, so its own pattern must
            // match.
            Device.Set("0 9.8 0", "in", first.Detail, "Today Screen");
            Assert.True(Applications.isProgramActive(first.Detail));
        }

        [Fact]
        public void FourFormsMatchClassOrTitle()
        {
            Device.Set("0 9.8 0", "in", "DesktopExplorerWindow", "Today Screen");
            // contains
            Assert.True(Applications.isProgramActive("<*>Explorer<*>"));
            Assert.True(Applications.isProgramActive("<*>day Scr<*>"));
            Assert.False(Applications.isProgramActive("<*>Pictures<*>"));
            // suffix
            Assert.True(Applications.isProgramActive("<*>Window"));
            Assert.True(Applications.isProgramActive("<*>Screen"));
            Assert.False(Applications.isProgramActive("<*>Desktop"));
            // prefix
            Assert.True(Applications.isProgramActive("Desktop<*>"));
            Assert.True(Applications.isProgramActive("Today<*>"));
            Assert.False(Applications.isProgramActive("Window<*>"));
            // exact
            Assert.True(Applications.isProgramActive("DesktopExplorerWindow"));
            Assert.True(Applications.isProgramActive("Today Screen"));
            // "Today" only starts the title and equals neither string, so the exact form fails.
            Assert.False(Applications.isProgramActive("Today"));
        }
    }
}
