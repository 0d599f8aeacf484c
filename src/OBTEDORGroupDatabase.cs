using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

namespace OBTEDOR
{
    //A database class used to keep track of various setting under groups for IXVEVO Wireless Audio
    //It allows access for both Music and Settings Application
    //Filename: Group.db. To ensure that there is only one instance of the database between two seperate applications,
    //access to the xml file can only be done statically.

    public class OBTEDORGroupDatabase
    {
        #region Static Database Access Functions
        public const string currentVersion = "1.0";
        private static string filename;
        private static GroupTable Table;
        static private Random Rand;

        //Static class initialization is called before any access to the class so that global data can be setup correctly and ready for use
        static OBTEDORGroupDatabase()
        {
            filename = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Hewlett-Calmelix\IXVEVO Wireless Audio\Group.db";

            Table = null;
            Rand = new Random();
            if (File.Exists(filename))
            {
                //Read config from xml file
                Table = GroupTable.Read(filename);
            }

            if (Table == null)
            {
                Table = new GroupTable();
                Table.GroupList = new List<GroupTable.GroupItem>();
                Table.globalSettings = new GroupTable.GlobalSettings();
                Table.globalSettings.version = currentVersion;
            }

        }

        private OBTEDORGroupDatabase()
        {
        }
        #endregion

        #region New Group API
        //Return new group ID, a random unique group ID in the range 0 to 31, or -1 when none is free or the file is not written
        public static int AddGroup(string Name, bool listen)
        {
            // Every call re-reads the file first, so changes saved by the other application are
            // seen; the in-memory Table is only a cache of the last read, used while the file
            // cannot be read.
            Table = GroupTable.Read(filename) ?? Table;
            //Generate a unique group ID
            int n = 0;
            bool bTaken = false;
            if (Table.GroupList.Count >= 32)
            {
                return -1;
            }
            // Picks random IDs 0-31 until one is unused.
            do
            {
                n = Rand.Next(32);
                bTaken = false;
                for (int i = 0; i < Table.GroupList.Count; i++)
                {
                    if (Table.GroupList[i].GroupID == n)
                    {
                        bTaken = true;
                        break;
                    }
                }
            } while (bTaken);

            Table.GroupList.Add(new GroupTable.GroupItem(n, Name, listen));
            if (!GroupTable.Write(Table, filename))
            {
                // Not kept in the cache either, or a later write would store the group after all.
                Table.GroupList.RemoveAt(Table.GroupList.Count - 1);
                return -1;
            }
            
            return n;
        }

        public static void RemoveGroup(int groupID)
        {
            Table = GroupTable.Read(filename) ?? Table;
            Table.GroupList.RemoveAll(
                delegate(GroupTable.GroupItem g) {
                    return (g.GroupID == groupID);
                }
                );

            GroupTable.Write(Table, filename);
        }

        public static bool UpdateGroup(int groupId, string name, bool listen)
        {
            Table = GroupTable.Read(filename) ?? Table;
            for (int i = 0; i < Table.GroupList.Count; i++)
            {
                if (groupId == Table.GroupList[i].GroupID)
                {
                    GroupTable.GroupItem G = Table.GroupList[i];
                    G.GroupName = name;
                    G.Listen = listen;
                    // GroupItem is a struct, so G is a copy and must be stored back into the list
                    // for the name and listen changes to be kept.
                    Table.GroupList[i] = G;
                    return GroupTable.Write(Table, filename);
                }
            }

            return false;
        }

        public static bool UpdateGroupDevice(int groupId, uint deviceId, bool Add)
        {
            Table = GroupTable.Read(filename) ?? Table;
            for (int i = 0; i < Table.GroupList.Count; i++)
            {
                if (groupId == Table.GroupList[i].GroupID)
                {
                    GroupTable.GroupItem G = Table.GroupList[i];
                    // Device IDs are 1-based (1 to 32) and map to DevIdList[deviceId - 1]. An
                    // out-of-range ID leaves the bits unchanged but the file is still written.
                    if ((deviceId <= 32) && (deviceId > 0 ))
                    {
                        G.DevIdList[deviceId - 1] = Add;
                    }
                    Table.GroupList[i] = G;
                    return GroupTable.Write(Table, filename);
                }
            }
            return false;
        }

