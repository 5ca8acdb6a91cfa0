using System;
using System.Runtime.InteropServices;

/// <summary>
/// Presses a key as if from the keypad: key down, then key up.
/// </summary>
internal static class KeySimulator
{
  /// <summary>
  /// Only the soft-key retrigger is named; a rule's key code is cast to this type as it is.
  /// </summary>
  internal enum Keys
  {
    F22 = 0x85
  }

  const int KEYEVENTF_KEYUP = 0x0002;

  [DllImport("coredll.dll")]
  private static extern void keybd_event(byte bVk, byte bScan, int dwFlags, int dwExtraInfo);

  internal static void pressKey(Keys key)
  {
    try
    {
      keybd_event((byte)key, 0, 0, 0);
      keybd_event((byte)key, 0, KEYEVENTF_KEYUP, 0);
    }
    catch { }
  }
}
