/*
 * Lets the user edit one event's settings: a name, a target window, orientation and stylus
 * conditions, and a set of actions with an optional sound file and key code. The constructor
 * decodes two bitmasks into checkbox states, and getOrientationMask and getEventMask encode them
 * back with the same bit values, so a caller can read them after the dialog returns OK. Picking a
 * learn row in the application list sets DeviceEventProcessor.learning, locks the tabs and Apply,
 * and listens to SensorInfo.stylusChanged. The next stylus insertion captures the foreground
 * window's class or title and ends learning.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Gyrator2 {
	/// <summary>
	/// Dialog for modifying a single configured event.
	/// </summary>
	internal class Configuration_Events_Modify : Form {
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem cancelButton;
		private System.Windows.Forms.MenuItem applyButton;
		internal System.Windows.Forms.CheckBox option_Rotate;
		internal System.Windows.Forms.CheckBox option_Sound;
		internal System.Windows.Forms.CheckBox option_Vibrate;
		internal System.Windows.Forms.CheckBox option_Suspend;
		internal System.Windows.Forms.CheckBox option_ScreenOff;
		internal System.Windows.Forms.CheckBox option_Lock;
		private System.Windows.Forms.TabControl actionConfiguration;
		private System.Windows.Forms.TabPage applicationChooser;
		private System.Windows.Forms.TabPage orientationChooser;
		internal System.Windows.Forms.CheckBox orientation_ReverseLandscape;
		internal System.Windows.Forms.CheckBox orientation_Landscape;
		internal System.Windows.Forms.CheckBox orientation_Portrait;
		private System.Windows.Forms.TabPage actionsChooser;
		internal System.Windows.Forms.CheckBox orientation_ReversePortrait;
		internal System.Windows.Forms.CheckBox orientation_FaceUp;
		internal System.Windows.Forms.CheckBox orientation_FaceDown;
		internal System.Windows.Forms.TextBox option_Application;
		private System.Windows.Forms.ListView ApplicationChoiceList;
		private System.Windows.Forms.ColumnHeader applicationName;
		private System.Windows.Forms.ColumnHeader applicationClass;
		private System.Windows.Forms.TabPage stylusChooser;
		internal System.Windows.Forms.CheckBox option_StylusOut;
		internal System.Windows.Forms.CheckBox option_StylusIn;
		private System.Windows.Forms.Label orientation_Label;
		private System.Windows.Forms.Label application_Label;
		private System.Windows.Forms.Label stylus_Label;
		private System.Windows.Forms.Label events_Label;
		private System.Windows.Forms.TabPage advancedChooser;
		private System.Windows.Forms.Label soundFile_Label;
		private System.Windows.Forms.Button soundFile_FindButton;
		internal System.Windows.Forms.TextBox option_SoundFile;
		private System.Windows.Forms.Button soundTest_Button;
		internal System.Windows.Forms.CheckBox option_DevLock;
		private System.Windows.Forms.TabPage overview;
		private System.Windows.Forms.Label name_Label;
		internal System.Windows.Forms.TextBox option_EventName;
		private System.Windows.Forms.Label eventName_Label;
		private System.Windows.Forms.Label keySelection_Label;
		internal System.Windows.Forms.CheckBox option_Key;
		internal System.Windows.Forms.ListBox keySelection;
		internal System.Windows.Forms.TextBox option_KeyCode;
		private System.Windows.Forms.Label orientation_InstructionLabel;
		private System.Windows.Forms.Label stylus_Instructions;
		private System.Windows.Forms.Label event_Instructions;
		private System.Windows.Forms.Label overview_Instructions;

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// In the application list, the three rows added here are commands. Their second column is
		/// zero wide and holds the markers that ApplicationChoiceList_ItemActivate switches on. The
		/// sound and key controls start disabled until their action boxes are checked.
		/// </summary>
		private void InitializeComponent() {
			System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem();
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.cancelButton = new System.Windows.Forms.MenuItem();
			this.applyButton = new System.Windows.Forms.MenuItem();
			this.option_Rotate = new System.Windows.Forms.CheckBox();
			this.option_Sound = new System.Windows.Forms.CheckBox();
			this.option_Vibrate = new System.Windows.Forms.CheckBox();
			this.option_Suspend = new System.Windows.Forms.CheckBox();
			this.option_ScreenOff = new System.Windows.Forms.CheckBox();
			this.option_Lock = new System.Windows.Forms.CheckBox();
			this.option_Application = new System.Windows.Forms.TextBox();
			this.actionConfiguration = new System.Windows.Forms.TabControl();
			this.overview = new System.Windows.Forms.TabPage();
			this.overview_Instructions = new System.Windows.Forms.Label();
			this.eventName_Label = new System.Windows.Forms.Label();
			this.name_Label = new System.Windows.Forms.Label();
			this.option_EventName = new System.Windows.Forms.TextBox();
			this.applicationChooser = new System.Windows.Forms.TabPage();
			this.application_Label = new System.Windows.Forms.Label();
			this.ApplicationChoiceList = new System.Windows.Forms.ListView();
			this.applicationName = new System.Windows.Forms.ColumnHeader();
			this.applicationClass = new System.Windows.Forms.ColumnHeader();
			this.orientationChooser = new System.Windows.Forms.TabPage();
			this.orientation_InstructionLabel = new System.Windows.Forms.Label();
			this.orientation_Label = new System.Windows.Forms.Label();
			this.orientation_ReversePortrait = new System.Windows.Forms.CheckBox();
			this.orientation_FaceUp = new System.Windows.Forms.CheckBox();
			this.orientation_FaceDown = new System.Windows.Forms.CheckBox();
			this.orientation_ReverseLandscape = new System.Windows.Forms.CheckBox();
			this.orientation_Landscape = new System.Windows.Forms.CheckBox();
			this.orientation_Portrait = new System.Windows.Forms.CheckBox();
			this.stylusChooser = new System.Windows.Forms.TabPage();
			this.stylus_Instructions = new System.Windows.Forms.Label();
			this.stylus_Label = new System.Windows.Forms.Label();
			this.option_StylusOut = new System.Windows.Forms.CheckBox();
			this.option_StylusIn = new System.Windows.Forms.CheckBox();
			this.actionsChooser = new System.Windows.Forms.TabPage();
			this.event_Instructions = new System.Windows.Forms.Label();
			this.option_Key = new System.Windows.Forms.CheckBox();
			this.option_DevLock = new System.Windows.Forms.CheckBox();
			this.events_Label = new System.Windows.Forms.Label();
			this.advancedChooser = new System.Windows.Forms.TabPage();
			this.option_KeyCode = new System.Windows.Forms.TextBox();
			this.keySelection = new System.Windows.Forms.ListBox();
			this.keySelection_Label = new System.Windows.Forms.Label();
			this.soundTest_Button = new System.Windows.Forms.Button();
			this.soundFile_FindButton = new System.Windows.Forms.Button();
			this.soundFile_Label = new System.Windows.Forms.Label();
			this.option_SoundFile = new System.Windows.Forms.TextBox();
			this.actionConfiguration.SuspendLayout();
			this.overview.SuspendLayout();
			this.applicationChooser.SuspendLayout();
			this.orientationChooser.SuspendLayout();
			this.stylusChooser.SuspendLayout();
			this.actionsChooser.SuspendLayout();
			this.advancedChooser.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.Add(this.cancelButton);
			this.mainMenu.MenuItems.Add(this.applyButton);
			// 
			// cancelButton
			// 
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// applyButton
			// 
			this.applyButton.Text = "Apply";
			this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
			// 
			// option_Rotate
			// 
			this.option_Rotate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.option_Rotate.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.option_Rotate.Location = new System.Drawing.Point(7, 160);
			this.option_Rotate.Name = "option_Rotate";
			this.option_Rotate.Size = new System.Drawing.Size(466, 32);
			this.option_Rotate.TabIndex = 12;
			this.option_Rotate.Tag = "1";
			this.option_Rotate.Text = "Rotate Screen";
			// 
			// option_Sound
			// 
			this.option_Sound.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.option_Sound.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.option_Sound.Location = new System.Drawing.Point(7, 46);
			this.option_Sound.Name = "option_Sound";
			this.option_Sound.Size = new System.Drawing.Size(466, 32);
			this.option_Sound.TabIndex = 13;
			this.option_Sound.Tag = "2";
			this.option_Sound.Text = "Play Alert Sound";
			this.option_Sound.CheckStateChanged += new System.EventHandler(this.option_Sound_CheckStateChanged);
			// 
			// option_Vibrate
			// 
			this.option_Vibrate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.option_Vibrate.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.option_Vibrate.Location = new System.Drawing.Point(7, 84);
			this.option_Vibrate.Name = "option_Vibrate";
			this.option_Vibrate.Size = new System.Drawing.Size(466, 32);
			this.option_Vibrate.TabIndex = 14;
			this.option_Vibrate.Tag = "4";
			this.option_Vibrate.Text = "Vibrate";
			// 
			// option_Suspend
			// 
			this.option_Suspend.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.option_Suspend.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.option_Suspend.Location = new System.Drawing.Point(7, 333);
			this.option_Suspend.Name = "option_Suspend";
			this.option_Suspend.Size = new System.Drawing.Size(466, 32);
			this.option_Suspend.TabIndex = 17;
			this.option_Suspend.Tag = "8";
			this.option_Suspend.Text = "Suspend Device";
			// 
			// option_ScreenOff
			// 
			this.option_ScreenOff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.option_ScreenOff.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.option_ScreenOff.Location = new System.Drawing.Point(7, 295);
			this.option_ScreenOff.Name = "option_ScreenOff";
			this.option_ScreenOff.Size = new System.Drawing.Size(466, 32);
			this.option_ScreenOff.TabIndex = 16;
			this.option_ScreenOff.Tag = "16";
			this.option_ScreenOff.Text = "Turn Screen Off";
			// 
			// option_Lock
			// 
			this.option_Lock.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.option_Lock.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.option_Lock.Location = new System.Drawing.Point(7, 219);
			this.option_Lock.Name = "option_Lock";
			this.option_Lock.Size = new System.Drawing.Size(466, 32);
			this.option_Lock.TabIndex = 15;
			this.option_Lock.Tag = "32";
			this.option_Lock.Text = "Activate Key Lock";
			// 
			// option_Application
			// 
			this.option_Application.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.option_Application.BackColor = System.Drawing.SystemColors.ControlLight;
			this.option_Application.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.option_Application.ForeColor = System.Drawing.SystemColors.ControlText;
			this.option_Application.Location = new System.Drawing.Point(7, 46);
			this.option_Application.Name = "option_Application";
			this.option_Application.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
			this.option_Application.Size = new System.Drawing.Size(466, 38);
			this.option_Application.TabIndex = 1;
			// 
			// actionConfiguration
			// 
			this.actionConfiguration.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.actionConfiguration.Controls.Add(this.overview);
			this.actionConfiguration.Controls.Add(this.applicationChooser);
			this.actionConfiguration.Controls.Add(this.orientationChooser);
			this.actionConfiguration.Controls.Add(this.stylusChooser);
			this.actionConfiguration.Controls.Add(this.actionsChooser);
			this.actionConfiguration.Controls.Add(this.advancedChooser);
			this.actionConfiguration.Dock = System.Windows.Forms.DockStyle.None;
			this.actionConfiguration.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.actionConfiguration.Location = new System.Drawing.Point(0, 0);
			this.actionConfiguration.Name = "actionConfiguration";
			this.actionConfiguration.SelectedIndex = 0;
			this.actionConfiguration.Size = new System.Drawing.Size(480, 538);
			this.actionConfiguration.TabIndex = 0;
			// 
			// overview
			// 
			this.overview.Controls.Add(this.overview_Instructions);
			this.overview.Controls.Add(this.eventName_Label);
			this.overview.Controls.Add(this.name_Label);
			this.overview.Controls.Add(this.option_EventName);
			this.overview.Location = new System.Drawing.Point(0, 0);
			this.overview.Name = "overview";
			this.overview.Size = new System.Drawing.Size(480, 497);
			this.overview.Text = "Overview";
			// 
			// overview_Instructions
			// 
			this.overview_Instructions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.overview_Instructions.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular);
			this.overview_Instructions.ForeColor = System.Drawing.SystemColors.Highlight;
			this.overview_Instructions.Location = new System.Drawing.Point(7, 473);
			this.overview_Instructions.Name = "overview_Instructions";
			this.overview_Instructions.Size = new System.Drawing.Size(466, 24);
			this.overview_Instructions.Text = "Give the event a meaningful name...";
			// 
			// eventName_Label
			// 
			this.eventName_Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.eventName_Label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.eventName_Label.Location = new System.Drawing.Point(7, 39);
			this.eventName_Label.Name = "eventName_Label";
			this.eventName_Label.Size = new System.Drawing.Size(466, 28);
			this.eventName_Label.Text = "Event Name";
			// 
			// name_Label
			// 
			this.name_Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.name_Label.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.name_Label.Location = new System.Drawing.Point(7, 4);
			this.name_Label.Name = "name_Label";
			this.name_Label.Size = new System.Drawing.Size(466, 30);
			this.name_Label.Text = "Event Overview...";
			// 
			// option_EventName
			// 
			this.option_EventName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.option_EventName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.option_EventName.Location = new System.Drawing.Point(7, 70);
			this.option_EventName.MaxLength = 100;
			this.option_EventName.Name = "option_EventName";
			this.option_EventName.Size = new System.Drawing.Size(466, 38);
			this.option_EventName.TabIndex = 0;
			// 
			// applicationChooser
			// 
			this.applicationChooser.Controls.Add(this.application_Label);
			this.applicationChooser.Controls.Add(this.option_Application);
			this.applicationChooser.Controls.Add(this.ApplicationChoiceList);
			this.applicationChooser.Location = new System.Drawing.Point(0, 0);
			this.applicationChooser.Name = "applicationChooser";
			this.applicationChooser.Size = new System.Drawing.Size(480, 497);
			this.applicationChooser.Text = "Application";
			// 
			// application_Label
			// 
			this.application_Label.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.application_Label.Location = new System.Drawing.Point(7, 4);
			this.application_Label.Name = "application_Label";
			this.application_Label.Size = new System.Drawing.Size(466, 30);
			this.application_Label.Text = "When the following is focused...";
			// 
			// ApplicationChoiceList
			// 
			this.ApplicationChoiceList.Activation = System.Windows.Forms.ItemActivation.TwoClick;
			this.ApplicationChoiceList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.ApplicationChoiceList.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ApplicationChoiceList.Columns.Add(this.applicationName);
			this.ApplicationChoiceList.Columns.Add(this.applicationClass);
			this.ApplicationChoiceList.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.ApplicationChoiceList.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ApplicationChoiceList.FullRowSelect = true;
			this.ApplicationChoiceList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			listViewItem1.ForeColor = System.Drawing.SystemColors.Highlight;
			listViewItem1.Text = "> Learn Window Class";
			listViewItem1.SubItems.Add("<learn class>");
			listViewItem2.ForeColor = System.Drawing.SystemColors.Highlight;
			listViewItem2.Text = "> Learn Window Title";
			listViewItem2.SubItems.Add("<learn title>");
			listViewItem3.ForeColor = System.Drawing.SystemColors.Highlight;
			listViewItem3.Text = "> Any Window";
			listViewItem3.SubItems.Add("<any>");
			this.ApplicationChoiceList.Items.Add(listViewItem1);
			this.ApplicationChoiceList.Items.Add(listViewItem2);
			this.ApplicationChoiceList.Items.Add(listViewItem3);
			this.ApplicationChoiceList.Location = new System.Drawing.Point(7, 90);
			this.ApplicationChoiceList.Name = "ApplicationChoiceList";
			this.ApplicationChoiceList.Size = new System.Drawing.Size(466, 400);
			this.ApplicationChoiceList.TabIndex = 2;
			this.ApplicationChoiceList.View = System.Windows.Forms.View.Details;
			this.ApplicationChoiceList.ItemActivate += new System.EventHandler(this.ApplicationChoiceList_ItemActivate);
			// 
			// applicationName
			// 
			this.applicationName.Text = "Name";
			this.applicationName.Width = 300;
			// 
			// applicationClass
			// 
			this.applicationClass.Text = "Class";
			this.applicationClass.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.applicationClass.Width = 0;
			// 
			// orientationChooser
			// 
			this.orientationChooser.Controls.Add(this.orientation_InstructionLabel);
			this.orientationChooser.Controls.Add(this.orientation_Label);
			this.orientationChooser.Controls.Add(this.orientation_ReversePortrait);
			this.orientationChooser.Controls.Add(this.orientation_FaceUp);
			this.orientationChooser.Controls.Add(this.orientation_FaceDown);
			this.orientationChooser.Controls.Add(this.orientation_ReverseLandscape);
			this.orientationChooser.Controls.Add(this.orientation_Landscape);
			this.orientationChooser.Controls.Add(this.orientation_Portrait);
			this.orientationChooser.Location = new System.Drawing.Point(0, 0);
			this.orientationChooser.Name = "orientationChooser";
			this.orientationChooser.Size = new System.Drawing.Size(480, 497);
			this.orientationChooser.Text = "Orientation";
			// 
			// orientation_InstructionLabel
			// 
			this.orientation_InstructionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.orientation_InstructionLabel.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular);
			this.orientation_InstructionLabel.ForeColor = System.Drawing.SystemColors.Highlight;
			this.orientation_InstructionLabel.Location = new System.Drawing.Point(7, 473);
			this.orientation_InstructionLabel.Name = "orientation_InstructionLabel";
			this.orientation_InstructionLabel.Size = new System.Drawing.Size(466, 24);
			this.orientation_InstructionLabel.Text = "Check only the orientations you want the event to apply to...";
			// 
			// orientation_Label
			// 
			this.orientation_Label.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.orientation_Label.Location = new System.Drawing.Point(7, 4);
			this.orientation_Label.Name = "orientation_Label";
			this.orientation_Label.Size = new System.Drawing.Size(466, 30);
			this.orientation_Label.Text = "And the device orientation is...";
			// 
			// orientation_ReversePortrait
			// 
			this.orientation_ReversePortrait.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.orientation_ReversePortrait.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.orientation_ReversePortrait.Location = new System.Drawing.Point(7, 160);
			this.orientation_ReversePortrait.Name = "orientation_ReversePortrait";
			this.orientation_ReversePortrait.Size = new System.Drawing.Size(466, 32);
			this.orientation_ReversePortrait.TabIndex = 7;
			this.orientation_ReversePortrait.Tag = "4";
			this.orientation_ReversePortrait.Text = "Reverse-Portrait";
			// 
			// orientation_FaceUp
			// 
			this.orientation_FaceUp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.orientation_FaceUp.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.orientation_FaceUp.Location = new System.Drawing.Point(7, 236);
			this.orientation_FaceUp.Name = "orientation_FaceUp";
			this.orientation_FaceUp.Size = new System.Drawing.Size(466, 32);
			this.orientation_FaceUp.TabIndex = 9;
			this.orientation_FaceUp.Tag = "16";
			this.orientation_FaceUp.Text = "Face-Up";
			// 
			// orientation_FaceDown
			// 
			this.orientation_FaceDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.orientation_FaceDown.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.orientation_FaceDown.Location = new System.Drawing.Point(7, 198);
			this.orientation_FaceDown.Name = "orientation_FaceDown";
			this.orientation_FaceDown.Size = new System.Drawing.Size(466, 32);
			this.orientation_FaceDown.TabIndex = 8;
			this.orientation_FaceDown.Tag = "32";
			this.orientation_FaceDown.Text = "Face-Down";
			// 
			// orientation_ReverseLandscape
			// 
			this.orientation_ReverseLandscape.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.orientation_ReverseLandscape.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.orientation_ReverseLandscape.Location = new System.Drawing.Point(7, 122);
			this.orientation_ReverseLandscape.Name = "orientation_ReverseLandscape";
			this.orientation_ReverseLandscape.Size = new System.Drawing.Size(466, 32);
			this.orientation_ReverseLandscape.TabIndex = 6;
			this.orientation_ReverseLandscape.Tag = "8";
			this.orientation_ReverseLandscape.Text = "Reverse-Landscape";
			// 
			// orientation_Landscape
			// 
			this.orientation_Landscape.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.orientation_Landscape.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.orientation_Landscape.Location = new System.Drawing.Point(7, 84);
			this.orientation_Landscape.Name = "orientation_Landscape";
			this.orientation_Landscape.Size = new System.Drawing.Size(466, 32);
			this.orientation_Landscape.TabIndex = 5;
			this.orientation_Landscape.Tag = "16";
			this.orientation_Landscape.Text = "Landscape";
			// 
			// orientation_Portrait
			// 
			this.orientation_Portrait.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.orientation_Portrait.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.orientation_Portrait.Location = new System.Drawing.Point(7, 46);
			this.orientation_Portrait.Name = "orientation_Portrait";
			this.orientation_Portrait.Size = new System.Drawing.Size(466, 32);
			this.orientation_Portrait.TabIndex = 4;
			this.orientation_Portrait.Tag = "32";
			this.orientation_Portrait.Text = "Portrait";
			// 
			// stylusChooser
			// 
			this.stylusChooser.Controls.Add(this.stylus_Instructions);
			this.stylusChooser.Controls.Add(this.stylus_Label);
			this.stylusChooser.Controls.Add(this.option_StylusOut);
			this.stylusChooser.Controls.Add(this.option_StylusIn);
			this.stylusChooser.Location = new System.Drawing.Point(0, 0);
			this.stylusChooser.Name = "stylusChooser";
			this.stylusChooser.Size = new System.Drawing.Size(480, 497);
			this.stylusChooser.Text = "Stylus";
			// 
			// stylus_Instructions
			// 
			this.stylus_Instructions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.stylus_Instructions.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular);
			this.stylus_Instructions.ForeColor = System.Drawing.SystemColors.Highlight;
			this.stylus_Instructions.Location = new System.Drawing.Point(7, 473);
			this.stylus_Instructions.Name = "stylus_Instructions";
			this.stylus_Instructions.Size = new System.Drawing.Size(466, 24);
			this.stylus_Instructions.Text = "Check only the stylus states you want the event to apply to...";
			// 
			// stylus_Label
			// 
			this.stylus_Label.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.stylus_Label.Location = new System.Drawing.Point(7, 4);
			this.stylus_Label.Name = "stylus_Label";
			this.stylus_Label.Size = new System.Drawing.Size(466, 30);
			this.stylus_Label.Text = "And the stylus is...";
			// 
			// option_StylusOut
			// 
			this.option_StylusOut.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.option_StylusOut.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.option_StylusOut.Location = new System.Drawing.Point(7, 84);
			this.option_StylusOut.Name = "option_StylusOut";
			this.option_StylusOut.Size = new System.Drawing.Size(466, 32);
			this.option_StylusOut.TabIndex = 11;
			this.option_StylusOut.Tag = "2048";
			this.option_StylusOut.Text = "Removed from the device";
			// 
			// option_StylusIn
			// 
			this.option_StylusIn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.option_StylusIn.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.option_StylusIn.Location = new System.Drawing.Point(7, 46);
			this.option_StylusIn.Name = "option_StylusIn";
			this.option_StylusIn.Size = new System.Drawing.Size(466, 32);
			this.option_StylusIn.TabIndex = 10;
			this.option_StylusIn.Tag = "1024";
			this.option_StylusIn.Text = "Inserted in the device";
			// 
			// actionsChooser
			// 
			this.actionsChooser.Controls.Add(this.event_Instructions);
			this.actionsChooser.Controls.Add(this.option_Key);
			this.actionsChooser.Controls.Add(this.option_DevLock);
			this.actionsChooser.Controls.Add(this.events_Label);
			this.actionsChooser.Controls.Add(this.option_Rotate);
			this.actionsChooser.Controls.Add(this.option_Sound);
			this.actionsChooser.Controls.Add(this.option_Vibrate);
			this.actionsChooser.Controls.Add(this.option_Suspend);
			this.actionsChooser.Controls.Add(this.option_ScreenOff);
			this.actionsChooser.Controls.Add(this.option_Lock);
			this.actionsChooser.Location = new System.Drawing.Point(0, 0);
			this.actionsChooser.Name = "actionsChooser";
			this.actionsChooser.Size = new System.Drawing.Size(480, 497);
			this.actionsChooser.Text = "Actions";
			// 
			// event_Instructions
			// 
			this.event_Instructions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.event_Instructions.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular);
			this.event_Instructions.ForeColor = System.Drawing.SystemColors.Highlight;
			this.event_Instructions.Location = new System.Drawing.Point(7, 473);
			this.event_Instructions.Name = "event_Instructions";
			this.event_Instructions.Size = new System.Drawing.Size(466, 24);
			this.event_Instructions.Text = "Actions are performed from the top down...";
			// 
			// option_Key
			// 
			this.option_Key.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.option_Key.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.option_Key.Location = new System.Drawing.Point(7, 122);
			this.option_Key.Name = "option_Key";
			this.option_Key.Size = new System.Drawing.Size(466, 32);
			this.option_Key.TabIndex = 20;
			this.option_Key.Tag = "8";
			this.option_Key.Text = "Simulate Keypress";
			this.option_Key.CheckStateChanged += new System.EventHandler(this.option_Key_CheckStateChanged);
			// 
			// option_DevLock
			// 
			this.option_DevLock.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.option_DevLock.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.option_DevLock.Location = new System.Drawing.Point(7, 257);
			this.option_DevLock.Name = "option_DevLock";
			this.option_DevLock.Size = new System.Drawing.Size(466, 32);
			this.option_DevLock.TabIndex = 18;
			this.option_DevLock.Tag = "32";
			this.option_DevLock.Text = "Activate Device Lock";
			// 
			// events_Label
			// 
			this.events_Label.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.events_Label.Location = new System.Drawing.Point(7, 4);
			this.events_Label.Name = "events_Label";
			this.events_Label.Size = new System.Drawing.Size(466, 30);
			this.events_Label.Text = "Then...";
			// 
			// advancedChooser
			// 
			this.advancedChooser.Controls.Add(this.option_KeyCode);
			this.advancedChooser.Controls.Add(this.keySelection);
			this.advancedChooser.Controls.Add(this.keySelection_Label);
			this.advancedChooser.Controls.Add(this.soundTest_Button);
			this.advancedChooser.Controls.Add(this.soundFile_FindButton);
			this.advancedChooser.Controls.Add(this.soundFile_Label);
			this.advancedChooser.Controls.Add(this.option_SoundFile);
			this.advancedChooser.Location = new System.Drawing.Point(0, 0);
			this.advancedChooser.Name = "advancedChooser";
			this.advancedChooser.Size = new System.Drawing.Size(480, 497);
			this.advancedChooser.Text = "Advanced";
			// 
			// option_KeyCode
			// 
			this.option_KeyCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.option_KeyCode.Enabled = false;
			this.option_KeyCode.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.option_KeyCode.Location = new System.Drawing.Point(7, 110);
			this.option_KeyCode.Name = "option_KeyCode";
			this.option_KeyCode.Size = new System.Drawing.Size(466, 38);
			this.option_KeyCode.TabIndex = 20;
			// 
			// keySelection
			// 
			this.keySelection.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.keySelection.Enabled = false;
			this.keySelection.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.keySelection.Items.Add("Back,8");
			this.keySelection.Items.Add("Tab,9");
			this.keySelection.Items.Add("LineFeed,10");
			this.keySelection.Items.Add("Clear,12");
			this.keySelection.Items.Add("Return,13");
			this.keySelection.Items.Add("Enter,13");
			this.keySelection.Items.Add("ShiftKey,16");
			this.keySelection.Items.Add("ControlKey,17");
			this.keySelection.Items.Add("Menu,18");
			this.keySelection.Items.Add("Pause,19");
			this.keySelection.Items.Add("Capital,20");
			this.keySelection.Items.Add("CapsLock,20");
			this.keySelection.Items.Add("Escape,27");
			this.keySelection.Items.Add("Space,32");
			this.keySelection.Items.Add("Prior,33");
			this.keySelection.Items.Add("PageUp,33");
			this.keySelection.Items.Add("Next,34");
			this.keySelection.Items.Add("PageDown,34");
			this.keySelection.Items.Add("End,35");
			this.keySelection.Items.Add("Home,36");
			this.keySelection.Items.Add("Left,37");
			this.keySelection.Items.Add("Up,38");
			this.keySelection.Items.Add("Right,39");
			this.keySelection.Items.Add("Down,40");
			this.keySelection.Items.Add("Select,41");
			this.keySelection.Items.Add("Print,42");
			this.keySelection.Items.Add("Execute,43");
			this.keySelection.Items.Add("Snapshot,44");
			this.keySelection.Items.Add("PrintScreen,44");
			this.keySelection.Items.Add("Insert,45");
			this.keySelection.Items.Add("Delete,46");
			this.keySelection.Items.Add("Help,47");
			this.keySelection.Items.Add("D0,48");
			this.keySelection.Items.Add("D1,49");
			this.keySelection.Items.Add("D2,50");
			this.keySelection.Items.Add("D3,51");
			this.keySelection.Items.Add("D4,52");
			this.keySelection.Items.Add("D5,53");
			this.keySelection.Items.Add("D6,54");
			this.keySelection.Items.Add("D7,55");
			this.keySelection.Items.Add("D8,56");
			this.keySelection.Items.Add("D9,57");
			this.keySelection.Items.Add("A,65");
			this.keySelection.Items.Add("B,66");
			this.keySelection.Items.Add("C,67");
			this.keySelection.Items.Add("D,68");
			this.keySelection.Items.Add("E,69");
			this.keySelection.Items.Add("F,70");
			this.keySelection.Items.Add("G,71");
			this.keySelection.Items.Add("H,72");
			this.keySelection.Items.Add("I,73");
			this.keySelection.Items.Add("J,74");
			this.keySelection.Items.Add("K,75");
			this.keySelection.Items.Add("L,76");
			this.keySelection.Items.Add("M,77");
			this.keySelection.Items.Add("N,78");
			this.keySelection.Items.Add("O,79");
			this.keySelection.Items.Add("P,80");
			this.keySelection.Items.Add("Q,81");
			this.keySelection.Items.Add("R,82");
			this.keySelection.Items.Add("S,83");
			this.keySelection.Items.Add("T,84");
			this.keySelection.Items.Add("U,85");
			this.keySelection.Items.Add("V,86");
			this.keySelection.Items.Add("W,87");
			this.keySelection.Items.Add("X,88");
			this.keySelection.Items.Add("Y,89");
			this.keySelection.Items.Add("Z,90");
			this.keySelection.Items.Add("LWin,91");
			this.keySelection.Items.Add("RWin,92");
			this.keySelection.Items.Add("Apps,93");
			this.keySelection.Items.Add("NumPad0,96");
			this.keySelection.Items.Add("NumPad1,97");
			this.keySelection.Items.Add("NumPad2,98");
			this.keySelection.Items.Add("NumPad3,99");
			this.keySelection.Items.Add("NumPad4,100");
			this.keySelection.Items.Add("NumPad5,101");
			this.keySelection.Items.Add("NumPad6,102");
			this.keySelection.Items.Add("NumPad7,103");
			this.keySelection.Items.Add("NumPad8,104");
			this.keySelection.Items.Add("NumPad9,105");
			this.keySelection.Items.Add("Multiply,106");
			this.keySelection.Items.Add("Add,107");
			this.keySelection.Items.Add("Separator,108");
			this.keySelection.Items.Add("Subtract,109");
			this.keySelection.Items.Add("Decimal,110");
			this.keySelection.Items.Add("Divide,111");
			this.keySelection.Items.Add("F1 (Left SoftKey),112");
			this.keySelection.Items.Add("F2 (Right SoftKey),113");
			this.keySelection.Items.Add("F3 (Send),114");
			this.keySelection.Items.Add("F4 (End),115");
			this.keySelection.Items.Add("F5,116");
			this.keySelection.Items.Add("F6,117");
			this.keySelection.Items.Add("F7,118");
			this.keySelection.Items.Add("F8,119");
			this.keySelection.Items.Add("F9,120");
			this.keySelection.Items.Add("F10,121");
			this.keySelection.Items.Add("F11,122");
			this.keySelection.Items.Add("F12,123");
			this.keySelection.Items.Add("F13,124");
			this.keySelection.Items.Add("F14,125");
			this.keySelection.Items.Add("F15,126");
			this.keySelection.Items.Add("F16,127");
			this.keySelection.Items.Add("F17,128");
			this.keySelection.Items.Add("F18,129");
			this.keySelection.Items.Add("F19,130");
			this.keySelection.Items.Add("F20,131");
			this.keySelection.Items.Add("F21,132");
			this.keySelection.Items.Add("F22,133");
			this.keySelection.Items.Add("F23,134");
			this.keySelection.Items.Add("F24,135");
			this.keySelection.Items.Add("NumLock,144");
			this.keySelection.Items.Add("Scroll,145");
			this.keySelection.Items.Add("LShiftKey,160");
			this.keySelection.Items.Add("RShiftKey,161");
			this.keySelection.Items.Add("LControlKey,162");
			this.keySelection.Items.Add("RControlKey,163");
			this.keySelection.Items.Add("LMenu,164");
			this.keySelection.Items.Add("RMenu,165");
			this.keySelection.Items.Add("ProcessKey,229");
			this.keySelection.Items.Add("Attn,246");
			this.keySelection.Items.Add("Crsel,247");
			this.keySelection.Items.Add("Exsel,248");
			this.keySelection.Items.Add("EraseEof,249");
			this.keySelection.Items.Add("Play,250");
			this.keySelection.Items.Add("Zoom,251");
			this.keySelection.Items.Add("Pa1,253");
			this.keySelection.Items.Add("OemClear,254");
			this.keySelection.Location = new System.Drawing.Point(7, 154);
			this.keySelection.Name = "keySelection";
			this.keySelection.Size = new System.Drawing.Size(466, 340);
			this.keySelection.TabIndex = 15;
			this.keySelection.SelectedIndexChanged += new System.EventHandler(this.option_KeySelection_SelectedIndexChanged);
			// 
			// keySelection_Label
			// 
			this.keySelection_Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.keySelection_Label.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.keySelection_Label.Location = new System.Drawing.Point(7, 81);
			this.keySelection_Label.Name = "keySelection_Label";
			this.keySelection_Label.Size = new System.Drawing.Size(466, 26);
			this.keySelection_Label.Text = "If enabled, press the following key...";
			// 
			// soundTest_Button
			// 
			this.soundTest_Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.soundTest_Button.Enabled = false;
			this.soundTest_Button.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.soundTest_Button.Location = new System.Drawing.Point(423, 33);
			this.soundTest_Button.Name = "soundTest_Button";
			this.soundTest_Button.Size = new System.Drawing.Size(50, 38);
			this.soundTest_Button.TabIndex = 8;
			this.soundTest_Button.Text = ">";
			this.soundTest_Button.Click += new System.EventHandler(this.soundTest_Button_Click);
			// 
			// soundFile_FindButton
			// 
			this.soundFile_FindButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.soundFile_FindButton.Enabled = false;
			this.soundFile_FindButton.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.soundFile_FindButton.Location = new System.Drawing.Point(367, 33);
			this.soundFile_FindButton.Name = "soundFile_FindButton";
			this.soundFile_FindButton.Size = new System.Drawing.Size(50, 38);
			this.soundFile_FindButton.TabIndex = 4;
			this.soundFile_FindButton.Text = "...";
			this.soundFile_FindButton.Click += new System.EventHandler(this.soundFile_FindButton_Click);
			// 
			// soundFile_Label
			// 
			this.soundFile_Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.soundFile_Label.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.soundFile_Label.Location = new System.Drawing.Point(7, 4);
			this.soundFile_Label.Name = "soundFile_Label";
			this.soundFile_Label.Size = new System.Drawing.Size(466, 26);
			this.soundFile_Label.Text = "If enabled, play the following sound...";
			// 
			// option_SoundFile
			// 
			this.option_SoundFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.option_SoundFile.Enabled = false;
			this.option_SoundFile.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.option_SoundFile.Location = new System.Drawing.Point(7, 33);
			this.option_SoundFile.Name = "option_SoundFile";
			this.option_SoundFile.Size = new System.Drawing.Size(354, 38);
			this.option_SoundFile.TabIndex = 0;
			// 
			// Configuration_Events_Modify
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(480, 536);
			this.ControlBox = false;
			this.Controls.Add(this.actionConfiguration);
			this.Location = new System.Drawing.Point(0, 52);
			this.Menu = this.mainMenu;
			this.MinimizeBox = false;
			this.Name = "Configuration_Events_Modify";
			this.Text = "Modify Event";
			this.Resize += new System.EventHandler(this.Configuration_Events_Modify_Resize);
			this.actionConfiguration.ResumeLayout(false);
			this.overview.ResumeLayout(false);
			this.applicationChooser.ResumeLayout(false);
			this.orientationChooser.ResumeLayout(false);
			this.stylusChooser.ResumeLayout(false);
			this.actionsChooser.ResumeLayout(false);
			this.advancedChooser.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		
		internal Configuration_Events_Modify(String EventName, String Application, Int32 OrientationMask, Int32 EventMask, String SoundFile, Int32 Key) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			option_EventName.Text = EventName;
			option_Application.Text = Application;
			option_SoundFile.Text = SoundFile;
			option_KeyCode.Text = Key.ToString();

			// Each bit checks one box, for example OrientationMask 1025 (1024 + 1) checks Portrait
			// and Stylus In. Setting Checked after InitializeComponent raises CheckStateChanged,
			// so a preset sound or key action also enables its Advanced controls.
			if ((OrientationMask & 1) > 0)
				this.orientation_Portrait.Checked = true;
			if ((OrientationMask & 2) > 0)
				this.orientation_Landscape.Checked = true;
			if ((OrientationMask & 4) > 0)
				this.orientation_ReversePortrait.Checked = true;
			if ((OrientationMask & 8) > 0)
				this.orientation_ReverseLandscape.Checked = true;
			if ((OrientationMask & 16) > 0)
				this.orientation_FaceDown.Checked = true;
			if ((OrientationMask & 32) > 0)
				this.orientation_FaceUp.Checked = true;

			if ((OrientationMask & 1024) > 0)
				this.option_StylusIn.Checked = true;
			if ((OrientationMask & 2048) > 0)
				this.option_StylusOut.Checked = true;

			// EventMask 130 (128 + 2) checks Simulate Keypress and Play Alert Sound. These bits
			// must stay in step with getEventMask.
			if ((EventMask & 1) > 0)
				this.option_Rotate.Checked = true;
			if ((EventMask & 2) > 0)
				this.option_Sound.Checked = true;
			if ((EventMask & 4) > 0)
				this.option_Vibrate.Checked = true;
			if ((EventMask & 64) > 0)
				this.option_Suspend.Checked = true;
			if ((EventMask & 32) > 0)
				this.option_ScreenOff.Checked = true;
			if ((EventMask & 8) > 0)
				this.option_Lock.Checked = true;
			if ((EventMask & 16) > 0)
				this.option_DevLock.Checked = true;
			if ((EventMask & 128) > 0)
				this.option_Key.Checked = true;

			loadApplicationList();
		}

		/// <summary>
		/// Appends one row per known application after the three command rows. Detail goes in the
		/// hidden column, which becomes option_Application's text when the row is activated.
		/// </summary>
		private void loadApplicationList() {
			foreach (Applications.Application _application in Applications.ApplicationList) {
				String[] _object = new String[2];
				_object[0] = _application.Title;
				_object[1] = _application.Detail;
				ApplicationChoiceList.Items.Add(new ListViewItem(_object));
			}
		}

		/// <summary>
		/// Adds distinct powers of two, so the sum equals a bitwise OR. It is the inverse of the
		/// constructor's decoding; Rotate plus Lock gives 1 + 8 = 9.
		/// </summary>
		internal Int32 getEventMask() {
			Int32 EventMask = 0;
			EventMask += (option_Rotate.Checked) ? 1 : 0;
			EventMask += (option_Sound.Checked) ? 2 : 0;
			EventMask += (option_Vibrate.Checked) ? 4 : 0;
			EventMask += (option_Suspend.Checked) ? 64 : 0;
			EventMask += (option_ScreenOff.Checked) ? 32 : 0;
			EventMask += (option_Lock.Checked) ? 8 : 0;
			EventMask += (option_DevLock.Checked) ? 16 : 0;
			EventMask += (option_Key.Checked) ? 128 : 0;
			return EventMask;
		}

		/// <summary>
		/// Stylus states share this mask with orientations, in bits 1024 and 2048, above the six
		/// orientation bits 1 to 32.
		/// </summary>
		internal Int32 getOrientationMask() {
			Int32 OrientationMask = 0;
			OrientationMask += (orientation_Portrait.Checked) ? 1 : 0;
			OrientationMask += (orientation_Landscape.Checked) ? 2 : 0;
			OrientationMask += (orientation_ReversePortrait.Checked) ? 4 : 0;
			OrientationMask += (orientation_ReverseLandscape.Checked) ? 8 : 0;
			OrientationMask += (orientation_FaceDown.Checked) ? 16 : 0;
			OrientationMask += (orientation_FaceUp.Checked) ? 32 : 0;
			OrientationMask += (option_StylusIn.Checked) ? 1024 : 0;
			OrientationMask += (option_StylusOut.Checked) ? 2048 : 0;
			return OrientationMask;
		}

		/// <summary>
		/// Holds the delegate instance so the handler that was added can be removed later.
		/// </summary>
		private SensorInfo.StylusChanged learningDetector;
		/// <summary>
		/// 1 learns the window class, 2 learns the window title, and 0 means no learning.
		/// </summary>
		private Int32 LearningType;

		/// <summary>
		/// Only an insertion completes learning; removal events are ignored.
		/// </summary>
		private void SensorInfo_stylusChanged(object sender, SensorInfo.StylusStates state) {
			if (state == SensorInfo.StylusStates.Stylus_In) {
				try {
					if (LearningType == 1)
						option_Application.Text = Applications.getForegroundWindowClassName();
					if (LearningType == 2)
						option_Application.Text = Applications.getForegroundWindowTitle();
				} catch {
				} finally {
					// Runs even if reading the foreground window throws, so learning always ends
					// and the controls unlock. The exception is discarded, leaving the text
					// unchanged.
					toggleControlAvailability(DeviceEventProcessor.learning = false, 0);
				}
			}
		}

		/// <summary>
		/// When setting is true, the tabs and Apply are disabled and the stylus handler is
		/// attached. When it is false, they are re-enabled, the handler is detached and Show is
		/// called on the form.
		/// </summary>
		private void toggleControlAvailability(Boolean setting, Int32 LearningType) {
			actionConfiguration.Enabled = !setting;
			applyButton.Enabled = !setting;
			this.LearningType = LearningType;

			if (!setting) {
				SensorInfo.stylusChanged -= learningDetector;
				Show();
			} else {
				learningDetector = new SensorInfo.StylusChanged(this.SensorInfo_stylusChanged);
				SensorInfo.stylusChanged += learningDetector;
			}
		}

		private void Configuration_Events_Modify_Resize(object sender, EventArgs e) {
			// Sizes the visible name column from the screen width minus fixed margins and the
			// hidden column. On a 480-wide screen with a 0-wide class column it gives 480 - 18 - 0
			// - 26 = 436.
			ApplicationChoiceList.Columns[0].Width = Screen.PrimaryScreen.Bounds.Width - 18 - ApplicationChoiceList.Columns[1].Width - 26;
		}

		private void soundFile_FindButton_Click(object sender, EventArgs e) {
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "Sound Files|*.wav";
			// The chosen path replaces the text only on OK. The dialog is disposed either way.
			if (dlg.ShowDialog() == DialogResult.OK) {
				option_SoundFile.Text = dlg.FileName;
			}
			dlg.Dispose();
		}

		private void soundTest_Button_Click(object sender, EventArgs e) {
			Sound.PlaySound(option_SoundFile.Text);
		}

		private void cancelButton_Click(object sender, EventArgs e) {
			// While learning, Cancel only aborts learning and leaves the dialog open. Otherwise it
			// sets DialogResult, which closes a modal form.
			if (DeviceEventProcessor.learning) {
				toggleControlAvailability(DeviceEventProcessor.learning = false, 0);
			} else {
				DialogResult = DialogResult.Cancel;
			}
		}

		private void applyButton_Click(object sender, EventArgs e) {
			DialogResult = DialogResult.OK;
		}

		private void ApplicationChoiceList_ItemActivate(object sender, EventArgs e) {
			if (ApplicationChoiceList.SelectedIndices.Count > 0) {
				// Reads the hidden second column, which holds either a command marker or an
				// application's Detail.
				String data = ApplicationChoiceList.Items[ApplicationChoiceList.SelectedIndices[0]].SubItems[1].Text;
				switch (data) {
				case "<any>":
					// "*" is the value written for the Any Window row.
					option_Application.Text = "*";
					break;
				case "<learn class>":
					toggleControlAvailability(DeviceEventProcessor.learning = true, 1);
					break;
				case "<learn title>":
					toggleControlAvailability(DeviceEventProcessor.learning = true, 2);
					break;
				default:
					option_Application.Text = data;
					break;
				}

			}
		}

		private void option_Sound_CheckStateChanged(object sender, EventArgs e) {
			// One assignment keeps the browse button, test button and path box enabled exactly
			// when the sound action is checked.
			soundFile_FindButton.Enabled = soundTest_Button.Enabled = option_SoundFile.Enabled = option_Sound.Checked;
		}

		private void option_Key_CheckStateChanged(object sender, EventArgs e) {
			option_KeyCode.Enabled = keySelection.Enabled = option_Key.Checked;
		}

		private void option_KeySelection_SelectedIndexChanged(object sender, EventArgs e) {
			// Takes the part after the comma. For "Return,13" the key code text becomes "13".
			option_KeyCode.Text = keySelection.SelectedItem.ToString().Split(',')[1];
		}
	}
}
