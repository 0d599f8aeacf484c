namespace OBTEDOR
{
    partial class DetectedDevicesControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelDetectHeader;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Panel detectedDevicesPanel;
        private System.Windows.Forms.Panel panelDetectPaneBottom;
        private System.Windows.Forms.PictureBox pictureBoxDetectPaneBottomRescan;
        private System.Windows.Forms.PictureBox pictureBoxDetectPaneBottonDelete;
        private System.Windows.Forms.PictureBox pictureBoxDetectPaneBottomVert2;
        private System.Windows.Forms.Panel OuterPanel;
        private CustomControls.CustomScrollbar customScrollbar1;
        private System.Windows.Forms.PictureBox pictureBox1;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetectedDevicesControl));
            this.detectedDevicesPanel = new System.Windows.Forms.Panel();
            this.panelDetectPaneBottom = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBoxDetectPaneBottomRescan = new System.Windows.Forms.PictureBox();
            this.pictureBoxDetectPaneBottonDelete = new System.Windows.Forms.PictureBox();
            this.pictureBoxDetectPaneBottomVert2 = new System.Windows.Forms.PictureBox();
            this.panelDetectHeader = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.OuterPanel = new System.Windows.Forms.Panel();
            this.customScrollbar1 = new CustomControls.CustomScrollbar();
            this.panelDetectPaneBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDetectPaneBottomRescan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDetectPaneBottonDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDetectPaneBottomVert2)).BeginInit();
            this.panelDetectHeader.SuspendLayout();
            this.OuterPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // detectedDevicesPanel
            // 
            this.detectedDevicesPanel.AutoScroll = true;
            this.detectedDevicesPanel.Location = new System.Drawing.Point(0, 5);
            this.detectedDevicesPanel.Name = "detectedDevicesPanel";
            this.detectedDevicesPanel.Size = new System.Drawing.Size(197, 352);
            this.detectedDevicesPanel.TabIndex = 2;
            // 
            // panelDetectPaneBottom
            // 
            this.panelDetectPaneBottom.BackColor = System.Drawing.Color.Transparent;
            this.panelDetectPaneBottom.BackgroundImage = OBTEDOR.Properties.Resources.bottom_toolbar;
            this.panelDetectPaneBottom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelDetectPaneBottom.Controls.Add(this.pictureBox1);
            this.panelDetectPaneBottom.Controls.Add(this.pictureBoxDetectPaneBottomRescan);
            this.panelDetectPaneBottom.Controls.Add(this.pictureBoxDetectPaneBottonDelete);
            this.panelDetectPaneBottom.Controls.Add(this.pictureBoxDetectPaneBottomVert2);
            this.panelDetectPaneBottom.Location = new System.Drawing.Point(0, 393);
            this.panelDetectPaneBottom.Name = "panelDetectPaneBottom";
            this.panelDetectPaneBottom.Size = new System.Drawing.Size(185, 31);
            this.panelDetectPaneBottom.TabIndex = 7;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = OBTEDOR.Properties.Resources.vet_div;
            this.pictureBox1.Location = new System.Drawing.Point(36, 1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(2, 30);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBoxDetectPaneBottomRescan
            // 
            this.pictureBoxDetectPaneBottomRescan.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxDetectPaneBottomRescan.Image = OBTEDOR.Properties.Resources.Rescan;
            this.pictureBoxDetectPaneBottomRescan.Location = new System.Drawing.Point(37, 0);
            this.pictureBoxDetectPaneBottomRescan.Name = "pictureBoxDetectPaneBottomRescan";
            this.pictureBoxDetectPaneBottomRescan.Size = new System.Drawing.Size(36, 32);
            this.pictureBoxDetectPaneBottomRescan.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxDetectPaneBottomRescan.TabIndex = 3;
            this.pictureBoxDetectPaneBottomRescan.TabStop = false;
            this.pictureBoxDetectPaneBottomRescan.Click += new System.EventHandler(this.pictureBoxDetectPaneBottomRescan_Click);
            // 
            // pictureBoxDetectPaneBottonDelete
            // 
            this.pictureBoxDetectPaneBottonDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxDetectPaneBottonDelete.Image = OBTEDOR.Properties.Resources.Delete1;
            this.pictureBoxDetectPaneBottonDelete.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxDetectPaneBottonDelete.Name = "pictureBoxDetectPaneBottonDelete";
            this.pictureBoxDetectPaneBottonDelete.Size = new System.Drawing.Size(36, 32);
            this.pictureBoxDetectPaneBottonDelete.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxDetectPaneBottonDelete.TabIndex = 2;
            this.pictureBoxDetectPaneBottonDelete.TabStop = false;
            this.pictureBoxDetectPaneBottonDelete.Click += new System.EventHandler(this.pictureBoxDetectPaneBottonDelete_Click);
            // 
            // pictureBoxDetectPaneBottomVert2
            // 
            this.pictureBoxDetectPaneBottomVert2.Image = OBTEDOR.Properties.Resources.vet_div;
            this.pictureBoxDetectPaneBottomVert2.Location = new System.Drawing.Point(73, 1);
            this.pictureBoxDetectPaneBottomVert2.Name = "pictureBoxDetectPaneBottomVert2";
            this.pictureBoxDetectPaneBottomVert2.Size = new System.Drawing.Size(2, 30);
            this.pictureBoxDetectPaneBottomVert2.TabIndex = 1;
            this.pictureBoxDetectPaneBottomVert2.TabStop = false;
            // 
            // panelDetectHeader
            // 
            this.panelDetectHeader.BackColor = System.Drawing.Color.Transparent;
            this.panelDetectHeader.BackgroundImage = OBTEDOR.Properties.Resources.top_toolbar;
            this.panelDetectHeader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelDetectHeader.Controls.Add(this.labelTitle);
            this.panelDetectHeader.Location = new System.Drawing.Point(0, 0);
            this.panelDetectHeader.Name = "panelDetectHeader";
            this.panelDetectHeader.Size = new System.Drawing.Size(185, 32);
            this.panelDetectHeader.TabIndex = 0;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Location = new System.Drawing.Point(10, -2);
            this.labelTitle.MinimumSize = new System.Drawing.Size(0, 32);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(132, 32);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Available Devices";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // OuterPanel
            // 
            this.OuterPanel.Controls.Add(this.customScrollbar1);
            this.OuterPanel.Controls.Add(this.detectedDevicesPanel);
            this.OuterPanel.Location = new System.Drawing.Point(0, 30);
            this.OuterPanel.Name = "OuterPanel";
            this.OuterPanel.Size = new System.Drawing.Size(262, 361);
            this.OuterPanel.TabIndex = 0;
            // 
            // customScrollbar1
            // 
            this.customScrollbar1.ChannelColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.customScrollbar1.DownArrowImage = ((System.Drawing.Image)(resources.GetObject("customScrollbar1.DownArrowImage")));
            this.customScrollbar1.LargeChange = 10;
            this.customScrollbar1.Location = new System.Drawing.Point(176, 5);
            this.customScrollbar1.Maximum = 100;
            this.customScrollbar1.Minimum = 0;
            this.customScrollbar1.MinimumSize = new System.Drawing.Size(5, 62);
            this.customScrollbar1.Name = "customScrollbar1";
            this.customScrollbar1.Size = new System.Drawing.Size(21, 355);
            this.customScrollbar1.SmallChange = 1;
            this.customScrollbar1.TabIndex = 0;
            this.customScrollbar1.ThumbBottomImage = ((System.Drawing.Image)(resources.GetObject("customScrollbar1.ThumbBottomImage")));
            this.customScrollbar1.ThumbBottomSpanImage = ((System.Drawing.Image)(resources.GetObject("customScrollbar1.ThumbBottomSpanImage")));
            this.customScrollbar1.ThumbMiddleImage = ((System.Drawing.Image)(resources.GetObject("customScrollbar1.ThumbMiddleImage")));
            this.customScrollbar1.ThumbTopImage = ((System.Drawing.Image)(resources.GetObject("customScrollbar1.ThumbTopImage")));
            this.customScrollbar1.ThumbTopSpanImage = ((System.Drawing.Image)(resources.GetObject("customScrollbar1.ThumbTopSpanImage")));
            this.customScrollbar1.UpArrowImage = ((System.Drawing.Image)(resources.GetObject("customScrollbar1.UpArrowImage")));
            this.customScrollbar1.Value = 0;
            this.customScrollbar1.Scroll += new System.EventHandler(this.customScrollbar1_Scroll);
            // 
            // DetectedDevicesControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.OuterPanel);
            this.Controls.Add(this.panelDetectPaneBottom);
            this.Controls.Add(this.panelDetectHeader);
            this.Name = "DetectedDevicesControl";
            this.Size = new System.Drawing.Size(185, 424);
            this.panelDetectPaneBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDetectPaneBottomRescan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDetectPaneBottonDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDetectPaneBottomVert2)).EndInit();
            this.panelDetectHeader.ResumeLayout(false);
            this.panelDetectHeader.PerformLayout();
            this.OuterPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
