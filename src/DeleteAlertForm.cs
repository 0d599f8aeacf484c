using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace OBTEDOR
{
    /// <summary>
    /// Asks before a detected speaker is hidden for good. ShowDialog gives OK for Delete and
    /// Cancel for Cancel. Laid out like DisableHPWirelessAudioAlert and RescanAlertForm.
    /// </summary>
    public class DeleteAlertForm : Form
    {
        private const int ALERT_WIDTH = 365;
        private const int ALERT_LMARGIN = 100;
        private const int ALERT_RMARGIN = 30;
        private const int ALERT_TOP = 22;
        private const int ALERT_VSPACING = 14;
        private const int ALERT_HSPACING = 10;

        private Point centre;
        private Label labelTitle;
        private Label labelDeviceName;
        private Label labelMessagePart1;
        private Label labelMessagePart2;
        private RoundedButton buttonDelete;
        private RoundedButton buttonCancel;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= 0x20000;   // set the CS_DropSHADOW flag
                cp.ExStyle |= Culture.GetRightToLeftLayout();     // set RTL option
                return cp;
            }
        }

        public DeleteAlertForm(Point parentLocation, Size parentSize, string deviceName)
        {
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(69, 69, 69);
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "DeleteAlertForm";
            this.RightToLeft = Culture.GetRightToLeftSetting();
            this.RightToLeftLayout = Culture.IsRightToLeftCulture();

            PictureBox pictureBoxStatus = new PictureBox();
            pictureBoxStatus.Image = global::OBTEDOR.Properties.Resources.Delete;
            pictureBoxStatus.Location = new Point(25, ALERT_TOP);
            pictureBoxStatus.SizeMode = PictureBoxSizeMode.AutoSize;
            this.Controls.Add(pictureBoxStatus);

            // Title, device name and both message parts are stacked from the top, each
            // ALERT_VSPACING below the last; the wrapped labels are measured after their text is set.
            int y = ALERT_TOP;
            labelTitle = AddLabel(GetString("DeleteAlertFormTitle"), 16F, FontStyle.Bold, Color.White, ref y);
            labelDeviceName = AddLabel(deviceName, 14F, FontStyle.Bold, Color.White, ref y);
            labelMessagePart1 = AddLabel(GetString("DeleteAlertFormMessageLineOne"), 12F, FontStyle.Regular, Color.Silver, ref y);
            labelMessagePart2 = AddLabel(GetString("DeleteAlertFormMessageLineTwo"), 12F, FontStyle.Regular, Color.Silver, ref y);

            buttonCancel = AddButton("FormButtonLabelCancel", DialogResult.Cancel);
            buttonDelete = AddButton("FormButtonLabelDelete", DialogResult.OK);
            int buttonWidth = Math.Max(buttonCancel.Width, buttonDelete.Width);
            buttonCancel.Width = buttonWidth;
            buttonDelete.Width = buttonWidth;
            buttonCancel.Location = new Point(ALERT_WIDTH - ALERT_RMARGIN - buttonWidth, y);
            buttonDelete.Location = new Point(buttonCancel.Left - ALERT_HSPACING - buttonWidth, y);
            this.AcceptButton = buttonDelete;
            this.CancelButton = buttonCancel;

            this.ClientSize = new Size(ALERT_WIDTH, y + buttonCancel.Height + ALERT_VSPACING);
            Culture.ApplyRTL(this);

            // Centred over the parent window.
            centre = new Point(parentLocation.X + parentSize.Width / 2 - this.Width / 2, parentLocation.Y + parentSize.Height / 2 - this.Height / 2);
            SetRegion(0);
        }

        private static string GetString(string resourceName)
        {
            return StringResourceInfo.myResource.GetString(resourceName, StringResourceInfo.myCultureInfo);
        }

        private Label AddLabel(string text, float size, FontStyle style, Color color, ref int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.BackColor = Color.Transparent;
            label.Font = new Font("Arial", size, style, GraphicsUnit.Pixel);
            label.ForeColor = color;
            label.MaximumSize = new Size(235, 200);
            label.MinimumSize = new Size(235, 15);
            label.Location = new Point(ALERT_LMARGIN, y);
            label.Text = text;
            this.Controls.Add(label);
            y += label.Height + ALERT_VSPACING;
            return label;
        }

        private RoundedButton AddButton(string resourceName, DialogResult result)
        {
            RoundedButton button = new RoundedButton();
            button.AutoSize = true;
            button.DialogResult = result;
            button.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            button.MinimumSize = new Size(66, 30);
            button.Text = GetString(resourceName);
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
            int RegionCurveSize = 10;
            GraphicsPath grPath = new GraphicsPath();
            grPath.AddArc(leftPos, 0, RegionCurveSize, RegionCurveSize, 180, 90);
            grPath.AddArc(this.Width - RegionCurveSize, 0, RegionCurveSize, RegionCurveSize, 270, 90);
            grPath.AddArc(leftPos + this.Width - RegionCurveSize, this.Height - RegionCurveSize, RegionCurveSize, RegionCurveSize, 0, 90);
            grPath.AddArc(leftPos, this.Height - RegionCurveSize, RegionCurveSize, RegionCurveSize, 90, 90);
            this.Region = new Region(grPath);
        }
    }
}
