/*
 * Keeps the configured events, read from a comma-separated Events.ini beside the program, and
 * decides when they fire and what they do. ProcessOrientationEvents or ProcessStylusEvents picks
 * events by their activation bits and application name. DoOrientationCheck then matches the
 * current orientation against the event's detection mask, and DoStylusCheck matches the stylus
 * state. Only then does DoEvents carry out every action bit set in the event's option mask.
 * EventsList is shared static state: loadEvents fills it from the static constructor and
 * saveEvents writes it back. While learning is true, stylus events are skipped.
 */
using System;
using System.IO;
using System.Collections;
using System.Reflection;
using Microsoft.WindowsCE.Forms;

namespace Gyrator2
{
  internal static class DeviceEventProcessor
  {
    /// <summary>
    /// Bit flags kept in DeviceEvent.OptionMask; DoEvents tests each one on its own, so one event
    /// can combine actions, e.g. 0x6 plays a sound and vibrates.
    /// </summary>
    internal enum PossibleEvents
    {
      Rotate = 0x1,
      Sound = 0x2,
      Vibrate = 0x4,
      Lock = 0x8,
      DeviceLock = 0x10,
      ScreenOff = 0x20,
      Suspend = 0x40,
      Key = 0x80
    }

    /// <summary>
    /// Bit flags kept in DeviceEvent.Activation, telling which process method considers the event;
    /// 0x3 lets both do so, and 0 lets neither.
    /// </summary>
    internal enum Activation
    {
      Off = 0,
      Orientation = 0x1,
      Stylus = 0x2
    }

    /// <summary>
    /// One line of Events.ini. DetectionMask carries orientation bits 0x1 to 0x20 plus the stylus
    /// bits 0x400 and 0x800.
    /// </summary>
    internal class DeviceEvent
    {
      /// <summary>
      /// The parameter order differs from the file's column order; loadEvents passes column 2 as
      /// Activation and column 0 as EventName.
      /// </summary>
      internal DeviceEvent(int Activation,
                           string EventName,
                           string Application,
                           int OrientationMask,
                           int OptionMask,
                           string SoundFile,
                           int Key)
      {
        this.EventName = EventName;
        this.Application = Application;
        this.DetectionMask = OrientationMask;
        this.OptionMask = OptionMask;
        this.Activation = Activation;
        this.SoundFile = SoundFile;
        this.Key = Key;
      }

      internal string EventName;
      internal string Application;
      internal int DetectionMask;
      internal int OptionMask;
      internal int Activation;
      internal string SoundFile;
      internal int Key;
    }

    /// <summary>
    /// Holds DeviceEvent objects in file order, and that order also decides which matching event a
    /// process loop stops at.
    /// </summary>
    internal static ArrayList EventsList = new ArrayList();

    /// <summary>
    /// Events.ini in the same folder as the running assembly.
    /// </summary>
    internal static string path = Path.GetDirectoryName(
      Assembly.GetExecutingAssembly().Location) + @"\Events.ini";

    /// <summary>
    /// When true, ProcessStylusEvents does nothing; orientation events still run.
    /// </summary>
    internal static bool learning = false;

    /// <summary>
    /// Runs on first use of the class, so a malformed file throws from here.
    /// </summary>
    static DeviceEventProcessor()
    {
      // Load the events as soon as possible
      loadEvents();
    }

    /// <summary>
    /// Each line is split on commas into seven fields: name, application, activation, detection
    /// mask, option mask, sound file and key. A line with fewer fields or a non-integer number
    /// throws; the reader is closed and the exception rethrown, leaving only the lines read so far
    /// in EventsList. A comma inside a name or path shifts the later fields.
    /// </summary>
    internal static void loadEvents()
    {
      StreamReader sr = null;
      try
      {
        EventsList.Clear();

        // No file yet, as on a first run, means no events until saveEvents writes one.
        if (!File.Exists(path)) return;

        // Open file for reading
        sr = new StreamReader(path);

        // Read the stream to the end, 
        while (!sr.EndOfStream)
        {
          // e.g. "Lock,*,1,63,8,,0" gives activation 1 (orientation), all six orientation bits,
          // option 8 (Lock), an empty sound file and key 0.
          string[] info = sr.ReadLine().Split(',');
          EventsList.Add(
            new DeviceEvent(
              int.Parse(info[2]),
              info[0],
              info[1],
              int.Parse(info[3]),
              int.Parse(info[4]),
              info[5],
              int.Parse(info[6])
            )
          );
        }
        sr.Close();
      }
      catch { if (sr != null) sr.Close(); throw; }
    }

