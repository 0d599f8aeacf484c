/*
 * A borderless popup with rounded corners and a drop shadow that shows a header row, a list of
 * device rows held by an embedded control, and a link at the bottom. The constructor reads the
 * DPI, fills in localized texts, centers the title and the link, and shrinks the header fonts for
 * some languages. AddRow and RemoveRow pass rows to the inner control, then grow or shrink the
 * form and move the link below the list. Each size change rebuilds the clip region, and Paint
 * draws a separator and a border that follows the same rounded outline.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Text;
using OBTEDOR.Properties;

namespace OBTEDOR
{
    public class PairedDevicesToaster : Form
    {
        public const int HWND_BROADCAST = 0xffff;
        /// <summary>
        /// Corner arc diameter in pixels, shared by SetRegion and the painted border so the drawn
        /// corners follow the clipped outline.
        /// </summary>
        private const int diam = 10;
        /// <summary>
        /// Fixed form width; the title and the link are centered against this value rather than the
        /// live Width.
        /// </summary>
        private const int TOASTER_MODAL_WIDTH = 423;
        private const int TOASTER_MODAL_LMARGIN = 28;
        private const int TOASTER_MODAL_RMARGIN = 15;
        private const int TOASTER_MODAL_TITLE_Y = 11;
        private const int TOASTER_MODAL_TEXT_Y = 49;
        private const int TOASTER_MODAL_TEXTBOX_VSPACING = 10;
        /// <summary>
        /// Window class style that the CreateParams override adds so the popup casts a shadow.
        /// </summary>
        private const int CS_DROPSHADOW = 0x00020000;
        private IContainer components;
        private MyRichTextBox labelTitle;
        private PictureBox pictureBoxListen;
        private Label labelMessageLineOnePartOne;
        private Label labelMessageLineOnePartTwo;
        private Label labelMessageLineOnePartThree;
        private PairedDevicesToasterControl pairedDevicesToasterControl1;
        private LinkLabel labelLinkWAM;
        private PictureBox pictureBox2;
        /// <summary>
        /// Called with the title box's handle from its selection and mouse handlers so no caret
        /// shows in the read-only title.
        /// </summary>
        [DllImport("user32.dll")]
        public extern static long HideCaret(IntPtr hwnd);

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            labelTitle = new MyRichTextBox();
            pictureBoxListen = new PictureBox();
            labelMessageLineOnePartOne = new Label();
            labelMessageLineOnePartTwo = new Label();
            labelMessageLineOnePartThree = new Label();
            labelLinkWAM = new LinkLabel();
            pictureBox2 = new PictureBox();
            pairedDevicesToasterControl1 = new PairedDevicesToasterControl();

            ((ISupportInitialize)(pictureBoxListen)).BeginInit();
            ((ISupportInitialize)(pictureBox2)).BeginInit();
            SuspendLayout();
            // 
            // labelTitle
            // 
            labelTitle.AutoSize = true;
            labelTitle.BackColor = Color.FromArgb(69, 69, 69);
            labelTitle.BorderStyle = BorderStyle.None;
            labelTitle.Cursor = Cursors.Arrow;
            labelTitle.Font = new Font("Arial", 11.25F);
            labelTitle.ForeColor = Color.LightGray;
            labelTitle.Location = new Point(37, TOASTER_MODAL_TITLE_Y);
            labelTitle.Name = "labelTitle";
            labelTitle.ReadOnly = true;
            labelTitle.ScrollBars = RichTextBoxScrollBars.None;
            labelTitle.Size = new Size(348, 22);
            labelTitle.TabIndex = 1;
            labelTitle.TabStop = false;
            labelTitle.Text = "";
            labelTitle.SelectionChanged += labelTitle_SelectionChanged;
            labelTitle.MouseDown += labelTitle_MouseDown;
            labelTitle.MouseMove += labelTitle_MouseMove;
            // 
            // pictureBoxListen
            // 
            pictureBoxListen.BackColor = Color.Transparent;
            pictureBoxListen.BackgroundImage = Resources.listen1;
            pictureBoxListen.BackgroundImageLayout = ImageLayout.Center;
            pictureBoxListen.Location = new Point(22, 42);
            pictureBoxListen.Name = "pictureBoxListen";
            pictureBoxListen.Size = new Size(27, 33);
            pictureBoxListen.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBoxListen.TabIndex = 2;
            pictureBoxListen.TabStop = false;
            // 
            // labelMessageLineOnePartOne
            // 
            labelMessageLineOnePartOne.AutoSize = true;
            labelMessageLineOnePartOne.BackColor = Color.Transparent;
            labelMessageLineOnePartOne.Font = new Font("Arial", 13F, FontStyle.Bold, GraphicsUnit.Pixel);
            labelMessageLineOnePartOne.ForeColor = Color.White;
            labelMessageLineOnePartOne.Location = new Point(50, TOASTER_MODAL_TEXT_Y);
            labelMessageLineOnePartOne.Name = "labelMessageLineOnePartOne";
            labelMessageLineOnePartOne.Size = new Size(46, 16);
            labelMessageLineOnePartOne.TabIndex = 3;
            labelMessageLineOnePartOne.Text = "Listen";
            // 
            // labelMessageLineOnePartTwo
            // 
            labelMessageLineOnePartTwo.AutoSize = true;
            labelMessageLineOnePartTwo.BackColor = Color.Transparent;
            labelMessageLineOnePartTwo.Font = new Font("Arial", 13F, FontStyle.Bold, GraphicsUnit.Pixel);
            labelMessageLineOnePartTwo.ForeColor = Color.White;
            labelMessageLineOnePartTwo.Location = new Point(152, TOASTER_MODAL_TEXT_Y);
            labelMessageLineOnePartTwo.Name = "labelMessageLineOnePartTwo";
            labelMessageLineOnePartTwo.Size = new Size(109, 16);
            labelMessageLineOnePartTwo.TabIndex = 4;
            labelMessageLineOnePartTwo.Text = "Wireless Device";
            // 
            // labelMessageLineOnePartThree
            // 
            labelMessageLineOnePartThree.AutoSize = true;
            labelMessageLineOnePartThree.BackColor = Color.Transparent;
            labelMessageLineOnePartThree.Font = new Font("Arial", 13F, FontStyle.Bold, GraphicsUnit.Pixel);
            labelMessageLineOnePartThree.ForeColor = Color.White;
            labelMessageLineOnePartThree.Location = new Point(340, TOASTER_MODAL_TEXT_Y);
            labelMessageLineOnePartThree.Name = "labelMessageLineOnePartThree";
            labelMessageLineOnePartThree.Size = new Size(49, 16);
            labelMessageLineOnePartThree.TabIndex = 5;
            labelMessageLineOnePartThree.Text = "Signal";
            // 
            // labelLinkWAM
            // 
            labelLinkWAM.ActiveLinkColor = Color.FromArgb(102, 217, 255);
            labelLinkWAM.AutoSize = true;
            labelLinkWAM.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            labelLinkWAM.LinkBehavior = LinkBehavior.NeverUnderline;
            labelLinkWAM.LinkColor = Color.FromArgb(102, 217, 255);
            labelLinkWAM.Location = new Point(37, 218);
            labelLinkWAM.MaximumSize = new Size(TOASTER_MODAL_WIDTH, 100);
            labelLinkWAM.Name = "labelLinkWAM";
            labelLinkWAM.Size = new Size(26, 15);
            labelLinkWAM.TabIndex = 8;
            labelLinkWAM.TabStop = true;
            labelLinkWAM.Text = "link";
            labelLinkWAM.TextAlign = ContentAlignment.TopCenter;
            labelLinkWAM.VisitedLinkColor = Color.FromArgb(102, 217, 255);
            labelLinkWAM.LinkClicked += linkLabelWAM_LinkClicked;
            // 
            // pictureBox2
            // 
            pictureBox2.Image = Resources.ToasterClose;
            pictureBox2.Location = new Point(388, 12);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(19, 20);
            pictureBox2.SizeMode = PictureBoxSizeMode.CenterImage;
            pictureBox2.TabIndex = 13;
            pictureBox2.TabStop = false;
            pictureBox2.Click += pictureBox2_Click;
            // 
            // pairedDevicesToasterControl1
            // 
            pairedDevicesToasterControl1.BackColor = Color.Transparent;
            pairedDevicesToasterControl1.Location = new Point(24, 102);
            pairedDevicesToasterControl1.Name = "pairedDevicesToasterControl1";
            pairedDevicesToasterControl1.Size = new Size(384, 112);
            pairedDevicesToasterControl1.TabIndex = 6;
            // 
            // PairedDevicesToaster
            // 
            AutoScaleMode = AutoScaleMode.None;
            AutoSize = true;
            BackColor = Color.FromArgb(69, 69, 69);
            ClientSize = new Size(TOASTER_MODAL_WIDTH, 255);
            Controls.Add(pictureBox2);
            Controls.Add(labelLinkWAM);
            Controls.Add(labelMessageLineOnePartThree);
            Controls.Add(labelMessageLineOnePartTwo);
            Controls.Add(labelMessageLineOnePartOne);
            Controls.Add(pictureBoxListen);
            Controls.Add(labelTitle);
            Controls.Add(pairedDevicesToasterControl1);
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PairedDevicesToaster";
            Padding = new Padding(0, 0, 0, 14);
            ShowInTaskbar = false;
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.Manual;
            Text = "PairedDevicesToaster";
            Paint += PairedDevicesToaster_Paint;
            ((ISupportInitialize)(pictureBoxListen)).EndInit();
            ((ISupportInitialize)(pictureBox2)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        /// <summary>
        /// Starts at 96 and is replaced by the horizontal DPI in the constructor; it scales the
        /// separator line and picks the font steps.
        /// </summary>
        private int dpi = 96;
        public PairedDevicesToaster()
        {
            InitializeComponent();
            this.RightToLeft = Culture.GetRightToLeftSetting();
            this.RightToLeftLayout = Culture.IsRightToLeftCulture();
            Graphics gr = this.CreateGraphics();
            // The cast drops any fraction, so 120.0 becomes 120.
            this.dpi = (int)gr.DpiX;
            gr.Dispose();

            Point[] myPoint = new Point[2];
            labelTitle.SelectionAlignment = HorizontalAlignment.Center;
            MyRichTextBox.BuildDisplay(
                ref labelTitle,
                "<IMAGE> " + StringResourceInfo.myResource.GetString("WirelessTitleTextTwo", StringResourceInfo.myCultureInfo),
                ".....",
                Resources.HP,
                "",
                ref myPoint[0],
                ref myPoint[1],
                0);
            // Centers the title after BuildDisplay has set its text; for example, a 200 px wide
            // title gives 211 - 100 = 111.
            int titleLeftMargin = (TOASTER_MODAL_WIDTH / 2) - (labelTitle.Width / 2);
            labelTitle.Location = new Point(titleLeftMargin, TOASTER_MODAL_TITLE_Y);

            // Header row top sits 10 px below the title; with a 22 px title, 11 + 22 + 10 = 43.
            int top = TOASTER_MODAL_TITLE_Y + labelTitle.Height + TOASTER_MODAL_TEXTBOX_VSPACING;
            pictureBoxListen.Location = new Point(TOASTER_MODAL_LMARGIN,top);
            
            int left = TOASTER_MODAL_LMARGIN + pictureBoxListen.Width;
            labelMessageLineOnePartOne.Text = StringResourceInfo.myResource.GetString("PairedDevicesToasterFormColumnOneHeader", StringResourceInfo.myCultureInfo);
            // The text starts right after the icon and sits 8 px lower than it.
            labelMessageLineOnePartOne.Location = new Point(left, top + 8);
            labelMessageLineOnePartTwo.Text = StringResourceInfo.myResource.GetString("PairedDevicesToasterFormColumnTwoHeader", StringResourceInfo.myCultureInfo);
            // Only Y changes here; X keeps the designer value.
            labelMessageLineOnePartTwo.Location = new Point(labelMessageLineOnePartTwo.Location.X, top + 8);
            labelMessageLineOnePartThree.Text = StringResourceInfo.myResource.GetString("PairedDevicesToasterFormColumnThreeHeader", StringResourceInfo.myCultureInfo);
            labelMessageLineOnePartThree.Location = new Point(labelMessageLineOnePartThree.Location.X, top + 8);
            
            // Languages not listed keep the 13 px bold header font.
            switch (StringResourceInfo.twoLetterISOName.ToLower())
            {
                case "de":
                    // German shrinks the header by 1 px (13 to 12) only above 96 DPI.
                    if (this.dpi > 96)
                    {
                        Font f = labelMessageLineOnePartOne.Font;
                        Font smallerFont = new Font(f.FontFamily, f.Size - 1, FontStyle.Bold, GraphicsUnit.Pixel);
                        labelMessageLineOnePartOne.Font = smallerFont;
                        labelMessageLineOnePartTwo.Font = smallerFont;
                        labelMessageLineOnePartThree.Font = smallerFont;
                        labelMessageLineOnePartOne.Location = new Point(labelMessageLineOnePartOne.Location.X, top + 8);
                        labelMessageLineOnePartTwo.Location = new Point(labelMessageLineOnePartTwo.Location.X, top + 8);
                        labelMessageLineOnePartThree.Location = new Point(labelMessageLineOnePartThree.Location.X, top + 8);
                    }
                    break;
                case "pl":
                    {
                        // Polish shrinks by 1 px at exactly 96 DPI and by 2 px otherwise (13 to 12
                        // or 11), and moves the second column 35 px left.
                        int fontStep = this.dpi == 96 ? 1 : 2;
                        Font f = labelMessageLineOnePartOne.Font;
                        Font smallerFont = new Font(f.FontFamily, f.Size - fontStep, FontStyle.Bold, GraphicsUnit.Pixel);
                        labelMessageLineOnePartOne.Font = smallerFont;
                        labelMessageLineOnePartTwo.Font = smallerFont;
                        labelMessageLineOnePartThree.Font = smallerFont;
                        labelMessageLineOnePartOne.Location = new Point(labelMessageLineOnePartOne.Location.X, top + 8);
                        labelMessageLineOnePartTwo.Location = new Point(labelMessageLineOnePartTwo.Location.X -35, top + 8);
                        labelMessageLineOnePartThree.Location = new Point(labelMessageLineOnePartThree.Location.X, top + 8);
                    }
                    break;
                case "ru":
                    {
                        int fontStep = this.dpi == 96 ? 1 : 2;
                        Font f = labelMessageLineOnePartOne.Font;
                        Font smallerFont = new Font(f.FontFamily, f.Size - fontStep, FontStyle.Bold, GraphicsUnit.Pixel);
                        labelMessageLineOnePartOne.Font = smallerFont;
                        labelMessageLineOnePartTwo.Font = smallerFont;
                        labelMessageLineOnePartThree.Font = smallerFont;
                        labelMessageLineOnePartOne.Location = new Point(labelMessageLineOnePartOne.Location.X, top + 8);
                        // Russian uses the same font steps but moves the second column 40 px left.
                        labelMessageLineOnePartTwo.Location = new Point(labelMessageLineOnePartTwo.Location.X -40, top + 8);
                        labelMessageLineOnePartThree.Location = new Point(labelMessageLineOnePartThree.Location.X, top + 8);
                    }
                    break;
            }
            labelLinkWAM.Text = StringResourceInfo.myResource.GetString("AutoDeviceDetectFormLinkToAudioManager", StringResourceInfo.myCultureInfo);
            // Measured after the text is set, because AutoSize changes Width to fit the new
            // string.
            int linkLeftMargin = (TOASTER_MODAL_WIDTH / 2) - (labelLinkWAM.Width / 2);
            labelLinkWAM.Location = new Point(linkLeftMargin, labelLinkWAM.Location.Y);
            // The clip region is built from the current Width and Height, so it must follow all
            // sizing in the constructor, and again each time rows change the height.
            SetRegion(0);
            SizeChanged += delegate { SetRegion(0); };
        }

        private void PairedDevicesToaster_Paint(object sender, PaintEventArgs e)
        {
            // Separator under the header row, from x 22 to 392 at y 82, scaled by getScaledPixel
            // with the form's dpi.
            e.Graphics.DrawLine(ObtedorPaintHelper.myDevicesHeaderLinePen,
                new Point(MyDevice.getScaledPixel(22,this.dpi), MyDevice.getScaledPixel(82,this.dpi)),
                new Point(MyDevice.getScaledPixel(392,this.dpi), MyDevice.getScaledPixel(82,this.dpi)));

            //drawing a 1px Modal border
            Color c = Color.FromArgb(100, 100, 100);
            Pen p = new Pen(c);
            int Offset = 1;
            // The straight edges run 1 px inside the window edge so they stay inside the clip
            // region.
            e.Graphics.DrawLine(p, new Point(Offset, 0), new Point(this.Width + Offset, 0));
            e.Graphics.DrawLine(p, new Point(0, 0), new Point(0, this.Height));
            e.Graphics.DrawLine(p, new Point(0, this.Height - Offset), new Point(this.Width, this.Height - Offset));
            e.Graphics.DrawLine(p, new Point(this.Width - Offset, 0), new Point(this.Width - Offset, this.Height));
            // Corner arcs use the same diameter as SetRegion, so the border traces the clipped
            // corners.
            e.Graphics.DrawArc(p, Offset, 0, diam, diam, 180, 90);
            e.Graphics.DrawArc(p, this.Width - diam - Offset, 0, diam, diam, 270, 90);
            e.Graphics.DrawArc(p, this.Width - diam - Offset, this.Height - diam, diam, diam, 0, 90);
            e.Graphics.DrawArc(p, Offset, this.Height - diam, diam, diam, 90, 90);
            p.Dispose();
            //drawing a 1px Modal border END
        }

        public void AddRow(MyDevice.Properties subItem, bool group = false)
        {
            pairedDevicesToasterControl1.AddRow(subItem, group);
            // The height follows the list: with a 112 px list, 49 + 94 + 112 = 255, the designer
            // height. Setting Height raises SizeChanged, which rebuilds the region.
            this.Height = (TOASTER_MODAL_TEXT_Y + 94 + pairedDevicesToasterControl1.getHeight());
            // The link goes 106 px plus the list height below the top; a 112 px list gives 218,
            // the designer position.
            labelLinkWAM.Location = new Point(labelLinkWAM.Location.X, (TOASTER_MODAL_TEXT_Y + 14 + 43) + pairedDevicesToasterControl1.getHeight());
        }
        
        public void RemoveRow(int deviceId, bool group = false)
        {
            pairedDevicesToasterControl1.RemoveRow(deviceId, group);
            // Same sizing as AddRow, so the form shrinks after a row is removed.
            this.Height = (TOASTER_MODAL_TEXT_Y + 94 + pairedDevicesToasterControl1.getHeight());
            labelLinkWAM.Location = new Point(labelLinkWAM.Location.X, (TOASTER_MODAL_TEXT_Y + 14 + 43) + pairedDevicesToasterControl1.getHeight());
        }

        private void linkLabelWAM_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The popup is hidden first, then the message is posted to every top-level window.
            // PostMessage returns without waiting for a reply.
            Hide();
            //activate an already running instance of the Audio Manager
            Program.PostMessage((IntPtr)HWND_BROADCAST, Program.WM_SHOWME, IntPtr.Zero, IntPtr.Zero);
        }
        /// <summary>
        /// AddArc joins each arc to the previous one with a straight line, which gives a rounded
        /// rectangle. Every caller passes 0; for example, 423 x 255 places the arcs at (0,0),
        /// (413,0), (413,245) and (0,245).
        /// </summary>
        private void SetRegion(int leftPos)
        {
            var path = new GraphicsPath();
            path.AddArc(leftPos, 0, diam, diam, 180, 90); // top left corner
            path.AddArc(this.Width - diam, 0, diam, diam, 270, 90); // top right corner
            path.AddArc((leftPos + this.Width) - diam, this.Height - diam, diam, diam, 0, 90);
            path.AddArc(leftPos, this.Height - diam, diam, diam, 90, 90);

            Region = new Region(path);
        }


        protected override CreateParams CreateParams
        {
            get
            {
                //prevent anomalies with the form border and shadow dropping
                CreateParams MYParams = base.CreateParams;
                // Adds the shadow style and the right-to-left layout flags from Culture before the
                // window handle is created.
                MYParams.ClassStyle |= CS_DROPSHADOW;
                MYParams.ExStyle |= Culture.GetRightToLeftLayout();
                return MYParams;
            }
        }
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            // Hides without disposing, so the instance and its rows stay in place for the next
            // Show.
            Hide();
        }

        private void labelTitle_SelectionChanged(object sender, EventArgs e)
        {
             HideCaret(labelTitle.Handle);
            // Clearing the selection length stops any click or drag from highlighting title text.
            labelTitle.SelectionLength = 0;
        }

        private void labelTitle_MouseDown(object sender, MouseEventArgs e)
        {
            // Resets the form cursor to Default and hides the caret that a click in the title
            // would show.
            Cursor = Cursors.Default;
            HideCaret(labelTitle.Handle);
        }

        private void labelTitle_MouseMove(object sender, MouseEventArgs e)
        {
            // Hides the caret again while the mouse moves over the title.
            HideCaret(labelTitle.Handle);
        }
    }
}
