using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using OBTEDOR;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OBTEDOR.Tests
{
    /// <summary>
    /// Starts the program's main form the way Program.Main does, on a hardware file the test
    /// writes, with fresh data files. Needs MONO_IOMAP=all and a display (README).
    /// </summary>
    public sealed class Rig : IDisposable
    {
        public static readonly string Data = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        public static readonly string SettingsFile = Data + "/MellaDor/IXVEVO Wireless Audio/Settings.db";
        public static readonly string PicturesFolder = Data + "/ExampleVendor/Wireless Audio";
        public static readonly string HardwareFile = Path.Combine(Path.GetTempPath(), "obtedor-tests-hardware.txt");

        public const string Kitchen = "speaker 1 | Kitchen | Acme | 1122334455667788 | 200 180 17 | yes | no | ";
        public const string Garden = "speaker 2 | Garden | Acme | 2122334455667788 | 210 180 1 | no | no";
        public const string Office = "speaker 3 | Office | Acme | 3122334455667788 | 210 190 16 | yes | yes";
        public static readonly string Picture = Path.Combine(Path.GetTempPath(), "obtedor-tests-kitchen.png");

        public OBTEDORMainForm Form;

        public static void ClearData()
        {
            foreach (string folder in new[] { "/MellaDor/IXVEVO Wireless Audio", "/Hewlett-Calmelix/IXVEVO Wireless Audio", "/ExampleVendor/Wireless Audio" })
            {
                Directory.CreateDirectory(Data + folder);
                foreach (string file in Directory.GetFiles(Data + folder))
                    File.Delete(file);
            }
            OBTEDORSettings.RemoveAllDeletedDeviceList();
            OBTEDORSettings.DisableWirelessAudioManager = false;
            OBTEDORSettings.DontShowNewDeviceDetected = false;
            OBTEDORSettings.DontShowWelcomeMessage = true;
            StringResourceInfo.SetCulture(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static void Hardware(params string[] lines)
        {
            // The speaker's picture: a small PNG of one colour.
            using (System.Drawing.Bitmap picture = new System.Drawing.Bitmap(3, 2))
            {
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(picture))
                    g.Clear(System.Drawing.Color.Red);
                picture.Save(Picture, System.Drawing.Imaging.ImageFormat.Png);
            }
            File.WriteAllLines(HardwareFile, lines.Select(l => l == Kitchen ? l + Picture : l));
            Environment.SetEnvironmentVariable("OBTEDOR_HARDWARE", HardwareFile);
        }

        public static string[] Dongle(params string[] speakers)
        {
            return new[] { "dongle yes", "sku 1", "uid 0102030405060708" }.Concat(speakers).ToArray();
        }

        /// <summary>A new start of the program on the data as it stands.</summary>
        public static Rig Start(bool visible = true)
        {
            Rig rig = new Rig();
            rig.Form = new OBTEDORMainForm(visible);
            rig.Form.Show();
            Pump(200);
            return rig;
        }

        public static Rig Start(params string[] hardware)
        {
            ClearData();
            Hardware(hardware);
            return Start();
        }

        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Runs the message loop until the condition holds; fails after the timeout.</summary>
        public static void Until(Func<bool> condition, int seconds = 20, [System.Runtime.CompilerServices.CallerLineNumber] int line = 0)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out waiting at line " + line);
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>When a dialog of type T opens (from a modal call the test then makes), runs act on it.</summary>
        public static void OnDialog<T>(Action<T> act) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.GetType() == typeof(T));
                if (dialog != null)
                {
                    timer.Stop();
                    act(dialog);
                }
            };
            timer.Start();
        }

        public static object Field(object target, string name)
        {
            FieldInfo field = null;
            for (Type type = target.GetType(); field == null; type = type.BaseType)
                field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return field.GetValue(target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            Type type = target.GetType();
            MethodInfo method = null;
            for (; method == null && type != null; type = type.BaseType)
                method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
            return method.Invoke(target, args.Length == 0 ? new object[] { null, EventArgs.Empty } : args);
        }

        public static Control.ControlCollection Rows(Control list, string panel)
        {
            return ((Panel)Field(list, panel)).Controls;
        }

        public MyDeviceItem[] MyRows
        {
            get { return Rows(Form.myDevicesControl, "devicesPanel").Cast<MyDeviceItem>().ToArray(); }
        }

        public string[] Detected
        {
            get { return Rows(Form.detectedDevicesControl, "detectedDevicesPanel").Cast<DetectedDeviceItem>().Select(d => d.labelDeviceName.Text).OrderBy(n => n).ToArray(); }
        }

        public static bool Paired(uint slot)
        {
            MyDevice.Properties prop = new MyDevice.Properties();
            CUUsbWrapper.tagUWALibDevSpeakerInfoEx info = new CUUsbWrapper.tagUWALibDevSpeakerInfoEx();
            return OBTEDORDatabase.GetPairedDevice(slot, ref prop, ref info);
        }

        public static MyDevice.Properties Stored(uint slot)
        {
            MyDevice.Properties prop = new MyDevice.Properties();
            CUUsbWrapper.tagUWALibDevSpeakerInfoEx info = new CUUsbWrapper.tagUWALibDevSpeakerInfoEx();
            Assert.True(OBTEDORDatabase.GetPairedDevice(slot, ref prop, ref info));
            return prop;
        }

        /// <summary>Pairs through the pairing form's Pair button, as the pair icon of a detected row leads to.</summary>
        public uint Pair(uint slot)
        {
            DevicePairingForm pairing = (DevicePairingForm)Field(Form, "frmDevicePairing");
            Form.CurrentPairDevice = slot;
            Call(pairing, "buttonPair_Click");
            Until(() => !pairing.pairingInitiated);
            return pairing.ParingSuccess ? 1u : 2u;
        }

        public void Dispose()
        {
            if (!Form.IsDisposed)
            {
                Form.Close();
                Form.Dispose();
            }
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                f.Dispose();
        }
    }
}
