/*
 * Lets the user edit the device event rules held in DeviceEventProcessor.EventsList as rows of a
 * ListView, and writes the edited list back only when Apply is chosen. The constructor copies
 * every rule into a row of seven text columns, and all later edits (add, edit, remove, reorder,
 * activation toggles) change only those row texts. The context menu's Popup handler enables items
 * according to the current selection, and the click handlers rely on this instead of checking the
 * selection themselves. Apply parses every row back into DeviceEvent objects, replaces the shared
 * list and saves it, while Cancel leaves the shared list untouched.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

namespace Gyrator2
{
    public class Configuration_Events : System.Windows.Forms.Form
    {
        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.ListView eventsList;
        private System.Windows.Forms.MenuItem cancelButton;
        private System.Windows.Forms.MenuItem applyButton;
        private System.Windows.Forms.ContextMenu contextMenu;
        private System.Windows.Forms.MenuItem addEvent_MenuItem;
        private System.Windows.Forms.MenuItem editEvent_MenuItem;
        private System.Windows.Forms.MenuItem removeEvent_MenuItem;
        /// <summary>
        /// Column 3, whose text is the rule's DetectionMask.
        /// </summary>
        private System.Windows.Forms.ColumnHeader orientationMask;
        /// <summary>
        /// Column 4, whose text is the rule's OptionMask.
        /// </summary>
        private System.Windows.Forms.ColumnHeader eventMask;
        private System.Windows.Forms.ColumnHeader applicationName;
        private System.Windows.Forms.MenuItem promote_MenuItem;
        private System.Windows.Forms.MenuItem demote_MenuItem;
        private System.Windows.Forms.MenuItem menuItem1;
        /// <summary>
        /// Column 2, holding the activation bit mask built by getActivationMask.
        /// </summary>
        private ColumnHeader eventActivation;
        private MenuItem activationOrientation;
        private MenuItem activationStylus;
        private MenuItem menuItem2;
        private Label instructions_Label;
        private ColumnHeader soundFile;
        private ColumnHeader eventName;
        /// <summary>
        /// Column 6, holding the key code as an integer string.
        /// </summary>
        private ColumnHeader key;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public Configuration_Events()
        {
            // The list control must exist before loadEvents fills it, so InitializeComponent runs
            // first.
            InitializeComponent();
            loadEvents();
        }


        /// <summary>
        /// Adds one row per rule, in list order. The subitem order (name, application, activation,
        /// detection mask, option mask, sound file, key) is the index layout that saveEvents,
        /// editEvent_MenuItem_Click and contextMenu_Popup read back, so it must stay in step with
        /// them.
        /// </summary>
        private void loadEvents()
        {
            foreach (DeviceEventProcessor.DeviceEvent de in  DeviceEventProcessor.EventsList)
            {
                ListViewItem lvi = new ListViewItem(
                    new string[] {de.EventName, de.Application, de.Activation.ToString(), de.DetectionMask.ToString(), de.OptionMask.ToString(), de.SoundFile, de.Key.ToString()});

                this.eventsList.Items.Add(lvi);
            }
        }

        /// <summary>
        /// Rebuilds every rule from its row. Columns 2, 3, 4 and 6 go through int.Parse, so
        /// non-numeric text in any of them throws here before the shared list is replaced.
        /// </summary>
        private void saveEvents()
        {
            ArrayList eventArray = new ArrayList();

            foreach (ListViewItem lvi in eventsList.Items)
            {
                // The constructor takes activation first, then name, application, detection mask,
                // option mask, sound file and key, which differs from the column order.
                DeviceEventProcessor.DeviceEvent de = new DeviceEventProcessor.DeviceEvent(int.Parse(lvi.SubItems[2].Text),
                    lvi.SubItems[0].Text,
                    lvi.SubItems[1].Text, 
                    int.Parse(lvi.SubItems[3].Text), 
                    int.Parse(lvi.SubItems[4].Text), 
                    lvi.SubItems[5].Text,
                    int.Parse(lvi.SubItems[6].Text));
                eventArray.Add(de);
            }

            // Row order becomes rule order in the shared list.
            DeviceEventProcessor.EventsList = eventArray;

            DeviceEventProcessor.saveEvents();

        }


        /// <summary>
        /// Inserts a default rule above the first selected row, pushing that row down, or appends
        /// it when nothing is selected. The default has all masks and the key set to zero and an
        /// empty application and sound file.
        /// </summary>
        private void addEvent_MenuItem_Click(object sender, System.EventArgs e)
        {
            if (eventsList.SelectedIndices.Count > 0)
            {
                // At least one item selected
                ListView.ListViewItemCollection i = eventsList.Items;
                int index = eventsList.SelectedIndices[0];
                i.Insert(index, new ListViewItem(new string[] { "New Rule", "", "0", "0", "0", "","0" }));

            }
            else
            {
                // No items selected
                eventsList.Items.Add(new ListViewItem(new string[] { "New Rule", "", "0", "0", "0", "","0" }));
            }
        }

        private void editEvent_MenuItem_Click(object sender, System.EventArgs e)
        {
            // Only the selected row's columns other than activation are passed to the dialog. The
            // activation column is changed through the context menu toggles instead.
            Configuration_Events_Modify cem = new Configuration_Events_Modify(
                                eventsList.Items[eventsList.SelectedIndices[0]].SubItems[0].Text
                                , eventsList.Items[eventsList.SelectedIndices[0]].SubItems[1].Text
                                , int.Parse(eventsList.Items[eventsList.SelectedIndices[0]].SubItems[3].Text)
                                , int.Parse(eventsList.Items[eventsList.SelectedIndices[0]].SubItems[4].Text)
                                , eventsList.Items[eventsList.SelectedIndices[0]].SubItems[5].Text
                                , int.Parse(eventsList.Items[eventsList.SelectedIndices[0]].SubItems[6].Text));

            if (cem.ShowDialog() == DialogResult.OK)
            {
                // Commas are stripped from the free-text fields before they are stored in the row.
                eventsList.Items[eventsList.SelectedIndices[0]].SubItems[0].Text = cem.option_EventName.Text.Replace(",", "");
                eventsList.Items[eventsList.SelectedIndices[0]].SubItems[1].Text = cem.option_Application.Text.Replace(",", "");
                eventsList.Items[eventsList.SelectedIndices[0]].SubItems[3].Text = cem.getOrientationMask().ToString();
                eventsList.Items[eventsList.SelectedIndices[0]].SubItems[4].Text = cem.getEventMask().ToString();
                eventsList.Items[eventsList.SelectedIndices[0]].SubItems[5].Text = cem.option_SoundFile.Text.Replace(",", "");
                eventsList.Items[eventsList.SelectedIndices[0]].SubItems[6].Text = cem.option_KeyCode.Text;
            }
            // The dialog is disposed whether or not it returned OK, and then this form is shown
            // again.
            cem.Dispose();
            this.Show();
        }

        private void removeEvent_MenuItem_Click(object sender, System.EventArgs e)
        {
            // This runs only with a selection, because contextMenu_Popup disables the item
            // otherwise. Only the first selected row is removed.
            eventsList.Items.RemoveAt(eventsList.SelectedIndices[0]);
        }

        private void applyButton_Click(object sender, System.EventArgs e)
        {
            saveEvents();
            // Setting DialogResult closes this modal form and returns OK to the caller of
            // ShowDialog.
            this.DialogResult = DialogResult.OK;
        }

        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            // The rows are discarded without touching DeviceEventProcessor.EventsList, since only
            // saveEvents writes to it.
            this.DialogResult = DialogResult.Cancel;
        }

        private void Configuration_Events_Resize(object sender, System.EventArgs e)
        {
            // Gives the name column whatever screen width the next four columns and a 16-pixel
            // margin leave. With the designer widths 0, 20, 0 and 0 on a 240-pixel screen, it gets
            // 240 - 36 = 204. Columns 5 and 6 are not counted.
            eventsList.Columns[0].Width = Screen.PrimaryScreen.Bounds.Width -
                (eventsList.Columns[1].Width +
                eventsList.Columns[2].Width +
                eventsList.Columns[3].Width +
                eventsList.Columns[4].Width + 16);
        }

        private void contextMenu_Popup(object sender, System.EventArgs e)
        {
            // The click handlers index SelectedIndices[0] without checking, so each item that
            // needs a selection is enabled only when one exists.
            editEvent_MenuItem.Enabled = (eventsList.SelectedIndices.Count > 0);
            removeEvent_MenuItem.Enabled = (eventsList.SelectedIndices.Count > 0);

            // Promote is off for the first row and demote is off for the last, which keeps
            // MoveEventUp and MoveEventDown inside the list bounds.
            promote_MenuItem.Enabled = (eventsList.SelectedIndices.Count > 0 && eventsList.SelectedIndices[0] > 0);
            demote_MenuItem.Enabled = (eventsList.SelectedIndices.Count > 0 && eventsList.SelectedIndices[0] < eventsList.Items.Count - 1);

            activationStylus.Enabled = (eventsList.SelectedIndices.Count > 0);
            activationOrientation.Enabled = (eventsList.SelectedIndices.Count > 0);

            // The Enabled test short-circuits, so the activation column is parsed only when a row
            // is selected. Bit 2 marks stylus activation and bit 1 marks orientation, so a value
            // of 3 checks both items.
            activationStylus.Checked = (activationStylus.Enabled && (int.Parse(eventsList.Items[eventsList.SelectedIndices[0]].SubItems[2].Text) & 2) > 0);
            activationOrientation.Checked = (activationOrientation.Enabled && (int.Parse(eventsList.Items[eventsList.SelectedIndices[0]].SubItems[2].Text) & 1) > 0);

        }

        private void promote_MenuItem_Click(object sender, EventArgs e)
        {
            MoveEventUp(eventsList.Items[eventsList.SelectedIndices[0]]);
            eventsList.Refresh();
        }

        private void demote_MenuItem_Click(object sender, EventArgs e)
        {
            MoveEventDown(eventsList.Items[eventsList.SelectedIndices[0]]);
            eventsList.Refresh();
        }

        private void MoveEventUp(ListViewItem item)
        {
            // 'item' is the item  
            // to be moved up 
            int iIndex = eventsList.Items.IndexOf
                                  (item);

            // Removing the row and re-inserting it one place earlier shifts it up. The item is
            // then re-selected so the selection follows it.
            eventsList.Items.Remove(item);
            eventsList.Items.Insert(iIndex - 1, item);
            item.Selected = true;

        }

        private void MoveEventDown(ListViewItem item)
        {
            // 'item' is the item  
            // to be moved down 
            int iIndex = eventsList.Items.IndexOf
                                       (item);

            // After removal the list is one shorter, so inserting at iIndex + 1 lands one place
            // later. For example, with three rows, moving row 1 removes it and inserts it at 2,
            // the end.
            eventsList.Items.Remove(item);
            eventsList.Items.Insert(iIndex + 1, item);
            item.Selected = true;
        }

        private void activationStylus_Click(object sender, EventArgs e)
        {
            // The check mark is flipped first because getActivationMask reads the current states
            // of both items to rebuild the column.
            activationStylus.Checked = !activationStylus.Checked;
            eventsList.Items[eventsList.SelectedIndices[0]].SubItems[2].Text = getActivationMask().ToString();
        }

        private void activationOrientation_Click(object sender, EventArgs e)
        {
            activationOrientation.Checked = !activationOrientation.Checked;
            eventsList.Items[eventsList.SelectedIndices[0]].SubItems[2].Text = getActivationMask().ToString();
        }

        /// <summary>
        /// Sums 2 for stylus and 1 for orientation from the menu check marks, giving a value from 0
        /// to 3.
        /// </summary>
        private int getActivationMask()
        {
            int activationMask = 0;
            activationMask += (activationStylus.Checked) ? 2 : 0;
            activationMask += (activationOrientation.Checked) ? 1 : 0;
            return activationMask;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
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
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.cancelButton = new System.Windows.Forms.MenuItem();
            this.applyButton = new System.Windows.Forms.MenuItem();
            this.eventsList = new System.Windows.Forms.ListView();
            this.eventName = new System.Windows.Forms.ColumnHeader();
            this.applicationName = new System.Windows.Forms.ColumnHeader();
            this.eventActivation = new System.Windows.Forms.ColumnHeader();
            this.orientationMask = new System.Windows.Forms.ColumnHeader();
            this.eventMask = new System.Windows.Forms.ColumnHeader();
            this.soundFile = new System.Windows.Forms.ColumnHeader();
            this.contextMenu = new System.Windows.Forms.ContextMenu();
            this.activationOrientation = new System.Windows.Forms.MenuItem();
            this.activationStylus = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.promote_MenuItem = new System.Windows.Forms.MenuItem();
            this.demote_MenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.addEvent_MenuItem = new System.Windows.Forms.MenuItem();
            this.editEvent_MenuItem = new System.Windows.Forms.MenuItem();
            this.removeEvent_MenuItem = new System.Windows.Forms.MenuItem();
            this.instructions_Label = new System.Windows.Forms.Label();
            this.key = new System.Windows.Forms.ColumnHeader();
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
            // eventsList
            // 
            this.eventsList.Activation = System.Windows.Forms.ItemActivation.TwoClick;
            this.eventsList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.eventsList.Columns.Add(this.eventName);
            this.eventsList.Columns.Add(this.applicationName);
            this.eventsList.Columns.Add(this.eventActivation);
            this.eventsList.Columns.Add(this.orientationMask);
            this.eventsList.Columns.Add(this.eventMask);
            this.eventsList.Columns.Add(this.soundFile);
            this.eventsList.Columns.Add(this.key);
            this.eventsList.ContextMenu = this.contextMenu;
            this.eventsList.ForeColor = System.Drawing.SystemColors.ControlText;
            this.eventsList.FullRowSelect = true;
            this.eventsList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.eventsList.Location = new System.Drawing.Point(3, 3);
            this.eventsList.Name = "eventsList";
            this.eventsList.Size = new System.Drawing.Size(234, 241);
            this.eventsList.TabIndex = 0;
            this.eventsList.View = System.Windows.Forms.View.Details;
            // 
            // eventName
            // 
            this.eventName.Text = "Name";
            this.eventName.Width = 100;
            // 
            // applicationName
            // 
            this.applicationName.Text = "Application";
            this.applicationName.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.applicationName.Width = 0;
            // 
            // eventActivation
            // 
            this.eventActivation.Text = "Activation";
            this.eventActivation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.eventActivation.Width = 20;
            // 
            // orientationMask
            // 
            this.orientationMask.Text = "Orientation";
            this.orientationMask.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.orientationMask.Width = 0;
            // 
            // eventMask
            // 
            this.eventMask.Text = "Mask";
            this.eventMask.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.eventMask.Width = 0;
            // 
            // soundFile
            // 
            this.soundFile.Text = "Sound";
            this.soundFile.Width = 0;
            // 
            // contextMenu
            // 
            this.contextMenu.MenuItems.Add(this.activationOrientation);
            this.contextMenu.MenuItems.Add(this.activationStylus);
            this.contextMenu.MenuItems.Add(this.menuItem2);
            this.contextMenu.MenuItems.Add(this.promote_MenuItem);
            this.contextMenu.MenuItems.Add(this.demote_MenuItem);
            this.contextMenu.MenuItems.Add(this.menuItem1);
            this.contextMenu.MenuItems.Add(this.addEvent_MenuItem);
            this.contextMenu.MenuItems.Add(this.editEvent_MenuItem);
            this.contextMenu.MenuItems.Add(this.removeEvent_MenuItem);
            this.contextMenu.Popup += new System.EventHandler(this.contextMenu_Popup);
            // 
            // activationOrientation
            // 
            this.activationOrientation.Text = "Orientation";
            this.activationOrientation.Click += new System.EventHandler(this.activationOrientation_Click);
            // 
            // activationStylus
            // 
            this.activationStylus.Text = "Stylus";
            this.activationStylus.Click += new System.EventHandler(this.activationStylus_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Enabled = false;
            this.menuItem2.Text = "-";
            // 
            // promote_MenuItem
            // 
            this.promote_MenuItem.Text = "Promote";
            this.promote_MenuItem.Click += new System.EventHandler(this.promote_MenuItem_Click);
            // 
            // demote_MenuItem
            // 
            this.demote_MenuItem.Text = "Demote";
            this.demote_MenuItem.Click += new System.EventHandler(this.demote_MenuItem_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Enabled = false;
            this.menuItem1.Text = "-";
            // 
            // addEvent_MenuItem
            // 
            this.addEvent_MenuItem.Text = "Add Event";
            this.addEvent_MenuItem.Click += new System.EventHandler(this.addEvent_MenuItem_Click);
            // 
            // editEvent_MenuItem
            // 
            this.editEvent_MenuItem.Text = "Edit Event";
            this.editEvent_MenuItem.Click += new System.EventHandler(this.editEvent_MenuItem_Click);
            // 
            // removeEvent_MenuItem
            // 
            this.removeEvent_MenuItem.Text = "Remove Event";
            this.removeEvent_MenuItem.Click += new System.EventHandler(this.removeEvent_MenuItem_Click);
            // 
            // instructions_Label
            // 
            this.instructions_Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.instructions_Label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.instructions_Label.Location = new System.Drawing.Point(3, 250);
            this.instructions_Label.Name = "instructions_Label";
            this.instructions_Label.Size = new System.Drawing.Size(234, 15);
            this.instructions_Label.Text = "Tap and hold on the list above for options...";
            // 
            // key
            // 
            this.key.Text = "Key";
            this.key.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.key.Width = 0;
            // 
            // Configuration_Events
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.instructions_Label);
            this.Controls.Add(this.eventsList);
            this.Menu = this.mainMenu;
            this.MinimizeBox = false;
            this.Name = "Configuration_Events";
            this.Text = "Event Configuration";
            this.Resize += new System.EventHandler(this.Configuration_Events_Resize);
            this.ResumeLayout(false);

        }
        #endregion





    }
}
