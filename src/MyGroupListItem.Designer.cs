namespace OBTEDOR
{
    partial class MyGroupListItem
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pictureBoxSignalStrength = new System.Windows.Forms.PictureBox();
            this.pictureBoxAudioDevice = new System.Windows.Forms.PictureBox();
            this.labelDeviceName = new System.Windows.Forms.Label();
            this.pictureBoxCheckButton = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSignalStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAudioDevice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCheckButton)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxSignalStrength
            // 
            this.pictureBoxSignalStrength.Image = global::OBTEDOR.Properties.Resources.green;
            this.pictureBoxSignalStrength.Location = new System.Drawing.Point(355, 21);
            this.pictureBoxSignalStrength.Name = "pictureBoxSignalStrength";
            this.pictureBoxSignalStrength.Size = new System.Drawing.Size(18, 18);
            this.pictureBoxSignalStrength.TabIndex = 9;
            this.pictureBoxSignalStrength.TabStop = false;
            // 
            // pictureBoxAudioDevice
            // 
            this.pictureBoxAudioDevice.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxAudioDevice.Location = new System.Drawing.Point(93, 0);
            this.pictureBoxAudioDevice.Name = "pictureBoxAudioDevice";
            this.pictureBoxAudioDevice.Size = new System.Drawing.Size(75, 50);
            this.pictureBoxAudioDevice.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxAudioDevice.TabIndex = 6;
            this.pictureBoxAudioDevice.TabStop = false;
            // 
            // labelDeviceName
            // 
            this.labelDeviceName.AutoEllipsis = true;
            this.labelDeviceName.Location = new System.Drawing.Point(183, 21);
            this.labelDeviceName.Name = "labelDeviceName";
            this.labelDeviceName.Size = new System.Drawing.Size(115, 20);
            this.labelDeviceName.TabIndex = 7;
            this.labelDeviceName.Text = "label1";
            // 
            // pictureBoxCheckButton
            // 
            this.pictureBoxCheckButton.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxCheckButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxCheckButton.Image = global::OBTEDOR.Properties.Resources.small_check_box_normal;
            this.pictureBoxCheckButton.Location = new System.Drawing.Point(40, 21);
            this.pictureBoxCheckButton.Name = "pictureBoxCheckButton";
            this.pictureBoxCheckButton.Size = new System.Drawing.Size(26, 26);
            this.pictureBoxCheckButton.TabIndex = 10;
            this.pictureBoxCheckButton.TabStop = false;
            this.pictureBoxCheckButton.Click += new System.EventHandler(this.pictureBoxCheckButton_Click);
            // 
            // MyGroupListItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pictureBoxCheckButton);
            this.Controls.Add(this.pictureBoxSignalStrength);
            this.Controls.Add(this.pictureBoxAudioDevice);
            this.Controls.Add(this.labelDeviceName);
            this.Name = "MyGroupListItem";
            this.Size = new System.Drawing.Size(385, 70);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSignalStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAudioDevice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCheckButton)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBoxSignalStrength;
        private System.Windows.Forms.PictureBox pictureBoxAudioDevice;
        private System.Windows.Forms.Label labelDeviceName;
        private System.Windows.Forms.PictureBox pictureBoxCheckButton;
    }
}
