using CustomControls;

namespace OBTEDOR
{
    partial class EditGroupControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditGroupControl));
            this.panel2 = new System.Windows.Forms.Panel();
            this.editGroupCustomScrollbar = new CustomControls.CustomScrollbar();
            this.EditGroupPanel = new System.Windows.Forms.Panel();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.Controls.Add(this.editGroupCustomScrollbar);
            this.panel2.Controls.Add(this.EditGroupPanel);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(424, 296);
            this.panel2.TabIndex = 0;
            // 
            // editGroupCustomScrollbar
            // 
            this.editGroupCustomScrollbar.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.editGroupCustomScrollbar.ChannelColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.editGroupCustomScrollbar.DownArrowImage = ((System.Drawing.Image)(resources.GetObject("editGroupCustomScrollbar.DownArrowImage")));
            this.editGroupCustomScrollbar.LargeChange = 10;
            this.editGroupCustomScrollbar.Location = new System.Drawing.Point(412, 13);
            this.editGroupCustomScrollbar.Maximum = 100;
            this.editGroupCustomScrollbar.Minimum = 0;
            this.editGroupCustomScrollbar.MinimumSize = new System.Drawing.Size(5, 62);
            this.editGroupCustomScrollbar.Name = "editGroupCustomScrollbar";
            this.editGroupCustomScrollbar.Size = new System.Drawing.Size(12, 268);
            this.editGroupCustomScrollbar.SmallChange = 1;
            this.editGroupCustomScrollbar.TabIndex = 3;
            this.editGroupCustomScrollbar.ThumbBottomImage = ((System.Drawing.Image)(resources.GetObject("editGroupCustomScrollbar.ThumbBottomImage")));
            this.editGroupCustomScrollbar.ThumbBottomSpanImage = ((System.Drawing.Image)(resources.GetObject("editGroupCustomScrollbar.ThumbBottomSpanImage")));
            this.editGroupCustomScrollbar.ThumbMiddleImage = ((System.Drawing.Image)(resources.GetObject("editGroupCustomScrollbar.ThumbMiddleImage")));
            this.editGroupCustomScrollbar.ThumbTopImage = ((System.Drawing.Image)(resources.GetObject("editGroupCustomScrollbar.ThumbTopImage")));
            this.editGroupCustomScrollbar.ThumbTopSpanImage = ((System.Drawing.Image)(resources.GetObject("editGroupCustomScrollbar.ThumbTopSpanImage")));
            this.editGroupCustomScrollbar.UpArrowImage = ((System.Drawing.Image)(resources.GetObject("editGroupCustomScrollbar.UpArrowImage")));
            this.editGroupCustomScrollbar.Value = 0;
            this.editGroupCustomScrollbar.Scroll += new System.EventHandler(this.editGroupCustomScrollbar_Scroll);
            // 
            // EditGroupPanel
            // 
            this.EditGroupPanel.AutoScroll = true;
            this.EditGroupPanel.BackColor = System.Drawing.Color.Transparent;
            this.EditGroupPanel.Location = new System.Drawing.Point(0, 12);
            this.EditGroupPanel.Name = "EditGroupPanel";
            this.EditGroupPanel.Size = new System.Drawing.Size(421, 280);
            this.EditGroupPanel.TabIndex = 2;
            // 
            // EditGroupControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel2);
            this.MinimumSize = new System.Drawing.Size(400, 0);
            this.Name = "EditGroupControl";
            this.Size = new System.Drawing.Size(400, 500);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private CustomScrollbar editGroupCustomScrollbar;
        private System.Windows.Forms.Panel EditGroupPanel;

    }
}
