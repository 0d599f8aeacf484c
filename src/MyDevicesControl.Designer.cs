namespace OBTEDOR
{
    partial class MyDevicesControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel OuterPanel;
        private System.Windows.Forms.Panel devicesPanel;
        private CustomControls.CustomScrollbar customScrollbar1;
        private System.Windows.Forms.Label labelMessage;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.OuterPanel = new System.Windows.Forms.Panel();
            this.devicesPanel = new System.Windows.Forms.Panel();
            this.customScrollbar1 = new CustomControls.CustomScrollbar();
            this.labelMessage = new System.Windows.Forms.Label();
            this.OuterPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // devicesPanel
            // 
            this.devicesPanel.AutoScroll = true;
            this.devicesPanel.Location = new System.Drawing.Point(0, 0);
            this.devicesPanel.Name = "devicesPanel";
            this.devicesPanel.Size = new System.Drawing.Size(494, 280);
            this.devicesPanel.TabIndex = 0;
            // 
            // customScrollbar1
            // 
            this.customScrollbar1.ChannelColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.customScrollbar1.Location = new System.Drawing.Point(473, 0);
            this.customScrollbar1.Name = "customScrollbar1";
            this.customScrollbar1.Size = new System.Drawing.Size(21, 280);
            this.customScrollbar1.TabIndex = 1;
            this.customScrollbar1.Scroll += new System.EventHandler(this.customScrollbar1_Scroll);
            // 
            // OuterPanel
            // 
            this.OuterPanel.Controls.Add(this.customScrollbar1);
            this.OuterPanel.Controls.Add(this.devicesPanel);
            this.OuterPanel.Location = new System.Drawing.Point(0, 0);
            this.OuterPanel.Name = "OuterPanel";
            this.OuterPanel.Size = new System.Drawing.Size(494, 280);
            this.OuterPanel.TabIndex = 0;
            // 
            // labelMessage
            // 
            this.labelMessage.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelMessage.ForeColor = System.Drawing.Color.White;
            this.labelMessage.Location = new System.Drawing.Point(20, 20);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(454, 120);
            this.labelMessage.TabIndex = 1;
            // 
            // MyDevicesControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.OuterPanel);
            this.Name = "MyDevicesControl";
            this.Size = new System.Drawing.Size(494, 280);
            this.OuterPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
