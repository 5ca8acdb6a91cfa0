using System;
using System.IO;
using System.Reflection;

namespace Gyrator2.Tests
{
    /// <summary>
    /// Drives the device stand-in: writes the file that DEVICE_STATE names, polls the sensor once,
    /// and reads the lines that the device wrote to DEVICE_LOG.
    /// </summary>
    internal static class Device
    {
        static readonly string state = Path.GetTempFileName();
        static readonly string log = Path.GetTempFileName();

        static Device()
        {
            Environment.SetEnvironmentVariable("DEVICE_STATE", state);
            Environment.SetEnvironmentVariable("DEVICE_LOG", log);
        }

        internal static void Set(string vector, string stylus = "in", string windowClass = "Desktop", string title = "Today")
        {
            File.WriteAllText(state, vector + "\n" + stylus + "\n" + windowClass + "\n" + title + "\n");
        }

        internal static void Poll(string vector, string stylus = "in", string windowClass = "Desktop", string title = "Today")
        {
            Set(vector, stylus, windowClass, title);
            SensorInfo.pollSensor(null, EventArgs.Empty);
        }

        /// <summary>
        /// Forgets the windows and dialogs of earlier tests and empties the log.
        /// </summary>
        internal static void Reset()
        {
            foreach (string name in new string[] { "vectorsChanged", "stylusChanged" })
                typeof(SensorInfo).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            File.WriteAllText(log, "");
        }

        internal static string Log()
        {
            return File.ReadAllText(log);
        }

        /// <summary>
        /// Runs the test, then puts back the shipped data file that it changes.
        /// </summary>
        internal static void Restoring(string path, Action test)
        {
            string shipped = File.ReadAllText(path);
            try
            {
                test();
            }
            finally
            {
                File.WriteAllText(path, shipped);
            }
        }

        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        internal static void Click(object owner, string handler)
        {
            owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { owner, EventArgs.Empty });
        }
    }
}
