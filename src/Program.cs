using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace OBTEDOR
{
    static class Program
    {
        /// <summary>
        /// Started with this argument (as when the program starts with Windows) only the tray
        /// icon shows.
        /// </summary>
        public const string HiddenStartArgument = "/hidden";

        // Registered messages are the same number in every process, so a broadcast of them reaches
        // the main form of a running instance.
        public static readonly int WM_SHOWME = RegisterWindowMessage("WM_SHOWME");
        public static readonly int WM_SHOWASSISTANT = RegisterWindowMessage("WM_SHOWASSISTANT");

        [DllImport("user32.dll")]
        public static extern IntPtr PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        public static extern int RegisterWindowMessage(string message);

        [STAThread]
        static void Main(string[] args)
        {
            // Windows 8 is NT 6.2; later versions report 6.2 too without a manifest.
            OperatingSystem os = Environment.OSVersion;
            OBTEDORSettings.isWindows8 = os.Platform == PlatformID.Win32NT && os.Version >= new Version(6, 2);

            StringResourceInfo.SetCulture(System.Globalization.CultureInfo.CurrentUICulture);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            bool visible = Array.IndexOf(args, HiddenStartArgument) < 0;
            Application.Run(new OBTEDORMainForm(visible));
        }
    }
}
