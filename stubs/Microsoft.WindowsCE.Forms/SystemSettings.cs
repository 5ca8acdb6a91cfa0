// Stand-in for the .NET Compact Framework's Microsoft.WindowsCE.Forms: there is no screen to
// rotate here, so the orientation that was set is kept (Angle0 at start) and each set writes one
// line to the file that DEVICE_LOG names, else to stderr.
using System;
using System.IO;

namespace Microsoft.WindowsCE.Forms
{
  public enum ScreenOrientation
  {
    Angle0 = 0,
    Angle90 = 90,
    Angle180 = 180,
    Angle270 = 270
  }

  public static class SystemSettings
  {
    private static ScreenOrientation orientation = ScreenOrientation.Angle0;

    public static ScreenOrientation ScreenOrientation
    {
      get { return orientation; }
      set
      {
        orientation = value;
        string line = "ScreenOrientation " + value;
        string log = Environment.GetEnvironmentVariable("DEVICE_LOG");
        if (string.IsNullOrEmpty(log))
          Console.Error.WriteLine(line);
        else
          File.AppendAllText(log, line + "\n");
      }
    }
  }
}
