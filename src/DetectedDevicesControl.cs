/*
 * Shows detected devices as stacked DetectedDeviceItem rows inside detectedDevicesPanel, with a
 * bottom toolbar for delete mode and rescan, and a custom scrollbar that follows the panel's own
 * scroll offset. AddRow and RemoveRow keep the rows laid out top to bottom and then re-sync the
 * scrollbar from the panel's scroll state. The addMode flag is shared state: AddRow,
 * SetDeleteButtonNormal and the delete click all set row modes from it. A pair click on any row is
 * passed up through EventPairClick with that row's device id.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

namespace OBTEDOR
{
    public partial class DetectedDevicesControl : UserControl
    {
        // variables
        private bool addMode = true;
        /// <summary>
        /// The two delete-button images, swapped whenever delete mode is turned on or off.
        /// </summary>
        Image imageDeleteActive;
        Image imageDeleteInactive;

        public DetectedDevicesControl()
        {
            InitializeComponent();
            this.RightToLeft = Culture.GetRightToLeftSetting();
            this.BackColor = ObtedorPaintHelper.clientViewGreyColor;
            detectedDevicesPanel.BackColor = ObtedorPaintHelper.clientViewGreyColor;
            // set the add mode for each detected device
            addMode = true;
            imageDeleteInactive = OBTEDOR.Properties.Resources.Delete1;
            imageDeleteActive = OBTEDOR.Properties.Resources.delete_active;
            // The scrollbar stays hidden until AddRow sees that the panel's native vertical scroll
            // is visible.
            customScrollbar1.Hide();
            labelTitle.Text = StringResourceInfo.myResource.GetString("DetectedDevicesControlFormTitle", StringResourceInfo.myCultureInfo);
            // Adjusts layout per language after InitializeComponent has set the defaults. For fr,
            // es and pt the 14 px title font drops to 12 px. For fi it also shifts the title 5 px
            // left. For ar the device panel shifts 10 px left.
            switch (StringResourceInfo.twoLetterISOName)
            {
                case "fr":
                case "es":
                case "pt":
                    {
                        Font font = labelTitle.Font;
                        Font smallerFont = new Font(font.FontFamily, font.Size - 2, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
                        labelTitle.Font = smallerFont;
                        break;
                    }

                case "fi":
                    {
                        Font font = labelTitle.Font;
                        Font smallerFont = new Font(font.FontFamily, font.Size - 2, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
                        labelTitle.Font = smallerFont;
                        labelTitle.Location = new Point(labelTitle.Location.X - 5, labelTitle.Location.Y);
                        break;
                    }
                case "ar":
                    {
                        detectedDevicesPanel.Location = new Point(detectedDevicesPanel.Location.X - 10, detectedDevicesPanel.Location.Y);                    
                        break;
                    }
            }
        }

        // checks item in list of discovered devices
        public bool IsDeviceListEmpty()
        {
            // Walks the panel's controls and casts each one to DetectedDeviceItem, so the panel
            // must hold only rows. Returns true only when nothing was counted.
            uint listCnt = 0;
            foreach (var detectedDevice in detectedDevicesPanel.Controls)
            {
                DetectedDeviceItem ddi = (DetectedDeviceItem)detectedDevice;
                listCnt++;
            }
            if (listCnt == 0)
            {
                return true;
            }
            return false;
        }

        // gets all discovered devices for reserved half search issue
        public uint GetAllDevices(ref MyDevice.Properties[] PropList, int Size)
        {            
            // Copies rows in panel order into PropList from index 0 and stops once Size entries
            // are written. For example, Size 2 with three rows writes indices 0 and 1 and returns
            // 2. The array must hold at least Size entries.
            uint i = 0;
            foreach (DetectedDeviceItem ddi in detectedDevicesPanel.Controls)
            {
                PropList[i].deviceId = ddi.ItemId;
                PropList[i].friendlyName = ddi.labelDeviceName.Text;
                i++;
                Size--;
                if (Size == 0)
                    break;
            }
            return i;
        }


        public void AddRow(MyDevice.Properties subItem)
        {
            // find item exists.
            DetectedDeviceItem ddi = null;

            // A row is reused only when both ItemId and UniqueId match; otherwise a new row is
            // built. Each comparison is written to the debug output.
            foreach (DetectedDeviceItem item in detectedDevicesPanel.Controls)
            {
                Debug.Write(String.Format("\nold item: {0}, {1}, new Item: {2}, {3}\n", new object[] { item.ItemId, item.UniqueId, subItem.deviceId, subItem.uId }));
                if ((item.ItemId == subItem.deviceId) && (item.UniqueId == subItem.uId))
                {
                    ddi = item;
                    break;
                }
            }

            // if item is not exists, it will be add.
            if (ddi == null)
            {                
                ddi = new DetectedDeviceItem(subItem);

                // add EventHandler for device click
                ddi.EventPairClick += new Action<uint>(PairClickEachItem);

                // DeviceAddress and UniqueId are copied onto the new row after construction.
                ddi.DeviceAddress = subItem.deviceAddress;

                ddi.UniqueId = subItem.uId;

                // The new row goes directly below the last row's Bottom, or at 0 when the panel is
                // empty. For example, if the last row ends at 64, the new row starts at y=64.
                int itemCount = detectedDevicesPanel.Controls.Count;
                int top = itemCount > 0 ? detectedDevicesPanel.Controls[itemCount - 1].Bottom : 0;
                ddi.Location = new Point(0, top);
                detectedDevicesPanel.Controls.Add(ddi);
            }

            // Set the add mode of the added item
            if (addMode == true)
            {
                ddi.Mode = MyDevice.Mode.add;
            }
            else
            {
                ddi.Mode = MyDevice.Mode.remove;
            }
            // The scrollbar is synced only while the panel scrolls. Maximum is the row count times
            // this row's height, and Value is the absolute AutoScrollPosition.Y, because that
            // value reads back negative when scrolled. For example, 20 rows of 32 give a Maximum
            // of 640, and a 352 px bar gives LargeChange 640/352 = 1 plus 352, which is 353.
            if (detectedDevicesPanel.VerticalScroll.Visible)
            {
                customScrollbar1.Height = detectedDevicesPanel.Height;
                customScrollbar1.Visible = true;
                customScrollbar1.Minimum = 0;
                customScrollbar1.Maximum = detectedDevicesPanel.Controls.Count * ddi.Height;
                customScrollbar1.LargeChange = (customScrollbar1.Maximum / (customScrollbar1.Height)) + (detectedDevicesPanel.Height);
                customScrollbar1.SmallChange = 1;
                customScrollbar1.Value = Math.Abs(detectedDevicesPanel.AutoScrollPosition.Y);

            }
        }

        public bool IsEmpty()
        {
            if (detectedDevicesPanel.Controls.Count == 0)
            {                
                return true;
            }
            return false;
        }

        public void RemoveRow(int deviceId)
        {
            // find row
            int index = -1;
            // Matches on ItemId alone, unlike AddRow, and stops at the first match; index ends up
            // as that row's position in the panel.
            bool bFound = false;
            foreach (DetectedDeviceItem item in detectedDevicesPanel.Controls)
            {
                index++;
                if (item.ItemId == deviceId)
                {
                    bFound = true;
                    break;
                }
            }

            // update controls
            if (bFound)
            {
                // remove row
                detectedDevicesPanel.Controls.RemoveAt(index);

                // update positions
                for (int i = index; i < detectedDevicesPanel.Controls.Count; i++)
                {
                    Control item = detectedDevicesPanel.Controls[i];
                    // Each later row moves up by its own height, so rows are assumed to be the
                    // same height; rows scrolled above the top move too.
                    item.Location = new Point(0, item.Location.Y - item.Height);
                }
            }

            // Once the last row is gone, the control drops back to add mode and the inactive
            // delete image.
            if (this.detectedDevicesPanel.Controls.Count == 0)
            {
                SetDeleteButtonNormal();                
            }
                                
            // The same recalculation as AddRow, except that each row is counted as 32 px instead
            // of taking a row's Height.
            if (detectedDevicesPanel.VerticalScroll.Visible == false)
            {
                customScrollbar1.Hide();
            }
            else
            {
                // redraw customscrollbar's thumb
                customScrollbar1.Minimum = 0;
                customScrollbar1.Maximum = detectedDevicesPanel.Controls.Count * 32;
                customScrollbar1.LargeChange = (customScrollbar1.Maximum / (customScrollbar1.Height)) + (detectedDevicesPanel.Height);
                customScrollbar1.SmallChange = 1;
                customScrollbar1.Value = Math.Abs(detectedDevicesPanel.AutoScrollPosition.Y);
            }
        }

        #region SetDeleteButtonNormal
        /// <summary>
        /// Forces add mode whatever the current state and pushes it to every row.
        /// </summary>
        public void SetDeleteButtonNormal()
        {
            // change delete mode
            addMode = true;
            pictureBoxDetectPaneBottonDelete.Image = imageDeleteInactive;

            foreach (DetectedDeviceItem ddi in detectedDevicesPanel.Controls)
            {
                // switch to "add" mode
                ddi.Mode = MyDevice.Mode.add;
            }
        }
        #endregion

        // delete button click
        private void pictureBoxDetectPaneBottonDelete_Click(object sender, EventArgs e)
        {
            // change delete mode
            addMode = !addMode;
            // Derived after the toggle. For example, addMode going from true to false gives remove
            // mode and the active image.
            MyDevice.Mode DeviceMode = addMode ? MyDevice.Mode.add : MyDevice.Mode.remove;

            if (addMode == true)
            {
                pictureBoxDetectPaneBottonDelete.Image = imageDeleteInactive;
            }
            else
            {
                pictureBoxDetectPaneBottonDelete.Image = imageDeleteActive;
            }
            pictureBoxDetectPaneBottonDelete.Invalidate();

            foreach (DetectedDeviceItem ddi in detectedDevicesPanel.Controls)
            {
                // switch to the current mode
                ddi.Mode = DeviceMode;
            }
        }

        #region EventPairClick
        // 장치를 클릭할 시 EventPair가 발생하면서 장치의 Device Id를 전달할 시 이를 받아주는 Method
        public event Action<uint> EventPairClick;
        /// <summary>
        /// Forwards a row's device id to this control's subscribers. The event is raised directly,
        /// so a handler must be attached before any row is clicked.
        /// </summary>
        public void PairClickEachItem(uint DeviceId)
        {
            EventPairClick(DeviceId);
        }
        #endregion

        #region pictureBoxDetectPaneBottomRescan_Click
        private void pictureBoxDetectPaneBottomRescan_Click(object sender, EventArgs e)
        {
            // The rescan button shows its active image while the dialog is open, and the normal
            // image is put back at the end.
            pictureBoxDetectPaneBottomRescan.Image = OBTEDOR.Properties.Resources.rescan_active;
            // The parent must be a OBTEDORMainForm, or the casts below throw. The dialog is placed
            // using the parent's location and size.
            RescanAlertForm frmRescan = new RescanAlertForm(Parent.Location, Parent.Size);
            MainFormSkin frmSkin = new MainFormSkin((OBTEDORMainForm)Parent);
            frmSkin.Show((OBTEDORMainForm)Parent);
            // A MainFormSkin built from the main form is shown owned by it at 60% opacity before
            // the rescan dialog opens.
            frmSkin.Opacity = 0.6;

            // ShowDialog blocks until the dialog is closed, so disposing it, closing the skin and
            // setting TopMost on the main form happen only after it is dismissed.
            frmRescan.ShowDialog(frmSkin);
            frmRescan.Dispose();

            frmSkin.Close();
            ((OBTEDORMainForm)Parent).TopMost = true;
            pictureBoxDetectPaneBottomRescan.Image = OBTEDOR.Properties.Resources.Rescan;
        }
        #endregion        

        #region customScrollbar1_Scroll
        private void customScrollbar1_Scroll(object sender, EventArgs e)
        {
            // Maps the scrollbar's Value straight onto the panel's vertical offset; the positive
            // value written here is what reads back as a negative AutoScrollPosition.Y.
            detectedDevicesPanel.AutoScrollPosition = new Point(0, customScrollbar1.Value);
            customScrollbar1.Invalidate();
            // Handles pending window messages, such as repaints, before the handler returns.
            System.Windows.Forms.Application.DoEvents();
        }
        #endregion                

        #region IDispose
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container before base disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
