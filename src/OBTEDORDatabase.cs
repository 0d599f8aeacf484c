using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

namespace OBTEDOR
{
    //A database class used to keep track of the speakers paired with the dongle, one record per speaker slot 1..32,
    //and of the dongle's stored unique ID. Filename: Device.db, beside Group.db. Like Group.db it is shared by two
    //applications, so every access reads the xml file again and every change writes it.

    public class OBTEDORDatabase
    {
        #region Static Database Access Functions
        private static string filename;

        static OBTEDORDatabase()
        {
            filename = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Hewlett-Calmelix\IXVEVO Wireless Audio\Device.db";
        }

        private OBTEDORDatabase()
        {
        }
        #endregion

        #region Dongle Unique ID
        public static void CUUIDGet(ref UInt64 uniqueId)
        {
            uniqueId = PairedTable.Read(filename).globalSettings.cuUniqueId;
        }

        public static void CUUIDSet(UInt64 uniqueId)
        {
            PairedTable Table = PairedTable.Read(filename);
            Table.globalSettings.cuUniqueId = uniqueId;
            PairedTable.Write(Table, filename);
        }
        #endregion

        #region Paired Speaker API
        //Returns false when nothing is paired in the slot
        public static bool GetPairedDevice(uint slot, ref MyDevice.Properties prop, ref CUUsbWrapper.tagUWALibDevSpeakerInfoEx info)
        {
            PairedTable Table = PairedTable.Read(filename);
            int i = Table.Find(slot);
            if (i < 0)
            {
                return false;
            }
            prop = Table.DeviceList[i].Properties;
            info = Table.DeviceList[i].Info;
            return true;
        }

        //Adds or replaces the record of prop.deviceId. The stored speaker info is replaced only when updateInfo is true
        //(live data from the dongle); otherwise the record keeps the info it has.
        public static void UpdatePairedDevice(MyDevice.Properties prop, CUUsbWrapper.tagUWALibDevSpeakerInfoEx info, bool updateInfo)
        {
            if (prop.deviceId < 1 || prop.deviceId > 32)
            {
                return;
            }
            PairedTable Table = PairedTable.Read(filename);
            int i = Table.Find((uint)prop.deviceId);
            if (i < 0)
            {
                Table.DeviceList.Add(new PairedTable.PairedItem((uint)prop.deviceId, prop, info));
            }
            else
            {
                PairedTable.PairedItem P = Table.DeviceList[i];
                P.Properties = prop;
                if (updateInfo)
                {
                    P.Info = info;
                }
                Table.DeviceList[i] = P;
            }
            PairedTable.Write(Table, filename);
        }

        public static void RemovePairedDevice(uint slot)
        {
            PairedTable Table = PairedTable.Read(filename);
            Table.DeviceList.RemoveAll(
                delegate(PairedTable.PairedItem p) {
                    return (p.Slot == slot);
                }
                );
            PairedTable.Write(Table, filename);
        }

        public static void UpdateGroupId(uint deviceId, uint groupId)
        {
            Change(deviceId, delegate(ref PairedTable.PairedItem p) { p.Properties.groupId = groupId; });
        }

        //The listen state is kept in the speaker info too (control bit 0x02), which the dongle is set up from at start
        public static void UpdateListenState(uint deviceId, bool listen)
        {
            Change(deviceId, delegate(ref PairedTable.PairedItem p)
            {
                p.Properties.listen = listen;
                p.Info.byControl = (byte)(listen ? p.Info.byControl | 0x02 : p.Info.byControl & ~0x02);
            });
        }

        public static void UpdateSpeakerName(uint deviceId, string name)
        {
            Change(deviceId, delegate(ref PairedTable.PairedItem p) { p.Properties.friendlyName = name; });
        }

        //A speaker with a microphone counts as connected while its stored link status has either connection bit
        public static bool IfMUWithMicConnected()
        {
            foreach (PairedTable.PairedItem P in PairedTable.Read(filename).DeviceList)
            {
                if ((P.Info.byMUStatus & CUUsbWrapper.MU_STATUS_MICROPHONE) != 0 && (P.Info.byMUStatus & 0x11) != 0)
                {
                    return true;
                }
            }
            return false;
        }

        public static bool IsAnySpeakerInListen()
        {
            return PairedTable.Read(filename).DeviceList.Exists(p => p.Properties.listen);
        }

        public static bool IsEmpty()
        {
            return PairedTable.Read(filename).DeviceList.Count == 0;
        }

        private delegate void FieldChange(ref PairedTable.PairedItem item);

        //Changes one field of a stored speaker; a slot with nothing paired is left as it is
        private static void Change(uint slot, FieldChange change)
        {
            PairedTable Table = PairedTable.Read(filename);
            int i = Table.Find(slot);
            if (i >= 0)
            {
                PairedTable.PairedItem P = Table.DeviceList[i];
                change(ref P);
                Table.DeviceList[i] = P;
                PairedTable.Write(Table, filename);
            }
        }
        #endregion
    }

    //PairedTable Class. This class stores the paired speakers.
    public class PairedTable
    {
        public struct GlobalSettings
        {
            public UInt64 cuUniqueId;
        }

        public struct PairedItem
        {
            public uint Slot;
            public MyDevice.Properties Properties;
            public CUUsbWrapper.tagUWALibDevSpeakerInfoEx Info;

            public PairedItem(uint slot, MyDevice.Properties properties, CUUsbWrapper.tagUWALibDevSpeakerInfoEx info)
            {
                Slot = slot;
                Properties = properties;
                Info = info;
            }
        }

        public GlobalSettings globalSettings;

        //The CU thread, the picture timer and the UI thread all reach Device.db; a write that meets an open read
        //empties the file under Mono, so reads and writes take turns
        private static readonly object fileLock = new object();

        public List<PairedItem> DeviceList = new List<PairedItem>();

        public int Find(uint slot)
        {
            return DeviceList.FindIndex(p => p.Slot == slot);
        }

        public static void Write(PairedTable item, string filename)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(PairedTable));
                lock (fileLock)
                using (TextWriter textWriter = new StreamWriter(filename))
                {
                    serializer.Serialize(textWriter, item);
                }
            }
            catch (Exception)
            {
                //A missing folder or a locked file loses the change, as for Group.db
            }
        }

        //A missing or unreadable file reads as an empty table
        public static PairedTable Read(string filename)
        {
            try
            {
                XmlSerializer deserializer = new XmlSerializer(typeof(PairedTable));
                lock (fileLock)
                using (TextReader textReader = new StreamReader(filename))
                {
                    return (PairedTable)deserializer.Deserialize(textReader);
                }
            }
            catch (Exception)
            {
                return new PairedTable();
            }
        }
    }
}
