/*
 * Drives the three configuration dialogs by setting their private controls through reflection and
 * calling their private handlers as if clicked, then checks the list rows, the values the dialogs
 * hand back and the data files. Tests that change EventsList, SensorInfo or Options reload them
 * from file at the end. Tests that apply a dialog run inside Device.Restoring so the shipped file
 * is written back.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Gyrator2.Tests
{
    public class ConfigurationEventsTests
    {
        /// <summary>
        /// Replaces the live rule list before the dialog is built, so the dialog's rows show these
        /// rules; each has activation 1, any window, detection 15 and option 1.
        /// </summary>
        static Configuration_Events Open(params string[] names)
        {
            ArrayList rules = new ArrayList();
            foreach (string name in names)
                rules.Add(new DeviceEventProcessor.DeviceEvent(1, name, "*", 15, 1, "", 0));
            DeviceEventProcessor.EventsList = rules;
            Configuration_Events dialog = new Configuration_Events();
            dialog.Show();
            return dialog;
        }

        static ListView List(Configuration_Events dialog)
        {
            return Device.Field<ListView>(dialog, "eventsList");
        }

        static void Select(Configuration_Events dialog, int index)
        {
            foreach (ListViewItem item in List(dialog).Items)
                item.Selected = (item.Index == index);
        }

        /// <summary>
        /// Joins one column's text for all rows, each followed by a semicolon, e.g. "A;B;".
        /// </summary>
        static string Rows(Configuration_Events dialog, int column)
        {
            string rows = "";
            foreach (ListViewItem item in List(dialog).Items)
                rows += item.SubItems[column].Text + ";";
            return rows;
        }

        [Fact]
        public void ApplyWritesEventsIniAndMakesItTheLiveList()
        {
            Device.Restoring(DeviceEventProcessor.path, delegate
            {
                using (Configuration_Events dialog = Open("A", "B"))
                {
                    // With row 1 selected, the new rule is inserted before it, at index 1.
                    Select(dialog, 1);
                    Device.Click(dialog, "addEvent_MenuItem_Click");
                    Device.Click(dialog, "applyButton_Click");
                }
                // Each line holds name, application, activation, detection mask, option mask,
                // sound file and key, in that order; a new rule has an empty application and zero
                // masks.
                Assert.Equal(new string[] { "A,*,1,15,1,,0", "New Rule,,0,0,0,,0", "B,*,1,15,1,,0" }, File.ReadAllLines(DeviceEventProcessor.path));
                // Apply also replaces the live EventsList, not only the file.
                Assert.Equal("New Rule", ((DeviceEventProcessor.DeviceEvent)DeviceEventProcessor.EventsList[1]).EventName);
            });
            DeviceEventProcessor.loadEvents();
        }

        [Fact]
        public void AddRemovePromoteAndDemoteMoveTheRows()
        {
            using (Configuration_Events dialog = Open("A", "B", "C"))
            {
                // With nothing selected, a new rule is appended at the end.
                Select(dialog, -1);
                Device.Click(dialog, "addEvent_MenuItem_Click");
                Assert.Equal("A;B;C;New Rule;", Rows(dialog, 0));
                Select(dialog, 2);
                Device.Click(dialog, "removeEvent_MenuItem_Click");
                Assert.Equal("A;B;New Rule;", Rows(dialog, 0));
                Select(dialog, 1);
                // Promote moves the selected row up one place: A at index 1 goes to 0.
                Device.Click(dialog, "promote_MenuItem_Click");
                Assert.Equal("B;A;New Rule;", Rows(dialog, 0));
                Select(dialog, 1);
                // Demote moves it down one place: A, now at index 1, goes to 2.
                Device.Click(dialog, "demote_MenuItem_Click");
                Assert.Equal("B;New Rule;A;", Rows(dialog, 0));
            }
            DeviceEventProcessor.loadEvents();
        }

        [Fact]
        public void ActivationTogglesSetTheBits()
        {
            using (Configuration_Events dialog = Open("A"))
            {
                Select(dialog, 0);
                // The popup handler is called first, as the menu would open before one of its
                // items is clicked.
                Device.Click(dialog, "contextMenu_Popup");
                Device.Click(dialog, "activationStylus_Click");
                // Column 2 is activation: the stylus toggle sets bit 2, taking 1 to 3, and the
                // orientation toggle clears bit 1, taking 3 to 2.
                Assert.Equal("3;", Rows(dialog, 2));
                Device.Click(dialog, "activationOrientation_Click");
                Assert.Equal("2;", Rows(dialog, 2));
            }
            DeviceEventProcessor.loadEvents();
        }

        [Fact]
        public void CancelDropsTheEdits()
        {
            // The file text is kept to show that cancelling writes nothing.
            string file = File.ReadAllText(DeviceEventProcessor.path);
            using (Configuration_Events dialog = Open("A"))
            {
                Select(dialog, 0);
                Device.Click(dialog, "removeEvent_MenuItem_Click");
                Device.Click(dialog, "cancelButton_Click");
                Assert.Equal(DialogResult.Cancel, dialog.DialogResult);
            }
            // The live list still holds its one rule, so the removal stayed inside the dialog.
            Assert.Single(DeviceEventProcessor.EventsList);
            Assert.Equal(file, File.ReadAllText(DeviceEventProcessor.path));
            DeviceEventProcessor.loadEvents();
        }

        [Fact]
        public void EditEventHandsTheMasksBackToTheRow()
        {
            using (Configuration_Events dialog = Open("A"))
            {
                Select(dialog, 0);
                EventHandler apply = null;
                // Editing opens Configuration_Events_Modify modally, which blocks the click below.
                // This Idle handler runs inside that modal loop, finds the modal form, removes
                // itself so it acts only once, then fills the form and applies it.
                apply = delegate
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        Configuration_Events_Modify modify = form as Configuration_Events_Modify;
                        if (modify == null || !modify.Modal)
                            continue;
                        Application.Idle -= apply;
                        // The row below comes back as "Tilt up", with the comma dropped, since
                        // rules are stored as comma-separated fields.
                        modify.option_EventName.Text = "Tilt, up";
                        modify.orientation_FaceUp.Checked = true;
                        modify.option_Vibrate.Checked = true;
                        Device.Click(modify, "applyButton_Click");
                        return;
                    }
                };
                Application.Idle += apply;
                Device.Click(dialog, "editEvent_MenuItem_Click");
                Assert.Equal("Tilt up;", Rows(dialog, 0));
                // Detection 15 plus the face-up bit 32 gives 47; option 1 plus the vibrate bit 4
                // gives 5.
                Assert.Equal("47;", Rows(dialog, 3));
                Assert.Equal("5;", Rows(dialog, 4));
            }
            DeviceEventProcessor.loadEvents();
        }
    }

    public class ConfigurationEventsModifyTests
    {
        static Configuration_Events_Modify Open()
        {
            // Name "Rule", empty application, zero detection and option masks, no sound file and
            // key 0.
            Configuration_Events_Modify modify = new Configuration_Events_Modify("Rule", "", 0, 0, "", 0);
            modify.Show();
            return modify;
        }

        static void Tab(Configuration_Events_Modify modify, int index)
        {
            // Tab 1 holds the application choices and tab 4 the actions, as used below.
            Device.Field<TabControl>(modify, "actionConfiguration").SelectedIndex = index;
        }

        static void Activate(Configuration_Events_Modify modify, int row)
        {
            Tab(modify, 1);
            ListView list = Device.Field<ListView>(modify, "ApplicationChoiceList");
            foreach (ListViewItem item in list.Items)
                item.Selected = (item.Index == row);
            Device.Click(modify, "ApplicationChoiceList_ItemActivate");
        }

        [Fact]
        public void EachMaskBitComesBackUnchanged()
        {
            // Each single bit of the detection mask (six orientations, plus 1024 and 2048 for
            // stylus in and out) and of the option mask goes into the constructor and must be read
            // back unchanged.
            foreach (int bit in new int[] { 1, 2, 4, 8, 16, 32, 1024, 2048 })
                using (Configuration_Events_Modify modify = new Configuration_Events_Modify("Rule", "*", bit, 0, "", 0))
                    Assert.Equal(bit, modify.getOrientationMask());
            foreach (int bit in new int[] { 1, 2, 4, 8, 16, 32, 64, 128 })
                using (Configuration_Events_Modify modify = new Configuration_Events_Modify("Rule", "*", 0, bit, "", 0))
                    Assert.Equal(bit, modify.getEventMask());
        }

        [Fact]
        public void AnyWindowGivesStarAndAKnownApplicationGivesItsDetail()
        {
            using (Configuration_Events_Modify modify = Open())
            {
                // Row 2 yields "*", any window; row 3 yields the known application whose detail is
                // DesktopExplorerWindow.
                Activate(modify, 2);
                Assert.Equal("*", modify.option_Application.Text);
                Activate(modify, 3);
                Assert.Equal("DesktopExplorerWindow", modify.option_Application.Text);
            }
        }

        [Fact]
        public void LearningTakesTheForegroundClassOrTitleOnAStylusInsert()
        {
            // The stylus is taken out and Reset drops earlier subscribers, so only this dialog
            // reacts to the stylus insert below.
            Device.Poll("0 9.8 0", "out");
            Device.Reset();
            using (Configuration_Events_Modify modify = Open())
            {
                // Row 0 starts learning the window class; row 1 starts learning the title.
                Activate(modify, 0);
                Assert.True(DeviceEventProcessor.learning);
                // Inserting the stylus while learning copies the foreground class into the box and
                // ends learning.
                Device.Poll("0 9.8 0", "in", "LearnedClass", "Learned Title");
                Assert.Equal("LearnedClass", modify.option_Application.Text);
                Assert.False(DeviceEventProcessor.learning);
                Device.Poll("0 9.8 0", "out");
                Activate(modify, 1);
                Device.Poll("0 9.8 0", "in", "LearnedClass", "Learned Title");
                Assert.Equal("Learned Title", modify.option_Application.Text);
                Assert.False(DeviceEventProcessor.learning);
            }
            Device.Reset();
        }

        [Fact]
        public void KeyListSetsTheCodeAndTheSoundCheckEnablesTheSoundControls()
        {
            using (Configuration_Events_Modify modify = Open())
            {
                Tab(modify, 4);
                modify.option_Key.CheckState = CheckState.Checked;
                Assert.True(modify.keySelection.Enabled);
                // Items read name,code; picking "F22,133" writes the code 133, the F22 value 0x85,
                // into the code box.
                modify.keySelection.SelectedIndex = modify.keySelection.Items.IndexOf("F22,133");
                Assert.Equal("133", modify.option_KeyCode.Text);
                modify.option_Sound.CheckState = CheckState.Checked;
                Assert.True(modify.option_SoundFile.Enabled);
                Assert.True(Device.Field<Button>(modify, "soundTest_Button").Enabled);
            }
        }
    }

    public class ConfigurationGeneralTests
    {
        [Fact]
        public void ApplySavesTheSensorSettingsAndOptions()
        {
            // Both data files are written back afterwards, and the statics are reloaded from them
            // below.
            Device.Restoring(SensorInfo.path, delegate
            {
                Device.Restoring(Options.path, delegate
                {
                    using (Configuration_General general = new Configuration_General())
                    {
                        // The boxes count tenths, so 65 is saved as 6.5.
                        Device.Field<NumericUpDown>(general, "xThreshold").Value = 65;
                        Device.Field<NumericUpDown>(general, "pollingInterval").Value = 1000;
                        Device.Field<CheckBox>(general, "hideOnLoad").Checked = true;
                        Device.Click(general, "applyButton_Click");
                    }
                    Assert.Contains("xThreshold,6.5", File.ReadAllLines(SensorInfo.path));
                    Assert.Contains("PollingInterval,1000", File.ReadAllLines(SensorInfo.path));
                    Assert.Equal("hideOnLoad,1", File.ReadAllText(Options.path).Trim());
                });
            });
            // Reload the restored files so later tests see the shipped values.
            SensorInfo.loadSettings();
            Options.loadConfiguration();
        }

        [Fact]
        public void BoxesShowTenthsAndDefaultsResetThem()
        {
            // Set in code rather than from file, to show that the boxes read the live fields.
            SensorInfo.xThreshold = 6.5f;
            SensorInfo.Sensitivity = 0.5f;
            using (Configuration_General general = new Configuration_General())
            {
                Assert.Equal(65, Device.Field<NumericUpDown>(general, "xThreshold").Value);
                Assert.Equal(5, Device.Field<NumericUpDown>(general, "movementSensitivity").Value);
                Device.Field<NumericUpDown>(general, "pollingInterval").Value = 1000;
                Device.Click(general, "resetButton_Click");
                string boxes = "";
                foreach (string box in new string[] { "xThreshold", "yThreshold", "zThreshold", "movementSensitivity", "pollingInterval" })
                    boxes += Device.Field<NumericUpDown>(general, box).Value + ";";
                // Reset puts back the defaults in tenths (7.0, 6.0, 9.0 and 0.2) and 500 ms,
                // replacing the 1000 typed above.
                Assert.Equal("70;60;90;2;500;", boxes);
            }
            SensorInfo.loadSettings();
        }

        [Fact]
        public void CancelSavesNothing()
        {
            string sensor = File.ReadAllText(SensorInfo.path);
            string options = File.ReadAllText(Options.path);
            using (Configuration_General general = new Configuration_General())
            {
                Device.Field<NumericUpDown>(general, "xThreshold").Value = 65;
                Device.Field<CheckBox>(general, "hideOnLoad").Checked = true;
                Device.Click(general, "cancelButton_Click");
            }
            // Cancel applies nothing, so the live fields keep their loaded values and both files
            // keep their text.
            Assert.Equal(7.0f, SensorInfo.xThreshold);
            Assert.False(Options.hideOnLoad);
            Assert.Equal(sensor, File.ReadAllText(SensorInfo.path));
            Assert.Equal(options, File.ReadAllText(Options.path));
        }
    }
}
