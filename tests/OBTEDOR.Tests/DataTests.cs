using System;
using System.IO;
using OBTEDOR;
using Xunit;

namespace OBTEDOR.Tests
{
    public class DataTests
    {
        public DataTests()
        {
            Rig.ClearData();
        }

        [Fact]
        public void Settings_DeletedDevicesSurviveAReloadAndAnotherVersionReadsAsDefaultsAndADamagedFileLosesNothing()
        {
            OBTEDORSettings.AddDeletedDeviceList(0x1122334455667788UL, "Kitchen");
            FileSettings reloaded = FileSettings.Read(Rig.SettingsFile);
            Assert.Contains(reloaded.deletedDevices, d => d.Address == 0x1122334455667788UL);
            Assert.Equal(OBTEDORSettings.currentVersion, reloaded.globalSettings.version);

            File.WriteAllText(Rig.SettingsFile, File.ReadAllText(Rig.SettingsFile).Replace("<version>1.0</version>", "<version>0.9</version>"));
            FileSettings other = FileSettings.Read(Rig.SettingsFile);
            Assert.Empty(other.deletedDevices);
            Assert.Null(other.globalSettings.version);

            // A file caught half written is not taken for empty settings and written back so.
            File.WriteAllText(Rig.SettingsFile, "<?xml version=\"1.0\"?><FileSettings>");
            Assert.False(OBTEDORSettings.DontShowNoDevice);
            OBTEDORSettings.AddDeletedDeviceList(0x2122334455667788UL, "Garden");
            Assert.Equal(2, FileSettings.Read(Rig.SettingsFile).deletedDevices.Count);
        }