        public static bool RemoveDevice(uint deviceId, ref UInt32 groupID, ref uint lastDeviceId)
        {
            bool found = false;
            Table = GroupTable.Read(filename) ?? Table;
            foreach (GroupTable.GroupItem G in Table.GroupList)
            {
                // No range check here: deviceId 0 wraps to uint.MaxValue and any ID above 32 falls
                // outside the 32-entry array, so both throw.
                if (G.DevIdList[deviceId - 1] == true)
                {
                    // Only the first group holding the device is used; it is then looked up again
                    // by ID to get its list index.
                    groupID = (UInt32)G.GroupID;
                    found = true;
                    break;
                }
            }

            if (found)
            {
                for (int i = 0; i < Table.GroupList.Count; i++)
                {
                    if (groupID == Table.GroupList[i].GroupID)
                    {
                        GroupTable.GroupItem G = Table.GroupList[i];
                        if ((deviceId <= 32) && (deviceId > 0))
                        {
                            G.DevIdList[deviceId - 1] = false;
                        }

                        // Counts the devices left in the group; lastDeviceId ends up as the
                        // highest 1-based ID still set. For example, if bits 2 and 6 remain, count
                        // is 2 and lastDeviceId is 7 before being reset to 0 below.
                        int j;
                        int count = 0;
                        for(j=0; j<32; j++)
                        {
                            if(G.DevIdList[j] == true)
                            {
                                count++;
                                lastDeviceId = (uint)j+1;
                            }
                        }
                        // A group with fewer than two devices is dropped, and lastDeviceId tells
                        // the caller which single device was left (it is unchanged if none
                        // remained).
                        if(count < 2)
                        {
                           //group no longer valid due to one existing device, hence remove the group
                            Table.GroupList.Remove(G);
                        }
                        else
                        {
                            // Zero tells the caller that the group still has at least two devices.
                            lastDeviceId = 0;   // zero means there are valid devices left
                            Table.GroupList[i] = G;
                        }

                        return GroupTable.Write(Table, filename);
                    }
                }
            }
            return false;
        }

        public static bool GetGroupDeviceList(int groupId, ref bool[] DeviceList)
        {
            Table = GroupTable.Read(filename) ?? Table;
            for (int i = 0; i < Table.GroupList.Count; i++)
            {
                if (groupId == Table.GroupList[i].GroupID)
                {
                    GroupTable.GroupItem G = Table.GroupList[i];
                    // Hands back the array from the freshly read table, so changes made by the
                    // caller are not saved unless written through this class.
                    DeviceList = G.DevIdList;
                    return true;
                }
            }
            return false;
        }

        public static bool IsDeviceInGroup(uint deviceId)
        {
            Table = GroupTable.Read(filename) ?? Table;
            foreach (GroupTable.GroupItem G in Table.GroupList)
            {
                // As in RemoveDevice, deviceId must be 1 to 32 or the array index throws.
                if (G.DevIdList[deviceId - 1] == true)
                {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Looks up by position in the list, not by group ID. Callers can walk index 0, 1, 2...
        /// until false is returned. A negative index throws.
        /// </summary>
        public static bool GetGroupInfo(int index, ref string name, ref bool listen, ref int gId)
        {
            Table = GroupTable.Read(filename) ?? Table;
            if (index<Table.GroupList.Count)
            {
                name = Table.GroupList[index].GroupName;
                listen = Table.GroupList[index].Listen;
                gId = Table.GroupList[index].GroupID;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Looks up by group ID. It takes the same parameter types as the index overload minus gId,
        /// so check which overload a call binds to.
        /// </summary>
        public static bool GetGroupInfo(int gId, ref string name, ref bool listen)
        {
            Table = GroupTable.Read(filename) ?? Table;
            foreach (GroupTable.GroupItem G in Table.GroupList)
            {
                if (G.GroupID == gId)
                {
                    name = G.GroupName;
                    listen = G.Listen;
                    return true;
                }
            }
            return false;
        }
        
        #endregion
    }

    //GroupTable Class. This class stores the group settings.
    public class GroupTable
    {
        public struct GlobalSettings
        {
            public string version;  // "1.0"
        }

        public struct GroupItem
        {
            public int GroupID;
            public string GroupName;
            public bool Listen;
            public bool[] DevIdList;

            public GroupItem(int groupID, string groupName, bool listen)
            {
                GroupID = groupID;
                GroupName = groupName;
                Listen = listen;
                // Fixed at 32 entries, one per device ID 1-32, indexed as ID minus 1.
                DevIdList = new bool[32];  // capacity 32
            }
        }

        public GlobalSettings globalSettings;

        public List<GroupItem> GroupList;

        /// <summary>
        /// Returns false on any failure, such as a missing folder or a locked file; the change is
        /// then lost.
        /// </summary>
        public static bool Write(GroupTable item, string filename)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(GroupTable));
                using (TextWriter textWriter = new StreamWriter(filename))
                {
                    serializer.Serialize(textWriter, item);
                }

            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// A missing file gives an empty table. A locked or unreadable one gives null, so that no
        /// later Write replaces the stored groups with an empty list.
        /// </summary>
        public static GroupTable Read(string filename)
        {
            GroupTable item=null;

            try
            {
                XmlSerializer deserializer = new XmlSerializer(typeof(GroupTable));
                using (TextReader textReader = new StreamReader(filename))
                {
                    item = (GroupTable)deserializer.Deserialize(textReader);
                }
                
            }
            catch (Exception)
            {
                item = File.Exists(filename) ? null : CreateDefaultSettings();
            }

            return item;
        }

        /// <summary>
        /// Unlike the static constructor, this leaves version unset (null).
        /// </summary>
        private static GroupTable CreateDefaultSettings()
        {
            GroupTable item = new GroupTable();

            item.GroupList = new List<GroupTable.GroupItem>();
            item.globalSettings = new GroupTable.GlobalSettings();
            return item;
        }
    }//class GroupTable
}
