using System;
using System.Windows.Forms;

namespace Gyrator2
{
  public partial class Configuration_General : Form
  {
    public Configuration_General()
    {
      // Required for Windows Form Designer support
      InitializeComponent();

      loadOptions();
    }

    #region Local Methods
    /// <summary>
    /// Load the values from the data, into the interface
    /// </summary>

    private void loadOptions()
    {

      // The spin boxes hold tenths of the stored threshold, so a stored 7.0 shows as 70;
      // saveOptions divides by 10 to undo this.
      xThreshold.Value = (decimal)(SensorInfo.xThreshold * 10.0f);
      yThreshold.Value = (decimal)(SensorInfo.yThreshold * 10.0f);
      zThreshold.Value = (decimal)(SensorInfo.zThreshold * 10.0f);
      movementSensitivity.Value = (decimal)(SensorInfo.Sensitivity * 10.0f);
      pollingInterval.Value = SensorInfo.PollingInterval;
      hideOnLoad.Checked = Options.hideOnLoad;
    }
    /// <summary>
    /// Save the values from the interface to the data
    /// </summary>
    private void saveOptions()
    {
      // Decimal division keeps the fraction: a box value of 65 is stored as 6.5.
      SensorInfo.xThreshold = (float)(xThreshold.Value / 10);
      SensorInfo.yThreshold = (float)(yThreshold.Value / 10);
      SensorInfo.zThreshold = (float)(zThreshold.Value / 10);
      SensorInfo.Sensitivity = (float)(movementSensitivity.Value / 10);
      SensorInfo.PollingInterval = (int)pollingInterval.Value;
      // Sensor values and general options go to separate stores, each saved on its own.
      SensorInfo.saveSettings();

      Options.hideOnLoad = hideOnLoad.Checked;
      Options.saveConfiguration();
    }
    #endregion

    #region Events
    private void cancelButton_Click(object sender, System.EventArgs e)
    {
      DialogResult = DialogResult.Cancel;
    }

    private void applyButton_Click(object sender, System.EventArgs e)
    {
      saveOptions();
      DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// Reset the values for the events to the settings default values
    /// </summary>
    private void resetButton_Click(object sender, EventArgs e)
    {
      // These match the designer's initial values, so Defaults restores the first-run screen.
      // Nothing is saved until Apply.
      xThreshold.Value = 70;
      yThreshold.Value = 60;
      zThreshold.Value = 90;
      movementSensitivity.Value = 2;
      pollingInterval.Value = 500;
    }
    #endregion
  }
}
