/*
 * Shows a borderless, rounded-corner dialog that offers to rescan for wireless audio devices and
 * lets the user choose whether previously deleted devices stay hidden. The constructor fills in
 * the localized texts. It then stacks the title, message, checkbox and buttons top to bottom from
 * each control's measured height, and stores a point centred on the parent that OnLoad applies.
 * The checkbox writes OBTEDORSettings.DontShowDeletedDevice on every click, and the Rescan handler
 * reads that setting to decide whether the deleted-device list is emptied. The title is a rich
 * text box that looks like static text because its caret is hidden and any selection is collapsed,
 * and it grows to fit its lines.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices; 
using System.Windows.Forms;


namespace OBTEDOR
{
    public class RescanAlertForm : Form
    {
        /// <summary>
        /// Win32 call that hides the caret of the given window handle; the title box handlers use
        /// it so no text cursor shows in the title.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool HideCaret(
             IntPtr hwnd);
        #region Region Code
        private System.ComponentModel.IContainer components;
        // Point to keep dialog center when size changes
        private Point centre;
        private int buttonWidth;
        /// <summary>
        /// Line count last computed by richTextBoxTitle_TextChanged and used there to size the
        /// title box.
        /// </summary>
        private int line;
        private List<Label> labelList;
        /// <summary>
        /// Screen DPI, 96 until the constructor measures it; passed to MyDevice.getScaledPixel when
        /// the title is resized.
        /// </summary>
        private int dpi = 96;
        private Image checkedImage;
        private Image unCheckedImage;
        /// <summary>
        /// Two-point buffer handed by reference to MyRichTextBox.BuildDisplay in the constructor.
        /// </summary>
        private Point[] pt = new Point[2];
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RescanAlertForm));
            this.label1 = new System.Windows.Forms.Label();
            this.LabelDeleteAlert = new System.Windows.Forms.Label();
            this.pictureBoxDetectPaneBottonDelete = new System.Windows.Forms.PictureBox();
            this.labelDoNotShow = new System.Windows.Forms.Label();
            this.pictureBoxDontShow = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.richTextBoxTitle = new OBTEDOR.MyRichTextBox();
            this.Cancel = new OBTEDOR.RoundedButton();
            this.Rescan = new OBTEDOR.RoundedButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDetectPaneBottonDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDontShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(73, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(180, 19);
            this.label1.TabIndex = 7;
            this.label1.Text = "Rescan Audio Devices";
            // 
            // LabelDeleteAlert
            // 
            this.LabelDeleteAlert.BackColor = System.Drawing.Color.Transparent;
            this.LabelDeleteAlert.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelDeleteAlert.ForeColor = System.Drawing.Color.White;
            this.LabelDeleteAlert.Location = new System.Drawing.Point(74, 60);
            this.LabelDeleteAlert.Name = "LabelDeleteAlert";
            this.LabelDeleteAlert.Size = new System.Drawing.Size(251, 60);
            this.LabelDeleteAlert.TabIndex = 8;
            this.LabelDeleteAlert.Text = "To scan for new wireless audio devices near you click the Rescan button\r" + "\n";
            // 
            // pictureBoxDetectPaneBottonDelete
            // 
            this.pictureBoxDetectPaneBottonDelete.Image = global::OBTEDOR.Properties.Resources.Rescan;
            this.pictureBoxDetectPaneBottonDelete.Location = new System.Drawing.Point(21, 12);
            this.pictureBoxDetectPaneBottonDelete.Name = "pictureBoxDetectPaneBottonDelete";
            this.pictureBoxDetectPaneBottonDelete.Size = new System.Drawing.Size(46, 45);
            this.pictureBoxDetectPaneBottonDelete.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxDetectPaneBottonDelete.TabIndex = 14;
            this.pictureBoxDetectPaneBottonDelete.TabStop = false;
            // 
            // labelDoNotShow
            // 
            this.labelDoNotShow.BackColor = System.Drawing.Color.Transparent;
            this.labelDoNotShow.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelDoNotShow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(207)))), ((int)(((byte)(207)))));
            this.labelDoNotShow.Location = new System.Drawing.Point(101, 104);
            this.labelDoNotShow.Name = "labelDoNotShow";
            this.labelDoNotShow.Size = new System.Drawing.Size(203, 39);
            this.labelDoNotShow.TabIndex = 16;
            this.labelDoNotShow.Text = "Do not show previously deleted available audio devices";
            // 
            // pictureBoxDontShow
            // 
            this.pictureBoxDontShow.Image = global::OBTEDOR.Properties.Resources.small_check_box_normal;
            this.pictureBoxDontShow.Location = new System.Drawing.Point(77, 102);
            this.pictureBoxDontShow.Name = "pictureBoxDontShow";
            this.pictureBoxDontShow.Size = new System.Drawing.Size(18, 18);
            this.pictureBoxDontShow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxDontShow.TabIndex = 15;
            this.pictureBoxDontShow.TabStop = false;
            this.pictureBoxDontShow.Click += new System.EventHandler(this.pictureBoxDontShow_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::OBTEDOR.Properties.Resources.rescan1;
            this.pictureBox1.Location = new System.Drawing.Point(20, 23);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(80, 59);
            this.pictureBox1.TabIndex = 21;
            this.pictureBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(207)))), ((int)(((byte)(207)))));
            this.label2.Location = new System.Drawing.Point(120, 81);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.MaximumSize = new System.Drawing.Size(235, 150);
            this.label2.MinimumSize = new System.Drawing.Size(235, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(235, 30);
            this.label2.TabIndex = 16;
            this.label2.Text = "To scan for new wireless audio devices near you click the Rescan button";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(207)))), ((int)(((byte)(207)))));
            this.label4.Location = new System.Drawing.Point(152, 138);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.MaximumSize = new System.Drawing.Size(200, 100);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(163, 28);
            this.label4.TabIndex = 23;
            this.label4.Text = "Do not show previously deleted available audio devices";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::OBTEDOR.Properties.Resources.small_check_box_normal;
            this.pictureBox2.Location = new System.Drawing.Point(120, 138);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(18, 18);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 22;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // richTextBoxTitle
            // 
            this.richTextBoxTitle.BackColor = System.Drawing.Color.FromArgb(69,69,69);
            this.richTextBoxTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.richTextBoxTitle.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.richTextBoxTitle.ForeColor = System.Drawing.Color.White;
            this.richTextBoxTitle.Location = new System.Drawing.Point(91, 25);
            this.richTextBoxTitle.Margin = new System.Windows.Forms.Padding(4);
            this.richTextBoxTitle.MaximumSize = new System.Drawing.Size(235, 500);
            this.richTextBoxTitle.Name = "richTextBoxTitle";
            this.richTextBoxTitle.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBoxTitle.Size = new System.Drawing.Size(235, 50);
            this.richTextBoxTitle.TabIndex = 26;
            this.richTextBoxTitle.Text = "";
            this.richTextBoxTitle.SelectionChanged += new System.EventHandler(this.richTextBoxTitle_SelectionChanged);
            this.richTextBoxTitle.TextChanged += new System.EventHandler(this.richTextBoxTitle_TextChanged);
            this.richTextBoxTitle.GotFocus += new System.EventHandler(this.richTextBoxTitle_GotFocus);
            this.richTextBoxTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.richTextBoxTitle_MouseDown);
            this.richTextBoxTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.richTextBoxTitle_MouseMove);
            // 
            // Cancel
            // 
            this.Cancel.AutoSize = true;
            this.Cancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Cancel.BackColor = System.Drawing.Color.Transparent;
            this.Cancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Cancel.BackgroundImage")));
            this.Cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Cancel.FlatAppearance.BorderSize = 0;
            this.Cancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.Cancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cancel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Cancel.ForeColor = System.Drawing.Color.White;
            this.Cancel.Location = new System.Drawing.Point(271, 199);
            this.Cancel.Margin = new System.Windows.Forms.Padding(4);
            this.Cancel.MinimumSize = new System.Drawing.Size(56, 28);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(56, 28);
            this.Cancel.TabIndex = 25;
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = false;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // Rescan
            // 
            this.Rescan.AutoSize = true;
            this.Rescan.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Rescan.BackColor = System.Drawing.Color.Transparent;
            this.Rescan.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Rescan.BackgroundImage")));
            this.Rescan.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Rescan.FlatAppearance.BorderSize = 0;
            this.Rescan.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.Rescan.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.Rescan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Rescan.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Rescan.ForeColor = System.Drawing.Color.White;
            this.Rescan.Location = new System.Drawing.Point(192, 199);
            this.Rescan.Margin = new System.Windows.Forms.Padding(4);
            this.Rescan.MinimumSize = new System.Drawing.Size(56, 28);
            this.Rescan.Name = "Rescan";
            this.Rescan.Size = new System.Drawing.Size(60, 28);
            this.Rescan.TabIndex = 24;
            this.Rescan.Text = "Rescan";
            this.Rescan.UseVisualStyleBackColor = false;
            this.Rescan.Click += new System.EventHandler(this.Rescan_Click);
            // 
            // RescanAlertForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(69, 69, 69);
            this.ClientSize = new System.Drawing.Size(365, 500);
            this.Controls.Add(this.richTextBoxTitle);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.Rescan);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximumSize = new System.Drawing.Size(365, 500);
            this.MinimumSize = new System.Drawing.Size(365, 0);
            this.Name = "RescanAlertForm";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 17);
            this.ShowInTaskbar = false;
            this.Text = "RescanAlertForm";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDetectPaneBottonDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDontShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Control Fields
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label LabelDeleteAlert;
        private System.Windows.Forms.PictureBox pictureBoxDetectPaneBottonDelete;
        private System.Windows.Forms.Label labelDoNotShow;
        private System.Windows.Forms.PictureBox pictureBoxDontShow;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pictureBox2;
        private RoundedButton Rescan;
        private RoundedButton Cancel;
        private MyRichTextBox richTextBoxTitle;
        #endregion

        // create a new RescanAlertForm in the center of the parent:
        public RescanAlertForm(Point parentLocation, Size parentSize)
        {
            InitializeComponent();

            // set the RTL layout:
            this.RightToLeft = Culture.GetRightToLeftSetting();
            this.RightToLeftLayout = Culture.IsRightToLeftCulture();
            
            // round window corners:
            SetRegion(0);

            // Calculate new location once and get dpi
            int x = parentLocation.X + (parentSize.Width / 2) - (this.Width / 2);
            // Centres on the parent using the form's size at this point, before the layout below
            // moves the controls; e.g. a parent at (100,100) sized 800x600 with a 365x500 form
            // gives (318,150).
            int y = parentLocation.Y + (parentSize.Height / 2) - (this.Height / 2);

            centre = new Point(x, y);

            checkedImage = OBTEDOR.Properties.Resources.small_check_box_checked;
            unCheckedImage = OBTEDOR.Properties.Resources.small_check_box_normal;

            // Mirrors the stored setting into the checkbox image so the dialog opens showing the
            // current choice.
            if (OBTEDORSettings.DontShowDeletedDevice)
            {
                pictureBox2.Image = checkedImage;
                OBTEDORSettings.DontShowDeletedDevice = true;
            }
            else
            {
                pictureBox2.Image = unCheckedImage;
                OBTEDORSettings.DontShowDeletedDevice = false;
            }

            #region Coulor Display Control Record
            // DPI is read here, before BuildDisplay fills the title, so the TextChanged resize
            // that follows scales its padding with the real value.
            Graphics g = this.CreateGraphics();
            dpi = (int)g.DpiX;
            g.Dispose();

            int topPos = 22;
            richTextBoxTitle.Clear();

            // Any text change here raises TextChanged, which resizes the box to its line count, so
            // the title's Height is read only after this call.
            MyRichTextBox.BuildDisplay(ref richTextBoxTitle, StringResourceInfo.myResource.GetString("RescanAlertFormTitle", StringResourceInfo.myCultureInfo),
                                        "",
                                        null,
                                        "",
                                        ref pt[0], ref pt[1], 0);
            richTextBoxTitle.Location = new System.Drawing.Point(100, topPos);
            const int verticalSpacing = 14;
            const int horizontalSpacing = 10;

            int labelTextHeight = 0;
            int messageY = 0;
            int messageHeight = 0, checkboxY = 0;

            labelTextHeight = richTextBoxTitle.Height;
            // Each row starts verticalSpacing below the bottom of the one above; e.g. a 50-pixel
            // title gives messageY = 22 + 50 + 14 = 86, and a 30-pixel message then puts the
            // checkbox at 86 + 30 + 14 = 130.
            messageY = topPos + labelTextHeight + verticalSpacing;
            label2.Location = new Point(100, messageY);
            // label2 is AutoSize with a fixed 235-pixel width, so the new text wraps and changes
            // its Height, which must be read after this line.
            label2.Text = StringResourceInfo.myResource.GetString("RescanAlertFormMessage", StringResourceInfo.myCultureInfo);

            messageHeight = label2.Height;

            checkboxY = messageY + messageHeight + verticalSpacing;
            pictureBox2.Location = new Point(100, checkboxY);

            // The checkbox label sits just right of the checkbox picture; with an 18-pixel image
            // it starts at 100 + 18 + 10 = 128.
            int checkboxLabelX = 100 + pictureBox2.Width + horizontalSpacing;
            label4.Location = new Point(checkboxLabelX, checkboxY);
            label4.Text = StringResourceInfo.myResource.GetString("RescanAlertFormDoNotShowMessage", StringResourceInfo.myCultureInfo);

            int height = label4.Height;

            int buttonOffset = checkboxY + height + verticalSpacing;

            richTextBoxTitle.Show();
            Rescan.Text = StringResourceInfo.myResource.GetString("RescanAlertRescanButtonLabel", StringResourceInfo.myCultureInfo);
            Cancel.Text = StringResourceInfo.myResource.GetString("FormButtonLabelCancel", StringResourceInfo.myCultureInfo);
            
            if (Cancel.Width > Rescan.Width)
            {
                buttonWidth = Cancel.Width;
            }
            else
            {
                buttonWidth = Rescan.Width;
            }

            // Buttons are right-aligned 20 pixels inside the 365-pixel form width, with Rescan
            // left of Cancel; if Cancel is 56 and Rescan 60 wide, Cancel lands at x = 289 and
            // Rescan at 289 - 10 - 60 = 219. Both buttons AutoSize, so their widths are read after
            // the localized text is set.
            int cancelOffset = 365 - 20 - Cancel.Width;
            Cancel.Location = new Point(cancelOffset, buttonOffset);

            int rescanOffset = cancelOffset - horizontalSpacing - Rescan.Width;
            Rescan.Location = new Point(rescanOffset, buttonOffset);

            #endregion

            // The form AutoSizes to the moved controls, so the corner region is rebuilt from the
            // final Width and Height; the earlier region was cut at the old size.
            SetRegion(0);
        }

        // show alert in the correct location:
        protected override void OnLoad(EventArgs e)
        {
            // Location is set before base.OnLoad so Load handlers already see the centred
            // position; centre is applied only here, so SetLocationAsPerParent takes effect only
            // if it runs before the form loads.
            this.Location = centre;
            base.OnLoad(e);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams ret = base.CreateParams;
                // Adds a class-style bit and ORs in the extended style returned by
                // Culture.GetRightToLeftLayout, so the window is created with the culture's
                // layout.
                ret.ClassStyle |= 0x00020000;
                ret.ExStyle |= Culture.GetRightToLeftLayout();
                return ret;
            }
        }

        #region Dialog Functions

        // Re-calculate point in the new configuration:
        public void SetLocationAsPerParent(Point parentLocation, Size parentSize)
        {
            // Same centring formula as the constructor, using the form's current size; it only
            // updates centre and does not move the window.
            int x = parentLocation.X + (parentSize.Width / 2) - (this.Width / 2);
            int y = parentLocation.Y + (parentSize.Height / 2) - (this.Height / 2);

            centre = new Point(x, y);
        }

        // Set the rounded corners region:
        private void SetRegion(int leftPos)
        {
            // Builds the clip path from four 10-pixel quarter arcs, running clockwise from the
            // top-left corner, so the region is the form's rectangle with rounded corners; callers
            // pass 0 for leftPos.
            const int radius = 10;
            GraphicsPath path = new GraphicsPath();
            path.AddArc(leftPos + 0, 0, radius, radius, 180, 90);
            path.AddArc(this.Width - radius, 0, radius, radius, 270, 90);
            path.AddArc(leftPos + this.Width - radius, this.Height - radius, radius, radius, 0, 90);
            path.AddArc(leftPos + 0, this.Height - radius, radius, radius, 90, 90);
            this.Region = new System.Drawing.Region(path);
        }

        #endregion

        #region Event Handlers

        private void buttonRescan_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void pictureBoxDontShow_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reads the choice from OBTEDORSettings rather than from the image, because
        /// pictureBox2_Click has already stored it.
        /// </summary>
        private void Rescan_Click(object sender, EventArgs e)
        {
            CUHandler.GlobalCUObj.ClearScanStatus();
            // If previously deleted devices are to be shown again, clear the deleted list.
            if (OBTEDORSettings.DontShowDeletedDevice == false)
            {
                OBTEDORSettings.RemoveAllDeletedDeviceList();
            }

            this.Close();
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            // Flips the setting and the image together and saves the setting at once, so a later
            // Cancel does not undo the choice.
            if (OBTEDORSettings.DontShowDeletedDevice == false)
            {
                pictureBox2.Image = checkedImage;
                OBTEDORSettings.DontShowDeletedDevice = true;
            }
            else
            {
                pictureBox2.Image = unCheckedImage;
                OBTEDORSettings.DontShowDeletedDevice = false;
            }
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void richTextBoxTitle_TextChanged(object sender, EventArgs e)
        {
            // Line count is taken from the caret position: one more than the zero-based line index
            // of SelectionStart.
            int lineNo = 1 + richTextBoxTitle.GetLineFromCharIndex(richTextBoxTitle.SelectionStart);
            line = lineNo;
            Font font = richTextBoxTitle.Font;
            int margins = richTextBoxTitle.Bounds.Height - richTextBoxTitle.ClientSize.Height;
            // Height = the height of one text line times the line count, plus the border
            // difference between Bounds and ClientSize, plus 2 pixels scaled by dpi; e.g. 19-pixel
            // lines over 2 lines with no border give 38 plus the scaled padding.
            richTextBoxTitle.Height = TextRenderer.MeasureText(" ", font).Height * line + margins + MyDevice.getScaledPixel(2, dpi);
        }

        private void richTextBoxTitle_GotFocus(object sender, EventArgs e)
        {
            HideCaret(richTextBoxTitle.Handle);

        }

        private void richTextBoxTitle_MouseDown(object sender, MouseEventArgs e)
        {
            // Also resets the form's cursor to the default arrow.
            Cursor = Cursors.Default;
            HideCaret(richTextBoxTitle.Handle);
        }

        private void richTextBoxTitle_MouseMove(object sender, MouseEventArgs e)
        {
            HideCaret(richTextBoxTitle.Handle);
        }

        private void richTextBoxTitle_SelectionChanged(object sender, EventArgs e)
        {
            // The caret is hidden again on focus, mouse down, mouse move and selection change, and
            // here the selection is also collapsed, so the title behaves like a label rather than
            // editable text.
            HideCaret(richTextBoxTitle.Handle);
            richTextBoxTitle.SelectionLength = 0;           
        }
        #endregion
    }
}
