using System;
using System.Drawing;
using System.Windows.Forms;

namespace OBTEDOR
{
    /// <summary>
    /// The list of the paired-speakers toaster: one ToasterDeviceItem per speaker or group. The
    /// toaster grows with the list up to four rows; more rows scroll.
    /// </summary>
    public class PairedDevicesToasterControl : UserControl
    {
        private const int MAX_VISIBLE_ROWS = 4;
        private Panel devicesPanel;

        public PairedDevicesToasterControl()
        {
            devicesPanel = new Panel();
            devicesPanel.AutoScroll = true;
            devicesPanel.Dock = DockStyle.Fill;
            devicesPanel.BackColor = Color.Transparent;
            this.Controls.Add(devicesPanel);
        }

        private ToasterDeviceItem FindRow(int id, bool group)
        {
            foreach (ToasterDeviceItem item in devicesPanel.Controls)
            {
                bool isGroup = item.ItemType == MyDevice.DeviceType.Group;
                if (isGroup == group && (group ? item.GroupId == (uint)id : item.ItemId == id))
                {
                    return item;
                }
            }
            return null;
        }

        public void AddRow(MyDevice.Properties subItem, bool group)
        {
            ToasterDeviceItem row = FindRow(group ? (int)subItem.groupId : subItem.deviceId, group);
            if (row == null)
            {
                row = new ToasterDeviceItem(subItem, this);
                int itemCount = devicesPanel.Controls.Count;
                int top = itemCount > 0 ? devicesPanel.Controls[itemCount - 1].Bottom : devicesPanel.AutoScrollPosition.Y;
                row.Location = new Point(0, top);
                devicesPanel.Controls.Add(row);
            }
            else
            {
                row.Signal = subItem.signal;
                row.Listen = subItem.listen;
                row.SetFriendlyNameLabel(subItem.friendlyName);
            }
            this.Height = getHeight();
        }

        public void RemoveRow(int id, bool group)
        {
            ToasterDeviceItem row = FindRow(id, group);
            if (row == null)
            {
                return;
            }
            int index = devicesPanel.Controls.IndexOf(row);
            devicesPanel.Controls.RemoveAt(index);
            for (int i = index; i < devicesPanel.Controls.Count; i++)
            {
                Control item = devicesPanel.Controls[i];
                item.Location = new Point(0, item.Location.Y - row.Height);
            }
            this.Height = getHeight();
        }

        /// <summary>
        /// The height the list takes in the toaster: its rows, at most four of them.
        /// </summary>
        public int getHeight()
        {
            int height = 0;
            int rows = 0;
            foreach (Control item in devicesPanel.Controls)
            {
                if (rows++ == MAX_VISIBLE_ROWS)
                    break;
                height += item.Height;
            }
            return height;
        }

        public void unCheckAllRows()
        {
            foreach (ToasterDeviceItem item in devicesPanel.Controls)
            {
                if (item.prop.listen)
                {
                    item.unCheckRadioButton();
                }
            }
        }
    }
}
