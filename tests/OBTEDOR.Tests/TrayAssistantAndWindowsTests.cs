using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using OBTEDOR;
using Xunit;

namespace OBTEDOR.Tests
{
    public class TrayAssistantAndWindowsTests
    {
        static void TrayClick(Rig rig)
        {
            Rig.Call(rig.Form, "notifyIconOBTEDOR_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        static Form Toaster(Rig rig, string name)
        {
            return (Form)Rig.Field(rig.Form, name);
        }

        [Fact]
        public void Tray_LeftClickShowsTheToasterForWhatThereIs()
        {
            Rig.ClearData();
            Rig.Hardware(Rig.Dongle());
            using (Rig rig = Rig.Start(false))
            {
                TrayClick(rig);
                Assert.True(Toaster(rig, "ToasterNoDevice").Visible);

                Rig.Hardware(Rig.Dongle(Rig.Kitchen));
                Rig.Until(() => rig.Detected.Length == 1);
                Toaster(rig, "ToasterDeviceFound").Hide();
                TrayClick(rig);
                Assert.True(Toaster(rig, "ToasterDeviceFound").Visible);
                Assert.False(Toaster(rig, "ToasterNoDevice").Visible);

                rig.Pair(1);
                rig.Form.Hide();
                TrayClick(rig);
                Assert.True(rig.Form.ToasterPairedDevice.Visible);
                // Its outline follows its height as rows come and go.
                using (System.Drawing.Graphics g = rig.Form.ToasterPairedDevice.CreateGraphics())
                    Assert.Equal(rig.Form.ToasterPairedDevice.Height, (int)rig.Form.ToasterPairedDevice.Region.GetBounds(g).Height);
                ToasterDeviceItem row = Rig.Rows((Control)Rig.Field(rig.Form.ToasterPairedDevice, "pairedDevicesToasterControl1"), "devicesPanel").Cast<ToasterDeviceItem>().Single();
                Rig.Call(row, "pictureBoxCheckButton_Click");
                Assert.False(Rig.Stored(1).listen);
            }
        }

        [Fact]
        public void Tray_MenuKeepsNotificationsDisablesEnablesAndQuits()
        {
            using (Rig rig = Rig.Start(Rig.Dongle(Rig.Kitchen)))
            {
                rig.Form.disableNotificationToolStripMenuItem.Checked = true;
                Rig.Call(rig.Form, "disableNotificationToolStripMenuItem_Click");
                Rig.Until(() => rig.Detected.Length == 1);

                rig.Form.Hide();
                Rig.Call(rig.Form, "launchManagerToolStripMenuItem_Click");
                Rig.Until(() => rig.Form.Visible, 5);

                Rig.OnDialog<DisableHPWirelessAudioAlert>(f => f.DialogResult = DialogResult.OK);
                Rig.Call(rig.Form, "disableManagerToolStripMenuItem_Click");
                Assert.True(OBTEDORSettings.DisableWirelessAudioManager);
                Assert.False(CUHandler.GlobalCUObj.IsCUDeviceHandleThere());
                Assert.Empty(rig.Detected);

                Rig.Call(rig.Form, "disableManagerToolStripMenuItem_Click");
                Assert.False(OBTEDORSettings.DisableWirelessAudioManager);
                Assert.True(CUHandler.GlobalCUObj.IsCUDeviceHandleThere());
                Rig.Until(() => rig.Detected.Length == 1);
            }
            using (Rig rig = Rig.Start())
            {
                Assert.True(rig.Form.disableNotificationToolStripMenuItem.Checked);
                CUUsbWrapper dongle = CUHandler.GlobalCUObj.CuObject;
                // The tray icon goes with the window: one left to the finalizer keeps Mono from ending.
                bool trayIconGone = false;
                ((NotifyIcon)Rig.Field(rig.Form, "notifyIconOBTEDOR")).Disposed += delegate { trayIconGone = true; };
                Rig.Call(rig.Form, "quitToolStripMenuItem_Click");
                Assert.True(rig.Form.IsDisposed);
                Assert.True(trayIconGone);
                Assert.Equal(0u, dongle.DevHandle);
            }
        }

        static int Page(Rig rig)
        {
            return (int)Rig.Field(Rig.Field(rig.Form, "assistantMasterDevicesControl1"), "CurrentLoadedAssistantPage");
        }

        [Fact]
        public void Assistant_WalksThePagesForNoSpeakerAndForAPairedOne()
        {
            using (Rig rig = Rig.Start(Rig.Dongle()))
            {
                AssistantMasterDevicesControl assistant = (AssistantMasterDevicesControl)Rig.Field(rig.Form, "assistantMasterDevicesControl1");
                rig.Form.InvokeAssistantPanel();
                Assert.True(assistant.Visible);
                // The first page's title is wrapped, not cut to its last line.
                Control title = (Control)Rig.Field(assistant, "AssistanceText");
                Assert.True(title.Height > 2 * title.Font.Height);
                // Its window sits in the main window's (Mono reads the place off the X server).
                Assert.Equal(rig.Form.PointToScreen(assistant.Location), assistant.PointToScreen(System.Drawing.Point.Empty));
                Rig.Call(assistant, "labelNextAssistantButton_Click");
                Rig.Call(assistant, "labelNextAssistantButton_Click");
                Assert.Equal(17, Page(rig));
                string noSpeaker = StringResourceInfo.myResource.GetString("AssistantPageQMessage", StringResourceInfo.myCultureInfo);
                Assert.Contains(noSpeaker, ((Control)Rig.Field(assistant, "PageDesc")).Text);
                Rig.Call(assistant, "labelDoneAssistantButton_Click");
                Assert.False(assistant.Visible);

                Rig.Hardware(Rig.Dongle(Rig.Kitchen));
                Rig.Until(() => rig.Detected.Length == 1);
                rig.Form.InvokeAssistantPanel();
                bool paired = false;
                Rig.OnDialog<DevicePairingForm>(f =>
                {
                    Rig.Call(f, "buttonPair_Click");
                    Rig.Until(() => !f.pairingInitiated);
                    paired = f.ParingSuccess;
                    Rig.Call(f, "buttonCancel_Click");
                });
                assistant.assistantPageOneControlPairedDevice1.PairClickEachItem(1);
                Assert.True(paired);

                Rig.Call(assistant, "labelDoneAssistantButton_Click");
                rig.Form.InvokeAssistantPanel();
                Assert.Equal(assistant.PointToScreen(assistant.assistantPageOneControlPairedDevice.Location), assistant.assistantPageOneControlPairedDevice.PointToScreen(System.Drawing.Point.Empty));
                AssitantDetectedItem row = Rig.Rows(assistant.assistantPageOneControlPairedDevice, "AssistantDevicesPanelPairedDevice").Cast<AssitantDetectedItem>().Single();
                Rig.Call(row, "pictureBoxAddRemove_Click");
                Assert.True(assistant.labelNextAssistantButton.Enabled);
                foreach (int page in new[] { 2, 3, 4, 5 })
                {
                    Rig.Call(assistant, "labelNextAssistantButton_Click");
                    Assert.Equal(page, Page(rig));
                }
            }
        }

        [Fact]
        public void MainWindow_TooltipsShowOnOneLineAboveTheIcons()
        {
            using (Rig rig = Rig.Start(Rig.Dongle()))
            {
                string[] icons = { "pictureBoxSettings", "pictureBoxShield", "CreateGroup" };
                string[] tooltips = { "labelSettingsTooltip", "toolTipAssistantIconLabel", "toolTipCreateGroupIconLabel" };
                for (int i = 0; i < icons.Length; i++)
                {
                    Rig.Call(rig.Form, icons[i] + "_MouseHover", null, EventArgs.Empty);
                    Label tooltip = (Label)Rig.Field(rig.Form, tooltips[i]);
                    Assert.True(tooltip.Visible);
                    // One line high and clear of every icon, so a click on an icon reaches it.
                    Assert.Equal(tooltip.MinimumSize.Height, tooltip.Height);
                    Assert.DoesNotContain(icons, icon => ((Control)Rig.Field(rig.Form, icon)).Bounds.IntersectsWith(tooltip.Bounds));
                }
            }
        }

        [Fact]
        public void Assistant_RescanBringsBackHiddenSpeakers()
        {
            Rig.ClearData();
            Rig.Hardware(Rig.Dongle(Rig.Kitchen));
            OBTEDORSettings.AddDeletedDeviceList(0x8877665544332211UL, "Kitchen");
            using (Rig rig = Rig.Start())
            {
                Rig.Pump(4000);
                Assert.Empty(rig.Detected);
                rig.Form.InvokeAssistantPanel();
                Rig.OnDialog<RescanAlertForm>(f => Rig.Call(f, "Rescan_Click"));
                Rig.Call(Rig.Field(rig.Form, "assistantMasterDevicesControl1"), "AssistantMasterDeviceControlRescanButton_Click");
                Assert.False(OBTEDORSettings.CheckDeletedDeviceList(0x8877665544332211UL));
                Rig.Until(() => rig.Detected.Length == 1);
            }
        }

        [Fact]
        public void Help_IconOpensTheHelpFileOfTheCultureOrEnglish()
        {
            // Mono hands a help file to the viewer that MONO_HELP_VIEWER names; this one notes it.
            string viewer = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "obtedor-tests-viewer.sh");
            string opened = viewer + ".txt";
            System.IO.File.WriteAllText(viewer, "#!/bin/sh\necho \"$1\" > '" + opened + "'\n");
            System.IO.File.Delete(opened);
            System.Diagnostics.Process.Start("chmod", "+x " + viewer).WaitForExit();
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
            using (Rig rig = Rig.Start(Rig.Dongle()))
            {
                Rig.Call(rig.Form, "pictureBoxHelp_Click");
                Rig.Until(() => System.IO.File.Exists(opened) && System.IO.File.ReadAllText(opened).Contains("HP Wireless Audio_Help_en.chm"));
            }
        }

        static void Send(Rig rig, int msg, int wParam)
        {
            object[] args = { Message.Create(rig.Form.Handle, msg, (IntPtr)wParam, IntPtr.Zero) };
            Rig.Call(rig.Form, "WndProc", args);
        }

        [Fact]
        public void WindowsMessages_DongleOutAndInAndSuspendAndResume()
        {
            using (Rig rig = Rig.Start(Rig.Dongle(Rig.Kitchen, Rig.Office)))
            {
                Rig.Until(() => rig.Detected.Length == 2);
                rig.Pair(1);
                Rig.Until(() => rig.MyRows.Single().Signal == MyDevice.Signal.green);

                Send(rig, 0x801A, 0x40);
                Assert.False(rig.Form.CUConnected);
                Assert.False(CUHandler.GlobalCUObj.IsCUDeviceHandleThere());
                Assert.Empty(rig.Detected);
                Rig.Until(() => rig.MyRows.Single().Signal == MyDevice.Signal.red);

                Send(rig, 0x801A, 0x80);
                Assert.True(rig.Form.CUConnected);
                Rig.Until(() => rig.Detected.Length == 1 && rig.MyRows.Single().Signal == MyDevice.Signal.green);

                Send(rig, 0x0218, 0x0004);
                Assert.False(CUHandler.GlobalCUObj.IsCUDeviceHandleThere());
                Assert.Empty(rig.Detected);
                Send(rig, 0x0218, 0x0007);
                Assert.True(CUHandler.GlobalCUObj.IsCUDeviceHandleThere());
                Rig.Until(() => rig.Detected.Length == 1);
            }
        }

        [Fact]
        public void RightToLeftCulture_LaysTheScreensOutMirrored()
        {
            Rig.ClearData();
            Rig.Hardware(Rig.Dongle());
            StringResourceInfo.SetCulture(new CultureInfo("ar-SA"));
            using (Rig rig = Rig.Start())
            {
                Assert.True(rig.Form.RightToLeftLayout);
                // The skin over the main window takes the outline of the main window's own size.
                using (MainFormSkin skin = new MainFormSkin(rig.Form))
                using (System.Drawing.Graphics g = skin.CreateGraphics())
                    Assert.Equal(skin.Width, (int)skin.Region.GetBounds(g).Right);
                Form[] dialogs =
                {
                    new DeleteAlertForm(rig.Form.Location, rig.Form.Size, "Kitchen"),
                    new SettingsForm(rig.Form.Location, rig.Form.Size, rig.Form),
                    new ObtedorCreateGroupForm(rig.Form),
                    new WelcomeForm(rig.Form.Location, rig.Form.Size),
                    new NoDeviceDetectToaster(),
                    new DevicePairingForm(rig.Form.Location, rig.Form.Size, rig.Form),
                };
                foreach (Form dialog in dialogs)
                {
                    dialog.Show();
                    Rig.Pump(100);
                    Assert.True(dialog.RightToLeftLayout, dialog.Name);
                    dialog.Close();
                }
            }
        }
    }
}
