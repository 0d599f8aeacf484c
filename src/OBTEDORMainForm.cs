/*
 * Runs the main window of the wireless audio manager: a header strip, a detected-devices pane, an
 * assistant pane, a paired-devices list and a tray icon with a context menu. The constructor loads
 * groups and paired speakers from the two databases, creates the single CUHandler and subscribes
 * to its scan, link, pair and image callbacks. Those callbacks may arrive off the window's thread,
 * so each one queues its work through BeginInvoke before it touches a control. WndProc reacts to
 * device arrival and removal, suspend and resume, and requests to show the window or the
 * assistant, by starting or stopping the device and refreshing the lists. SetRegion clips the
 * borderless window with rounded top corners so that only the panes that should show stay visible,
 * and the show, hide and assistant handlers call it after each change.
 */
namespace OBTEDOR
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Globalization;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    public partial class OBTEDORMainForm : Form
    {
        /// <summary>
        /// True while the device is taken as present. Device arrival and a successful start in the
        /// constructor set it, and removal clears it; the tray click handler shows no toaster while
        /// it is false.
        /// </summary>
        public bool CUConnected = false;

        /// <summary>
        /// File name prefix for the compiled help files. pictureBoxHelp_Click puts a culture folder
        /// before it and the culture name plus ".chm" after it.
        /// </summary>
        private const string HelpFileNamePrefix = "HP Wireless Audio_Help_";
        private const int detectPaneWidth = 185;
        private const int closeButtonOffsetFromRight = 29;
        private const int minimizeButtonOffsetFromRight = 52;
        private const int diam = 16; /* diameter of the ellipse; must be < height */
        private const int HANMAINFORM_WIDTH = 790;
        private const int HANMAINFORM_HSPACING = 10;

        /// <summary>
        /// Message the device layer posts on a change. WndProc compares the low byte of its WParam
        /// with the arrival and removal values below.
        /// </summary>
        private const int WM_CU_DEVICECHANGE = 0x801A;
        private const int CU_DEVICE_ARRIVAL = 0x80;
        private const int CU_DEVICE_REMOVE = 0x40;
        /// <summary>
        /// Standard Windows power broadcast message; its WParam is the suspend or
        /// resume-from-suspend event that WndProc handles.
        /// </summary>
        private const int WM_POWERBROADCAST = 0x0218;
        private const int PBT_APMSUSPEND = 0x0004;
        private const int PBT_APMRESUMESUSPEND = 0x0007;

        /// <summary>
        /// Tray icons built in advance from the two icon resources at 16, 20 and 24 pixels. These
        /// match 100, 125 and 150 percent scaling, and SetNotifyIcon picks among them.
        /// </summary>
        private Icon IconDis100 = new Icon(Properties.Resources.notifyIconHPWBADisabled, 16, 16);
        private Icon IconDis125 = new Icon(Properties.Resources.notifyIconHPWBADisabled, 20, 20);
        private Icon IconDis150 = new Icon(Properties.Resources.notifyIconHPWBADisabled, 24, 24);
        private Icon IconEna100 = new Icon(Properties.Resources.notifyIconHPWBAEnabled, 16, 16);
        private Icon IconEna125 = new Icon(Properties.Resources.notifyIconHPWBAEnabled, 20, 20);
        private Icon IconEna150 = new Icon(Properties.Resources.notifyIconHPWBAEnabled, 24, 24);

        /// <summary>
        /// Broadcast window handle that launchManagerToolStripMenuItem_Click posts WM_SHOWME to, so
        /// that every top-level window, this form included, receives it.
        /// </summary>
        public const int HWND_BROADCAST = 0xffff;

        /// <summary>
        /// Class and window style bits that the CreateParams override ORs in when the window is
        /// created.
        /// </summary>
        private const int CS_DROPSHADOW = 0x00020000;
        private const int WS_MINIMIZEBOX = 0x00020000;
        private const int CS_DBLCLKS = 0x8;

        /// <summary>
        /// Handle of the main window, stored once by the constructor so that static code can reach
        /// it through FormHandle1.
        /// </summary>
        private static IntPtr FormHandle;
        /// <summary>
        /// Returns the stored window handle cut to 32 bits and reinterpreted as an unsigned value.
        /// </summary>
        public static uint FormHandle1
        {
            get
            {
                return (uint)FormHandle.ToInt32();
            }
        }
        /// <summary>
        /// Pairing dialog created once in the constructor and shown again for every pairing through
        /// OnPairEventHandler.
        /// </summary>
        private DevicePairingForm frmDevicePairing;
        /// <summary>
        /// Set while the disable confirmation is open. ShowToaster then shows nothing, and a second
        /// click on the menu item returns at once.
        /// </summary>
        private bool disableWirelessManagerPopupActive = false;

        /// <summary>
        /// Records whether pictureBoxShow was visible when the assistant opened, so that closing
        /// the assistant brings back that same layout.
        /// </summary>
        public bool isPictureBoxShowIconVisibled = false;
        /// <summary>
        /// Right edge of the clipping region that SetRegion last computed in a right-to-left
        /// culture.
        /// </summary>
        public int regionWidth = 0;
        /// <summary>
        /// Switches the tray icon between its enabled and disabled images at the size for
        /// currentDPI. For 96, 120 and 144 it uses the 16, 20 and 24 pixel icons. Any other DPI
        /// value matches no case and leaves the current icon as it is.
        /// </summary>
        public void SetNotifyIcon(bool Enable)
        {
            switch (currentDPI)
            {
                case 96:
                    if (Enable == true)
                        notifyIconOBTEDOR.Icon = IconEna100;
                    else
                        notifyIconOBTEDOR.Icon = IconDis100;
                    break;

                case 120:
                    if (Enable == true)
                        notifyIconOBTEDOR.Icon = IconEna125;
                    else
                        notifyIconOBTEDOR.Icon = IconDis125;
                    break;

                case 144:
                    if (Enable == true)
                        notifyIconOBTEDOR.Icon = IconEna150;
                    else
                        notifyIconOBTEDOR.Icon = IconDis150;
                    break;
            }
        }
        /// <summary>
        /// Three toaster windows shown near the tray: device found, no device, and the
        /// paired-device list. The paired one is public and gets its rows together with
        /// myDevicesControl.
        /// </summary>
        AutoDeviceDetectToaster ToasterDeviceFound = new AutoDeviceDetectToaster();
        NoDeviceDetectToaster ToasterNoDevice = new NoDeviceDetectToaster();
        public PairedDevicesToaster ToasterPairedDevice = new PairedDevicesToaster();

        /// <summary>
        /// Screen DPI the form draws for. It picks the tray icon size and scales the header line;
        /// 96 stands for 100 percent.
        /// </summary>
        public int currentDPI = 96;

        /// <summary>
        /// False when the form was created to start hidden. OBTEDORMainForm_VisibleChanged uses it
        /// once to hide the minimized window and then sets it to true.
        /// </summary>
        private bool InitialVisiblity = true;
        /// <summary>
        /// Device ID being paired, or 0 when no pairing is running. OnPairEventHandler sets it, and
        /// OnPairStatus reads it and resets it after a successful pairing.
        /// </summary>
        public uint CurrentPairDevice = 0;
        /// <summary>
        /// Left edge of the clipping region from the last SetRegion call; it is 0 in right-to-left
        /// cultures.
        /// </summary>
        public int leftPos = 0;

        /// <summary>
        /// Speaker info buffer shared by OnPairStatus and OnLinkStatus. Both fill it from the
        /// CUHandler and write it to the database, each inside its own BeginInvoke on the window's
        /// thread.
        /// </summary>
        private CUUsbWrapper.tagUWALibDevSpeakerInfoEx gMuInfo = new CUUsbWrapper.tagUWALibDevSpeakerInfoEx();

        #region Constructor
        /// <summary>
        /// Builds the window, restores stored groups and paired speakers, creates the device
        /// handler and tries to start the device. The right-to-left settings are set before
        /// InitializeComponent so that the designer layout is built with them.
        /// </summary>
        public OBTEDORMainForm(bool visible)
        {
            this.InitialVisiblity = visible;

            // Both come from the Culture helper, so Arabic and similar UI cultures mirror the
            // whole form.
            this.RightToLeft = Culture.GetRightToLeftSetting();
            this.RightToLeftLayout = Culture.IsRightToLeftCulture();

            /* This call is required by the Windows Form Designer.
             */
            InitializeComponent();

            // In a right-to-left culture the arrow and help images are flipped, and the second
            // logo, which sits on the far side of the title, replaces the first. Fixed positions
            // then move the title.
            if (Culture.IsRightToLeftCulture())
            {
                Culture.ApplyRTL(this);

                // RotateFlip changes the bitmap object itself, so any other control that shows the
                // same bitmap also appears flipped.
                pictureBoxHideDetect.BackgroundImage.RotateFlip(RotateFlipType.Rotate180FlipNone);

                pictureBoxHelp.Image.RotateFlip(RotateFlipType.RotateNoneFlipX);

                pictureBoxHPIcon.Visible = false;
                pictureBoxHPIcon2.Visible = true;
                pictureBoxHPIcon.Location = new Point(200, 6);
                pictureBoxHPIcon2.Location = new Point(380, 6);
                labelTitle.Location = new Point(103, 7);
                this.notifyIconContextMenu.RightToLeft = Culture.GetRightToLeftSetting();

                myDevicesControl.SetDisplayForNoScannedDevices();
            }

            // Clips the window so that its left 30 pixels are cut off (assistant width 215 minus
            // detected-pane width 185). Only the detected pane and the area to its right stay
            // visible. Right-to-left cultures do the same at the end of the constructor.
            if (!Culture.IsRightToLeftCulture())
                SetRegion(this.assistantMasterDevicesControl1.Width - this.detectedDevicesControl.Width);

            // A form made to start hidden begins minimized and invisible; the first VisibleChanged
            // event then restores its state and hides it.
            if(!visible)
            {
                this.Visible = false;
                WindowState = FormWindowState.Minimized;
            }

            // The detected-devices pane is the starting view, and the assistant stays hidden until
            // InvokeAssistantPanel or a WM_SHOWASSISTANT message opens it.
            assistantMasterDevicesControl1.Hide();
            detectedDevicesControl.Show();

            // Fills the header panel grey at once; the BackColor set just after keeps it grey on
            // later repaints.
            using (Graphics headerGraphics = panelMyDevicesHeader.CreateGraphics())
            {
                headerGraphics.FillRectangle(ObtedorPaintHelper.clientViewGreyBrush, panelMyDevicesHeader.Bounds);
            }

            panelMyDevicesHeader.BackColor = ObtedorPaintHelper.clientViewGreyColor;

            // Pair clicks from the detected pane and from the assistant's first page both go to
            // OnPairEventHandler, so both paths share the one pairing dialog.
            detectedDevicesControl.EventPairClick += OnPairEventHandler;
            assistantMasterDevicesControl1.assistantPageOneControlPairedDevice1.EventPairClick += OnPairEventHandler;

            // Reading Handle creates the native window now if it does not exist yet, so WndProc
            // can receive messages from this point on.
            FormHandle = this.Handle;

            /* Init the pairing form.
             */
            frmDevicePairing = new DevicePairingForm(this.Location, this.Size, this);

            labelTitle.Text = StringResourceInfo.myResource.GetString("WirelessTitleText", StringResourceInfo.myCultureInfo);
            labelTitle2.Text = StringResourceInfo.myResource.GetString("WirelessTitleTextTwo", StringResourceInfo.myCultureInfo);

            // The home title and its placement change only when a two-letter language name was
            // found.
            if (StringResourceInfo.twoLetterISOName != null)
            {
                labelMessage.Text = StringResourceInfo.myResource.GetString("WirelessAudioHomeTitleText", StringResourceInfo.myCultureInfo);

                // For Russian the home title is drawn one pixel smaller and moved five pixels
                // down; in right-to-left cultures it and the listen image move 35 pixels left, and
                // for Arabic the title moves another 20 pixels.
                if (StringResourceInfo.twoLetterISOName.ToLower().Equals("ru"))
                {
                    Font oldFont = labelMessage.Font;
                    Font newFont = new Font(oldFont.FontFamily, oldFont.Size - 1, FontStyle.Bold, GraphicsUnit.Pixel, 0);
                    labelMessage.Font = newFont;
                    labelMessage.Location = new Point(labelMessage.Location.X, labelMessage.Location.Y + 5);
                }

                if (Culture.IsRightToLeftCulture())
                {
                    labelMessage.Location = new System.Drawing.Point(labelMessage.Location.X - 35, labelMessage.Location.Y);
                    listenBmp.Location = new System.Drawing.Point(listenBmp.Location.X - 35, listenBmp.Location.Y);
                    if (StringResourceInfo.twoLetterISOName.ToLower().Equals("ar"))
                    {
                        labelMessage.Location = new System.Drawing.Point(labelMessage.Location.X - 20, labelMessage.Location.Y);
                    }
                }
            }

            labelSettingsTooltip.Text = StringResourceInfo.myResource.GetString("SettingsFormTitle", StringResourceInfo.myCultureInfo);
            toolTipCreateGroupIconLabel.Text = StringResourceInfo.myResource.GetString("GroupFormButtonLabelCreateGroup", StringResourceInfo.myCultureInfo);
            toolTipAssistantIconLabel.Text = StringResourceInfo.myResource.GetString("ToolTipWirelessAudioAssistantIcon", StringResourceInfo.myCultureInfo);
            // Mono wraps an AutoSize label at its minimum width; a tooltip's minimum is widened to its one line.
            foreach (Label tooltip in new Label[] { labelSettingsTooltip, toolTipCreateGroupIconLabel, toolTipAssistantIconLabel })
            {
                tooltip.MinimumSize = new Size(Math.Max(tooltip.MinimumSize.Width, TextRenderer.MeasureText(tooltip.Text, tooltip.Font).Width), tooltip.MinimumSize.Height);
            }

            quitToolStripMenuItem.Text = StringResourceInfo.myResource.GetString("ToolTipRightClickWirelessAudioIconLineFour", StringResourceInfo.myCultureInfo);
            // On Windows 8 the stored radio state overrides the saved setting: 1 means the manager
            // starts disabled, and any other value means enabled.
            // disableManagerToolStripMenuItem_Click writes 1 and 0 back to the same key.
            if (OBTEDORSettings.isWindows8)
            {
                if (OBTEDORSettings.ReadRadioRegistryKey("RadioState") == 1)
                    OBTEDORSettings.DisableWirelessAudioManager = true;
                else
                    OBTEDORSettings.DisableWirelessAudioManager = false;
            }
            // When the manager is disabled the menu item offers to enable it, and the notification
            // toggle is greyed out until then.
            if (OBTEDORSettings.DisableWirelessAudioManager == true)
            {
                this.disableManagerToolStripMenuItem.Text = StringResourceInfo.myResource.GetString("ToolTipRightClickWirelessAudioIconLineFive", StringResourceInfo.myCultureInfo);
                disableNotificationToolStripMenuItem.Enabled = false;
            }
            else
            {
                this.disableManagerToolStripMenuItem.Text = StringResourceInfo.myResource.GetString("ToolTipRightClickWirelessAudioIconLineThree", StringResourceInfo.myCultureInfo);
            }
            this.launchManagerToolStripMenuItem.Text = StringResourceInfo.myResource.GetString("ToolTipRightClickWirelessAudioIconLineTwo", StringResourceInfo.myCultureInfo);
            this.disableNotificationToolStripMenuItem.Text = StringResourceInfo.myResource.GetString("ToolTipRightClickWirelessAudioIconLineOne", StringResourceInfo.myCultureInfo);

            // Lays out the header from the localized title widths that were just set.
            allignHeaderItems();
            if (OBTEDORSettings.DontShowNewDeviceDetected == true)
                this.disableNotificationToolStripMenuItem.Checked = true;
            else
                this.disableNotificationToolStripMenuItem.Checked = false;

            // A single Properties object is reused for every row in both loops below; each AddRow
            // call gets the values the object holds at that moment.
            MyDevice.Properties prop = new MyDevice.Properties();

            prop.deviceType = MyDevice.DeviceType.Group;
            prop.signal = MyDevice.Signal.red; // default red color
            int groupId = 0;
            int iGroupCount;
            // Group slots are read from index 0 upward, and the loop stops at the first index
            // GetGroupInfo rejects. Group rows are added with the group flag set to true, in both
            // the list and the paired toaster.
            for (iGroupCount = 0; iGroupCount < 32; iGroupCount++)
            {
                bool result = OBTEDORGroupDatabase.GetGroupInfo(iGroupCount, ref prop.friendlyName, ref prop.listen, ref groupId);
                if (result == true)
                {
                    prop.groupId = (uint)groupId;
                    myDevicesControl.AddRow(prop, true);
                    ToasterPairedDevice.AddRow(prop, true);
                }
                else
                    break;
            }

            /* Populate the devices.
             */
            CUHandler.globalCUObj = new CUHandler(this);
            // All four handler events are subscribed before any start call, so results from the
            // first scan are not missed.
            CUHandler.GlobalCUObj.ScanOver += OnScanOver;
            CUHandler.GlobalCUObj.LinkStatus += OnLinkStatus;
            CUHandler.GlobalCUObj.PairOver += OnPairStatus;
            CUHandler.GlobalCUObj.GetImageOver += OnGetImageOver;

            CUUsbWrapper.tagUWALibDevSpeakerInfoEx gInfo = new CUUsbWrapper.tagUWALibDevSpeakerInfoEx();

            // Paired device IDs in the database run from 1 to 32. Devices that belong to a group
            // are skipped here because their group row already stands for them. Each row starts
            // red until OnLinkStatus reports real signal strength.
            for (uint deviceID = 0; deviceID < 32; deviceID++)
            {
                if ((OBTEDORDatabase.GetPairedDevice(deviceID + 1, ref prop, ref gInfo) == true) && (!OBTEDORGroupDatabase.IsDeviceInGroup((uint)prop.deviceId)))
                {
                    prop.signal = MyDevice.Signal.red; // default red color
                    myDevicesControl.AddRow(prop, false);
                    ToasterPairedDevice.AddRow(prop, false);
                }
            }
            // The icon starts disabled and the menu item greyed out, and both change only after a
            // successful start (CUStartDevice returns 0) or when the device is found in disabled
            // mode.
            disableManagerToolStripMenuItem.Enabled = false;
            SetNotifyIcon(false);
            Debug.i("[ObtedorMainForm] Init");
            // Enabled mode tries to start the device at once. Disabled mode only checks whether
            // the device is plugged in, turns off its default speaker, and on Windows 8 starts the
            // handler thread.
            if (OBTEDORSettings.DisableWirelessAudioManager == false)
            {
                System.Diagnostics.Trace.WriteLine("[ObtedorMainForm] Init");
                if (CUHandler.globalCUObj.CUStartDevice(true) == 0)
                {
                    disableManagerToolStripMenuItem.Enabled = true;
                    SetNotifyIcon(true);
                    CUConnected = true;
                }
            }
            else
            {
                if (CUHandler.globalCUObj.IsCUDeviceThere() == true)
                {
                    disableManagerToolStripMenuItem.Enabled = true;
                    CUConnected = true;
                    CUHandler.globalCUObj.CUDefaultSpeaker(false);
                }
                if (OBTEDORSettings.isWindows8 == true)
                    CUHandler.globalCUObj.InitCUThread(true);
            }
            // Right-to-left cultures clip the window only after everything else has been set up;
            // the width computed is 790 - 30 = 760.
            if (Culture.IsRightToLeftCulture())
                SetRegion(this.assistantMasterDevicesControl1.Width - this.detectedDevicesControl.Width);
        }
        #endregion Constructor

        /// <summary>
        /// Puts the hide arrow back in place of the close image that InvokeAssistantPanel sets,
        /// flipped again for right-to-left cultures because each call loads a fresh copy of the
        /// resource.
        /// </summary>
        private void SetPictureBoxHide()
        {
            pictureBoxHideDetect.BackgroundImage = Properties.Resources.hide;
            if (Culture.IsRightToLeftCulture())
                pictureBoxHideDetect.BackgroundImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
        }

        /// <summary>
        /// Runs when the assistant's Done button is pressed. If the assistant is open it closes and
        /// the earlier layout returns: either the collapsed view with only the show arrow, or the
        /// detected pane again. If the assistant is not open, the detected pane is collapsed
        /// instead. In every branch the region is set to match what is visible.
        /// </summary>
        public void AssistantDeviceControlDoneButtonClicked()
        {
            if (assistantMasterDevicesControl1.Visible)
            {
                assistantMasterDevicesControl1.Hide();
                this.pictureBoxShow.Hide();
                SetPictureBoxHide();
                if (this.isPictureBoxShowIconVisibled)
                {
                    this.pictureBoxShow.Show();
                    this.SetRegion(this.assistantMasterDevicesControl1.Width, 2);
                }
                else
                {
                    this.SetRegion(this.assistantMasterDevicesControl1.Width - this.detectedDevicesControl.Width);    //mandatory to work! show manager page
                    this.detectedDevicesControl.Show();
                }
            }
            else
            {
                this.pictureBoxShow.Show();
                this.SetRegion(this.assistantMasterDevicesControl1.Width, 2);   //mandatory to work! show page
            }
        }

        #region Overrides

        /// <summary>
        /// Centres the window on the working area of its screen before the base load runs. For
        /// example, a 1920x1040 area and a 790x456 form give left 565 and top 292.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            var workingArea = Screen.GetWorkingArea(this.DesktopBounds);
            int left = workingArea.X + workingArea.Width / 2 - this.Width / 2;
            int top = workingArea.Y + workingArea.Height / 2 - this.Height / 2;
            this.Location = new Point(left, top);
            base.OnLoad(e);

            // The welcome dialog appears only when the form starts visible and the user has not
            // switched it off. Which dialog shows depends on whether the manager is disabled. A
            // MainFormSkin owns it as a dimming layer over the main window.
            if (this.InitialVisiblity == true && !OBTEDORSettings.DontShowWelcomeMessage)
            {
                MethodInvoker mi = delegate
                {
                    MainFormSkin mNewSkin = new MainFormSkin(this);
                    mNewSkin.Show(this);
                    if (OBTEDORSettings.DisableWirelessAudioManager == false)
                    {
                        WelcomeForm welcomeForm = new WelcomeForm(Location, Size);
                        welcomeForm.ShowDialog(mNewSkin);
                    }
                    else
                    {
                        WelcomeFormDisabled welcomeForm = new WelcomeFormDisabled(this, Location, Size);
                        welcomeForm.ShowDialog(mNewSkin);
                    }
                    mNewSkin.Hide();
                    // Overcome Welcome form Top most change
                    this.TopMost = true;
                };

                // BeginInvoke defers the dialog until load has finished and the message loop is
                // running, so the main window is already on screen under the skin.
                this.BeginInvoke(mi);
            }
        }
        /// <summary>
        /// Removes every row from the detected-devices pane. The IDs are copied into a 32-slot
        /// array first, so rows are not removed from the list while it is being read.
        /// </summary>
        public void ClearAvailableDevices()
        {
            MyDevice.Properties[] devices = new MyDevice.Properties[32];
            uint devCount = detectedDevicesControl.GetAllDevices(ref devices, 32);
            for (uint j = 0; j < devCount; j++)
            {
                detectedDevicesControl.RemoveRow(devices[j].deviceId);
            }
        }
        /// <summary>
        /// Handles device change, show requests and power events itself. Those messages are not
        /// passed to base.WndProc; every other message is.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_CU_DEVICECHANGE)
            {
                var dbt = m.WParam;
                // Only the low byte of WParam is compared; for example a WParam of 0x1280 masks to
                // 0x80 and counts as arrival.
                if ((dbt.ToInt32() & 0xFF) == CU_DEVICE_ARRIVAL)
                {
                    Debug.i("[ObtedorMainForm] Dev Attached");
                    OBTEDORSettings.updateDeviceStatus(OBTEDORSettings.DEVICE_STATUS.DEVICE_NOT_IN_RESUME_MODE);
                    CUConnected = true;
                    disableManagerToolStripMenuItem.Enabled = true;
                    if (OBTEDORSettings.DisableWirelessAudioManager == false)
                    {
                        if (CUHandler.globalCUObj != null)
                        {
                            {
                                if (CUHandler.GlobalCUObj.CUStartDevice(true) == 0)
                                {
                                    SetNotifyIcon(true);
                                }
                            }
                        }
                    }
                }
                else if ((m.WParam.ToInt32() & 0xFF) == CU_DEVICE_REMOVE)
                {
                    Debug.i("\n[ObtedorMainForm] System Shutdown\n");
                    OBTEDORSettings.updateDeviceStatus(OBTEDORSettings.DEVICE_STATUS.DEVICE_IN_SHUTDOWN_MODE);
                    // On removal every paired device is set red with its two link bytes zeroed,
                    // saved, and passed to OnLinkStatus so that group rows update as well. The
                    // detected list is then emptied and the paired list switches to its no-scan
                    // display.
                    if (CUHandler.globalCUObj != null)
                    {
                        CUConnected = false;
                        disableManagerToolStripMenuItem.Enabled = false;
                        if (CUHandler.GlobalCUObj.IsCUDeviceHandleThere() == true)
                        {
                            CUHandler.GlobalCUObj.CUStopDevice();
                            SetNotifyIcon(false);
                        }
                        MyDevice.Properties prop = new MyDevice.Properties();
                        CUUsbWrapper.tagUWALibDevSpeakerInfoEx muInfo = new CUUsbWrapper.tagUWALibDevSpeakerInfoEx();
                        for (uint deviceID = 0; deviceID < 32; deviceID++)
                        {
                            if (OBTEDORDatabase.GetPairedDevice(deviceID + 1, ref prop, ref muInfo) == true)
                            {
                                muInfo.byLinkStatus_AGCD = 0;
                                muInfo.byLinkStatus_QUIN = 0;
                                prop.signal = MyDevice.Signal.red;
                                if (!OBTEDORGroupDatabase.IsDeviceInGroup((uint)prop.deviceId))
                                {
                                    myDevicesControl.AddRow(prop, false);
                                    ToasterPairedDevice.AddRow(prop, false);
                                }
                                OBTEDORDatabase.UpdatePairedDevice(prop, muInfo, false);
                                OnLinkStatus(deviceID + 1, prop.signal, prop.listen);
                            }
                        }
                        ClearAvailableDevices();
                        if (detectedDevicesControl.IsDeviceListEmpty() == true)
                        {
                            myDevicesControl.SetDisplayForNoScannedDevices();
                        }
                        else
                        {
                            myDevicesControl.SetDisplayForScannedDevices();
                        }
                    }
                }
            }
            else if (m.Msg == Program.WM_SHOWME)
            {
                // Sent by launchManagerToolStripMenuItem_Click as a broadcast, and possibly by
                // another process. The window is restored, activated and kept on top until it is
                // deactivated.
                this.Show();
                this.WindowState = FormWindowState.Normal;
                this.Activate();
                this.TopMost = true;
            }
            else if (m.Msg == Program.WM_SHOWASSISTANT)
            {
                // Opens the assistant panel before the window is shown, so it appears with the
                // assistant already loaded.
                InvokeAssistantPanel();
                this.Show();
                this.WindowState = FormWindowState.Normal;
                this.Activate();
                this.TopMost = true;
            }
            else if (m.Msg == WM_POWERBROADCAST)
            {
                // Shut Down Check
                if (m.WParam == (IntPtr)PBT_APMSUSPEND)
                {
                    // Before sleep the device is stopped, the detected list cleared, the default
                    // speaker turned off and the command queue emptied. On resume the device is
                    // started again from a clean state.
                    Debug.i("[OBTEDORMainForm] Entering S3/S4");
                    OBTEDORSettings.updateDeviceStatus(OBTEDORSettings.DEVICE_STATUS.DEVICE_IN_SHUTDOWN_MODE);
                    CUHandler.globalCUObj.CUStopDevice();
                    this.ClearAvailableDevices();
                    CUHandler.globalCUObj.CUDefaultSpeaker(false);
                    CUHandler.globalCUObj.CUQueueEmptyQueue();
                }
                else if (m.WParam == (IntPtr)PBT_APMRESUMESUSPEND)
                {
                    // The device status stays in resume mode until the restart sequence below
                    // ends, and it is set back to not-in-resume even when every retry fails.
                    Debug.i("\nSystem Resume\n");
                    OBTEDORSettings.updateDeviceStatus(OBTEDORSettings.DEVICE_STATUS.DEVICE_IN_RESUME_MODE);
                    if (OBTEDORSettings.DisableWirelessAudioManager == false)
                    {
                        // These sleeps run inside WndProc on the form's thread: one second before
                        // the first try, then the retries, then two more seconds. No other window
                        // messages are processed until they finish.
                        Thread.Sleep(1000);
                        Debug.i("[ObtedorMainForm] WndProc - Resume 1");
                        int Ret = CUHandler.globalCUObj.CUStartDeviceWithoutEnableSpeaker(true);
                        bool openDevice = true;
                        // Retries the start up to 20 more times, 500 ms apart, so at most about 10
                        // seconds pass after the first second of waiting. Once any attempt returns
                        // 2, every later attempt passes false, and openDevice never goes back to
                        // true.
                        for (int i = 20; Ret != 0 && i != 0; i--)
                        {
                            Debug.e(String.Format("\nCUStartDevice failed: {0}\n", Ret));
                            System.Threading.Thread.Sleep(500);
                            if (Ret == 2)
                                openDevice = false;
                            Debug.i("[ObtedorMainForm] WndProc - Resume 2");
                            Ret = CUHandler.globalCUObj.CUStartDeviceWithoutEnableSpeaker(openDevice);
                        }
                        Debug.i("[WndProcess]");
                        // The default speaker is set twice, one second apart, from the flag that
                        // the handler keeps; the call does not first read the current state.
                        Thread.Sleep(1000);
                        CUHandler.globalCUObj.CUDefaultSpeakerWithoutCheckingCurrentStatus(CUHandler.globalCUObj.bToSetDefaultSpeaker);
                        System.Threading.Thread.Sleep(1000);
                        CUHandler.globalCUObj.CUDefaultSpeakerWithoutCheckingCurrentStatus(CUHandler.globalCUObj.bToSetDefaultSpeaker);
                        OBTEDORSettings.updateDeviceStatus(OBTEDORSettings.DEVICE_STATUS.DEVICE_NOT_IN_RESUME_MODE);
                    }
                    else
                    {
                        Debug.i("[OBTEDORMainForm] Resuming in Disabled State");
                        OBTEDORSettings.updateDeviceStatus(OBTEDORSettings.DEVICE_STATUS.DEVICE_NOT_IN_RESUME_MODE);
                    }
                }
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// When the form closes, the default speaker is turned off and the device stopped if a
        /// handle is open, and only then is the handler de-initialized.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (CUHandler.GlobalCUObj.IsCUDeviceHandleThere() == true)
            {
                CUHandler.globalCUObj.CUDefaultSpeaker(false);
                CUHandler.GlobalCUObj.CUStopDevice();
            }
            CUHandler.GlobalCUObj.CUDeInitialize();
            base.OnClosing(e);
        }
        #endregion Overrides
        /// <summary>
        /// Works out the device type from its uId and, when the image file named in the properties
        /// is not on disk, queues a download. OnGetImageOver then refreshes the row once the image
        /// has arrived.
        /// </summary>
        public void SetDeviceImage(uint deviceId, ref MyDevice.Properties prop)
        {
            prop.deviceType = MyDevice.GetDeviceType(prop.uId);
            if (!File.Exists(prop.ImageName))
            {
                CUHandler.globalCUObj.CUQueueGetImage(deviceId, prop.ImageName);
            }
        }

        /// <summary>
        /// Called by the handler when an image download ends. On the window's thread it reloads the
        /// device from the database and adds its row again, so the list now shows the new image.
        /// </summary>
        public void OnGetImageOver(uint DeviceId)
        {
            // Give the update to the main form to display the result
            BeginInvoke(new MethodInvoker(delegate()
            {
                MyDevice.Properties prop = new MyDevice.Properties();
                CUUsbWrapper.tagUWALibDevSpeakerInfoEx muinfo = new CUUsbWrapper.tagUWALibDevSpeakerInfoEx();
                prop.deviceId = (int)DeviceId;
                if (OBTEDORDatabase.GetPairedDevice(DeviceId, ref prop, ref muinfo) == true)
                {
                    Debug.i(String.Format("[OBTEDORMainForm] OnGetImageOver [{0}]", prop.listen));
                    myDevicesControl.AddRow(prop, false);
                    OBTEDORDatabase.UpdatePairedDevice(prop, muinfo, false);
                }
            }));
        }

        /// <summary>
        /// Pair result from the handler. Only a result of 1 with a device in CurrentPairDevice
        /// counts as success. The dialog gets OnPairingOver with the result either way, so it can
        /// close or show the failure.
        /// </summary>
        public void OnPairStatus(uint result)
        {
            BeginInvoke(new MethodInvoker(delegate()
            {
                // On success the device leaves both detected lists and the display mode is chosen
                // again. Its properties are read from the device into gMuInfo, saved with the
                // enable flag, and the device is made the default speaker and added to the paired
                // list and toaster.
                if (result == 1 && this.CurrentPairDevice > 0)
                {
                    detectedDevicesControl.RemoveRow((int)this.CurrentPairDevice);
                    if (detectedDevicesControl.IsDeviceListEmpty() == true)
                    {
                        myDevicesControl.SetDisplayForNoScannedDevices();
                    }
                    else
                    {
                        myDevicesControl.SetDisplayForScannedDevices();
                    }
                    assistantMasterDevicesControl1.assistantPageOneControlPairedDevice1.RemoveRow((int)this.CurrentPairDevice);

                    MyDevice.Properties prop = new MyDevice.Properties();
                    prop.deviceId = (int)this.CurrentPairDevice;
                    CUHandler.globalCUObj.CUPopulateDeviceProp(this.CurrentPairDevice, ref prop, ref gMuInfo);

                    SetDeviceImage(this.CurrentPairDevice, ref prop);
                    //Enable the speaker
                    OBTEDORDatabase.UpdatePairedDevice(prop, this.gMuInfo, true);
                    Debug.i("[OBTEDORMainForm] CUDefaultSpeaker-2");
                    CUHandler.globalCUObj.CUDefaultSpeaker(true);
                    myDevicesControl.AddRow(prop, false);
                    ToasterPairedDevice.AddRow(prop, false);
                    // Reset before the sound plays, so a new pair click for any device is accepted
                    // from now on.
                    this.CurrentPairDevice = 0;
                    int lastError = 0;
                    try
                    {
                        // PlaySound with SND_ASYNC returns at once; a false return means the file
                        // or the default sound could not be played, and a message box shows this.
                        if (OBTEDORMainForm.PlaySound("PS.wav", IntPtr.Zero, (SoundFlags.SND_ASYNC | SoundFlags.SND_NOWAIT | SoundFlags.SND_FILENAME)) == false)
                        {
                            MessageBox.Show(this, "Unable to find specified sound file or default Windows sound");
                        }
                    }
                    catch
                    {
                        lastError = Marshal.GetLastWin32Error();
                        if (lastError != 0)
                            MessageBox.Show(this, "Error " + lastError.ToString(), "PlaySound() failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                frmDevicePairing.OnPairingOver(result);
            }));
        }
        /// <summary>
        /// Link status callback. Device ID 0 is ignored. For any other device the database entry is
        /// updated on the window's thread with the new signal and listen state. Either its own row
        /// or its group's row is then redrawn.
        /// </summary>
        public void OnLinkStatus(uint deviceId, MyDevice.Signal signal, bool listen)
        {
            Debug.i(String.Format("[OBTEDORMainForm] OnLinkStatus [{0},{1},{2}]", deviceId, signal, listen));
            if (deviceId > 0)
            {
                MethodInvoker mi = delegate()
                {
                    MyDevice.Properties prop = new MyDevice.Properties();
                    CUUsbWrapper.tagUWALibDevSpeakerInfoEx muinfo = new CUUsbWrapper.tagUWALibDevSpeakerInfoEx();

                    // The fresh speaker info goes into gMuInfo and is what gets saved. The muinfo
                    // read from the database is used only as a buffer for the lookups.
                    CUHandler.globalCUObj.CUGetPairedMUInfo(deviceId, ref gMuInfo);
                    if (OBTEDORDatabase.GetPairedDevice(deviceId, ref prop, ref muinfo) == true)
                    {
                        prop.signal = signal;
                        prop.listen = listen;
                        // A device that has just reached green signal is checked for its image,
                        // which is downloaded if missing.
                        if (prop.signal == MyDevice.Signal.green)
                        {
                            SetDeviceImage((uint)prop.deviceId, ref prop);
                        }
                        OBTEDORDatabase.UpdatePairedDevice(prop, gMuInfo, true);
                        if (OBTEDORGroupDatabase.IsDeviceInGroup((uint)prop.deviceId) == true)
                        {
                            bool[] deviceList = new bool[32];
                            MyDevice.Properties devProp = new MyDevice.Properties();
                            MyDevice.Signal grpSignal = MyDevice.Signal.green;
                            bool grpListen = false;
                            Debug.i("Device is in Group update the signal");
                            // The group row combines its members: the signal is the smallest
                            // Signal value of any member, starting from green, and listen is true
                            // if any member is listening. For example, members at green and red
                            // give red if red is the smaller value.
                            OBTEDORGroupDatabase.GetGroupDeviceList((int)prop.groupId, ref deviceList);
                            for (uint device = 0; device < 32; device++)
                            {
                                if (deviceList[device] == true && OBTEDORDatabase.GetPairedDevice(device + 1, ref devProp, ref muinfo) == true)
                                {
                                    Debug.i(String.Format("Dev {0}, GroupSignal {1}, devSignal {2}", device + 1, grpSignal, devProp.signal));
                                    if (grpSignal > devProp.signal)
                                    {
                                        grpSignal = devProp.signal;
                                    }
                                    if (devProp.listen == true)
                                    {
                                        grpListen = true;
                                    }
                                }
                            }
                            // The group row is rebuilt from the group database and replaces the
                            // old one in the list and the toaster, with the flag true so it counts
                            // as a group.
                            MyDevice.Properties grpProp = new MyDevice.Properties();
                            if (OBTEDORGroupDatabase.GetGroupInfo((int)prop.groupId, ref grpProp.friendlyName, ref grpProp.listen) == true)
                            {
                                grpProp.groupId = prop.groupId;
                                grpProp.deviceType = MyDevice.DeviceType.Group;
                                grpProp.signal = grpSignal;
                                grpProp.listen = grpListen;
                                myDevicesControl.AddRow(grpProp, true);
                                ToasterPairedDevice.AddRow(grpProp, true);
                            }
                        }
                        else
                        {
                            Debug.i("[OBTEDORMainForm] OnLinkStatus");
                            myDevicesControl.AddRow(prop, false);
                            ToasterPairedDevice.AddRow(prop, false);
                        }
                    }
                };
                BeginInvoke(mi);
            }
        }

        #region Window Header


        /// <summary>
        /// Flags for the winmm PlaySound call; OnPairStatus combines async, no-wait and file-name.
        /// </summary>
        [Flags]
        public enum SoundFlags
        {
            SND_SYNC = 0x0000,  /* play synchronously (default) */
            SND_ASYNC = 0x0001,  /* play asynchronously */
            SND_NODEFAULT = 0x0002,  /* silence (!default) if sound not found */
            SND_MEMORY = 0x0004,  /* pszSound points to a memory file */
            SND_LOOP = 0x0008,  /* loop the sound until next sndPlaySound */
            SND_NOSTOP = 0x0010,  /* don't stop any currently playing sound */
            SND_NOWAIT = 0x00002000, /* don't wait if the driver is busy */
            SND_ALIAS = 0x00010000, /* name is a registry alias */
            SND_ALIAS_ID = 0x00110000, /* alias is a predefined ID */
            SND_FILENAME = 0x00020000, /* name is file name */
            SND_RESOURCE = 0x00040004, /* name is resource name or atom */
        }

        [DllImport("winmm.dll", SetLastError = true)]
        private static extern bool PlaySound(string pszSound, IntPtr hMod, SoundFlags sf);

        /// <summary>
        /// Places the header items left to right from the first logo's right edge. With the logo at
        /// x 388 and width 20, the title starts at 408. A 150 pixel title puts the audio image at
        /// 558, and its width of 84 puts the second title at 642.
        /// </summary>
        private void allignHeaderItems()
        {
            Size TextBounds = TextRenderer.MeasureText(labelTitle.Text, labelTitle.Font);
            Size TextBounds2 = TextRenderer.MeasureText(labelTitle2.Text, labelTitle2.Font);

            int x = pictureBoxHPIcon.Location.X + pictureBoxHPIcon.Width;
            labelTitle.Location = new Point(x, labelTitle.Location.Y);
            x = x + TextBounds.Width;
            BeatAudio.Location = new Point(x, BeatAudio.Location.Y);
            x = x + BeatAudio.Width;
            labelTitle2.Location = new Point(x, labelTitle2.Location.Y);
        }
        /// <summary>
        /// Drags the borderless window. The form moves by how far the cursor has gone from the
        /// point saved on mouse down; because that point is relative to the control that moves with
        /// the form, the offset starts again after each move. A press at (100,10) followed by a
        /// move to (105,12) shifts the form 5 right and 2 down.
        /// </summary>
        private void Header_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int xDiff = e.X - currentPos.X;
                int yDiff = e.Y - currentPos.Y;

                MethodInvoker mi = delegate
                {
                    this.Location = new Point(this.Location.X + xDiff, this.Location.Y + yDiff);
                };

                this.BeginInvoke(mi);
            }
        }
        // The variable to store the current location of the cursor
        private Point currentPos = new Point();
        /// <summary>
        /// Saves the press point in the coordinates of the header control that raised the event;
        /// panel, logo, title and audio image all share this handler.
        /// </summary>
        private void Header_MouseDown(object sender, MouseEventArgs e)
        {
            currentPos.X = e.X;
            currentPos.Y = e.Y;

        }
        /// <summary>
        /// The close button only hides the window; the process keeps running in the tray, and the
        /// form really closes through the Quit menu item.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void buttonMinimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// With the assistant open, the arrow closes it (first resetting the assistant to its
        /// start) and brings back the earlier layout. With the assistant closed, it collapses the
        /// detected pane, leaving only the show arrow and the paired list. The region is set for
        /// whichever layout results.
        /// </summary>
        private void pictureBoxHideDetect_Click(object sender, EventArgs e)
        {
            if (this.assistantMasterDevicesControl1.Visible)
            {
                //set the assistant to first page, to start everything from first step.
                this.assistantMasterDevicesControl1.raiseCloseButtonClick();

                assistantMasterDevicesControl1.Hide();

                {
                    SetPictureBoxHide();
                    if (this.isPictureBoxShowIconVisibled)
                    {
                        this.pictureBoxShow.Show();
                        this.SetRegion(this.assistantMasterDevicesControl1.Width, 2);
                    }
                    else
                    {
                        this.SetRegion(this.assistantMasterDevicesControl1.Width - this.detectedDevicesControl.Width);    //mandatory to work! show manager page
                        this.detectedDevicesControl.Show();
                    }
                }
            }
            else
            {
                this.pictureBoxShow.Show();
                this.SetRegion(this.assistantMasterDevicesControl1.Width, 2);   //mandatory to work! show page
            }
        }

        /// <summary>
        /// Brings back the collapsed side pane. The detected pane shows with a region cut 30 pixels
        /// from the left when the assistant is hidden. When the assistant is visible, the detected
        /// pane stays hidden and the region covers the full width.
        /// </summary>
        private void pictureBoxShow_Click(object sender, EventArgs e)
        {
            this.pictureBoxShow.Hide();

            if (!this.assistantMasterDevicesControl1.Visible)
            {
                this.detectedDevicesControl.Visible = true;
                this.SetRegion(this.assistantMasterDevicesControl1.Width - this.detectedDevicesControl.Width);
            }
            else
            {
                this.detectedDevicesControl.Visible = false;
                this.SetRegion(0);
            }
        }

        /// <summary>
        /// Clips the window to a rounded-top rectangle from leftPos to the form's right edge. In
        /// right-to-left cultures, a non-zero leftPos instead keeps the left edge at 0 and pulls
        /// the right edge in. For a 790-wide form, SetRegion(215, 2) gives 215..790 normally and
        /// 0..573 in right-to-left cultures; SetRegion(0) always gives 0..790.
        /// </summary>
        private void SetRegion(int leftPos, int RTL_adjustment = 0)
        {
            int x = this.Width;
            if (Culture.IsRightToLeftCulture() && leftPos != 0)
            {
                this.regionWidth = x = this.Width - leftPos - RTL_adjustment;
                leftPos = 0;
            }

            this.leftPos = leftPos;
            GraphicsPath da = new GraphicsPath();
            // Top corners are quarter circles of diameter diam, radius 8, which is why the side
            // lines start at y 8.
            da.AddArc(leftPos, 0, diam, diam, 180, 90);
            da.AddArc(x - diam, 0, diam, diam, 270, 90);
            // We are now left with a line that goes directly to the bottom left
            // of the control. Lets draw those lines
            Point[] s = { new Point(leftPos, 8), new Point(leftPos, this.Height), new Point(x, this.Height), new Point(x, 8) };
            da.AddLines(s);
            // The old region is disposed only after the new one has been set, so the window always
            // has a valid region.
            Region old = this.Region;
            this.Region = new Region(da);
            da.Dispose();
            if (old != null)
            {
                old.Dispose();
            }
        }
        #endregion Window Header

        /// <summary>
        /// Looks for the help file in three places. First the full UI culture, for example
        /// ".\fr-FR\" + prefix + "fr-FR.chm". Then the two-letter language name, with "nn" and "nb"
        /// mapped to "no". Then the English file, which is opened without checking whether it
        /// exists.
        /// </summary>
        private void pictureBoxHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Trace.WriteLine("[OBTEDORMainForm] pictureBoxHelp");
            string language_code;
            language_code = System.Globalization.CultureInfo.CurrentUICulture.Name;

            Debug.i("\nCurrent Culture : " + language_code);

            String filename = (".\\" + language_code + "\\" + HelpFileNamePrefix + language_code + ".chm");
            if (File.Exists(filename))
            {
                Help.ShowHelp(this, filename);
            }
            else
            {
                Debug.e("Error : No Chm file " + filename);
                language_code = StringResourceInfo.twoLetterISOName;
                if (language_code.Equals("nn") || language_code.Equals("nb"))
                {
                    language_code = "no";
                }
                filename = (".\\" + language_code + "\\" + HelpFileNamePrefix + language_code + ".chm");
                Debug.i("TwoLetterISOLanguageName : " + language_code);
                if (File.Exists(filename))
                {
                    Help.ShowHelp(this, filename);
                }
                else
                {
                    Debug.e("Error : No Chm file " + filename);
                    filename = (".\\en\\" + HelpFileNamePrefix + "en.chm");
                    Debug.i("Selecting Default : " + filename);
                    Help.ShowHelp(this, filename);
                }
            }
        }
        private void pictureBoxDetectPaneBottonDelete_Click(object sender, EventArgs e)
        {

        }


        private void pictureBoxDetectPaneBottomRescan_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Draws the divider under the home title at 65 pixels, scaled for currentDPI, from the
        /// left of the header panel to its right edge.
        /// </summary>
        private void panelMyDevicesHeader_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawLine(ObtedorPaintHelper.myDevicesHeaderLinePen, new Point(MyDevice.getScaledPixel(0, currentDPI), MyDevice.getScaledPixel(65, currentDPI)), new Point(panelMyDevicesHeader.Location.X + panelMyDevicesHeader.Width, MyDevice.getScaledPixel(65, currentDPI)));
        }


        /// <summary>
        /// Opens the pairing dialog for a device. While a pairing is running, a click for a
        /// different device is ignored, but the same device may open it again. The dialog is modal
        /// over a skin on top of the main form and centred on it.
        /// </summary>
        public void OnPairEventHandler(uint DeviceId)
        {
            if (frmDevicePairing.pairingInitiated && CurrentPairDevice != DeviceId)
            {
                return;
            }

            this.CurrentPairDevice = DeviceId;
            MainFormSkin mNewSkin = new MainFormSkin(this);
            mNewSkin.Show(this);
            frmDevicePairing.SetLocationAsPerParent(this.Location, this.Size);
            frmDevicePairing.ShowDialog(mNewSkin);
            this.TopMost = true;
            mNewSkin.Hide();
            // The pairing form is kept for the next time; the skin is released.
            frmDevicePairing.Owner = null;
            mNewSkin.Dispose();
        }

        public void OnPairDevice(uint DeviceId)
        {
            CUHandler.GlobalCUObj.CUPair(DeviceId);
        }

        /// <summary>
        /// Scan callback from the handler, applied on the window's thread. A found device joins the
        /// detected pane unless the user has deleted it; a lost device leaves both detected lists.
        /// </summary>
        public void OnScanOver(MyDevice.Properties prop, bool remove)
        {
            {
                BeginInvoke(new MethodInvoker(delegate()
                {
                    if (remove == false)
                    {
                        if (OBTEDORSettings.CheckDeletedDeviceList(prop.uId) == false)
                        {
                            myDevicesControl.SetDisplayForScannedDevices();
                            detectedDevicesControl.AddRow(prop);
                            // The device-found toaster shows only when notifications are on,
                            // nothing is paired yet and the main window is hidden; the no-device
                            // toaster is closed first.
                            if (OBTEDORSettings.DontShowNewDeviceDetected == false && myDevicesControl.IsDeviceListEmpty() == true)
                            {
                                HideToaster(ToasterNoDevice);
                                if (this.Visible == false)
                                    ShowToaster(ToasterDeviceFound, false);
                            }
                        }
                    }
                    else
                    {
                        detectedDevicesControl.RemoveRow(prop.deviceId);
                        if (detectedDevicesControl.IsDeviceListEmpty() == true)
                        {
                            myDevicesControl.SetDisplayForNoScannedDevices();
                        }
                        else
                        {
                            myDevicesControl.SetDisplayForScannedDevices();
                        }
                        assistantMasterDevicesControl1.assistantPageOneControlPairedDevice1.RemoveRow(prop.deviceId);
                    }
                }));
            }
        }

        /// <summary>
        /// Several handlers set TopMost after a dialog closes; deactivating or leaving the form
        /// clears it again, so other windows can come in front.
        /// </summary>
        private void OBTEDORMainForm_Deactivate(object sender, EventArgs e)
        {
            this.TopMost = false;
        }

        private void OBTEDORMainForm_Leave(object sender, EventArgs e)
        {
            this.TopMost = false;
        }

        private void OBTEDORMainForm_MouseHover(object sender, EventArgs e)
        {
            ToasterDeviceFound.Hide();
        }

        /// <summary>
        /// Disposing the tray icon removes it from the notification area when the form really
        /// closes.
        /// </summary>
        private void OBTEDORMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            notifyIconOBTEDOR.Dispose();
        }

        /// <summary>
        /// Puts a toaster on the screen that holds the main form and keeps it on top. It shows
        /// nothing while the disable confirmation is open. In right-to-left cultures it goes at the
        /// lower left, 10 from the edge and 30 above the bottom. Otherwise, when it is not tied to
        /// the cursor, it goes at the lower right, 10 in from both edges.
        /// </summary>
        private void ShowToaster(Form ToasterForm, bool Curser)
        {
            if (disableWirelessManagerPopupActive == true)
            {
                return;
            }
            Rectangle workArea = Screen.GetWorkingArea(DesktopBounds);
            int x = 0;
            int y = 0;

            // if Right to left, set on lower left
            if (Culture.IsRightToLeftCulture())
            {
                x = HANMAINFORM_HSPACING;
                y = workArea.Bottom - ToasterForm.Height - 30;
            }
            else if (Curser)
            {
                // Near the cursor, the toaster goes right-aligned on the right half of the work
                // area, or starts at the cursor on the left half. In the lower half it goes above
                // the cursor. On a 1920x1040 area at cursor (1500,1030) with a 300x200 toaster,
                // that gives x 1610 and y 800.
                var p = Cursor.Position;
                x = p.X;
                y = Cursor.Position.Y;

                if (p.X > workArea.Right / 2)
                    x = workArea.Right - ToasterForm.Width - HANMAINFORM_HSPACING;
                else
                    x = p.X;
                if (p.Y > workArea.Bottom / 2)
                    y = y - ToasterForm.Height - workArea.Y - 30;
            }
            else
            {
                x = workArea.Right - ToasterForm.Width - HANMAINFORM_HSPACING;
                y = workArea.Bottom - ToasterForm.Height - HANMAINFORM_HSPACING;
            }
            ToasterForm.SetDesktopLocation(x, y);
            ToasterForm.Show();
            ToasterForm.TopMost = true;
        }
        private void HideToaster(Form ToasterForm)
        {
            ToasterForm.Hide();
        }

        /// <summary>
        /// Left click on the tray icon. If the window is visible it is only brought back on top.
        /// Otherwise one of the three toasters is toggled, or nothing happens when the device is
        /// absent or the manager disabled. A second click on the same case hides its toaster again.
        /// </summary>
        private void notifyIconOBTEDOR_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                //When main form is visible, do not show toast nor take any other action.
                if (this.Visible)
                {
                    if (this.TopMost == false)
                    {
                        this.Show();
                        this.WindowState = FormWindowState.Normal;
                        this.Activate();
                        this.TopMost = true;
                    }
                    return;
                }

                if (!CUConnected || OBTEDORSettings.DisableWirelessAudioManager)
                {
                    return;
                }

                // Becomes 1 as soon as a step has chosen a toaster, so the later steps are
                // skipped; paired devices win over detected ones, and the no-device toaster is the
                // last choice.
                uint toasterChosen = 0;

                //Step1.whether there is device in paired device list
                if (!myDevicesControl.IsDeviceListEmpty())    // if auto display is off still need to know the current Status.
                {
                    toasterChosen = 1;
                    // if window's button for "X" is clicked the form is only hidden not closed
                    // so to skip this undesired case, check explicitely whether the form is visible.
                    if (!this.ToasterPairedDevice.Visible)
                    {
                        HideToaster(ToasterDeviceFound);
                        HideToaster(ToasterNoDevice);
                        ShowToaster(ToasterPairedDevice, true);
                    }
                    else
                    {
                        HideToaster(ToasterPairedDevice);
                    }
                }

                //Step2.whether there is device in Available device list
                if (toasterChosen == 0 && !detectedDevicesControl.IsDeviceListEmpty())
                {
                    // With notifications off, a click while devices are detected but none paired
                    // opens the main window instead of the device-found toaster.
                    toasterChosen = 1;
                    // if window's button for "X" is clicked the form is only hidden not closed
                    // so to skip this undesired case, check explicitely whether the form is visible.
                    if (!this.ToasterDeviceFound.Visible)
                    {
                        HideToaster(ToasterNoDevice);
                        HideToaster(ToasterPairedDevice);

                        if (!OBTEDORSettings.DontShowNewDeviceDetected)
                        {
                            ShowToaster(ToasterDeviceFound, true);
                        }
                        else
                        {
                            this.Show();
                            this.WindowState = FormWindowState.Normal;
                            this.Activate();
                            this.TopMost = true;
                        }
                    }
                    else
                    {
                        HideToaster(ToasterDeviceFound);
                    }
                }

                //Step3. if no device
                if (toasterChosen == 0)
                {
                    // Neither paired nor detected devices: the no-device toaster is shown, or
                    // hidden if it is already visible.
                    if (!this.ToasterNoDevice.Visible)
                    {
                        HideToaster(ToasterDeviceFound);
                        HideToaster(ToasterPairedDevice);
                        ShowToaster(ToasterNoDevice, true);
                    }
                    else
                    {
                        HideToaster(ToasterNoDevice);
                    }

                }
            }
        }
        #region"Handle ALT+TAB to avid & dark shadow can touch & overlap"
        /// <summary>
        /// Adds the drop-shadow, minimize-box and double-click class style bits and the
        /// minimize-box window style when the window is created. The extended style takes the
        /// right-to-left layout bits from Culture.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= (CS_DROPSHADOW | WS_MINIMIZEBOX | CS_DBLCLKS);
                cp.Style |= WS_MINIMIZEBOX;
                cp.ExStyle |= Culture.GetRightToLeftLayout();   // RTL
                return cp;
            }
        }
        #endregion"Handle ALT+TAB to avid & dark shadow can touch & overlap"

        #region "Horizontal Line across form at footer"
        /* @~English This event is raised when the form needs to draw itself.
                @param sender - The object that raised this event.
                @param e - The paint event data.
        */
        private void OBTEDORMainForm_Paint(object sender, PaintEventArgs e)
        {
            // Draws the footer line one pixel above the row of bottom icons (y 410), across the
            // width of the home header from 249 to 743.
            e.Graphics.DrawLine(
                ObtedorPaintHelper.myDevicesFooterLinePen,
                new Point(panelMyDevicesHeader.Location.X, pictureBoxSettings.Location.Y - 1),
                new Point(panelMyDevicesHeader.Location.X + panelMyDevicesHeader.Width, pictureBoxSettings.Location.Y - 1));
        }
        #endregion

        #region"Add action when click Shield"
        /// <summary>
        /// Shows the pressed image on the assistant icon and opens the assistant panel.
        /// </summary>
        private void pictureBoxShield_Click(object sender, EventArgs e)
        {
            this.pictureBoxShield.Image = Properties.Resources.WAA_hit;
            this.InvokeAssistantPanel();
        }
        /// <summary>
        /// Opens the assistant over the left side, or does nothing if it is already open. The
        /// assistant lists are rebuilt from the current paired and detected lists, the side arrow
        /// becomes a close image, and the region covers the full width. The show arrow's state is
        /// saved so that closing can bring it back.
        /// </summary>
        public void InvokeAssistantPanel()
        {
            if (this.assistantMasterDevicesControl1.Visible == true)
            {
                //then no need to do anything to show it again (show pannal of start).
                return;
            }

            if (this.pictureBoxShow.Visible == true)
                this.isPictureBoxShowIconVisibled = true;
            else
                this.isPictureBoxShowIconVisibled = false;
            this.pictureBoxShow.Hide();
            this.pictureBoxHideDetect.BackgroundImage = Properties.Resources.close;

            // Each list holds at most 32 rows, matching the 32 paired-device slots; the shared
            // array is reused for every copy below.
            MyDevice.Properties[] devices = new MyDevice.Properties[32];
            uint devCount = assistantMasterDevicesControl1.assistantPageOneControlPairedDevice.GetAllRows(ref devices, 32);
            for (uint j = 0; j < devCount; j++)
            {
                assistantMasterDevicesControl1.assistantPageOneControlPairedDevice.RemoveRow(devices[j].deviceId);
            }

            // Paired rows are added with true and detected rows with false, so the assistant can
            // tell the two sets apart.
            devCount = myDevicesControl.GetAllRows(ref devices, 32);
            for (uint j = 0; j < devCount; j++)
            {
                assistantMasterDevicesControl1.AddRow(devices[j], true);
            }

            devCount = assistantMasterDevicesControl1.assistantPageOneControlPairedDevice1.GetAllRows(ref devices, 32);
            for (uint j = 0; j < devCount; j++)
            {
                assistantMasterDevicesControl1.assistantPageOneControlPairedDevice1.RemoveRow(devices[j].deviceId);
            }
            devCount = detectedDevicesControl.GetAllDevices(ref devices, 32);
            for (uint j = 0; j < devCount; j++)
            {
                assistantMasterDevicesControl1.AddRow(devices[j], false);
            }

            assistantMasterDevicesControl1.LoadFirstPage();
            assistantMasterDevicesControl1.Show();

            // The detected pane is hidden because the assistant takes its place, and SetRegion(0)
            // makes the whole window width visible.
            this.detectedDevicesControl.Visible = false;
            this.SetRegion(0);
        }
        #endregion

        #region"Add event when click settings"
        /// <summary>
        /// Opens the settings dialog modally over a skin at 60 percent opacity, so the main window
        /// shows dimmed behind it. The dialog and the skin are both disposed once it closes.
        /// </summary>
        private void pictureBoxSettings_Click(object sender, EventArgs e)
        {
            MainFormSkin mNewSkin = new MainFormSkin(this);
            mNewSkin.Show(this);
            mNewSkin.Opacity = 0.6;

            this.pictureBoxSettings.Image = Properties.Resources.settings_hit;
            SettingsForm mCreate = new SettingsForm(this.Location, this.Size, this);
            mCreate.ShowDialog(mNewSkin);
            mNewSkin.Hide();
            mCreate.Dispose();
            mNewSkin.Dispose();

            // Overcome Welcome form Top most change
            this.TopMost = true;
        }
        #endregion"Add event when click settings"

        #region"Mouse action on Pictureboxs"
        private void pictureBoxSettings_MouseHover(object sender, EventArgs e)
        {
            this.pictureBoxSettings.Image = Properties.Resources.settings_hover;

            // Right-aligns the tooltip 10 pixels in from the form edge: a 55-wide label sits at x
            // 725 on the 790-wide form.
            this.labelSettingsTooltip.Location = new System.Drawing.Point(HANMAINFORM_WIDTH - labelSettingsTooltip.Width - HANMAINFORM_HSPACING, labelSettingsTooltip.Location.Y);
            this.labelSettingsTooltip.Visible = true;
        }

        private void pictureBoxSettings_MouseLeave(object sender, EventArgs e)
        {
            this.pictureBoxSettings.Image = Properties.Resources.settings_normal;

            this.labelSettingsTooltip.Visible = false;
        }
        /// <summary>
        /// Builds a group from paired speakers. At least two rows that are not groups must exist,
        /// otherwise nothing opens. On OK with more than one speaker checked, a group ID is
        /// reserved. Each checked speaker is then linked to it in both databases, its row is
        /// replaced by one group row, and the group gets combined listen and signal values.
        /// </summary>
        private void labelCreateGroup_Click(object sender, EventArgs e)
        {
            ObtedorCreateGroupForm CreateGroup = new ObtedorCreateGroupForm(this);
            MyDevice.Properties[] devices = new MyDevice.Properties[32];
            uint devCount = this.myDevicesControl.GetAllRows(ref devices, 32);
            uint availDevice = 0;
            for (int j = 0; j < devCount; j++)
            {
                if (devices[j].deviceType != MyDevice.DeviceType.Group)
                {
                    CreateGroup.AddRow(devices[j], false);
                    availDevice++;
                }
            }
            if (availDevice < 2)
            {
                return;
            }
            this.CreateGroup.Image = Properties.Resources.create_group_hit;

            MainFormSkin mNewSkin = new MainFormSkin(this);
            mNewSkin.Show(this);
            DialogResult result = CreateGroup.ShowDialog(mNewSkin);
            mNewSkin.Hide();
            // Overcome Clicked Group Creating form Top most change
            this.TopMost = true;
            if (result == DialogResult.OK)
            {
                List<int> CheckedDevices = CreateGroup.GetSelectedDevices();
                // Refills the devices array with the checked speakers' properties and count. The
                // loop below reads from that array, while row removal uses the ID list from
                // GetSelectedDevices.
                uint CheckedDevCount = CreateGroup.myGroupListControl.GetAllCheckedDeviceItems(ref devices, 32);
                if (CheckedDevices.Count > 1)
                {
                    int grpId = 0;
                    MyDevice.Properties prop = new MyDevice.Properties();
                    prop.deviceType = MyDevice.DeviceType.Group;
                    prop.friendlyName = CreateGroup.titleNameTextBox.Text;
                    grpId = OBTEDORGroupDatabase.AddGroup(CreateGroup.titleNameTextBox.Text, true);
                    // No free group ID, or Group.db not written: the speakers stay as they are.
                    if (grpId < 0)
                    {
                        this.CreateGroup.Image = Properties.Resources.create_group;
                        mNewSkin.Dispose();
                        return;
                    }
                    bool listen = false;
                    MyDevice.Signal sig = MyDevice.Signal.green;
                    for (int i = 0; i < CheckedDevCount; i++)
                    {
                        OBTEDORGroupDatabase.UpdateGroupDevice(grpId, (uint)devices[i].deviceId, true);
                        if (devices[i].listen == true)
                        {
                            listen = true;
                        }
                        OBTEDORDatabase.UpdateGroupId((uint)devices[i].deviceId, (uint)grpId);
                        // The group signal only gets worse as speakers are read: green can drop to
                        // yellow or red, yellow to red, and red stays. Checked speakers at green,
                        // yellow and red give yellow after the second and red after the third.
                        switch (sig)
                        {
                            case MyDevice.Signal.green:
                                if (devices[i].signal == MyDevice.Signal.yellow)
                                    sig = MyDevice.Signal.yellow;
                                else if (devices[i].signal == MyDevice.Signal.red)
                                    sig = MyDevice.Signal.red;
                                break;
                            case MyDevice.Signal.yellow:
                                if (devices[i].signal == MyDevice.Signal.red)
                                    sig = MyDevice.Signal.red;
                                break;
                            default:
                                break;
                        }
                    }
                    foreach (int dev in CheckedDevices)
                    {
                        this.myDevicesControl.RemoveRow(dev, false);
                        ToasterPairedDevice.RemoveRow(dev, false);
                    }
                    prop.groupId = (uint)grpId;
                    prop.listen = listen;
                    prop.signal = sig;
                    this.myDevicesControl.AddRow(prop, true);
                    ToasterPairedDevice.AddRow(prop, true);
                }
            }
            this.CreateGroup.Image = Properties.Resources.create_group;
            // The dialog is read; the skin that owns it is released with it.
            mNewSkin.Dispose();
        }
        /// <summary>
        /// Quit turns off the default speaker and stops the device if a handle is open, then closes
        /// the form. OnClosing also runs and de-initializes the handler.
        /// </summary>
        private void quitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CUHandler.GlobalCUObj.IsCUDeviceHandleThere() == true)
            {
                CUHandler.globalCUObj.CUDefaultSpeaker(false);
                CUHandler.GlobalCUObj.CUStopDevice();
            }
            Close();
        }

        /// <summary>
        /// Marks every paired speaker red with both link bytes zeroed, saves it, and passes it to
        /// OnLinkStatus so that group rows are updated too. Ungrouped speakers are redrawn here
        /// straight away.
        /// </summary>
        public void UpdateMULinkStatusInDisableState()
        {
            MyDevice.Properties prop = new MyDevice.Properties();
            CUUsbWrapper.tagUWALibDevSpeakerInfoEx muInfo = new CUUsbWrapper.tagUWALibDevSpeakerInfoEx();
            for (uint deviceID = 0; deviceID < 32; deviceID++)
            {
                if (OBTEDORDatabase.GetPairedDevice(deviceID + 1, ref prop, ref muInfo) == true)
                {
                    muInfo.byLinkStatus_AGCD = 0;
                    muInfo.byLinkStatus_QUIN = 0;
                    prop.signal = MyDevice.Signal.red;
                    if (!OBTEDORGroupDatabase.IsDeviceInGroup((uint)prop.deviceId))
                    {
                        Debug.i("[OBTEDORMainForm] UpdateMULinkStatusInDisableState");
                        myDevicesControl.AddRow(prop, false);
                        ToasterPairedDevice.AddRow(prop, false);
                    }
                    OBTEDORDatabase.UpdatePairedDevice(prop, muInfo, false);
                    OnLinkStatus(deviceID + 1, prop.signal, prop.listen);
                }
            }
        }

        /// <summary>
        /// Toggles the manager. When enabled, it asks for confirmation (unless a ClickEventArgs
        /// with skipDialog set came in), stops the device and marks everything offline. When
        /// disabled, it starts the device again. Only a real menu click, not a ClickEventArgs call,
        /// writes the radio state: 1 on disable and 0 on enable.
        /// </summary>
        private void disableManagerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A second click while the confirmation is still open is ignored.
            if (this.disableWirelessManagerPopupActive == true)
            {
                return;
            }
            if (OBTEDORSettings.DisableWirelessAudioManager == false)
            {
                this.disableWirelessManagerPopupActive = true;

                // Hide Balloons
                HideToaster(this.ToasterDeviceFound);
                HideToaster(this.ToasterNoDevice);
                HideToaster(this.ToasterPairedDevice);

                // The type name check tells a call from RaiseDisableManagerToolStripMenuItemClick
                // apart from a menu click. confirmationResult starts as OK, so a skipped dialog
                // counts as confirmed.
                ClickEventArgs eArgs = null;
                DialogResult confirmationResult = DialogResult.OK;
                string eArgsClassName = e.GetType().ToString();
                if (eArgsClassName.Equals("OBTEDOR.ClickEventArgs"))
                {
                    eArgs = (ClickEventArgs)e;
                    if (eArgs.skipDialog == false)
                    {
                        DisableHPWirelessAudioAlert ConfirmationForm = new DisableHPWirelessAudioAlert(this.Location, this.Size, this);
                        ConfirmationForm.TopMost = true;
                        confirmationResult = ConfirmationForm.ShowDialog();
                    }
                }
                else
                {
                    DisableHPWirelessAudioAlert ConfirmationForm = new DisableHPWirelessAudioAlert(this.Location, this.Size, this);
                    ConfirmationForm.TopMost = true;
                    confirmationResult = ConfirmationForm.ShowDialog();
                }

                // The device is stopped and the lists reset only when a device handle is open; the
                // setting, menu text and disabled notification toggle change whether or not the
                // device is present.
                if (confirmationResult == DialogResult.OK)
                {
                    OBTEDORSettings.DisableWirelessAudioManager = true;
                    if (CUHandler.GlobalCUObj.IsCUDeviceHandleThere() == true)
                    {
                        CUHandler.globalCUObj.CUDefaultSpeaker(false);
                        CUHandler.GlobalCUObj.CUStopDevice();
                        SetNotifyIcon(false);
                        ClearAvailableDevices();
                        UpdateMULinkStatusInDisableState();
                    }
                    this.disableManagerToolStripMenuItem.Text = StringResourceInfo.myResource.GetString("ToolTipRightClickWirelessAudioIconLineFive", StringResourceInfo.myCultureInfo);
                    this.disableNotificationToolStripMenuItem.Enabled = false;
                }
                disableWirelessManagerPopupActive = false;
                if (eArgs == null)
                {
                    Debug.i("Disabling Register");
                    OBTEDORSettings.UpdateRadioState(1);
                }
            }
            else
            {
                System.Diagnostics.Trace.WriteLine("[ObtedorMainForm] disableManagerToolStripMenuItem_Click");
                // The icon shows the enabled state only when the device started.
                SetNotifyIcon(CUHandler.globalCUObj.CUStartDevice(true) == 0);

                // The manager counts as enabled even if the start failed; in that case only the
                // tray icon shows the disabled image.
                OBTEDORSettings.DisableWirelessAudioManager = false;
                disableNotificationToolStripMenuItem.Enabled = true;
                launchManagerToolStripMenuItem.Enabled = true;
                this.disableManagerToolStripMenuItem.Text = StringResourceInfo.myResource.GetString("ToolTipRightClickWirelessAudioIconLineThree", StringResourceInfo.myCultureInfo);
                string eArgsClassName = e.GetType().ToString();
                if (!eArgsClassName.Equals("OBTEDOR.ClickEventArgs"))
                {
                    OBTEDORSettings.UpdateRadioState(0);
                }
            }
        }

        /// <summary>
        /// CheckOnClick has already flipped the check mark before Click fires, so the setting takes
        /// the new state.
        /// </summary>
        private void disableNotificationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OBTEDORSettings.DontShowNewDeviceDetected = this.disableNotificationToolStripMenuItem.Checked;
        }

        /// <summary>
        /// The show message goes to all top-level windows; this form receives it in its own WndProc
        /// and brings itself forward.
        /// </summary>
        private void launchManagerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Program.PostMessage((IntPtr)HWND_BROADCAST, Program.WM_SHOWME, IntPtr.Zero, IntPtr.Zero);
        }

        private void notifyIconOBTEDOR_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// The check mark is read again from the setting every time the menu opens, so changes made
        /// elsewhere, such as in the settings dialog, show up in it.
        /// </summary>
        private void notifyIconContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (OBTEDORSettings.DontShowNewDeviceDetected == true)
            {
                disableNotificationToolStripMenuItem.Checked = true;
            }
            else
            {
                disableNotificationToolStripMenuItem.Checked = false;
            }
        }

        private void OBTEDORMainForm_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs once for a form created hidden: the first time it becomes visible while minimized,
        /// its state goes back to Normal and it hides again. In right-to-left cultures the region
        /// is set again after that.
        /// </summary>
        private void OBTEDORMainForm_VisibleChanged(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized && InitialVisiblity == false)
            {
                WindowState = FormWindowState.Normal;
                InitialVisiblity = true;
                this.Hide();
                if (Culture.IsRightToLeftCulture())
                    this.SetRegion(this.assistantMasterDevicesControl1.Width - this.detectedDevicesControl.Width);
            }
        }
        #endregion"Mouse action on Pictureboxs"

        /// <summary>
        /// Shows the hover image and the assistant tooltip, right-aligned 10 pixels from the form
        /// edge.
        /// </summary>
        private void pictureBoxShield_MouseHover(object sender, EventArgs e)
        {
            this.pictureBoxShield.Image = Properties.Resources.WAA_hover;
            this.toolTipAssistantIconLabel.Location = new Point(HANMAINFORM_WIDTH - toolTipAssistantIconLabel.Width - HANMAINFORM_HSPACING, toolTipAssistantIconLabel.Location.Y);
            this.toolTipAssistantIconLabel.Visible = true;
        }

        private void pictureBoxShield_MouseLeave(object sender, EventArgs e)
        {
            this.pictureBoxShield.Image = Properties.Resources.WAA_normal;
            this.toolTipAssistantIconLabel.Visible = false;
        }

        /// <summary>
        /// The hover and normal images are used only when more than one row is in the paired list;
        /// otherwise the icon keeps its disabled image. The tooltip shows either way.
        /// </summary>
        private void CreateGroup_MouseHover(object sender, EventArgs e)
        {
            if (myDevicesControl.GetCountOfDevices() > 1)
            {
                this.CreateGroup.Image = Properties.Resources.create_group_hover;
            }
            this.toolTipCreateGroupIconLabel.Visible = true;
        }

        private void CreateGroup_MouseLeave(object sender, EventArgs e)
        {
            if (myDevicesControl.GetCountOfDevices() > 1)
            {
                this.CreateGroup.Image = Properties.Resources.create_group;
            }
            this.toolTipCreateGroupIconLabel.Visible = false;

        }

        /// <summary>
        /// Runs the disable toggle with a ClickEventArgs whose skipDialog is true, so no
        /// confirmation appears and no radio state is written.
        /// </summary>
        public void RaiseDisableManagerToolStripMenuItemClick()
        {
            ClickEventArgs eventArgs = new ClickEventArgs(true);
            this.disableManagerToolStripMenuItem_Click(this, eventArgs);
        }
    }

}
