using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OBTEDOR;
using Xunit;

namespace OBTEDOR.Tests
{
    public class PairAndMyDevicesTests
    {
        static DetectedDeviceItem DetectedRow(Rig rig, string name)
        {
            return Rig.Rows(rig.Form.detectedDevicesControl, "detectedDevicesPanel").Cast<DetectedDeviceItem>().Single(d => d.labelDeviceName.Text == name);
        }

        [Fact]
        public void Hide_DeleteAsksAndOkHidesTheSpeakerForGoodWhileCancelKeepsIt()
        {
            using (Rig rig = Rig.Start(Rig.Dongle(Rig.Kitchen, Rig.Garden)))
            {
                Rig.Until(() => rig.Detected.Length == 2);
                Rig.Call(rig.Form.detectedDevicesControl, "pictureBoxDetectPaneBottonDelete_Click");

                Rig.OnDialog<DeleteAlertForm>(f => f.DialogResult = DialogResult.Cancel);
                Rig.Call(DetectedRow(rig, "Garden"), "pictureBoxAddRemove_Click");
                Rig.Pump(300);
                Assert.Equal(new[] { "Garden", "Kitchen" }, rig.Detected);

                Rig.OnDialog<DeleteAlertForm>(f => f.DialogResult = DialogResult.OK);
                Rig.Call(DetectedRow(rig, "Garden"), "pictureBoxAddRemove_Click");
                Rig.Until(() => rig.Detected.SequenceEqual(new[] { "Kitchen" }));
                Assert.True(OBTEDORSettings.CheckDeletedDeviceList(0x8877665544332221UL));
            }
            using (Rig rig = Rig.Start())
            {
                Rig.Until(() => rig.Detected.Length == 1);
                Rig.Pump(4000);
                Assert.Equal(new[] { "Kitchen" }, rig.Detected);
            }
        }

