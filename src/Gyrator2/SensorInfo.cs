/*
 * Reads a three-axis g-vector and a stylus switch from GSensor.dll on a Windows Forms timer, sorts
 * the vector into an orientation by per-axis thresholds, and raises vectorsChanged or
 * stylusChanged when a value differs from the previous poll. The static constructor builds the
 * path of Sensor.ini, loads it, and only then starts the timer, so the timer uses the interval
 * read from the file. An error while loading escapes the type initializer. loadSettings,
 * saveSettings and pollSensor share the threshold, Sensitivity and interval fields, and pollSensor
 * can also be called directly, as the tests do.
 */
using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Gyrator2
{
    /// <summary>
    /// Polls the g-sensor and the stylus switch, turns the g-vector into an orientation and tells
    /// its listeners when the orientation or the stylus state changes. Settings load from
    /// Sensor.ini beside the executable, and polling starts, the first time any member is touched.
    /// </summary>
    internal static class SensorInfo
    {
        /// <summary>
        /// Indeterminate is only the starting value; the classifier in pollSensor never assigns it,
        /// so once a reading passes a threshold the orientation stays one of the six named ones.
        /// </summary>
        internal enum Orientations
        {
            Portrait,
            Landscape,
            Reverse_Portrait,
            Reverse_Landscape,
            Face_Up,
            Face_Down,
            Indeterminate
        }

        internal enum StylusStates
        {
            Stylus_In,
            Stylus_Out
        }

        internal delegate void VectorsChanged(object sender, Orientations newOrientation);
        internal delegate void StylusChanged(object sender, StylusStates state);

        /// <summary>
        /// Raised with a null sender, and only when a poll leaves the orientation different from
        /// what it was before that poll.
        /// </summary>
        internal static event VectorsChanged vectorsChanged;
        /// <summary>
        /// Raised with a null sender on the first poll whatever the state, and afterwards on each
        /// change.
        /// </summary>
        internal static event StylusChanged stylusChanged;

        // Thresholds in m/s2 along each axis; x points right, y up the screen, z out of it.
        internal static float xThreshold = 7.0f;
        internal static float yThreshold = 6.0f;
        /// <summary>
        /// With the defaults, a reading of (7.5, 5, 2) passes only the x threshold and gives
        /// Landscape, while (8, 7, 9.5) gives Face_Up because z is tested first.
        /// </summary>
        internal static float zThreshold = 9.0f;
        // A reading that moves less than this on every axis is ignored.
        internal static float Sensitivity = 0.2f;
        /// <summary>
        /// Milliseconds; the timer takes it at start and after saveSettings, so setting the field
        /// alone does not retime polling.
        /// </summary>
        internal static int PollingInterval = 500;
        internal static string path;

        private static Orientations orientation = Orientations.Indeterminate;
        /// <summary>
        /// Stylus_In, the first enum value, until the first poll reads the switch.
        /// </summary>
        private static StylusStates stylusState;
        private static bool polled;
        /// <summary>
        /// The last accepted vector, not the last one read, so a slow drift below Sensitivity per
        /// poll still counts once its total passes Sensitivity.
        /// </summary>
        private static float lastX, lastY, lastZ;
        private static Timer pollTimer;

        [DllImport("GSensor.dll")]
        private static extern int GetGVector(out float x, out float y, out float z);

        [DllImport("GSensor.dll")]
        private static extern int GetStylus();

        static SensorInfo()
        {
            path = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + @"\Sensor.ini";
            loadSettings();
            pollTimer = new Timer();
            pollTimer.Interval = PollingInterval;
            pollTimer.Tick += new EventHandler(pollSensor);
            pollTimer.Enabled = true;
        }

        internal static Orientations GetOrientation
        {
            get { return orientation; }
        }

        internal static StylusStates GetStylusState
        {
            get { return stylusState; }
        }

        /// <summary>
        /// Reads one name,value pair per line. Unknown names and blank lines are skipped, but a
        /// known name with no comma throws IndexOutOfRangeException because setting[1] is missing.
        /// Floats parse with the invariant culture, so 6.5 must use a dot, while PollingInterval
        /// uses the current culture. A missing file throws from the StreamReader constructor, and
        /// any error closes an open reader and is rethrown. The timer interval is not updated here.
        /// </summary>
        internal static void loadSettings()
        {
            StreamReader settingsFile = null;
            try
            {
                settingsFile = new StreamReader(path);
                while (!settingsFile.EndOfStream)
                {
                    string[] setting = settingsFile.ReadLine().Split(',');
                    switch (setting[0])
                    {
                        case "xThreshold":
                            xThreshold = float.Parse(setting[1], CultureInfo.InvariantCulture);
                            break;
                        case "yThreshold":
                            yThreshold = float.Parse(setting[1], CultureInfo.InvariantCulture);
                            break;
                        case "zThreshold":
                            zThreshold = float.Parse(setting[1], CultureInfo.InvariantCulture);
                            break;
                        case "Sensitivity":
                            Sensitivity = float.Parse(setting[1], CultureInfo.InvariantCulture);
                            break;
                        case "PollingInterval":
                            PollingInterval = int.Parse(setting[1]);
                            break;
                    }
                }
                settingsFile.Close();
            }
            catch
            {
                if (settingsFile != null) settingsFile.Close();
                throw;
            }
        }

        /// <summary>
        /// Overwrites the file with all five settings in a fixed order, in the same name,value form
        /// that loadSettings reads.
        /// </summary>
        internal static void saveSettings()
        {
            try
            {
                StreamWriter settingsFile = new StreamWriter(path);
                settingsFile.WriteLine("xThreshold," + xThreshold.ToString(CultureInfo.InvariantCulture));
                settingsFile.WriteLine("yThreshold," + yThreshold.ToString(CultureInfo.InvariantCulture));
                settingsFile.WriteLine("zThreshold," + zThreshold.ToString(CultureInfo.InvariantCulture));
                settingsFile.WriteLine("Sensitivity," + Sensitivity.ToString(CultureInfo.InvariantCulture));
                settingsFile.WriteLine("PollingInterval," + PollingInterval);
                settingsFile.Close();
                pollTimer.Interval = PollingInterval;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// One poll: reads the vector and the stylus, then raises the events for what changed.
        /// Both states are updated before either event, so the rules see the whole device.
        /// </summary>
        internal static void pollSensor(object sender, EventArgs e)
        {
            float x, y, z;
            GetGVector(out x, out y, out z);
            // Captured before any update so the events below compare against the state left by the
            // previous poll.
            Orientations oldOrientation = orientation;
            StylusStates oldStylusState = stylusState;
            bool firstPoll = !polled;

            // The first poll always classifies; later ones do so only if some axis moved at least
            // Sensitivity from the last accepted vector. With Sensitivity 0.2, going from (0, 9.8,
            // 0) to (0.1, 9.7, 0.15) is ignored and the orientation is not reconsidered.
            if (firstPoll || Math.Abs(x - lastX) >= Sensitivity || Math.Abs(y - lastY) >= Sensitivity || Math.Abs(z - lastZ) >= Sensitivity)
            {
                lastX = x;
                lastY = y;
                lastZ = z;
                // A reading that passes no threshold keeps the orientation as it was.
                if (z >= zThreshold)
                    orientation = Orientations.Face_Up;
                else if (z <= -zThreshold)
                    orientation = Orientations.Face_Down;
                else if (x >= xThreshold)
                    orientation = Orientations.Landscape;
                else if (x <= -xThreshold)
                    orientation = Orientations.Reverse_Landscape;
                else if (y >= yThreshold)
                    orientation = Orientations.Portrait;
                else if (y <= -yThreshold)
                    orientation = Orientations.Reverse_Portrait;
            }
            // The stylus is read on every poll, whether or not the vector was accepted.
            stylusState = (GetStylus() != 0) ? StylusStates.Stylus_In : StylusStates.Stylus_Out;
            polled = true;

            if (orientation != oldOrientation && vectorsChanged != null)
                vectorsChanged(null, orientation);
            if ((firstPoll || stylusState != oldStylusState) && stylusChanged != null)
                stylusChanged(null, stylusState);
        }
    }
}
