/*
 * Wraps Windows CE power calls: forcing a system power state, resetting the idle timer and locking
 * the device with a prompt.
 */
using System.Runtime.InteropServices;

internal static class PowerState
{
  public enum PowerStates
  {
    POWER_STATE_ON = 0x00010000,
    POWER_STATE_OFF = 0x00020000,
    POWER_STATE_CRITICAL = 0x00040000,
    POWER_STATE_IDLE = 0x00100000,
    POWER_STATE_SUSPEND = 0x00200000,
    POWER_STATE_UNATTENDED = 0x00400000,
    POWER_STATE_RESET = 0x00800000,
    POWER_STATE_USERIDLE = 0x01000000,
    POWER_STATE_PASSWORD = 0x10000000,
  }

  const int POWER_NAME = 0x00000001;
  const int POWER_FORCE = 0x00001000;

  [DllImport("coredll.dll", SetLastError = true)]
  private static extern int SetSystemPowerState(string psState, int StateFlags, int Options);

  [DllImport("coredll.dll")]
  public static extern void SystemIdleTimerReset();

  [DllImport("Aygshell.dll")]
  public static extern void SHDeviceLockAndPrompt();

  public static int SetSystemPowerState(PowerStates State)
  {
    try
    {
      // Passes no state name, so the state is chosen by its flag alone and forced. Any exception
      // from the call, such as a missing entry point, becomes -1.
      return SetSystemPowerState(null, (int)State, POWER_FORCE);
    }
    catch
    {
      return -1;
    }
  }

  public static void ResetSystemIdleTimer()
  {
    SystemIdleTimerReset();
  }
}
