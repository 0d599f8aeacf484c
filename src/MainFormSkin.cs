/*
 * Shows a translucent black, borderless, topmost window with a drop shadow and rounded top corners
 * over the main form's bounds. The constructor applies the designer settings, copies the main
 * form's location and size, then clips the window with SetRegion. OnLoad and the VisibleChanged
 * handler both place it at the main form's location.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace OBTEDOR
{
    public class MainFormSkin : Form
    {
        #region -------------------- WIN32 API --------------------

        // Constants...
        public const int HWND_BROADCAST = 0xffff;

        #endregion //------------------------------------------------

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(790, 456);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MainFormSkin";
            this.Opacity = 0.6D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "AutoDeviceDetectToaster";
            this.TopMost = true;
            this.VisibleChanged += new System.EventHandler(this.MainFormSkin_VisibleChanged);
            this.ResumeLayout(false);

        }
        protected override CreateParams CreateParams
        {
            get
            {
                // Turn on CS_DROPSHADOW so the skin casts a shadow
                const int CS_DROPSHADOW = 0x00020000;
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= CS_DROPSHADOW;
                return cp;
            }
        }

        private Point centre;
        private OBTEDOR.OBTEDORMainForm mainform;

        /// <summary>
        /// InitializeComponent runs first, so its fixed 790x456 client size is overwritten by the
        /// size taken from the main form.
        /// </summary>
        public MainFormSkin(OBTEDORMainForm mf)
        {
            mainform = mf;
            InitializeComponent();
            centre = mf.Location;

            // Right-to-left cultures use mf.regionWidth minus mf.leftPos as the width and keep the
            // main form's height; other cultures copy its full size.
            if (Culture.IsRightToLeftCulture())
            {
                this.Size = new Size(mf.regionWidth - mf.leftPos, mf.Size.Height);
            }
            else
            {
                Size = mf.Size;
            }
            // Built on the size just taken from the main form.
            SetRegion(mf.leftPos);
        }

        protected override void OnLoad(EventArgs e)
        {
            Location = centre;
            base.OnLoad(e);
        }

        #region -------------------- OBTEDOR CUSTOM EVENTS --------------------

        /// <summary>
        /// Builds the clip path from two top-corner arcs plus the left, bottom and right edges,
        /// starting leftPos pixels in; with diam 16 and width 790, the right arc spans x 774 to 790
        /// and the sides start at y 8.
        /// </summary>
        public void SetRegion(int leftPos)
        {
            int diam = 16;
            GraphicsPath region = new GraphicsPath();
            region.AddArc(leftPos, 0, diam, diam, 180f, 90f);
            region.AddArc(this.Width - diam, 0, diam, diam, 270f, 90f);
            Point[] points = new Point[4];
            // diam / 2 is the arc radius, so the straight sides join the arcs' ends.
            points[0] = new Point(leftPos, diam / 2);
            points[1] = new Point(leftPos, this.Height);
            points[2] = new Point(this.Width, this.Height);
            points[3] = new Point(this.Width, diam / 2);
            region.AddLines(points);

            this.Region = new Region(region);
            region.Dispose();
        }

        /// <summary>
        /// Only a show, not a hide, moves the skin back onto the main form's current location.
        /// </summary>
        private void MainFormSkin_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                this.Location = mainform.Location;
                Size = this.Size;
            }
        }
        #endregion //event handlers      
    }
}
