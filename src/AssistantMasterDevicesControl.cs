/*
 * Runs a step-by-step assistant inside the main form. A first page lists devices in two panels,
 * and each Next click then shows a page chosen from a byte row of page numbers. LoadFirstPage
 * picks the opening page from the main form's device lists and falls back to page P (number 16)
 * when both lists are empty. Choosing a device and clicking Next asks CUHandler for that device's
 * helper row, and GetNextPageNumber walks it with Index, one byte per click, passing each byte to
 * ShowPage. CurrentLoadedAssistantPage, Index, HelperRow and isPagePInvoked are shared state that
 * the handlers read and reset, and Done puts them back to the first page. The two rich text boxes
 * resize to fit their text on every change and keep their caret hidden.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;

namespace OBTEDOR
{
    /// <summary>
    /// Must sit directly on an OBTEDORMainForm, because LoadFirstPage, the Done button and both
    /// rescan handlers cast Parent to that type. Every page is built by clearing and refilling the
    /// same two text boxes, so only one page is on screen at a time.
    /// </summary>
    public class AssistantMasterDevicesControl : UserControl
    {
        /// <summary>
        /// Layout sizes in pixels. Of these, textHeight is read by the link hover test, and
        /// pairedDevicePanelYCordinate, once scaled, sets the gap between the page text and the
        /// device panels.
        /// </summary>
        private const int leftMarginSize = 20;
        private const int rightMarginSize = 10;
        private const int textBoxBorderWidth = 4;
        private const int richTextBoxBorderWidth = 2;
        private const int textHeight = 15;
        private const int messagePanelOffsetHeight = 20;
        private const int lineLength = 177;
        private const int devicePanelHeaderLineYOffsetFromMessage = 17;
        private const int pageGPanelHeaderLineYOffsetFromMessage = 15;
        private const int pairedDevicePanelYCordinate = 34;
        private const int unPairedDevicePanelYCordinate = 224;
        /// <summary>
        /// Modal layout constants, used unscaled. The constructor right-aligns the buttons from
        /// WAA_MODAL_WIDTH less WAA_MODAL_RMARGIN, and page 7 places its text from
        /// WAA_MODAL_LMARGIN and WAA_MODAL_TITLE_Y. WAA_MODAL_TITLE_Y is also scaled once for the
        /// title's top.
        /// </summary>
        private const int WAA_MODAL_TITLE_Y = 10;
        private const int WAA_MODAL_WIDTH = 215;
        private const int WAA_MODAL_RMARGIN = 15;
        private const int WAA_MODAL_LMARGIN = 20;
        private const int WAA_MODAL_TEXTBOX_VSPACING = 5;
        private const int WAA_MODAL_BUTTON_HSPACING = 5;

        bool addMode;
        /// <summary>
        /// Starts at 96 and is replaced by the screen DPI in the constructor. Every getScaledPixel
        /// call in this class passes it.
        /// </summary>
        public int currentDPI = 96;
        private IContainer components = null;
        public OBTEDORMainForm mainform;
        Image imageDeleteActive;
        Image imageDeleteInactive;
        /// <summary>
        /// Device picked on the first page. The Next handler fills it from the selected radio row,
        /// and page P sets its deviceId to 0 before a helper row is fetched.
        /// </summary>
        public MyDevice.Properties SelectedItem = new MyDevice.Properties();
        /// <summary>
        /// Page sequence for the selected device, where each byte is a page number for ShowPage. It
        /// is passed to CUGetHelperRow by ref, so HelperRowLength is re-read from it after each
        /// call.
        /// </summary>
        byte[] HelperRow = new byte[12];
        int HelperRowLength;
        int dpi = 96;
        /// <summary>
        /// Position of the next byte to read from HelperRow. It is reset to 0 by the first page and
        /// by Done.
        /// </summary>
        int Index;

        /// <summary>
        /// Line count last measured by whichever text box changed. Both TextChanged handlers share
        /// it.
        /// </summary>
        int line = 1;
        /// <summary>
        /// Page on screen as the Next handler sees it. 0 means the first page and also page P,
        /// since ShowPage(16) stores 0. The paint handler draws its divider only for pages 0 and 7.
        /// </summary>
        int CurrentLoadedAssistantPage = 1;
        /// <summary>
        /// BuildDisplay fills these for the title, and the link hover test reads them. The pages
        /// pass pt instead, so page text leaves these points as the title set them.
        /// </summary>
        Point LinkStart, LinkEnd;
        Point[] pt = new Point[2];

        int buttonWidth;
        /// <summary>
        /// Height of the lower device panel as first measured. The first page uses it to undo the
        /// one-third shrink from page 7. A value of 0 means the height has not been recorded yet.
        /// </summary>
        int defaultAssistantUnPairedDeviceControlHeight = 0;

        /// <summary>
        /// True while page P is on screen. The next Next click then skips the radio checks and
        /// reads straight from the helper row.
        /// </summary>
        bool isPagePInvoked = false;
        bool isPageGLoaded = false;

        /// <summary>
        /// Win32 call that hides the caret of the given window. The text boxes call it on focus,
        /// mouse and selection events so no caret shows in the page text.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "HideCaret")]
        public static extern bool HideCaret(IntPtr hwnd);

        /// <summary>
        /// Builds the designer layout, loads the delete images, reads the screen DPI and
        /// right-aligns the three buttons from the modal width. Both device panels start hidden
        /// until a first page shows one of them.
        /// </summary>
        public AssistantMasterDevicesControl()
        {
            InitializeComponent();
            this.BackColor = ObtedorPaintHelper.clientViewGreyColor;
            addMode = true;
            imageDeleteInactive = OBTEDOR.Properties.Resources.Delete;
            imageDeleteActive = OBTEDOR.Properties.Resources.delete_active;

            // Scaled offsets below are computed from this DPI; the button positions in this
            // constructor use unscaled pixels. The screen's graphics gives it: this control's own
            // would make its window before it has a parent, which Mono never moves into the form.
            using (Graphics screen = Graphics.FromHwnd(IntPtr.Zero))
                currentDPI = (int)screen.DpiX;

            // Places the title to the right of the shield icon, 17 scaled pixels apart, at the
            // scaled title top.
            AssistanceText.Location = new Point(pictureBoxShield.Left + pictureBoxShield.Width + MyDevice.getScaledPixel(17, currentDPI), MyDevice.getScaledPixel(WAA_MODAL_TITLE_Y, currentDPI));

            // The label text is set before the width is read, so the position uses the width that
            // text gives this auto-sized button.
            labelDoneAssistantButton.Text = StringResourceInfo.myResource.GetString("AssistantPageDoneButtonLabel", StringResourceInfo.myCultureInfo);
            // Buttons are laid out right to left, each 5 pixels before its right-hand neighbour.
            // With 65-pixel Done and Next buttons and a 28-pixel rescan button: Done sits at 215 -
            // 15 - 65 = 135, Next at 135 - 5 - 65 = 65, and rescan at 65 - 5 - 28 = 32.
            int doneBtnX = WAA_MODAL_WIDTH - WAA_MODAL_RMARGIN - labelDoneAssistantButton.Width;
            labelDoneAssistantButton.Location = new Point(doneBtnX, labelDoneAssistantButton.Location.Y);

            labelNextAssistantButton.Text = StringResourceInfo.myResource.GetString("AssistantPageNextButtonLabel", StringResourceInfo.myCultureInfo);
            int nextBtnX = doneBtnX - WAA_MODAL_BUTTON_HSPACING - labelNextAssistantButton.Width;
            labelNextAssistantButton.Location = new Point(nextBtnX, labelNextAssistantButton.Location.Y);

            int rescanBtnX = nextBtnX - WAA_MODAL_BUTTON_HSPACING - rescanButton.Width;
            rescanButton.Location = new Point(rescanBtnX, rescanButton.Location.Y);

            assistantPageOneControlPairedDevice.Hide();
            assistantPageOneControlPairedDevice1.Hide();
            
        }

        /// <summary>
        /// Chooses the opening page from the main form's lists. It shows the upper-panel page when
        /// myDevicesControl has rows, else the lower-panel page when detectedDevicesControl has
        /// rows, else page P with a helper row fetched for device 0. The Done button also calls it.
        /// </summary>
        public void LoadFirstPage()
        {
            // The direct parent must be OBTEDORMainForm; otherwise this cast throws
            // InvalidCastException.
            OBTEDORMainForm form = (OBTEDORMainForm)this.Parent;
            // Reading Handle makes the title's window, as Windows does when asked for a line: Mono
            // wraps the text, and so counts its lines in TextChanged, only once the window is made.
            IntPtr titleHandle = AssistanceText.Handle;

            if (!form.myDevicesControl.IsDeviceListEmpty())
            {
                DeviceAssistantFirstPageShow(true);
                // Cleared so the next Next click goes through the radio checks instead of the
                // helper row.
                isPagePInvoked = false;
            }
            else if (!form.detectedDevicesControl.IsDeviceListEmpty())
            {
                DeviceAssistantFirstPageShow(false);
                isPagePInvoked = false;
            }
            else
            {
                ShowPage(16); // Page P
                SelectedItem.deviceId = 0;
                // Device 0 with the false flag fetches the row that Next clicks walk from page P.
                // HelperRowLength is taken from the array only after the ref call returns.
                CUHandler.GlobalCUObj.CUGetHelperRow(SelectedItem, false, ref HelperRow);
                HelperRowLength = HelperRow.Length;
                isPagePInvoked = true;
            }
        }

        /// <summary>
        /// Shows the first page: the title, the opening message, and one of the two device panels
        /// below them. True shows the upper panel and hides rescan; false shows the lower panel
        /// with the rescan button. Index is reset so the next helper row is read from its start.
        /// </summary>
        public void DeviceAssistantFirstPageShow(bool IsPairedDeviceListNotEmpty)
        {
            CurrentLoadedAssistantPage = 0;

            Index = 0;
      
            // Every optional control is hidden first, so nothing from an earlier page stays on
            // screen.
            richTextAssistantMessagewithLink.Hide();
            richTextBoxSmallAddButton.Hide();
            assistantPageOneControlPairedDevice1.Hide();
            assistantPageOneControlPairedDevice.Hide();

            AssistanceText.Clear();
            MyRichTextBox.BuildDisplay(ref AssistanceText, StringResourceInfo.myResource.GetString("AssistantMasterDevicesControlTitle", StringResourceInfo.myCultureInfo), "", null, "", ref LinkStart, ref LinkEnd, 0);

            PageDesc.Clear();
            // Text and child controls are both cleared, since Clear removes only the text.
            PageDesc.Controls.Clear();
            AssistanceText.Show();

            // Right-to-left cultures drop the 18-pixel indent. On this page the text starts 10
            // scaled pixels above the title's bottom, whereas the other pages place it 10 below.
            if (Culture.IsRightToLeftCulture())
            {
                this.PageDesc.Location = new Point(panelAssistantHeader.Left, AssistanceText.Bottom - MyDevice.getScaledPixel(10, currentDPI));
            }
            else
            {
                this.PageDesc.Location = new Point(panelAssistantHeader.Left + MyDevice.getScaledPixel(18, currentDPI), AssistanceText.Bottom - MyDevice.getScaledPixel(10, currentDPI));
            }

            // Two blank lines come before the message. Each append fires TextChanged, which
            // regrows PageDesc.
            PageDesc.AppendText(Environment.NewLine + Environment.NewLine);
            MyRichTextBox.BuildDisplay(ref PageDesc, StringResourceInfo.myResource.GetString("AssistantFirstPageMessage", StringResourceInfo.myCultureInfo), "", null, "", ref LinkStart, ref LinkEnd, 0);
            PageDesc.AppendText(Environment.NewLine);
            PageDesc.Show();

            // Must follow the appends, because PageDesc.Height is current only after TextChanged
            // has run for the last line. The header then ends 20 pixels below the text.
            panelAssistantHeader.Height = this.PageDesc.Location.Y + this.PageDesc.Height + 20;

            // The first call records the lower panel's designer height, and later calls restore
            // it. This undoes the one-third shrink page 7 may apply: 92 becomes 62 there, then
            // goes back to 92 here.
            if (defaultAssistantUnPairedDeviceControlHeight == 0)
            {
                defaultAssistantUnPairedDeviceControlHeight = assistantPageOneControlPairedDevice1.Height;
            }
            else
            {
                assistantPageOneControlPairedDevice1.Height = defaultAssistantUnPairedDeviceControlHeight;
            }

            // Both panels take the same spot, 34 scaled pixels below the text, since only one is
            // shown.
            assistantPageOneControlPairedDevice.Location = new Point(panelAssistantHeader.Left, this.PageDesc.Bottom + MyDevice.getScaledPixel(pairedDevicePanelYCordinate, currentDPI));

            // The flag comes from LoadFirstPage, which passes true when the main form's device
            // list has rows. It can also come from the Next handler, which passes false to move on
            // to the lower list.
            if (IsPairedDeviceListNotEmpty)
            {
                assistantPageOneControlPairedDevice.Show();
                assistantPageOneControlPairedDevice1.Hide();
                rescanButton.Hide();
            }
            else
            {
                assistantPageOneControlPairedDevice.Hide();
                assistantPageOneControlPairedDevice1.Location =
                    new Point(panelAssistantHeader.Left, this.PageDesc.Bottom + MyDevice.getScaledPixel(pairedDevicePanelYCordinate, currentDPI));
                assistantPageOneControlPairedDevice1.Show();
                rescanButton.Show();
            }

            // Next stays visible on the first page even with no selection. The Next handler treats
            // an empty selection as a step to the other list or to page P.
            labelNextAssistantButton.Show();
        }

        /// <summary>
        /// Always returns false and does not look at either panel.
        /// </summary>
        public bool IsDeviceListEmpty()
        {
            return false;
        }

        /// <summary>
        /// Routes a device row to a panel: true goes to the upper panel, false to the lower one.
        /// </summary>
        public void AddRow(MyDevice.Properties subItem, bool pairedDevice)
        {
            if (pairedDevice)
            {
                assistantPageOneControlPairedDevice.AddRow(subItem);
            }
            else
            {
                assistantPageOneControlPairedDevice1.AddRow(subItem);
            }
        }

        /// <summary>
        /// Prepares the lower panel for page 7. If only the lower panel has a selected row, it is
        /// emptied and refilled with that one row and its signal image; otherwise it is emptied and
        /// hidden. The row buffer holds 32 entries, and the count GetAllRows returns bounds each
        /// removal loop.
        /// </summary>
        public void AddSelectedDeviceToAssistantPanel()
        {
            MyDevice.Properties[] props = new MyDevice.Properties[32];
            uint numOfRows = 0;

            if ((assistantPageOneControlPairedDevice1.IsRadioButtonSelected() == true) &&
                (assistantPageOneControlPairedDevice.IsRadioButtonSelected() == false))
            {
                // This local hides the field of the same name, so the field SelectedItem keeps the
                // value the Next handler set.
                MyDevice.Properties SelectedItem = new MyDevice.Properties();
                assistantPageOneControlPairedDevice1.GetItemSelectedRadioButtonClicked(ref SelectedItem);
                // Fills the full row for the selected id while that row is still in the panel; the
                // loop below then removes it along with the others.
                assistantPageOneControlPairedDevice1.GetRow(ref SelectedItem, SelectedItem.deviceId);
                numOfRows = assistantPageOneControlPairedDevice1.GetAllRows(ref props, 32);
                for (int itr_Records = 0; itr_Records < numOfRows; itr_Records++)
                    assistantPageOneControlPairedDevice1.RemoveRow(props[itr_Records].deviceId);
                // Adding the saved row back leaves the panel showing only the chosen device.
                assistantPageOneControlPairedDevice1.AddRow(SelectedItem);

                assistantPageOneControlPairedDevice1.LoadAddAndEnableSignalImage(SelectedItem);
            }
            else
            {
                // Reached with no lower-panel selection, or when the upper panel also has one; the
                // panel is emptied and hidden.
                numOfRows = assistantPageOneControlPairedDevice1.GetAllRows(ref props, 32);
                for (int itr_Records = 0; itr_Records < numOfRows; itr_Records++)
                    assistantPageOneControlPairedDevice1.RemoveRow(props[itr_Records].deviceId);

                assistantPageOneControlPairedDevice1.Hide();
            }  
        }

        /// <summary>
        /// The device pair event/delegate.
        /// </summary>
        public event Action<UInt32> EventPairClick;

        /// <summary>
        /// Shows a skin form owned by the main form, then shows the rescan dialog modally with the
        /// skin as its owner. Afterwards the skin is hidden and the main form is set topmost.
        /// </summary>
        private void pictureBoxDetectPaneBottomRescan_Click(object sender, EventArgs e)
        {
            RescanAlertForm rescanAlertForm = new RescanAlertForm(this.Parent.Location, this.Parent.Size);

            OBTEDORMainForm mainFrm = (OBTEDORMainForm)this.Parent;
            MainFormSkin oOBTEDORMainFormSkin = new MainFormSkin(mainFrm);
            oOBTEDORMainFormSkin.Show(mainFrm);
            rescanAlertForm.ShowDialog(oOBTEDORMainFormSkin);
            oOBTEDORMainFormSkin.Hide();
            mainFrm.TopMost = true;
        }

        /// <summary>
        /// Raises EventPairClick with the device id. With no subscriber the event is null and this
        /// call throws NullReferenceException, so a handler must be attached first.
        /// </summary>
        public void PairClickEachItem(UInt32 DeviceId)
        {
            this.EventPairClick(DeviceId);
        }

        /// <summary>
        /// Header paint handler. On the first page (0) and on page 7 it draws a line from x 20 to x
        /// 200, 5 pixels past the header's top plus its height. For page 7 it also clears
        /// isPageGLoaded.
        /// </summary>
        private void panelAssistantPairedDevice_Paint(object sender, PaintEventArgs e)
        {
            if (CurrentLoadedAssistantPage == 0)
            {
                int x1 = 20;
                int x2 = 200;

                int yPos = panelAssistantHeader.Location.Y + panelAssistantHeader.Height + 5;
                e.Graphics.DrawLine(ObtedorPaintHelper.myAssistantPairedDeviceLinePen, new Point(x1, yPos), new Point(x2, yPos));
                
            }
            else if (CurrentLoadedAssistantPage == 7)
            {
                int x1 = 20;
                int x2 = 200;

                int yPos = panelAssistantHeader.Location.Y + panelAssistantHeader.Height + 5;
                e.Graphics.DrawLine(ObtedorPaintHelper.myAssistantPairedDeviceLinePen, new Point(x1, yPos), new Point(x2, yPos));
                isPageGLoaded = false;
            }
        }

        /// <summary>
        /// Advances the assistant. From the first page it reads the selected device's helper row,
        /// or, with no selection, moves from the upper list to the lower one and then to page P.
        /// From any other page it shows the next page number in the helper row.
        /// </summary>
        private void labelNextAssistantButton_Click(object sender, EventArgs e)
        {
            //Important: Double check method GetNextPageNumber as well as whole pages of helper rows to manage Next Button clicks.

            if (CurrentLoadedAssistantPage == 0)
            {
                // A selection in the upper panel fetches with true and one in the lower panel with
                // false. Either way the device is written into the field SelectedItem.
                if ((assistantPageOneControlPairedDevice.IsRadioButtonSelected()))
                {
                    assistantPageOneControlPairedDevice.GetItemSelectedRadioButtonClicked(ref SelectedItem);
                    CUHandler.GlobalCUObj.CUGetHelperRow(SelectedItem, true, ref HelperRow);
                    HelperRowLength = HelperRow.Length;
                }
                else if ((assistantPageOneControlPairedDevice1.IsRadioButtonSelected()))
                {
                    assistantPageOneControlPairedDevice1.GetItemSelectedRadioButtonClicked(ref SelectedItem);
                    CUHandler.GlobalCUObj.CUGetHelperRow(SelectedItem, false, ref HelperRow);
                    HelperRowLength = HelperRow.Length;
                }
                else
                {
                    CurrentLoadedAssistantPage = 0;
                }

                // After page P, which stores page 0, the row fetched for device 0 is walked
                // directly. The flag is then cleared so later first-page clicks check the
                // selections again.
                if (isPagePInvoked == true)
                {
                    CurrentLoadedAssistantPage = GetNextPageNumber(ref HelperRow, HelperRowLength);
                    isPagePInvoked = false;
                }
                else
                {
                    // With nothing selected, clicks walk the lists in order: if the upper panel is
                    // shown, the lower list comes next; if the lower panel is shown, page P
                    // follows. Both branches return without reaching ShowPage below.
                    if ((assistantPageOneControlPairedDevice.Visible == true) &&
                        (assistantPageOneControlPairedDevice.IsRadioButtonSelected() == false))
                    {//When detected device list is empty
                        DeviceAssistantFirstPageShow(false);
                        return;
                    }
                    else if ((assistantPageOneControlPairedDevice1.Visible == true) &&
                        (assistantPageOneControlPairedDevice1.IsRadioButtonSelected() == false))
                    {//When paired device list is empty
                        ShowPage(16);
                        isPagePInvoked = true;
                        SelectedItem.deviceId = 0;
                        CUHandler.GlobalCUObj.CUGetHelperRow(SelectedItem, false, ref HelperRow);
                        HelperRowLength = HelperRow.Length;
                        return;
                    }
                    else
                    {
                        // A device was selected, so the first page number comes from the row just
                        // read, starting at Index 0.
                        CurrentLoadedAssistantPage = GetNextPageNumber(ref HelperRow, HelperRowLength);
                    }
                }
                    
            }
            else
            {
                // Every later page takes the next byte. With HelperRow {2, 7} and Index 0,
                // successive clicks show page 2, then page 7, then read 0.
                CurrentLoadedAssistantPage = GetNextPageNumber(ref HelperRow, HelperRowLength);
            }

            // CurrentLoadedAssistantPage is set before ShowPage runs, so the paint handler sees
            // the new page number.
            ShowPage(CurrentLoadedAssistantPage);

        }

        /// <summary>
        /// Returns to the first page, then forces Index and the page number to 0; the page P branch
        /// of LoadFirstPage leaves Index as it was. Only after this reset is the main form told
        /// Done was clicked.
        /// </summary>
        private void labelDoneAssistantButton_Click(object sender, EventArgs e)
        {
            LoadFirstPage();

            Index = 0;
            CurrentLoadedAssistantPage = 0;
            OBTEDORMainForm mainFrm = (OBTEDORMainForm)this.Parent;
            mainFrm.AssistantDeviceControlDoneButtonClicked();
        }

        /// <summary>
        /// Returns HelperRow[Index] and advances Index, or returns 0 once Index reaches
        /// HelperRowLength. The parameters hide the fields of the same names, and callers pass
        /// those fields. For example, row {2, 3} gives 2, then 3, then 0 on every later call;
        /// ShowPage has no case for 0 and draws nothing.
        /// </summary>
        private int GetNextPageNumber(ref byte[] HelperRow, int HelperRowLength)
        {
            int retVal = 0;
           
            if(Index < HelperRowLength)
            {
                retVal = HelperRow[Index++];
            }
          
            return retVal;
        }    

        private void richTextAssistantMessagewithLink_MouseMove(object sender, MouseEventArgs e)
        {
            // Shows the hand cursor inside the rectangle from LinkStart to LinkEnd.X and one text
            // line below LinkStart.Y. BuildDisplay fills both points.
            if (e.X <= LinkEnd.X && e.X >= LinkStart.X && e.Y >= LinkStart.Y && e.Y <= (LinkStart.Y + textHeight))
            {
                this.Cursor = Cursors.Hand;
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Works like the other rescan handler, with these differences: the skin is drawn at 60%
        /// opacity, and after the dialog returns it is disposed and the skin closed. Focus then
        /// returns to this control before the main form is set topmost.
        /// </summary>
        private void AssistantMasterDeviceControlRescanButton_Click(object sender, EventArgs e)
        {
            RescanAlertForm rescan = new RescanAlertForm(this.Parent.Location, this.Parent.Size);
            OBTEDORMainForm mainFrm = (OBTEDORMainForm)this.Parent;
            MainFormSkin oOBTEDORMainFormSkin = new MainFormSkin(mainFrm);
            oOBTEDORMainFormSkin.Show(mainFrm);
            oOBTEDORMainFormSkin.Opacity = 0.6;
            rescan.ShowDialog(oOBTEDORMainFormSkin);
            rescan.Dispose();
            oOBTEDORMainFormSkin.Close();
            this.Focus();
            mainFrm.TopMost = true;
        }

        /// <summary>
        /// Clears PageDesc and writes the resource string named by name as a 12-pixel bold yellow
        /// heading. The selection colour and font are restored afterwards, so text appended later
        /// uses the box's normal style.
        /// </summary>
        void DrawTitleText(string name) 
        {
            PageDesc.Clear();
            PageDesc.Controls.Clear();
            #region Title Text

            Color originalColor = this.PageDesc.SelectionColor;
            Font originalFont = this.PageDesc.SelectionFont;
            PageDesc.SelectionColor = Color.FromArgb(255, 234, 1);
                
            #region WAA title color


            // GraphicsUnit.Pixel keeps the heading 12 pixels tall at any DPI.
            PageDesc.SelectionFont = new Font(originalFont.Name, 12f, FontStyle.Bold, GraphicsUnit.Pixel);

            PageDesc.AppendText(StringResourceInfo.myResource.GetString(name, StringResourceInfo.myCultureInfo));

            PageDesc.SelectionColor = originalColor;
            PageDesc.SelectionFont = originalFont;
            #endregion WAA title color

            #endregion Title Text
        }

        /// <summary>
        /// Common start of every page built by ShowPage. It hides all optional controls, rewrites
        /// the title, and places PageDesc 10 scaled pixels below the title, indented 18 unless the
        /// culture is right-to-left. Each page then calls DrawTitleText and appends its own text.
        /// </summary>
        void BuildAssistanceDisplayHelper()
        {
            richTextAssistantMessagewithLink.Hide();
            richTextBoxSmallAddButton.Hide();
            rescanButton.Hide();
            assistantPageOneControlPairedDevice1.Hide();
            assistantPageOneControlPairedDevice.Hide();

            AssistanceText.Clear();
            MyRichTextBox.BuildDisplay(ref AssistanceText, StringResourceInfo.myResource.GetString("AssistantMasterDevicesControlTitle", StringResourceInfo.myCultureInfo), "", null, "", ref LinkStart, ref LinkEnd, 0);

            AssistanceText.Show();
            if (Culture.IsRightToLeftCulture())
            {
                this.PageDesc.Location = new Point(panelAssistantHeader.Left, AssistanceText.Bottom + MyDevice.getScaledPixel(10, currentDPI));
            }
            else
            {
                this.PageDesc.Location = new Point(panelAssistantHeader.Left + MyDevice.getScaledPixel(18, currentDPI), AssistanceText.Bottom + MyDevice.getScaledPixel(10, currentDPI));
            }
        }


        /// <summary>
        /// Renders page no through its switch; numbers without a case, including 0, change nothing.
        /// Most cases follow the same order: common setup, heading, message, the problem-fixed and
        /// continue-troubleshooting texts, then the header height. Pages 1 and 5 hide the Next
        /// button, and every other page shows it.
        /// </summary>
        void ShowPage(int no)
        {
            switch (no)
            {
                case 16:  //AssistantPagePTitle
                    {
                        // Page P stores 0 so the Next handler treats it as a first page, then
                        // shows the P message followed by the continue text.
                        CurrentLoadedAssistantPage = 0;
                        BuildAssistanceDisplayHelper();
                        DrawTitleText("AssistantPagePTitle");

                        PageDesc.AppendText(Environment.NewLine + Environment.NewLine);
                        MyRichTextBox.BuildDisplay(ref PageDesc, StringResourceInfo.myResource.GetString("AssistantPagePMessage", StringResourceInfo.myCultureInfo), "", null, "", ref pt[0], ref pt[1], 0);

                        PageDesc.AppendText(System.Environment.NewLine + System.Environment.NewLine);

                        MyRichTextBox.BuildDisplay(ref PageDesc, StringResourceInfo.myResource.GetString("AssistantPageContinueTroubleShootingMsg", StringResourceInfo.myCultureInfo), "", null, "", ref pt[0], ref pt[1], 0);

                        // Header height is set before the final blank lines are appended, so those
                        // lines fall below the measured area.
                        panelAssistantHeader.Height = this.PageDesc.Location.Y + this.PageDesc.Height + 20;

                        PageDesc.AppendText(System.Environment.NewLine + System.Environment.NewLine);

                        labelNextAssistantButton.Show();

                        Debug.i("-=Page P: " + StringResourceInfo.myResource.GetString("AssistantPagePMessage", StringResourceInfo.myCultureInfo)); 
                    }
                    break;
                case 1:// AssistantPageATitle
                    {
                        BuildAssistanceDisplayHelper();
                        DrawTitleText("AssistantPageATitle");

                        PageDesc.AppendText(Environment.NewLine + Environment.NewLine);
                        PageDesc.AppendText(StringResourceInfo.myResource.GetString("AssistantPageAMessagePartOne", StringResourceInfo.myCultureInfo));
                        PageDesc.AppendText(Environment.NewLine);
                        PageDesc.AppendText(StringResourceInfo.myResource.GetString("AssistantPageAMessagePartTwo", StringResourceInfo.myCultureInfo));

                        panelAssistantHeader.Height = this.PageDesc.Location.Y + this.PageDesc.Height + 20;

                        // Page 1 hides Next, so only Done leads on from it.
                        labelNextAssistantButton.Hide();
                    }
                    break;

                case 2:             //AssistantPageBTitle
                    {
                        BuildAssistanceDisplayHelper();
                        DrawTitleText("AssistantPageBTitle");

                        PageDesc.AppendText(Environment.NewLine + Environment.NewLine);
                        PageDesc.AppendText(StringResourceInfo.myResource.GetString("AssistantPageBMessage", StringResourceInfo.myCultureInfo));

                        PageDesc.AppendText(System.Environment.NewLine + System.Environment.NewLine);
                        MyRichTextBox.BuildDisplay(ref PageDesc, StringResourceInfo.myResource.GetString("AssistantPageProblemFixedMessage", StringResourceInfo.myCultureInfo), "", null, "", ref pt[0], ref pt[1], 0);
                        
                        PageDesc.AppendText(System.Environment.NewLine + System.Environment.NewLine);
                        MyRichTextBox.BuildDisplay(ref PageDesc, StringResourceInfo.myResource.GetString("AssistantPageContinueTroubleShootingMsg", StringResourceInfo.myCultureInfo), "", null, "", ref pt[0], ref pt[1], 0);
                        
                        panelAssistantHeader.Height = this.PageDesc.Location.Y + this.PageDesc.Height + 20;

                        labelNextAssistantButton.Show();
                    }
                    break;

                case 3:             //AssistantPageCTitle
                    {
                        BuildAssistanceDisplayHelper();
                        DrawTitleText("AssistantPageCTitlePartOne");

                        PageDesc.AppendText(Environment.NewLine + Environment.NewLine);
                        PageDesc.AppendText(StringResourceInfo.myResource.GetString("AssistantPageCMessage", StringResourceInfo.myCultureInfo));
             
                        PageDesc.AppendText(System.Environment.NewLine + System.Environment.NewLine);
                        MyRichTextBox.BuildDisplay(ref PageDesc, StringResourceInfo.myResource.GetString("AssistantPageProblemFixedMessage", StringResourceInfo.myCultureInfo), "", null, "", ref pt[0], ref pt[1], 0);

                        PageDesc.AppendText(System.Environment.NewLine + System.Environment.NewLine);
                        MyRichTextBox.BuildDisplay(ref PageDesc, StringResourceInfo.myResource.GetString("AssistantPageContinueTroubleShootingMsg", StringResourceInfo.myCultureInfo), "", null, "", ref pt[0], ref pt[1], 0);
                        panelAssistantHeader.Height = this.PageDesc.Location.Y + this.PageDesc.Height + 20;

                        labelNextAssistantButton.Show();
                    }
                    break;

                case 4:            //AssistantPageDTitle
                    {
                        BuildAssistanceDisplayHelper();
                        DrawTitleText("AssistantPageDTitle");
                        
                        PageDesc.AppendText(Environment.NewLine + Environment.NewLine);
                        PageDesc.AppendText(StringResourceInfo.myResource.GetString("AssistantPageDMessagePartOne", StringResourceInfo.myCultureInfo));
                   
                        PageDesc.AppendText(Environment.NewLine + Environment.NewLine);
                        MyRichTextBox.BuildDisplay(ref PageDesc, StringResourceInfo.myResource.GetString("AssistantPageProblemFixedMessage", StringResourceInfo.myCultureInfo), "", null, "", ref pt[0], ref pt[1], 0);
                      
                        PageDesc.AppendText(System.Environment.NewLine + System.Environment.NewLine);
                        MyRichTextBox.BuildDisplay(ref PageDesc, StringResourceInfo.myResource.GetString("AssistantPageContinueTroubleShootingMsg", StringResourceInfo.myCultureInfo), "", null, "", ref pt[0], ref pt[1], 0);

                        panelAssistantHeader.Height = this.PageDesc.Location.Y + this.PageDesc.Height + 20;

                        labelNextAssistantButton.Show();
                    }
                    break;
                case 5:            //AssistantPageETitle
                    {
                        // Page 5 stores its own number, so CurrentLoadedAssistantPage is correct
                        // even when the page is reached through ShowPageNumber, which does not set
                        // it.
                        CurrentLoadedAssistantPage = 5;
                        
                        labelNextAssistantButton.Hide();
                        BuildAssistanceDisplayHelper();
                        DrawTitleText("AssistantPageETitle");

                        PageDesc.AppendText(Environment.NewLine + Environment.NewLine);
                        PageDesc.AppendText(StringResourceInfo.myResource.GetString("AssistantPageEMessagePartOne", StringResourceInfo.myCultureInfo));
                        PageDesc.AppendText(Environment.NewLine);
                        PageDesc.AppendText(StringResourceInfo.myResource.GetString("AssistantPageEMessagePartTwo", StringResourceInfo.myCultureInfo));
                        PageDesc.AppendText(Environment.NewLine + Environment.NewLine + Environment.NewLine);
                        panelAssistantHeader.Height = this.PageDesc.Location.Y + this.PageDesc.Height + 20;
                    }
                    break;
                case 6:            //AssistantPageFTitle
                    {
                        BuildAssistanceDisplayHelper();
                        DrawTitleText("AssistantPageFTitle");

                        PageDesc.AppendText(Environment.NewLine + Environment.NewLine);
                        PageDesc.AppendText(StringResourceInfo.myResource.GetString("AssistantPageFMessage", StringResourceInfo.myCultureInfo));

                        PageDesc.AppendText(System.Environment.NewLine + System.Environment.NewLine);
                        MyRichTextBox.BuildDisplay(ref PageDesc, StringResourceInfo.myResource.GetString("AssistantPageProblemFixedMessage", StringResourceInfo.myCultureInfo), "", null, "", ref pt[0], ref pt[1], 0);

                        PageDesc.AppendText(System.Environment.NewLine + System.Environment.NewLine);
                        MyRichTextBox.BuildDisplay(ref PageDesc, StringResourceInfo.myResource.GetString("AssistantPageContinueTroubleShootingMsg", StringResourceInfo.myCultureInfo), "", null, "", ref pt[0], ref pt[1], 0);
                      
                        panelAssistantHeader.Height = this.PageDesc.Location.Y + this.PageDesc.Height + 20;

                        labelNextAssistantButton.Show();
                    }
                    break;
                case 7:            //AssistantPageGTitle
                    {
                        // Page 7 puts the lower device panel, holding the chosen device, under its
                        // text. It spaces its lines by culture: Russian omits the extra blank
                        // lines.
                        BuildAssistanceDisplayHelper();
                        DrawTitleText("AssistantPageGTitle");

                        PageDesc.AppendText(Environment.NewLine);
                        
                        if (!StringResourceInfo.twoLetterISOName.ToLower().Equals("ru"))
                        {
                            PageDesc.AppendText(Environment.NewLine);
                        }
                        
                        MyRichTextBox.BuildDisplay(ref PageDesc, StringResourceInfo.myResource.GetString("AssistantPageGMessage", StringResourceInfo.myCultureInfo), "     ", OBTEDOR.Properties.Resources.Tect_add, "", ref pt[0], ref pt[1], 0);
                        PageDesc.AppendText(Environment.NewLine);

                        if (!StringResourceInfo.twoLetterISOName.ToLower().Equals("ru"))
                        {
                            PageDesc.AppendText(Environment.NewLine);
                        }

                        // PageDesc is repositioned after the first part of the text is in. Chinese
                        // uses the unscaled modal offsets plus 5 more; right-to-left uses the
                        // header's left edge, 10 scaled pixels below the title; all others use the
                        // unscaled offsets. With a 23-pixel title, y = 10 + 23 + 5 = 38, or 43 for
                        // Chinese.
                        if (StringResourceInfo.twoLetterISOName.ToLower().Equals("zh"))
                        {
                            PageDesc.Location = new Point(WAA_MODAL_LMARGIN, WAA_MODAL_TITLE_Y + AssistanceText.Height + WAA_MODAL_TEXTBOX_VSPACING + WAA_MODAL_BUTTON_HSPACING);
                        }
                        else if (Culture.IsRightToLeftCulture())
                        {
                            this.PageDesc.Location = new Point(panelAssistantHeader.Left, AssistanceText.Bottom + MyDevice.getScaledPixel(10, currentDPI));
                        }
                        else
                        {
                            PageDesc.Location = new Point(WAA_MODAL_LMARGIN, WAA_MODAL_TITLE_Y + AssistanceText.Height + WAA_MODAL_TEXTBOX_VSPACING);
                        }
                       
                        MyRichTextBox.BuildDisplay(ref PageDesc, StringResourceInfo.myResource.GetString("AssistantPageProblemFixedMessage", StringResourceInfo.myCultureInfo), "", null, "", ref pt[0], ref pt[1], 0);

                        PageDesc.AppendText(Environment.NewLine);

                        if (!StringResourceInfo.twoLetterISOName.ToLower().Equals("ru"))
                        {
                            PageDesc.AppendText(Environment.NewLine);
                        }

                        MyRichTextBox.BuildDisplay(ref PageDesc, StringResourceInfo.myResource.GetString("AssistantPageContinueTroubleShootingMsg", StringResourceInfo.myCultureInfo), "", null, "", ref pt[0], ref pt[1], 0);
                        isPageGLoaded = true;

                        // Unlike on the first page, the 34-pixel gap here is not scaled.
                        assistantPageOneControlPairedDevice1.Location = new Point(panelAssistantHeader.Left, this.PageDesc.Bottom + 34);
                        Point bv = assistantPageOneControlPairedDevice1.Location;
                        // If the panel would reach the Next button's top, a third of its height is
                        // removed using integer division, so 92 becomes 62. The first page
                        // restores the recorded height.
                        if (bv.Y + assistantPageOneControlPairedDevice1.Height >= labelNextAssistantButton.Top)
                        {
                            //Radio data exceeds height, so the paired device panel is shrunk to keep clear of the Next button.
                            assistantPageOneControlPairedDevice1.Height = assistantPageOneControlPairedDevice1.Height - (assistantPageOneControlPairedDevice1.Height / 3);
                        }
                        assistantPageOneControlPairedDevice1.Show();
                        // Runs after Show, and may hide the panel again when no lower-panel row is
                        // selected.
                        AddSelectedDeviceToAssistantPanel();

                        labelNextAssistantButton.Show();
                    }
                    break;
                case 8:            // AssistantPageHTitle                         
                    {
                        BuildAssistanceDisplayHelper();
                        DrawTitleText("AssistantPageHTitle");
                     
                        PageDesc.AppendText(Environment.NewLine + Environment.NewLine);
                        PageDesc.AppendText(StringResourceInfo.myResource.GetString("AssistantPageHMessage", StringResourceInfo.myCultureInfo));

                        PageDesc.AppendText(System.Environment.NewLine + System.Environment.NewLine);
                        MyRichTextBox.BuildDisplay(ref PageDesc, StringResourceInfo.myResource.GetString("AssistantPageProblemFixedMessage", StringResourceInfo.myCultureInfo), "", null, "", ref pt[0], ref pt[1], 0);

                        PageDesc.AppendText(System.Environment.NewLine + System.Environment.NewLine);
                        MyRichTextBox.BuildDisplay(ref PageDesc, StringResourceInfo.myResource.GetString("AssistantPageContinueTroubleShootingMsg", StringResourceInfo.myCultureInfo), "", null, "", ref pt[0], ref pt[1], 0);

                        PageDesc.AppendText(System.Environment.NewLine + System.Environment.NewLine);
                        panelAssistantHeader.Height = this.PageDesc.Location.Y + this.PageDesc.Height + 20;

                        labelNextAssistantButton.Show();
                    }
                    break;
                case 9:  //AssistantPageITitle
                    {
                        BuildAssistanceDisplayHelper();
                        DrawTitleText("AssistantPageITitle");

                        PageDesc.AppendText(Environment.NewLine + Environment.NewLine);
                        PageDesc.AppendText(StringResourceInfo.myResource.GetString("AssistantPageIMessage", StringResourceInfo.myCultureInfo));

                        PageDesc.AppendText(System.Environment.NewLine + System.Environment.NewLine);
                        MyRichTextBox.BuildDisplay(ref PageDesc, StringResourceInfo.myResource.GetString("AssistantPageProblemFixedMessage", StringResourceInfo.myCultureInfo), "", null, "", ref pt[0], ref pt[1], 0);

                        PageDesc.AppendText(System.Environment.NewLine + System.Environment.NewLine);
                        MyRichTextBox.BuildDisplay(ref PageDesc, StringResourceInfo.myResource.GetString("AssistantPageContinueTroubleShootingMsg", StringResourceInfo.myCultureInfo), "", null, "", ref pt[0], ref pt[1], 0);
                        
                        panelAssistantHeader.Height = this.PageDesc.Location.Y + this.PageDesc.Height + 20;

                        labelNextAssistantButton.Show();
                    }
                    break;

                case 10:  //AssistantPageJTitle
                    {
                        BuildAssistanceDisplayHelper();
                        DrawTitleText("AssistantPageJTitle");

                        PageDesc.AppendText(Environment.NewLine + Environment.NewLine);
                        PageDesc.AppendText(StringResourceInfo.myResource.GetString("AssistantPageIMessage", StringResourceInfo.myCultureInfo));

                        PageDesc.AppendText(System.Environment.NewLine + System.Environment.NewLine);
                        MyRichTextBox.BuildDisplay(ref PageDesc, StringResourceInfo.myResource.GetString("AssistantPageProblemFixedMessage", StringResourceInfo.myCultureInfo), "", null, "", ref pt[0], ref pt[1], 0);

                        PageDesc.AppendText(System.Environment.NewLine + System.Environment.NewLine);
                        MyRichTextBox.BuildDisplay(ref PageDesc, StringResourceInfo.myResource.GetString("AssistantPageContinueTroubleShootingMsg", StringResourceInfo.myCultureInfo), "", null, "", ref pt[0], ref pt[1], 0);
                      
                        panelAssistantHeader.Height = this.PageDesc.Location.Y + this.PageDesc.Height + 20;

                        labelNextAssistantButton.Show();
                    }
                    break;
                case 11:  //AssistantPageKTitle
                    {
                        BuildAssistanceDisplayHelper();
                        DrawTitleText("AssistantPageKTitle");

                        PageDesc.AppendText(Environment.NewLine + Environment.NewLine);
                        PageDesc.AppendText(StringResourceInfo.myResource.GetString("AssistantPageKMessage", StringResourceInfo.myCultureInfo));

                        PageDesc.AppendText(System.Environment.NewLine + System.Environment.NewLine);
                        MyRichTextBox.BuildDisplay(ref PageDesc, StringResourceInfo.myResource.GetString("AssistantPageProblemFixedMessage", StringResourceInfo.myCultureInfo), "", null, "", ref pt[0], ref pt[1], 0);

                        PageDesc.AppendText(System.Environment.NewLine + System.Environment.NewLine);
                        MyRichTextBox.BuildDisplay(ref PageDesc, StringResourceInfo.myResource.GetString("AssistantPageContinueTroubleShootingMsg", StringResourceInfo.myCultureInfo), "", null, "", ref pt[0], ref pt[1], 0);
			            
                        panelAssistantHeader.Height = this.PageDesc.Location.Y + this.PageDesc.Height + 20;

                        labelNextAssistantButton.Show();
                    }
                    break;
                case 12:  //AssistantPageLTitle
                    {
                        BuildAssistanceDisplayHelper();
                        DrawTitleText("AssistantPageLTitle");

                        PageDesc.AppendText(Environment.NewLine + Environment.NewLine);
                        PageDesc.AppendText(StringResourceInfo.myResource.GetString("AssistantPageLMessage", StringResourceInfo.myCultureInfo));

                        PageDesc.AppendText(System.Environment.NewLine + System.Environment.NewLine);
                        MyRichTextBox.BuildDisplay(ref PageDesc, StringResourceInfo.myResource.GetString("AssistantPageProblemFixedMessage", StringResourceInfo.myCultureInfo), "", null, "", ref pt[0], ref pt[1], 0);

                        PageDesc.AppendText(System.Environment.NewLine + System.Environment.NewLine);
                        MyRichTextBox.BuildDisplay(ref PageDesc, StringResourceInfo.myResource.GetString("AssistantPageContinueTroubleShootingMsg", StringResourceInfo.myCultureInfo), "", null, "", ref pt[0], ref pt[1], 0);

                        panelAssistantHeader.Height = this.PageDesc.Location.Y + this.PageDesc.Height + 20;

                        labelNextAssistantButton.Show();
                    }
                    break;
                case 13:  //AssistantPageMTitle
                    {
                        BuildAssistanceDisplayHelper();
                        DrawTitleText("AssistantPageMTitle");

                        PageDesc.AppendText(Environment.NewLine + Environment.NewLine);
                        PageDesc.AppendText(StringResourceInfo.myResource.GetString("AssistantPageMMessage", StringResourceInfo.myCultureInfo));

                        PageDesc.AppendText(System.Environment.NewLine + System.Environment.NewLine);
                        MyRichTextBox.BuildDisplay(ref PageDesc, StringResourceInfo.myResource.GetString("AssistantPageProblemFixedMessage", StringResourceInfo.myCultureInfo), "", null, "", ref pt[0], ref pt[1], 0);

                        PageDesc.AppendText(System.Environment.NewLine + System.Environment.NewLine);
                        MyRichTextBox.BuildDisplay(ref PageDesc, StringResourceInfo.myResource.GetString("AssistantPageContinueTroubleShootingMsg", StringResourceInfo.myCultureInfo), "", null, "", ref pt[0], ref pt[1], 0);

                        panelAssistantHeader.Height = this.PageDesc.Location.Y + this.PageDesc.Height + 20;

                        labelNextAssistantButton.Show();
                    }
                    break;
                case 14:  //AssistantPageNTitle
                    {
                        BuildAssistanceDisplayHelper();
                        DrawTitleText("AssistantPageITitle");

                        PageDesc.AppendText(Environment.NewLine + Environment.NewLine);
                        PageDesc.AppendText(StringResourceInfo.myResource.GetString("AssistantPageNMessage", StringResourceInfo.myCultureInfo));

                        PageDesc.AppendText(System.Environment.NewLine + System.Environment.NewLine);
                        MyRichTextBox.BuildDisplay(ref PageDesc, StringResourceInfo.myResource.GetString("AssistantPageProblemFixedMessage", StringResourceInfo.myCultureInfo), "", null, "", ref pt[0], ref pt[1], 0);

                        PageDesc.AppendText(System.Environment.NewLine + System.Environment.NewLine);
                        MyRichTextBox.BuildDisplay(ref PageDesc, StringResourceInfo.myResource.GetString("AssistantPageContinueTroubleShootingMsg", StringResourceInfo.myCultureInfo), "", null, "", ref pt[0], ref pt[1], 0);
                        
                        panelAssistantHeader.Height = this.PageDesc.Location.Y + this.PageDesc.Height + 20;

                        labelNextAssistantButton.Show();
                    }
                    break;
                case 15:  //AssistantPageOTitle
                    {
                        BuildAssistanceDisplayHelper();
                        DrawTitleText("AssistantPageJTitle");

                        PageDesc.AppendText(Environment.NewLine + Environment.NewLine);
                        PageDesc.AppendText(StringResourceInfo.myResource.GetString("AssistantPageNMessage", StringResourceInfo.myCultureInfo));

                        PageDesc.AppendText(System.Environment.NewLine + System.Environment.NewLine);
                        MyRichTextBox.BuildDisplay(ref PageDesc, StringResourceInfo.myResource.GetString("AssistantPageProblemFixedMessage", StringResourceInfo.myCultureInfo), "", null, "", ref pt[0], ref pt[1], 0);
                     
                        PageDesc.AppendText(System.Environment.NewLine + System.Environment.NewLine);
                        MyRichTextBox.BuildDisplay(ref PageDesc, StringResourceInfo.myResource.GetString("AssistantPageContinueTroubleShootingMsg", StringResourceInfo.myCultureInfo), "", null, "", ref pt[0], ref pt[1], 0);

                        panelAssistantHeader.Height = this.PageDesc.Location.Y + this.PageDesc.Height + 20;

                        labelNextAssistantButton.Show();
                    }
                    break;
                case 17: //AssistantPageQTitle
                    {
                        BuildAssistanceDisplayHelper();
                        DrawTitleText("AssistantPageQTitle");

                        PageDesc.AppendText(Environment.NewLine + Environment.NewLine);

                        PageDesc.AppendText(StringResourceInfo.myResource.GetString("AssistantPageQMessage", StringResourceInfo.myCultureInfo));

                        PageDesc.AppendText(System.Environment.NewLine + System.Environment.NewLine);
                        MyRichTextBox.BuildDisplay(ref PageDesc, StringResourceInfo.myResource.GetString("AssistantPageProblemFixedMessage", StringResourceInfo.myCultureInfo), "", null, "", ref pt[0], ref pt[1], 0);

                        PageDesc.AppendText(System.Environment.NewLine + System.Environment.NewLine);
                        MyRichTextBox.BuildDisplay(ref PageDesc, StringResourceInfo.myResource.GetString("AssistantPageContinueTroubleShootingMsg", StringResourceInfo.myCultureInfo), "", null, "", ref pt[0], ref pt[1], 0);

                        panelAssistantHeader.Height = this.PageDesc.Location.Y + this.PageDesc.Height + 20;
         
                        labelNextAssistantButton.Show();
                    }
                    break;
            }
        }

        /// <summary>
        /// Resizes PageDesc to fit its text after every change. The caret's line index plus one is
        /// taken as the line count, which holds because each append leaves the caret at the end.
        /// The new height is that count times the height of a measured space, plus the border and
        /// 14 pixels; for example, 15-pixel lines, 4 lines and no border give 74.
        /// </summary>
        private void PageDesc_TextChanged(object sender, EventArgs e)
        {
            line = PageDesc.GetLineFromCharIndex(PageDesc.SelectionStart) + 1;
            Font richTextFont = PageDesc.Font;
            int borderHeight = PageDesc.Bounds.Height - PageDesc.ClientSize.Height;
            PageDesc.Height = (TextRenderer.MeasureText(" ", richTextFont).Height * line) + borderHeight + 14;

            // Focus moves to the shield, which has TabStop off, so the text box does not keep the
            // caret.
            HideCaret(PageDesc.Handle);
            pictureBoxShield.Focus();

        }

        /// <summary>
        /// Sizes the title the same way with 2 pixels of padding: 2 lines of 19 pixels and no
        /// border give 40.
        /// </summary>
        private void AssistanceText_TextChanged(object sender, EventArgs e)
        {
            line = AssistanceText.GetLineFromCharIndex(AssistanceText.SelectionStart) + 1;
            Font richTextFont = AssistanceText.Font;
            int borderHeight = AssistanceText.Bounds.Height - AssistanceText.ClientSize.Height;
            AssistanceText.Height = (TextRenderer.MeasureText(" ", richTextFont).Height * line) + borderHeight + 2;

            pictureBoxShield.Focus();
        }

        /// <summary>
        /// A click resets this control's cursor, which the link hover may have set to a hand, and
        /// hides the caret.
        /// </summary>
        private void PageDesc_MouseDown(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Default;
            HideCaret(PageDesc.Handle);
        }

        /// <summary>
        /// Hides the caret again whenever the selection moves.
        /// </summary>
        private void PageDesc_SelectionChanged(object sender, EventArgs e)
        {
            HideCaret(PageDesc.Handle);
            PageDesc.SelectionLength = 0; //disable selection
        }

        private void PageDesc_MouseMove(object sender, MouseEventArgs e)
        {
            HideCaret(PageDesc.Handle);
        }

        private void AssistanceText_MouseDown(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Default;
            HideCaret(AssistanceText.Handle);
        }

        private void AssistanceText_MouseMove(object sender, MouseEventArgs e)
        {
            HideCaret(AssistanceText.Handle);
        }

        private void AssistanceText_SelectionChanged(object sender, EventArgs e)
        {
            HideCaret(AssistanceText.Handle);
            AssistanceText.SelectionLength = 0;
        }

        /// <summary>
        /// Public entry for showing a page by number. It changes neither CurrentLoadedAssistantPage
        /// nor Index, except where a case sets the page itself, as 16 and 5 do.
        /// </summary>
        public void ShowPageNumber(int pgnumber)
        {
            ShowPage(pgnumber);
        }

        public void raiseCloseButtonClick()
        {
            // Returns this control to its start state, as the Done button does.
            EventArgs e = new EventArgs();
            this.labelDoneAssistantButton_Click(this, e);

        }

        /// <summary>
        /// Disposes the designer component container when disposing; the base class then releases
        /// the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();

            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The header panel holds the title, the shield, the page text and two
        /// further text boxes, while both device panels and the three buttons sit directly on this
        /// control. It also wires every event handler above, including the header's Paint handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssistantMasterDevicesControl));
            this.panelAssistantHeader = new System.Windows.Forms.Panel();
            this.AssistanceText = new MyRichTextBox();
            this.pictureBoxShield = new System.Windows.Forms.PictureBox();
            this.PageDesc = new MyRichTextBox();
            this.richTextBoxSmallAddButton = new MyRichTextBox();
            this.richTextAssistantMessagewithLink = new MyRichTextBox();
            this.rescanButton = new RoundedButton();
            this.assistantPageOneControlPairedDevice1 = new AssistantDevicesControlPairedDevice();
            this.assistantPageOneControlPairedDevice = new AssistantDevicesControlPairedDevice();
            this.labelDoneAssistantButton = new RoundedButton();
            this.labelNextAssistantButton = new RoundedButton();
            this.panelAssistantHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxShield)).BeginInit();
            this.SuspendLayout();
            // 
            // panelAssistantHeader
            // 
            this.panelAssistantHeader.AutoSize = true;
            this.panelAssistantHeader.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelAssistantHeader.Controls.Add(this.AssistanceText);
            this.panelAssistantHeader.Controls.Add(this.pictureBoxShield);
            this.panelAssistantHeader.Controls.Add(this.PageDesc);
            this.panelAssistantHeader.Controls.Add(this.richTextBoxSmallAddButton);
            this.panelAssistantHeader.Controls.Add(this.richTextAssistantMessagewithLink);
            this.panelAssistantHeader.Location = new System.Drawing.Point(0, 0);
            this.panelAssistantHeader.Name = "panelAssistantHeader";
            this.panelAssistantHeader.Size = new System.Drawing.Size(205, 108);
            this.panelAssistantHeader.TabIndex = 8;
            this.panelAssistantHeader.Paint += new System.Windows.Forms.PaintEventHandler(this.panelAssistantPairedDevice_Paint);
            // 
            // AssistanceText
            // 
            this.AssistanceText.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.AssistanceText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.AssistanceText.Cursor = System.Windows.Forms.Cursors.Default;
            this.AssistanceText.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.AssistanceText.ForeColor = System.Drawing.Color.White;
            this.AssistanceText.Location = new System.Drawing.Point(57, 8);
            this.AssistanceText.MaximumSize = new System.Drawing.Size(153, 200);
            this.AssistanceText.Name = "AssistanceText";
            this.AssistanceText.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.AssistanceText.Size = new System.Drawing.Size(144, 23);
            this.AssistanceText.TabIndex = 23;
            this.AssistanceText.Text = "";
            this.AssistanceText.SelectionChanged += new System.EventHandler(this.AssistanceText_SelectionChanged);
            this.AssistanceText.TextChanged += new System.EventHandler(this.AssistanceText_TextChanged);
            this.AssistanceText.GotFocus += new System.EventHandler(this.AssistanceText_GotFocus);
            this.AssistanceText.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AssistanceText_MouseDown);
            this.AssistanceText.MouseMove += new System.Windows.Forms.MouseEventHandler(this.AssistanceText_MouseMove);
            // 
            // pictureBoxShield
            // 
            this.pictureBoxShield.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxShield.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxShield.Image = OBTEDOR.Properties.Resources.WAA_1;
            this.pictureBoxShield.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxShield.InitialImage")));
            this.pictureBoxShield.Location = new System.Drawing.Point(17, 10);
            this.pictureBoxShield.Name = "pictureBoxShield";
            this.pictureBoxShield.Size = new System.Drawing.Size(23, 31);
            this.pictureBoxShield.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxShield.TabIndex = 8;
            this.pictureBoxShield.TabStop = false;
            // 
            // PageDesc
            // 
            this.PageDesc.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.PageDesc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PageDesc.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.PageDesc.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PageDesc.ForeColor = System.Drawing.Color.Gainsboro;
            this.PageDesc.Location = new System.Drawing.Point(17, 49);
            this.PageDesc.Name = "PageDesc";
            this.PageDesc.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.PageDesc.Size = new System.Drawing.Size(180, 20);
            this.PageDesc.TabIndex = 26;
            this.PageDesc.Text = "";
            this.PageDesc.SelectionChanged += new System.EventHandler(this.PageDesc_SelectionChanged);
            this.PageDesc.TextChanged += new System.EventHandler(this.PageDesc_TextChanged);
            this.PageDesc.GotFocus += new System.EventHandler(this.PageDesc_GotFocus);
            this.PageDesc.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PageDesc_MouseDown);
            this.PageDesc.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PageDesc_MouseMove);
            // 
            // richTextBoxSmallAddButton
            // 
            this.richTextBoxSmallAddButton.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.richTextBoxSmallAddButton.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxSmallAddButton.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.richTextBoxSmallAddButton.ForeColor = System.Drawing.Color.Gainsboro;
            this.richTextBoxSmallAddButton.Location = new System.Drawing.Point(19, 48);
            this.richTextBoxSmallAddButton.Name = "richTextBoxSmallAddButton";
            this.richTextBoxSmallAddButton.Size = new System.Drawing.Size(177, 57);
            this.richTextBoxSmallAddButton.TabIndex = 25;
            this.richTextBoxSmallAddButton.Text = "";
            // 
            // richTextAssistantMessagewithLink
            // 
            this.richTextAssistantMessagewithLink.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.richTextAssistantMessagewithLink.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextAssistantMessagewithLink.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.richTextAssistantMessagewithLink.ForeColor = System.Drawing.Color.Gainsboro;
            this.richTextAssistantMessagewithLink.Location = new System.Drawing.Point(20, 58);
            this.richTextAssistantMessagewithLink.MaximumSize = new System.Drawing.Size(182, 500);
            this.richTextAssistantMessagewithLink.Name = "richTextAssistantMessagewithLink";
            this.richTextAssistantMessagewithLink.Size = new System.Drawing.Size(182, 20);
            this.richTextAssistantMessagewithLink.TabIndex = 24;
            this.richTextAssistantMessagewithLink.Text = "";
            this.richTextAssistantMessagewithLink.MouseMove += new System.Windows.Forms.MouseEventHandler(this.richTextAssistantMessagewithLink_MouseMove);
            // 
            // rescanButton
            // 
            this.rescanButton.BackColor = System.Drawing.Color.Transparent;
            this.rescanButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rescanButton.BackgroundImage")));
            this.rescanButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.rescanButton.FlatAppearance.BorderSize = 0;
            this.rescanButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.rescanButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.rescanButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rescanButton.ForeColor = System.Drawing.Color.White;
            this.rescanButton.Image = ((System.Drawing.Image)(resources.GetObject("rescanButton.Image")));
            this.rescanButton.Location = new System.Drawing.Point(42, 386);
            this.rescanButton.MinimumSize = new System.Drawing.Size(0, 28);
            this.rescanButton.Name = "rescanButton";
            this.rescanButton.Size = new System.Drawing.Size(28, 28);
            this.rescanButton.TabIndex = 18;
            this.rescanButton.Text = " ";
            this.rescanButton.UseVisualStyleBackColor = false;
            this.rescanButton.Click += new System.EventHandler(this.AssistantMasterDeviceControlRescanButton_Click);
            // 
            // assistantPageOneControlPairedDevice1
            // 
            this.assistantPageOneControlPairedDevice1.BackColor = System.Drawing.Color.Transparent;
            this.assistantPageOneControlPairedDevice1.Location = new System.Drawing.Point(0, 275);
            this.assistantPageOneControlPairedDevice1.MaximumSize = new System.Drawing.Size(200, 500);
            this.assistantPageOneControlPairedDevice1.MinimumSize = new System.Drawing.Size(200, 0);
            this.assistantPageOneControlPairedDevice1.Name = "assistantPageOneControlPairedDevice1";
            this.assistantPageOneControlPairedDevice1.Size = new System.Drawing.Size(200, 92);
            this.assistantPageOneControlPairedDevice1.TabIndex = 17;
            // 
            // assistantPageOneControlPairedDevice
            // 
            this.assistantPageOneControlPairedDevice.BackColor = System.Drawing.Color.Transparent;
            this.assistantPageOneControlPairedDevice.Location = new System.Drawing.Point(0, 167);
            this.assistantPageOneControlPairedDevice.MaximumSize = new System.Drawing.Size(200, 500);
            this.assistantPageOneControlPairedDevice.MinimumSize = new System.Drawing.Size(200, 0);
            this.assistantPageOneControlPairedDevice.Name = "assistantPageOneControlPairedDevice";
            this.assistantPageOneControlPairedDevice.Size = new System.Drawing.Size(200, 92);
            this.assistantPageOneControlPairedDevice.TabIndex = 15;
            // 
            // labelDoneAssistantButton
            // 
            this.labelDoneAssistantButton.AutoSize = true;
            this.labelDoneAssistantButton.BackColor = System.Drawing.Color.Transparent;
            this.labelDoneAssistantButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("labelDoneAssistantButton.BackgroundImage")));
            this.labelDoneAssistantButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.labelDoneAssistantButton.FlatAppearance.BorderSize = 0;
            this.labelDoneAssistantButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.labelDoneAssistantButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.labelDoneAssistantButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelDoneAssistantButton.ForeColor = System.Drawing.Color.White;
            this.labelDoneAssistantButton.Location = new System.Drawing.Point(149, 386);
            this.labelDoneAssistantButton.MinimumSize = new System.Drawing.Size(56, 28);
            this.labelDoneAssistantButton.Name = "labelDoneAssistantButton";
            this.labelDoneAssistantButton.Size = new System.Drawing.Size(65, 28);
            this.labelDoneAssistantButton.TabIndex = 14;
            this.labelDoneAssistantButton.UseVisualStyleBackColor = false;
            this.labelDoneAssistantButton.Click += new System.EventHandler(this.labelDoneAssistantButton_Click);
            // 
            // labelNextAssistantButton
            // 
            this.labelNextAssistantButton.AutoSize = true;
            this.labelNextAssistantButton.BackColor = System.Drawing.Color.Transparent;
            this.labelNextAssistantButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("labelNextAssistantButton.BackgroundImage")));
            this.labelNextAssistantButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.labelNextAssistantButton.FlatAppearance.BorderSize = 0;
            this.labelNextAssistantButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.labelNextAssistantButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.labelNextAssistantButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelNextAssistantButton.ForeColor = System.Drawing.Color.White;
            this.labelNextAssistantButton.Location = new System.Drawing.Point(78, 386);
            this.labelNextAssistantButton.MinimumSize = new System.Drawing.Size(56, 28);
            this.labelNextAssistantButton.Name = "labelNextAssistantButton";
            this.labelNextAssistantButton.Size = new System.Drawing.Size(65, 28);
            this.labelNextAssistantButton.TabIndex = 13;
            this.labelNextAssistantButton.UseVisualStyleBackColor = false;
            this.labelNextAssistantButton.Click += new System.EventHandler(this.labelNextAssistantButton_Click);
            // 
            // AssistantMasterDevicesControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.rescanButton);
            this.Controls.Add(this.assistantPageOneControlPairedDevice1);
            this.Controls.Add(this.assistantPageOneControlPairedDevice);
            this.Controls.Add(this.labelDoneAssistantButton);
            this.Controls.Add(this.labelNextAssistantButton);
            this.Controls.Add(this.panelAssistantHeader);
            this.Name = "AssistantMasterDevicesControl";
            this.Size = new System.Drawing.Size(200, 403);
            this.panelAssistantHeader.ResumeLayout(false);
            this.panelAssistantHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxShield)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Hides the caret whenever the title takes focus.
        /// </summary>
        private void AssistanceText_GotFocus(object sender, EventArgs e)
        {
            HideCaret(AssistanceText.Handle);
        }

        /// <summary>
        /// Hides the caret whenever the page text takes focus.
        /// </summary>
        private void PageDesc_GotFocus(object sender, EventArgs e)
        {
            HideCaret(PageDesc.Handle);
        }

        private System.Windows.Forms.Panel panelAssistantHeader;
        private System.Windows.Forms.PictureBox pictureBoxShield;
        public RoundedButton labelNextAssistantButton;
        private RoundedButton labelDoneAssistantButton;
        /// <summary>
        /// Upper device panel, filled by AddRow with true and shown when the first page is given
        /// true.
        /// </summary>
        public AssistantDevicesControlPairedDevice assistantPageOneControlPairedDevice;
        /// <summary>
        /// Lower device panel, filled by AddRow with false; page 7 reuses it to show the chosen
        /// device.
        /// </summary>
        public AssistantDevicesControlPairedDevice assistantPageOneControlPairedDevice1;
        /// <summary>
        /// Title box above the page text, rewritten on every page and sized by its TextChanged
        /// handler.
        /// </summary>
        private MyRichTextBox AssistanceText;
        private MyRichTextBox richTextAssistantMessagewithLink;
        private MyRichTextBox richTextBoxSmallAddButton;
        private RoundedButton rescanButton;
        /// <summary>
        /// Page text box holding the current page's heading, message and prompts; its TextChanged
        /// handler sets its height.
        /// </summary>
        private MyRichTextBox PageDesc;
    }
}
