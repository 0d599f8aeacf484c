using System;
using System.Drawing;
using System.Windows.Forms;

namespace OBTEDOR
{
    /// <summary>
    /// Toaster shown from the tray icon when no speaker is paired or detected. Sibling of
    /// AutoDeviceDetectToaster; its "do not show" choice is kept in OBTEDORSettings.DontShowNoDevice.
    /// </summary>
    public class NoDeviceDetectToaster : Form
    {
        private const int TOASTER_MODAL_WIDTH = 423;
        private const int TOASTER_MODAL_LMARGIN = 28;
        private const int TOASTER_MODAL_TITLE_Y = 11;
        private const int TOASTER_MODAL_TEXTBOX_VSPACING = 10;
        private const int TOASTER_MODAL_BUTTON_HSPACING = 3;

        private Image checkedImage;
        private Image unCheckedImage;

        private PictureBox pictureBoxLogo;
        private Label labelTitle;
        private Label labelMessageLineOne;
        private Label labelMessageLineTwo;
        private PictureBox pictureBoxDontShow;
        private Label labelDoNotShow;
        private PictureBox pictureBoxClose;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle = cp.ClassStyle | 0x20000;  // CS_DropShadow
                cp.ExStyle |= Culture.GetRightToLeftLayout();
                return cp;
            }
        }

        public NoDeviceDetectToaster()
        {
            this.InitializeComponent();

            this.RightToLeft = Culture.GetRightToLeftSetting();
            this.RightToLeftLayout = Culture.IsRightToLeftCulture();

            this.checkedImage = global::OBTEDOR.Properties.Resources.small_check_box_checked;
            this.unCheckedImage = global::OBTEDOR.Properties.Resources.small_check_box_normal;

            this.labelTitle.Text = StringResourceInfo.myResource.GetString("WirelessTitleTextTwo", StringResourceInfo.myCultureInfo);
            int ypos = TOASTER_MODAL_TITLE_Y + this.labelTitle.Height + TOASTER_MODAL_TEXTBOX_VSPACING;

            this.labelMessageLineOne.Text = StringResourceInfo.myResource.GetString("NoDeviceDetectFormMessageLineOne", StringResourceInfo.myCultureInfo);
            this.labelMessageLineOne.Location = new Point(TOASTER_MODAL_LMARGIN, ypos);
            ypos = ypos + this.labelMessageLineOne.Height + TOASTER_MODAL_TEXTBOX_VSPACING;

            this.labelMessageLineTwo.Text = StringResourceInfo.myResource.GetString("NoDeviceDetectFormMessageLineTwo", StringResourceInfo.myCultureInfo);
            this.labelMessageLineTwo.Location = new Point(TOASTER_MODAL_LMARGIN, ypos);
            ypos = ypos + this.labelMessageLineTwo.Height + TOASTER_MODAL_TEXTBOX_VSPACING + 5;

            this.labelDoNotShow.Text = StringResourceInfo.myResource.GetString("AutoDeviceDetectFormDoNotShowMessage", StringResourceInfo.myCultureInfo);
            this.pictureBoxDontShow.Location = new Point(TOASTER_MODAL_LMARGIN, ypos);
            this.labelDoNotShow.Location = new Point(TOASTER_MODAL_LMARGIN + this.pictureBoxDontShow.Width + TOASTER_MODAL_BUTTON_HSPACING, ypos + 2);

            this.ClientSize = new Size(TOASTER_MODAL_WIDTH, ypos + this.pictureBoxDontShow.Height + 15);
            Culture.ApplyRTL(this);
        }

        private void pictureBoxDontShow_Click(object sender, EventArgs e)
        {
            OBTEDORSettings.DontShowNoDevice = !OBTEDORSettings.DontShowNoDevice;
            this.pictureBoxDontShow.Image = OBTEDORSettings.DontShowNoDevice ? this.checkedImage : this.unCheckedImage;
        }

        private void NoDeviceDetectToaster_VisibleChanged(object sender, EventArgs e)
        {
            // Each time the toaster is shown the checkbox follows the stored setting.
            if (this.Visible == true)
            {
                this.pictureBoxDontShow.Image = OBTEDORSettings.DontShowNoDevice ? this.checkedImage : this.unCheckedImage;
            }
        }

        private void pictureBoxClose_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void InitializeComponent()
        {
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelMessageLineOne = new System.Windows.Forms.Label();
            this.labelMessageLineTwo = new System.Windows.Forms.Label();
            this.pictureBoxDontShow = new System.Windows.Forms.PictureBox();
            this.labelDoNotShow = new System.Windows.Forms.Label();
            this.pictureBoxClose = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Image = global::OBTEDOR.Properties.Resources.HP;
            this.pictureBoxLogo.Location = new System.Drawing.Point(28, 11);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(22, 22);
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxLogo.TabStop = false;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelTitle.ForeColor = System.Drawing.Color.LightGray;
            this.labelTitle.Location = new System.Drawing.Point(56, 14);
            this.labelTitle.Name = "labelTitle";
            // 
            // labelMessageLineOne
            // 
            this.labelMessageLineOne.AutoSize = true;
            this.labelMessageLineOne.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelMessageLineOne.ForeColor = System.Drawing.Color.White;
            this.labelMessageLineOne.MaximumSize = new System.Drawing.Size(375, 500);
            this.labelMessageLineOne.MinimumSize = new System.Drawing.Size(375, 0);
            this.labelMessageLineOne.Name = "labelMessageLineOne";
            // 
            // labelMessageLineTwo
            // 
            this.labelMessageLineTwo.AutoSize = true;
            this.labelMessageLineTwo.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelMessageLineTwo.ForeColor = System.Drawing.Color.White;
            this.labelMessageLineTwo.MaximumSize = new System.Drawing.Size(375, 500);
            this.labelMessageLineTwo.MinimumSize = new System.Drawing.Size(375, 0);
            this.labelMessageLineTwo.Name = "labelMessageLineTwo";
            // 
            // pictureBoxDontShow
            // 
            this.pictureBoxDontShow.Image = global::OBTEDOR.Properties.Resources.small_check_box_normal;
            this.pictureBoxDontShow.Name = "pictureBoxDontShow";
            this.pictureBoxDontShow.Size = new System.Drawing.Size(18, 18);
            this.pictureBoxDontShow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxDontShow.TabStop = false;
            this.pictureBoxDontShow.Click += new System.EventHandler(this.pictureBoxDontShow_Click);
            // 
            // labelDoNotShow
            // 
            this.labelDoNotShow.AutoSize = true;
            this.labelDoNotShow.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelDoNotShow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(207)))), ((int)(((byte)(207)))));
            this.labelDoNotShow.Name = "labelDoNotShow";
            // 
            // pictureBoxClose
            // 
            this.pictureBoxClose.Image = global::OBTEDOR.Properties.Resources.ToasterClose;
            this.pictureBoxClose.Location = new System.Drawing.Point(389, 14);
            this.pictureBoxClose.Name = "pictureBoxClose";
            this.pictureBoxClose.Size = new System.Drawing.Size(19, 20);
            this.pictureBoxClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxClose.TabStop = false;
            this.pictureBoxClose.Click += new System.EventHandler(this.pictureBoxClose_Click);
            // 
            // NoDeviceDetectToaster
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.ClientSize = new System.Drawing.Size(423, 212);
            this.Controls.Add(this.pictureBoxClose);
            this.Controls.Add(this.labelDoNotShow);
            this.Controls.Add(this.pictureBoxDontShow);
            this.Controls.Add(this.labelMessageLineTwo);
            this.Controls.Add(this.labelMessageLineOne);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.pictureBoxLogo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "NoDeviceDetectToaster";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "NoDeviceDetectToaster";
            this.VisibleChanged += new System.EventHandler(this.NoDeviceDetectToaster_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
