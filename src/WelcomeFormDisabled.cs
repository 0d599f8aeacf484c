/*
 * Builds a borderless welcome dialog centred on the main form, lays out its note, a
 * don't-show-again toggle and two buttons from the top down, and handles clicks on them. The
 * constructor picks one of two messages from OBTEDORSettings.DisableWirelessAudioManager. When
 * that setting is false, it hides the Enable and Cancel buttons; otherwise it moves the note under
 * the title. TextChanged stores the link text and sets the note's height from its line count.
 * Resize, raised when that height changes, recomputes LinkStart and LinkEnd, which MouseMove and
 * MouseClick use as a hit box. The constructor saves the laid-out size, and OnLoad reapplies it
 * along with the centred position.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Security.Principal;
using OBTEDOR.Properties;
using System.Diagnostics;
using System.Drawing.Text;

namespace OBTEDOR
{
	public partial class WelcomeFormDisabled : Form
	{
		/// <summary>
		/// Top-left point that puts this form's centre over the parent's centre; OnLoad applies it.
		/// </summary>
		System.Drawing.Point centre;

		private int dpi = 96;


		
		/// <summary>
		/// Flipped by each click on the checkbox picture; it starts false, which matches the
		/// unchecked image set in the designer.
		/// </summary>
		private bool dontShowAgain;

		/// <summary>
		/// Client coordinates of the link's first character and of the point just past its last
		/// one. With a 14 px row down from LinkStart.Y, they form the hover and click box.
		/// </summary>
		private Point LinkStart;
		private Point LinkEnd;
		/// <summary>
		/// Client size captured once the constructor has laid out the controls; OnLoad restores it
		/// before the form is shown.
		/// </summary>
		private Size clientSize;
		private OBTEDORMainForm obteDorMainForm;


		/* Global variables */
		//To Handel Line when text is translated
		private int line;
		private int buttonWidth;
		/// <summary>
		/// Text between LinkStart and LinkEnd as read in TextChanged; Resize searches for it to
		/// move the link bounds.
		/// </summary>
		private string LinkText;

		public WelcomeFormDisabled(OBTEDORMainForm obteDorMainForm,Point parentLocation, Size parentSize)
		{
			this.InitializeComponent();
			
			this.RightToLeft = Culture.GetRightToLeftSetting();
			this.RightToLeftLayout = Culture.IsRightToLeftCulture();

			// For example, a parent at X 100 that is 800 wide and this form at 485 wide give 100 +
			// 400 - 242 = 258.
			int left = parentLocation.X + parentSize.Width/2 - this.Width/2;
			int top = parentLocation.Y + parentSize.Height/2 - this.Height/2;
			centre = new Point(left,top);
			this.obteDorMainForm = obteDorMainForm;

			Graphics g = this.CreateGraphics();
			dpi = (int)g.DpiX;
			g.Dispose();
			// Reading Handle makes the note's window, as Windows does when asked for a line: Mono
			// wraps the text, and so counts its lines in TextChanged, only once the window is made.
			IntPtr noteHandle = DescriptionNote.Handle;
			int titleY = WELCOMEDISABLED_TITLE_Y;
			int textBoxHeight;
			int currentY =0;
			this.labelTitle.Text = StringResourceInfo.myResource.GetString("WelcomeFormTitle", StringResourceInfo.myCultureInfo);
			labelTitle.Location = new Point(WELCOMEDISABLED_LMARGIN,WELCOMEDISABLED_TITLE_Y);
			buttonCancel.Text =StringResourceInfo.myResource.GetString("FormButtonLabelCancel", StringResourceInfo.myCultureInfo) ;
			buttonEnable.Text = StringResourceInfo.myResource.GetString("WelcomeEnableButton", StringResourceInfo.myCultureInfo);
			// Keeps the larger of the two translated button widths, since AutoSize with
			// GrowAndShrink fits each button to its text.
			if(buttonCancel.Width > buttonEnable.Width)
			{
				this.buttonWidth = buttonCancel.Width;
			}else
			{
				this.buttonWidth = buttonEnable.Width;
			}

			this.clientSize = this.ClientSize;
			if(OBTEDORSettings.DisableWirelessAudioManager == false)
			{
				MyRichTextBox.BuildDisplay(ref DescriptionNote, StringResourceInfo.myResource.GetString("WelcomeFormMessage", StringResourceInfo.myCultureInfo), "", null, "", ref LinkStart, ref LinkEnd,0);
				// With the manager not disabled, only the message and the toggle stay visible.
				buttonCancel.Visible = false;
				buttonEnable.Visible = false;
				
				// The choice below is placed under the note, which keeps its designer place.
				currentY = DescriptionNote.Top;
			}
			else{
				MyRichTextBox.BuildDisplay(ref DescriptionNote, StringResourceInfo.myResource.GetString("WelcomeFormDoNotShowMessage1", StringResourceInfo.myCultureInfo), "", null, "", ref LinkStart, ref LinkEnd,0);

				textBoxHeight = labelTitle.Height;

				// This leaves a 20 px gap under the title. For example, 40 + 27 + 20 = 87.
				currentY = titleY + textBoxHeight + 20;

				DescriptionNote.Location = new Point(WELCOMEDISABLED_LMARGIN, currentY);
			}

			this.labelDontShowAgain.Text = StringResourceInfo.myResource.GetString("WelcomeFormDoNotShowMessage", StringResourceInfo.myCultureInfo);

			// At this point the height is the one TextChanged set while BuildDisplay filled the
			// note.
			textBoxHeight = DescriptionNote.Height;
			// Each row sits 14 px below the one above it; for example, a note at 87 that is 200
			// high puts the toggle at 301.
			currentY = currentY + textBoxHeight + WELCOMEDISABLED_TEXTBOX_VSPACING;

			this.pictureBoxCheckboxDontShow.Location = new Point(WELCOMEDISABLED_LMARGIN,currentY);
			// Leaves a 5 px gap between the checkbox image and its label.
			int pictureboxWidth = this.pictureBoxCheckboxDontShow.Width + 5;
			this.labelDontShowAgain.Location = new Point(WELCOMEDISABLED_LMARGIN + pictureboxWidth ,currentY);
			textBoxHeight = labelDontShowAgain.Height;

			currentY = currentY + textBoxHeight + WELCOMEDISABLED_TEXTBOX_VSPACING;

			// Buttons are right-aligned to a 480 px layout width less the 40 px margin. For
			// example, a 56 px Cancel lands at 384, and a 56 px Enable lands at 384 - 10 - 56 =
			// 318.
			this.buttonCancel.Location = new Point(WELCOMEDISABLED_WIDTH - WELCOMEDISABLED_RMARGIN - this.buttonCancel.Width,currentY);
			this.buttonEnable.Location = new Point(WELCOMEDISABLED_WIDTH - WELCOMEDISABLED_RMARGIN- this.buttonCancel.Width- WELCOMEDISABLED_TEXTBOX_HSPACING- this.buttonEnable.Width,currentY);
			// Clips the window to rounded corners, using Width and Height as they stand after
			// layout.
			this.SetRegion(0);
		}
		
		protected override void OnLoad(EventArgs e)
		{
			// Reapplies the size and centred position saved by the constructor before base.OnLoad
			// raises Load.
			ClientSize = clientSize;
			Location = centre;

			base.OnLoad(e);
		}
		
		/// <summary>
		/// Builds a path from four quarter arcs of 10 px diameter, one per corner, going clockwise
		/// from top-left, and sets it as the window Region.
		/// </summary>
		private void SetRegion(int leftPos)
		{
			int curve = WELCOMEDISABLED_TEXTBOX_HSPACING;

			GraphicsPath myPath = new GraphicsPath();
			myPath.AddArc(leftPos, 0, curve, curve, 180f, 90f);
			myPath.AddArc(this.Width - curve, 0, curve, curve, 270f, 90f);
			myPath.AddArc(leftPos + this.Width - curve, this.Height - curve, curve, curve, 0f, 90f);
			myPath.AddArc(leftPos, this.Height - curve, curve, curve, 90f, 90f);
			this.Region = new System.Drawing.Region(myPath);
			myPath.Dispose();

		}

		private void buttonListen_Click(object sender, EventArgs e)
		{

		}

		private void pictureBoxCheckboxDontShow_Click(object sender, EventArgs e)
		{
			// Toggle the state of the checkbox
			this.dontShowAgain = !this.dontShowAgain;
			// Checking shows the checked image, and unchecking shows the disabled image. The
			// setting is written at once on every click.
			if(this.dontShowAgain){
				this.pictureBoxCheckboxDontShow.Image = global::OBTEDOR.Properties.Resources.small_check_box_checked;
				OBTEDORSettings.DontShowWelcomeMessage = true;
			}else{
				this.pictureBoxCheckboxDontShow.Image = global::OBTEDOR.Properties.Resources.small_check_box_disabled;
				OBTEDORSettings.DontShowWelcomeMessage = false;
			}
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void WelcomeForm_Paint_1(object sender, PaintEventArgs e)
		{

		}

		private void DescriptionNote_MouseMove(object sender, MouseEventArgs e)
		{
			MouseEventArgs MouseEvents = e;
			Debug.i(string.Format("[WelcomeForm] Evt = {0}, Start = {1}, End = {2}", MouseEvents.Location, LinkStart, LinkEnd));

			// Hit test against the link box; its 14 px height matches the note's 14 px font.
			if((MouseEvents.X <= this.LinkEnd.X) && ( MouseEvents.X >= this.LinkStart.X )
			   && (MouseEvents.Y >= this.LinkStart.Y) && ( MouseEvents.Y <= this.LinkStart.Y + 14) )
			{
				
				this.Cursor = Cursors.Hand;
				
			}else
			{
				
				this.Cursor = Cursors.Default;
			}
		}

		private void DescriptionNote_MouseClick(object sender, MouseEventArgs e)
		{
			
			MouseEventArgs MouseEvents = e;

			if((MouseEvents.X <= this.LinkEnd.X) && ( MouseEvents.X >= this.LinkStart.X )
			   && (MouseEvents.Y >= this.LinkStart.Y) && ( MouseEvents.Y <= this.LinkStart.Y + 14) )
			{
				// A click inside the link box starts a fixed target through Process.Start.
				int start = this.DescriptionNote.GetCharIndexFromPosition(LinkStart);
				int end = this.DescriptionNote.GetCharIndexFromPosition(LinkEnd);
				string text = this.DescriptionNote.Text.Substring(start, end - start);
				Process.Start("www.vendor.example");
			}
		}

		/// <summary>
		/// Every selection change collapses to zero length and hides the caret, so the note reads
		/// like static text.
		/// </summary>
		private void DescriptionNote_SelectionChanged(object sender, EventArgs e)
		{
			//Hide cursor
			HideCaret(this.DescriptionNote.Handle);
			//Remove selection
			this.DescriptionNote.SelectionLength = 0;
		}

		private void DescriptionNote_MouseDown(object sender, MouseEventArgs e)
		{
			this.Cursor = Cursors.Default;
			HideCaret(this.DescriptionNote.Handle);
		}

		/// <summary>
		/// Restarts the device, restores the main form's tray icon and menu items, clears the
		/// disable setting, and updates the radio state with 0. Because the button's DialogResult
		/// is Cancel, this click closes the form only when it is shown modally.
		/// </summary>
		private void buttonEnable_Click(object sender, EventArgs e)
		{
			CUHandler.globalCUObj.CUStartDevice(true);
			obteDorMainForm.SetNotifyIcon(true);
			OBTEDORSettings.DisableWirelessAudioManager = false;
			obteDorMainForm.disableNotificationToolStripMenuItem.Enabled = true;
			obteDorMainForm.launchManagerToolStripMenuItem.Enabled = true;
			obteDorMainForm.disableManagerToolStripMenuItem.Text = StringResourceInfo.myResource.GetString("ToolTipRightClickWirelessAudioIconLineThree", StringResourceInfo.myCultureInfo);
			OBTEDORSettings.UpdateRadioState(0);
		}

		/// <summary>
		/// Runs on every change to the note's text, including while BuildDisplay fills it.
		/// </summary>
		private void DescriptionNote_TextChanged(object sender, EventArgs e)
		{

			// Character indices under the link's two end points; the substring between them
			// becomes LinkText.
			int start = this.DescriptionNote.GetCharIndexFromPosition(LinkStart);
			int end = this.DescriptionNote.GetCharIndexFromPosition(LinkEnd);

			if(!Culture.IsRightToLeftCulture()){
				LinkText = this.DescriptionNote.Text.Substring(start, end - start);
			}else{
				start = this.DescriptionNote.GetCharIndexFromPosition(LinkStart);
				end = this.DescriptionNote.GetCharIndexFromPosition(LinkEnd);
				this.LinkText = this.DescriptionNote.Text.Substring(start, end - start);

				// In right-to-left cultures the link box keeps its Y values but gets a fixed X
				// range of 290 to 401.
				LinkStart = new Point(290,LinkStart.Y); 
				LinkEnd = new Point(401,LinkEnd.Y);
			}

			// Line number of the caret position, plus one because GetLineFromCharIndex counts from
			// zero.
			line = 1 + this.DescriptionNote.GetLineFromCharIndex(this.DescriptionNote.SelectionStart);

			Font stringFont = this.DescriptionNote.Font;
			int heightDiff;
			heightDiff = this.DescriptionNote.Bounds.Height - this.DescriptionNote.ClientSize.Height;
			// For example, a 16 px line height, 3 lines and no border difference give 16 * 3 + 0 +
			// 2 = 50.
			this.DescriptionNote.Height = TextRenderer.MeasureText(" ", stringFont).Height * line + heightDiff + 2;

			// Chinese, Japanese and Korean get 35 px of extra height instead of 2.
			switch(StringResourceInfo.twoLetterISOName.ToLower()){
				case "zh":
				case "ja":
				case "ko":
					this.DescriptionNote.Height = TextRenderer.MeasureText(" ", stringFont).Height * line + heightDiff + 35;
					break;
			}

		}


		private void DescriptionNote_Resize(object sender, EventArgs e)
		{
			// LinkText is set only by TextChanged, and is empty when the message has no link.
			// Until then the link bounds are left as they are.
			if(!string.IsNullOrEmpty(this.LinkText)){
				// Find returns where LinkText first occurs in the note. The positions of that
				// index and of the index just past the text's end become the new link bounds.
				this.LinkStart = this.DescriptionNote.GetPositionFromCharIndex(DescriptionNote.Find(this.LinkText));
				this.LinkEnd = this.DescriptionNote.GetPositionFromCharIndex(DescriptionNote.Find(this.LinkText) + this.LinkText.Length);
			}

		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
