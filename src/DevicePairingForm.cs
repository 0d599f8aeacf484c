/*
 * Runs a borderless modal dialog that pairs a device. The constructor lays out an initial page,
 * the Pair button starts pairing through CUHandler and spins a status image on a timer, and
 * OnPairingOver, called with the outcome, switches to a success page or to a failure page that
 * carries a clickable link. Every page is stacked the same way: title, then message, then buttons,
 * downward from a fixed top offset, with corners rounded by SetRegion. OnClosing refuses to close
 * while pairingInitiated is set, and hiding the form raises VisibleChanged, which restores the
 * initial page. LinkStart, LinkEnd and LinkText are shared by the failure page builder, the box's
 * TextChanged and Resize handlers and the mouse handlers that hit-test the link.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;

namespace OBTEDOR
{
    public partial class DevicePairingForm : Form
    {
        #region Members

        #region GUI Constants
        /// <summary>
        /// Layout metrics in pixels. X positions are measured from the form's left edge and the
        /// buttons are right aligned against PAIRING_MODAL_WIDTH, so it has to match the fixed 365
        /// px width the designer gives the form.
        /// </summary>
        private const int PAIRING_MODAL_TITLE_Y = 22;
        private const int PAIRING_MODAL_WIDTH = 365;
        private const int PAIRING_MODAL_LMARGIN = 100;
        private const int PAIRING_MODAL_RMARGIN = 30;
        private const int PAIRING_MODAL_TXTBOX_VSPACING = 14;
        private const int PAIRING_MODAL_BUTTON_HSPACING = 10;
        #endregion

        #region property
        /// <summary>
        /// WinForms reads this when the window handle is created, so a change here only affects a
        /// new handle. ExStyle gains whatever bits Culture.GetRightToLeftLayout returns.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams ret = base.CreateParams;
                ret.ClassStyle |= 0x00020000; // add CS_DROPSHADOW flag.
                ret.ExStyle |= Culture.GetRightToLeftLayout();
                return ret;
            }
        }
        /// <summary>
        /// True only after OnPairingOver has reported result 1; a later failed attempt sets it back
        /// to false.
        /// </summary>
        public bool ParingSuccess
        {
            get { return pairingSuccess; }
        }
        /// <summary>
        /// Client-area point where a left-button drag of the form began; OnMouseMove moves the form
        /// by the offset from it.
        /// </summary>
        private Point currentPos;
        private bool pairingSuccess = false; // result of Co-ordinator pairing attempt.
        /// <summary>
        /// Set by the Pair click and cleared by Cancel and by OnPairingOver; while it is true,
        /// OnClosing cancels every close request.
        /// </summary>
        public bool pairingInitiated = false; // when the pairingForm is displayed to user with pair button.
        /// <summary>
        /// Targets for the two ref points BuildDisplay fills when the title boxes are built; titles
        /// carry no link.
        /// </summary>
        private System.Drawing.Point[] pt = new System.Drawing.Point[2];
        /// <summary>
        /// Screen DPI read in the constructor, 96 until then; buttonCancel_Click scales its spacing
        /// with it.
        /// </summary>
        private int dpi = 96;
        #endregion
        #endregion
        /// <summary>
        /// Win32 broadcast handle: a message posted to it goes to every top-level window.
        /// </summary>
        public const int HWND_BROADCAST = 0xffff;
        /// <summary>
        /// SetLocationAsPerParent computes this and only the Load handler applies it.
        /// </summary>
        private Point centre;   // for centering modal DevicePairingForm according to parent's size.
        /// <summary>
        /// Drives the spinner; a new one is created on each Pair click, and it is disabled when
        /// pairing ends or is cancelled.
        /// </summary>
        private Timer animeTimer;
        /// <summary>
        /// Current spinner rotation in degrees, stepping 0, 10, ..., 350 and back to 0.
        /// </summary>
        private float angle;
        /// <summary>
        /// Positions of the link's first and last characters in the failure box's client area; the
        /// mouse handlers compare them with e.X and e.Y.
        /// </summary>
        private Point LinkStart, LinkEnd;
        /// <summary>
        /// Line count from the latest TextChanged of either rich text box; each handler overwrites
        /// it before using it.
        /// </summary>
        private int line;
        /// <summary>
        /// Supplies the device to pair and the position used to re-centre the form when pairing
        /// ends.
        /// </summary>
        private OBTEDORMainForm mainform;
        /// <summary>
        /// The failure message's text between LinkStart and LinkEnd; the Resize handler searches
        /// for it to locate the link again after the box rewraps.
        /// </summary>
        string LinkText;

        /// <summary>
        /// form must be an OBTEDORMainForm, since the cast below throws for any other object. The
        /// same initial layout is also built by buttonPair_Click and
        /// DevicePairingForm_VisibleChanged, so a layout change belongs in all three.
        /// </summary>
        public DevicePairingForm(Point parentLocation, Size parentSize, Object form)
        {
            InitializeComponent();

            // Right-to-left cultures need all controls to be right aligned, so RightToLeft follows the culture setting.
            this.RightToLeft = Culture.GetRightToLeftSetting();
            RightToLeftLayout = Culture.IsRightToLeftCulture();
            mainform = (OBTEDORMainForm)form;
            // DPI comes from a temporary Graphics that is disposed straight away.
            Graphics graphic = this.CreateGraphics();
            dpi = (int)(graphic.DpiX);
            graphic.Dispose();
            // Builds the title and positions the inner components.
            richTextBoxTitle.Clear();
            MyRichTextBox.BuildDisplay(ref richTextBoxTitle, StringResourceInfo.myResource.GetString("DevicePairingFormTitle", StringResourceInfo.myCultureInfo), "", null, "", ref pt[0], ref pt[1]);
            richTextBoxTitle.Location = new Point(PAIRING_MODAL_LMARGIN, PAIRING_MODAL_TITLE_Y);
            // Height is read only after the text is built, because the title box's TextChanged
            // handler sets it from the line count.
            int titleHeight = richTextBoxTitle.Height;

            // With a 19 px title, the message starts at 22 + 19 + 14 = 55.
            int nextYoffset = PAIRING_MODAL_TITLE_Y + titleHeight + PAIRING_MODAL_TXTBOX_VSPACING;
            labelMessage.Text = StringResourceInfo.myResource.GetString("DevicePairingFormInitialMessage", StringResourceInfo.myCultureInfo);
            labelMessage.Location = new Point(PAIRING_MODAL_LMARGIN, nextYoffset);

            labelButtonCancel.Text = StringResourceInfo.myResource.GetString("FormButtonLabelCancel", StringResourceInfo.myCultureInfo); // cancel button text.
            labelButtonPair.Text = StringResourceInfo.myResource.GetString("DevicePairingFormButtonLabelPair", StringResourceInfo.myCultureInfo);

            // Cancel Button...
            int msgHeight = labelMessage.Height;
            nextYoffset = nextYoffset + msgHeight + PAIRING_MODAL_TXTBOX_VSPACING;
            // The texts are set before the widths are read, so the auto-sized buttons already fit
            // their labels. Example: with a 56 px Cancel, xCancel = 365 - 30 - 56 = 279, and a 56
            // px Pair sits at 279 - 56 - 10 = 213.
            int xCancel = PAIRING_MODAL_WIDTH - PAIRING_MODAL_RMARGIN - labelButtonCancel.Width;
            int xPair = xCancel - labelButtonPair.Width - PAIRING_MODAL_BUTTON_HSPACING;
            labelButtonCancel.Location = new Point(xCancel, nextYoffset);
            labelButtonPair.Location = new Point(xPair, nextYoffset);

            // Each page shows one message control: the label on the initial and success pages, the
            // rich text box on the failure page.
            richTextBoxUnSuccessfulPairingMsg.Hide();
            richTextBoxTitle.Show();
            labelMessage.Show();

            // Sets form region...
            SetRegion(0);
        }

        /// <summary>
        /// Only stores the centred point; the Load handler moves the form there. Example: a parent
        /// at (100, 100) sized 800 x 600 and this form at 365 x 200 give (100 + 400 - 182, 100 +
        /// 300 - 100) = (318, 300).
        /// </summary>
        public void SetLocationAsPerParent(Point parentLocation, Size parentSize)
        {
            int posXtemp = parentLocation.X + parentSize.Width / 2 - (this.Width / 2);
            int posYtemp = parentLocation.Y + parentSize.Height / 2 - (this.Height / 2); ;
            centre = new Point(posXtemp, posYtemp); // determined the mid position.
        }

        // Rounds the corners of the form.
        private void SetRegion(int leftPos)
        {
            // Each arc has diameter d, which gives corners of 5 px radius. The Region clips
            // everything outside the path, and Width and Height are read on each call, so the
            // layout code calls this again after the form's auto size may have changed.
            int d = 10;
            int wid = this.Width;
            int hei = this.Height;
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            gp.AddArc(leftPos, 0, d, d, 180, 90);
            gp.AddArc(wid - d, 0, d, d, 270, 90);
            gp.AddArc(leftPos + wid - d, hei - d, d, d, 0, 90); // right-bottom
            gp.AddArc(leftPos, hei - d, d, d, 90, 90); // left-bottom

            this.Region = new Region(gp);
        }

        /// <summary>
        /// Applies the point from SetLocationAsPerParent; if that method has not run, centre is
        /// still (0, 0).
        /// </summary>
        private void DevicePairingForm_Load(object sender, EventArgs e)
        {
            this.Location = centre;
        }

        /// <summary>
        /// Records the grab point for dragging the borderless form; only presses on the form's own
        /// surface reach here, not presses on its child controls.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            currentPos = new Point(e.X, e.Y);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
            {
                int xDiff = e.X - currentPos.X;
                int yDiff = e.Y - currentPos.Y;

                this.BeginInvoke((MethodInvoker)delegate {
                    this.Location = new Point(this.Location.X + xDiff, this.Location.Y + yDiff);
                });
            }
        }

        // "Pair" clicked...
        private void buttonPair_Click(object sender, EventArgs e)
        {
            // Marks pairing as running, so OnClosing refuses to close until Cancel or
            // OnPairingOver clears the flag. Pair is disabled so a second click cannot send
            // another request during the attempt.
            pairingInitiated = true;
            labelButtonPair.Enabled = false;
            // The still spinner image shows until the first timer tick replaces it with a rotated
            // copy.
            pictureBoxStatus.Image = Properties.Resources.Spinner;
            richTextBoxTitle.Clear();
            MyRichTextBox.BuildDisplay(ref richTextBoxTitle, StringResourceInfo.myResource.GetString("DevicePairingFormTitle", StringResourceInfo.myCultureInfo), "", null, "", ref pt[0], ref pt[1]);
            richTextBoxTitle.Location = new Point(PAIRING_MODAL_LMARGIN, PAIRING_MODAL_TITLE_Y); // intial title text.

            int titleHeight = richTextBoxTitle.Height;
            int nextYoffset = PAIRING_MODAL_TITLE_Y + titleHeight + PAIRING_MODAL_TXTBOX_VSPACING;
            labelMessage.Text = StringResourceInfo.myResource.GetString("DevicePairingFormInitialMessage", StringResourceInfo.myCultureInfo);
            labelMessage.Location = new Point(PAIRING_MODAL_LMARGIN, nextYoffset);

            labelButtonCancel.Text = StringResourceInfo.myResource.GetString("FormButtonLabelCancel", StringResourceInfo.myCultureInfo); // cancel button text.
            labelButtonPair.Text = StringResourceInfo.myResource.GetString("DevicePairingFormButtonLabelPair", StringResourceInfo.myCultureInfo);

            int msgHeight = labelMessage.Height;
            nextYoffset = nextYoffset + msgHeight + PAIRING_MODAL_TXTBOX_VSPACING;
            int xCancel = PAIRING_MODAL_WIDTH - PAIRING_MODAL_RMARGIN - labelButtonCancel.Width;
            int xPair = xCancel - labelButtonPair.Width - PAIRING_MODAL_BUTTON_HSPACING;
            labelButtonCancel.Location = new Point(xCancel, nextYoffset);
            labelButtonPair.Location = new Point(xPair, nextYoffset);

            richTextBoxUnSuccessfulPairingMsg.Hide();
            richTextBoxTitle.Show();
            labelMessage.Show();

            SetRegion(0);

            // Sends the pairing request for mainform's current device; the outcome arrives through
            // OnPairingOver.
            CUHandler.GlobalCUObj.CUPair(mainform.CurrentPairDevice);

            // The interval is 100 ms and each tick turns 10 degrees, so one full turn takes 36
            // ticks, or 3.6 s. The timer of an earlier attempt is released first.
            if (animeTimer != null)
            {
                animeTimer.Dispose();
            }
            animeTimer = new Timer();
            animeTimer.Interval = 100;
            animeTimer.Tick += new EventHandler(OnTimerEvent);
            animeTimer.Enabled = true;
            angle = 0;
        }

        // "Cancel" or "Ok" clicked...
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Rebuilds the initial page texts. Unlike the other layouts, the spacing here is
            // scaled from dpi, and Pair is placed relative to Cancel's current position.
            richTextBoxTitle.Clear();
            MyRichTextBox.BuildDisplay(ref richTextBoxTitle, StringResourceInfo.myResource.GetString("DevicePairingFormTitle", StringResourceInfo.myCultureInfo), "", null, "", ref pt[0], ref pt[1]);
            labelMessage.Text = StringResourceInfo.myResource.GetString("DevicePairingFormInitialMessage", StringResourceInfo.myCultureInfo);
            labelMessage.Location = new Point(labelMessage.Location.X, richTextBoxTitle.Bottom + MyDevice.getScaledPixel(5, dpi));
            
            richTextBoxUnSuccessfulPairingMsg.Hide();
            richTextBoxTitle.Show();
            // The label stays hidden until the VisibleChanged handler, triggered by Close, shows
            // it again.
            labelMessage.Hide();

            labelButtonCancel.Text = StringResourceInfo.myResource.GetString("FormButtonLabelCancel", StringResourceInfo.myCultureInfo);
            MyDevice.PositioningResizedButton(ref labelButtonCancel, labelButtonCancel.Width);

            labelButtonPair.Text = StringResourceInfo.myResource.GetString("DevicePairingFormButtonLabelPair", StringResourceInfo.myCultureInfo);
            MyDevice.PositioningResizedButton(ref labelButtonPair, labelButtonPair.Width);

            // Pair button is placed to the left of the Cancel button.
            labelButtonPair.Location = new Point(labelButtonCancel.Location.X - (MyDevice.getScaledPixel(13, dpi) + labelButtonPair.Width), labelButtonPair.Location.Y);
            // The success page may have hidden Pair.
            labelButtonPair.Visible = true;

            // "Cancel" button clicked.
            if (pairingInitiated)
            {
                // call to co-ordinator to abort pairing mode.
                CUHandler.GlobalCUObj.CUCancelAction();
                // The flag has to be cleared before Close below, because OnClosing cancels any
                // close while it is set.
                pairingInitiated = false;
                labelButtonPair.Enabled = true;
                // Stops the spinner; VisibleChanged restores the initial picture afterwards.
                animeTimer.Enabled = false;
            }
            // Closing the modal form hides it (ending ShowDialog as a plain hide does not under
            // Mono, which leaves the main form disabled) and raises VisibleChanged, which lays out
            // the initial page again for the next showing.
            this.Close(); // the pairingModalForm disappears.
        }

        /// <summary>
        /// Cancels any close request while pairing runs; otherwise the base close proceeds.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (!pairingInitiated)
                base.OnClosing(e);
            else
                e.Cancel = true;
        }

        // result = 1...Successful. Otherwise...Unsuccessful pairing result.
        public void OnPairingOver(uint result)
        {
            // Clears the running flag so the form can close again, and stops the spinner before
            // the status image is replaced. centre is recomputed from the main form's current
            // position.
            pairingInitiated = false;
            SetLocationAsPerParent(mainform.Location, mainform.Size);
            animeTimer.Enabled = false;
            // If the form was hidden, this raises VisibleChanged, and its reset to the initial
            // page runs before the result page below is built.
            this.Visible = true;
            // Any result other than 1, including 0, takes the failure branch.
            if (result == 1) // Successful
            {
                pairingSuccess = true;
                pictureBoxStatus.Image = Properties.Resources.Success;
                richTextBoxTitle.Clear();
                MyRichTextBox.BuildDisplay(ref richTextBoxTitle, StringResourceInfo.myResource.GetString("DevicePairingFormSuccessfulPageTitle", StringResourceInfo.myCultureInfo), "", null, "", ref pt[0], ref pt[1]);
                richTextBoxTitle.Location = new Point(richTextBoxTitle.Location.X, PAIRING_MODAL_TITLE_Y); // intial title text.
                int titleHeight = richTextBoxTitle.Height;
                int nextYoffset = PAIRING_MODAL_TITLE_Y + titleHeight + PAIRING_MODAL_TXTBOX_VSPACING;
                labelMessage.Text = StringResourceInfo.myResource.GetString("DevicePairingFormSuccessfulMessage", StringResourceInfo.myCultureInfo);
                labelMessage.Location = new Point(labelMessage.Location.X, nextYoffset);

                // Cancel doubles as OK on the success page; clicking it then only closes, since
                // pairingInitiated is already false.
                labelButtonCancel.Text = StringResourceInfo.myResource.GetString("FormButtonLabelOK", StringResourceInfo.myCultureInfo); // OK button text
                int msgHeight = labelMessage.Height;
                nextYoffset = nextYoffset + msgHeight + PAIRING_MODAL_TXTBOX_VSPACING;
                int xCancel = PAIRING_MODAL_WIDTH - PAIRING_MODAL_RMARGIN - labelButtonCancel.Width;
                labelButtonCancel.Location = new Point(xCancel, nextYoffset);

                // Pair is hidden but re-enabled, so it works once VisibleChanged shows it again.
                labelButtonPair.Visible = false;
                labelButtonPair.Enabled = true;

                richTextBoxUnSuccessfulPairingMsg.Hide();
                richTextBoxTitle.Show();
                labelMessage.Show();

                SetRegion(0);
            }
            else // Unsuccessful Pairing...
            {
                pairingSuccess = false;
                pictureBoxStatus.Image = Properties.Resources.unsuccessful;
                richTextBoxTitle.Clear();

                MyRichTextBox.BuildDisplay(ref richTextBoxTitle, StringResourceInfo.myResource.GetString("DevicePairingFormUnSuccessfulPageTitle", StringResourceInfo.myCultureInfo), "", null, "", ref pt[0], ref pt[1]);
                richTextBoxTitle.Location = new Point(richTextBoxTitle.Location.X, PAIRING_MODAL_TITLE_Y); // intial title text.
                // The failure page swaps the label for the rich text box, which can hold the link
                // and an image.
                labelMessage.Hide();

                richTextBoxTitle.Show();
                richTextBoxUnSuccessfulPairingMsg.Show();

                // 2014/08/22 - Reallocation of messagebox & buttons after resize form size
                int titleHeight = richTextBoxTitle.Height;
                int nextYoffset = PAIRING_MODAL_TITLE_Y + titleHeight + PAIRING_MODAL_TXTBOX_VSPACING;

                // first message
                {
                    // Removes the text and child controls an earlier failure page left in the box
                    // before BuildDisplay fills it again.
                    richTextBoxUnSuccessfulPairingMsg.Clear();
                    richTextBoxUnSuccessfulPairingMsg.Controls.Clear();
                    richTextBoxUnSuccessfulPairingMsg.Location = new Point(richTextBoxUnSuccessfulPairingMsg.Location.X, nextYoffset);

                    // dot-symbols between 'message' and 'image'
                    string dotsHorizon = "............................................................................."; // for english and other languages.
                    // Filler between the message and the image, chosen by culture: 4 dots for zh
                    // and ja, 5 for ko, none for fr, and the long run otherwise.
                    switch (StringResourceInfo.twoLetterISOName.ToLower())
                    {
                        case "zh":
                        case "ja": dotsHorizon = "...."; break;
                        case "ko": dotsHorizon = "....."; break;
                        case "fr": dotsHorizon = ""; break;
                        default: break;
                    }

                    // Besides writing the message, BuildDisplay reports the link's end points into
                    // LinkStart and LinkEnd, which the mouse handlers then hit-test.
                    MyRichTextBox.BuildDisplay(ref richTextBoxUnSuccessfulPairingMsg, StringResourceInfo.myResource.GetString("DevicePairingFormUnSuccessfulMessage", StringResourceInfo.myCultureInfo), dotsHorizon, Properties.Resources.WAA_3, "", ref LinkStart, ref LinkEnd);

                    // Pair becomes Try Again; clicking it runs buttonPair_Click, which restores
                    // the initial layout and starts a new attempt.
                    labelButtonPair.Text = StringResourceInfo.myResource.GetString("DevicePairingFormTryAgainButtonLabel", StringResourceInfo.myCultureInfo); // "TryAgain" button text
                    // The hit tests accept m.X only between LinkStart.X and LinkEnd.X, so for
                    // right-to-left cultures the two points are exchanged before they are used.
                    if (Culture.IsRightToLeftCulture())
                    {
                        Point tmp = LinkEnd;
                        LinkEnd = LinkStart;
                        LinkStart = tmp;
                        Debug.i(String.Format("[MyRichTextBox] Start = {0}, End = {1}. String = ", LinkStart, LinkEnd, "test"));
                    }

                    // update position of y-axis.
                    int height = richTextBoxUnSuccessfulPairingMsg.Height;
                    nextYoffset = nextYoffset + height + PAIRING_MODAL_TXTBOX_VSPACING;


                    // Same right alignment as the initial page, now placed below the failure text.
                    int xCancel = PAIRING_MODAL_WIDTH - PAIRING_MODAL_RMARGIN - labelButtonCancel.Width;
                    labelButtonCancel.Location = new Point(xCancel, nextYoffset);

                    int xPair = xCancel - PAIRING_MODAL_BUTTON_HSPACING - labelButtonPair.Width;
                    labelButtonPair.Location = new Point(xPair, nextYoffset);
                    labelButtonPair.Enabled = true;


                    // finally form is resized.
                    SetRegion(0);
                }
            } // unsuccessful Joining.


        }

        // Refresh when pairing windows was hidden by setting property 'Visible' to false.
        private void DevicePairingForm_VisibleChanged(object sender, EventArgs e)
        {
            // Runs on both hide and show and rebuilds the initial page either way, so a form shown
            // again after any outcome starts from the Pair prompt.
            pictureBoxStatus.Image = Properties.Resources.pairing;
            richTextBoxTitle.Clear();
            MyRichTextBox.BuildDisplay(ref richTextBoxTitle, StringResourceInfo.myResource.GetString("DevicePairingFormTitle", StringResourceInfo.myCultureInfo), "", null, "", ref pt[0], ref pt[1]);

            richTextBoxTitle.Location = new Point(richTextBoxTitle.Location.X, PAIRING_MODAL_TITLE_Y); // intial title text.
            richTextBoxUnSuccessfulPairingMsg.Clear();
            richTextBoxUnSuccessfulPairingMsg.Controls.Clear();

            int titleHeight = richTextBoxTitle.Height;
            int nextYoffset = PAIRING_MODAL_TITLE_Y + titleHeight + PAIRING_MODAL_TXTBOX_VSPACING;
            labelMessage.Text = StringResourceInfo.myResource.GetString("DevicePairingFormInitialMessage", StringResourceInfo.myCultureInfo);
            labelMessage.Location = new Point(labelMessage.Location.X, nextYoffset);
            // Undoes the success page's hiding of Pair.
            labelButtonPair.Visible = true;
            labelButtonCancel.Text = StringResourceInfo.myResource.GetString("FormButtonLabelCancel", StringResourceInfo.myCultureInfo); // cancel button text.
            labelButtonPair.Text = StringResourceInfo.myResource.GetString("DevicePairingFormButtonLabelPair", StringResourceInfo.myCultureInfo);

            // Cancel Button...
            int msgHeight = labelMessage.Height;
            nextYoffset = nextYoffset + msgHeight + PAIRING_MODAL_TXTBOX_VSPACING;
            int xCancel = PAIRING_MODAL_WIDTH - PAIRING_MODAL_RMARGIN - labelButtonCancel.Width;
            labelButtonCancel.Location = new Point(xCancel, nextYoffset);

            int xPair = xCancel - PAIRING_MODAL_BUTTON_HSPACING - labelButtonPair.Width;
            labelButtonPair.Location = new Point(xPair, nextYoffset);

            richTextBoxUnSuccessfulPairingMsg.Hide();
            richTextBoxTitle.Show();
            labelMessage.Show();

            SetRegion(0);
        }

        // Rotates image as timestep increases.
        private void OnTimerEvent(Object sender, EventArgs e)
        {
            // Adding 10 keeps the float exact at these whole values, so it equals 360 on the 36th
            // tick and wraps.
            angle += 10;
            if (angle == 360) angle = 0;

            // The previous image is disposed only after the new one is in place, so the picture
            // box never holds a disposed image. The source image is released once RotateImage has
            // drawn it into a new bitmap.
            Image old = pictureBoxStatus.Image;
            using (Image spinner = Properties.Resources.Spinner)
            {
                pictureBoxStatus.Image = RotateImage(spinner, angle);
            }
            if (old != null) old.Dispose();
        }

        /// <summary>
        /// Returns a new bitmap that the caller owns; image is only read. The bitmap is 2 px larger
        /// each way and is turned about the image centre: a 32 x 32 image gives a 34 x 34 bitmap
        /// turned about (16, 16), and parts turned past its edges are clipped.
        /// </summary>
        public Bitmap RotateImage(Image image, float angle)
        {
            if (image == null)
                throw new ArgumentNullException("image");

            //create a new empty bitmap to hold rotated image
            Bitmap rotatedBmp = new Bitmap(image.Width + 2, image.Height + 2);
            // With the resolutions matched, DrawImage keeps the source's pixel size instead of
            // rescaling it for a different DPI.
            rotatedBmp.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            //make a graphics object from the empty bitmap
            Graphics g = Graphics.FromImage(rotatedBmp);

            // adjust rotation center. Avoiding image goes off the screen.
            g.TranslateTransform(image.Width / 2, image.Height / 2);
            // Translating, rotating and translating back turns the drawing about the centre
            // instead of the top-left corner.
            g.RotateTransform(angle);
            g.TranslateTransform(-(image.Width / 2), -(image.Height / 2));


            //draw passed in image onto graphics object
            g.DrawImage(image, new PointF(0, 0));
            g.Dispose();

            return rotatedBmp;
        }

        #region MyRichTextBoxEvents
        // 2014/09/02
        // This is a implementation to change character style as a user moves its mouse.
        private void richTextBoxUnSuccessfulPairingMsg_MouseMove(object sender, MouseEventArgs e)
        {

            MouseEventArgs m = (MouseEventArgs)e;
            // For ru the link is treated as two lines: the first runs from LinkStart.X to x = 175
            // between LinkStart.Y and LinkEnd.Y, and the second from LinkStart.X to LinkEnd.X
            // within 15 px below LinkEnd.Y. Other cultures use one 15 px tall line; with LinkStart
            // (40, 30) and LinkEnd (120, 30), a pointer at (80, 38) shows the hand and one at (80,
            // 46) does not.
            if (StringResourceInfo.twoLetterISOName.ToLower().Equals("ru"))
            {
                int startY = LinkStart.Y;
                int endY = LinkEnd.Y;
                if ((m.Y >= startY) && (m.Y <= endY))
                {
                    if ((m.X >= LinkStart.X) && (m.X <= 175))
                    {
                        this.Cursor = Cursors.Hand;
                    }
                    else
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
                else if ((m.Y > endY) && (m.Y <= (endY + 15)))
                {
                    if ((m.X >= LinkStart.X) && (m.X <= LinkEnd.X))
                    {
                        this.Cursor = Cursors.Hand;
                    }
                    else
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
                else
                {
                    this.Cursor = Cursors.Default;
                }
            }
            // left to right
            else
            {
                if ((m.X <= LinkEnd.X) && (m.X >= LinkStart.X) && (m.Y >= LinkStart.Y) && ((m.Y <= LinkStart.Y + 15)))
                {
                    this.Cursor = Cursors.Hand;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    HideCaret(richTextBoxUnSuccessfulPairingMsg.Handle);    // hide blink caret painted on textbox.
                }
            }
        } // eof richTextBoxUnSuccessfulPairingMsg_MouseMove()

        // called when a text link has been clicked...
        //
        // This is an implementation of Hyper-text. We have to pinpoint a number of position of text area 
        // then if the mouse is clicked on it, the form hides and a message asking the assistant to show is broadcast.
        private void richTextBoxUnSuccessfulPairingMsg_MouseClick(object sender, MouseEventArgs e)
        {
            // The form is closed (hidden as a modal form; a plain hide leaves the main window
            // disabled under Mono) before the broadcast is posted, so the assistant appears without
            // the dialog over it. PostMessage queues the message and returns without waiting.
            MouseEventArgs m = (MouseEventArgs)e;
            // Tests the same areas as the MouseMove handler, so a click acts exactly where the
            // hand cursor shows; clicks outside them do nothing.
            if (StringResourceInfo.twoLetterISOName.ToLower().Equals("ru"))
            {
                int startY = LinkStart.Y;
                int endY = LinkEnd.Y;

                if ((m.Y >= startY) && (m.Y <= endY))
                {
                    if ((m.X >= LinkStart.X) && (m.X <= 175))
                    {
                        this.Close();
                        IntPtr result = Program.PostMessage((IntPtr)HWND_BROADCAST, Program.WM_SHOWASSISTANT, IntPtr.Zero, IntPtr.Zero);

                        // Hides the caret the click brings up and keeps the box shown after the
                        // close.
                        HideCaret(richTextBoxUnSuccessfulPairingMsg.Handle);
                        richTextBoxUnSuccessfulPairingMsg.Show();
                    }
                    
                }
                else if ((m.Y > endY) && (m.Y <= (endY + 15)))
                {
                    if ((m.X >= LinkStart.X) && (m.X <= LinkEnd.X)) 
                    {
                        this.Close();
                        IntPtr result = Program.PostMessage((IntPtr)HWND_BROADCAST, Program.WM_SHOWASSISTANT, IntPtr.Zero, IntPtr.Zero);

                        HideCaret(richTextBoxUnSuccessfulPairingMsg.Handle);
                        richTextBoxUnSuccessfulPairingMsg.Show();
                    }
                }
            }
            else
            {
                if ((m.X <= LinkEnd.X) && (m.X >= LinkStart.X) && (m.Y >= LinkStart.Y) && ((m.Y <= LinkStart.Y + 15)))
                {
                    this.Close();
                    IntPtr result = Program.PostMessage((IntPtr)HWND_BROADCAST, Program.WM_SHOWASSISTANT, IntPtr.Zero, IntPtr.Zero);

                    HideCaret(richTextBoxUnSuccessfulPairingMsg.Handle);
                    richTextBoxUnSuccessfulPairingMsg.Show();
                }
            }

        } // eof richTextBoxUnSuccessfulPairingMsg_MouseClick()

        private void richTextBoxUnSuccessfulPairingMsg_SelectionChanged(object sender, EventArgs e)
        {
            // Collapsing any selection stops dragging from highlighting the text, and HideCaret
            // removes the insertion caret that focus brings.
            HideCaret(richTextBoxUnSuccessfulPairingMsg.Handle);
            richTextBoxUnSuccessfulPairingMsg.SelectionLength = 0;

        } // eof richTextBoxUnSuccessfulPairingMsg_SelectionChanged()

        private void richTextBoxUnSuccessfulPairingMsg_MouseDown(object sender, MouseEventArgs e)
        {
            // A press resets the cursor to the arrow, ending any hand cursor set by MouseMove.
            this.Cursor = Cursors.Default;
            HideCaret(richTextBoxUnSuccessfulPairingMsg.Handle);

        } // eof richTextBoxUnSuccessfulPairingMsg_MouseDown()

        // 2014/09/02
        private void richTextBoxUnSuccessfulPairingMsg_TextChanged(object sender, EventArgs e)
        {
            // Recovers LinkText from the characters under LinkStart and LinkEnd, then sizes the
            // box to its text. Each line is the height of one space in the box's font, and the
            // line count is the line holding SelectionStart plus one.
            int charIndexStart = richTextBoxUnSuccessfulPairingMsg.GetCharIndexFromPosition(LinkStart);
            int charIndexEnd = richTextBoxUnSuccessfulPairingMsg.GetCharIndexFromPosition(LinkEnd);
            LinkText = richTextBoxUnSuccessfulPairingMsg.Text.Substring(charIndexStart, (charIndexEnd - charIndexStart));

            line = richTextBoxUnSuccessfulPairingMsg.GetLineFromCharIndex(richTextBoxUnSuccessfulPairingMsg.SelectionStart) + 1;

            // Initial Height of TextBox. Line holds the number of lines that currently exist in the form.
            Font font = richTextBoxUnSuccessfulPairingMsg.Font;

            // Bounds minus ClientSize is the non-client extra, so the text area gets the full
            // measured height.
            int chatRichTextExtraHeight = richTextBoxUnSuccessfulPairingMsg.Bounds.Height - richTextBoxUnSuccessfulPairingMsg.ClientSize.Height;
            int extraValue = 2;
            // Per-culture padding: 2 px by default, 4 for fr and ja, 8 for zh and ko. Example: 3
            // lines of 15 px with no non-client extra give 45 + 0 + 2 = 47 px.
            switch (StringResourceInfo.twoLetterISOName.ToLower())
            {
                case "fr": extraValue = 4; break;
                case "ja": extraValue = 4; break;
                case "zh": extraValue = 8; break;
                case "ko": extraValue = 8; break;
                default: break;
            }
            // If the height changes, the box raises Resize, and its handler re-finds LinkText and
            // updates LinkStart and LinkEnd.
            richTextBoxUnSuccessfulPairingMsg.Height = (TextRenderer.MeasureText(" ", font).Height * line) + chatRichTextExtraHeight + extraValue;
        }
        #endregion

        #region MyRichTextBoxEvents
        private void richTextBoxTitle_MouseDown(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Default;
            HideCaret(richTextBoxTitle.Handle);
        }

        private void richTextBoxTitle_MouseMove(object sender, MouseEventArgs e)
        {
            HideCaret(richTextBoxTitle.Handle);
        }

        /// <summary>
        /// Keeps the title unselectable: any selection is collapsed and the caret hidden.
        /// </summary>
        private void richTextBoxTitle_SelectionChanged(object sender, EventArgs e)
        {
            HideCaret(richTextBoxTitle.Handle);
            richTextBoxTitle.SelectionLength = 0;
        }

        // 2014/09/02
        private void richTextBoxTitle_TextChanged(object sender, EventArgs e)
        {
            // Same sizing as the failure box with a fixed 2 px pad; the count goes into the shared
            // line field.
            line = 1;
            line = richTextBoxTitle.GetLineFromCharIndex(richTextBoxTitle.SelectionStart) + 1;
            Font font = richTextBoxTitle.Font;
            int chatRichTextExtraHeight = richTextBoxTitle.Bounds.Height - richTextBoxTitle.ClientSize.Height;
            richTextBoxTitle.Height = (TextRenderer.MeasureText(" ", font).Height * line) + chatRichTextExtraHeight + 2;
        }

        #endregion

        /// <summary>
        /// Sets the timer fields as buttonPair_Click does, but attaches no Tick handler and sends
        /// no pairing request.
        /// </summary>
        public void t_createTimer()
        {
            animeTimer = new Timer();
            animeTimer.Interval = 100;
            animeTimer.Enabled = true;
            angle = 0;
        }

        /// <summary>
        /// Runs the Pair click handler directly with sender, doing everything a real click does,
        /// including the pairing request.
        /// </summary>
        public void t_pairbtnclick(object sender)
        {
            buttonPair_Click(sender, EventArgs.Empty);
        }

        private void DevicePairingForm_Resize(object sender, EventArgs e)
        {

        }
        // 2014/09/02, to implement textbox of a count Ok. Otherwise initial position is shown on monitor at the unsuccessful pairing attempt.
        private void richTextBoxUnSuccessfulPairingMsg_Resize(object sender, EventArgs e)
        {
            // Rewrapping after a size change can move the link, so its end points are recomputed
            // from the text instead of being kept from BuildDisplay.
            if (!string.IsNullOrEmpty(LinkText))
            {
                // Find returns the first match, so the link is placed at the first occurrence of
                // LinkText in the box; an empty LinkText (no link yet) has no place to find.
                LinkStart = richTextBoxUnSuccessfulPairingMsg.GetPositionFromCharIndex(richTextBoxUnSuccessfulPairingMsg.Find(LinkText));
                LinkEnd = richTextBoxUnSuccessfulPairingMsg.GetPositionFromCharIndex(richTextBoxUnSuccessfulPairingMsg.Find(LinkText) + LinkText.Length);
            }
        }

        /// <summary>
        /// Win32 HideCaret hides the caret of the given window; focus, presses and selection can
        /// bring the caret back, so the handlers call it again each time.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool HideCaret(IntPtr hwnd);

        private void richTextBoxTitle_GotFocus(object sender, EventArgs e)
        {
            // Hides the caret as soon as the title box takes focus.
            HideCaret(richTextBoxTitle.Handle);
        }

        private void richTextBoxUnSuccessfulPairingMsg_GotFocus(object sender, EventArgs e)
        {
            // Hides the caret as soon as the failure box takes focus.
            HideCaret(richTextBoxUnSuccessfulPairingMsg.Handle);
        }

    }//eof DevicePairingForm
} // eof api
