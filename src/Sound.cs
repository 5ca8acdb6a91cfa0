/*
 * Plays sound files asynchronously through the CoreDll PlaySound call.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

public class Sound
{
  enum SND : int
  {
    SYNC = 0x0000,
    ASYNC = 0x0001,
    NODEFAULT = 0x0002,
    MEMORY = 0x0004,
    LOOP = 0x0008,
    NOSTOP = 0x0010,
    NOWAIT = 0x2000,
    ALIAS = 0x00010000,
    ALIAS_ID = 0x00110000,
    FILENAME = 0x00020000,
    RESOURCE = 0x00040004,
  }

  [DllImport("CoreDll.dll", SetLastError = true)]
  private static extern int PlaySound(string szSound, IntPtr hMod, int flags);

  private static string soundLocation = "";

  public static void PlaySound(string fileName)
  {
    try
    {
      // soundLocation is empty, so fileName is used as given. Exceptions are swallowed and the
      // native result is discarded.
      PlaySound(soundLocation + fileName, IntPtr.Zero, (int)(SND.ASYNC | SND.FILENAME));
    }
    catch { }
  }
}
