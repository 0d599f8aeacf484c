/*
 * Shows a vertical list of device and group rows inside a panel, with one MyGroupListItem per
 * device id, and drives a custom scrollbar in place of the panel's own. AddRow finds the row whose
 * ItemId matches, or appends a new one below the last row. It then refreshes the row's check
 * state, label and signal, and resyncs the scrollbar whenever the panel's native vertical scroll
 * is showing. Moving the custom scrollbar scrolls the panel through customScrollbar1_Scroll.
 * Callers read the checked rows back either as copied property records or as device ids.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace OBTEDOR
{
    public partial class MyGroupListControl : UserControl
    {
        /// <summary>
        /// The constructor overwrites this with the control's horizontal DPI. It is only used to
        /// scale the scrollbar's small step.
        /// </summary>
        int dpi = 96; //to get dpi to be used for scaling

        public MyGroupListControl()
        {
            InitializeComponent();
            myGroupPanel.BackColor = Color.Transparent;
            this.BackColor = Color.Transparent;
            myGroupPanel.Visible = true;
            // Stays hidden until AddRow sees the panel's own vertical scroll appear.
            groupPanelcustomScrollbar.Visible = false;
            // A Graphics is created only to read DpiX and is disposed straight after.
            Graphics g = this.CreateGraphics();
            dpi = (int)g.DpiX;
            g.Dispose();
        }

        public bool IsDeviceListEmpty()
        {
            if (myGroupPanel.Controls.Count == 0)
            {
                return true;
            }
            return false;
        }

        #region PublicMethods
        public void AddRow(MyDevice.Properties subItem, bool Checked)
        {
            if (true != myGroupPanel.Visible)
            {
                myGroupPanel.Show();
            }
            MyGroupListItem groupItem = null;
            // Every control in the panel is cast to MyGroupListItem, so only rows added here may
            // live in it. A repeated deviceId reuses the existing row instead of adding a second
            // one.
            foreach (MyGroupListItem item in myGroupPanel.Controls)
            {
                if (item.ItemId == subItem.deviceId)
                {
                    groupItem = item;
                    break;
                }
            }
            if (null == groupItem)
            {
                groupItem = new MyGroupListItem(subItem);
                int Index = myGroupPanel.Controls.Count;
                // New rows stack under the previous row's Bottom. With 70-pixel rows, the third
                // row (Index 2) lands at Y 140.
                int posY = Index > 0 ? myGroupPanel.Controls[Index - 1].Bottom : 0;
                groupItem.Location = new Point(0, posY);

                myGroupPanel.Controls.Add(groupItem);

                // The panel is sized to four rows, for example 4 × 70 = 280, so a fifth row
                // overflows and AutoScroll turns on the panel's vertical scroll.
                myGroupPanel.Height = groupItem.Height * 4;
                
            }
            // Runs for both new and reused rows, so a repeat call refreshes state.
            groupItem.Checked = Checked;
            groupItem.SetItemLabel(subItem.friendlyName);
            groupItem.Signal = subItem.signal;
            // For groups, the label becomes "(Group: name)" and the signal is forced to grey
            // through the setter, which also swaps the image.
            if (subItem.deviceType == MyDevice.DeviceType.Group)
            {
                groupItem.SetItemLabel(subItem.groupName, true);
                groupItem.Signal = MyDevice.Signal.grey;
            }
            Culture.ApplyRTL(groupItem);

            if (myGroupPanel.VerticalScroll.Visible)
            {
                //Show Customscrollbar
                groupPanelcustomScrollbar.Visible = true;

                //Set the height of the scrollbar depending upon the number of devices

                groupPanelcustomScrollbar.Height = myGroupPanel.Height - groupPanelcustomScrollbar.ThumbBottomSpanImage.Height;

                // Set the custom scroll bar property's according to the number of devices

                groupPanelcustomScrollbar.Minimum = 0;

                // The scroll range is the total row height. For example, 6 rows × 70 = 420.
                groupPanelcustomScrollbar.Maximum = myGroupPanel.Controls.Count * groupItem.Height;

                // Integer division. If the bar were 270 high with six 70-pixel rows and a 280
                // panel, this is 420 / 270 + 280 = 281.
                groupPanelcustomScrollbar.LargeChange = groupPanelcustomScrollbar.Maximum / groupPanelcustomScrollbar.Height + myGroupPanel.Height;
                groupPanelcustomScrollbar.SmallChange = MyDevice.getScaledPixel(3, dpi);
                // AutoScrollPosition reads back negative, so Math.Abs turns it into the bar's
                // positive value.
                groupPanelcustomScrollbar.Value = Math.Abs(myGroupPanel.AutoScrollPosition.Y);

                groupPanelcustomScrollbar.Width = SystemInformation.VerticalScrollBarWidth + SystemInformation.VerticalFocusThickness;
                 Point location = groupPanelcustomScrollbar.Location;
                 // Keeps the bar flush with the panel's right edge.
                 location.X = myGroupPanel.Width - groupPanelcustomScrollbar.Width + SystemInformation.VerticalFocusThickness;
                 groupPanelcustomScrollbar.Location = location;

                 if (Culture.IsRightToLeftCulture())
                 {
                     // In right-to-left cultures the bar is shifted left by a fixed 409 pixels.
                     groupPanelcustomScrollbar.Location = new Point(groupPanelcustomScrollbar.Location.X - 409, groupPanelcustomScrollbar.Location.Y);
                 }
            }
        }
        #endregion

        private void customScrollbar1_Scroll(object sender, EventArgs e)
        {
            // The setter takes a positive offset, while the getter returns it negated.
            myGroupPanel.AutoScrollPosition = new Point(0, groupPanelcustomScrollbar.Value);
            groupPanelcustomScrollbar.Invalidate();
            // Pumps pending messages so the panel repaints while the thumb is dragged.
            Application.DoEvents();
        }
        /// <summary>
        /// Copies the prop of checked rows, in panel order, into propList and returns how many were
        /// written. Size caps the count, so the array needs at least Size slots.
        /// </summary>
        public uint GetAllCheckedDeviceItems(ref MyDevice.Properties[] propList, int Size)
        {
            UInt32 iterator = 0;
            foreach (MyGroupListItem item in myGroupPanel.Controls)
            {
                if (item.Checked == true && iterator < Size)
                {
                    propList[iterator] = item.prop;
                    iterator++;
                }
            }
            return iterator;
        }
        /// <summary>
        /// Returns the device ids of checked rows in panel order, or an empty list when none are
        /// checked.
        /// </summary>
        public List <int> GetSelectedItemIds()
        {
            List<int> deviceIdList = new List<int>();
            foreach (MyGroupListItem item in myGroupPanel.Controls)
            {
                if (item.Checked == true)
                {
                    deviceIdList.Add(item.ItemId);
                }
            }
            return deviceIdList;
        }
    }
}
