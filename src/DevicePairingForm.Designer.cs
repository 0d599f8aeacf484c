using System;
using System.Windows.Forms;
using System.Drawing;

namespace OBTEDOR
{
    partial class DevicePairingForm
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
            this.pictureBoxStatus = new System.Windows.Forms.PictureBox();

            this.labelMessage = new Label();

            this.labelButtonCancel = new RoundedButton();

            this.labelButtonPair = new RoundedButton();

            this.richTextBoxTitle = new MyRichTextBox();

            this.richTextBoxUnSuccessfulPairingMsg = new MyRichTextBox();

            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxStatus
            // 
            this.pictureBoxStatus.Image = global::OBTEDOR.Properties.Resources.pairing;
            this.pictureBoxStatus.Location = new System.Drawing.Point(25, 19);
            this.pictureBoxStatus.Name = "pictureBoxStatus";
            this.pictureBoxStatus.Size = new System.Drawing.Size(60, 48);
            this.pictureBoxStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxStatus.TabIndex = 2;
            this.pictureBoxStatus.TabStop = false;

            // labelMessage
            // 
            this.labelMessage.AutoSize = true;
            this.labelMessage.BackColor = System.Drawing.Color.Transparent;
            this.labelMessage.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelMessage.ForeColor = System.Drawing.Color.Silver;
            this.labelMessage.Location = new System.Drawing.Point(100, 54);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(245, 15);
            this.labelMessage.MaximumSize = new System.Drawing.Size(245, 200);
            this.labelMessage.MinimumSize = new System.Drawing.Size(245, 0);
            this.labelMessage.TabIndex = 7;


            // labelButtonCancel
            // 
            this.labelButtonCancel.AutoSize = true;
            this.labelButtonCancel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.labelButtonCancel.BackColor = System.Drawing.Color.Transparent;
            this.labelButtonCancel.BackgroundImage = global::OBTEDOR.Properties.Resources.button_normal;
            this.labelButtonCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.labelButtonCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(69, 69, 69);
            this.labelButtonCancel.FlatAppearance.BorderSize = 0;
            this.labelButtonCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.labelButtonCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.labelButtonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelButtonCancel.ForeColor = System.Drawing.Color.White;
            this.labelButtonCancel.Location = new System.Drawing.Point(271, 200);
            this.labelButtonCancel.Name = "labelButtonCancel";
            this.labelButtonCancel.Size = new System.Drawing.Size(56, 28);
            this.labelButtonCancel.TabIndex = 4;
            this.labelButtonCancel.UseVisualStyleBackColor = true;
            this.labelButtonCancel.MinimumSize = new System.Drawing.Size(56, 28); ;
            this.labelButtonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelButtonPair
            // 
            this.labelButtonPair.AutoSize = true;
            this.labelButtonPair.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.labelButtonPair.BackColor = System.Drawing.Color.Transparent;
            this.labelButtonPair.BackgroundImage = global::OBTEDOR.Properties.Resources.button_normal;
            this.labelButtonPair.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.labelButtonPair.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(69, 69, 69);
            this.labelButtonPair.FlatAppearance.BorderSize = 0;
            this.labelButtonPair.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.labelButtonPair.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.labelButtonPair.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelButtonPair.ForeColor = System.Drawing.Color.White;
            this.labelButtonPair.Location = new System.Drawing.Point(192, 200);
            this.labelButtonPair.Name = "labelButtonPair";
            this.labelButtonPair.Size = new System.Drawing.Size(56, 28);
            this.labelButtonPair.TabIndex = 3;
            this.labelButtonPair.UseVisualStyleBackColor = true;
            this.labelButtonPair.MinimumSize = new System.Drawing.Size(56, 28);
            this.labelButtonPair.Click += new System.EventHandler(this.buttonPair_Click);

