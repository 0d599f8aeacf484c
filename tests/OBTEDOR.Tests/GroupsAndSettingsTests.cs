using System.Linq;
using System.Windows.Forms;
using OBTEDOR;
using Xunit;

namespace OBTEDOR.Tests
{
    public class GroupsAndSettingsTests
    {
        const string Porch = "speaker 4 | Porch | Acme | 4122334455667788 | 200 180 17 | yes | no";

        static Rig ThreePaired()
        {
            Rig rig = Rig.Start(Rig.Dongle(Rig.Kitchen, Rig.Office, Porch));
            Rig.Until(() => rig.Detected.Length == 3);
            rig.Pair(1);
            rig.Pair(3);
            rig.Pair(4);
            return rig;
        }

        static void CreateGroup(Rig rig, params int[] members)
        {
            Rig.OnDialog<ObtedorCreateGroupForm>(f =>
            {
                foreach (MyDeviceItem row in rig.MyRows.Where(r => members.Contains(r.ItemId)))
                    f.AddRow(row.prop, true);
                f.DialogResult = DialogResult.OK;
            });
            Rig.Call(rig.Form, "labelCreateGroup_Click");
        }

        static MyDeviceItem GroupRow(Rig rig)
        {
            return rig.MyRows.Single(r => r.ItemType == MyDevice.DeviceType.Group);
        }

        [Fact]
        public void Groups_CreateSwitchKeepAndDelete()
        {
            int group;
            using (Rig rig = ThreePaired())
            {
                CreateGroup(rig, 1, 3, 4);
                group = (int)GroupRow(rig).GroupId;
                Assert.Equal(new[] { group }, rig.MyRows.Select(r => (int)r.GroupId));
                bool[] members = new bool[32];
                Assert.True(OBTEDORGroupDatabase.GetGroupDeviceList(group, ref members));
                Assert.Equal(new[] { 0, 2, 3 }, Enumerable.Range(0, 32).Where(i => members[i]));

                GroupRow(rig).raisePictureBoxCheckButtonClick();
                Assert.False(Rig.Stored(1).listen || Rig.Stored(3).listen);
                GroupRow(rig).raisePictureBoxCheckButtonClick();
                Assert.True(Rig.Stored(1).listen && Rig.Stored(3).listen);
            }
            using (Rig rig = Rig.Start())
            {
                Assert.Equal((uint)group, GroupRow(rig).GroupId);
                Assert.Single(rig.MyRows);

                Form owner = null;
                Label message = null;
                Rig.OnDialog<EditGroupForm>(f =>
                {
                    owner = f.Owner;
                    message = (Label)Rig.Field(f, "labelMessage");
                    f.labelTitleText.Text = "Upstairs";
                    Rig.Rows((Control)Rig.Field(f, "editGroupControl1"), "EditGroupPanel").Cast<MyGroupListItem>().Single(r => r.ItemId == 4).Checked = false;
                    Rig.Call(f, "SaveGroup_Click");
                });
                Rig.Call(GroupRow(rig), "pictureBoxEditDevice_Click");
                // Owned by the skin over the main window, so it stacks above both.
                Assert.IsType<MainFormSkin>(owner);
                // Its message is wrapped whole, not cut to one line.
                Assert.True(message.Height >= TextRenderer.MeasureText(message.Text, message.Font, new System.Drawing.Size(message.MaximumSize.Width, 0), TextFormatFlags.WordBreak).Height);
                string name = null;
                bool listen = false;
                Assert.True(OBTEDORGroupDatabase.GetGroupInfo(group, ref name, ref listen));
                Assert.Equal("Upstairs", name);
                Assert.Equal("Upstairs", GroupRow(rig).prop.friendlyName);
                // The unchecked speaker leaves the group, in both files.
                Assert.False(OBTEDORGroupDatabase.IsDeviceInGroup(4));
                Assert.Equal(0u, Rig.Stored(4).groupId);
                Assert.Equal(new[] { 4 }, rig.MyRows.Where(r => r.ItemType != MyDevice.DeviceType.Group).Select(r => r.ItemId));

                Rig.OnDialog<EditGroupForm>(f => Rig.Call(f, "DeleteGroup_Click"));
                Rig.Call(GroupRow(rig), "pictureBoxEditDevice_Click");
                Assert.Equal(new[] { 1, 3, 4 }, rig.MyRows.Select(r => r.ItemId).OrderBy(i => i));
                Assert.False(OBTEDORGroupDatabase.IsDeviceInGroup(1));
                Assert.Equal(0u, Rig.Stored(1).groupId);
            }
        }

        [Fact]
        public void Settings_RemovesCheckedSpeakersAndUndoesAGroupLeftWithOne()
        {
            using (Rig rig = ThreePaired())
            {
                CreateGroup(rig, 1, 3);
                bool textsWhole = false;
                Rig.OnDialog<SettingsForm>(settings =>
                {
                    textsWhole = settings.Owner is MainFormSkin && settings.Controls.OfType<Label>().All(l =>
                        l.Height >= TextRenderer.MeasureText(l.Text, l.Font, new System.Drawing.Size(l.Width, 0), TextFormatFlags.WordBreak).Height);
                    Rig.OnDialog<DeletePairedDeviceForm>(remove =>
                    {
                        foreach (DeleteDeviceItem row in Rig.Rows((Control)Rig.Field(remove, "deleteDeviceControl1"), "DeleteDevicePanel").Cast<DeleteDeviceItem>())
                            row.DeleteCheck = row.ItemId != 3;
                        Rig.Call(remove, "Delete_Click");
                    });
                    Rig.Call(settings, "buttonRemove_Click");
                    settings.Close();
                });
                Rig.Call(rig.Form, "pictureBoxSettings_Click");
                Assert.True(textsWhole);

                uint paired = 0, listening = 0, connected = 0;
                CUHandler.GlobalCUObj.CuObject.GetPairedSpeaker(ref paired, ref listening, ref connected);
                Assert.Equal(1u << 2, paired);
                Assert.False(Rig.Paired(1) || Rig.Paired(4));
                Assert.Equal(new[] { 3 }, rig.MyRows.Select(r => r.ItemId));
                Assert.Equal(MyDevice.DeviceType.UnknownDevice, rig.MyRows.Single().ItemType);
                Assert.False(OBTEDORGroupDatabase.IsDeviceInGroup(3));
                Control toasterList = (Control)Rig.Field(rig.Form.ToasterPairedDevice, "pairedDevicesToasterControl1");
                Assert.Equal(new[] { 3 }, Rig.Rows(toasterList, "devicesPanel").Cast<ToasterDeviceItem>().Select(r => r.ItemId));
            }
        }
    }
}
