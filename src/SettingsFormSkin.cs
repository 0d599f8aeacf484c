/*
 * Gives the settings form a translucent black, topmost, drop-shadowed backing window with rounded
 * top corners of 10-pixel diameter. The constructor applies the designer settings at 464x464 and
 * clips the window with SetRegion(0). It then records the settings form's location and copies its
 * size. OnLoad and the VisibleChanged handler move the window onto the settings form.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace OBTEDOR
{
    public class SettingsFormSkin : Form
    {
        #region -------------------- WIN32 API --------------------

        // Constants...
        public const int HWND_BROADCAST = 0xffff;

        #endregion //------------------------------------------------

        private Point centre;
        private OBTEDOR.SettingsForm SettingsForm;
        private System.ComponentModel.IContainer components;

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

        /// <summary>
        /// SetRegion reads Width and Height as they are when it runs, so here it uses the
        /// designer's 464x464 size rather than sf.Size.
        /// </summary>
        public SettingsFormSkin(OBTEDOR.SettingsForm sf)
        {
            SettingsForm = sf;
            InitializeComponent();
            SetRegion(0);
            centre = sf.Location;
            this.Size = sf.Size;
        }

        protected override void OnLoad(EventArgs e)
        {
            Location = centre;
            base.OnLoad(e);
        }

        #region -------------------- OBTEDOR CUSTOM EVENTS --------------------

        /// <summary>
        /// With diam 10 and width 464, the right arc spans x 454 to 464 and the straight sides
        /// start at y 5, the arc radius.
        /// </summary>
        public void SetRegion(int leftPos)
        {
            int diam = 10;
            GraphicsPath region = new GraphicsPath();
            region.AddArc(leftPos, 0, diam, diam, 180f, 90f);
            region.AddArc(this.Width - diam, 0, diam, diam, 270f, 90f);
            Point[] points = new Point[4];
            points[0] = new Point(leftPos, diam / 2);
            points[1] = new Point(leftPos, this.Height);
            points[2] = new Point(this.Width, this.Height);
            points[3] = new Point(this.Width, diam / 2);
            region.AddLines(points);

            // The previous region is kept so it can be disposed once the new one is assigned; on
            // the first call it is null.
            Region old = this.Region;
            this.Region = new Region(region);
            region.Dispose();
            if (old != null)
            {
                old.Dispose();
            }
        }

        /// <summary>
        /// Each time the skin is shown, it moves back to the settings form's current location.
        /// </summary>
        private void SettingsFormSkin_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                this.Location = SettingsForm.Location;
                Size = this.Size;
            }
        }
        #endregion //event handlers      

        #region -------------------- DISPOSE --------------------

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion //------------------------------
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SettingsFormSkin
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(464, 464);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SettingsFormSkin";
            this.Opacity = 0.6D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "AutoDeviceDetectToaster";
            this.TopMost = true;
            this.VisibleChanged += new System.EventHandler(this.SettingsFormSkin_VisibleChanged);
            this.ResumeLayout(false);

        }
    }
}
