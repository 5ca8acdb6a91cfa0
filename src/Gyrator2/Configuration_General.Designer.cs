using System;
using System.Drawing;
using System.Windows.Forms;

namespace Gyrator2
{
  /// <summary>
  /// General Configuration screen
  /// </summary>
  partial class Configuration_General : System.Windows.Forms.Form
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.MainMenu mainMenu1;
    private System.Windows.Forms.TabControl optionsContainer;
    private System.Windows.Forms.TabPage sensorConfiguration;
    private System.Windows.Forms.MenuItem cancelButton;
    private System.Windows.Forms.MenuItem applyButton;
    /// <summary>
    /// The threshold and sensitivity boxes show tenths of the stored value; loadOptions multiplies
    /// by 10 and saveOptions divides by 10.
    /// </summary>
    private System.Windows.Forms.NumericUpDown xThreshold;
    /// <summary>
    /// Limited to 100..2000 in steps of 50 by the designer; the other boxes keep the control's
    /// default range.
    /// </summary>
    private System.Windows.Forms.NumericUpDown pollingInterval;
    private System.Windows.Forms.NumericUpDown movementSensitivity;
    private System.Windows.Forms.NumericUpDown zThreshold;
    private System.Windows.Forms.NumericUpDown yThreshold;
    private System.Windows.Forms.Label pollingInterval_Label;
    private System.Windows.Forms.Label movementSensitivity_Label;
    private System.Windows.Forms.Label zThreshold_Label;
    private System.Windows.Forms.Label yThreshold_Label;
    private System.Windows.Forms.Label xThreshold_Label;
    private System.Windows.Forms.Button resetButton;
    private System.Windows.Forms.TabPage optionsConfiguration;
    private System.Windows.Forms.CheckBox hideOnLoad;

    /// <summary>
    /// Dispose
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Initialize the component and draw the interface
    /// </summary>
    private void InitializeComponent()
    {
      this.mainMenu1 = new System.Windows.Forms.MainMenu();
      this.cancelButton = new System.Windows.Forms.MenuItem();
      this.applyButton = new System.Windows.Forms.MenuItem();
      this.optionsContainer = new System.Windows.Forms.TabControl();
      this.optionsConfiguration = new System.Windows.Forms.TabPage();
      this.hideOnLoad = new System.Windows.Forms.CheckBox();
      this.sensorConfiguration = new System.Windows.Forms.TabPage();
      this.pollingInterval_Label = new System.Windows.Forms.Label();
      this.movementSensitivity_Label = new System.Windows.Forms.Label();
      this.zThreshold_Label = new System.Windows.Forms.Label();
      this.yThreshold_Label = new System.Windows.Forms.Label();
      this.xThreshold_Label = new System.Windows.Forms.Label();
      this.resetButton = new System.Windows.Forms.Button();
      this.pollingInterval = new System.Windows.Forms.NumericUpDown();
      this.movementSensitivity = new System.Windows.Forms.NumericUpDown();
      this.zThreshold = new System.Windows.Forms.NumericUpDown();
      this.yThreshold = new System.Windows.Forms.NumericUpDown();
      this.xThreshold = new System.Windows.Forms.NumericUpDown();
      this.optionsContainer.SuspendLayout();
      this.optionsConfiguration.SuspendLayout();
      this.sensorConfiguration.SuspendLayout();
      this.SuspendLayout();

      // Menu
      this.mainMenu1.MenuItems.Add(this.cancelButton);
      this.mainMenu1.MenuItems.Add(this.applyButton);

      // Cancel Button
      this.cancelButton.Text = "Cancel";
      this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);

      // Apply Button
      this.applyButton.Text = "Apply";
      this.applyButton.Click += new System.EventHandler(this.applyButton_Click);

