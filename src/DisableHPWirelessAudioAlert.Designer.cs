namespace OBTEDOR
{
    partial class DisableHPWirelessAudioAlert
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
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelMessagePart2 = new System.Windows.Forms.Label();
            this.pictureBoxStatus = new System.Windows.Forms.PictureBox();
            this.labelButtonCancel = new RoundedButton();
            this.labelButtonOK = new RoundedButton();
            this.labelMessagePart1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Location = new System.Drawing.Point(100, 19);
            this.labelTitle.MaximumSize = new System.Drawing.Size(235, 200);
            this.labelTitle.MinimumSize = new System.Drawing.Size(235, 19);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(235, 19);
            this.labelTitle.TabIndex = 0;
            // 
            // labelMessagePart2
            // 
            this.labelMessagePart2.AutoSize = true;
            this.labelMessagePart2.BackColor = System.Drawing.Color.Transparent;
            this.labelMessagePart2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelMessagePart2.ForeColor = System.Drawing.Color.Silver;
            this.labelMessagePart2.Location = new System.Drawing.Point(100, 86);
            this.labelMessagePart2.MaximumSize = new System.Drawing.Size(235, 150);
            this.labelMessagePart2.MinimumSize = new System.Drawing.Size(235, 15);
            this.labelMessagePart2.Name = "labelMessagePart2";
            this.labelMessagePart2.Size = new System.Drawing.Size(235, 15);
            this.labelMessagePart2.TabIndex = 1;
            this.labelMessagePart2.Text = "message2";
            // 
            // pictureBoxStatus
            // 
            this.pictureBoxStatus.Image = global::OBTEDOR.Properties.Resources.unsuccessful;
            this.pictureBoxStatus.Location = new System.Drawing.Point(25, 19);
            this.pictureBoxStatus.Name = "pictureBoxStatus";
            this.pictureBoxStatus.Size = new System.Drawing.Size(60, 48);
            this.pictureBoxStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxStatus.TabIndex = 2;
            this.pictureBoxStatus.TabStop = false;
            // 
            // labelButtonCancel
            // 
            this.labelButtonCancel.AutoSize = true;
            this.labelButtonCancel.BackColor = System.Drawing.Color.Transparent;
            this.labelButtonCancel.BackgroundImage = global::OBTEDOR.Properties.Resources.button_normal;
            this.labelButtonCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.labelButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.labelButtonCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(69, 69, 69);
            this.labelButtonCancel.FlatAppearance.BorderSize = 0;
            this.labelButtonCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.labelButtonCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.labelButtonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelButtonCancel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelButtonCancel.ForeColor = System.Drawing.Color.White;
            this.labelButtonCancel.Location = new System.Drawing.Point(271, 156);
            this.labelButtonCancel.MinimumSize = new System.Drawing.Size(0, 30);
            this.labelButtonCancel.Name = "labelButtonCancel";
            this.labelButtonCancel.Size = new System.Drawing.Size(66, 30);
            this.labelButtonCancel.TabIndex = 4;
            this.labelButtonCancel.Text = "Cancel";
            this.labelButtonCancel.UseVisualStyleBackColor = true;
            this.labelButtonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelButtonOK
            // 
            this.labelButtonOK.AutoSize = true;
            this.labelButtonOK.BackColor = System.Drawing.Color.Transparent;
            this.labelButtonOK.BackgroundImage = global::OBTEDOR.Properties.Resources.button_normal;
            this.labelButtonOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.labelButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.labelButtonOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(69, 69, 69);
            this.labelButtonOK.FlatAppearance.BorderSize = 0;
            this.labelButtonOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.labelButtonOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.labelButtonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelButtonOK.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelButtonOK.ForeColor = System.Drawing.Color.White;
            this.labelButtonOK.Location = new System.Drawing.Point(192, 156);
            this.labelButtonOK.MinimumSize = new System.Drawing.Size(0, 30);
            this.labelButtonOK.Name = "labelButtonOK";
            this.labelButtonOK.Size = new System.Drawing.Size(66, 30);
            this.labelButtonOK.TabIndex = 3;
            this.labelButtonOK.Text = "OK";
            this.labelButtonOK.UseVisualStyleBackColor = true;
            this.labelButtonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // labelMessagePart1
            // 
            this.labelMessagePart1.AutoSize = true;
            this.labelMessagePart1.BackColor = System.Drawing.Color.Transparent;
            this.labelMessagePart1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelMessagePart1.ForeColor = System.Drawing.Color.Silver;
            this.labelMessagePart1.Location = new System.Drawing.Point(100, 44);
            this.labelMessagePart1.MaximumSize = new System.Drawing.Size(235, 150);
            this.labelMessagePart1.MinimumSize = new System.Drawing.Size(235, 15);
            this.labelMessagePart1.Name = "labelMessagePart1";
            this.labelMessagePart1.Size = new System.Drawing.Size(235, 15);
            this.labelMessagePart1.TabIndex = 5;
            this.labelMessagePart1.Text = "message1";
            // 
            // DisableHPWirelessAudioAlert
            // 
            this.AcceptButton = this.labelButtonOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(69, 69, 69);
            this.CancelButton = this.labelButtonCancel;
            this.ClientSize = new System.Drawing.Size(365, 200);
            this.Controls.Add(this.labelMessagePart1);
            this.Controls.Add(this.labelButtonCancel);
            this.Controls.Add(this.labelButtonOK);
            this.Controls.Add(this.pictureBoxStatus);
            this.Controls.Add(this.labelMessagePart2);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximumSize = new System.Drawing.Size(365, 500);
            this.MinimumSize = new System.Drawing.Size(365, 0);
            this.Name = "DisableHPWirelessAudioAlert";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 14);
            this.ShowInTaskbar = false;
            this.Text = "DisableHPWirelessAudioAlert";
            this.Load += new System.EventHandler(this.DisableHPWirelessAudioAlert_OnLoad);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStatus)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelMessagePart2;
        private System.Windows.Forms.PictureBox pictureBoxStatus;
        private RoundedButton labelButtonOK;
        private RoundedButton labelButtonCancel;
        private System.Windows.Forms.Label labelMessagePart1;
    }
}