        [Fact]
        public void GroupDatabase_LosesNoGroupToADamagedFileAndHandsOutNoIdItCannotKeep()
        {
            string file = Rig.Data + "/Hewlett-Calmelix/IXVEVO Wireless Audio/Group.db";
            int downstairs = OBTEDORGroupDatabase.AddGroup("Downstairs", true);
            string whole = File.ReadAllText(file);
            File.WriteAllText(file, whole.Substring(0, whole.Length / 2));
            int upstairs = OBTEDORGroupDatabase.AddGroup("Upstairs", true);
            string name = null;
            bool listen = false;
            Assert.True(OBTEDORGroupDatabase.GetGroupInfo(downstairs, ref name, ref listen));
            Assert.True(OBTEDORGroupDatabase.GetGroupInfo(upstairs, ref name, ref listen));

            // With all 32 IDs taken there is none to give.
            for (int i = 2; i < 32; i++)
                Assert.InRange(OBTEDORGroupDatabase.AddGroup("Room " + i, false), 0, 31);
            System.Threading.Tasks.Task<int> full = System.Threading.Tasks.Task.Run(() => OBTEDORGroupDatabase.AddGroup("One more", false));
            Assert.True(full.Wait(5000));
            Assert.Equal(-1, full.Result);

            // Nor when Group.db cannot be written.
            File.Delete(file);
            Directory.Delete(Path.GetDirectoryName(file), true);
            try
            {
                Assert.Equal(-1, OBTEDORGroupDatabase.AddGroup("Attic", true));
            }
            finally
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file));
            }
        }

        [Fact]
        public void GroupDatabase_RemovingAMemberDropsAGroupLeftWithOneAndNamesIt()
        {
            int group = OBTEDORGroupDatabase.AddGroup("Downstairs", true);
            Assert.True(OBTEDORGroupDatabase.UpdateGroupDevice(group, 3, true));
            Assert.True(OBTEDORGroupDatabase.UpdateGroupDevice(group, 5, true));
            Assert.True(OBTEDORGroupDatabase.IsDeviceInGroup(5));

            uint groupId = 0, lastDevice = 0;
            Assert.True(OBTEDORGroupDatabase.RemoveDevice(3, ref groupId, ref lastDevice));
            Assert.Equal((uint)group, groupId);
            Assert.Equal(5u, lastDevice);
            string name = null;
            bool listen = false;
            Assert.False(OBTEDORGroupDatabase.GetGroupInfo(group, ref name, ref listen));
            Assert.False(OBTEDORGroupDatabase.IsDeviceInGroup(5));
        }

        static MyDevice.Properties Speaker(int slot, bool listen)
        {
            MyDevice.Properties prop = new MyDevice.Properties();
            prop.deviceId = slot;
            prop.friendlyName = "Speaker " + slot;
            prop.listen = listen;
            return prop;
        }

        static CUUsbWrapper.tagUWALibDevSpeakerInfoEx Info(byte status)
        {
            CUUsbWrapper.tagUWALibDevSpeakerInfoEx info = new CUUsbWrapper.tagUWALibDevSpeakerInfoEx();
            info.abySpeakerName = new byte[32];
            info.byMUStatus = status;
            return info;
        }

        [Fact]
        public void Database_KeepsOneRecordPerSlotAndChangesOneFieldAtATime()
        {
            Assert.True(OBTEDORDatabase.IsEmpty());
            Assert.False(Rig.Paired(4));

            OBTEDORDatabase.UpdatePairedDevice(Speaker(4, false), Info(0x01), true);
            OBTEDORDatabase.UpdatePairedDevice(Speaker(4, false), Info(0x10), false);
            MyDevice.Properties prop = new MyDevice.Properties();
            CUUsbWrapper.tagUWALibDevSpeakerInfoEx info = new CUUsbWrapper.tagUWALibDevSpeakerInfoEx();
            Assert.True(OBTEDORDatabase.GetPairedDevice(4, ref prop, ref info));
            Assert.Equal(0x01, info.byMUStatus);
            OBTEDORDatabase.UpdatePairedDevice(Speaker(4, false), Info(0x10), true);
            OBTEDORDatabase.GetPairedDevice(4, ref prop, ref info);
            Assert.Equal(0x10, info.byMUStatus);
            Assert.False(OBTEDORDatabase.IsAnySpeakerInListen());

            OBTEDORDatabase.UpdateListenState(4, true);
            OBTEDORDatabase.UpdateSpeakerName(4, "Hall");
            OBTEDORDatabase.UpdateGroupId(4, 7);
            OBTEDORDatabase.UpdateListenState(9, true);
            OBTEDORDatabase.GetPairedDevice(4, ref prop, ref info);
            Assert.True(prop.listen);
            Assert.Equal(0x02, info.byControl);
            Assert.Equal("Hall", prop.friendlyName);
            Assert.Equal(7u, prop.groupId);
            Assert.True(OBTEDORDatabase.IsAnySpeakerInListen());
            Assert.False(Rig.Paired(9));

            OBTEDORDatabase.UpdatePairedDevice(Speaker(33, true), Info(0), true);
            OBTEDORDatabase.RemovePairedDevice(4);
            Assert.True(OBTEDORDatabase.IsEmpty());
        }

        [Fact]
        public void Database_MicrophoneCountsOnlyWhileItsSpeakerIsConnected()
        {
            OBTEDORDatabase.UpdatePairedDevice(Speaker(1, true), Info(0x01), true);
            OBTEDORDatabase.UpdatePairedDevice(Speaker(2, true), Info(CUUsbWrapper.MU_STATUS_MICROPHONE), true);
            Assert.False(OBTEDORDatabase.IfMUWithMicConnected());
            OBTEDORDatabase.UpdatePairedDevice(Speaker(2, true), Info((byte)(CUUsbWrapper.MU_STATUS_MICROPHONE | 0x10)), true);
            Assert.True(OBTEDORDatabase.IfMUWithMicConnected());
        }

        [Fact]
        public void Database_ReadsAndWritesFromTwoThreadsAtOnceKeepEveryRecord()
        {
            OBTEDORDatabase.UpdatePairedDevice(Speaker(1, true), Info(0x01), true);
            OBTEDORDatabase.UpdatePairedDevice(Speaker(2, true), Info(CUUsbWrapper.MU_STATUS_MICROPHONE), true);
            System.Threading.Thread reader = new System.Threading.Thread(() =>
            {
                for (int i = 0; i < 300; i++)
                {
                    OBTEDORDatabase.IfMUWithMicConnected();
                }
            });
            reader.Start();
            for (int i = 0; i < 300; i++)
            {
                OBTEDORDatabase.UpdateListenState(1, i % 2 == 0);
            }
            reader.Join();
            Assert.True(Rig.Paired(1));
            Assert.True(Rig.Paired(2));
        }

        [Fact]
        public void Strings_AreReadThroughStringResourceInfo()
        {
            Assert.Equal("Cancel", StringResourceInfo.myResource.GetString("FormButtonLabelCancel", StringResourceInfo.myCultureInfo));
            Assert.Equal("Great! Your problem is solved", StringResourceInfo.myResource.GetString("AssistantPageProblemFixedMessage", StringResourceInfo.myCultureInfo));
            Assert.NotNull(StringResourceInfo.myResource.GetString("AssistantPageQTitle", StringResourceInfo.myCultureInfo));
        }
    }
}