      // optionsContainer
      this.optionsContainer.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                    | AnchorStyles.Left)
                    | AnchorStyles.Right));
      this.optionsContainer.Controls.Add(this.optionsConfiguration);
      this.optionsContainer.Controls.Add(this.sensorConfiguration);
      this.optionsContainer.Dock = DockStyle.None;
      this.optionsContainer.Location = new System.Drawing.Point(0, 0);
      this.optionsContainer.Name = "optionsContainer";
      this.optionsContainer.SelectedIndex = 0;
      this.optionsContainer.Size = new System.Drawing.Size(240, 269);
      this.optionsContainer.TabIndex = 0;

      // Options Tab
      this.optionsConfiguration.Controls.Add(this.hideOnLoad);
      this.optionsConfiguration.Location = new System.Drawing.Point(0, 0);
      this.optionsConfiguration.Name = "optionsConfiguration";
      this.optionsConfiguration.Size = new System.Drawing.Size(240, 246);
      this.optionsConfiguration.Text = "Options";

      // Hide on Load
      this.hideOnLoad.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.hideOnLoad.Location = new System.Drawing.Point(7, 7);
      this.hideOnLoad.Name = "hideOnLoad";
      this.hideOnLoad.Size = new System.Drawing.Size(226, 21);
      this.hideOnLoad.TabIndex = 1;
      this.hideOnLoad.Text = "Hide window when application starts";

      // Sensor Tab
      this.sensorConfiguration.Controls.Add(this.pollingInterval_Label);
      this.sensorConfiguration.Controls.Add(this.movementSensitivity_Label);
      this.sensorConfiguration.Controls.Add(this.zThreshold_Label);
      this.sensorConfiguration.Controls.Add(this.yThreshold_Label);
      this.sensorConfiguration.Controls.Add(this.xThreshold_Label);
      this.sensorConfiguration.Controls.Add(this.resetButton);
      this.sensorConfiguration.Controls.Add(this.pollingInterval);
      this.sensorConfiguration.Controls.Add(this.movementSensitivity);
      this.sensorConfiguration.Controls.Add(this.zThreshold);
      this.sensorConfiguration.Controls.Add(this.yThreshold);
      this.sensorConfiguration.Controls.Add(this.xThreshold);
      this.sensorConfiguration.Location = new System.Drawing.Point(0, 0);
      this.sensorConfiguration.Name = "sensorConfiguration";
      this.sensorConfiguration.Size = new System.Drawing.Size(240, 246);
      this.sensorConfiguration.Text = "Sensors";

      // pollingInterval_Label
      this.pollingInterval_Label.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      this.pollingInterval_Label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.pollingInterval_Label.Location = new System.Drawing.Point(7, 104);
      this.pollingInterval_Label.Name = "pollingInterval_Label";
      this.pollingInterval_Label.Size = new System.Drawing.Size(148, 17);
      this.pollingInterval_Label.Text = "Polling Interval";

      // movementSensitivity_Label
      this.movementSensitivity_Label.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      this.movementSensitivity_Label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.movementSensitivity_Label.Location = new System.Drawing.Point(7, 78);
      this.movementSensitivity_Label.Name = "movementSensitivity_Label";
      this.movementSensitivity_Label.Size = new System.Drawing.Size(148, 17);
      this.movementSensitivity_Label.Text = "Movement Sensitivity";

      // zThreshold_Label
      this.zThreshold_Label.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      this.zThreshold_Label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.zThreshold_Label.Location = new System.Drawing.Point(7, 52);
      this.zThreshold_Label.Name = "zThreshold_Label";
      this.zThreshold_Label.Size = new System.Drawing.Size(148, 17);
      this.zThreshold_Label.Text = "Z Axis Threshold";

      // yThreshold_Label
      this.yThreshold_Label.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      this.yThreshold_Label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.yThreshold_Label.Location = new System.Drawing.Point(7, 31);
      this.yThreshold_Label.Name = "yThreshold_Label";
      this.yThreshold_Label.Size = new System.Drawing.Size(148, 17);
      this.yThreshold_Label.Text = "Y Axis Threshold";

      // xThreshold_Label
      this.xThreshold_Label.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      this.xThreshold_Label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.xThreshold_Label.Location = new System.Drawing.Point(7, 10);
      this.xThreshold_Label.Name = "xThreshold_Label";
      this.xThreshold_Label.Size = new System.Drawing.Size(148, 17);
      this.xThreshold_Label.Text = "X Axis Threshold";

      // resetButton
      this.resetButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
      this.resetButton.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.resetButton.Location = new System.Drawing.Point(161, 127);
      this.resetButton.Name = "resetButton";
      this.resetButton.Size = new System.Drawing.Size(72, 20);
      this.resetButton.TabIndex = 6;
      this.resetButton.Text = "Defaults";
      this.resetButton.Click += new System.EventHandler(this.resetButton_Click);

      // pollingInterval
      this.pollingInterval.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
      this.pollingInterval.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.pollingInterval.Increment = new decimal(new int[] {
            50,
            0,
            0,
            0});
      this.pollingInterval.Location = new System.Drawing.Point(161, 101);
      this.pollingInterval.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
      this.pollingInterval.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
      this.pollingInterval.Name = "pollingInterval";
      this.pollingInterval.Size = new System.Drawing.Size(72, 20);
      this.pollingInterval.TabIndex = 5;
      this.pollingInterval.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});

      // movementSensitivity
      this.movementSensitivity.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
      this.movementSensitivity.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.movementSensitivity.Location = new System.Drawing.Point(161, 75);
      this.movementSensitivity.Name = "movementSensitivity";
      this.movementSensitivity.Size = new System.Drawing.Size(72, 20);
      this.movementSensitivity.TabIndex = 4;
      this.movementSensitivity.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});

      // zThreshold
      this.zThreshold.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
      this.zThreshold.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.zThreshold.Location = new System.Drawing.Point(161, 49);
      this.zThreshold.Name = "zThreshold";
      this.zThreshold.Size = new System.Drawing.Size(72, 20);
      this.zThreshold.TabIndex = 3;
      this.zThreshold.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});

      // yThreshold
      this.yThreshold.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
      this.yThreshold.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.yThreshold.Location = new System.Drawing.Point(161, 28);
      this.yThreshold.Name = "yThreshold";
      this.yThreshold.Size = new System.Drawing.Size(72, 20);
      this.yThreshold.TabIndex = 2;
      this.yThreshold.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});

      // xThreshold
      this.xThreshold.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
      this.xThreshold.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.xThreshold.Location = new System.Drawing.Point(161, 7);
      this.xThreshold.Name = "xThreshold";
      this.xThreshold.Size = new System.Drawing.Size(72, 20);
      this.xThreshold.TabIndex = 1;
      this.xThreshold.Value = new decimal(new int[] {
            70,
            0,
            0,
            0});

      // General
      this.AutoScaleDimensions = new SizeF(96F, 96F);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.ClientSize = new System.Drawing.Size(240, 268);
      this.Controls.Add(this.optionsContainer);
      this.Menu = this.mainMenu1;
      this.Name = "Configuration_General";
      this.Text = "Options";

      this.optionsContainer.ResumeLayout(false);
      this.optionsConfiguration.ResumeLayout(false);
      this.sensorConfiguration.ResumeLayout(false);
      this.ResumeLayout(false);

    }
  }
}
