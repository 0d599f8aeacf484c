using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace OBTEDOR
{
    /// <summary>
    /// The My Devices list of the main window: one MyDeviceItem row per paired speaker or group.
    /// Rows sit in devicesPanel inside OuterPanel, two containers deep, as MyDeviceItem expects.
    /// </summary>
    public partial class MyDevicesControl : UserControl
    {
        // Rows that show their speaker's picture file; the others show the default picture until
        // the file is fetched.
        private HashSet<MyDeviceItem> rowsWithPicture = new HashSet<MyDeviceItem>();

        public MyDevicesControl()
        {
            InitializeComponent();
            this.RightToLeft = Culture.GetRightToLeftSetting();
            customScrollbar1.Hide();
            labelMessage.Text = StringResourceInfo.myResource.GetString("MyDevicesControlFormMessage", StringResourceInfo.myCultureInfo);
        }

        // A row stands for a group by its group id, for a speaker by its device id.
        private MyDeviceItem FindRow(int id, bool isGroup)
        {
            foreach (MyDeviceItem item in devicesPanel.Controls)
            {
                bool group = item.ItemType == MyDevice.DeviceType.Group;
                if (group == isGroup && (isGroup ? item.GroupId == (uint)id : item.ItemId == id))
                {
                    return item;
                }
            }
            return null;
        }

        public void AddRow(MyDevice.Properties subItem, bool isGroup)
        {
            MyDeviceItem row = FindRow(isGroup ? (int)subItem.groupId : subItem.deviceId, isGroup);
            bool newRow = row == null;
            // Checked before a new row loads the picture, as the file may arrive meanwhile; a row
            // that shows its picture already is not checked again.
            bool pictureArrived = !rowsWithPicture.Contains(row) && subItem.ImageName != null && File.Exists(subItem.ImageName);
            if (newRow)
            {
                row = new MyDeviceItem(subItem, this);
                int itemCount = devicesPanel.Controls.Count;
                // Rows stack under the last one, scrolled position included.
                int top = itemCount > 0 ? devicesPanel.Controls[itemCount - 1].Bottom : devicesPanel.AutoScrollPosition.Y;
                row.Location = new Point(0, top);
                devicesPanel.Controls.Add(row);
            }
            else
            {
                row.Signal = subItem.signal;
                row.Listen = subItem.listen;
            }
            // Link updates come often: a row's picture is loaded again only once, when its file has
            // arrived (a new row loads it itself).
            if (pictureArrived)
            {
                if (!newRow)
                    row.SetDeviceImage(subItem);
                rowsWithPicture.Add(row);
            }
            labelMessage.Hide();
            UpdateScrollbar();
        }

        public void RemoveRow(int id, bool isGroup)
        {
            MyDeviceItem row = FindRow(id, isGroup);
            if (row == null)
            {
                return;
            }
            int index = devicesPanel.Controls.IndexOf(row);
            devicesPanel.Controls.RemoveAt(index);
            rowsWithPicture.Remove(row);
            // Later rows move up into the gap.
            for (int i = index; i < devicesPanel.Controls.Count; i++)
            {
                Control item = devicesPanel.Controls[i];
                item.Location = new Point(0, item.Location.Y - row.Height);
            }
            UpdateScrollbar();
        }

        public uint GetAllRows(ref MyDevice.Properties[] PropList, int Size)
        {
            uint i = 0;
            foreach (MyDeviceItem item in devicesPanel.Controls)
            {
                if (i == Size)
                    break;
                PropList[i++] = item.prop;
            }
            return i;
        }

        public int GetCountOfDevices()
        {
            return devicesPanel.Controls.Count;
        }

        public bool IsDeviceListEmpty()
        {
            return devicesPanel.Controls.Count == 0;
        }

        // Also called from the CU thread.
        public bool IsAtLeastOneMUConnected()
        {
            foreach (MyDeviceItem item in devicesPanel.Controls)
            {
                if (item.Signal == MyDevice.Signal.green || item.Signal == MyDevice.Signal.yellow)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Turns listening off on every row that has it on, and returns how many rows that was.
        /// Also called from the CU thread.
        /// </summary>
        public uint UncheckedAllRows()
        {
            uint count = 0;
            foreach (MyDeviceItem item in devicesPanel.Controls)
            {
                if (item.prop.listen)
                {
                    // A group row switches all of its members off.
                    if (item.ItemType == MyDevice.DeviceType.Group)
                        item.raisePictureBoxCheckButtonClick();
                    else
                        item.unCheckRadioButton();
                    count++;
                }
            }
            return count;
        }

        // With speakers detected the pane is left to them; with none, an empty list shows how to
        // get one paired.
        public void SetDisplayForScannedDevices()
        {
            labelMessage.Hide();
        }

        public void SetDisplayForNoScannedDevices()
        {
            labelMessage.Visible = IsDeviceListEmpty();
        }

        private void UpdateScrollbar()
        {
            int rowsHeight = 0;
            foreach (Control item in devicesPanel.Controls)
                rowsHeight += item.Height;
            if (rowsHeight <= devicesPanel.Height)
            {
                customScrollbar1.Hide();
                devicesPanel.AutoScrollPosition = new Point(0, 0);
                return;
            }
            customScrollbar1.Minimum = 0;
            customScrollbar1.Maximum = rowsHeight;
            customScrollbar1.LargeChange = devicesPanel.Height;
            customScrollbar1.SmallChange = 10;
            customScrollbar1.Value = Math.Abs(devicesPanel.AutoScrollPosition.Y);
            customScrollbar1.Show();
        }

        private void customScrollbar1_Scroll(object sender, EventArgs e)
        {
            devicesPanel.AutoScrollPosition = new Point(0, customScrollbar1.Value);
            customScrollbar1.Invalidate();
        }
    }
}
