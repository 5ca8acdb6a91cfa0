/*
 * Keeps the hideOnLoad setting in Options.ini next to the executable. The static constructor loads
 * it, and saveConfiguration writes it back as a single "hideOnLoad,0" or "hideOnLoad,1" line.
 */
using System;
using System.IO;

namespace Gyrator2
{
    static class Options
    {
        internal static string path;
        internal static bool hideOnLoad;

        static Options()
        {
            path = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location)+ @"\Options.ini";
            loadConfiguration();
        }

        internal static void loadConfiguration()
        {
            StreamReader configFile = null;
            try
            {
                configFile = new StreamReader(path);
                while (!configFile.EndOfStream)
                {
                    string line = configFile.ReadLine();
                    string[] settings = line.Split(',');
                    // Unrecognized keys are ignored, and a repeated hideOnLoad line overrides
                    // earlier ones.
                    switch (settings[0])
                    {
                        case "hideOnLoad":
                            // The value is parsed as an integer, so "0" gives false and any other
                            // number gives true. Non-numeric text throws FormatException, which is
                            // rethrown after the file is closed.
                            hideOnLoad = Convert.ToBoolean(int.Parse(settings[1]));
                            break;
                    }

                }
                configFile.Close();
            }
            catch
            {
                if (configFile != null) configFile.Close();
                throw;
            }
        }

        internal static void saveConfiguration()
        {
            try
            {
                // Overwrites the whole file, dropping any other lines it held.
                StreamWriter configFile = new StreamWriter(path);
                configFile.WriteLine("hideOnLoad," + (hideOnLoad ? 1 : 0));
                configFile.Close();
            }
            catch
            {
                throw;
            }
        }
    }
}
