using System;
using System.Drawing;
using System.Windows.Forms;
using OBTEDOR;

/// <summary>
/// What the lists know of a speaker or a group, and the helpers the rows share.
/// </summary>
public class MyDevice
{
    public struct Properties
    {
        public int deviceId;
        public uint groupId;
        public bool listen;
        public string friendlyName;
        public string brandName;
        public uint deviceAddress;
        public UInt64 uId;
        public string ImageName;
        public Signal signal;
        public DeviceType deviceType;
        public string groupName;
    }

    // Ordered from worst to best: a group shows the lowest value of its members.
    public enum Signal { red, yellow, green, grey }

    public enum DeviceType { UnknownDevice, Group }

    public enum Mode { add, remove, selected, unselected }

    /// <summary>
    /// The unique id carries no product type that this program knows of.
    /// </summary>
    public static DeviceType GetDeviceType(UInt64 uId)
    {
        return DeviceType.UnknownDevice;
    }

    public static Image LoadImage(DeviceType type)
    {
        if (type == DeviceType.Group)
            return OBTEDOR.Properties.Resources.Group_FINAL;
        return OBTEDOR.Properties.Resources.pairing;
    }

    /// <summary>
    /// Widens the button to its text when the text needs more than width, keeping its right edge
    /// where it was.
    /// </summary>
    public static void PositioningResizedButton(ref RoundedButton button, int width)
    {
        int right = button.Right;
        int textWidth = TextRenderer.MeasureText(button.Text, button.Font).Width + 20;
        button.Width = Math.Max(width, textWidth);
        button.Left = right - button.Width;
    }

    /// <summary>
    /// Scales a length laid out at 96 dpi to the given dpi.
    /// </summary>
    public static int getScaledPixel(int pixels, int dpi)
    {
        return pixels * dpi / 96;
    }
}
