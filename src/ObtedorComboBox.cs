using System;
using System.Windows.Forms;

namespace OBTEDOR
{
    /// <summary>
    /// This class contains a counter with two arrows (Up and down).
    /// </summary>
    public partial class ObtedorComboBox : UserControl
    {
        /// <summary>
        /// This function creates a rounded corner square for the control.
        /// </summary>
        private void SetRegion(int leftPos)
        {
            // Each corner arc sits in a 10 by 10 box, so the rounded corners have a 5-pixel
            // radius.
            int RegionCurveSize = 10;

            System.Drawing.Drawing2D.GraphicsPath grPath = new System.Drawing.Drawing2D.GraphicsPath();
            grPath.AddArc(leftPos, 0, RegionCurveSize, RegionCurveSize, 180, 90);
            grPath.AddArc(this.Width - RegionCurveSize, 0, RegionCurveSize, RegionCurveSize, 270, 90);
            grPath.AddArc(this.Width - RegionCurveSize, this.Height - RegionCurveSize, RegionCurveSize, RegionCurveSize, 0, 90);
            grPath.AddArc(leftPos, this.Height - RegionCurveSize, RegionCurveSize, RegionCurveSize, 90, 90);
            this.Region = new System.Drawing.Region(grPath);
            grPath.Dispose();
        }

        public ObtedorComboBox()
        {
            InitializeComponent();

            this.BackColor = ObtedorPaintHelper.clientViewGreyColor;

            // Called after InitializeComponent because the arcs are placed from the control's
            // final Width and Height, 81 by 30 pixels in the designer.
            this.SetRegion(0);
        }

        private void pictureBoxUpArrow_Click(object sender, EventArgs e)
        {
        }
    }
}
