/*
 * A fixed-size row control for one detected device. It shows the device name, a signal-colour
 * picture and a clickable picture whose image and click action depend on Mode. The constructor
 * loads every image from resources, and then Mode and SetSignalImage choose which image is shown.
 * All device data lives in the public prop object, which the id properties read and write
 * directly. A click in selected or unselected mode is reported to the
 * AssistantDevicesControlPairedDevice three parents up. In add mode a click raises EventPairClick
 * with the device id. In remove mode it asks for confirmation and then removes the row through
 * that same ancestor.
 */
namespace OBTEDOR
{
    using OBTEDOR.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class AssitantDetectedItem : UserControl
    {
        private IContainer components = null;
        private Image addImage;
        private Image deleteImage;
        private Image selected;
        private Image unSelected;
        private Image redSignal;
        private Image greenSignal;
        private Image yellowSignal;
        /// <summary>
        /// The constructor assigns the caller's properties object here. UniqueId, DeviceAddress,
        /// ItemId and SetSignalImage then read or write its fields.
        /// </summary>
        public MyDevice.Properties prop = new MyDevice.Properties();
        private MyDevice.Mode mode = MyDevice.Mode.unselected;
        private Label labelDeviceName;
        public PictureBox pictureBoxRadioButton;
        public PictureBox pictureBoxSignal;

        public AssitantDetectedItem(MyDevice.Properties detectedDeviceProperties)
        {
            this.InitializeComponent();
            // Replaces the 11-pixel Arial that InitializeComponent sets with 12-pixel Arial.
            this.labelDeviceName.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labelDeviceName.Width = 118;
            this.labelDeviceName.Text = detectedDeviceProperties.friendlyName;
            this.addImage = Resources.Add;
            this.deleteImage = Resources.Delete1;
            this.selected = Resources.rb_selected;
            this.unSelected = Resources.rb_unselected;
            this.redSignal = Resources.red;
            this.greenSignal = Resources.green;
            this.yellowSignal = Resources.yellow;
            // The image fields must be loaded before this call and the Mode assignment, because
            // both pick their image from those fields; a null field would show no picture.
            this.SetSignalImage(detectedDeviceProperties.signal);
            // Assigns through the property rather than the field, so the setter also puts the
            // unselected image on the radio picture and invalidates the control.
            this.Mode = MyDevice.Mode.unselected;
            this.prop = detectedDeviceProperties;

            // Runs after every child control has its font, text and image set.
            Culture.ApplyRTL(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelDeviceName = new Label();
            this.pictureBoxRadioButton = new PictureBox();
            this.pictureBoxSignal = new PictureBox();
            ((ISupportInitialize) this.pictureBoxRadioButton).BeginInit();
            ((ISupportInitialize) this.pictureBoxSignal).BeginInit();
            base.SuspendLayout();

            this.labelDeviceName.AutoSize = true;
            this.labelDeviceName.Font = new Font("Arial", 11F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            this.labelDeviceName.ForeColor = Color.Gainsboro;
            this.labelDeviceName.Location = new Point(45, 11);
            this.labelDeviceName.Name = "labelDeviceName";
            this.labelDeviceName.Size = new Size(35, 14);
            this.labelDeviceName.TabIndex = 1;
            this.labelDeviceName.Text = "label1";

            this.pictureBoxRadioButton.Location = new Point(21, 10);
            this.pictureBoxRadioButton.Name = "pictureBoxRadioButton";
            this.pictureBoxRadioButton.Size = new Size(19, 19);
            this.pictureBoxRadioButton.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBoxRadioButton.TabIndex = 0;
            this.pictureBoxRadioButton.TabStop = false;
            this.pictureBoxRadioButton.Click += new EventHandler(this.pictureBoxAddRemove_Click);

            this.pictureBoxSignal.Location = new Point(154, 10);
            this.pictureBoxSignal.Name = "pictureBoxSignal";
            this.pictureBoxSignal.Size = new Size(19, 19);
            this.pictureBoxSignal.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBoxSignal.TabIndex = 3;
            this.pictureBoxSignal.TabStop = false;
            this.pictureBoxSignal.Visible = false;

            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            base.Controls.Add(this.pictureBoxSignal);
            base.Controls.Add(this.labelDeviceName);
            base.Controls.Add(this.pictureBoxRadioButton);
            base.Name = "AssitantDetectedItem";
            base.Size = new Size(180, 32);
            ((ISupportInitialize) this.pictureBoxRadioButton).EndInit();
            ((ISupportInitialize) this.pictureBoxSignal).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public ulong UniqueId
        {
            get
            {
                return this.prop.uId;
            }
            set
            {
                this.prop.uId = value;
            }
        }

        public uint DeviceAddress
        {
            get
            {
                return this.prop.deviceAddress;
            }
            set
            {
                this.prop.deviceAddress = value;
            }
        }

        /// <summary>
        /// Setting Mode stores the value, swaps the clickable picture's image and invalidates so
        /// the row repaints. The click handler reads Mode to decide what a click does.
        /// </summary>
        public MyDevice.Mode Mode
        {
            get
            {
                return this.mode;
            }
            set
            {
                this.mode = value;
                this.SetAddRemoveImage(this.mode);
                this.Invalidate();
            }
        }

        public uint GroupId
        {
            get
            {
                return this.prop.groupId;
            }
        }

        public MyDevice.DeviceType ItemType
        {
            get
            {
                return this.prop.deviceType;
            }
        }

        public int ItemId
        {
            get
            {
                return this.prop.deviceId;
            }
            set
            {
                this.prop.deviceId = value;
            }
        }

        /// <summary>
        /// Stores the signal in prop and shows the matching coloured image. Any value other than
        /// green, red or yellow leaves the picture box with no image.
        /// </summary>
        public void SetSignalImage(MyDevice.Signal signal)
        {
            this.prop.signal = signal;
            Image image = null;
            switch (signal)
            {
                case MyDevice.Signal.green:
                    image = this.greenSignal;
                    break;

                case MyDevice.Signal.red:
                    image = this.redSignal;
                    break;

                case MyDevice.Signal.yellow:
                    image = this.yellowSignal;
                    break;
            }
            this.pictureBoxSignal.Image = image;
        }

        /// <summary>
        /// There are four outcomes by mode. Add raises EventPairClick with deviceId cast to uint,
        /// and remove runs the delete confirmation. Selected or unselected calls
        /// DetectedItemRadioButtonClicked, passing GroupId with true for group rows and ItemId with
        /// false for other rows. The cast needs this row to sit exactly three levels below an
        /// AssistantDevicesControlPairedDevice; any other nesting throws InvalidCastException.
        /// </summary>
        private void pictureBoxAddRemove_Click(object sender, EventArgs e)
        {
            if (this.Mode != MyDevice.Mode.selected && this.Mode != MyDevice.Mode.unselected)
            {
                AssistantDevicesControlPairedDevice detectedDevices = (AssistantDevicesControlPairedDevice) base.Parent.Parent.Parent;
                if (this.Mode == MyDevice.Mode.add)
                {
                    this.EventPairClick((uint) this.prop.deviceId);
                }
                else
                {
                    // The list sits in the assistant, which sits in the main form.
                    OBTEDORMainForm mainForm = (OBTEDORMainForm) detectedDevices.Parent.Parent;
                    // The alert gets the main form's location and size and the name currently
                    // shown on the label. The skin form is shown first and becomes the owner of
                    // the modal alert.
                    DeleteAlertForm deleteAlertForm = new DeleteAlertForm(mainForm.Location, mainForm.Size, this.labelDeviceName.Text);
                    MainFormSkin skin = new MainFormSkin(mainForm);
                    skin.Show(mainForm);
                    if (deleteAlertForm.ShowDialog(skin) == DialogResult.OK)
                    {
                        // The unique id is recorded as deleted before the row is removed.
                        OBTEDORSettings.AddDeletedDeviceList(this.UniqueId, "dummy");
                        // BeginInvoke queues the removal on the list control's message loop, so it
                        // runs after this handler returns. Once the row is gone, the main form's
                        // device view switches to its empty or non-empty display according to
                        // IsDeviceListEmpty.
                        detectedDevices.BeginInvoke(new MethodInvoker(delegate {
                            detectedDevices.RemoveRow(this.ItemId);
                            if (detectedDevices.IsDeviceListEmpty())
                            {
                                mainForm.myDevicesControl.SetDisplayForNoScannedDevices();
                            }
                            else
                            {
                                mainForm.myDevicesControl.SetDisplayForScannedDevices();
                            }
                        }));
                    }
                    // This cleanup runs whether or not the user confirmed, and the main form is
                    // made topmost again afterwards.
                    deleteAlertForm.Dispose();
                    skin.Close();
                    mainForm.TopMost = true;
                }
            }
            else if (this.ItemType == MyDevice.DeviceType.Group)
            {
                ((AssistantDevicesControlPairedDevice) base.Parent.Parent.Parent).DetectedItemRadioButtonClicked((int) this.GroupId, true);
            }
            else
            {
                ((AssistantDevicesControlPairedDevice) base.Parent.Parent.Parent).DetectedItemRadioButtonClicked(this.ItemId, false);
            }
        }

        private void SetDeviceAsSelected(bool bSelected)
        {
            if (bSelected)
            {
                this.pictureBoxRadioButton.Image = Resources.rb_selected;
            }
            else
            {
                this.pictureBoxRadioButton.Image = Resources.rb_unselected;
            }
        }

        private void SetAddRemoveImage(MyDevice.Mode mode)
        {
            Image image = null;
            switch (mode)
            {
                case MyDevice.Mode.add:
                    image = this.addImage;
                    break;

                case MyDevice.Mode.remove:
                    image = this.deleteImage;
                    break;

                case MyDevice.Mode.selected:
                    image = this.selected;
                    break;

                case MyDevice.Mode.unselected:
                    image = this.unSelected;
                    break;
            }
            this.pictureBoxRadioButton.Image = image;
        }

        private void SetFriendlyNameLabel(string labelText)
        {
            this.labelDeviceName.Text = labelText;
        }

        public event Action<uint> EventPairClick;
    }
}
