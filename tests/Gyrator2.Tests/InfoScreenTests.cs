/*
 * Tests drive InfoScreen through the Device helper: they feed sensor readings, call menu handlers
 * by name and paint the form through reflection. Then they check the label texts, the lines
 * written to Device.Log and the final SystemSettings.ScreenOrientation. Each test brackets its
 * work with Device.Reset, so one test's log cannot reach the next test's assertions.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using ScreenOrientation = Microsoft.WindowsCE.Forms.ScreenOrientation;
using Xunit;

namespace Gyrator2.Tests
{
    public class InfoScreenTests
    {
        [Fact]
        public void LabelsFollowTheSensor()
        {
            // This reading sets a starting state that differs from the one asserted below, so the
            // later reading is a change the labels have to follow.
            Device.Poll("0 -9.8 0", "out");
            Device.Reset();
            using (InfoScreen screen = new InfoScreen())
            {
                Device.Poll("0 9.8 0", "in");
                // The label text is expected to match the enum member name.
                Assert.Equal("Portrait", screen.Controls["orientation_Display"].Text);
                Assert.Equal("Stylus_In", screen.Controls["stylus_Display"].Text);
            }
        }

        [Fact]
        public void MinimiseHidesTheWindowAndExitPutsTheScreenBackToAngle0()
        {
            Device.Reset();
            // Exit ends the message loop of its thread, so the program runs on its own thread.
            Thread program = new Thread(delegate()
            {
                InfoScreen screen = new InfoScreen();
                screen.Load += delegate
                {
                    // Device.Click invokes the private handler by its method name.
                    Device.Click(screen, "minimise_MenuItem_Click");
                    // Changing the orientation between minimise and exit lets the log show exit
                    // putting it back to Angle0.
                    SystemSettings.ScreenOrientation = ScreenOrientation.Angle90;
                    Device.Click(screen, "exit_MenuItem_Click");
                };
                Application.Run(screen);
            });
            program.Start();
            // A false Join after ten seconds means exit never ended the message loop.
            Assert.True(program.Join(10000));
            Assert.StartsWith("ShowWindow ", Device.Log());
            // In the Win32 ShowWindow call, 6 is SW_MINIMIZE, and each logged call ends with "\n".
            Assert.Contains(" 6\nScreenOrientation Angle90\nScreenOrientation Angle0\n", Device.Log());
            Assert.Equal(ScreenOrientation.Angle0, SystemSettings.ScreenOrientation);
            Device.Reset();
        }

        /// <summary>
        /// Calls the protected OnPaint on a 10x10 bitmap, so paint handling runs without showing
        /// the form.
        /// </summary>
        static void Paint(Form screen)
        {
            using (Bitmap bitmap = new Bitmap(10, 10))
            using (Graphics graphics = Graphics.FromImage(bitmap))
                typeof(Control).GetMethod("OnPaint", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(screen, new object[] { new PaintEventArgs(graphics, new Rectangle(0, 0, 10, 10)) });
        }

        [Fact]
        public void HideOnLoadMinimisesOnTheFirstPaintOnly()
        {
            Device.Reset();
            using (InfoScreen screen = new InfoScreen())
                Paint(screen);
            Assert.DoesNotContain("ShowWindow", Device.Log());
            Device.Reset();
            Device.Restoring(Options.path, delegate
            {
                // Options are stored as "name,value" lines.
                File.WriteAllText(Options.path, "hideOnLoad,1\n");
                Options.loadConfiguration();
                using (InfoScreen screen = new InfoScreen())
                {
                    Paint(screen);
                    // The second paint checks that the form is minimised only once.
                    Paint(screen);
                }
                string[] lines = Device.Log().Split('\n');
                Assert.StartsWith("ShowWindow ", lines[0]);
                Assert.EndsWith(" 6", lines[0]);
                Assert.Equal(1, Array.FindAll(lines, line => line.StartsWith("ShowWindow")).Length);
            });
            // Reloads the restored file so later tests see the usual options.
            Options.loadConfiguration();
            Device.Reset();
        }
    }
}
