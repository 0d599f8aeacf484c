// STAND-IN for the USB wireless-audio dongle ("CU") and its driver library, and for the PC
// platform's SKU lookup (SKUMapping). Neither the device nor the library can be had here: this
// plain replacement keeps the dongle's state in memory and reads the hardware around it (dongle
// plugged in or not, SKU, unique id, the speakers in range) from a text file named by the
// environment variable OBTEDOR_HARDWARE. The file is read again when the dongle is opened and at
// each scan, so speakers may come into and leave range while the program runs. Format (README):
//   dongle yes|no
//   sku <number>                  (none or 0: not supported)
//   uid <16 hex digits>           (the dongle's unique id)
//   speaker <slot 1..32> | <name> | <brand> | <16 hex digits unique id> | <AGC> <QUIN> <status>
//           | <accepts pairing yes|no> | <microphone yes|no> [| <picture file>]
// Speaker n is bit n-1 of every mask.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace OBTEDOR
{
    public class CUUsbWrapper
    {
        /// <summary>byMUStatus bit that this stand-in sets for a speaker with a microphone.</summary>
        public const byte MU_STATUS_MICROPHONE = 0x04;
        const byte CONTROL_LISTEN = 0x02;
        const int CHUNK = 25;

        public struct tagUWALibDevSpeakerInfoEx
        {
            public byte[] abyBrandName;
            public byte[] abySpeakerName;
            public byte[] abyUniqueID;
            public byte byControl;
            public byte byLinkStatus_AGCD;
            public byte byLinkStatus_QUIN;
            public byte byMUStatus;
            public uint dwSpeakerAddress;
        }

        public struct tagUWALibDevUniqueId
        {
            public byte[] abyUniqueID;
        }

        class Speaker
        {
            public string Name, Brand, Picture;
            public byte[] UniqueId;
            public byte AGC, QUIN, Status;
            public bool Accepts, Microphone;
        }

        // What the hardware file says.
        static bool donglePresent;
        static uint fileSku;
        static byte[] fileUniqueId = new byte[8];
        static Dictionary<uint, Speaker> inRange = new Dictionary<uint, Speaker>();

        // The dongle's own state.
        public uint DevHandle;
        public tagUWALibDevSpeakerInfoEx[] SpeakerLinkInfo = new tagUWALibDevSpeakerInfoEx[32];
        Dictionary<uint, tagUWALibDevSpeakerInfoEx> pairedTable = new Dictionary<uint, tagUWALibDevSpeakerInfoEx>();
        uint listenMask;
        bool radioOn, scanning, speakerEndpoint, microphoneEndpoint;
        uint sku;
        byte[] uniqueId = new byte[8];
        uint pairTarget;
        DateTime pairStarted;
        Dictionary<uint, byte[]> linkSeen = new Dictionary<uint, byte[]>();
        byte[] fetchData;
        int fetchOffset;

        static readonly TimeSpan PairingTime = TimeSpan.FromSeconds(1);
        static readonly TimeSpan PairingTimeout = TimeSpan.FromSeconds(5);

        public static void ReadHardwareFile()
        {
            lock (inRange)
            {
                donglePresent = false;
                fileSku = 0;
                inRange.Clear();
                string path = Environment.GetEnvironmentVariable("OBTEDOR_HARDWARE");
                if (string.IsNullOrEmpty(path) || !File.Exists(path))
                    return;
                foreach (string raw in File.ReadAllLines(path))
                {
                    string line = raw.Trim();
                    if (line.Length == 0 || line.StartsWith("#"))
                        continue;
                    string[] words = line.Split(new char[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
                    string value = words.Length > 1 ? words[1].Trim() : "";
                    switch (words[0])
                    {
                        case "dongle": donglePresent = value == "yes"; break;
                        case "sku": fileSku = uint.Parse(value); break;
                        case "uid": fileUniqueId = Hex(value); break;
                        case "speaker":
                            string[] f = value.Split('|');
                            string[] link = f[4].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                            inRange[uint.Parse(f[0].Trim())] = new Speaker
                            {
                                Name = f[1].Trim(), Brand = f[2].Trim(), UniqueId = Hex(f[3].Trim()),
                                AGC = byte.Parse(link[0]), QUIN = byte.Parse(link[1]), Status = byte.Parse(link[2]),
                                Accepts = f[5].Trim() == "yes", Microphone = f[6].Trim() == "yes",
                                Picture = f.Length > 7 && f[7].Trim().Length > 0 ? f[7].Trim() : null
                            };
                            break;
                    }
                }
            }
        }

        static byte[] Hex(string s)
        {
            byte[] b = new byte[8];
            for (int i = 0; i < 8; i++)
                b[i] = Convert.ToByte(s.Substring(i * 2, 2), 16);
            return b;
        }

        static byte[] Field(string s)
        {
            byte[] b = new byte[32];
            byte[] t = Encoding.UTF8.GetBytes(s ?? "");
            Array.Copy(t, b, Math.Min(t.Length, 26));
            return b;
        }

        static uint Bit(uint id) { return 1u << (int)(id - 1); }

        Speaker InRange(uint id)
        {
            lock (inRange)
            {
                Speaker s;
                return inRange.TryGetValue(id, out s) ? s : null;
            }
        }

        bool Connected(uint id)
        {
            Speaker s = InRange(id);
            return pairedTable.ContainsKey(id) && s != null && (s.Status & 0x11) != 0;
        }

        public static uint GetSKU()
        {
            ReadHardwareFile();
            return fileSku;
        }

        public bool Initialize() { return true; }

        public void DeInitialize() { DeviceClose(); }

        public bool DeviceOpen()
        {
            ReadHardwareFile();
            DevHandle = donglePresent ? 1u : 0u;
            return donglePresent;
        }

        public void DeviceClose()
        {
            DevHandle = 0;
            radioOn = false;
            scanning = false;
        }

        public bool SetSku(ref uint SKU)
        {
            sku = SKU;
            return DevHandle != 0 && SKU != 0;
        }

        public bool WirelessEnable(bool enable)
        {
            if (DevHandle == 0)
                return false;
            radioOn = enable;
            return true;
        }


        public uint GetCUUniqueId(ref tagUWALibDevUniqueId id)
        {
            if (DevHandle == 0)
                return 0;
            id.abyUniqueID = (byte[])fileUniqueId.Clone();
            return 1;
        }

        public uint SetCUUniqueId(ref tagUWALibDevUniqueId id)
        {
            if (DevHandle == 0)
                return 0;
            uniqueId = (byte[])id.abyUniqueID.Clone();
            return 1;
        }

        // The paired table is rebuilt from the program's database at each start.
        public bool DBInit(uint defaultMU, ref tagUWALibDevSpeakerInfoEx info)
        {
            pairedTable.Clear();
            listenMask = 0;
            return DevHandle != 0;
        }

        public bool DBSetMUInfo(uint id, ref tagUWALibDevSpeakerInfoEx info)
        {
            if (DevHandle == 0 || id < 1 || id > 32 || info.abySpeakerName == null)
                return false;
            pairedTable[id] = info;
            if ((info.byControl & CONTROL_LISTEN) != 0)
                listenMask |= Bit(id);
            else
                listenMask &= ~Bit(id);
            return true;
        }

        public bool DBSetBrandUid(uint id, ref tagUWALibDevSpeakerInfoEx info)
        {
            return pairedTable.ContainsKey(id) && info.abyBrandName != null && info.abyUniqueID != null;
        }

        public bool DBStProductType(uint id, ref tagUWALibDevSpeakerInfoEx info)
        {
            return pairedTable.ContainsKey(id);
        }

        public void DeviceScan(bool start)
        {
            if (start)
                ReadHardwareFile();
            scanning = start && radioOn;
        }

        public uint ScanStatus(ref uint status)
        {
            if (!scanning)
                return 0;
            status = 0;
            lock (inRange)
            {
                foreach (uint id in inRange.Keys)
                    if (!pairedTable.ContainsKey(id))
                        status |= Bit(id);
            }
            return 1;
        }

        public uint UpdateSpeakerInfo(uint id)
        {
            return InRange(id) != null ? 1u : 0u;
        }

        public void GetScannedSpeakerInfo(uint id, ref string name, ref string brand, ref byte QUIN, ref byte AGC, ref byte status, ref uint address, ref UInt64 uId)
        {
            Speaker s = InRange(id);
            if (s == null)
                return;
            name = s.Name;
            brand = s.Brand;
            QUIN = s.QUIN;
            AGC = s.AGC;
            status = s.Status;
            address = BitConverter.ToUInt32(s.UniqueId, 0);
            uId = BitConverter.ToUInt64(s.UniqueId, 0);
        }

        public uint GetPairedSpeaker(ref uint paired, ref uint listening, ref uint connected)
        {
            if (DevHandle == 0)
                return 0;
            paired = 0;
            connected = 0;
            foreach (uint id in pairedTable.Keys)
            {
                paired |= Bit(id);
                if (Connected(id))
                    connected |= Bit(id);
            }
            listening = listenMask & paired;
            return 1;
        }

        public void PairDevice(uint id)
        {
            pairTarget = id;
            pairStarted = DateTime.Now;
        }

        public void CancelPairing(uint id)
        {
            pairTarget = 0;
        }

        /// <summary>0 while pairing, 1 once the speaker is paired, 2 after the time-out.</summary>
        public uint PairStatus(ref uint speaker)
        {
            speaker = pairTarget;
            if (pairTarget == 0)
                return 0;
            Speaker s = InRange(pairTarget);
            TimeSpan waited = DateTime.Now - pairStarted;
            if (s != null && s.Accepts && waited >= PairingTime)
            {
                tagUWALibDevSpeakerInfoEx info = new tagUWALibDevSpeakerInfoEx();
                info.abySpeakerName = Field(s.Name);
                info.abyBrandName = Field(s.Brand);
                info.abyUniqueID = (byte[])s.UniqueId.Clone();
                info.dwSpeakerAddress = BitConverter.ToUInt32(s.UniqueId, 0);
                info.byControl = CONTROL_LISTEN;
                pairedTable[pairTarget] = info;
                listenMask |= Bit(pairTarget);
                pairTarget = 0;
                return 1;
            }
            if (waited >= PairingTimeout)
            {
                pairTarget = 0;
                return 2;
            }
            return 0;
        }

        public uint RemoveSpeaker(uint id)
        {
            if (!pairedTable.Remove(id))
                return 0;
            listenMask &= ~Bit(id);
            return 1;
        }

        public uint SetDeviceState(uint id, bool active)
        {
            if (!pairedTable.ContainsKey(id))
                return 0;
            if (active)
                listenMask |= Bit(id);
            else
                listenMask &= ~Bit(id);
            return 1;
        }

        public bool SetSpeakerName(uint id, string name)
        {
            if (!pairedTable.ContainsKey(id))
                return false;
            tagUWALibDevSpeakerInfoEx info = pairedTable[id];
            info.abySpeakerName = Field(name);
            pairedTable[id] = info;
            return true;
        }

        public void GetMUInfo(uint id, ref tagUWALibDevSpeakerInfoEx info)
        {
            tagUWALibDevSpeakerInfoEx stored;
            if (!pairedTable.TryGetValue(id, out stored))
                stored = new tagUWALibDevSpeakerInfoEx { abySpeakerName = Field(""), abyBrandName = Field(""), abyUniqueID = new byte[8] };
            info = stored;
            FillLink(id, ref info);
        }

        void FillLink(uint id, ref tagUWALibDevSpeakerInfoEx info)
        {
            Speaker s = InRange(id);
            info.byLinkStatus_AGCD = s != null ? s.AGC : (byte)0;
            info.byLinkStatus_QUIN = s != null ? s.QUIN : (byte)0;
            info.byMUStatus = (byte)((s != null ? s.Status : 0) | (s != null && s.Microphone ? MU_STATUS_MICROPHONE : 0));
            info.byControl = (byte)((listenMask & Bit(id)) != 0 ? CONTROL_LISTEN : 0);
        }

        public void GetPairedSpeakerInfoFromCU(uint id, int what)
        {
            if (id < 1 || id > 32)
                return;
            FillLink(id, ref SpeakerLinkInfo[id - 1]);
        }

        /// <summary>devices: the paired speakers; changed: those whose link or listen state
        /// changed since the last call.</summary>
        public uint CheckLinkUpdates(ref uint changed, bool all, ref uint devices)
        {
            if (DevHandle == 0 || !radioOn)
                return 0;
            changed = 0;
            devices = 0;
            foreach (uint id in pairedTable.Keys)
            {
                tagUWALibDevSpeakerInfoEx now = new tagUWALibDevSpeakerInfoEx();
                FillLink(id, ref now);
                byte[] link = { now.byLinkStatus_AGCD, now.byLinkStatus_QUIN, now.byMUStatus, now.byControl };
                byte[] before;
                if (!linkSeen.TryGetValue(id, out before) || BitConverter.ToUInt32(before, 0) != BitConverter.ToUInt32(link, 0))
                    changed |= Bit(id);
                linkSeen[id] = link;
                devices |= Bit(id);
            }
            return 1;
        }

        public bool EnableAllSMSCAudioDevices(bool enable, CUHandler.AudioDeviceTypes types)
        {
            if ((types & CUHandler.AudioDeviceTypes.Speaker) != 0)
                speakerEndpoint = enable;
            if ((types & CUHandler.AudioDeviceTypes.Microphone) != 0)
                microphoneEndpoint = enable;
            return true;
        }

        public bool EnableAllSMSCAudioDevicesWithoutCheckingCurrentStatus(bool enable, CUHandler.AudioDeviceTypes types)
        {
            return EnableAllSMSCAudioDevices(enable, types);
        }

        /// <summary>Bit 0: a microphone stream is there (a connected, listening speaker has one).</summary>
        public uint GetStreamInfo(ref uint info)
        {
            if (DevHandle == 0)
                return 0;
            info = 0;
            foreach (uint id in pairedTable.Keys)
            {
                Speaker s = InRange(id);
                if (Connected(id) && s.Microphone && (listenMask & Bit(id)) != 0)
                    info |= 1;
            }
            return 1;
        }

        // The dongle's speaker endpoint is the host's default playback device while it is enabled.
        public uint checkIsDefaultPlaybackDevice()
        {
            return speakerEndpoint ? 1u : 0u;
        }

        public uint checkIsUSBDevicePresent(CUHandler.AudioDeviceTypes type)
        {
            return DevHandle;
        }

        public uint InitialiseFetchImage(uint id, ref byte status, ref byte[] crc)
        {
            Speaker s = InRange(id);
            if (DevHandle == 0)
                return 0;
            fetchData = null;
            status = 0;
            if (Connected(id) && s.Picture != null && File.Exists(s.Picture))
            {
                fetchData = File.ReadAllBytes(s.Picture);
                fetchOffset = 0;
                crc = BitConverter.GetBytes(Crc16(fetchData, fetchData.Length));
                status = CUHandler.FETCH_IMAGE_REQUEST_GRANTED;
            }
            return 1;
        }

        public uint FetchImageData(uint id, ref byte status, ref byte size, ref byte[] data)
        {
            if (fetchData == null)
                return 0;
            int n = Math.Min(CHUNK, fetchData.Length - fetchOffset);
            Array.Copy(fetchData, fetchOffset, data, 0, n);
            fetchOffset += n;
            size = (byte)n;
            status = (byte)(fetchOffset < fetchData.Length ? CUHandler.IMAGE_DATA_MORE : CUHandler.IMAGE_DATA_END);
            return 1;
        }

        public uint VerifyCRC(byte[] data, UInt16 size, UInt16 crc)
        {
            return Crc16(data, size) == crc ? 1u : 0u;
        }

        // CRC-16/CCITT-FALSE.
        public static UInt16 Crc16(byte[] data, int length)
        {
            int crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i] << 8;
                for (int b = 0; b < 8; b++)
                    crc = ((crc & 0x8000) != 0 ? (crc << 1) ^ 0x1021 : crc << 1) & 0xFFFF;
            }
            return (UInt16)crc;
        }
    }

    public static class SKUMapping
    {
        /// <summary>The PC's product SKU, from the hardware file; 0 when it names none.</summary>
        public static uint GetSKU()
        {
            return CUUsbWrapper.GetSKU();
        }
    }
}
