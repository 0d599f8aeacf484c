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
        public void Detect_WithTheWindowHiddenAndNothingPaired_ShowsTheDeviceFoundToaster()
        {
            Rig.ClearData();
            Rig.Hardware(Rig.Dongle(Rig.Kitchen));
            using (Rig rig = Rig.Start(false))
            {
                Form found = (Form)Rig.Field(rig.Form, "ToasterDeviceFound");
                Rig.Until(() => found.Visible);
            }
        }
    }
}
