using System.IO;
using System.Linq;
using System.Windows.Forms;
using OBTEDOR;
using Xunit;

namespace OBTEDOR.Tests
{
    public class StartAndDetectTests
    {
        [Fact]
        public void Start_OpensTheWindowWithTheManagerEnabled()
        {
            using (Rig rig = Rig.Start(Rig.Dongle(Rig.Kitchen)))
            {
                Assert.True(rig.Form.Visible);
                Assert.True(rig.Form.CUConnected);
                Assert.True(rig.Form.disableManagerToolStripMenuItem.Enabled);
                Assert.True(CUHandler.GlobalCUObj.IsCUDeviceHandleThere());
            }
        }

        [Theory]
        [InlineData("dongle yes", "sku 0")]
        [InlineData("dongle no", "sku 1")]
        public void Start_WithoutDongleOrSupportedSku_StaysDisabled(string dongle, string sku)
        {
            using (Rig rig = Rig.Start(dongle, sku, Rig.Kitchen))
            {
                Assert.False(rig.Form.CUConnected);
                Assert.False(rig.Form.disableManagerToolStripMenuItem.Enabled);
                Rig.Pump(4000);
                Assert.Empty(rig.Detected);
            }
        }

        [Fact]
        public void Start_Hidden_ShowsOnlyTheTrayIcon()
        {
            Rig.ClearData();
            Rig.Hardware(Rig.Dongle());
            using (Rig rig = Rig.Start(false))
            {
                Rig.Pump(500);
                Assert.False(rig.Form.Visible);
                Assert.True(rig.Form.CUConnected);
            }
        }

        [Fact]
        public void Start_WelcomeDialogShowsUntilDoNotShowIsChosen()
        {
            Rig.ClearData();
            Rig.Hardware(Rig.Dongle());
            OBTEDORSettings.DontShowWelcomeMessage = false;
            bool shown = false, wholeMessage = false;
            Rig.OnDialog<WelcomeForm>(w =>
            {
                // The message shows all its lines, with the "do not show" choice under it.
                MyRichTextBox note = (MyRichTextBox)Rig.Field(w, "DescriptionNote");
                int lines = note.GetLineFromCharIndex(note.TextLength) + 1;
                wholeMessage = lines > 1 && note.Height >= lines * TextRenderer.MeasureText(" ", note.Font).Height
                    && ((Control)Rig.Field(w, "pictureBoxCheckboxDontShow")).Top >= note.Bottom;
                shown = true;
                Rig.Call(w, "pictureBoxCheckboxDontShow_Click");
                w.Close();
            });
            using (Rig rig = Rig.Start())
                Rig.Until(() => shown);
            Assert.True(wholeMessage);
            Assert.True(OBTEDORSettings.DontShowWelcomeMessage);
            using (Rig rig = Rig.Start())
            {
                Rig.Pump(1000);
                Assert.Empty(Application.OpenForms.OfType<WelcomeFormDisabled>().Where(f => f.Visible));
            }
        }

        [Fact]
        public void Detect_SpeakersComeAndGoWithTheScanAndDeletedOnesStayHidden()
        {
            Rig.ClearData();
            Rig.Hardware(Rig.Dongle(Rig.Kitchen, Rig.Garden, Rig.Office));
            OBTEDORSettings.AddDeletedDeviceList(0x8877665544332221UL, "Garden");
            using (Rig rig = Rig.Start())
            {
                Rig.Until(() => rig.Detected.Length == 2);
                Assert.Equal(new[] { "Kitchen", "Office" }, rig.Detected);

                Rig.Hardware(Rig.Dongle(Rig.Office, Rig.Kitchen.Replace("speaker 1 |", "speaker 4 |").Replace("Kitchen", "Porch")));
                Rig.Until(() => rig.Detected.SequenceEqual(new[] { "Office", "Porch" }));
            }
        }

        [Fact]
        public void Detect_ASpeakerLeavingAScrolledListLeavesNoGap()
        {
            // Fourteen speakers fill more than the detected pane and the assistant's list show.
            string[] speakers = Enumerable.Range(1, 14).Select(i => string.Format("speaker {0} | Room {0:00} | Acme | {0:x2}22334455667788 | 200 180 17 | yes | no", i)).ToArray();
            Rig.ClearData();
            Rig.Hardware(Rig.Dongle(speakers));
            using (Rig rig = Rig.Start())
            {
                Rig.Until(() => rig.Detected.Length == 14);
                rig.Form.InvokeAssistantPanel();
                AssistantMasterDevicesControl assistant = (AssistantMasterDevicesControl)Rig.Field(rig.Form, "assistantMasterDevicesControl1");
                Panel[] lists = { (Panel)Rig.Field(rig.Form.detectedDevicesControl, "detectedDevicesPanel"), (Panel)Rig.Field(assistant.assistantPageOneControlPairedDevice1, "AssistantDevicesPanelPairedDevice") };
                foreach (Panel list in lists)
                    list.AutoScrollPosition = new System.Drawing.Point(0, 1000);
                Assert.All(lists, list => Assert.True(list.Controls[1].Top < 0));

                Rig.Hardware(Rig.Dongle(speakers.Where((s, i) => i != 1).ToArray()));
                Rig.Until(() => rig.Detected.Length == 13);
                foreach (Panel list in lists)
                {
                    Assert.Equal(13, list.Controls.Count);
                    for (int i = 1; i < list.Controls.Count; i++)
                        Assert.Equal(list.Controls[i - 1].Bottom, list.Controls[i].Top);
                }
            }
        }

        [Fact]
        public void Detect_WithTheWindowHiddenAndNothingPaired_ShowsTheDeviceFoundToaster()
        {
            Rig.ClearData();
            Rig.Hardware(Rig.Dongle(Rig.Kitchen));
            using (Rig rig = Rig.Start(false))
            {
                Form found = (Form)Rig.Field(rig.Form, "ToasterDeviceFound");
                Rig.Until(() => found.Visible);

                // Hovered while it fades in and then left, it still fades out.
                Cursor.Position = new System.Drawing.Point(0, 0);
                Rig.Call(found, "AutoDeviceDetectToaster_MouseHover", found, System.EventArgs.Empty);
                Rig.Pump(200);
                Rig.Call(found, "AutoDeviceDetectToaster_MouseLeave", found, System.EventArgs.Empty);
                Rig.Until(() => !found.Visible, 10);

                // Closed while hovered and shown again, it fades out too.
                found.Show();
                Rig.Call(found, "AutoDeviceDetectToaster_MouseHover", found, System.EventArgs.Empty);
                Rig.Call(found, "pictureBox2_Click");
                found.Show();
                Rig.Until(() => !found.Visible, 10);
            }
        }
    }
}