    /// <summary>
    /// Overwrites the file with fields in the order loadEvents reads them, so saving and reloading
    /// gives back the same list as long as no text field holds a comma or line break.
    /// </summary>
    internal static void saveEvents()
    {
      try
      {
        // Write file 
        StreamWriter sw = new StreamWriter(path);
        foreach (DeviceEvent currentEvent in EventsList)
        {
          sw.WriteLine(currentEvent.EventName + "," +
                       currentEvent.Application + "," +
                       currentEvent.Activation + "," +
                       currentEvent.DetectionMask.ToString() + "," +
                       currentEvent.OptionMask.ToString() + "," +
                       currentEvent.SoundFile + "," +
                       currentEvent.Key.ToString()
                       );
        }
        sw.Close();
      }
      catch { throw; }
    }

    /// <summary>
    /// Events for "*" are checked and the loop goes on. The first event whose application is active
    /// is checked and ends the loop, so later events, "*" ones included, are not reached. The loop
    /// ends there whether or not that check fired anything.
    /// </summary>
    internal static void ProcessOrientationEvents()
    {
      // Assumes there can only be one event 
      foreach (DeviceEvent currentEvent in EventsList)
      {
        if ((currentEvent.Activation & (int)Activation.Orientation) > 0)
        {
          if (currentEvent.Application == "*")
          {
            DoOrientationCheck(currentEvent);
          }
          else
          {
            if (Applications.isProgramActive(currentEvent.Application))
            {
              DoOrientationCheck(currentEvent);
              break;
            }
          }
        }
      }
    }

