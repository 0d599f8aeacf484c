/*
 * A Windows Forms list row that shows one device's picture, name, brand and a coloured signal
 * icon, with a small toggle box that marks the device for deletion. The constructor loads the
 * resource images and then fills the row from a MyDevice.Properties value. Clicking the box flips
 * DeleteCheck, whose setter swaps the box image. The Signal and DeleteCheck setters keep each
 * stored field and its shown image in step.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OBTEDOR
{
	public class DeleteDeviceItem : UserControl{
		/// <summary>
		/// The constructor overwrites this -1 with property.deviceId.
		/// </summary>
		private int itemId = -1;
		private bool Delete = false;
		private Image checkedImage;
		private Image unCheckedImage;
		private Image greenSignal;
		private Image redSignal;
		private Image yellowSignal;
		private MyDevice.Signal signal = MyDevice.Signal.green;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.PictureBox pictureBoxSignalStrength;
		private System.Windows.Forms.PictureBox pictureBoxAudioDevice;
		private System.Windows.Forms.Label labelDeviceName;
		private System.Windows.Forms.PictureBox pictureBoxCheckButton;
		private System.Windows.Forms.Label labelBrandName;

		public int ItemId {
			get { return itemId; }
			set { itemId = value; }
		}

		/// <summary>
		/// Write-only: the stored signal cannot be read back through this property.
		/// </summary>
		public MyDevice.Signal Signal {
			set {
				signal = value;
				SetSignalImage(signal);
			}
		}

		public bool DeleteCheck {
			get { return Delete; }
			set {
				Delete = value;
				SetDeviceAsChecked(Delete);
			}
		}

		/// <summary>
		/// True shows the remove image and false the plain checkbox, replacing the image the
		/// designer sets at start.
		/// </summary>
		private void SetDeviceAsChecked(bool bChecked){
			if (bChecked) {
				pictureBoxCheckButton.BackgroundImage = checkedImage;
			}
			else
			{
				pictureBoxCheckButton.BackgroundImage = unCheckedImage;
			}
		}

		/// <summary>
		/// An enum value other than green, red or yellow leaves img null, so the picture box shows
		/// nothing.
		/// </summary>
		private void SetSignalImage(MyDevice.Signal signal){
			Image img = null;

			switch(signal)
			{
				case MyDevice.Signal.green:
					img = greenSignal;
					break;
				case MyDevice.Signal.red:
					img = redSignal;
					break;
				case MyDevice.Signal.yellow:
					img = yellowSignal;
					break;
			}

			pictureBoxSignalStrength.Image = img;
		}

		/// <summary>
		/// Falls back to the device type's stock image when no path is set, when the file is
		/// missing, or when Image.FromFile throws OutOfMemoryException, as it does for files it
		/// cannot decode; other exceptions reach the caller.
		/// </summary>
		public void SetDeviceImage(MyDevice.Properties prop){
			try{
				if (prop.ImageName != null ) {
					this.pictureBoxAudioDevice.Image = System.Drawing.Image.FromFile(prop.ImageName);
				} else {
					this.pictureBoxAudioDevice.Image = MyDevice.LoadImage(prop.deviceType);
				}
			} catch (System.IO.FileNotFoundException){
				this.pictureBoxAudioDevice.Image = MyDevice.LoadImage(prop.deviceType);
			} catch (System.OutOfMemoryException){
				this.pictureBoxAudioDevice.Image = MyDevice.LoadImage(prop.deviceType);
			}
		}

		public void SetFriendlyNameLabel(string labelText){
			labelDeviceName.Text = labelText;
		}

		public void SetBrandNameLabel(string labelText){
			labelBrandName.Text = labelText;
		}
		public DeleteDeviceItem(MyDevice.Properties property){
			// Must run first, because every step below writes to controls this call creates.
			InitializeComponent();
			checkedImage = OBTEDOR.Properties.Resources.remove;
			unCheckedImage = OBTEDOR.Properties.Resources.checkbox_normal;
			greenSignal = OBTEDOR.Properties.Resources.green;
			redSignal = OBTEDOR.Properties.Resources.red;
			yellowSignal = OBTEDOR.Properties.Resources.yellow;

			// Sets the backing field directly, so the box image is drawn only once, by the next
			// call.
			Delete = property.listen;
			SetDeviceAsChecked(property.listen);
			SetSignalImage(property.signal);
			SetDeviceImage(property);
			SetFriendlyNameLabel(property.friendlyName);
			SetBrandNameLabel(property.brandName);

			Delete = property.listen;
			itemId = property.deviceId;
			signal = property.signal;
			Culture.ApplyRTL(this);
		}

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
			this.pictureBoxSignalStrength = new System.Windows.Forms.PictureBox();
			this.pictureBoxAudioDevice = new System.Windows.Forms.PictureBox();
			this.labelDeviceName = new System.Windows.Forms.Label();
			this.pictureBoxCheckButton = new System.Windows.Forms.PictureBox();
			this.labelBrandName = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxSignalStrength)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxAudioDevice)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCheckButton)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBoxSignalStrength
			// 
			this.pictureBoxSignalStrength.Image = global::OBTEDOR.Properties.Resources.green;
			this.pictureBoxSignalStrength.Location = new System.Drawing.Point(342, 15);
			this.pictureBoxSignalStrength.Name = "pictureBoxSignalStrength";
			this.pictureBoxSignalStrength.Size = new System.Drawing.Size(18, 18);
			this.pictureBoxSignalStrength.TabIndex = 9;
			this.pictureBoxSignalStrength.TabStop = false;
			// 
			// pictureBoxAudioDevice
			// 
			this.pictureBoxAudioDevice.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxAudioDevice.Location = new System.Drawing.Point(68, 0);
			this.pictureBoxAudioDevice.Name = "pictureBoxAudioDevice";
			this.pictureBoxAudioDevice.Size = new System.Drawing.Size(75, 50);
			this.pictureBoxAudioDevice.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxAudioDevice.TabIndex = 6;
			this.pictureBoxAudioDevice.TabStop = false;
			// 
			// labelDeviceName
			// 
			this.labelDeviceName.AutoEllipsis = true;
			this.labelDeviceName.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.labelDeviceName.ForeColor = System.Drawing.Color.White;
			this.labelDeviceName.Location = new System.Drawing.Point(168, 15);
			this.labelDeviceName.Name = "labelDeviceName";
			this.labelDeviceName.Size = new System.Drawing.Size(165, 20);
			this.labelDeviceName.TabIndex = 7;
			this.labelDeviceName.Text = "label1";
			// 
			// pictureBoxCheckButton
			// 
			this.pictureBoxCheckButton.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxCheckButton.BackgroundImage = global::OBTEDOR.Properties.Resources.small_check_box_normal;
			this.pictureBoxCheckButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictureBoxCheckButton.Location = new System.Drawing.Point(15, 15);
			this.pictureBoxCheckButton.Name = "pictureBoxCheckButton";
			this.pictureBoxCheckButton.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxCheckButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBoxCheckButton.TabIndex = 10;
			this.pictureBoxCheckButton.TabStop = false;
			this.pictureBoxCheckButton.Click += new System.EventHandler(this.pictureBoxCheckButton_Click);
			// 
			// labelBrandName
			// 
			this.labelBrandName.AutoEllipsis = true;
			this.labelBrandName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.labelBrandName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(182)))));
			this.labelBrandName.Location = new System.Drawing.Point(168, 33);
			this.labelBrandName.Name = "labelBrandName";
			this.labelBrandName.Size = new System.Drawing.Size(165, 20);
			this.labelBrandName.TabIndex = 11;
			this.labelBrandName.Text = "label1";
			// 
			// DeleteDeviceItem
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.labelBrandName);
			this.Controls.Add(this.pictureBoxCheckButton);
			this.Controls.Add(this.pictureBoxSignalStrength);
			this.Controls.Add(this.pictureBoxAudioDevice);
			this.Controls.Add(this.labelDeviceName);
			this.Name = "DeleteDeviceItem";
			this.Size = new System.Drawing.Size(400, 70);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxSignalStrength)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxAudioDevice)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCheckButton)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Goes through the property so the box image follows the flag.
		/// </summary>
		private void pictureBoxCheckButton_Click(object sender, EventArgs e) {
			DeleteCheck = !DeleteCheck;
		}
	}
}
