/*
 * Tests feed "x y z" readings, with an optional stylus state, through Device.Poll and check what
 * SensorInfo reports. They check which orientation each reading gives and in what order the axes
 * are tested. They check that small moves from the last reading used are dropped and that the
 * events fire only when a value changes. They also check that settings written by saveSettings as
 * "name,value" lines come back through loadSettings.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace Gyrator2.Tests
{
    public class SensorInfoTests
    {
        [Fact]
        public void EachThresholdGivesItsOrientationInOrder()
        {
            Device.Reset();
            // z is tested before x, and x before y.
            Device.Poll("9.8 9.8 9.8");
            Assert.Equal(SensorInfo.Orientations.Face_Up, SensorInfo.GetOrientation);
            Device.Poll("9.8 9.8 -9.8");
            Assert.Equal(SensorInfo.Orientations.Face_Down, SensorInfo.GetOrientation);
            // With z at 0, x is tested next and gives Landscape, even though y also passes.
            Device.Poll("9.8 9.8 0");
            Assert.Equal(SensorInfo.Orientations.Landscape, SensorInfo.GetOrientation);
            Device.Poll("-9.8 9.8 0");
            Assert.Equal(SensorInfo.Orientations.Reverse_Landscape, SensorInfo.GetOrientation);
            Device.Poll("0 9.8 0");
            Assert.Equal(SensorInfo.Orientations.Portrait, SensorInfo.GetOrientation);
            Device.Poll("0 -9.8 0");
            Assert.Equal(SensorInfo.Orientations.Reverse_Portrait, SensorInfo.GetOrientation);
            // No threshold passed: the orientation stays.
            Device.Poll("3 3 3");
            Assert.Equal(SensorInfo.Orientations.Reverse_Portrait, SensorInfo.GetOrientation);
        }

        [Fact]
        public void MoveUnderSensitivityFromTheLastReadingUsedIsIgnored()
        {
            Device.Reset();
            Device.Poll("0 -9.8 0");
            // This reading replaces the last one used, but it does not give Landscape.
            Device.Poll("6.9 0 0");
            // 7.05 lies only 0.15 from 6.9, so it is dropped and the orientation stays
            // Reverse_Portrait.
            Device.Poll("7.05 0 0");
            Assert.Equal(SensorInfo.Orientations.Reverse_Portrait, SensorInfo.GetOrientation);
            // 7.15 lies 0.25 from 6.9, so it is used and turns the orientation to Landscape.
            Device.Poll("7.15 0 0");
            Assert.Equal(SensorInfo.Orientations.Landscape, SensorInfo.GetOrientation);
        }

        [Fact]
        public void EventsFireOnlyOnChange()
        {
            Device.Poll("0 -9.8 0", "out");
            Device.Reset();
            List<string> seen = new List<string>();
            SensorInfo.vectorsChanged += delegate(object sender, SensorInfo.Orientations o) { seen.Add(o.ToString()); };
            SensorInfo.stylusChanged += delegate(object sender, SensorInfo.StylusStates s) { seen.Add(s.ToString()); };
            Device.Poll("0 9.8 0", "out");
            // 9.7 is still Portrait, so no event is expected; the repeated "in" at 142 is also
            // silent.
            Device.Poll("0 9.7 0", "out");
            Device.Poll("0 9.8 0", "in");
            Device.Poll("0 9.8 0", "in");
            Device.Reset();
            Assert.Equal(new string[] { "Portrait", "Stylus_In" }, seen);
        }

        [Fact]
        public void SaveSettingsWritesSensorIniAndReloadReadsIt()
        {
            Device.Restoring(SensorInfo.path, delegate
            {
                SensorInfo.xThreshold = 6.5f;
                SensorInfo.PollingInterval = 1000;
                SensorInfo.saveSettings();
                Assert.Contains("xThreshold,6.5", File.ReadAllLines(SensorInfo.path));
                // Zeroing the fields proves that the asserted values come from the file.
                SensorInfo.xThreshold = 0;
                SensorInfo.PollingInterval = 0;
                SensorInfo.loadSettings();
                Assert.Equal(6.5f, SensorInfo.xThreshold);
                Assert.Equal(1000, SensorInfo.PollingInterval);
            });
            // Reloads the restored file for later tests.
            SensorInfo.loadSettings();
        }
    }
}