    /// <summary>
    /// Selects events exactly as ProcessOrientationEvents does, but by the Stylus bit. Both paths
    /// go through DoOrientationCheck, so a stylus event also needs its orientation to match.
    /// </summary>
    internal static void ProcessStylusEvents()
    {
      if (!learning)
      {
        // Assumes there can only be one event 
        foreach (DeviceEvent currentEvent in EventsList)
        {
          // Do stylus events
          if ((currentEvent.Activation & (int)Activation.Stylus) > 0)
          {
            if (currentEvent.Application == "*")
            {
              DoOrientationCheck(currentEvent);
            }
            else
            {
              if (Applications.isProgramActive(currentEvent.Application))
              {
                DoOrientationCheck(currentEvent);
                break;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Low six mask bits: 0x1 Portrait, 0x2 Landscape, 0x4 Reverse_Portrait, 0x8 Reverse_Landscape,
    /// 0x10 Face_Down, 0x20 Face_Up. With all six set, any orientation passes, Indeterminate
    /// included. Otherwise at most one branch matches, since there is only one current orientation.
    /// e.g. mask 0x403 passes in Portrait or Landscape and then requires the stylus in.
    /// </summary>
    private static void DoOrientationCheck(DeviceEvent currentEvent)
    {
      // Is it any orientation
      if ((currentEvent.DetectionMask & 0x3F) == 63)
      {
        DoStylusCheck(currentEvent);
      }
      else
      {
        if ((currentEvent.DetectionMask & 0x10) > 0 &&
            SensorInfo.GetOrientation == SensorInfo.Orientations.Face_Down)
        {
          DoStylusCheck(currentEvent);
        }
        else if ((currentEvent.DetectionMask & 0x1) > 0 &&
                 SensorInfo.GetOrientation == SensorInfo.Orientations.Portrait)
        {
          DoStylusCheck(currentEvent);
        }
        else if ((currentEvent.DetectionMask & 0x2) > 0 &&
                 SensorInfo.GetOrientation == SensorInfo.Orientations.Landscape)
        {
          DoStylusCheck(currentEvent);
        }
        else if ((currentEvent.DetectionMask & 0x8) > 0 &&
                 SensorInfo.GetOrientation == SensorInfo.Orientations.Reverse_Landscape)
        {
          DoStylusCheck(currentEvent);
        }
        else if ((currentEvent.DetectionMask & 0x4) > 0 &&
                 SensorInfo.GetOrientation == SensorInfo.Orientations.Reverse_Portrait)
        {
          DoStylusCheck(currentEvent);
        }
        else if ((currentEvent.DetectionMask & 0x20) > 0 &&
                 SensorInfo.GetOrientation == SensorInfo.Orientations.Face_Up)
        {
          DoStylusCheck(currentEvent);
        }
      }
    }

    /// <summary>
    /// 0x400 requires the stylus in and 0x800 requires it out; if both are set, 0x400 wins. With
    /// neither set, the event fires whatever the stylus state.
    /// </summary>
    private static void DoStylusCheck(DeviceEvent currentEvent)
    {
      if ((currentEvent.DetectionMask & 0x400) > 0)
      {
        if (SensorInfo.GetStylusState == SensorInfo.StylusStates.Stylus_In)
          DoEvents(currentEvent);
      }
      else if ((currentEvent.DetectionMask & 0x800) > 0)
      {
        if (SensorInfo.GetStylusState == SensorInfo.StylusStates.Stylus_Out)
          DoEvents(currentEvent);
      }
      else
      {
        DoEvents(currentEvent);
      }
    }

    /// <summary>
    /// Actions run in a fixed order: sound, vibration, key, rotation, F22 press, device lock,
    /// screen off, suspend. Vibration blocks the caller for 20 ms.
    /// </summary>
    private static void DoEvents(DeviceEvent currentEvent)
    {
      // Play Sound
      if ((currentEvent.OptionMask & (int)PossibleEvents.Sound) > 0)
      {
        Sound.PlaySound(currentEvent.SoundFile);
      }

      // Trigger Vibration
      if ((currentEvent.OptionMask & (int)PossibleEvents.Vibrate) > 0)
      {
        // hand held buzzer
        Vibrate.VibrateForInterval(20);
      }

      // Detect Key Press
      if ((currentEvent.OptionMask & (int)PossibleEvents.Key) > 0)
      {
        // The stored Key number is cast straight to KeySimulator.Keys.
        KeySimulator.pressKey((KeySimulator.Keys)currentEvent.Key);
      }

      // Set Orientation
      if ((currentEvent.OptionMask & (int)PossibleEvents.Rotate) > 0)
      {
        try
        {
          // Face up, face down and indeterminate leave the screen as it is, through
          // getNewOrientation's default.
          SystemSettings.ScreenOrientation =
            getNewOrientation(SensorInfo.GetOrientation);
        }
        // If we couldnt rotate it, oh well.
        catch { }
      }

      // Lock application/Retrigger Custom Soft-key
      // This option is misnamed: it does not lock the device, it allows for a double press.
      // The first press could bring the win menu into focus, so you could lock the device no matter what.
      // Or if it is set to a custom HTC action it will restart whatever application was on the custom button.
      if ((currentEvent.OptionMask & (int)PossibleEvents.Lock) > 0)
      {
        KeySimulator.pressKey(KeySimulator.Keys.F22);
      }

      // Lock device
      if ((currentEvent.OptionMask & (int)PossibleEvents.DeviceLock) > 0)
      {
        // requires unlock
        PowerState.SHDeviceLockAndPrompt();
      }

      // Turn off screen
      if ((currentEvent.OptionMask & (int)PossibleEvents.ScreenOff) > 0)
      {
        PowerState.SetSystemPowerState(
          PowerState.PowerStates.POWER_STATE_IDLE);
      }

      // Suspend device
      if ((currentEvent.OptionMask & (int)PossibleEvents.Suspend) > 0)
      {
        // Screen off is tested first, so an event with both bits set idles the device and then
        // suspends it.
        PowerState.SetSystemPowerState(
          PowerState.PowerStates.POWER_STATE_SUSPEND);
      }
    }
    /// <summary>
    /// Convert between the local orientation structure and the SDK
    /// </summary>
    private static ScreenOrientation getNewOrientation(
      SensorInfo.Orientations orientations)
    {
      // Any value without a screen angle returns the current orientation, so assigning the result
      // changes nothing.
      switch (orientations)
      {
        case SensorInfo.Orientations.Portrait:
          return ScreenOrientation.Angle0;
        case SensorInfo.Orientations.Landscape:
          return ScreenOrientation.Angle90;
        case SensorInfo.Orientations.Reverse_Portrait:
          return ScreenOrientation.Angle180;
        case SensorInfo.Orientations.Reverse_Landscape:
          return ScreenOrientation.Angle270;
        default:
          return SystemSettings.ScreenOrientation;
      }
    }

    internal static SensorInfo.Orientations getOrientationFromString(
      string newOrientation)
    {
      // Exact, case-sensitive match on the enum names; any other text, null included, gives
      // Indeterminate.
      switch (newOrientation)
      {
        case "Portrait":
          return SensorInfo.Orientations.Portrait;
        case "Landscape":
          return SensorInfo.Orientations.Landscape;
        case "Reverse_Portrait":
          return SensorInfo.Orientations.Reverse_Portrait;
        case "Reverse_Landscape":
          return SensorInfo.Orientations.Reverse_Landscape;
        case "Face_Up":
          return SensorInfo.Orientations.Face_Up;
        case "Face_Down":
          return SensorInfo.Orientations.Face_Down;
        default:
          return SensorInfo.Orientations.Indeterminate;
      }
    }
  }
}
