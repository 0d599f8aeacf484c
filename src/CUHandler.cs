/*
 * Drives a USB control unit for wireless speakers through a CUUsbWrapper, held in CuObject.
 * CUInitialize creates the wrapper. CUStartDevice then opens the device, writes the unit ID, loads
 * the paired database, sets the SKU, switches the radio on and starts a worker thread running
 * CUStatusHandler. UI-facing methods post requests by setting CUEvent under lockThis. The worker's
 * loop acts on that value: link updates, periodic scans, pairing and fetching speaker images from
 * a queue. Results go back through the ScanOver, PairOver, GetImageOver and LinkStatus events, and
 * the system audio endpoints are enabled or disabled depending on whether any paired speaker has
 * listen turned on.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Timers;

namespace OBTEDOR
{
    /// <summary>
    /// One instance owns the wrapper, the worker thread and the shared CUEvent state. Nearly every
    /// wrapper call is wrapped in lock(lockThis), so UI calls and the worker never drive the device
    /// at the same time.
    /// </summary>
    public class CUHandler
    {
        /// <summary>
        /// Status codes returned by the wrapper during an image fetch. CUGetMUImage compares the
        /// initialisation status against the first two, and each data-chunk status against the last
        /// two.
        /// </summary>
        public const int FETCH_IMAGE_REQUEST_GRANTED = 0x04;
        public const int FETCH_IMAGE_INITIALISATION_PROGRESS = 0x06;
        public const int IMAGE_DATA_MORE = 0x02;
        public const int IMAGE_DATA_END = 0x03;

        /// <summary>
        /// The worker running CUStatusHandler. CUStartDevice replaces it unless the Windows 8
        /// branch finds a live one. CUStopDevice and CUDeInitialize end it with Abort, since its
        /// loop never exits on its own.
        /// </summary>
        public Thread CUThread;
        public CUUsbWrapper CuObject;
        /// <summary>
        /// Writing one of the CU_* values here is how other methods hand work to the worker. The
        /// worker reads it at the top of each loop pass and usually sets the next state itself.
        /// </summary>
        public uint CUEvent; //Used in conjunction with a thread
        //CU_IDLE, CU_GET_IMAGE,CU_GET_PAIRED_INFO,CU_PAIR,CU_CANCEL,CU_LINK_UPDATE,CU_ALL_DEVICE_UPDATE, CU_SCAN_PERIODIC
        public uint testdevice;

        /// <summary>
        /// States of CUEvent. Any value with no case in CUStatusHandler is handled like CU_IDLE:
        /// the loop continues at once.
        /// </summary>
        public const int CU_IDLE = 0;
        public const int CU_GET_IMAGE = 1;
        public const int CU_PAIR = 2;
        public const int CU_CANCEL = 3;
        public const int CU_LINK_UPDATE = 4;
        public const int CU_ALL_DEVICE_UPDATE = 5;
        public const int CU_SCAN_PERIODIC = 6;
        public const int CU_UPDATE_CU_DATABASE = 7;

        public static CUHandler globalCUObj = null;
        public static CUHandler GlobalCUObj { get { return globalCUObj; } }

        public enum OnOffSwitch { ON, OFF }
        /// <summary>
        /// Set to ON only when the radio-enable call in CUHardwareInitialize succeeds.
        /// CUHardwareShutdown sets it to OFF before asking the wrapper to disable the radio,
        /// whatever that call returns.
        /// </summary>
        public static OnOffSwitch LastAntennaState = OnOffSwitch.OFF;

        /// <summary>
        /// The values 1 and 2 occupy separate bits, so callers combine them: Speaker | Microphone
        /// gives 3 and selects both endpoint kinds in one wrapper call.
        /// </summary>
        public enum AudioDeviceTypes
        {
            Speaker = 1,
            Microphone = 2
        };

        /// <summary>
        /// Tracks whether the USB audio endpoint is believed to be the system's default playback
        /// device. CUCheckPlaybackDeviceStatus and CUUpdatePlaybackDeviceState use it.
        /// </summary>
        public enum PlaybackDevicesState
        {
            PLAYBACK_DEVICE_USB_AUDIO_IS_NOT_DEFAULT = 0,
            PLAYBACK_DEVICE_USB_AUDIO_IS_DEFAULT = 1
        };

        public OBTEDORMainForm mainForm;

        /// <summary>
        /// CUStartDeviceWithoutEnableSpeaker stores here whether any paired speaker has listen on,
        /// instead of applying it through CUDefaultSpeaker.
        /// </summary>
        public bool bToSetDefaultSpeaker;

        /// <summary>
        /// All setup is delegated to CUInitialize, so the wrapper exists once construction returns.
        /// Opening the device is left to CUStartDevice.
        /// </summary>
        public CUHandler(OBTEDORMainForm mainForm)
        {
            CUInitialize(mainForm);
        }

        /// <summary>
        /// The wrapper is created only while CuObject is null, and AttemptedGetImage is cleared
        /// only at that point. If wrapper.Initialize fails, the method returns before storing
        /// mainForm but keeps the wrapper. A second call then skips the wrapper setup and only
        /// stores mainForm.
        /// </summary>
        public void CUInitialize(OBTEDORMainForm mainForm)
        {

            if (CuObject == null)
            {

                // There is one flag per speaker slot: speaker id n uses index n - 1, for ids 1 to
                // 32.
                for (int i = 0; i < 32; i++)
                {
                    AttemptedGetImage[i] = false;
                }
                CuObject = new CUUsbWrapper();
                if (CuObject.Initialize() == false)
                {
                    return;
                }
            }
            this.mainForm = mainForm;
        }

        /// <summary>
        /// Guards every wrapper call shared by UI threads and the worker. C# locks are re-entrant,
        /// so the worker's nested lock(lockThis) blocks and calls such as CUDefaultSpeaker made
        /// from inside a locked region do not deadlock.
        /// </summary>
        object lockThis = new object();

        /// <summary>
        /// Sets the SKU first and then enables the radio. It returns true only if both wrapper
        /// calls succeed. If SetSku fails, the radio is never touched.
        /// </summary>
        public bool CUHardwareInitialize(ref uint SKU)
        {
            Trace.WriteLine("[CUHandler] CUHardwareInitialize - Start");
            // SKU is passed by ref, so the wrapper call may update the caller's value.
            if (CuObject.SetSku(ref SKU) == false)
            {
                Trace.WriteLine("[CUHandler] CUHardwareInitialize - End SKU");
                return false;
            }

            if (CuObject.WirelessEnable(true))
            {
                LastAntennaState = OnOffSwitch.ON;
                Trace.WriteLine("[CUHandler] CUHardwareInitialize - End Wireless Enable");
                return true;
            }

            return false;
        }

        /// <summary>
        /// Writes three records for one paired speaker into the unit's database in a fixed order.
        /// It stops at the first wrapper call that fails, so later records are not written for that
        /// speaker.
        /// </summary>
        public bool CUPairedDatabaseInitialize(uint deviceId, ref CUUsbWrapper.tagUWALibDevSpeakerInfoEx info)
        {
            // Setup MU Information
            if (!(CuObject.DBSetMUInfo(deviceId, ref info)))
                return false;
            // Setup Brand UID
            if (!(CuObject.DBSetBrandUid(deviceId, ref info)))
                return false;
            // Setup Product Type
            if (!(CuObject.DBStProductType(deviceId, ref info)))
                return false;
            return true;
        }

        /// <summary>
        /// Turns the radio off and returns the wrapper's result. The device handle stays open;
        /// CUStopDevice closes it afterwards.
        /// </summary>
        public bool CUHardwareShutdown()
        {
            Trace.WriteLine("[CUHandler] CUHardwareShutdown");
            LastAntennaState = OnOffSwitch.OFF;
            return CuObject.WirelessEnable(false);
        }

        /// <summary>
        /// A nonzero DevHandle is taken to mean the wrapper currently holds an open device.
        /// </summary>
        public bool IsCUDeviceHandleThere()
        {
            if (CuObject.DevHandle != 0)
                return true;
            return false;
        }

        /// <summary>
        /// Checks for the unit by opening it and closing it again at once, so the device is closed
        /// when this returns true.
        /// </summary>
        public bool IsCUDeviceThere()
        {
            if (!(CuObject.DeviceOpen()))
            {
                return false;
            }

            CuObject.DeviceClose();
            return true;
        }

        /// <summary>
        /// Returns 1 if the open fails and 2 if any setup step fails; otherwise 0. It also returns
        /// 0 when no handle is present after the open step. With All = false the open is skipped
        /// and an existing handle is reused. Steps run in a fixed order: unit ID, database, SKU and
        /// radio, worker thread, then audio endpoints. The whole sequence holds lockThis, so a
        /// running worker and UI calls wait until it ends.
        /// </summary>
        public int CUStartDevice(bool All = true)
        {
            Trace.WriteLine(string.Format("[CUHandler] CUStartDevice - Start [{0}]", All));
            Debug.i("{CUStartDevice}");

            lock (lockThis)
            {
                // Open the Device [HANDLE]
                if (All && CuObject.DeviceOpen() == false)
                {
                    Debug.e("Error: CuObject.DeviceOpen");
                    // Nothing else has been set up at this point, so no cleanup is needed before
                    // returning.
                    return 1;
                }

                // If Handle is Available
                if (IsCUDeviceHandleThere())
                {
                    // Identify ListenOn Devices
                    bool ListenOn = false;

                    // Set CU Event as HW Link Update
                    CUEvent = CU_LINK_UPDATE;

                    // Assuming device opened successful, do Init Stuff - Setup Firmware
                    if (!(CUUniqueIDInitialization()))
                    {
                        // CUEvent has already been set to CU_LINK_UPDATE, so a live worker sees
                        // that value even though setup stops here.
                        Debug.e("Error: CUUniqueIDInitialization");
                        return 2;
                    }

                    // Initialise DB

                    MyDevice.Properties DevProp = new MyDevice.Properties();
                    // The same info struct is passed by ref to every GetPairedDevice call. Each
                    // found slot overwrites it before it is written to the unit.
                    CUUsbWrapper.tagUWALibDevSpeakerInfoEx info = new CUUsbWrapper.tagUWALibDevSpeakerInfoEx();

                    // Setup Default MU = 0x01
                    if (!(CuObject.DBInit(1, ref info)))
                        return 2;

                    // Database slots are numbered 1 to 32, so the loop variable i maps to slot i +
                    // 1.
                    for (uint i = 0; i < 32; i++)
                    {
                        // ListenOn ends up true if at least one stored speaker has listen set;
                        // that decides the endpoint state at the end.
                        if (OBTEDOR.OBTEDORDatabase.GetPairedDevice(i + 1, ref DevProp, ref info))
                        {
                            if (!(CUPairedDatabaseInitialize((uint)DevProp.deviceId, ref info)))
                            {
                                // A failed database write turns the radio off before returning 2.
                                CUHardwareShutdown();
                                Debug.e("Error: CUPairedDatabaseInitialize");
                                return 2;
                            }

                            // Check Listen Status
                            if (DevProp.listen == true)
                            {
                                ListenOn = true;
                            }
                        }
                    }

                    // Initialize Hardware
                    uint SKU = SKUMapping.GetSKU();
                    // A zero SKU means the platform is not supported. The method returns before
                    // the radio is enabled.
                    if (SKU == 0) // SKU not supported
                        return 2;

                    // Both the SKU write and the radio enable happen inside this call. A failure
                    // in either gives 2.
                    if (!(CUHardwareInitialize(ref SKU)))
                    {
                        Debug.e("Error: CUHardwareInitialize");
                        return 2;
                    }

                    // Start the CU thread; on Windows 8 the one that CUStopDevice leaves running is used again
                    if (!OBTEDORSettings.isWindows8 || CUThread == null || !CUThread.IsAlive)
                    {
                        // The new worker starts with CUEvent already at CU_LINK_UPDATE, so its
                        // first pass runs a paired-device link update.
                        CUThread = new Thread(new ThreadStart(CUStatusHandler));
                        CUThread.Start();
                    }

                    // Got Default
                    if (ListenOn == true)
                        CUDefaultSpeaker(true);
                    else
                        CUDefaultSpeaker(false);
                }
                Trace.WriteLine("[CUHandler] CUStartDevice - End");
            }

            // Device Control Handler
            return 0;
        }

        /// <summary>
        /// Runs the same sequence and uses the same return codes as CUStartDevice. The only
        /// difference is at the end: the listen result is stored in bToSetDefaultSpeaker, and the
        /// audio endpoints are left unchanged.
        /// </summary>
        public int CUStartDeviceWithoutEnableSpeaker(bool All = true)
        {
            Trace.WriteLine(string.Format("[CUHandler] CUStartDeviceWithoutEnableSpeaker - Start [{0}]", All));

            lock (lockThis)
            {
                // Open the Device [HANDLE]
                if (All && CuObject.DeviceOpen() == false)
                {
                    Debug.e("Error: CuObject.DeviceOpen");
                    return 1;
                }

                // If Handle is Available
                if (IsCUDeviceHandleThere())
                {
                    // Identify ListenOn Devices
                    bool ListenOn = false;

                    // Set CU Event as HW Link Update
                    CUEvent = CU_LINK_UPDATE;

                    // Assuming device opened successful, do Init Stuff - Setup Firmware
                    if (!(CUUniqueIDInitialization()))
                    {
                        Debug.e("Error: CUUniqueIDInitialization");
                        return 2;
                    }

                    // Initialise DB

                    MyDevice.Properties DevProp = new MyDevice.Properties();
                    CUUsbWrapper.tagUWALibDevSpeakerInfoEx info = new CUUsbWrapper.tagUWALibDevSpeakerInfoEx();

                    // Setup Default MU = 0x01
                    if (!(CuObject.DBInit(1, ref info)))
                        return 2;

                    for (uint i = 0; i < 32; i++)
                    {
                        if (OBTEDOR.OBTEDORDatabase.GetPairedDevice(i + 1, ref DevProp, ref info))
                        {
                            if (!(CUPairedDatabaseInitialize((uint)DevProp.deviceId, ref info)))
                            {
                                CUHardwareShutdown();
                                Debug.e("Error: CUPairedDatabaseInitialize");
                                return 2;
                            }

                            // Check Listen Status
                            if (DevProp.listen == true)
                            {
                                ListenOn = true;
                            }
                        }
                    }

                    // Initialize Hardware
                    uint SKU = SKUMapping.GetSKU();
                    if (SKU == 0) // SKU not supported
                        return 2;

                    if (!(CUHardwareInitialize(ref SKU)))
                    {
                        Debug.e("Error: CUHardwareInitialize");
                        return 2;
                    }

                    // Start the CU thread; on Windows 8 the one that CUStopDevice leaves running is used again
                    if (!OBTEDORSettings.isWindows8 || CUThread == null || !CUThread.IsAlive)
                    {
                        // The new worker starts in CU_LINK_UPDATE, so its first link update may
                        // still call CUDefaultSpeaker with the listen state it reads itself.
                        CUThread = new Thread(new ThreadStart(CUStatusHandler));
                        CUThread.Start();
                    }

                    //set variable, but doesn't enable default speaker
                    bToSetDefaultSpeaker = ListenOn;
                }
                Trace.WriteLine("[CUHandler] CUStartDeviceWithoutEnableSpeaker - End");
            }
            // Device Control Handler
            return 0;
        }

        /// <summary>
        /// Reads the unit's unique ID and reconciles it with the database, then writes the result
        /// back as the unit's address. If the database holds a nonzero value, that value supplies
        /// the first five bytes of the ID. Otherwise the unit's first eight bytes are stored in the
        /// database. Once a value has been recorded, every later start therefore writes the same
        /// address. Returns false if either wrapper call returns 0.
        /// </summary>
        public bool CUUniqueIDInitialization()
        {
            CUUsbWrapper.tagUWALibDevUniqueId UniqueId = new CUUsbWrapper.tagUWALibDevUniqueId();

            // Initialize FW Unique Id
            if (CuObject.GetCUUniqueId(ref UniqueId) == 0)
                return false;

            // Compare with Database
            UInt64 temp = 0x00;
            CUUsbWrapper.tagUWALibDevUniqueId UniqueIdInDatabase = new CUUsbWrapper.tagUWALibDevUniqueId();

            // CUUIDGet fills temp. The branch below treats temp left at zero as "nothing stored
            // yet".
            OBTEDORDatabase.CUUIDGet(ref temp);
            if (temp != 0)
            {
                // BitConverter orders bytes by platform endianness. On little-endian machines,
                // byte 0 is the lowest-order byte of the stored value.
                UniqueIdInDatabase.abyUniqueID = BitConverter.GetBytes(temp);
                // Only bytes 0 to 4 are replaced; every byte from index 5 on keeps the unit's own
                // value.
                for (int i = 0; i < 5; i++)
                {
                    UniqueId.abyUniqueID[i] = UniqueIdInDatabase.abyUniqueID[i];
                }
            }
            else
            {
                // Reads eight bytes from index 0, so abyUniqueID must be at least eight bytes
                // long.
                temp = BitConverter.ToUInt64(UniqueId.abyUniqueID, 0x00);
                OBTEDORDatabase.CUUIDSet(temp);
            }


            // Set Slave ID to First 5 Bytes - Address
            if (CuObject.SetCUUniqueId(ref UniqueId) == 0)
                return false;

            return true;
        }

        /// <summary>
        /// Order matters. The radio goes off before the worker is aborted and the handle closed,
        /// and all of it happens under lockThis so no other wrapper call interleaves.
        /// </summary>
        public void CUStopDevice()
        {
            lock (lockThis)
            {
                // Shut Down Wireless
                CUHardwareShutdown();
                // Stop CU Thread
                if (!OBTEDORSettings.isWindows8)
                {
                    // On Windows 8 the worker thread is not aborted here; it keeps running after
                    // the device is closed, and the next start uses it again.
                    if (CUThread != null) CUThread.Abort();
                }
                // Close the Device [HANDLE]
                CuObject.DeviceClose();

                // Clearing the scan snapshot makes the next periodic scan report every present
                // device as a change. Clearing the paired bitmask resets the pairing baseline.
                ScanPrevStatus = 0;
                PairedDevices = 0;
            }
        }

        /// <summary>
        /// Unlike CUStopDevice, this aborts the worker on every platform, Windows 8 included. It
        /// then releases the wrapper and sets CuObject to null, so the next CUInitialize builds a
        /// new wrapper.
        /// </summary>
        public void CUDeInitialize()
        {
            lock (lockThis)
            {
                // Abort the Thread
                if (CUThread != null)
                {
                    CUThread.Abort();
                }
                // Invoke destructor and Wrapper NULL
                CuObject.DeInitialize();
                CuObject = null;
            }
        }

        /// <summary>
        /// Turns off any firmware scan in progress and posts CU_PAIR. It snapshots the paired
        /// bitmask into PairedDevices before starting pairing, so that a speaker appearing
        /// afterwards shows up in the worker as a new bit. CurrentPairDevice records the target for
        /// the pair callback and for cancellation.
        /// </summary>
        public void CUPair(uint SpeakerId)
        {
            uint PairedActiveSpeaker = 0, PairedInactiveSpeaker = 0;

            lock (lockThis)
            {
                // Set Scan Event is Now Done
                if (CUEvent == CU_SCAN_PERIODIC)
                {
                    // The scan is stopped here as well, because the worker's scan loop only
                    // notices the new event between polls.
                    CuObject.DeviceScan(false);
                }

                CUEvent = CU_PAIR;

                //Get Device Information For Last Updated
                CuObject.GetPairedSpeaker(ref PairedDevices, ref PairedActiveSpeaker, ref PairedInactiveSpeaker);

                // The wrapper's result is not checked; the worker's pair loop finds out the
                // outcome by polling.
                CuObject.PairDevice(SpeakerId);
                CurrentPairDevice = SpeakerId;
                Debug.i(" CUPair: ");


            }

        }

        /// <summary>
        /// Only a pairing in progress can be cancelled. The worker's pair loop sees CU_CANCEL on
        /// its next poll and calls CancelPairing for CurrentPairDevice. In that case PairOver is
        /// not raised.
        /// </summary>
        public void CUCancelAction()
        {
            lock (lockThis)
            {
                if (CUEvent == CU_PAIR)
                {
                    CUEvent = CU_CANCEL;
                }
            }
        }

        public bool CUSetDeviceState(uint DeviceId, bool Active)
        {
            bool retVal;
            lock (lockThis)
            {
                // This wrapper call signals success with exactly 1. Any other value maps to false.
                if (CuObject.SetDeviceState(DeviceId, Active) == 1)
                {
                    retVal = true;
                }
                else
                {
                    retVal = false;
                }
            }
            return retVal;
        }

        /// <summary>
        /// RemoveSpeaker signals failure with 0. Any nonzero value counts as success.
        /// </summary>
        public bool CURemoveSpeaker(uint SpeakerId)
        {
            bool retVal;

            lock (lockThis)
            {
                if (CuObject.RemoveSpeaker(SpeakerId) == 0)
                {
                    retVal = false;
                    return retVal;
                }
            }

            return true;
        }

        /// <summary>
        /// Raised from whatever thread makes the callback. In this class that is the worker in
        /// CUStatusHandler, so handlers run off the UI thread.
        /// </summary>
        public event Action<MyDevice.Properties, bool> ScanOver;
        public event Action<UInt32> PairOver, GetImageOver;
        public event Action<UInt32, MyDevice.Signal, bool> LinkStatus;

        /// <summary>
        /// Status bits 0x01 and 0x10 both clear gives red. Otherwise green needs AGC at most 208
        /// and QUIN above 170. Examples: Status 0x00 gives red whatever the levels; Status 0x01
        /// with AGC 200 and QUIN 180 gives green; Status 0x10 with AGC 210 and QUIN 180 gives
        /// yellow.
        /// </summary>
        public MyDevice.Signal GetSignalStrength(byte AGC, byte QUIN, byte Status)
        {
            if ((Status & 0x01) != 0x01 && (Status & 0x10) != 0x10)
                return MyDevice.Signal.red;
            else if (AGC <= 208 && QUIN > 170)
                return MyDevice.Signal.green;
            else
                return MyDevice.Signal.yellow;
        }

        /// <summary>
        /// The worker's scan loop calls this for each changed device, using the 1-based id. It
        /// reads that device's scan record from the unit, builds a Properties object and raises
        /// ScanOver with the remove flag.
        /// </summary>
        public void CUScanStatusCallback(UInt32 DevId, UInt32 Signal, bool Remove)
        {
            byte AGC = 0, QUIN = 0, Status = 0;
            testdevice = DevId;
            string BrandName = "", FriendlyName = "";
            UInt32 Addr = 0;
            MyDevice.Properties Prop = new MyDevice.Properties();
            Prop.signal = MyDevice.Signal.green;
            Debug.i(string.Format("\nCUScanStatusCallback called for {0}, {1}\n", DevId, Remove));
            //Get Speaker Information from CU
            CuObject.GetScannedSpeakerInfo(DevId, ref FriendlyName, ref BrandName, ref QUIN, ref AGC, ref Status, ref Addr, ref Prop.uId);

            // The computed value replaces the green set when Prop was created.
            Prop.signal = GetSignalStrength(AGC, QUIN, Status);
            Prop.deviceId = (int)DevId;
            Prop.friendlyName = FriendlyName;
            Prop.brandName = BrandName;
            Prop.deviceAddress = Addr;
            if (ScanOver != null)
            {
                ScanOver(Prop, Remove);
            }
            // The id is appended only for the log line; the event has already received the plain
            // name.
            FriendlyName = FriendlyName + " Id " + DevId;
            Debug.e(FriendlyName);
        }



        /// <summary>
        /// Called by the worker's pair loop with result 1 for success or 2 for timeout. When
        /// PairOver has subscribers, it first refreshes the unit's record for CurrentPairDevice. It
        /// then clears that speaker's AttemptedGetImage flag, so its image can be requested again,
        /// and passes the result on.
        /// </summary>
        public void CUPairStatusCallback(UInt32 Action, UInt32 Result)
        {
            if (PairOver != null)
            {
                Debug.i(" CUPairStatusCallback: ");
                CuObject.GetPairedSpeakerInfoFromCU(CurrentPairDevice, 15);



                AttemptedGetImage[CurrentPairDevice - 1] = false;
                PairOver(Result);
            }


            if (Result == 1) // Pair success
            {
                Debug.i("Device Paired Successfully");
            }
            else
            {
                Debug.i("Device Paired Timeout");
            }

        }

        /// <summary>
        /// Queue entry pairing a speaker id with the path its fetched image is moved to on success.
        /// </summary>
        class GetImage
        {
            public UInt32 SpeakerId;
            public string ImageName;

            public GetImage(UInt32 SpeakerId, string ImageName)
            {
                this.SpeakerId = SpeakerId;
                this.ImageName = ImageName;
            }
        };


        /// <summary>
        /// One flag per speaker id minus one. CUQueueGetImage sets a flag when it queues a fetch,
        /// which drops later requests for that id. A new pairing or CUInitialize clears it.
        /// </summary>
        public bool[] AttemptedGetImage = new bool[32];


        /// <summary>
        /// Filled by CUQueueGetImage on UI threads and drained by the worker in CU_GET_IMAGE.
        /// Enqueue and dequeue both lock on the queue object.
        /// </summary>
        Queue<GetImage> GetImageQueue = new Queue<GetImage>();
        /// <summary>
        /// Accepts speaker ids 1 to 32, since the id indexes the 32-slot AttemptedGetImage array at
        /// id - 1; a larger id throws IndexOutOfRangeException. A request is queued only if no
        /// fetch was tried yet, the paired-speaker query succeeds and the speaker's bit is set in
        /// the active mask. It then switches CUEvent to CU_GET_IMAGE so the worker drains the
        /// queue.
        /// </summary>
        public void CUQueueGetImage(uint SpeakerId, string ImageName)
        {
            if (SpeakerId == 0)
            {
                Debug.i("[CUHandler] CUQueueGetImage Id=0");
                return;
            }

            UInt32 ActiveStatus = 0, DeviceStreamInfo = 0, PS = 0;
            bool QueueRequest = false;
            Debug.i(string.Format("\nCUQueueGetImage called for SpeakerId: {0}\n", SpeakerId));
            lock (lockThis)
            {
                if (AttemptedGetImage[SpeakerId - 1] == true)
                {
                    Debug.i("Already Attempted - exiting\n");
                }
                else if (CuObject.GetPairedSpeaker(ref PS, ref ActiveStatus, ref DeviceStreamInfo) == 0)
                {
                    Debug.e("GetPairedSpeaker failed - exiting\n");
                }
                else if ((ActiveStatus & (1u << (int)(SpeakerId - 1))) == 0)
                {
                    Debug.e(string.Format("Speaker not active, ActiveStatus: {0}\n", ActiveStatus));
                }
                else
                {
                    // The flag is set while still holding lockThis, before the item is queued, so
                    // a second request for the same id arriving now is already rejected.
                    AttemptedGetImage[SpeakerId - 1] = true;
                    QueueRequest = true;
                }
            }

            if (QueueRequest)
            {
                Debug.i("Queueing up\n");
                // The queue is filled outside lockThis while the worker dequeues; Queue<T> is not
                // thread-safe, so both take the queue's own lock.
                lock (GetImageQueue)
                {
                    GetImageQueue.Enqueue(new GetImage(SpeakerId, ImageName));
                }
                Debug.i(string.Format("[CUHandler] Queue Count = {0}", GetImageQueue.Count));

                // A running firmware scan is stopped first, because the worker's scan loop only
                // checks CUEvent between polls.
                lock (lockThis)
                {
                    // Event Handling
                    if (CUEvent == CU_SCAN_PERIODIC)
                    {
                        CuObject.DeviceScan(false);
                    }
                    CUEvent = CU_GET_IMAGE;
                }
            }

            Debug.i(string.Format("\nCUQueueGetImage ended for SpeakerId: {0}\n", SpeakerId));
        }

        /// <summary>
        /// Only logs the current queue length; the queue itself is not changed.
        /// </summary>
        public void CUQueueEmptyQueue()
        {
            Debug.i(string.Format("[CUHandler] Queue count = {0}", GetImageQueue.Count));

        }

        /// <summary>
        /// The id and target path of the queue item being fetched, set by the worker just before
        /// CUGetMUImage runs.
        /// </summary>
        uint GetImageSpeakerId;
        string GetImageName;
        /// <summary>
        /// A static 10-second timer, shared by every instance. It limits how long one image fetch
        /// may run.
        /// </summary>
        static System.Timers.Timer GetImageTimer = new System.Timers.Timer(10000f);
        /// <summary>
        /// Runs on a timer thread and does not take lockThis. CUGetMUImage holds that lock for the
        /// whole fetch, so a handler that waited for it could not stop the fetch. Setting CUEvent
        /// to CU_LINK_UPDATE is what ends both fetch loops.
        /// </summary>
        private void GetImageTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            GetImageTimer.Stop();
            CUEvent = CU_LINK_UPDATE;
        }

        /// <summary>
        /// The last value passed to CUDefaultSpeaker or its unchecked variant. UpdatePairedDevices
        /// reads it to decide whether to switch audio off when no speaker is paired.
        /// </summary>
        public bool IsMySpeakerDefault;
        public uint PrevPairedDevice = 0;

        /// <summary>
        /// Fetches one speaker's image in two phases while holding lockThis throughout. The first
        /// phase polls initialisation until the status stops reporting progress. The second writes
        /// data chunks to temp.png under the common application data folder, reads the file back,
        /// and checks it against the CRC from phase one. A good file is moved to ImageName and 1 is
        /// returned; every other outcome returns 0. A failed CRC deletes the temp file.
        /// </summary>
        uint CUGetMUImage(uint SpeakerId, string ImageName)
        {
            lock (lockThis)
            {
                uint retVal = 0;
                Debug.i("[CUHandler] CUGetMUImage");

                byte Status = 0;
                byte[] imageSizeData = new byte[2];
                // Each chunk arrives in this 25-byte buffer; image_size says how many leading
                // bytes are valid.
                byte[] imageData = new byte[25];
                UInt16 crcVal;
                byte image_size = 0;
                // The running total is 16-bit and is updated with unchecked arithmetic, so images
                // over 65535 bytes wrap the count.
                UInt16 image_size_total = 0;
                string ImageFile = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                 + @"\ExampleVendor\Wireless Audio\temp.png";

                Debug.i("\nStarting Initialise phase of FetchImage\n");

                while (true)
                {
                    // A 0 from the wrapper means the call itself failed. The loop then ends with
                    // whatever Status was last written.
                    if (CuObject.InitialiseFetchImage(SpeakerId, ref Status, ref imageSizeData) == 0)
                    {
                        Debug.e("CuObject.InitialiseFetchImage: failed\n");
                        break;
                    }
                    else
                    {
                        // CU_LINK_UPDATE here means the fetch timer has fired.
                        if (CUEvent == CU_LINK_UPDATE)
                        {
                            Debug.e("CuObject.InitialiseFetchImage: Timedout\n");
                            break;
                        }
                        else if (Status != FETCH_IMAGE_INITIALISATION_PROGRESS)
                        {
                            break;
                        }

                        continue;
                    }
                }

                // Anything other than a grant skips the data phase. That includes the progress
                // status still standing after a timeout or a failed call.
                if (Status != FETCH_IMAGE_REQUEST_GRANTED)
                {
                    Debug.e("Initialisation Failed - Request Failed\n");
                }
                else
                {
                    Debug.i("[CUHandler] Initialise Fetch Img OK");
                    // The two bytes returned by initialisation are read as a 16-bit value in
                    // platform byte order. That value is used as the expected CRC of the whole
                    // image.
                    crcVal = (UInt16)BitConverter.ToInt16(imageSizeData, 0);

                    System.IO.BinaryWriter FstreamWrite = null;
                    bool FileOpened = true;

                    // Write the obtained data to temp.png
                    System.IO.FileStream fStreamWrite;
                    try
                    {
                        Debug.i("[CUHandler] Trying to open write stream - start");
                        // FileMode.Create truncates any temp.png left by an earlier fetch.
                        fStreamWrite = new System.IO.FileStream(ImageFile, System.IO.FileMode.Create);
                        FstreamWrite = new System.IO.BinaryWriter(fStreamWrite);
                        Debug.i("[CUHandler] Trying to open write stream - end");
                    }
                    catch (Exception)
                    {
                        Debug.e("unable to open file for write\n");
                        FileOpened = false;
                    }

                    if (FileOpened)
                    {
                        // The poll budget starts at 200 before the first chunk and resets to 100
                        // after each chunk. Each empty poll sleeps 10 ms, giving about 2 s of
                        // waiting for the first chunk and about 1 s between chunks, unless the 10
                        // s timer ends the loop first.
                        uint retry = 200;
                        Debug.i("\nStarting data phase of FetchImage\n");

                        while (true)
                        {
                            if (CuObject.FetchImageData(SpeakerId, ref Status, ref image_size, ref imageData) == 0)
                            {
                                Debug.e("CuObject.FetchImageData: failed\n");
                                break;
                            }

                            if (IMAGE_DATA_MORE == Status || IMAGE_DATA_END == Status)
                            {
                                FstreamWrite.Write(imageData, 0, image_size);
                                image_size_total += image_size;
                                retry = 100;
                            }
                            else
                            {
                                Thread.Sleep(10);
                                retry--;
                                if (retry == 0)
                                {
                                    Debug.e("failure count reached 0\n");
                                    break;
                                }
                            }
                            // Either the last chunk has arrived or the timer has fired.
                            if (CUEvent == CU_LINK_UPDATE || Status == IMAGE_DATA_END)
                            {
                                break;
                            }
                        }

                        Debug.i("Ending data phase of FetchImage");
                        // Closing the writer flushes the file before it is reopened for reading.
                        FstreamWrite.Close();
                        // Open the Written file for reading
                        System.IO.FileStream fStreamRead;
                        System.IO.BinaryReader FstreamRead = null;
                        try
                        {
                            fStreamRead = new System.IO.FileStream(ImageFile, System.IO.FileMode.Open);
                            FstreamRead = new System.IO.BinaryReader(fStreamRead);
                        }
                        catch (Exception)
                        {
                            Debug.e("unable to open the image file for reading\n");
                            FileOpened = false;
                        }

                        if (FileOpened)
                        {
                            // The buffer is sized from the sum of the chunk lengths written, not
                            // from the file length.
                            byte[] ImgData = new byte[image_size_total];

                            // Read full data set first
                            FstreamRead.Read(ImgData, 0, image_size_total);
                            FstreamRead.Close();

                            // Verify new image CRC
                            if (CuObject.VerifyCRC(ImgData, image_size_total, crcVal) == 0)
                            {
                                Debug.e("crc check fails, image file will be deleted\n");
                                // Proceed to Delete Temp Image with Failed CRC
                                System.IO.File.Delete(ImageFile);
                            }
                            else
                            {
                                //write image file permanently
                                System.IO.File.Move(ImageFile, ImageName);
                                retVal = 1;
                            }
                        }
                    }
                }
                Debug.i("Exit CUGetMUImage -->\n");
                return retVal;
            }
        }

        /// <summary>
        /// Renames the speaker through the wrapper under lockThis and returns the wrapper's result
        /// unchanged.
        /// </summary>
        public bool CUSetSpeakerName(uint DeviceId, string Name)
        {
            bool retVal;
            lock (lockThis)
            {
                retVal = CuObject.SetSpeakerName(DeviceId, Name);
            }
            return retVal;
        }

        /// <summary>
        /// Applies the default-audio choice. Disabling turns off both speaker and microphone
        /// endpoints. Enabling turns on the speakers, then turns on the microphones only when the
        /// stream-info call succeeds, its bit 0 is set and the database reports a connected unit
        /// with a microphone; otherwise the microphones are switched off. Both paths reset
        /// playbackDevicesStateChanged to 0, which lets CUCheckPlaybackDeviceStatus run its check
        /// again.
        /// </summary>
        public void CUDefaultSpeaker(bool Enable)
        {
            uint DeviceStreamInfo = 0;
            lock (lockThis)
            {
                IsMySpeakerDefault = Enable;
                if (Enable == false)
                {
                    Trace.WriteLine("[CUHandler] Disabling Playback Device");
                    Debug.i("Disable all SMSC Audio devices-1");
                    CuObject.EnableAllSMSCAudioDevices(false, CUHandler.AudioDeviceTypes.Speaker | CUHandler.AudioDeviceTypes.Microphone);

                    playbackDevicesStateChanged = 0;
                }
                else
                {
                    Trace.WriteLine("[CUHandler] Enabling Playback Device");
                    Debug.i("Enable all SMSC Speakers");
                    CuObject.EnableAllSMSCAudioDevices(true, CUHandler.AudioDeviceTypes.Speaker);
                    playbackDevicesStateChanged = 0;

                    // to enable MIC
                    if (CuObject.GetStreamInfo(ref DeviceStreamInfo) == 0 ||
                                (DeviceStreamInfo & 1) == 0 ||
                                OBTEDORDatabase.IfMUWithMicConnected() == false)
                    {
                        Debug.i("Disable all SMSC mics");
                        CuObject.EnableAllSMSCAudioDevices(false, CUHandler.AudioDeviceTypes.Microphone);
                    }
                    else
                    {
                        Debug.i("Enable all SMSC mics");
                        CuObject.EnableAllSMSCAudioDevices(true, CUHandler.AudioDeviceTypes.Microphone);
                    }
                }
            }
        }

        /// <summary>
        /// Same endpoint logic as CUDefaultSpeaker, but through the wrapper calls that skip the
        /// current-status check. It leaves playbackDevicesStateChanged untouched.
        /// </summary>
        public void CUDefaultSpeakerWithoutCheckingCurrentStatus(bool Enable)
        {
            uint DeviceStreamInfo = 0;
            lock (lockThis)
            {
                IsMySpeakerDefault = Enable;
                if (Enable == false)
                {
                    Debug.i("Disable all SMSC Audio devices");
                    CuObject.EnableAllSMSCAudioDevicesWithoutCheckingCurrentStatus(false, CUHandler.AudioDeviceTypes.Speaker | CUHandler.AudioDeviceTypes.Microphone);
                }
                else
                {
                    Debug.i("Enable all SMSC Speakers");
                    CuObject.EnableAllSMSCAudioDevicesWithoutCheckingCurrentStatus(true, CUHandler.AudioDeviceTypes.Speaker);

                    // to enable MIC
                    if (CuObject.GetStreamInfo(ref DeviceStreamInfo) == 0 ||
                                (DeviceStreamInfo & 1) == 0 ||
                                OBTEDORDatabase.IfMUWithMicConnected() == false)
                    {
                        Debug.i("Disable all SMSC mics");
                        CuObject.EnableAllSMSCAudioDevicesWithoutCheckingCurrentStatus(false, CUHandler.AudioDeviceTypes.Microphone);
                    }
                    else
                    {
                        Debug.i("Enable all SMSC mics");
                        CuObject.EnableAllSMSCAudioDevicesWithoutCheckingCurrentStatus(true, CUHandler.AudioDeviceTypes.Microphone);
                    }

                }
            }
        }

        /// <summary>
        /// The wrapper's result is not examined, so this method returns true on every call.
        /// </summary>
        public bool CUGetPairedMUInfo(uint DeviceId, ref CUUsbWrapper.tagUWALibDevSpeakerInfoEx info)
        {
            CuObject.GetMUInfo(DeviceId, ref info);
            return true;
        }

        /// <summary>
        /// Fills Prop from the unit's record for DeviceId, and only the wrapper read holds
        /// lockThis. Names are taken up to the first zero byte within 26 bytes; the brand is
        /// decoded as UTF-8 and the friendly name as ASCII. Listen comes from bit 0x02 of
        /// byControl. The signal comes from GetSignalStrength, with the Signal member of value 0
        /// replaced by grey. Returns true on every call.
        /// </summary>
        public bool CUPopulateDeviceProp(uint DeviceId, ref MyDevice.Properties Prop, ref CUUsbWrapper.tagUWALibDevSpeakerInfoEx info)
        {
            Debug.i(" CUGetPairedSpeakerInfo: ");
            // Get all
            lock (lockThis)
            {
                CuObject.GetMUInfo(DeviceId, ref info);
            }

            // Iterate Brand Name
            int len = 0;
            // If no zero byte appears in the first 26 bytes, all 26 bytes are used.
            for (int i = 0; i < 26; i++)
            {
                if (info.abyBrandName[i] == 0x00) break;
                len++;
            }
            Prop.brandName = Encoding.UTF8.GetString(info.abyBrandName, 0, len);
            Prop.deviceAddress = info.dwSpeakerAddress;
            Prop.deviceId = (int)DeviceId;
            Prop.deviceType = MyDevice.DeviceType.UnknownDevice;
            len = 0;

            // Iterate Friendly Name
            for (int i = 0; i < 26; i++)
            {
                if (info.abySpeakerName[i] == 0x00) break;
                len++;
            }
            Prop.friendlyName = Encoding.ASCII.GetString(info.abySpeakerName, 0, len);
            Prop.deviceId = (int)DeviceId;
            // The first eight ID bytes become the 64-bit uId, in platform byte order.
            Prop.uId = BitConverter.ToUInt64(info.abyUniqueID, 0);
            // The image file name comes from ID bytes 5 to 7 as hyphen-separated hex. For example,
            // bytes 0x1A, 0x2B, 0x3C give "1A-2B-3C", which becomes "1A-2B-3C.png".
            Prop.ImageName = BitConverter.ToString(info.abyUniqueID, 5, 3);
            Prop.ImageName = Prop.ImageName + ".png";
            string LocalOBTEDORFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            // Path.Combine gives this platform's separator, which Image.FromFile needs under Mono.
            string FinalName = System.IO.Path.Combine(LocalOBTEDORFolder, "ExampleVendor", "Wireless Audio", Prop.ImageName);
            Prop.ImageName = FinalName;

            // Listen Control
            if ((info.byControl & 0x02) == 0x02)
                Prop.listen = true;
            else
                Prop.listen = false;

            // Link Status
            Prop.signal = GetSignalStrength(info.byLinkStatus_AGCD, info.byLinkStatus_QUIN, info.byMUStatus);
            if (Prop.signal == 0)
                Prop.signal = MyDevice.Signal.grey;

            Debug.i(string.Format(" Device {0}, Name = {1}, Status ={2}", DeviceId, Prop.friendlyName, info.byMUStatus));
            return true;
        }

        /// <summary>
        /// Asks the unit for link changes. When CheckLinkUpdates returns 1, DevLU holds the
        /// paired-speaker bitmask and LastUpdate the changed ones. Each paired speaker is reported
        /// through LinkStatus if ScanAll is true or its change bit is set. The method ends by
        /// calling CUDefaultSpeaker with whether any reported speaker has listen on.
        /// </summary>
        public void UpdatePairedDevices(bool ScanAll)
        {
            UInt32 LastUpdate = 0, DevId, DevLU = 0;
            UInt32 Index = 1;
            bool ListenOn = false;

            // Call the Link Update
            if (CuObject.CheckLinkUpdates(ref LastUpdate, ScanAll, ref DevLU) == 0x01)
            {
                // An empty paired bitmask switches audio off straight away if it was on.
                if (DevLU == 0 && IsMySpeakerDefault == true)
                {
                    Debug.i("No paired device, Your Speaker is not default ");
                    CUDefaultSpeaker(false);
                }

                // Index starts at 1 and shifts left once before testing each DevId above 0, so bit
                // DevId stands for speaker DevId + 1. For example, DevLU = 0x05 selects DevId 0
                // and 2, which are reported as speakers 1 and 3.
                for (DevId = 0; DevId <= 32; DevId++)
                {
                    if (DevId > 0) Index <<= 1;
                    if ((DevLU & Index) == 0)
                        continue;

                    if (ScanAll || (LastUpdate & Index) != 0)
                    {
                        MyDevice.Signal SignalStrength = MyDevice.Signal.red;
                        bool Listen = false;
                        // Refreshes the unit's link record for this speaker, which SpeakerLinkInfo
                        // then holds at the zero-based index DevId.
                        CuObject.GetPairedSpeakerInfoFromCU(DevId + 1, 1);
                        SignalStrength = GetSignalStrength(CuObject.SpeakerLinkInfo[DevId].byLinkStatus_AGCD, CuObject.SpeakerLinkInfo[DevId].byLinkStatus_QUIN, CuObject.SpeakerLinkInfo[DevId].byMUStatus);

                        if ((CuObject.SpeakerLinkInfo[DevId].byControl & 0x02) == 0x02)
                        {
                            Listen = true;
                            ListenOn = true;
                        }
                        else
                            Listen = false;

                        Debug.i(String.Format("Link Status: Device {0}, Status 0x{1}, Listen {2}", DevId + 1, CuObject.SpeakerLinkInfo[DevId].byMUStatus.ToString("X2"), CuObject.SpeakerLinkInfo[DevId].byControl));
                        if (LinkStatus != null)
                            LinkStatus(DevId + 1, SignalStrength, Listen);
                    }
                }
                // Only speakers visited in this pass can set ListenOn. With ScanAll false, an
                // unchanged speaker with listen on does not count.
                Debug.i(string.Format("[CUHandler] CUDefaultSpeaker-1 ({0})", ListenOn));
                CUDefaultSpeaker(ListenOn);
            }
        }

        /// <summary>
        /// ScanPrevStatus is the scan bitmask seen on the previous poll. PairedDevices is the
        /// paired bitmask captured by CUPair. CurrentPairDevice is the speaker id passed to the
        /// last CUPair.
        /// </summary>
        uint ScanPrevStatus = 0;
        uint PairedDevices = 0;
        uint CurrentPairDevice = 0;


        /// <summary>
        /// With the snapshot cleared, the next scan poll reports every device currently found,
        /// because each set bit differs from 0.
        /// </summary>
        public void ClearScanStatus()
        {
            lock (lockThis)
            {
                ScanPrevStatus = 0;
            }
        }

        /// <summary>
        /// Counts the worker's idle ticks of about 10 ms each. A full link update runs when the
        /// count is a multiple of 50, and at 300 the count resets and a periodic scan starts.
        /// </summary>
        uint ScanPeriodClk = 0;


        /// <summary>
        /// Starts a worker without running the device setup in CUStartDevice. With initState true,
        /// CUEvent is set only after Start, so the new thread may first act on whatever CUEvent
        /// already held.
        /// </summary>
        public void InitCUThread(bool initState)
        {
            CUThread = new Thread(new ThreadStart(CUStatusHandler));
            CUThread.Start();

            if (initState)
            {
                CUEvent = CU_LINK_UPDATE;
            }
        }

        // Thread Function
        public void CUStatusHandler()
        {
            // The worker loop never returns; it ends only when Abort is called on the thread. Each
            // pass dispatches on CUEvent, and almost every case finishes by choosing the next
            // state. CU_LINK_UPDATE is the resting state and returns to itself every tick.
            uint StreamInfo = 0;
            uint RadioState;
            Debug.i("{CUSTATUSHANDLER}");

            while (true)
            {
                // Check received CU event
                switch (CUEvent)
                {
                    case CU_ALL_DEVICE_UPDATE:
                        lock (lockThis)
                        {
                            // Fills the PS and AS fields. An active mask of 0 switches the audio
                            // endpoints off.
                            if (CuObject.GetPairedSpeaker(ref PS, ref AS, ref StreamInfo) == 0)
                            {
                                Debug.e("GetPairedSpeaker API failed");
                            }
                            else if (AS == 0)
                            {
                                Trace.WriteLine("Here-2?");
                                CUDefaultSpeaker(false);
                            }

                            // The full update is skipped while the manager is disabled or the
                            // machine is resuming, but the state still moves to CU_LINK_UPDATE.
                            if (!OBTEDORSettings.DisableWirelessAudioManager && !OBTEDORSettings.isDeviceInResumeMode())
                            {
                                Debug.i(">>1<<");
                                UpdatePairedDevices(true);
                            }

                            CUEvent = CU_LINK_UPDATE;
                        }
                        continue;

                    case CU_LINK_UPDATE:
                        lock (lockThis)
                        {
                            // The full update runs on ticks 0, 50, 100 and so on. During resume it
                            // is skipped, but the tick still counts.
                            if (ScanPeriodClk % 50 == 0 && !OBTEDORSettings.isDeviceInResumeMode())
                            {
                                UpdatePairedDevices(true);
                            }

                            CUEvent = CU_IDLE;

                        }

                        // The sleep happens outside lockThis, so other threads can post a request
                        // during the pause.
                        Thread.Sleep(10);
                        lock (lockThis)
                        {
                            // A request posted during the sleep has replaced CU_IDLE and is left
                            // alone. Only an untouched idle tick advances the counter. Example:
                            // the count reaches 300, resets to 0 and starts a scan; the next link
                            // pass then runs a full update, because 0 % 50 is 0.
                            if (CUEvent == CU_IDLE)
                            {
                                ScanPeriodClk++;
                                if (ScanPeriodClk == 300)
                                {
                                    ScanPeriodClk = 0;
                                    CUEvent = CU_SCAN_PERIODIC;
                                }
                                else
                                    CUEvent = CU_LINK_UPDATE;
                            }
                        }
                        continue;

                    case CU_SCAN_PERIODIC:
                        {
                            // Status and ScanPolls are locals for this scan; Scan walks the
                            // bitmask one bit at a time.
                            UInt32 Status = 0, Scan = 0, ScanPolls = 0;
                            lock (lockThis)
                            {
                                // FW CALL
                                CuObject.DeviceScan(true);

                                // At least 5 Iterations
                                ScanPolls = CU_SCAN_PERIODIC;

                                // Check Connection Status
                                if (!OBTEDORSettings.DisableWirelessAudioManager && !OBTEDORSettings.isDeviceInResumeMode())
                                {
                                    // Checks whether the USB audio endpoint is still the system
                                    // default while the worker holds lockThis.
                                    CUCheckPlaybackDeviceStatus();
                                }

                                if (OBTEDORSettings.isWindows8)
                                {
                                    Debug.i("Trying to read radio state");
                                    // On Windows 8, the radio state read from the registry is
                                    // compared with the manager-disabled setting. When they
                                    // disagree (0 with the manager disabled, or 1 with it
                                    // enabled), the main form's disable-manager menu click is
                                    // raised. Any other value leaves things unchanged.
                                    RadioState = (uint)OBTEDORSettings.ReadRadioRegistryKey("RadioState");
                                    if (RadioState == 0)
                                    {
                                        Debug.i("Current state is ON");
                                        if (OBTEDORSettings.DisableWirelessAudioManager)
                                        {
                                            Debug.i("Raise click to ENABLE WELVEMEX");
                                            mainForm.RaiseDisableManagerToolStripMenuItemClick();
                                        }
                                    }
                                    else if (RadioState == 1)
                                    {
                                        Debug.i("Current state is OFF");
                                        if (!OBTEDORSettings.DisableWirelessAudioManager)
                                        {
                                            Debug.i("Raise click to DISABLE WELVEMEX");
                                            mainForm.RaiseDisableManagerToolStripMenuItemClick();
                                        }
                                    }
                                }
                            }

                            // ScanPolls is loaded with CU_SCAN_PERIODIC (6), so a periodic scan polls
                            // ScanStatus at most six times, about 20 ms apart when nothing
                            // changes, and stops early if another request replaces CUEvent.
                            while (ScanPolls-- > 0)
                            {
                                // Each poll takes the lock separately, so UI requests can run
                                // between polls.
                                lock (lockThis)
                                {
                                    if (CUEvent != CU_SCAN_PERIODIC)
                                        break;

                                    Status = 0;
                                    if (CuObject.ScanStatus(ref Status) == 0)
                                        break;
                                }

                                // An unchanged bitmask only waits 20 ms before the next poll.
                                if (ScanPrevStatus == Status)
                                    Thread.Sleep(20);
                                else
                                {
                                    Debug.i(string.Format("\nScanPrevStatus: {0}, Status: {1}\n", ScanPrevStatus, Status));
                                    // Status Bitfield
                                    lock (lockThis)
                                    {
                                        // Bit Id maps to speaker Id + 1, as in
                                        // UpdatePairedDevices. A bit cleared now but set before is
                                        // reported as a removal. A bit set now is refreshed and
                                        // reported with Remove false, whether or not it is new.
                                        // Example: previous 0x03 and current 0x06 report speaker 1
                                        // removed and speakers 2 and 3 updated.
                                        Scan = 0x01;
                                        bool Remove = false;
                                        for (UInt32 Id = 0; Id <= 32; Id++)
                                        {
                                            if (Id > 0)
                                                Scan <<= 1;

                                            // Bit is False For the Device - Test if Earlier it was set, Device still exists, then update
                                            if ((Status & Scan) == 0)
                                            {
                                                // Skip update if it wasn't set earlier
                                                if ((ScanPrevStatus & Scan) == 0)
                                                    continue;

                                                Remove = true;
                                            }

                                            // If Not A New Device And It Was In Previous Bitfield, Update Required
                                            if (!Remove)
                                            {
                                                lock (lockThis)
                                                {
                                                    // A failed refresh skips the report for this speaker
                                                    // on this poll. Remove is already false on this
                                                    // path.
                                                    if (CuObject.UpdateSpeakerInfo(Id + 1) == 0)
                                                        continue;
                                                }
                                            }
                                            lock (lockThis)
                                            {
                                                CUScanStatusCallback(Id + 1, 1, Remove);
                                            }
                                            Remove = false;
                                        }
                                    }

                                    // The snapshot is updated only after every bit has been
                                    // handled, so the next poll compares against this one.
                                    ScanPrevStatus = Status;
                                }
                            }

                            lock (lockThis)
                            {
                                // The firmware scan is switched off every time the scan ends. A
                                // pending CU_PAIR is left in place so the pair loop runs next; any
                                // other value becomes CU_LINK_UPDATE.
                                CuObject.DeviceScan(false);
                                if (CUEvent != CU_PAIR)
                                    CUEvent = CU_LINK_UPDATE;
                            }

                            continue;
                        }

                    case CU_GET_IMAGE:
                        {
                            Debug.i("Worker Thread starting\n");

                            do
                            {
                                Debug.i(string.Format("[CUHandler] Dequeue Start, Count = {0}", GetImageQueue.Count));
                                // Count is read outside the queue's lock, and only the Dequeue
                                // call takes it.
                                if (GetImageQueue.Count > 0)
                                {
                                    GetImage GI;
                                    lock (GetImageQueue)
                                    {
                                        GI = GetImageQueue.Dequeue();
                                    }
                                    Debug.i(string.Format("[CUHandler] Dequeue Ended, Count = {0}", GetImageQueue.Count));
                                    // Entries with id 0 are dropped without a fetch;
                                    // CUQueueGetImage never queues them.
                                    if (GI.SpeakerId != 0)
                                    {
                                        GetImageSpeakerId = GI.SpeakerId;
                                        GetImageName = GI.ImageName;
                                        // The 10 s timer posts CU_LINK_UPDATE, which both fetch
                                        // loops in CUGetMUImage treat as the signal to give up;
                                        // the handler is attached once on the shared static timer,
                                        // which is stopped when the fetch ends.
                                        GetImageTimer.Start();
                                        Debug.i("[CUHandler] Timer OK");
                                        // Removing the handler before adding it keeps exactly one
                                        // handler on the shared static timer, however many fetches
                                        // run.
                                        GetImageTimer.Elapsed -= new ElapsedEventHandler(GetImageTimer_Elapsed);
                                        GetImageTimer.Elapsed += new ElapsedEventHandler(GetImageTimer_Elapsed);

                                        // CUEvent is reset before each fetch, because the previous
                                        // item's timer may have left it at CU_LINK_UPDATE.
                                        CUEvent = CU_GET_IMAGE;

                                        Debug.i(string.Format("Getting {0} for SpeakerId: {1}\n", GetImageName, GetImageSpeakerId));
                                        // The timer is stopped as soon as this returns, so it
                                        // cannot fire during the next item.
                                        uint fetched = CUGetMUImage(GetImageSpeakerId, GetImageName);
                                        GetImageTimer.Stop();
                                        if (fetched == 1)
                                        {
                                            lock (lockThis)
                                            {
                                                // Raised only for fetches that passed the CRC check
                                                // and were moved into place.
                                                GetImageOver(GetImageSpeakerId);
                                                Debug.i("GetImageOver:");
                                            }
                                        }
                                    }
                                }
                            }
                            while (GetImageQueue.Count > 0);

                            lock (lockThis)
                            {
                                Debug.i(String.Format("CU_GET_IMAGE: Event {0}\n", CUEvent));
                                //Move to idle state when done
                                if (CUEvent == CU_GET_IMAGE)
                                {
                                    CUEvent = CU_LINK_UPDATE;
                                }
                            }
                            continue;
                        }

                    case CU_PAIR:
                        {
                            // Locals named PS and the rest hide the class fields of the same name
                            // inside this case.
                            UInt32 PairingSpeaker = 0, PStatus = 0, PS = 0;
                            UInt32 ActiveStatus = 0, DeviceStreamInfo = 0;
                            while (true)
                            {
                                lock (lockThis)
                                {
                                    // Identify Newly Paired Device
                                    CuObject.GetPairedSpeaker(ref PS, ref ActiveStatus, ref DeviceStreamInfo);
                                    // PairedDevices holds the paired bitmask captured in CUPair;
                                    // this test is nonzero only when a bit clear there is now set
                                    // in PS, and in that case the pair callback is raised with
                                    // result 1 before PairStatus is polled.
                                    if (((PairedDevices ^ PS) & PS) != 0)
                                    {
                                        // Example: PairedDevices 0x05 and a current mask of 0x07
                                        // give (0x05 ^ 0x07) & 0x07 = 0x02, a new bit, so pairing
                                        // is reported as successful.
                                        CUPairStatusCallback(CU_PAIR, 1);
                                        break;
                                    }
                                    // Check for Pairing Status
                                    PStatus = CuObject.PairStatus(ref PairingSpeaker);
                                }

                                // Cancellation is checked after each status poll, outside the
                                // lock. CancelPairing is sent and no callback is raised.
                                if (CUEvent == CU_CANCEL)
                                {
                                    lock (lockThis)
                                    {
                                        CuObject.CancelPairing(CurrentPairDevice);
                                    }
                                    break;
                                }

                                // Result 1 means success and 2 means timeout; both are passed to
                                // CUPairStatusCallback, which raises PairOver.
                                if (PStatus == 1) // Paired Success
                                {
                                    lock (lockThis)
                                    {
                                        CUPairStatusCallback(CU_PAIR, PStatus);
                                    }
                                    break;
                                }
                                else if (PStatus == 2) // Timeout
                                {
                                    lock (lockThis)
                                    {
                                        CUPairStatusCallback(CU_PAIR, PStatus);
                                    }
                                    break;
                                }

                                // Polls every 100 ms. The loop has no timeout of its own and ends
                                // only on a new bit, a cancel, or PairStatus returning 1 or 2.
                                Thread.Sleep(100);
                            }

                            lock (lockThis)
                            {
                                // Every exit from the pair loop returns the worker to link
                                // updates.
                                CUEvent = CU_LINK_UPDATE;
                                continue;
                            }
                        }
                    case CU_CANCEL:
                        {
                            // Reached only when CU_CANCEL is set while no pairing loop is running.
                            // The state then stays CU_IDLE until another method sets CUEvent.
                            CUEvent = CU_IDLE;
                        }
                        continue;

                    // No action; the loop immediately re-reads CUEvent.
                    case CU_IDLE:
                    default:
                        continue;
                }
            }
        }

        /// <summary>
        /// Picks a row of help-text indices for a device. Device id 0 gets row 6. Any unpaired
        /// device gets row 5. A paired device gets a row chosen by signal colour and listen flag:
        /// green 0 or 1, red 8 or 9, yellow 3 or 4, the first of each pair when listen is on.
        /// </summary>
        public void CUGetHelperRow(MyDevice.Properties Item, bool isPaired, ref byte[] HelperRow)
        {
            byte[][] HelpText = {
                                        new byte[] { 2, 3, 4, 5 }, //paired, listen on, green
                                        new byte[] { 6, 2, 3, 4, 5 }, //paired, listen off, green
                                        new byte[] { 7, 2, 3, 4, 5 },
                                        new byte[] { 8, 9, 10, 5 }, //paired, listen on, yellow
                                        new byte[] { 6, 2, 3, 4, 8, 9, 10, 5 }, //paired, listen off, yellow
                                        new byte[] { 7, 2, 3, 4, 8, 9, 10, 5 }, //not paired
                                        new byte[] { 11, 17, 12, 13, 14, 15, 5 }, //no MU found
                                        new byte[] { 1 },
                                        new byte[] { 11, 12, 8, 9, 10, 2, 3, 4, 5 }, //paired, listen on, disabled/not found
                                        new byte[] { 6, 11, 12, 8, 9, 10, 2, 3, 4, 5 } //paired, listen off, disabled/not found
                                        };

            // Id 0 is checked first, so it wins even when isPaired is true.
            if (Item.deviceId == 0)
            {
                HelperRow = HelpText[6];
                return;
            }
            if (isPaired == false)
            {
                HelperRow = HelpText[5];
            }
            else
            {
                switch (Item.signal)
                {
                    case MyDevice.Signal.green:
                        if (Item.listen)
                            HelperRow = HelpText[0];
                        else
                            HelperRow = HelpText[1];
                        break;
                    case MyDevice.Signal.red:
                        if (Item.listen)
                            HelperRow = HelpText[8];
                        else
                            HelperRow = HelpText[9];
                        break;
                    case MyDevice.Signal.yellow:
                        if (Item.listen)
                            HelperRow = HelpText[3];
                        else
                            HelperRow = HelpText[4];
                        break;
                    // Any other signal, grey included, leaves HelperRow as the caller passed it.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Runs only while the USB endpoint is recorded as default, at least one unit is connected,
        /// and nothing has changed since the last CUDefaultSpeaker. If the system reports the USB
        /// device is not the default playback device while it is present, all rows are unchecked
        /// and the state is set to not-default. That also sets the changed flag, which stops
        /// further checks until CUDefaultSpeaker clears it.
        /// </summary>
        void CUCheckPlaybackDeviceStatus()
        {
            if (playbackDevicesState == PlaybackDevicesState.PLAYBACK_DEVICE_USB_AUDIO_IS_DEFAULT &&
                mainForm.myDevicesControl.IsAtLeastOneMUConnected() &&
                playbackDevicesStateChanged == 0)
            {
                uint DeviceIsDefaultPlaybackDevice = CuObject.checkIsDefaultPlaybackDevice();
                if (DeviceIsDefaultPlaybackDevice == 0)
                {
                    Debug.i("[CUHandler] Checking if USB Device is present - Start");
                    uint DeviceIsUSBDevicePresent = CuObject.checkIsUSBDevicePresent(AudioDeviceTypes.Speaker);

                    // do not check if laptop was just resumed
                    if (OBTEDORSettings.isDeviceInResumeMode())
                    {
                        // During resume, presence is forced to 0, so the check ends without
                        // changing anything.
                        DeviceIsUSBDevicePresent = 0;
                    }
                    else
                    {
                        // The default-device query is repeated after the presence check, and only
                        // the second answer decides.
                        DeviceIsDefaultPlaybackDevice = CuObject.checkIsDefaultPlaybackDevice();
                    }

                    Debug.i("[CUHandler] Checking if USB Device is present - End");
                    if (DeviceIsDefaultPlaybackDevice == 0 &&
                        DeviceIsUSBDevicePresent != 0)
                    {
                        mainForm.myDevicesControl.UncheckedAllRows();
                        CUUpdatePlaybackDeviceState(false);
                        Debug.i("[CUHandler] Finished Unchecking All Rows");
                    }
                }
            }
        }

        /// <summary>
        /// Both directions set playbackDevicesStateChanged to 1, which suspends
        /// CUCheckPlaybackDeviceStatus until CUDefaultSpeaker resets it.
        /// </summary>
        public void CUUpdatePlaybackDeviceState(bool newState)
        {
            if (newState)
            {
                playbackDevicesState = PlaybackDevicesState.PLAYBACK_DEVICE_USB_AUDIO_IS_DEFAULT;
                playbackDevicesStateChanged = 1;
                Debug.i("NOT DEFAULT -> DEFAULT");
            }
            else
            {
                Debug.i("DEFAULT -> NOT DEFAULT"); 
                playbackDevicesState = PlaybackDevicesState.PLAYBACK_DEVICE_USB_AUDIO_IS_NOT_DEFAULT;
                playbackDevicesStateChanged = 1;
            }          
        }

        /// <summary>
        /// Static, so every CUHandler instance shares one playback state and one changed flag.
        /// </summary>
        static PlaybackDevicesState playbackDevicesState = PlaybackDevicesState.PLAYBACK_DEVICE_USB_AUDIO_IS_DEFAULT;
        static uint playbackDevicesStateChanged = 0;

        /// <summary>
        /// Fields written by the worker's CU_ALL_DEVICE_UPDATE case: PS receives the paired bitmask
        /// and AS the active bitmask.
        /// </summary>
        uint PS = 0, AS = 0;
    }
}
