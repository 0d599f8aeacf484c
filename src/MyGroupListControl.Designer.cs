namespace OBTEDOR
{
    partial class MyGroupListControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MyGroupListControl));
            this.myGroupPanel = new System.Windows.Forms.Panel();
            this.groupPanelcustomScrollbar = new CustomControls.CustomScrollbar();
            this.outerPanel = new System.Windows.Forms.Panel();
            this.outerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // myGroupPanel
            // 
            this.myGroupPanel.AutoScroll = true;
            this.myGroupPanel.BackColor = System.Drawing.Color.Transparent;
            this.myGroupPanel.Location = new System.Drawing.Point(0, 0);
            this.myGroupPanel.Name = "myGroupPanel";
            this.myGroupPanel.Size = new System.Drawing.Size(431, 280);
            this.myGroupPanel.TabIndex = 2;
            // 
            // groupPanelcustomScrollbar
            // 
            this.groupPanelcustomScrollbar.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.groupPanelcustomScrollbar.ChannelColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanelcustomScrollbar.DownArrowImage = ((System.Drawing.Image)(resources.GetObject("groupPanelcustomScrollbar.DownArrowImage")));
            this.groupPanelcustomScrollbar.LargeChange = 10;
            this.groupPanelcustomScrollbar.Location = new System.Drawing.Point(422, 1);
            this.groupPanelcustomScrollbar.Maximum = 100;
            this.groupPanelcustomScrollbar.Minimum = 0;
            this.groupPanelcustomScrollbar.MinimumSize = new System.Drawing.Size(5, 62);
            this.groupPanelcustomScrollbar.Name = "groupPanelcustomScrollbar";
            this.groupPanelcustomScrollbar.Size = new System.Drawing.Size(12, 268);
            this.groupPanelcustomScrollbar.SmallChange = 1;
            this.groupPanelcustomScrollbar.TabIndex = 3;
            this.groupPanelcustomScrollbar.ThumbBottomImage = ((System.Drawing.Image)(resources.GetObject("groupPanelcustomScrollbar.ThumbBottomImage")));
            this.groupPanelcustomScrollbar.ThumbBottomSpanImage = ((System.Drawing.Image)(resources.GetObject("groupPanelcustomScrollbar.ThumbBottomSpanImage")));
            this.groupPanelcustomScrollbar.ThumbMiddleImage = ((System.Drawing.Image)(resources.GetObject("groupPanelcustomScrollbar.ThumbMiddleImage")));
            this.groupPanelcustomScrollbar.ThumbTopImage = ((System.Drawing.Image)(resources.GetObject("groupPanelcustomScrollbar.ThumbTopImage")));
            this.groupPanelcustomScrollbar.ThumbTopSpanImage = ((System.Drawing.Image)(resources.GetObject("groupPanelcustomScrollbar.ThumbTopSpanImage")));
            this.groupPanelcustomScrollbar.UpArrowImage = ((System.Drawing.Image)(resources.GetObject("groupPanelcustomScrollbar.UpArrowImage")));
            this.groupPanelcustomScrollbar.Value = 0;
            this.groupPanelcustomScrollbar.Scroll += new System.EventHandler(this.customScrollbar1_Scroll);
            // 
            // outerPanel
            // 
            this.outerPanel.AutoSize = true;
            this.outerPanel.Controls.Add(this.groupPanelcustomScrollbar);
            this.outerPanel.Controls.Add(this.myGroupPanel);
            this.outerPanel.Location = new System.Drawing.Point(0, -1);
            this.outerPanel.Name = "outerPanel";
            this.outerPanel.Size = new System.Drawing.Size(434, 283);
            this.outerPanel.TabIndex = 0;
            // 
            // MyGroupListControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.outerPanel);
            this.Name = "MyGroupListControl";
            this.Size = new System.Drawing.Size(440, 280);
            this.outerPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel myGroupPanel;
        private CustomControls.CustomScrollbar groupPanelcustomScrollbar;
        private System.Windows.Forms.Panel outerPanel;
    }
}
