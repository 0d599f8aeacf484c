/*
 * Holds shared colors, brushes and pens for custom drawing; they are created once in static fields
 * and reused by every caller for the life of the process.
 */
using System.Drawing;

namespace OBTEDOR
{
    class ObtedorPaintHelper
    {
        // To make all the colors same, this will be the color
        static public Color clientViewGreyColor = Color.FromArgb(91,91,91);
        static public Color clientViewAssistantControlColor = Color.FromArgb(80,80,80);
       
        /// <summary>
        /// Uses the same RGB as clientViewGreyColor but is built separately, so changing one does
        /// not change the other; disposing this shared brush or the pens below would affect every
        /// user of them.
        /// </summary>
        static public SolidBrush clientViewGreyBrush = new SolidBrush(Color.FromArgb(91, 91, 91));

        static public Pen myDevicesHeaderLinePen = new Pen(Color.FromArgb(182, 182, 182));
        static public Pen myDevicesFooterLinePen = new Pen(Color.FromArgb(82, 82, 82));

        static public Pen myAssistantPairedDeviceLinePen = new Pen(Color.FromArgb(182, 182, 182));
        static public Pen myAssistantPairedUnPairedDeviceSeparatorLinePen = new Pen(Color.FromArgb(102, 102, 102));

        static public Color whiteFontColor = Color.FromArgb(255, 255, 255);

        static public Color myAddDeviceMessagePanelColor = Color.FromArgb(80, 80, 80);

        static public Color createGroupTitleTextBoxEditModeColor = Color.FromArgb(102, 217, 255);


    }
}
