/*
 * Builds a dialog base with rounded top corners, an editable title, a description box, two column
 * headers and Ok/Cancel buttons. The constructor creates the controls, clips the window to a
 * rounded region and records the starting width. The title stays read-only until the Edit Name
 * link unlocks it, and Enter or leaving the box locks it again. Each title change resizes the box
 * and moves the link beside it, and painting draws a divider under the headers.
 */
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Windows.Forms;
using System;
using System.ComponentModel;
using OBTEDOR.Properties;

namespace OBTEDOR
{
    public class BaseObtedorForm : Form
    {
        /// <summary>
        /// Arc diameter in pixels, so each corner has radius 8; this is why the straight edges in
        /// SetRegion start at y = 8.
        /// </summary>
        private const int diam = 16;

        private IContainer components = null;

        protected RoundedButton cancelButton;

        public BaseObtedorForm() : base()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because SetRegion reads the Width and Height set
            // there, and formWidth is taken after that.
            SetRegion(0);
            formWidth = this.Width;
        }

        protected Button buttonClose;

        /// <summary>
        /// The two arcs round the top-left and top-right corners. The points then add the sides and
        /// bottom edge from y = 8 down to Height.
        /// </summary>
        private void SetRegion(int leftPos)
        {
            GraphicsPath outline = new GraphicsPath();
            outline.AddArc(leftPos, 0, diam, diam, 180.0f, 90.0f);
            outline.AddArc(this.Width - diam, 0, diam, diam, 270.0f, 90.0f);
            Point[] points = new Point[] { new Point(leftPos, 8), new Point(leftPos, this.Height), new Point(this.Width, this.Height), new Point(this.Width, 8) };
            outline.AddLines(points);

            this.Region = new Region(outline);
            outline.Dispose();
        }

        protected RoundedButton acceptButton;

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected readonly int formWidth;

        private void textBoxDeviceName_MouseLeave(object sender, EventArgs e)
        {
            // While the box has focus it keeps its edit-mode colour; only an unfocused box is
            // reset.
            if (!this.titleNameTextBox.Focused)
            {
                this.titleNameTextBox.BackColor = this.BackColor;
            }
        }

        private void titleNameTextBox_Leave(object sender, EventArgs e)
        {
            this.titleNameTextBox.BackColor = this.BackColor;
            this.titleNameTextBox.ReadOnly = true;
        }

        public TextBox titleNameTextBox;

