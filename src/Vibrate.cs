using System;
using System.Threading;
using System.Runtime.InteropServices;

internal static class Vibrate
{
  [DllImport("coredll.dll", SetLastError = true)]
  static extern bool NLedSetDevice(Int16 nID, ref NLED_SETTINGS_INFO pOutput);

  private enum LedState
  {
    Off = 0,
    On = 1,
    Blink = 2
  }

  private struct NLED_SETTINGS_INFO
  {
    public Int32 LedNum;
    public Int32 OffOnBlink;
    public Int32 TotalCycleTime;
    public Int32 OnTime;
    public Int32 OffTime;
    public Int32 MetaCycleOn;
    public Int32 MetaCycleOff;
  }


  /// <summary>
  /// Drives LED number 1 as the vibrator, holds it on for the interval, then switches it off.
  /// </summary>
  internal static void VibrateForInterval(int interval)
  {
    try
    {
      //will be used in our vibration logic
      NLED_SETTINGS_INFO settings = new NLED_SETTINGS_INFO();

      //setting 2-nd system LED
      settings.LedNum = 1;
      //turning the LED on
      settings.OffOnBlink = (int)LedState.On;
      //making the LED to turn on asynchroniousely 
      NLedSetDevice(2, ref settings);

      //keeping the vibrator on for the whole interval
      Thread.Sleep(interval);
      //turning the LED off
      settings.OffOnBlink = (int)LedState.Off;
      //making the LED to turn off asynchroniousely
      NLedSetDevice(2, ref settings);
    }

    catch { }
  }
}
