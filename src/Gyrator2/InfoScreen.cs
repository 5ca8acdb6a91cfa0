/*
 * Main window that shows the latest orientation and stylus state reported by SensorInfo and, on
 * each change, has DeviceEventProcessor run the matching event rules. The constructor subscribes
 * to SensorInfo's static events, and Dispose unsubscribes from them and tries to return the screen
 * to Angle0. Its menu opens the event and general configuration dialogs modally, shows an about
 * box, minimises the window or exits. When Options.hideOnLoad is set, the window minimises itself
 * on its first paint.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using ScreenOrientation = Microsoft.WindowsCE.Forms.ScreenOrientation;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Gyrator2
{
    public class InfoScreen : System.Windows.Forms.Form
    {
        private System.Windows.Forms.MainMenu mainMenu_Container;
        private System.Windows.Forms.MenuItem minimise_MenuItem;
        private System.Windows.Forms.MenuItem mainMenu;
        private System.Windows.Forms.MenuItem about_MenuItem;
        private System.Windows.Forms.MenuItem separator1;
        private System.Windows.Forms.MenuItem exit_MenuItem;

        /// <summary>
        /// Native Windows CE call, used here to minimise this form by its window handle.
        /// </summary>
        [DllImport("coredll.dll")]
        private static extern int ShowWindow(IntPtr hWnd, int nCmdShow);

        private System.Windows.Forms.Label orientation_Title;
        private System.Windows.Forms.Label orientation_Display;
        private System.Windows.Forms.MenuItem options_General_MenuItem;
        private MenuItem options_Events_MenuItem;
        private Label stylus_Display;
        private Label stylus_Title;
        private Label information_Display;
        private Label information_Title;


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // A failure while setting the orientation is ignored so that the rest of disposal
                // still runs.
                SystemSettings.ScreenOrientation = ScreenOrientation.Angle0;
            }
            catch
            { }

            if (disposing)
            {
                // The static events would otherwise keep referencing this form and call into its
                // disposed labels. Removing a newly built delegate works because delegates compare
                // equal by target and method.
                SensorInfo.vectorsChanged -= new SensorInfo.VectorsChanged(SensorInfo_vectorsChanged);
                SensorInfo.stylusChanged -= new SensorInfo.StylusChanged(SensorInfo_stylusChanged);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InfoScreen));
            this.mainMenu_Container = new System.Windows.Forms.MainMenu();
            this.minimise_MenuItem = new System.Windows.Forms.MenuItem();
            this.mainMenu = new System.Windows.Forms.MenuItem();
            this.options_Events_MenuItem = new System.Windows.Forms.MenuItem();
            this.options_General_MenuItem = new System.Windows.Forms.MenuItem();
            this.about_MenuItem = new System.Windows.Forms.MenuItem();
            this.separator1 = new System.Windows.Forms.MenuItem();
            this.exit_MenuItem = new System.Windows.Forms.MenuItem();
            this.orientation_Title = new System.Windows.Forms.Label();
            this.orientation_Display = new System.Windows.Forms.Label();
            this.stylus_Display = new System.Windows.Forms.Label();
            this.stylus_Title = new System.Windows.Forms.Label();
            this.information_Display = new System.Windows.Forms.Label();
            this.information_Title = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mainMenu_Container
            // 
            this.mainMenu_Container.MenuItems.Add(this.minimise_MenuItem);
            this.mainMenu_Container.MenuItems.Add(this.mainMenu);
            // 
            // minimise_MenuItem
            // 
            this.minimise_MenuItem.Text = "Minimise";
            this.minimise_MenuItem.Click += new System.EventHandler(this.minimise_MenuItem_Click);
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.Add(this.options_Events_MenuItem);
            this.mainMenu.MenuItems.Add(this.options_General_MenuItem);
            this.mainMenu.MenuItems.Add(this.about_MenuItem);
            this.mainMenu.MenuItems.Add(this.separator1);
            this.mainMenu.MenuItems.Add(this.exit_MenuItem);
            this.mainMenu.Text = "Menu";
            // 
            // options_Events_MenuItem
            // 
            this.options_Events_MenuItem.Text = "Events...";
            this.options_Events_MenuItem.Click += new System.EventHandler(this.options_Events_MenuItem_Click);
            // 
            // options_General_MenuItem
            // 
            this.options_General_MenuItem.Text = "Options...";
            this.options_General_MenuItem.Click += new System.EventHandler(this.options_General_MenuItem_Click);
            // 
            // about_MenuItem
            // 
            this.about_MenuItem.Text = "About";
            this.about_MenuItem.Click += new System.EventHandler(this.about_MenuItem_Click);
            // 
            // separator1
            // 
            this.separator1.Text = "-";
            // 
            // exit_MenuItem
            // 
            this.exit_MenuItem.Text = "Exit";
            this.exit_MenuItem.Click += new System.EventHandler(this.exit_MenuItem_Click);
            // 
            // orientation_Title
            // 
            this.orientation_Title.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.orientation_Title.ForeColor = System.Drawing.SystemColors.Highlight;
            this.orientation_Title.Location = new System.Drawing.Point(3, 3);
            this.orientation_Title.Name = "orientation_Title";
            this.orientation_Title.Size = new System.Drawing.Size(75, 15);
            this.orientation_Title.Text = "Orientation";
            // 
            // orientation_Display
            // 
            this.orientation_Display.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.orientation_Display.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.orientation_Display.Location = new System.Drawing.Point(84, 3);
            this.orientation_Display.Name = "orientation_Display";
            this.orientation_Display.Size = new System.Drawing.Size(153, 15);
            this.orientation_Display.Text = "<orientation>";
            this.orientation_Display.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // stylus_Display
            // 
            this.stylus_Display.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.stylus_Display.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.stylus_Display.Location = new System.Drawing.Point(84, 18);
            this.stylus_Display.Name = "stylus_Display";
            this.stylus_Display.Size = new System.Drawing.Size(153, 15);
            this.stylus_Display.Text = "<stylus>";
            this.stylus_Display.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // stylus_Title
            // 
            this.stylus_Title.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.stylus_Title.ForeColor = System.Drawing.SystemColors.Highlight;
            this.stylus_Title.Location = new System.Drawing.Point(3, 18);
            this.stylus_Title.Name = "stylus_Title";
            this.stylus_Title.Size = new System.Drawing.Size(75, 15);
            this.stylus_Title.Text = "Stylus";
            // 
            // information_Display
            // 
            this.information_Display.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.information_Display.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.information_Display.Location = new System.Drawing.Point(84, 250);
            this.information_Display.Name = "information_Display";
            this.information_Display.Size = new System.Drawing.Size(153, 15);
            this.information_Display.Text = "contact@gyrator.example";
            this.information_Display.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // information_Title
            // 
            this.information_Title.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.information_Title.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.information_Title.ForeColor = System.Drawing.SystemColors.Highlight;
            this.information_Title.Location = new System.Drawing.Point(3, 250);
            this.information_Title.Name = "information_Title";
            this.information_Title.Size = new System.Drawing.Size(75, 15);
            this.information_Title.Text = "Contact";
            // 
            // InfoScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Desktop;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.information_Display);
            this.Controls.Add(this.information_Title);
            this.Controls.Add(this.stylus_Display);
            this.Controls.Add(this.stylus_Title);
            this.Controls.Add(this.orientation_Display);
            this.Controls.Add(this.orientation_Title);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.mainMenu_Container;
            this.Name = "InfoScreen";
            this.Text = "Gyrator 2";
            this.ResumeLayout(false);

        }
        #endregion

        public InfoScreen()
        {

            InitializeComponent();

            #region Event Handler Hookups

            // Hook up our event handler so that the Sensor tells us when to
            // update the UI
            SensorInfo.vectorsChanged += new SensorInfo.VectorsChanged(SensorInfo_vectorsChanged);
            SensorInfo.stylusChanged += new SensorInfo.StylusChanged(SensorInfo_stylusChanged);

            #endregion

            // A Paint handler is attached only when hiding on load is enabled, and it detaches
            // itself after one call.
            if (Options.hideOnLoad)
            {
                hideOnLoad = new PaintEventHandler(hideOnLoad_Handler);
                this.Paint += hideOnLoad;
            }

        }
        // Used to auto-hide on startup
        // Must be added before ShowWindow
        private PaintEventHandler hideOnLoad;

        // After added, does what it says ...
        private void hideOnLoad_Handler(object sender, PaintEventArgs e)
        {
            // The handler is removed first so that later repaints, such as after the window is
            // restored, do not minimise it again.
            this.Paint -= hideOnLoad;
            // 6 is the Win32 SW_MINIMIZE show command.
            ShowWindow(Handle, 6);
        }

        private void SensorInfo_stylusChanged(object sender, SensorInfo.StylusStates state)
        {
            stylus_Display.Text = state.ToString();
            // The display is updated before DeviceEventProcessor acts on the new stylus state.
            DeviceEventProcessor.ProcessStylusEvents();
        }

        // this is the method we hooked up to the delegate above.
        // Here, the SensorInfo class tells us when we have a new
        // Orientation and with that, we update the display and
        // process the orientation events
        private void SensorInfo_vectorsChanged(object sender, SensorInfo.Orientations newOrientation)
        {
            orientation_Display.Text = newOrientation.ToString();
            DeviceEventProcessor.ProcessOrientationEvents();

        }


        private void minimise_MenuItem_Click(object sender, System.EventArgs e)
        {
            ShowWindow(Handle, 6);
        }

        private void exit_MenuItem_Click(object sender, System.EventArgs e)
        {
            Application.Exit();
        }

        private void about_MenuItem_Click(object sender, System.EventArgs e)
        {
            // The version shown is read from the running assembly's name.
            Assembly info = Assembly.GetExecutingAssembly();
            AssemblyName name = info.GetName();
            MessageBox.Show("Gyrator 2\r\n\r\nThe only screen rotation tool you need, now for ALL devices!\r\n\r\nVersion: " + name.Version.ToString(), "About");
        }

        private void options_Events_MenuItem_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the dialog closes. This form is then shown again and the
            // dialog is disposed.
            Form x = new Configuration_Events();
            x.ShowDialog();
            this.Show();
            x.Dispose();
        }

        private void options_General_MenuItem_Click(object sender, EventArgs e)
        {
            // Same modal pattern as the events dialog: block, re-show this form, then dispose.
            Form x = new Configuration_General();
            x.ShowDialog();
            this.Show();
            x.Dispose();
        }

    }
}
