/*
 * Keeps the program's persistent options in an XML file under the common application data folder
 * and exposes them through static members of OBTEDORSettings. The static constructor loads the
 * file into one shared FileSettings object, or builds defaults. Each mutator changes that object
 * and then rewrites the whole file through FileSettings.Write, while the flag getters first reload
 * it through FileSettings.Read. Device status is kept only in memory, and the radio state is read
 * from and written to a registry key under HKEY_LOCAL_MACHINE.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using Microsoft.Win32;
using System.Xml.Serialization;

namespace OBTEDOR
{
    public class OBTEDORSettings
    {
        /// <summary>
        /// Read replaces any file whose stored version differs from this one with defaults, so
        /// changing it discards existing settings; Write stamps it into every file it saves.
        /// </summary>
        public const string currentVersion = "1.0";

        public enum DEVICE_STATUS
        {
            DEVICE_NOT_IN_RESUME_MODE,
            DEVICE_IN_RESUME_MODE,
            DEVICE_IN_SHUTDOWN_MODE
        }

        public enum WIN8_RADIO_STATE
        {
            WIN8_RADIO_ON,
            WIN8_RADIO_OFF
        }

        public const string Win8RadioRegistry = @"SYSTEM\CurrentControlSet\Control\RadioManagement\Misc\HPRadioManager\WELVEMEX";

        /// <summary>
        /// Stays false unless other code sets it; UpdateRadioState writes the registry only when it
        /// is true.
        /// </summary>
        public static bool isWindows8 = false;

        /// <summary>
        /// This is a single path for every user of the machine, because it sits under the common
        /// application data folder.
        /// </summary>
        static private string FileNamePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\MellaDor\\IXVEVO Wireless Audio\\Settings.db";

        /// <summary>
        /// Shared cache of the file contents; after the static constructor has run it is never
        /// null, because the getters keep it whenever Read returns null.
        /// </summary>
        static private FileSettings settings = null;

        /// <summary>
        /// Held only in memory and never saved to the settings file.
        /// </summary>
        static private DEVICE_STATUS DeviceStatus = DEVICE_STATUS.DEVICE_NOT_IN_RESUME_MODE;

        static OBTEDORSettings()
        {
            if(File.Exists(FileNamePath))
            {
                settings = FileSettings.Read(FileNamePath);
            }
            // Read returns null when the file exists but cannot be parsed, so this branch covers
            // both a missing and an unreadable file; nothing is written to disk here.
            if (settings == null)
            {
                settings = new FileSettings();

                settings.deletedDevices = new List<FileSettings.Device>();
                settings.globalSettings = new FileSettings.GlobalSettings();
                settings.globalSettings.version = OBTEDORSettings.currentVersion;

            }
        }

        private OBTEDORSettings()
        {
        }
       
        public static void AddDeletedDeviceList(UInt64 DeviceAddress, string Name)
        {
            // If already not there, dont try to add again
            if (settings.deletedDevices.Exists(d => d.Address == DeviceAddress))
            {
                return;
            }

            // Only the address decides whether an entry already exists, so a second call with the
            // same address and a different name keeps the first name.
            settings.deletedDevices.Add(new FileSettings.Device(DeviceAddress, Name));

            FileSettings.Write(settings, FileNamePath);
        }

        public static void RemoveDeletedDeviceList(UInt64 DeviceAddress)
        {
            // Removes every entry with that address, and rewrites the file even when none matched.
            settings.deletedDevices.RemoveAll(d => d.Address == DeviceAddress);

            FileSettings.Write(settings, FileNamePath);
        }
        
        /// <summary>
        /// Scans the cached list without reloading the file, so it sees changes made by another
        /// process only after one of the flag getters has reloaded it.
        /// </summary>
        public static bool CheckDeletedDeviceList(UInt64 DeviceAddress)
        {

            foreach (FileSettings.Device dev in settings.deletedDevices)
            {
                if (dev.Address == DeviceAddress)
                {
                    return true;
                }
            }

            return false;
        }


        public static  void RemoveAllDeletedDeviceList()
        {
            // The always-true predicate empties the list, and the file is then saved with no
            // deleted devices.
            settings.deletedDevices.RemoveAll(d => true);

            FileSettings.Write(settings, FileNamePath);
        }

        public static bool DontShowDeletedDevice
        {
            get
            {
                // Each getter reloads the file and replaces the cached settings, so changes
                // written by another process are seen; a file that cannot be read leaves them as
                // they are. A following setter writes back that reloaded copy with one field changed.
                settings = FileSettings.Read(FileNamePath) ?? settings;
                return settings.globalSettings.dontShowDeletedDevice;
            }
            set
            {
                settings.globalSettings.dontShowDeletedDevice = value;

                FileSettings.Write(settings, FileNamePath);
            }
        }

        public static bool DontShowNewDeviceDetected
        {
            get
            {
                settings = FileSettings.Read(FileNamePath) ?? settings;
                return settings.globalSettings.dontShowNewDeviceDetected;
            }
            set
            {
                settings.globalSettings.dontShowNewDeviceDetected = value;

                FileSettings.Write(settings, FileNamePath);
            }
        }

        public static bool DontShowNoDevice
        {
            get
            {
                settings = FileSettings.Read(FileNamePath) ?? settings;
                return settings.globalSettings.dontShowNoDevice;
            }
            set
            {
                settings.globalSettings.dontShowNoDevice = value;

                FileSettings.Write(settings, FileNamePath);
            }
        }

        public static bool DontShowWelcomeMessage
        {
            get
            {
                settings = FileSettings.Read(FileNamePath) ?? settings;
                return settings.globalSettings.dontShowWelcomeMessage;
            }
            set
            {
                settings.globalSettings.dontShowWelcomeMessage = value;

                FileSettings.Write(settings, FileNamePath);
            }
        }


        public static bool DisableWirelessAudioManager
        {
            get
            {
                settings = FileSettings.Read(FileNamePath) ?? settings;
                return settings.globalSettings.disableWirelessAudioManager;
            }
            set
            {
                settings.globalSettings.disableWirelessAudioManager = value;

                FileSettings.Write(settings, FileNamePath);
            }
        }
        public static bool isDeviceInResumeMode()
        {
            // Shutdown mode counts as resume mode here, so only DEVICE_NOT_IN_RESUME_MODE gives
            // false.
            return  (DeviceStatus == DEVICE_STATUS.DEVICE_IN_RESUME_MODE ||
             DeviceStatus == DEVICE_STATUS.DEVICE_IN_SHUTDOWN_MODE );
        }

        public static void updateDeviceStatus( DEVICE_STATUS newStatus)
        {
            DeviceStatus = newStatus;
        }

        public static void UpdateRadioState(int newValue)
        {
            if (OBTEDORSettings.isWindows8)
            {
                // Both values below get the same number, so after this call the previous state
                // equals the current one.
                using (RegistryKey onKey = Registry.LocalMachine.OpenSubKey(Win8RadioRegistry, true))
                {
                    onKey.SetValue("RadioState", newValue);
                    onKey.SetValue("PreviousRadioState", newValue);
                }
            }
        }

        public static int ReadRadioRegistryKey(string keyName)
        {
            using (RegistryKey onKey = Registry.LocalMachine.OpenSubKey(Win8RadioRegistry))
            {
                // The stored value is unboxed as int, so the caller relies on it being a DWORD
                // value.
                return (int)onKey.GetValue(keyName);
            }
        }

    }



    /// <summary>
    /// Public fields and the implicit parameterless constructor let XmlSerializer write and read
    /// this type. Field names become element names, so renaming one changes the file format, and an
    /// older file would leave that field at its default.
    /// </summary>
    public class FileSettings
    {
        public GlobalSettings globalSettings;
        public List<Device> deletedDevices;

        public struct Device 
        {
            public UInt64 Address;
            public string name;
            public Device(UInt64 deviceAddress,string deviceName)
            {
                this.Address = deviceAddress;
                this.name = deviceName;
            }
        }

        /// <summary>
        /// When built by CreateDefaultSettings, every flag is false and version is null.
        /// </summary>
        public struct GlobalSettings
        {
            public string version;
            public bool dontShowDeletedDevice;
            public bool dontShowNewDeviceDetected;
            public bool dontShowNoDevice;
            public bool dontShowWelcomeMessage;
            public bool disableWirelessAudioManager;
        }



        public static void Write(FileSettings item, String filename)
        {
            try
            {

                XmlSerializer serializer = new XmlSerializer(typeof(FileSettings));

                // StreamWriter overwrites any existing file with the new content.
                TextWriter textWriter = new StreamWriter(filename);

                // Stamping the version here means a file saved by this method always passes the
                // version check in Read.
                item.globalSettings.version = OBTEDORSettings.currentVersion;
                serializer.Serialize(textWriter, item);
                textWriter.Close();

            }
            catch (Exception)
            {
                // If the reading or writing of the files fails due to some reason, there is no other recovery available.
                CreateDefaultSettings();
            }

        }

        public static FileSettings Read(String filename)
        {
            FileSettings item = null;

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(FileSettings));

                XmlReaderSettings readerSettings = new XmlReaderSettings();
                // A DTD in the file makes Deserialize throw, and the catch below turns that into
                // null because the file exists.
                readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                readerSettings.XmlResolver = null;
                using (TextReader textReader = new StreamReader(filename))
                using (XmlReader xmlReader = XmlReader.Create(textReader, readerSettings))
                {
                    item = (FileSettings)serializer.Deserialize(xmlReader);
                }

                // For example, a file saved with version "0.9" reads as defaults rather than null,
                // so a getter replaces the cache with defaults and a later write saves them.
                if (item.globalSettings.version != OBTEDORSettings.currentVersion)
                {
                    item = CreateDefaultSettings();

                }
            }
            catch (Exception)
            {
                // A missing file reads as defaults; one that cannot be read gives null, so that the
                // settings in memory are kept and no write replaces the file with defaults.
                item = File.Exists(filename) ? null : CreateDefaultSettings();
            }


            return item;

        }

        /// <summary>
        /// Unlike the static constructor, this leaves version null; Write sets it when the item is
        /// saved.
        /// </summary>
        private static FileSettings CreateDefaultSettings()
        {
            FileSettings item = new FileSettings();

            item.deletedDevices = new List<Device>();
            item.globalSettings = new GlobalSettings();

            return item;
        }

    }
}
