/*
 * Tests how DeviceEventProcessor picks and runs rules. Each test installs a rule list, sets the
 * g-vector, stylus and foreground window with Device.Poll, and reads back the calls the device
 * logged, such as key presses, LED writes and screen rotations. Most rules here press a key named
 * by their key code, so the log shows which rules fired and in what order. Each test ends with
 * loadEvents to bring back the shipped rules.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using Microsoft.WindowsCE.Forms;
using Xunit;

namespace Gyrator2.Tests
{
    public class DeviceEventProcessorTests
    {
        // Key option (0x80) with the key code that names the rule in the log.
        static DeviceEventProcessor.DeviceEvent KeyRule(int activation, string application, int detection, int key)
        {
            return new DeviceEventProcessor.DeviceEvent(activation, "R" + key, application, detection, 0x80, "", key);
        }

        /// <summary>
        /// Installs the rules, turns learning off, and empties the log and event subscribers so
        /// only the calls that follow are seen.
        /// </summary>
        static void Rules(params DeviceEventProcessor.DeviceEvent[] rules)
        {
            DeviceEventProcessor.EventsList = new ArrayList(rules);
            DeviceEventProcessor.learning = false;
            Device.Reset();
        }

        /// <summary>
        /// Keeps key-down lines, those ending in flags 0x0, and returns their key codes in log
        /// order, e.g. "1 3 5".
        /// </summary>
        static string Keys()
        {
            string keys = "";
            foreach (string line in Device.Log().Split('\n'))
                if (line.StartsWith("keybd_event") && line.EndsWith("0x0"))
                    keys += line.Split(' ')[1] + " ";
            return keys.Trim();
        }

        [Fact]
        public void ShippedRuleRotatesTheScreenOnAnOrientationChange()
        {
            DeviceEventProcessor.loadEvents();
            // A first poll in portrait, before Reset, so the landscape poll inside the block is a
            // change.
            Device.Poll("0 9.8 0");
            Device.Reset();
            using (InfoScreen screen = new InfoScreen())
            {
                // An x of 9.8 passes xThreshold and gives Landscape, which the shipped rule turns
                // into a 90-degree rotation.
                Device.Poll("9.8 0 0");
                Assert.Equal(ScreenOrientation.Angle90, SystemSettings.ScreenOrientation);
                Assert.Contains("ScreenOrientation Angle90", Device.Log());
                Device.Poll("0 9.8 0");
                Assert.Equal(ScreenOrientation.Angle0, SystemSettings.ScreenOrientation);
            }
            Device.Reset();
        }

        [Fact]
        public void StylusRulesRunOnAStylusChangeUnlessLearning()
        {
            Device.Poll("0 9.8 0", "in");
            // Activation 2 runs on stylus changes; detection 63|0x800 means any orientation with
            // the stylus out; option 0x4 vibrates, logged as the LED switched on and then off.
            Rules(new DeviceEventProcessor.DeviceEvent(2, "Buzz", "*", 63 | 0x800, 0x4, "", 0));
            using (InfoScreen screen = new InfoScreen())
            {
                Device.Poll("0 9.8 0", "out");
                Assert.Equal("NLedSetDevice 2 1 1\nNLedSetDevice 2 1 0\n", Device.Log());
                Device.Poll("0 9.8 0", "in");
                // While learning, the same stylus-out change runs nothing, so the log keeps only
                // the first pair.
                DeviceEventProcessor.learning = true;
                Device.Poll("0 9.8 0", "out");
                DeviceEventProcessor.learning = false;
                Assert.Equal("NLedSetDevice 2 1 1\nNLedSetDevice 2 1 0\n", Device.Log());
            }
            Device.Reset();
            DeviceEventProcessor.loadEvents();
        }

        [Fact]
        public void EachOptionBitReachesTheDevice()
        {
            Device.Poll("0 9.8 0", "in");
            // Option 0xFE sets every option bit except 0x1, and the log shows a fixed order:
            // sound, vibration, key 65, key 133, lock, then two power state calls.
            Rules(new DeviceEventProcessor.DeviceEvent(1, "All", "*", 63, 0xFE, "ding.wav", 65));
            DeviceEventProcessor.ProcessOrientationEvents();
            Assert.Equal("PlaySound ding.wav 0x20001\n" +
                         "NLedSetDevice 2 1 1\nNLedSetDevice 2 1 0\n" +
                         "keybd_event 65 0 0x0\nkeybd_event 65 0 0x2\n" +
                         "keybd_event 133 0 0x0\nkeybd_event 133 0 0x2\n" +
                         "SHDeviceLockAndPrompt\n" +
                         "SetSystemPowerState null 0x100000 0x1000\n" +
                         "SetSystemPowerState null 0x200000 0x1000\n", Device.Log());
            System.Diagnostics.Stopwatch held = System.Diagnostics.Stopwatch.StartNew();
            Vibrate.VibrateForInterval(500);
            Assert.True(held.ElapsedMilliseconds >= 450);
            DeviceEventProcessor.loadEvents();
        }

        [Fact]
        public void OrientationBitsPickTheRule()
        {
            Rules(KeyRule(1, "*", 0x1, 1), KeyRule(1, "*", 0x2, 2), KeyRule(1, "*", 0x4, 4),
                  KeyRule(1, "*", 0x8, 8), KeyRule(1, "*", 0x10, 16), KeyRule(1, "*", 0x20, 32));
            // Portrait, Landscape, Reverse_Portrait, Reverse_Landscape, Face_Down and Face_Up in
            // turn, so detection bits 1 to 32 map to them in that order.
            string[] vectors = { "0 9.8 0", "9.8 0 0", "0 -9.8 0", "-9.8 0 0", "0 0 -9.8", "0 0 9.8" };
            string fired = "";
            foreach (string vector in vectors)
            {
                Device.Poll(vector);
                Device.Reset();
                DeviceEventProcessor.ProcessOrientationEvents();
                fired += Keys() + ";";
            }
            Assert.Equal("1;2;4;8;16;32;", fired);

            // 63 is any orientation, even before the sensor has passed a threshold.
            FieldInfo orientation = typeof(SensorInfo).GetField("orientation", BindingFlags.NonPublic | BindingFlags.Static);
            object saved = orientation.GetValue(null);
            orientation.SetValue(null, SensorInfo.Orientations.Indeterminate);
            // 31 lacks the face-up bit, so it is not treated as any orientation and does not fire.
            Rules(KeyRule(1, "*", 63, 63), KeyRule(1, "*", 31, 31));
            DeviceEventProcessor.ProcessOrientationEvents();
            orientation.SetValue(null, saved);
            Assert.Equal("63", Keys());
            DeviceEventProcessor.loadEvents();
        }

        [Fact]
        public void StylusBitsAndActivationBitsFilterRules()
        {
            Device.Poll("0 9.8 0", "in");
            // Detection 0x400 requires the stylus in and 0x800 requires it out. Activation bit 1
            // admits a rule to orientation processing and bit 2 to stylus processing, so
            // activation 0 runs in neither.
            Rules(KeyRule(1, "*", 63 | 0x400, 1), KeyRule(1, "*", 63 | 0x800, 2), KeyRule(1, "*", 63, 3),
                  KeyRule(2, "*", 63, 4), KeyRule(3, "*", 63, 5), KeyRule(0, "*", 63, 6));
            DeviceEventProcessor.ProcessOrientationEvents();
            // Stylus in: rules 1 (in), 3 (no stylus bit) and 5 (both activations) run; 2, 4 and 6
            // do not.
            Assert.Equal("1 3 5", Keys());
            Device.Poll("0 9.8 0", "out");
            Device.Reset();
            DeviceEventProcessor.ProcessOrientationEvents();
            Assert.Equal("2 3 5", Keys());
            Device.Reset();
            DeviceEventProcessor.ProcessStylusEvents();
            // Stylus processing runs only 4 and 5, the rules with activation bit 2.
            Assert.Equal("4 5", Keys());
            DeviceEventProcessor.loadEvents();
        }

        [Fact]
        public void AnyWindowRulesBeforeTheMatchingApplicationRunAndItEndsTheScan()
        {
            Device.Poll("0 9.8 0", "in", "Notes", "Note 1");
            Rules(KeyRule(1, "*", 63, 1), KeyRule(1, "Mail", 63, 2), KeyRule(1, "Notes", 63, 3),
                  KeyRule(1, "*", 63, 4), KeyRule(1, "Note 1", 63, 5));
            DeviceEventProcessor.ProcessOrientationEvents();
            // The any-window rule before the match runs, Mail is skipped, and Notes matches the
            // class and stops the scan, so rules 4 and 5 never run.
            Assert.Equal("1 3", Keys());
            DeviceEventProcessor.loadEvents();
        }

        [Fact]
        public void SavedRulesLoadBackAMissingFileLoadsNoneAndAShortLineThrows()
        {
            Device.Restoring(DeviceEventProcessor.path, delegate
            {
                // The first rule gives every field a non-default value, so the round trip through
                // saveEvents and loadEvents checks each one.
                Rules(new DeviceEventProcessor.DeviceEvent(3, "Both", "<*>Mail", 0x402, 0x83, "a.wav", 13),
                      KeyRule(1, "*", 63, 9));
                DeviceEventProcessor.saveEvents();
                DeviceEventProcessor.loadEvents();
                DeviceEventProcessor.DeviceEvent first = (DeviceEventProcessor.DeviceEvent)DeviceEventProcessor.EventsList[0];
                Assert.Equal(2, DeviceEventProcessor.EventsList.Count);
                Assert.Equal(new object[] { 3, "Both", "<*>Mail", 0x402, 0x83, "a.wav", 13 },
                             new object[] { first.Activation, first.EventName, first.Application, first.DetectionMask, first.OptionMask, first.SoundFile, first.Key });

                File.Delete(DeviceEventProcessor.path);
                DeviceEventProcessor.loadEvents();
                Assert.Empty(DeviceEventProcessor.EventsList);

                // A line with five fields instead of seven throws rather than loading a partial
                // rule.
                File.WriteAllText(DeviceEventProcessor.path, "Short,*,1,15,1\n");
                Assert.Throws<IndexOutOfRangeException>(() => DeviceEventProcessor.loadEvents());
            });
            DeviceEventProcessor.loadEvents();
        }
    }
}