        private void titleNameTextBox_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            using (Graphics g = tb.CreateGraphics())
            {
                // Sizes the box to fit its text, then places the link 7 pixels right of the box
                // and 11 pixels below its top.
                Size size = g.MeasureString(tb.Text, tb.Font).ToSize();
                tb.ClientSize = new Size(size.Width, size.Height);
                this.labelLinkGroupPanel.Location = new Point(tb.Location.X + tb.Width + 7, tb.Top + 11);
            }
        }

        public TextBox formDescriptionTextBox;

        private void titleNameTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (int)Keys.Enter)
            {
                // A blank or whitespace-only title falls back to initialTitleText, which is empty
                // unless set elsewhere.
                if (string.IsNullOrEmpty(this.titleNameTextBox.Text.Trim()))
                {
                    this.titleNameTextBox.Text = this.initialTitleText;
                }
                this.titleNameTextBox.BackColor = this.BackColor;
                this.titleNameTextBox.ReadOnly = true;
                this.acceptButton.Focus();
            }
        }

        protected Label columnTwoHeaderLabel;
        protected Label columnOneHeaderLabel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void baseObtedorForm_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // The line is drawn from x = 40 to Width - 40, 11 pixels below column one's header.
            // With the designer values (y 137, height 16), it sits at y = 164.
            e.Graphics.DrawLine(ObtedorPaintHelper.myDevicesHeaderLinePen, new Point(40, this.columnOneHeaderLabel.Location.Y + this.columnOneHeaderLabel.Height + 11), new Point(this.Width - 40, this.columnOneHeaderLabel.Location.Y + this.columnOneHeaderLabel.Height + 11));
        }

        private void labelLinkGroupPanel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.titleNameTextBox.ReadOnly = false;
            this.titleNameTextBox.BackColor = ObtedorPaintHelper.createGroupTitleTextBoxEditModeColor;
            this.titleNameTextBox.Focus();
        }

        private void InitializeComponent()
        {
            this.titleNameTextBox = new TextBox();
            this.acceptButton = new RoundedButton();
            this.cancelButton = new RoundedButton();
            this.buttonClose = new Button();
            this.formDescriptionTextBox = new TextBox();
            this.columnTwoHeaderLabel = new Label();
            this.columnOneHeaderLabel = new Label();
            this.labelLinkGroupPanel = new LinkLabel();
            this.SuspendLayout();
            // 
            // titleNameTextBox
            // 
            this.titleNameTextBox.BackColor = Color.FromArgb(69, 69, 69);
            this.titleNameTextBox.BorderStyle = BorderStyle.None;
            this.titleNameTextBox.Font = new System.Drawing.Font("Arial", 25f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.titleNameTextBox.ForeColor = SystemColors.Window;
            this.titleNameTextBox.Location = new Point(38, 35);
            this.titleNameTextBox.Name = "titleNameTextBox";
            this.titleNameTextBox.Size = new Size(104, 29);
            this.titleNameTextBox.TabIndex = 7;
            this.titleNameTextBox.TabStop = false;
            this.titleNameTextBox.Text = "<Group>";
            this.titleNameTextBox.WordWrap = false;
            this.titleNameTextBox.TextChanged += new EventHandler(this.titleNameTextBox_TextChanged);
            this.titleNameTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.titleNameTextBox_KeyDown);
            this.titleNameTextBox.Leave += new EventHandler(this.titleNameTextBox_Leave);
            this.titleNameTextBox.MouseLeave += new EventHandler(this.textBoxDeviceName_MouseLeave);
            // 
            // acceptButton
            // 
            this.acceptButton.BackColor = Color.Transparent;
            this.acceptButton.BackgroundImage = Resources.button_normal as Image;
            this.acceptButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.acceptButton.FlatAppearance.BorderSize = 0;
            this.acceptButton.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.acceptButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.acceptButton.FlatStyle = FlatStyle.Flat;
            this.acceptButton.ForeColor = Color.White;
            this.acceptButton.Location = new Point(287, 468);
            this.acceptButton.Name = "acceptButton";
            this.acceptButton.Size = new Size(75, 23);
            this.acceptButton.TabIndex = 0;
            this.acceptButton.Text = "Ok";
            this.acceptButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.BackColor = Color.Transparent;
            this.cancelButton.BackgroundImage = Resources.button_normal as Image;
            this.cancelButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.FlatAppearance.BorderSize = 0;
            this.cancelButton.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.cancelButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.cancelButton.FlatStyle = FlatStyle.Flat;
            this.cancelButton.ForeColor = Color.White;
            this.cancelButton.Location = new Point(369, 468);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // buttonClose
            // 
            this.buttonClose.BackColor = Color.Transparent;
            this.buttonClose.BackgroundImage = Resources.close as Image;
            this.buttonClose.BackgroundImageLayout = ImageLayout.Center;
            this.buttonClose.FlatAppearance.BorderColor = Color.FromArgb(91, 91, 91);
            this.buttonClose.FlatAppearance.BorderSize = 0;
            this.buttonClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.buttonClose.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.buttonClose.FlatStyle = FlatStyle.Flat;
            this.buttonClose.Location = new Point(449, 12);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(21, 23);
            this.buttonClose.TabIndex = 6;
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            // 
            // formDescriptionTextBox
            // 
            this.formDescriptionTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right;
            this.formDescriptionTextBox.BackColor = Color.FromArgb(69, 69, 69);
            this.formDescriptionTextBox.BorderStyle = BorderStyle.None;
            this.formDescriptionTextBox.Font = new System.Drawing.Font("Arial", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.formDescriptionTextBox.ForeColor = SystemColors.Window;
            this.formDescriptionTextBox.Location = new Point(38, 76);
            this.formDescriptionTextBox.Multiline = true;
            this.formDescriptionTextBox.Name = "formDescriptionTextBox";
            this.formDescriptionTextBox.ReadOnly = true;
            this.formDescriptionTextBox.Size = new Size(418, 51);
            this.formDescriptionTextBox.TabIndex = 9;
            this.formDescriptionTextBox.TabStop = false;
            this.formDescriptionTextBox.Text = "Enter Form Descripton here";
            // 
            // columnTwoHeaderLabel
            // 
            this.columnTwoHeaderLabel.AutoSize = true;
            this.columnTwoHeaderLabel.BackColor = Color.Transparent;
            this.columnTwoHeaderLabel.Font = new System.Drawing.Font("Arial", 14f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.columnTwoHeaderLabel.ForeColor = Color.White;
            this.columnTwoHeaderLabel.Location = new Point(251, 137);
            this.columnTwoHeaderLabel.Name = "columnTwoHeaderLabel";
            this.columnTwoHeaderLabel.Size = new Size(102, 16);
            this.columnTwoHeaderLabel.TabIndex = 11;
            this.columnTwoHeaderLabel.Text = "column 2 text";
            // 
            // columnOneHeaderLabel
            // 
            this.columnOneHeaderLabel.AutoSize = true;
            this.columnOneHeaderLabel.BackColor = Color.Transparent;
            this.columnOneHeaderLabel.Font = new System.Drawing.Font("Arial", 14f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.columnOneHeaderLabel.ForeColor = Color.White;
            this.columnOneHeaderLabel.Location = new Point(105, 137);
            this.columnOneHeaderLabel.Name = "columnOneHeaderLabel";
            this.columnOneHeaderLabel.Size = new Size(102, 16);
            this.columnOneHeaderLabel.TabIndex = 10;
            this.columnOneHeaderLabel.Text = "column 1 text";
            // 
            // labelLinkGroupPanel
            // 
            this.labelLinkGroupPanel.ActiveLinkColor = Color.FromArgb(102, 217, 255);
            this.labelLinkGroupPanel.AutoSize = true;
            this.labelLinkGroupPanel.Font = new System.Drawing.Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labelLinkGroupPanel.LinkBehavior = LinkBehavior.NeverUnderline;
            this.labelLinkGroupPanel.LinkColor = Color.FromArgb(102, 217, 255);
            this.labelLinkGroupPanel.Location = new Point(141, 45);
            this.labelLinkGroupPanel.Name = "labelLinkGroupPanel";
            this.labelLinkGroupPanel.Size = new Size(65, 15);
            this.labelLinkGroupPanel.TabIndex = 12;
            this.labelLinkGroupPanel.TabStop = true;
            this.labelLinkGroupPanel.Text = "Edit Name";
            this.labelLinkGroupPanel.TextAlign = ContentAlignment.BottomLeft;
            this.labelLinkGroupPanel.VisitedLinkColor = Color.FromArgb(102, 217, 255);
            this.labelLinkGroupPanel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.labelLinkGroupPanel_LinkClicked);
            // 
            // BaseObtedorForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(69, 69, 69);
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(489, 503);
            this.ControlBox = false;
            this.Controls.Add(this.columnTwoHeaderLabel);
            this.Controls.Add(this.columnOneHeaderLabel);
            this.Controls.Add(this.formDescriptionTextBox);
            this.Controls.Add(this.titleNameTextBox);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.acceptButton);
            this.Controls.Add(this.labelLinkGroupPanel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "BaseObtedorForm";
            this.ShowInTaskbar = false;
            this.Paint += new PaintEventHandler(this.baseObtedorForm_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public LinkLabel labelLinkGroupPanel;

        public string initialTitleText = string.Empty;
    }
}
