namespace OBTEDOR
{
    partial class ObtedorComboBox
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelCounter = new System.Windows.Forms.Label();
            this.pictureBoxDownArrow = new System.Windows.Forms.PictureBox();
            this.pictureBoxUpArrow = new System.Windows.Forms.PictureBox();
            this.labelMins = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDownArrow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUpArrow)).BeginInit();
            this.SuspendLayout();
            // 
            // labelCounter
            // 
            this.labelCounter.BackColor = System.Drawing.Color.Transparent;
            this.labelCounter.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelCounter.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.labelCounter.Location = new System.Drawing.Point(7, 6);
            this.labelCounter.Name = "labelCounter";
            this.labelCounter.Size = new System.Drawing.Size(28, 18);
            this.labelCounter.TabIndex = 0;
            this.labelCounter.Text = "1";
            // 
            // pictureBoxDownArrow
            // 
            this.pictureBoxDownArrow.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxDownArrow.BackgroundImage = global::OBTEDOR.Properties.Resources.down_arrow;
            this.pictureBoxDownArrow.Location = new System.Drawing.Point(65, 16);
            this.pictureBoxDownArrow.Name = "pictureBoxDownArrow";
            this.pictureBoxDownArrow.Size = new System.Drawing.Size(11, 11);
            this.pictureBoxDownArrow.TabIndex = 2;
            this.pictureBoxDownArrow.TabStop = false;
            // 
            // pictureBoxUpArrow
            // 
            this.pictureBoxUpArrow.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxUpArrow.BackgroundImage = global::OBTEDOR.Properties.Resources.up_arrow;
            this.pictureBoxUpArrow.Location = new System.Drawing.Point(65, 4);
            this.pictureBoxUpArrow.Name = "pictureBoxUpArrow";
            this.pictureBoxUpArrow.Size = new System.Drawing.Size(11, 11);
            this.pictureBoxUpArrow.TabIndex = 1;
            this.pictureBoxUpArrow.TabStop = false;
            this.pictureBoxUpArrow.Click += new System.EventHandler(this.pictureBoxUpArrow_Click);
            // 
            // labelMins
            // 
            this.labelMins.AutoSize = true;
            this.labelMins.BackColor = System.Drawing.Color.Transparent;
            this.labelMins.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelMins.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelMins.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.labelMins.Location = new System.Drawing.Point(28, 6);
            this.labelMins.Name = "labelMins";
            this.labelMins.Size = new System.Drawing.Size(33, 18);
            this.labelMins.TabIndex = 3;
            this.labelMins.Text = "min";
            // 
            // ObtedorComboBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.HotTrack;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.labelMins);
            this.Controls.Add(this.pictureBoxDownArrow);
            this.Controls.Add(this.pictureBoxUpArrow);
            this.Controls.Add(this.labelCounter);
            this.Name = "ObtedorComboBox";
            this.Size = new System.Drawing.Size(81, 30);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDownArrow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUpArrow)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Label labelCounter;
        private System.Windows.Forms.PictureBox pictureBoxUpArrow;
        private System.Windows.Forms.PictureBox pictureBoxDownArrow;
        public System.Windows.Forms.Label labelMins;

    }
}
