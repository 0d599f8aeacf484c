/*
 * Represents one row of the group list: a check box image, a device picture, a name label and a
 * signal image, backed by a MyDevice.Properties record in prop. The constructor loads the check
 * and signal images from resources before any setter runs, then fills the row from the given
 * properties. It styles group rows differently and detaches their click toggle. The Checked setter
 * stores its value in a separate flag and the Signal setter stores its value in prop; both swap
 * the matching image. A click on the check box flips that flag and its image for non-group rows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using OBTEDOR;

namespace OBTEDOR
{
    public partial class MyGroupListItem : UserControl
    {
        #region Data Members
        public MyDevice.Properties prop = new MyDevice.Properties();
        /// <summary>
        /// The check state lives here, not in prop. It starts from prop's listen value, but clicks
        /// and the Checked setter do not write back to prop.
        /// </summary>
        bool checkBox = false;
        /// <summary>
        /// These image fields are null until the constructor assigns them, so the image setters
        /// rely on the constructor having run first.
        /// </summary>
        Image checkedImage;
        Image unCheckedImage;
        Image greenSignal;
        Image redSignal;
        Image yellowSignal;
        Image greySignal;
        #endregion

        #region CustomProperties

        /// <summary>
        /// ItemId, UniqueId and DeviceAddress read and write the matching fields of prop directly.
        /// </summary>
        public int ItemId
        {
            set
            {
                prop.deviceId = value;
            }
            get
            {
                return prop.deviceId;
            }
        }
        public UInt64 UniqueId
        {
            set
            {
                prop.uId = value;
            }
            get
            {
                return prop.uId;
            }
        }
        public uint DeviceAddress
        {
            set
            {
                prop.deviceAddress = value;
            }
            get
            {
                return prop.deviceAddress;
            }
        }

        /// <summary>
        /// The Signal property is write-only: it stores the value in prop and updates the signal
        /// picture.
        /// </summary>
        public MyDevice.Signal Signal
        {
            set
            {
                prop.signal = value;
                SetSignalImage(prop.signal);
            }

        }

        public bool Checked
        {
            get
            {
                return checkBox;
            }
            set
            {
                checkBox = value;
                SetDeviceAsChecked(checkBox);
            }
        }

        private void SetDeviceAsChecked(bool bChecked)
        {
            if (bChecked)
            {
                pictureBoxCheckButton.Image = checkedImage;
            }
            else
            {
                pictureBoxCheckButton.Image = unCheckedImage;
            }
        }
        #endregion

        #region PrivateMethods
        /// <summary>
        /// A signal matching no case leaves img null, which clears the picture.
        /// </summary>
        private void SetSignalImage(MyDevice.Signal signal)
        {
            Image img = null;
            switch (signal)
            {
                case MyDevice.Signal.green:
                    {
                        img = greenSignal;
                        break;
                    }
                case MyDevice.Signal.red:
                    {
                        img = redSignal;
                        break;
                    }
                case MyDevice.Signal.yellow:
                    {
                        img = yellowSignal;
                        break;
                    }
                case MyDevice.Signal.grey:
                    {
                        img = greySignal;
                        break;
                    }
            }
            pictureBoxSignalStrength.Image = img;
        }

        public void SetDeviceImage(MyDevice.Properties prop)
        {
            try
            {
                if (prop.ImageName != null)
                {
                    // ImageName is treated as a file path. Image.FromFile throws
                    // OutOfMemoryException for a file that is not a valid image, so both catches
                    // fall back to the type's default picture.
                    pictureBoxAudioDevice.Image = Image.FromFile(prop.ImageName);
                }
                else
                {
                    pictureBoxAudioDevice.Image = MyDevice.LoadImage(prop.deviceType);
                }
            }
            catch (FileNotFoundException)
            {
                pictureBoxAudioDevice.Image = MyDevice.LoadImage(prop.deviceType);
            }
            catch (OutOfMemoryException)
            {
                pictureBoxAudioDevice.Image = MyDevice.LoadImage(prop.deviceType);
            }
        }

        /// <summary>
        /// With group set, "Kitchen" is shown as "(Group: Kitchen)"; otherwise the text is used as
        /// given.
        /// </summary>
        public void SetItemLabel(string labelText, bool group = false)
        {
            string text = string.Empty;
            if (group == false)
            {
                text = labelText;
            }
            else
            {
                text = "(Group: " + labelText + ")";
            }
            labelDeviceName.Text = text;
        }
        #endregion
        public MyGroupListItem(MyDevice.Properties property)
        {
            InitializeComponent();

            // These must be loaded before SetDeviceAsChecked and SetSignalImage below, which would
            // otherwise set null images.
            checkedImage = OBTEDOR.Properties.Resources.small_check_box_checked;
            unCheckedImage = OBTEDOR.Properties.Resources.small_check_box_normal;
            greenSignal = OBTEDOR.Properties.Resources.green;
            redSignal = OBTEDOR.Properties.Resources.red;
            yellowSignal = OBTEDOR.Properties.Resources.yellow;
            greySignal = OBTEDOR.Properties.Resources.grey;

            checkBox = property.listen;
            SetDeviceAsChecked(checkBox);

            // From here on, prop refers to the passed properties, so the later writes to
            // prop.signal and prop.deviceId go to that value.
            prop = property;
            SetSignalImage(property.signal);
            labelDeviceName.ForeColor = ObtedorPaintHelper.whiteFontColor;
            SetItemLabel(property.friendlyName);

            prop.signal = property.signal;
            labelDeviceName.Font = new Font("Arial", 16, GraphicsUnit.Pixel);

            SetDeviceImage(property);
            // Group rows lose the designer's click handler, so their check state cannot be toggled
            // by clicking, and they get a smaller grey font.
            if (property.deviceType == MyDevice.DeviceType.Group)
            {
                pictureBoxCheckButton.Click -= new EventHandler(pictureBoxCheckButton_Click);
                labelDeviceName.Font = new Font("Arial", 14, GraphicsUnit.Pixel);
                labelDeviceName.ForeColor = Color.FromArgb(102, 102, 102);
                SetItemLabel(property.groupName, true);
                // Only the record turns grey here; the picture keeps property.signal's image until
                // the Signal setter runs, as AddRow does.
                prop.signal = MyDevice.Signal.grey;

            }
            prop.deviceId = property.deviceId;
        }

        /// <summary>
        /// The image is set for the flipped value first, then the flag is flipped, so both end up
        /// in agreement.
        /// </summary>
        void pictureBoxCheckButton_Click(object sender, EventArgs e)
        {
            SetListenImageAsChecked(!checkBox);
            checkBox = !checkBox;
        }

        /// <summary>
        /// Behaves the same as SetDeviceAsChecked, swapping between the checked and unchecked
        /// images.
        /// </summary>
        private void SetListenImageAsChecked(bool bChecked)
        {
            if (bChecked)
            {
                pictureBoxCheckButton.Image = checkedImage;
            }
            else
            {
                pictureBoxCheckButton.Image = unCheckedImage;
            }
        }
    }
}
