using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace OBTEDOR
{
    /// <summary>
    /// The settings dialog of the settings icon. Its Remove button opens DeletePairedDeviceForm
    /// with every paired speaker, while SettingsFormSkin shades this dialog.
    /// </summary>
    public class SettingsForm : Form
    {
        private const int diam = 10;
        private const int SETTINGS_WIDTH = 464;
        private const int SETTINGS_LMARGIN = 40;
        private const int SETTINGS_RMARGIN = 30;
        private const int SETTINGS_TITLE_Y = 40;
        private const int SETTINGS_VSPACING = 14;
        private const int SETTINGS_HSPACING = 10;

        private Point centre;
        private OBTEDORMainForm Mainform;
        private Label labelTitle;
        private Button buttonClose;
        private RoundedButton buttonRemove;
        private RoundedButton buttonOK;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= 0x00020000; //add shadow to the form
                cp.ExStyle |= Culture.GetRightToLeftLayout();
                return cp;
            }
        }

        public SettingsForm(Point parentLocation, Size parentSize, OBTEDORMainForm parent)
        {
            this.Mainform = parent;
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(69, 69, 69);
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "SettingsForm";
            this.RightToLeft = Culture.GetRightToLeftSetting();
            this.RightToLeftLayout = Culture.IsRightToLeftCulture();

            buttonClose = new Button();
            buttonClose.BackgroundImage = global::OBTEDOR.Properties.Resources.close;
            buttonClose.BackgroundImageLayout = ImageLayout.Center;
            buttonClose.FlatAppearance.BorderSize = 0;
            buttonClose.FlatStyle = FlatStyle.Flat;
            buttonClose.Location = new Point(SETTINGS_WIDTH - SETTINGS_RMARGIN, 20);
            buttonClose.Size = new Size(21, 23);
            buttonClose.Click += new EventHandler(this.buttonClose_Click);
            this.Controls.Add(buttonClose);

            // The title, the description and the six messages are stacked from the title's
            // place; the buttons go under the last message.
            int y = SETTINGS_TITLE_Y;
            labelTitle = AddLabel("SettingsFormTitle", 20F, FontStyle.Bold, ref y);
            AddLabel("ToolTipSettingsIcon", 14F, FontStyle.Regular, ref y);
            foreach (string message in new string[] { "One", "Two", "Three", "Four", "Five", "Six" })
            {
                AddLabel("SettingsFormMessage" + message, 12F, FontStyle.Regular, ref y);
            }

            buttonOK = AddButton("FormButtonLabelOK");
            buttonOK.DialogResult = DialogResult.OK;
            buttonRemove = AddButton("FormButtonLabelRemove");
            buttonRemove.Click += new EventHandler(this.buttonRemove_Click);
            buttonOK.Location = new Point(SETTINGS_WIDTH - SETTINGS_RMARGIN - buttonOK.Width, y);
            buttonRemove.Location = new Point(buttonOK.Left - SETTINGS_HSPACING - buttonRemove.Width, y);
            this.AcceptButton = buttonOK;

            this.ClientSize = new Size(SETTINGS_WIDTH, Math.Max(SETTINGS_WIDTH, y + buttonOK.Height + SETTINGS_VSPACING * 2));
            Culture.ApplyRTL(this);

            // Centred over the parent window.
            centre = new Point(parentLocation.X + parentSize.Width / 2 - this.Width / 2, parentLocation.Y + parentSize.Height / 2 - this.Height / 2);
            SetRegion(0);
        }

        private Label AddLabel(string resourceName, float size, FontStyle style, ref int y)
        {
            Label label = new Label();
            label.Font = new Font("Arial", size, style, GraphicsUnit.Pixel);
            label.ForeColor = Color.White;
            label.Location = new Point(SETTINGS_LMARGIN, y);
            label.Text = StringResourceInfo.myResource.GetString(resourceName, StringResourceInfo.myCultureInfo);
            // Sized to its text wrapped at the dialog's margins (Mono's AutoSize would not wrap).
            int width = SETTINGS_WIDTH - SETTINGS_LMARGIN - SETTINGS_RMARGIN;
            label.Size = new Size(width, TextRenderer.MeasureText(label.Text, label.Font, new Size(width, 0), TextFormatFlags.WordBreak).Height);
            this.Controls.Add(label);
            y += label.Height + SETTINGS_VSPACING;
            return label;
        }

        private RoundedButton AddButton(string resourceName)
        {
            RoundedButton button = new RoundedButton();
            button.AutoSize = true;
            button.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            button.MinimumSize = new Size(66, 30);
            button.Text = StringResourceInfo.myResource.GetString(resourceName, StringResourceInfo.myCultureInfo);
            this.Controls.Add(button);
            return button;
        }

        protected override void OnLoad(EventArgs e)
        {
            Location = centre;
            base.OnLoad(e);
        }

        private void SetRegion(int leftPos)
        {
            GraphicsPath grPath = new GraphicsPath();
            grPath.AddArc(leftPos, 0, diam, diam, 180, 90);
            grPath.AddArc(Width - diam, 0, diam, diam, 270, 90);
            Point[] point = new Point[] { new Point(leftPos, 5), new Point(leftPos, Height), new Point(Width, Height), new Point(Width, 5) };
            grPath.AddLines(point);
            this.Region = new Region(grPath);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Lists every paired speaker for removal; the list's own Remove unpairs the checked ones.
        /// </summary>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            DeletePairedDeviceForm deleteForm = new DeletePairedDeviceForm(Mainform);
            MyDevice.Properties prop = new MyDevice.Properties();
            CUUsbWrapper.tagUWALibDevSpeakerInfoEx info = new CUUsbWrapper.tagUWALibDevSpeakerInfoEx();
            for (uint deviceID = 1; deviceID <= 32; deviceID++)
            {
                if (OBTEDORDatabase.GetPairedDevice(deviceID, ref prop, ref info))
                {
                    deleteForm.AddRow(prop);
                }
            }
            SettingsFormSkin skin = new SettingsFormSkin(this);
            skin.Show(this);
            deleteForm.ShowDialog(skin);
            skin.Hide();
        }
    }
}