            // 
            // richTextBoxTitle
            // 
            this.richTextBoxTitle.BackColor = Color.FromArgb(69, 69, 69);
            this.richTextBoxTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.richTextBoxTitle.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.richTextBoxTitle.ForeColor = System.Drawing.Color.White;
            this.richTextBoxTitle.Location = new System.Drawing.Point(101, 20);
            this.richTextBoxTitle.Name = "richTextBoxTitle";
            this.richTextBoxTitle.ScrollBars = RichTextBoxScrollBars.None;
            this.richTextBoxTitle.Size = new System.Drawing.Size(248, 19);
            this.richTextBoxTitle.TabIndex = 6;
            this.richTextBoxTitle.Text = "";
            this.richTextBoxTitle.SelectionChanged += new System.EventHandler(this.richTextBoxTitle_SelectionChanged);
            this.richTextBoxTitle.TextChanged += new System.EventHandler(this.richTextBoxTitle_TextChanged);
            this.richTextBoxTitle.GotFocus += new System.EventHandler(this.richTextBoxTitle_GotFocus);
            this.richTextBoxTitle.MouseDown += new MouseEventHandler(this.richTextBoxTitle_MouseDown);
            this.richTextBoxTitle.MouseMove += new MouseEventHandler(this.richTextBoxTitle_MouseMove);
            // 
            // richTextBoxUnSuccessfulPairingMsg
            // 
            this.richTextBoxUnSuccessfulPairingMsg.BackColor = Color.FromArgb(69, 69, 69);
            this.richTextBoxUnSuccessfulPairingMsg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxUnSuccessfulPairingMsg.Cursor = System.Windows.Forms.Cursors.Default;
            this.richTextBoxUnSuccessfulPairingMsg.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.richTextBoxUnSuccessfulPairingMsg.ForeColor = System.Drawing.Color.Silver;
            this.richTextBoxUnSuccessfulPairingMsg.Location = new System.Drawing.Point(101, 73);
            this.richTextBoxUnSuccessfulPairingMsg.MaximumSize = new Size(245, 500);
            this.richTextBoxUnSuccessfulPairingMsg.MinimumSize = new Size(245, 0);
            this.richTextBoxUnSuccessfulPairingMsg.Name = "richTextBoxUnSuccessfulPairingMsg";
            this.richTextBoxUnSuccessfulPairingMsg.ScrollBars = RichTextBoxScrollBars.None;
            this.richTextBoxUnSuccessfulPairingMsg.Size = new System.Drawing.Size(245, 80);
            this.richTextBoxUnSuccessfulPairingMsg.TabIndex = 5;
            this.richTextBoxUnSuccessfulPairingMsg.Text = "";
            this.richTextBoxUnSuccessfulPairingMsg.SelectionChanged += new EventHandler(this.richTextBoxUnSuccessfulPairingMsg_SelectionChanged);
            this.richTextBoxUnSuccessfulPairingMsg.MouseClick += new MouseEventHandler(this.richTextBoxUnSuccessfulPairingMsg_MouseClick);
            this.richTextBoxUnSuccessfulPairingMsg.TextChanged += new EventHandler(this.richTextBoxUnSuccessfulPairingMsg_TextChanged);
            this.richTextBoxUnSuccessfulPairingMsg.GotFocus += new EventHandler(this.richTextBoxUnSuccessfulPairingMsg_GotFocus);
            this.richTextBoxUnSuccessfulPairingMsg.MouseDown += new MouseEventHandler(this.richTextBoxUnSuccessfulPairingMsg_MouseDown);
            this.richTextBoxUnSuccessfulPairingMsg.MouseMove += new MouseEventHandler(this.richTextBoxUnSuccessfulPairingMsg_MouseMove);
            this.richTextBoxUnSuccessfulPairingMsg.Resize += new EventHandler(this.richTextBoxUnSuccessfulPairingMsg_Resize);


            // 
            // DevicePairingForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.FromArgb(69, 69, 69);
            this.ClientSize = new System.Drawing.Size(365, 300);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.labelButtonCancel);
            this.Controls.Add(this.labelButtonPair);
            this.Controls.Add(this.pictureBoxStatus);
            this.Controls.Add(this.richTextBoxTitle);
            this.Controls.Add(this.richTextBoxUnSuccessfulPairingMsg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximumSize = new System.Drawing.Size(365, 1000);
            this.MinimumSize = new System.Drawing.Size(365, 0);
            this.Name = "DevicePairingForm";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 14);
            this.ShowInTaskbar = false;
            this.Text = "DevicePairingForm";
            this.Load += new EventHandler(this.DevicePairingForm_Load);
            this.VisibleChanged += new System.EventHandler(this.DevicePairingForm_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStatus)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private PictureBox pictureBoxStatus;
        private Label labelMessage;
        private RoundedButton labelButtonCancel;
        private RoundedButton labelButtonPair;
        private MyRichTextBox richTextBoxTitle;
        private MyRichTextBox richTextBoxUnSuccessfulPairingMsg;
    }
}
