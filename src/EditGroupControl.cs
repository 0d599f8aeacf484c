using System;
using System.Windows.Forms;
using OBTEDOR;
using CustomControls;
using System.Drawing;

namespace OBTEDOR
{
    /// <summary>
    /// This class contains EditGroup content which can be added to a popup window or another form for editing
    /// single/multiple SMs of a device group.
    /// </summary>
    /// 
    public partial class EditGroupControl : UserControl
    {
        private int dpi = 96;
        public EditGroupControl()
        {
            InitializeComponent();

            EditGroupPanel.BackColor = Color.Transparent;
            this.BackColor = Color.Transparent;

            EditGroupPanel.Visible = true;
            // The custom scrollbar stays hidden until AddRow finds the panel's own vertical
            // scrollbar visible.
            editGroupCustomScrollbar.Visible = false;

            // The horizontal DPI is kept so that AddRow can scale the scrollbar's SmallChange.
            Graphics graphics = this.CreateGraphics();
            dpi = (int)graphics.DpiX;
            graphics.Dispose();
        }

        public bool IsDeviceListEmpty()
        {
            if (EditGroupPanel.Controls.Count == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public uint GetTotalItems()
        {
            uint totalItems = 0;
            // Every child of the panel is cast to MyGroupListItem, so a child of any other type
            // throws InvalidCastException.
            foreach (MyGroupListItem item in EditGroupPanel.Controls)
            {
                totalItems++;
            }
            return totalItems;
        }

        /// <summary>
        /// Get all items of the control in MyDevice.Properties struct and return number of items found
        /// </summary>
        /// <param name="propList"> MyDevice.Properties struct </param>
        /// <param name="Size"> expected no. of items to be loaded </param>
        /// <returns></returns>
        public uint GetAllRows(ref MyDevice.Properties[] propList, int Size)
        {
            // Copying stops once Size items have been copied. If Size starts at zero or below it
            // never reaches zero, so propList must then hold every row.
            uint numItems = 0;

            // Look for the device among already chosen devices.
            foreach (MyGroupListItem item in EditGroupPanel.Controls)
            {

                propList[numItems] = item.prop;
                numItems++;
                Size--;
                if (Size == 0)
                {
                    break;
                }
            }
            return numItems;
        }

        /// <summary>
        /// Get all items which are not checked from control in MyDevice.Properties struct
        /// </summary>
        /// <param name="propList"> MyDevice.Properties struct </param>
        /// <param name="Size"> expected no. of items to be loaded </param>
        /// <returns></returns>
        public uint GetAllUnCheckedDeviceItems(ref MyDevice.Properties[] propList, int Size)
        {
            uint numItems = 0;
            // Look for the device among already chosen devices.
            foreach (MyGroupListItem item in EditGroupPanel.Controls)
            {
                // Rows past Size are skipped, but the loop still visits every row.
                if (!item.Checked && numItems < Size)
                {
                    propList[numItems] = item.prop;
                    numItems++;
                }
            }
            return numItems;
        }

        /// <summary>
        /// Get all items which are checked from control in MyDevice.Properties struct
        /// </summary>
        /// <param name="propList"> MyDevice.Properties struct </param>
        /// <param name="Size"> expected no. of items to be loaded </param>
        /// <returns></returns>
        public uint GetAllCheckedDeviceItems(ref MyDevice.Properties[] propList, int Size)
        {
            uint numItems = 0;
            // Look for the device among already chosen devices.
            foreach (MyGroupListItem item in EditGroupPanel.Controls)
            {
                if (item.Checked && numItems < Size)
                {
                    propList[numItems] = item.prop;
                    numItems++;
                }
            }
            return numItems;
        }

        /// <summary>
        /// Method to add a row to EditGroupPanel 
        /// </summary>
        /// <param name="subItem"> MyDevice.Properties struct </param>
        /// <param name="Checked"> boolean which tells whether item is to be checked or not </param>
        public void AddRow(MyDevice.Properties subItem, bool Checked)
        {
            // Make sure EditGroup panel is visible to accept controls
            if (!EditGroupPanel.Visible)
            {
                EditGroupPanel.Show();
            }
            MyGroupListItem device = null;
            // Look for the device among already chosen devices.
            foreach (MyGroupListItem item in EditGroupPanel.Controls)
            {
                // A row whose ItemId matches the deviceId is reused, so a duplicate add only
                // updates its check state, signal and label.
                if (item.ItemId == subItem.deviceId)
                {
                    device = item;
                    break;
                }
            }

            // Add new device to the list.
            if (device == null)
            {
                device = new MyGroupListItem(subItem);

                // Configure the location of newly added device.
                int numOfDevices = EditGroupPanel.Controls.Count;
                // New rows go directly under the last child's Bottom. After the add the panel is
                // set to four row heights, so from the fifth row of the same height the panel
                // shows its own vertical scrollbar.
                int bottomOfLastDevice = numOfDevices > 0 ? EditGroupPanel.Controls[numOfDevices - 1].Bottom : 0;

                device.Location = new Point(0, bottomOfLastDevice);

                // Set the device to be checked and add it to the location.
                EditGroupPanel.Controls.Add(device);

                // Set the maximum Height for the EditGroupPanel.
                EditGroupPanel.Height = device.Height * 4;
            }

            // Applied to both new and reused rows.
            device.Checked = Checked;
            device.Signal = subItem.signal;
            device.SetItemLabel(subItem.friendlyName, false);

            // Resolve RTL Layout for added items.
            Culture.ApplyRTL(device);

            // Once shown, the custom scrollbar is never hidden again here or in RemoveRow.
            if (EditGroupPanel.VerticalScroll.Visible)
            {
                editGroupCustomScrollbar.Visible = true;
                editGroupCustomScrollbar.Height = EditGroupPanel.Height;
                editGroupCustomScrollbar.Minimum = 0;
                // Example: 6 rows of 50 pixels give a Maximum of 300.
                editGroupCustomScrollbar.Maximum = EditGroupPanel.Controls.Count * device.Height;
                editGroupCustomScrollbar.LargeChange = (editGroupCustomScrollbar.Maximum / editGroupCustomScrollbar.Height) + EditGroupPanel.Height;
                editGroupCustomScrollbar.SmallChange = MyDevice.getScaledPixel(3, dpi);
                // AutoScrollPosition.Y is zero or negative once the panel has scrolled, so its
                // magnitude is the scroll offset.
                editGroupCustomScrollbar.Value = Math.Abs(EditGroupPanel.AutoScrollPosition.Y);
                editGroupCustomScrollbar.Width = SystemInformation.VerticalScrollBarWidth +
                          SystemInformation.VerticalFocusThickness;
                Point point = editGroupCustomScrollbar.Location;
                // This places the bar over the panel's right edge, covering the panel's own
                // scrollbar.
                point.X = EditGroupPanel.Width - editGroupCustomScrollbar.Width + SystemInformation.VerticalFocusThickness;
                point.Y = EditGroupPanel.Location.Y;
                editGroupCustomScrollbar.Location = point;
                if (Culture.IsRightToLeftCulture())
                {
                    editGroupCustomScrollbar.Location = new Point(editGroupCustomScrollbar.Location.X - 405,
                                                                  editGroupCustomScrollbar.Location.Y);
                }
            }

        }

        /// <summary>
        /// Method to remove a row to EditGroupPanel 
        /// </summary>
        /// <param name="deviceId"> Device ID of device to be removed </param>
        public void RemoveRow(int deviceId)
        {
            int index = -1;
            bool FoundIndex = false;
            // Look for the device among already chosen devices.
            foreach (MyGroupListItem item in EditGroupPanel.Controls)
            {
                index++;
                if (item.ItemId == deviceId)
                {
                    FoundIndex = true;
                    break;
                }
            }

            // Remove the device from the list and move the following devices up.
            if (FoundIndex)
            {
                // The rows after the removed one move up by their own height to close the gap,
                // also those scrolled above the panel's top edge.
                EditGroupPanel.Controls[index].Dispose();

                for (int i = index; i < EditGroupPanel.Controls.Count; i++)
                {
                    Control item = EditGroupPanel.Controls[i];
                    item.Location = new Point(0, item.Location.Y - item.Height);
                }
            }

            if (EditGroupPanel.Controls.Count <= 0)
            {
                // AddRow shows the panel again when the next row is added.
                EditGroupPanel.Hide();
            }
        }

        private void editGroupCustomScrollbar_Scroll(object sender, EventArgs e)
        {
            //Scroll using the setting the Editgroup panel to scrollbar's value
            EditGroupPanel.AutoScrollPosition = new Point(0, editGroupCustomScrollbar.Value);

            // Repaint the scrollbar control so that next time scrollbar wont
            // be paitned with weird colors.
            editGroupCustomScrollbar.Invalidate();

            // Pending messages are processed so the panel repaints while the scrollbar is being
            // dragged.
            Application.DoEvents();
        }
    }
}
