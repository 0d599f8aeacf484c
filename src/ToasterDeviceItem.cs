/*
 * Displays one device or group as a row with a listen checkbox, a hidden radio-style picture, a
 * name label and a signal icon, and pushes listen changes to CUHandler.GlobalCUObj and
 * OBTEDORDatabase. The constructor loads all state images and shows the passed Properties; the
 * Signal and Listen setters update prop and redraw. Clicking the checkbox toggles listening. A
 * group row applies the new state to each member device of its group, and a single row applies it
 * to its own device id. The radio path is exclusive: the parent PairedDevicesToasterControl
 * unchecks all rows before this one is checked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OBTEDOR
{
    public partial class ToasterDeviceItem : UserControl
    {
        /// <summary>
        /// ORs the same class-style bit used by the rescan dialog into this control's window class.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams ret = base.CreateParams;
                ret.ClassStyle |= 0x00020000;
                return ret;
            }
        }

        /// <summary>
        /// Current state of the row; the click handlers and setters read and write prop.listen, so
        /// it must match the checkbox image.
        /// </summary>
        public MyDevice.Properties prop = new MyDevice.Properties();
        Image checkedImage;
        Image radioCheckedImage;
        Image unCheckedImage;
        Image radioUnCheckedImage;
        Image greenSignal;
        Image redSignal;
        Image yellowSignal;
        Image GreySignal;
        /// <summary>
        /// Parent list, used only by radioButton_Click to clear the rows before checking this one.
        /// </summary>
        PairedDevicesToasterControl pairedDevicesToasterControl;

        public ToasterDeviceItem(MyDevice.Properties property, PairedDevicesToasterControl pairedDevToasterCtrl)
        {

            InitializeComponent();
            checkedImage = OBTEDOR.Properties.Resources.checkboc_checked;
            radioCheckedImage = OBTEDOR.Properties.Resources.rb_selected;
            unCheckedImage = OBTEDOR.Properties.Resources.checkbox_normal;
            radioUnCheckedImage = OBTEDOR.Properties.Resources.rb_unselected;
            greenSignal = OBTEDOR.Properties.Resources.green;
            redSignal = OBTEDOR.Properties.Resources.red;
            yellowSignal = OBTEDOR.Properties.Resources.yellow;
            GreySignal = OBTEDOR.Properties.Resources.grey;

            prop = property;
            prop.deviceType = property.deviceType;
            prop.listen = property.listen;
            SetListenImageAsChecked(property.listen);
            SetSignalImage(property.signal);
            SetFriendlyNameLabel(property.friendlyName);
            prop.listen = property.listen;
            prop.deviceId = property.deviceId;
            pairedDevicesToasterControl = pairedDevToasterCtrl;

            if (property.deviceType == MyDevice.DeviceType.Group)
            {
                prop.groupId = property.groupId;
            }

            Culture.ApplyRTL(this);
        }


        /// <summary>
        /// Group number from prop; meaningful for Group rows, and cast to int for the group
        /// database lookup in the click handler.
        /// </summary>
        public uint GroupId
        {
            get { return prop.groupId; }
        }

        public MyDevice.DeviceType ItemType
        {
            get { return prop.deviceType; }
        }

        public int ItemId
        {
            get { return prop.deviceId; }
            set { prop.deviceId = value; }
        }

        /// <summary>
        /// Write-only: assigning stores the value and swaps the icon at once.
        /// </summary>
        public MyDevice.Signal Signal
        {
            set
            {
                prop.signal = value;
                SetSignalImage(prop.signal);
            }
        }

        public bool Listen
        {
            set
            {
                prop.listen = value;
                SetListenImageAsChecked(prop.listen);
            }
        }

        public void SetListenImageAsChecked(bool bChecked)
        {
            if (bChecked)
            {
                pictureBoxCheckButton.BackgroundImage = checkedImage;
            }
            else
            {
                pictureBoxCheckButton.BackgroundImage = unCheckedImage;
            }
        }

        /// <summary>
        /// Any signal value outside the four cases leaves image null, which clears the icon.
        /// </summary>
        private void SetSignalImage(MyDevice.Signal signal)
        {
            Image image = null;

            switch (signal)
            {                
                case MyDevice.Signal.green:
                    image = greenSignal;

                    break;
                case MyDevice.Signal.red:
                    image = redSignal;

                    break;
                case MyDevice.Signal.yellow:
                    image = yellowSignal;

                    break;
                case MyDevice.Signal.grey:
                    image = GreySignal;

                    break;

            }

            pictureBoxSignalStrength.Image = image;
        }

        public void SetFriendlyNameLabel(string labelText)
        {
            labelDeviceName.Text = labelText;
        }

        private void pictureBoxCheckButton_Click(object sender, EventArgs e)
        {
            if (prop.deviceType == MyDevice.DeviceType.Group)
            {
                // A group holds up to 32 members as flags indexed from 0, and index i stands for
                // device id i + 1; e.g. flags at 0 and 3 switch devices 1 and 4.
                bool[] deviceList = new bool[32];
                if (OBTEDORGroupDatabase.GetGroupDeviceList((int)GroupId, ref deviceList))
                {
                    for (int id = 0; id < 32; id++)
                    {
                        if (deviceList[id])
                        {
                            CUHandler.GlobalCUObj.CUSetDeviceState((uint)id + 1, !prop.listen);
                            OBTEDORDatabase.UpdateListenState((uint)id + 1, !prop.listen);
                        }
                    }

                }
                // The image and prop.listen flip even when the lookup returns false; the image is
                // set from the negated value before the flip, so both end on the new state.
                SetListenImageAsChecked(!prop.listen);
                prop.listen = !prop.listen;
            }
            else
            {
                CUHandler.GlobalCUObj.CUSetDeviceState((uint)prop.deviceId, !prop.listen);
                OBTEDORDatabase.UpdateListenState((uint)prop.deviceId, !prop.listen);
                SetListenImageAsChecked(!prop.listen);
                prop.listen = !prop.listen;
            }

            // Only turning listening on calls CUUpdatePlaybackDeviceState(true); turning it off
            // makes no such call.
            if (prop.listen)
            {
                CUHandler.GlobalCUObj.CUUpdatePlaybackDeviceState(true);
            }
        }

        /// <summary>
        /// Forces this device on in CUHandler, the database, the image and prop, then updates
        /// playback; unlike the checkbox, it does not toggle.
        /// </summary>
        public void checkRadioButton()
        {
            CUHandler.GlobalCUObj.CUSetDeviceState((uint)prop.deviceId, true);
            OBTEDORDatabase.UpdateListenState((uint)prop.deviceId, true);
            SetListenImageAsChecked(true);
            prop.listen = true;
            
            CUHandler.GlobalCUObj.CUUpdatePlaybackDeviceState(true);
        }

        /// <summary>
        /// Counterpart of checkRadioButton that turns the device off, with no playback update call.
        /// </summary>
        public void unCheckRadioButton()
        {
            CUHandler.GlobalCUObj.CUSetDeviceState((uint)prop.deviceId, false);
            OBTEDORDatabase.UpdateListenState((uint)prop.deviceId, false);
            SetListenImageAsChecked(false);
            prop.listen = false;
        }

        private void radioButton_Click(object sender, EventArgs e)
        {
            // Clicking a row that is already listening does nothing; otherwise all rows are
            // unchecked first, so any change unCheckAllRows makes happens before this row is
            // turned on.
            if (!prop.listen)
            {
                pairedDevicesToasterControl.unCheckAllRows();
                checkRadioButton();
            }
        }

    }

}