        [Fact]
        public void Pair_MovesTheSpeakerToMyDevicesListeningAndFetchesItsPicture()
        {
            using (Rig rig = Rig.Start(Rig.Dongle(Rig.Kitchen)))
            {
                Assert.True(rig.Form.myDevicesControl.IsDeviceListEmpty());
                Rig.Until(() => rig.Detected.Length == 1);
                Assert.Equal(1u, rig.Pair(1));

                Assert.Empty(rig.Detected);
                Assert.Equal(1, rig.MyRows.Single().ItemId);
                MyDevice.Properties stored = Rig.Stored(1);
                Assert.Equal("Kitchen", stored.friendlyName);
                Assert.True(stored.listen);

                string picture = Rig.PicturesFolder + "/66-77-88.png";
                Rig.Until(() => File.Exists(picture));
                Assert.Equal(File.ReadAllBytes(Rig.Picture), File.ReadAllBytes(picture));
                Rig.Until(() => ShowsThePicture(rig.MyRows.Single()));
                // The fetch's 10 s time-out ends with the fetch, so it cuts into no later pairing or picture.
                System.Timers.Timer timeout = (System.Timers.Timer)typeof(CUHandler).GetField("GetImageTimer", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
                Rig.Until(() => !timeout.Enabled, 5);
            }
            using (Rig rig = Rig.Start())
                Assert.True(ShowsThePicture(rig.MyRows.Single()));
        }

        static bool ShowsThePicture(MyDeviceItem row)
        {
            System.Drawing.Bitmap image = ((PictureBox)Rig.Field(row, "pictureBoxAudioDevice")).Image as System.Drawing.Bitmap;
            return image != null && image.Width == 3 && image.GetPixel(0, 0).ToArgb() == System.Drawing.Color.Red.ToArgb();
        }

        [Fact]
        public void Pair_ASpeakerThatDoesNotAnswerEndsOnTheNotPairedPage()
        {
            using (Rig rig = Rig.Start(Rig.Dongle(Rig.Garden)))
            {
                Rig.Until(() => rig.Detected.Length == 1);
                // Through the pair icon's dialog; the not-paired page's link (at the message's
                // start, as the text holds no link) closes it and has the main window show the assistant.
                bool notPaired = false;
                Rig.OnDialog<DevicePairingForm>(f =>
                {
                    Rig.Call(f, "buttonPair_Click");
                    Rig.Until(() => !f.pairingInitiated);
                    notPaired = !f.ParingSuccess;
                    Rig.Call(f, "richTextBoxUnSuccessfulPairingMsg_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 5, 0));
                });
                rig.Form.OnPairEventHandler(2);
                Assert.True(notPaired);
                Rig.Until(() => ((Control)Rig.Field(rig.Form, "assistantMasterDevicesControl1")).Visible, 5);
                Assert.False(Rig.Paired(2));
                Assert.True(rig.Form.myDevicesControl.IsDeviceListEmpty());
                Assert.Equal(new[] { "Garden" }, rig.Detected);
            }
        }

        [Fact]
        public void MyDevices_RowsFollowTheLinkAndKeepListenAndNameAcrossARestart()
        {
            using (Rig rig = Rig.Start(Rig.Dongle(Rig.Kitchen, Rig.Office)))
            {
                Rig.Until(() => rig.Detected.Length == 2);
                rig.Pair(1);
                rig.Pair(3);
                Rig.Until(() => rig.MyRows.Length == 2 && rig.MyRows.All(r => r.Signal != MyDevice.Signal.red));
                Assert.Equal(MyDevice.Signal.green, rig.MyRows.Single(r => r.ItemId == 1).Signal);
                Assert.Equal(MyDevice.Signal.yellow, rig.MyRows.Single(r => r.ItemId == 3).Signal);

                MyDeviceItem office = rig.MyRows.Single(r => r.ItemId == 3);
                office.raisePictureBoxCheckButtonClick();
                Assert.False(Rig.Stored(3).listen);
                uint paired = 0, listening = 0, connected = 0;
                CUHandler.GlobalCUObj.CuObject.GetPairedSpeaker(ref paired, ref listening, ref connected);
                Assert.Equal(1u, listening);

                // A long name shows truncated; clicked and entered again unedited, it is kept whole.
                const string longName = "The den at the end of hall";
                office.textBoxDeviceName.Text = longName;
                Rig.Call(office, "textBoxDeviceName_KeyPress", office.textBoxDeviceName, new KeyPressEventArgs('\r'));
                Assert.NotEqual(longName, office.textBoxDeviceName.Text);
                Rig.Call(office, "textBoxDeviceName_MouseClick", office.textBoxDeviceName, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Rig.Call(office, "textBoxDeviceName_KeyPress", office.textBoxDeviceName, new KeyPressEventArgs('\r'));
                Assert.Equal(longName, Rig.Stored(3).friendlyName);

                office.textBoxDeviceName.Text = "Den";
                Rig.Call(office, "textBoxDeviceName_KeyPress", office.textBoxDeviceName, new KeyPressEventArgs('\r'));
                Assert.Equal("Den", Rig.Stored(3).friendlyName);
            }
            Rig.Hardware(Rig.Dongle());
            using (Rig rig = Rig.Start())
            {
                Assert.Equal(new[] { 1, 3 }, rig.MyRows.Select(r => r.ItemId).OrderBy(i => i));
                MyDeviceItem office = rig.MyRows.Single(r => r.ItemId == 3);
                Assert.Equal("Den", office.textBoxDeviceName.Text);
                Assert.False(office.prop.listen);
                Rig.Until(() => office.Signal == MyDevice.Signal.red);
            }
        }

        [Fact]
        public void MyDevices_WithNothingPairedOrDetected_ShowsItsMessage()
        {
            using (Rig rig = Rig.Start(Rig.Dongle()))
            {
                Label message = (Label)Rig.Field(rig.Form.myDevicesControl, "labelMessage");
                Assert.True(message.Visible);
            }
        }
    }
}
