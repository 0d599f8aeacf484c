using System;
using System.Windows.Forms;
using System.Drawing;

namespace OBTEDOR
{
    partial class ToasterDeviceItem
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBoxCheckButton;
        private System.Windows.Forms.Label labelDeviceName;
        private System.Windows.Forms.PictureBox pictureBoxSignalStrength;
        private System.Windows.Forms.PictureBox radioButton;

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        override protected void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            labelDeviceName = new System.Windows.Forms.Label();
            pictureBoxSignalStrength = new System.Windows.Forms.PictureBox();
            pictureBoxCheckButton = new System.Windows.Forms.PictureBox();
            radioButton = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)pictureBoxSignalStrength).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCheckButton).BeginInit();
            ((System.ComponentModel.ISupportInitialize)radioButton).BeginInit();
            SuspendLayout();
            // 
            // labelDeviceName
            // 
            labelDeviceName.AutoEllipsis = true;
            labelDeviceName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            labelDeviceName.ForeColor = System.Drawing.Color.White;
            labelDeviceName.Location = new System.Drawing.Point(128, 0);
            labelDeviceName.Name = "labelDeviceName";
            labelDeviceName.Size = new System.Drawing.Size(191, 18);
            labelDeviceName.TabIndex = 2;
            labelDeviceName.Text = "label1";
            // 
            // pictureBoxSignalStrength
            // 
            pictureBoxSignalStrength.Image = OBTEDOR.Properties.Resources.green;
            pictureBoxSignalStrength.Location = new System.Drawing.Point(328, 0);
            pictureBoxSignalStrength.Name = "pictureBoxSignalStrength";
            pictureBoxSignalStrength.Size = new System.Drawing.Size(18, 18);
            pictureBoxSignalStrength.TabIndex = 4;
            pictureBoxSignalStrength.TabStop = false;
            // 
            // pictureBoxCheckButton
            // 
            pictureBoxCheckButton.BackColor = System.Drawing.Color.Transparent;
            pictureBoxCheckButton.BackgroundImage = OBTEDOR.Properties.Resources.small_check_box_normal;
            pictureBoxCheckButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            pictureBoxCheckButton.Location = new System.Drawing.Point(28, 0);
            pictureBoxCheckButton.Name = "pictureBoxCheckButton";
            pictureBoxCheckButton.Size = new System.Drawing.Size(16, 16);
            pictureBoxCheckButton.TabIndex = 0;
            pictureBoxCheckButton.TabStop = false;
            pictureBoxCheckButton.Click += new EventHandler(pictureBoxCheckButton_Click);
            // 
            // radioButton
            // 
            radioButton.BackColor = System.Drawing.Color.Transparent;
            radioButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            radioButton.Image = OBTEDOR.Properties.Resources.rb_unselected;
            radioButton.Location = new System.Drawing.Point(28, 0);
            radioButton.Name = "radioButton";
            radioButton.Size = new System.Drawing.Size(16, 16);
            radioButton.TabIndex = 5;
            radioButton.TabStop = false;
            radioButton.Visible = false;
            radioButton.Click += new EventHandler(radioButton_Click);
            // 
            // ToasterDeviceItem
            //
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.radioButton);
            this.Controls.Add(pictureBoxSignalStrength);
            this.Controls.Add(labelDeviceName);
            this.Controls.Add(pictureBoxCheckButton);
            this.Name = "ToasterDeviceItem";
            this.Size = new System.Drawing.Size(359, 28);

            ((System.ComponentModel.ISupportInitialize)pictureBoxSignalStrength).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCheckButton).EndInit();
            ((System.ComponentModel.ISupportInitialize)radioButton).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
