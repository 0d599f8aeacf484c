using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace OBTEDOR
{
	public partial class WelcomeFormDisabled : Form
	{
		/* UI margin Constants */
		private const int WELCOMEDISABLED_TITLE_Y = 40;
		private const int WELCOMEDISABLED_LMARGIN = 40;
		private const int WELCOMEDISABLED_RMARGIN = 40;
		private const int WELCOMEDISABLED_TEXTBOX_VSPACING = 14;
		private const int WELCOMEDISABLED_TEXTBOX_HSPACING = 10;
		private const int WELCOMEDISABLED_WIDTH = 480;

		private const int CS_DROPSHADOW = 0x00020000;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.PictureBox pictureBoxCheckboxDontShow;
		private System.Windows.Forms.Label labelDontShowAgain;
		private System.Windows.Forms.Button buttonClose;
		private MyRichTextBox DescriptionNote;
		private RoundedButton buttonEnable;
		private RoundedButton buttonCancel;


		//To block selection in Description
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "HideCaret")]
		public static extern long HideCaret(IntPtr hwnd);

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}



		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WelcomeFormDisabled));
			this.labelTitle = new System.Windows.Forms.Label();
			this.pictureBoxCheckboxDontShow = new System.Windows.Forms.PictureBox();
			this.labelDontShowAgain = new System.Windows.Forms.Label();
			this.buttonClose = new System.Windows.Forms.Button();
			this.buttonEnable = new OBTEDOR.RoundedButton();
			this.buttonCancel = new OBTEDOR.RoundedButton();
			this.DescriptionNote = new OBTEDOR.MyRichTextBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCheckboxDontShow)).BeginInit();
			this.SuspendLayout();
			// 
			// labelTitle
			// 
			this.labelTitle.AutoSize = true;
			this.labelTitle.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.labelTitle.ForeColor = System.Drawing.Color.White;
			this.labelTitle.Location = new System.Drawing.Point(40, 40);
			this.labelTitle.Margin = new Padding(3, 0, 3, WELCOMEDISABLED_TEXTBOX_HSPACING);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(319, 27);
			this.labelTitle.TabIndex = 0;
			this.labelTitle.Text = "Wireless Audio Broadcasting";
			// 
			// pictureBoxCheckboxDontShow
			// 
			this.pictureBoxCheckboxDontShow.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxCheckboxDontShow.Image = global::OBTEDOR.Properties.Resources.small_check_box_normal;
			this.pictureBoxCheckboxDontShow.Location = new System.Drawing.Point(40, 321);
			this.pictureBoxCheckboxDontShow.Name = "pictureBoxCheckboxDontShow";
			this.pictureBoxCheckboxDontShow.Size = new System.Drawing.Size(18, 18);
			this.pictureBoxCheckboxDontShow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBoxCheckboxDontShow.TabIndex = 2;
			this.pictureBoxCheckboxDontShow.TabStop = false;
			this.pictureBoxCheckboxDontShow.Click += new System.EventHandler(this.pictureBoxCheckboxDontShow_Click);
			// 
			// labelDontShowAgain
			// 
			this.labelDontShowAgain.AutoSize = true;
			this.labelDontShowAgain.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.labelDontShowAgain.ForeColor = System.Drawing.Color.White;
			this.labelDontShowAgain.Location = new System.Drawing.Point(66, 321);
			this.labelDontShowAgain.Name = "labelDontShowAgain";
			this.labelDontShowAgain.Size = new System.Drawing.Size(259, 16);
			this.labelDontShowAgain.TabIndex = 3;
			this.labelDontShowAgain.Text = "Please do not Show this message again";
			// 
			// buttonClose
			// 
			this.buttonClose.BackColor = System.Drawing.Color.Transparent;
			this.buttonClose.BackgroundImage = global::OBTEDOR.Properties.Resources.close;
			this.buttonClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.buttonClose.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
			this.buttonClose.FlatAppearance.BorderSize = 0;
			this.buttonClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.buttonClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonClose.Location = new System.Drawing.Point(445, 8);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(21, 23);
			this.buttonClose.TabIndex = 5;
			this.buttonClose.UseVisualStyleBackColor = false;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// buttonEnable
			// 
			this.buttonEnable.AutoSize = true;
			this.buttonEnable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.buttonEnable.BackColor = System.Drawing.Color.Transparent;
			this.buttonEnable.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonEnable.BackgroundImage")));
			this.buttonEnable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonEnable.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonEnable.FlatAppearance.BorderSize = 0;
			this.buttonEnable.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.buttonEnable.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.buttonEnable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonEnable.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonEnable.ForeColor = System.Drawing.Color.White;
			this.buttonEnable.Location = new System.Drawing.Point(326, 355);
			this.buttonEnable.MinimumSize = new System.Drawing.Size(56, 28);
			this.buttonEnable.Name = "buttonEnable";
			this.buttonEnable.Size = new System.Drawing.Size(56, 28);
			this.buttonEnable.TabIndex = 12;
			this.buttonEnable.Text = "Enable";
			this.buttonEnable.UseVisualStyleBackColor = false;
			this.buttonEnable.Click += new System.EventHandler(this.buttonEnable_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.AutoSize = true;
			this.buttonCancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.buttonCancel.BackColor = System.Drawing.Color.Transparent;
			this.buttonCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonCancel.BackgroundImage")));
			this.buttonCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatAppearance.BorderSize = 0;
			this.buttonCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.buttonCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCancel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonCancel.ForeColor = System.Drawing.Color.White;
			this.buttonCancel.Location = new System.Drawing.Point(396, 355);
			this.buttonCancel.MinimumSize = new System.Drawing.Size(56, 28);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(56, 28);
			this.buttonCancel.TabIndex = 11;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = false;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// DescriptionNote
			// 
			this.DescriptionNote.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
			this.DescriptionNote.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.DescriptionNote.DetectUrls = false;
			this.DescriptionNote.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.DescriptionNote.ForeColor = System.Drawing.Color.White;
			this.DescriptionNote.Location = new System.Drawing.Point(43, 70);
			this.DescriptionNote.Name = "DescriptionNote";
			this.DescriptionNote.Size = new System.Drawing.Size(405, 200);
			this.DescriptionNote.TabIndex = 6;
			this.DescriptionNote.Text = "";
			this.DescriptionNote.SelectionChanged += new System.EventHandler(this.DescriptionNote_SelectionChanged);
			this.DescriptionNote.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DescriptionNote_MouseClick);
			this.DescriptionNote.TextChanged += new System.EventHandler(this.DescriptionNote_TextChanged);
			this.DescriptionNote.GotFocus += new System.EventHandler(this.DescriptionNote_GotFocus);
			this.DescriptionNote.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DescriptionNote_MouseDown);
			this.DescriptionNote.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DescriptionNote_MouseMove);
			this.DescriptionNote.Resize += new System.EventHandler(this.DescriptionNote_Resize);
			// 
			// WelcomeFormDisabled
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
			this.ClientSize = new System.Drawing.Size(485, 395);
			this.Controls.Add(this.buttonEnable);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.DescriptionNote);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.labelDontShowAgain);
			this.Controls.Add(this.pictureBoxCheckboxDontShow);
			this.Controls.Add(this.labelTitle);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximumSize = new System.Drawing.Size(485, 1000);
			this.MinimumSize = new System.Drawing.Size(485, 0);
			this.Name = "WelcomeFormDisabled";
			this.Padding = new System.Windows.Forms.Padding(0, 0, 0, WELCOMEDISABLED_TEXTBOX_VSPACING);
			this.ShowInTaskbar = false;
			this.Text = "WelcomeForm";
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.WelcomeForm_Paint_1);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCheckboxDontShow)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		void DescriptionNote_GotFocus(object sender, EventArgs e)
		{
			HideCaret(this.DescriptionNote.Handle);
		}

		protected override CreateParams CreateParams {
			get {
				CreateParams cp = base.CreateParams;
				cp.ClassStyle |= CS_DROPSHADOW;
				cp.ExStyle |= Culture.GetRightToLeftLayout();
				return cp;
			}
		}
	}
}
