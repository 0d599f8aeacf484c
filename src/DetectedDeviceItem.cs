/*
 * A row control for one detected device: it shows the name, a coloured signal icon, and an add or
 * remove icon chosen by Mode. In add mode, clicking the icon raises EventPairClick with the device
 * id. In remove mode it asks for confirmation over the main form and stores the device's unique id
 * in the deleted-device list in settings. It then queues removal of the row on the
 * DetectedDevicesControl's UI thread. UniqueId, DeviceAddress and ItemId read and write fields of
 * the stored properties.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using static MyDevice;
using OBTEDOR.Properties;

namespace OBTEDOR
{
    public class DetectedDeviceItem : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBoxAddRemove;
        public System.Windows.Forms.Label labelDeviceName;
        private System.Windows.Forms.PictureBox pictureBoxSignal;

        public MyDevice.Properties prop;
        /// <summary>
        /// Not set before the constructor calls SetAddRemoveImage, so the icon matches the enum's
        /// default value until Mode is assigned.
        /// </summary>
        private MyDevice.Mode mode;

        private Image addImage;
        private Image deleteImage;

        private Image redSignal;
        private Image greenSignal;
        private Image yellowSignal;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            labelDeviceName = new System.Windows.Forms.Label();
            pictureBoxSignal = new System.Windows.Forms.PictureBox();
            pictureBoxAddRemove = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxSignal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxAddRemove)).BeginInit();
            SuspendLayout();
            // 
            // labelDeviceName
            // 
            labelDeviceName.AutoEllipsis = true;
            labelDeviceName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            labelDeviceName.ForeColor = System.Drawing.SystemColors.HighlightText;
            labelDeviceName.Location = new System.Drawing.Point(31, 11);
            labelDeviceName.Name = "labelDeviceName";
            labelDeviceName.Size = new System.Drawing.Size(140, 15);
            labelDeviceName.TabIndex = 1;
            labelDeviceName.Text = "label1";
            // 
            // pictureBoxSignal
            // 
            pictureBoxSignal.Location = new System.Drawing.Point(154, 10);
            pictureBoxSignal.Name = "pictureBoxSignal";
            pictureBoxSignal.Size = new System.Drawing.Size(19, 19);
            pictureBoxSignal.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxSignal.TabIndex = 2;
            pictureBoxSignal.TabStop = false;
            pictureBoxSignal.Visible = false;
            // 
            // pictureBoxAddRemove
            // 
            pictureBoxAddRemove.Location = new System.Drawing.Point(10, 10);
            pictureBoxAddRemove.Name = "pictureBoxAddRemove";
            pictureBoxAddRemove.Size = new System.Drawing.Size(19, 19);
            pictureBoxAddRemove.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxAddRemove.TabIndex = 0;
            pictureBoxAddRemove.TabStop = false;
            pictureBoxAddRemove.Click += new System.EventHandler(pictureBoxAddRemove_Click);
            // 
            // DetectedDeviceItem
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.Color.Transparent;
            Controls.Add(labelDeviceName);
            Controls.Add(pictureBoxSignal);
            Controls.Add(pictureBoxAddRemove);
            Name = "DetectedDeviceItem";
            Size = new System.Drawing.Size(180, 32);
            ((System.ComponentModel.ISupportInitialize)(pictureBoxSignal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxAddRemove)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

		// Constructor
		public DetectedDeviceItem(MyDevice.Properties detectedDeviceProperties)
        {           
            InitializeComponent();

            //assign name
            this.labelDeviceName.Text = detectedDeviceProperties.friendlyName;

            //Initialize images
            addImage = Resources.Add;
            deleteImage = Resources.Delete;

            redSignal = Resources.red;
            greenSignal = Resources.green;
            yellowSignal = Resources.yellow;

            //set corresponding image
            SetSignalImage(detectedDeviceProperties.signal);
            // SetSignalImage writes prop.signal; the assignment below replaces prop with the
            // argument, which carries the same signal.
            SetAddRemoveImage(mode);

            prop = detectedDeviceProperties;

            // Applied after the controls and images are in place so they all get the culture's
            // layout.
            Culture.ApplyRTL(this);
        }

		/// <summary>
		/// Events
		/// </summary>
		public event Action<uint> EventPairClick;

		/// <summary>
		/// Load Variable
		/// </summary>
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

        public MyDevice.Mode Mode
        {
            get
            {
                return this.mode;
            }
            set
            {
                this.mode = value;
                // The icon is swapped and the control repainted each time the mode is set.
                SetAddRemoveImage(this.mode);
                this.Invalidate();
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

        private void SetSignalImage(MyDevice.Signal signal)
        {
            this.prop.signal = signal;
            switch (signal)
            {
                case MyDevice.Signal.green:
                    pictureBoxSignal.Image = greenSignal;
                    break;
                case MyDevice.Signal.red:
                    pictureBoxSignal.Image = redSignal;
                    break;
                case MyDevice.Signal.yellow:
                    pictureBoxSignal.Image = yellowSignal;
                    break;
                default:
                    // Any signal value other than the three colours clears the image.
                    pictureBoxSignal.Image = null;
                    break;
            }
        }

        private void SetAddRemoveImage(MyDevice.Mode mode)
        {
            switch (mode)
            {
                case MyDevice.Mode.add:
                    pictureBoxAddRemove.Image = addImage;
                    break;
                case MyDevice.Mode.remove:
                    pictureBoxAddRemove.Image = deleteImage;
                    break;
                default:
                    pictureBoxAddRemove.Image = null;
                    break;
            }
        }

        private void pictureBoxAddRemove_Click(object sender, EventArgs e)
		{
			// This item must sit exactly three levels below a DetectedDevicesControl, and four
			// below the OBTEDORMainForm, or the casts throw. The cast runs in add mode too.
			DetectedDevicesControl detectedDevices = (DetectedDevicesControl)this.Parent.Parent.Parent;

            if (this.Mode == MyDevice.Mode.add)
            {
				// The deviceId is passed as uint; in add mode nothing else happens.
				EventPairClick((uint)prop.deviceId);
				return;
            }

			// Show 'remove' confirmation dialog with parent centering.
           OBTEDORMainForm mainform = (OBTEDORMainForm)Parent.Parent.Parent.Parent;

			DeleteAlertForm confirmDialog = new DeleteAlertForm(mainform.Location, mainform.Size, this.labelDeviceName.Text);

			MainFormSkin skin = new MainFormSkin(mainform);

			// The skin is shown as an owned window of the main form, and the dialog is shown
			// modally with the skin as owner.
			skin.Show(mainform);

			// Both outcomes dispose the dialog, close the skin and set the main form TopMost; only
			// a non-Cancel result goes on to delete.
			if (DialogResult.Cancel == confirmDialog.ShowDialog(skin))
			{
				confirmDialog.Dispose();
				skin.Close();
				mainform.TopMost = true;
				return;
			}
			confirmDialog.Dispose();
			skin.Close();
            mainform.TopMost = true;

			//add ID to the ignore list
			OBTEDORSettings.AddDeletedDeviceList(this.UniqueId, @"dummy");

            // BeginInvoke queues the row removal on the list control's thread and returns at once.
            // The display mode is then chosen from whether any detected rows remain.
            detectedDevices.BeginInvoke(new MethodInvoker(() =>
			{
				//remove the line
				detectedDevices.RemoveRow(this.ItemId);

				if (detectedDevices.IsDeviceListEmpty())
				{
					mainform.myDevicesControl.SetDisplayForNoScannedDevices();
				}
				else
				{
					mainform.myDevicesControl.SetDisplayForScannedDevices();
				}
			}));
		}
    }
}
