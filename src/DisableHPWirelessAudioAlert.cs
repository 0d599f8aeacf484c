/*
 * Builds a borderless, rounded alert whose layout is computed in code: the constructor loads the
 * title, two message lines and OK/Cancel captions from localized resources, stacks the labels
 * top-down by each label's height after its text is set, gives both buttons the larger width and
 * right-aligns them under the last label. It also computes a screen-centred point into centre,
 * which the Load handler applies. SetRegion clips the window to rounded corners, and CreateParams
 * adds a drop shadow and the culture's layout direction when the window handle is created. Both
 * buttons simply close the form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using OBTEDOR;

namespace OBTEDOR
{
    /// <summary>
    /// This class contains the alert for disabling wireless audio.
    /// </summary>
    public partial class DisableHPWirelessAudioAlert : Form
    {
        /// <summary>
        /// Computed once in the constructor from the working area and the form size at that moment;
        /// applied only on Load.
        /// </summary>
        Point centre;
        /// <summary>
        /// Windows Forms reads this when the window handle is created, so these styles take effect
        /// from that point on.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= 0x20000;   // set the CS_DropSHADOW flag
                cp.ExStyle |= Culture.GetRightToLeftLayout();     // set RTL option
                return cp;
            }
        }
        private OBTEDORMainForm mainform;
        private int buttonWidth;
        /// <summary>
        /// Replaced in the constructor by the display's horizontal DPI; 96 is only the starting
        /// value.
        /// </summary>
        int dpi = 96;

        /// <summary>
        /// Constructor of this class.
        /// </summary>
        /// <param name="parentLocation"></param>
        /// <param name="parentSize"></param>
        public DisableHPWirelessAudioAlert(Point parentLocation, Size parentSize, object form)
        {
            InitializeComponent();

            this.RightToLeft = Culture.GetRightToLeftSetting();
            this.RightToLeftLayout = Culture.IsRightToLeftCulture();

            SetRegion(0);
            // A direct cast: a non-null argument of another type throws InvalidCastException,
            // while null is stored as null.
            mainform = (OBTEDORMainForm)form;

            Rectangle deskBounds = Screen.GetWorkingArea(DesktopBounds);
            // Integer halves of the working area minus half the form; e.g. Right 1920 and Width
            // 365 give x = 960 - 182 = 778.
            int x = deskBounds.Right / 2 - this.Width / 2;
            int y = deskBounds.Bottom / 2 - this.Height / 2;
            centre = new Point(x, y);

            // The graphics object is disposed immediately after reading DpiX.
            Graphics graphics = this.CreateGraphics();
            dpi = (int)graphics.DpiX;
            graphics.Dispose();
      
            int PaddingTop = 22;
            int labelSpacing = 10;
            int backgroundWidth = 370;
            int buttonLeftPadding = 30;
            int pictureLeftPosition = 100;
            int labelVSpacing = 14;

            labelTitle.Text = StringResourceInfo.myResource.GetString("DisableWirelessAudioWindowTitle", StringResourceInfo.myCultureInfo);
            labelTitle.Location = new System.Drawing.Point(pictureLeftPosition, PaddingTop);
            // Title is AutoSize with a 235 px maximum width, so long text wraps and grows the
            // height read here; with height 19 the first message line lands at 22 + 19 + 14 = 55.
            int labelHeight = labelTitle.Height;
            int prevVertPosition = PaddingTop + labelHeight + labelVSpacing;

            labelMessagePart1.Location = new System.Drawing.Point(pictureLeftPosition, prevVertPosition);
            labelMessagePart1.Text = StringResourceInfo.myResource.GetString("DisableWirelessAudioMessageOne", StringResourceInfo.myCultureInfo);
            // Height is read after the text is assigned, so a wrapped message pushes the next
            // element down.
            labelHeight = labelMessagePart1.Height;
            prevVertPosition += labelHeight + labelVSpacing;

            labelMessagePart2.Location = new System.Drawing.Point(pictureLeftPosition, prevVertPosition);
            labelMessagePart2.Text = StringResourceInfo.myResource.GetString("DisableWirelessAudioMessageTwo", StringResourceInfo.myCultureInfo);
            labelHeight = labelMessagePart2.Height;
            // Buttons sit one label spacing below the second message, whatever its wrapped height.
            int buttonYpos = prevVertPosition + labelHeight + labelVSpacing;

            // Resizing Buttons load
            buttonWidth = this.labelButtonCancel.Width;

            this.labelButtonCancel.Text = StringResourceInfo.myResource.GetString("FormButtonLabelCancel", StringResourceInfo.myCultureInfo);
            // Receives the width the button had before the localized caption was set, along with
            // the button itself by reference.
            MyDevice.PositioningResizedButton(ref this.labelButtonCancel, buttonWidth);

            buttonWidth = this.labelButtonOK.Width;
            this.labelButtonOK.Text = StringResourceInfo.myResource.GetString("FormButtonLabelOK", StringResourceInfo.myCultureInfo);
            MyDevice.PositioningResizedButton(ref this.labelButtonOK, buttonWidth);
            // ****** Resizing ******

            // Equalizing button widths
            if (this.labelButtonCancel.Width > this.labelButtonOK.Width)
                buttonWidth = this.labelButtonCancel.Width;
            else
                buttonWidth = this.labelButtonOK.Width;

            // Both buttons take the wider width; e.g. Cancel 70 and OK 66 make both 70.
            this.labelButtonOK.Width = buttonWidth;
            this.labelButtonCancel.Width = buttonWidth;
            // ****** Equalizing ******

            int cancelButtonLeftPosition = backgroundWidth - buttonLeftPadding - buttonWidth;

            // With width 70, Cancel starts at 370 - 30 - 70 = 270, anchored to the right edge.
            this.labelButtonCancel.Location = new System.Drawing.Point(cancelButtonLeftPosition, buttonYpos);

            // OK sits one spacing left of Cancel: 270 - 10 - 70 = 190.
            int okButtonLeftPosition = cancelButtonLeftPosition - labelSpacing - buttonWidth;

            this.labelButtonOK.Location = new System.Drawing.Point(okButtonLeftPosition, buttonYpos);

            
            // Recomputed here because the AutoSize form may have grown or shrunk after its
            // controls moved, and the region follows the current Width and Height.
            SetRegion(0);
        }

        /// <summary>
        /// Loading function of this class.
        /// 
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event.</param>
        private void DisableHPWirelessAudioAlert_OnLoad(object sender, EventArgs e)
        {
            // Set the location of the window to the middle of the screen.
            Location = centre;
        }

        /// <summary>
        /// This function creates a rounded corner square for the form.
        /// </summary>
        private void SetRegion(int leftPos)
        {
            int RegionCurveSize = 10;

            System.Drawing.Drawing2D.GraphicsPath grPath = new System.Drawing.Drawing2D.GraphicsPath();
            // Four 10 px quarter arcs, starting top-left at 180 degrees and going clockwise;
            // GraphicsPath joins them with straight edges, giving a rounded rectangle.
            grPath.AddArc(leftPos, 0, RegionCurveSize, RegionCurveSize, 180, 90);
            grPath.AddArc(this.Width - RegionCurveSize, 0, RegionCurveSize, RegionCurveSize, 270, 90);
            grPath.AddArc(leftPos + this.Width - RegionCurveSize, this.Height - RegionCurveSize, RegionCurveSize, RegionCurveSize, 0, 90);
            grPath.AddArc(leftPos, this.Height - RegionCurveSize, RegionCurveSize, RegionCurveSize, 90, 90);
            this.Region = new System.Drawing.Region(grPath);
        }

        /// <summary>
        /// This function close the window when customer clicking the cancel button.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event.</param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Exit the dialog window.
            this.Close();
        }

        /// <summary>
        /// This function close the window when customer clicking the OK button.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event.</param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Exit the dialog window.
            this.Close();
        }
    }
}
