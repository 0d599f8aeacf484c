/*
 * Shows a borderless, topmost notice form whose "do not show again" picture-box checkbox reads and
 * toggles OBTEDORSettings.DontShowNewDeviceDetected, and whose link hides the form and broadcasts
 * Program.WM_SHOWME. The constructor fills in localized text and stacks the controls top to
 * bottom, then clips the form to a rounded rectangle. Each time the form becomes visible, one
 * timer fades it in, holds it for two seconds, then fades it out and hides it. The fadeIn, sticky
 * and waitTimeout flags, shared by the tick and the mouse handlers, decide which phase each tick
 * runs, and hovering pins the form at full opacity until the pointer leaves its bounds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace OBTEDOR
{
    public class AutoDeviceDetectToaster : Form
    {
        /// <summary>
        /// Win32 broadcast handle, so the posted message goes to every top-level window rather than
        /// to one known window.
        /// </summary>
        public const int HWND_BROADCAST = 0xffff;

        /// <summary>
        /// Matches the fixed width set through ClientSize, MinimumSize and MaximumSize, so
        /// horizontal centring and right alignment in the constructor can use it instead of the
        /// live Width.
        /// </summary>
        private const int TOASTER_MODAL_WIDTH = 423;
        private const int TOASTER_MODAL_LMARGIN = 28;
        private const int TOASTER_MODAL_RMARGIN = 15;
        private const int TOASTER_MODAL_TITLE_Y = 11;
        private const int TOASTER_MODAL_TEXT_Y = 49;
        private const int TOASTER_MODAL_TEXTBOX_VSPACING = 10;
        private const int TOASTER_MODAL_BUTTON_HSPACING = 3;

        /// <summary>
        /// Both images are loaded once in the constructor and swapped into pictureBoxDontShow to
        /// show the setting's state.
        /// </summary>
        private Image checkedImage;
        private Image unCheckedImage;

        private System.Windows.Forms.Timer fadeTimer;
        /// <summary>
        /// True while opacity is still rising; MouseLeave ignores the pointer during this phase.
        /// </summary>
        private Boolean fadeIn;
        /// <summary>
        /// Set by MouseHover; the next tick stops the timer at full opacity.
        /// </summary>
        private Boolean sticky;
        /// <summary>
        /// Set once fade-in reaches full opacity, so the next tick, 2000 ms later, switches to
        /// fading out.
        /// </summary>
        private Boolean waitTimeout;

        private IContainer components = null;
        private MyRichTextBox labelTitle;
        private System.Windows.Forms.Label labelMessageLineOne;
        private System.Windows.Forms.Label labelMessageLineTwo;
        private System.Windows.Forms.Label labelMessageLineThree;
        private System.Windows.Forms.Label labelMessageLineFour;
        private System.Windows.Forms.LinkLabel labelLinkWAM;
        private System.Windows.Forms.PictureBox pictureBoxDontShow;
        private System.Windows.Forms.Label labelDoNotShow;
        private System.Windows.Forms.PictureBox pictureBox2;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle = cp.ClassStyle | 0x20000;  // CS_DropShadow
                // ORs in whatever extended style bits Culture.GetRightToLeftLayout returns, so
                // mirroring is applied when the window is created.
                cp.ExStyle |= Culture.GetRightToLeftLayout();
                return cp;
            }

        }

        /// <summary>
        /// Called from the title's event handlers so the read-only rich text box never shows a
        /// blinking caret.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern long HideCaret(IntPtr hwnd);

        int dpi = 96;

        public AutoDeviceDetectToaster()
        {
            this.InitializeComponent();

            // Culture dependent setting
            this.RightToLeft = Culture.GetRightToLeftSetting();
            this.RightToLeftLayout = Culture.IsRightToLeftCulture();

            Graphics graphics = this.CreateGraphics();
            this.dpi = (int)graphics.DpiX;
            graphics.Dispose();

            this.checkedImage = global::OBTEDOR.Properties.Resources.small_check_box_checked;
            this.unCheckedImage = global::OBTEDOR.Properties.Resources.small_check_box_normal;
            if (OBTEDORSettings.DontShowNewDeviceDetected)
            {
                this.pictureBoxDontShow.Image = this.checkedImage;
            }
            else
            {
                this.pictureBoxDontShow.Image = this.unCheckedImage;
            }

            // Message wording
            // Rich textbox: top logo
            Point[] point = new Point[2];
            this.labelTitle.SelectionAlignment = HorizontalAlignment.Center;
            // The two points are only passed by ref to BuildDisplay and are not read again here.
            MyRichTextBox.BuildDisplay(ref this.labelTitle, "<IMAGE> " + StringResourceInfo.myResource.GetString("WirelessTitleTextTwo", StringResourceInfo.myCultureInfo), @".....", global::OBTEDOR.Properties.Resources.HP, "", ref point[0], ref point[1], 0);

            // Centres the title in the fixed width; with the designer width of 348 this gives 211
            // - 174 = 37.
            int newX = (TOASTER_MODAL_WIDTH / 2) - (this.labelTitle.Width / 2);
            this.labelTitle.Location = new Point(newX, TOASTER_MODAL_TITLE_Y);
            // Each control is placed at ypos and ypos then moves past its height plus 10 pixels;
            // with a 22-pixel title, line one lands at 11 + 22 + 10 = 43.
            int ypos = TOASTER_MODAL_TITLE_Y + this.labelTitle.Height + TOASTER_MODAL_TEXTBOX_VSPACING;

            this.labelMessageLineOne.Text = StringResourceInfo.myResource.GetString(@"AutoDeviceDetectFormMessageLineOne", StringResourceInfo.myCultureInfo);
            this.labelMessageLineOne.Location = new Point(TOASTER_MODAL_LMARGIN, ypos);
            ypos = ypos + this.labelMessageLineOne.Height + TOASTER_MODAL_TEXTBOX_VSPACING;

            // The second message string goes into labelMessageLineThree; the LineTwo and LineFour
            // labels are hidden below and take no part in the layout.
            this.labelMessageLineThree.Text = StringResourceInfo.myResource.GetString(@"AutoDeviceDetectFormMessageLineTwo", StringResourceInfo.myCultureInfo);
            this.labelMessageLineThree.Location = new Point(TOASTER_MODAL_LMARGIN, ypos);
            ypos = ypos + this.labelMessageLineThree.Height + TOASTER_MODAL_TEXTBOX_VSPACING;

            this.labelLinkWAM.Text = StringResourceInfo.myResource.GetString(@"AutoDeviceDetectFormLinkToAudioManager", StringResourceInfo.myCultureInfo);
            this.labelLinkWAM.Location = new Point(TOASTER_MODAL_LMARGIN, ypos);
            ypos = ypos + labelLinkWAM.Height + TOASTER_MODAL_TEXTBOX_VSPACING + 5;

            // Places the label just right of the checkbox image: with the designer's 18-pixel box,
            // 28 + 18 + 3 = 49.
            int xpos = TOASTER_MODAL_LMARGIN + this.pictureBoxDontShow.Width + TOASTER_MODAL_BUTTON_HSPACING;
            this.labelDoNotShow.Text = StringResourceInfo.myResource.GetString("AutoDeviceDetectFormDoNotShowMessage", StringResourceInfo.myCultureInfo);
            this.pictureBoxDontShow.Location = new Point(TOASTER_MODAL_LMARGIN, ypos);
            this.labelDoNotShow.Location = new Point(xpos, ypos + 2);

            // Right-aligns the close button: 423 - 19 - 15 = 389, which matches the designer
            // position.
            this.pictureBox2.Location = new Point(TOASTER_MODAL_WIDTH - this.pictureBox2.Width - TOASTER_MODAL_RMARGIN, TOASTER_MODAL_TITLE_Y + 3);

            this.labelMessageLineTwo.Hide();
            this.labelMessageLineFour.Hide();

            // build region
            this.SetRegion(0);

            // fading
            this.fadeTimer = new System.Windows.Forms.Timer();
            this.fadeTimer.Tick += new EventHandler(this.fadeTimer_Tick);
        }

        /// <summary>
        /// Builds a rounded-corner outline from four 10-pixel arcs, one at each corner, using the
        /// form's current Width and Height; it runs once, after layout, so a later size change does
        /// not rebuild it.
        /// </summary>
        private void SetRegion(int leftPos)
        {
            int d = 10;

            System.Drawing.Drawing2D.GraphicsPath buildingAPath = new System.Drawing.Drawing2D.GraphicsPath();
            buildingAPath.AddArc(leftPos, 0, d, d, 180, 90);
            buildingAPath.AddArc(this.Width - d, 0, d, d, 270, 90);
            buildingAPath.AddArc(leftPos + this.Width - d, this.Height - d, d, d, 0, 90);
            buildingAPath.AddArc(leftPos, this.Height - d, d, d, 90, 90);
            this.Region = new Region(buildingAPath);
        }

        #region Wireless audio manager link
        private void linkLabelWAM_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.Hide();
            Program.PostMessage((IntPtr)HWND_BROADCAST, Program.WM_SHOWME, IntPtr.Zero, IntPtr.Zero);
        }

        #endregion

        private void pictureBoxDontShow_Click(object sender, EventArgs e)
        {
            if (OBTEDORSettings.DontShowNewDeviceDetected == false)
            {
                this.pictureBoxDontShow.Image = this.checkedImage;
                OBTEDORSettings.DontShowNewDeviceDetected = true;
            }
            else
            {
                this.pictureBoxDontShow.Image = this.unCheckedImage;
                OBTEDORSettings.DontShowNewDeviceDetected = false;
            }
        }

        private void AutoDeviceDetectToaster_VisibleChanged(object sender, EventArgs e)
        {
            // Only the change to visible restarts the cycle; hiding, including the hide at the end
            // of a fade-out, does nothing here.
            if (this.Visible == true)
            {
                // Pop up the dialog by fading; a hover or hold left from the last showing is over
                this.Opacity = 0;
                this.fadeIn = true;
                this.sticky = false;
                this.waitTimeout = false;
                this.fadeTimer.Interval = 50;
                this.fadeTimer.Enabled = true;

                // Checking status for wireless device only.
                if (OBTEDORSettings.DontShowNewDeviceDetected == false)
                {
                    // Re-reads the setting on every showing so the checkbox image matches the
                    // stored value even if it changed while the form was hidden.
                    this.pictureBoxDontShow.Image = this.unCheckedImage;
                }
                else
                {
                    this.pictureBoxDontShow.Image = this.checkedImage;
                }
            }
        }

        #region Tracking and fading Dialog
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        // If mouse move away for a short period of time, slowly fade out
        private void fadeTimer_Tick(object sender, EventArgs e)
        {
            // This does not return, so the rest of the tick still runs on this last call. The
            // timer stays off until MouseLeave restarts it, which a fade-in would block, so the
            // fade-in ends here.
            if (this.sticky == true)
            {
                this.fadeTimer.Enabled = false;
                this.Opacity = 1.0;
                this.fadeIn = false;
            }

            if (this.waitTimeout == true)
            {
                this.waitTimeout = false;
                this.fadeIn = false;
                this.fadeTimer.Interval = 50;
            }

            if (this.fadeIn == true)
            {
                // Once full opacity is reached the interval becomes 2000 ms, so the form holds for
                // two seconds before the waitTimeout branch above switches to fade-out.
                if (this.Opacity == 1.0)
                {
                    this.waitTimeout = true;
                    this.fadeTimer.Interval = 2000;
                }
                else
                {
                    this.Opacity = this.Opacity + 0.05;
                }
            }
            else
            {
                // Cursor.Position and a top-level form's Location are both screen coordinates; the
                // edges count as inside. While the pointer is over the form, opacity snaps back to
                // full but the timer keeps running, so fading resumes from 1.0 once the pointer
                // leaves.
                if (Cursor.Position.X >= this.Location.X && Cursor.Position.X <= (this.Location.X + this.Size.Width) && Cursor.Position.Y >= this.Location.Y && Cursor.Position.Y <= (this.Location.Y + this.Size.Height))
                {
                    this.Opacity = 1.0;
                }
                else
                {
                    if (this.Opacity == 0)
                    {
                        // Stopping the timer before Hide leaves nothing running while hidden; the
                        // next showing re-enables it.
                        this.fadeTimer.Enabled = false;
                        this.Hide();
                    }
                    else
                    {
                        this.Opacity = this.Opacity - 0.05;
                    }
                }
            }
        }

        // Mouse starts to track
        private void AutoDeviceDetectToaster_MouseHover(object sender, EventArgs e)
        {
            this.sticky = true;
        }

        // Mouse leave, start to fade out
        private void AutoDeviceDetectToaster_MouseLeave(object sender, EventArgs e)
        {
            // A leave during fade-in is ignored; fading out still starts after the timed hold.
            if (this.fadeIn == true)
            {
                return;
            }

            // WinForms raises MouseLeave on the form when the pointer moves onto a child control,
            // so this bounds check keeps the form pinned while the pointer is still over it.
            if (Cursor.Position.X >= this.Location.X && Cursor.Position.X <= (this.Location.X + this.Size.Width) && Cursor.Position.Y >= this.Location.Y && Cursor.Position.Y <= (this.Location.Y + this.Size.Height))
            {
                return;
            }

            this.sticky = false;
            this.fadeIn = false;
            this.fadeTimer.Interval = 50;
            this.fadeTimer.Enabled = true;
        }

        #endregion

        #region Rich text box hanlding and focus suppression
        private void labelTitle_SelectionChanged(object sender, EventArgs e)
        {
            AutoDeviceDetectToaster.HideCaret(this.labelTitle.Handle);
            // Zeroing the selection length after each change keeps the title text from being
            // highlighted.
            this.labelTitle.SelectionLength = 0;
        }

        private void labelTitle_MouseDown(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Default;
            AutoDeviceDetectToaster.HideCaret(this.labelTitle.Handle);
        }

        private void labelTitle_MouseMove(object sender, MouseEventArgs e)
        {
            AutoDeviceDetectToaster.HideCaret(this.labelTitle.Handle);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls with designer values; the constructor later overwrites most texts
        /// and locations. AutoSize with GrowAndShrink lets the height follow the content, between 0
        /// and 500, at a fixed width of 423 with 14 pixels of bottom padding. The labels' 375-pixel
        /// minimum and maximum widths make long localized text wrap and grow downward. With manual
        /// start position, whoever shows the form sets its location.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelMessageLineOne = new System.Windows.Forms.Label();
            this.labelMessageLineTwo = new System.Windows.Forms.Label();
            this.labelMessageLineThree = new System.Windows.Forms.Label();
            this.labelMessageLineFour = new System.Windows.Forms.Label();
            this.labelLinkWAM = new System.Windows.Forms.LinkLabel();
            this.labelDoNotShow = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBoxDontShow = new System.Windows.Forms.PictureBox();
            this.labelTitle = new MyRichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDontShow)).BeginInit();
            this.SuspendLayout();
            // 
            // labelMessageLineOne
            // 
            this.labelMessageLineOne.AutoSize = true;
            this.labelMessageLineOne.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelMessageLineOne.ForeColor = System.Drawing.Color.White;
            this.labelMessageLineOne.Location = new System.Drawing.Point(27, 46);
            this.labelMessageLineOne.MaximumSize = new System.Drawing.Size(375, 500);
            this.labelMessageLineOne.MinimumSize = new System.Drawing.Size(375, 0);
            this.labelMessageLineOne.Name = "labelMessageLineOne";
            this.labelMessageLineOne.Size = new System.Drawing.Size(375, 32);
            this.labelMessageLineOne.TabIndex = 3;
            this.labelMessageLineOne.Text = "There are wireless audio devices available, but are not connected.";
            // 
            // labelMessageLineTwo
            // 
            this.labelMessageLineTwo.AutoSize = true;
            this.labelMessageLineTwo.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelMessageLineTwo.ForeColor = System.Drawing.Color.White;
            this.labelMessageLineTwo.Location = new System.Drawing.Point(29, 64);
            this.labelMessageLineTwo.Name = "labelMessageLineTwo";
            this.labelMessageLineTwo.Size = new System.Drawing.Size(127, 16);
            this.labelMessageLineTwo.TabIndex = 4;
            this.labelMessageLineTwo.Text = "are not connected.";
            this.labelMessageLineTwo.Visible = false;
            // 
            // labelMessageLineThree
            // 
            this.labelMessageLineThree.AutoSize = true;
            this.labelMessageLineThree.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelMessageLineThree.ForeColor = System.Drawing.Color.White;
            this.labelMessageLineThree.Location = new System.Drawing.Point(29, 92);
            this.labelMessageLineThree.MaximumSize = new System.Drawing.Size(375, 500);
            this.labelMessageLineThree.MinimumSize = new System.Drawing.Size(375, 0);
            this.labelMessageLineThree.Name = "labelMessageLineThree";
            this.labelMessageLineThree.Size = new System.Drawing.Size(375, 32);
            this.labelMessageLineThree.TabIndex = 5;
            this.labelMessageLineThree.Text = "Click on the link below to connect to a wireless audio device.";
            // 
            // labelMessageLineFour
            // 
            this.labelMessageLineFour.AutoSize = true;
            this.labelMessageLineFour.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelMessageLineFour.ForeColor = System.Drawing.Color.White;
            this.labelMessageLineFour.Location = new System.Drawing.Point(32, 110);
            this.labelMessageLineFour.Name = "labelMessageLineFour";
            this.labelMessageLineFour.Size = new System.Drawing.Size(92, 16);
            this.labelMessageLineFour.TabIndex = 6;
            this.labelMessageLineFour.Text = "audio device.";
            // 
            // labelLinkWAM
            // 
            this.labelLinkWAM.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(217)))), ((int)(((byte)(255)))));
            this.labelLinkWAM.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelLinkWAM.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.labelLinkWAM.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(217)))), ((int)(((byte)(255)))));
            this.labelLinkWAM.Location = new System.Drawing.Point(37, 152);
            this.labelLinkWAM.Name = "labelLinkWAM";
            this.labelLinkWAM.Size = new System.Drawing.Size(348, 15);
            this.labelLinkWAM.TabIndex = 7;
            this.labelLinkWAM.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelLinkWAM.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(217)))), ((int)(((byte)(255)))));
            this.labelLinkWAM.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelWAM_LinkClicked);
            // 
            // labelDoNotShow
            // 
            this.labelDoNotShow.AutoSize = true;
            this.labelDoNotShow.BackColor = System.Drawing.Color.Transparent;
            this.labelDoNotShow.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelDoNotShow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(207)))), ((int)(((byte)(207)))));
            this.labelDoNotShow.Location = new System.Drawing.Point(60, 178);
            this.labelDoNotShow.Name = "labelDoNotShow";
            this.labelDoNotShow.Size = new System.Drawing.Size(165, 14);
            this.labelDoNotShow.TabIndex = 9;
            this.labelDoNotShow.Text = "Do not show this message again";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::OBTEDOR.Properties.Resources.ToasterClose;
            this.pictureBox2.Location = new System.Drawing.Point(389, 14);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(19, 20);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox2.TabIndex = 12;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // pictureBoxDontShow
            // 
            this.pictureBoxDontShow.Image = global::OBTEDOR.Properties.Resources.small_check_box_normal;
            this.pictureBoxDontShow.Location = new System.Drawing.Point(36, 176);
            this.pictureBoxDontShow.Name = "pictureBoxDontShow";
            this.pictureBoxDontShow.Size = new System.Drawing.Size(18, 18);
            this.pictureBoxDontShow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxDontShow.TabIndex = 8;
            this.pictureBoxDontShow.TabStop = false;
            this.pictureBoxDontShow.Click += new System.EventHandler(this.pictureBoxDontShow_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.labelTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.labelTitle.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelTitle.ForeColor = System.Drawing.Color.LightGray;
            this.labelTitle.Location = new System.Drawing.Point(37, 12);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.ReadOnly = true;
            this.labelTitle.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.labelTitle.Size = new System.Drawing.Size(348, 22);
            this.labelTitle.TabIndex = 1;
            this.labelTitle.TabStop = false;
            this.labelTitle.Text = "";
            this.labelTitle.SelectionChanged += new System.EventHandler(this.labelTitle_SelectionChanged);
            this.labelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelTitle_MouseDown);
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.labelTitle_MouseMove);
            // 
            // AutoDeviceDetectToaster
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.ClientSize = new System.Drawing.Size(423, 212);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.labelDoNotShow);
            this.Controls.Add(this.pictureBoxDontShow);
            this.Controls.Add(this.labelLinkWAM);
            this.Controls.Add(this.labelMessageLineFour);
            this.Controls.Add(this.labelMessageLineThree);
            this.Controls.Add(this.labelMessageLineTwo);
            this.Controls.Add(this.labelMessageLineOne);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximumSize = new System.Drawing.Size(423, 500);
            this.MinimumSize = new System.Drawing.Size(423, 0);
            this.Name = "AutoDeviceDetectToaster";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 14);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "AutoDeviceDetectToaster";
            this.TopMost = true;
            this.VisibleChanged += new System.EventHandler(this.AutoDeviceDetectToaster_VisibleChanged);
            this.MouseLeave += new System.EventHandler(this.AutoDeviceDetectToaster_MouseLeave);
            this.MouseHover += new System.EventHandler(this.AutoDeviceDetectToaster_MouseHover);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDontShow)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }


}
