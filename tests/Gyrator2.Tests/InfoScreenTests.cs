using Xunit;

namespace Gyrator2.Tests
{
    public class InfoScreenTests
    {
        [Fact]
        public void LabelsFollowTheSensor()
        {
            Device.Poll("0 -9.8 0", "out");
            Device.Reset();
            using (InfoScreen screen = new InfoScreen())
            {
                Device.Poll("0 9.8 0", "in");
                Assert.Equal("Portrait", screen.Controls["orientation_Display"].Text);
                Assert.Equal("Stylus_In", screen.Controls["stylus_Display"].Text);
            }
        }
    }
}
