using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace OBTEDOR
{
    /// <summary>
    /// Creates a speaker group: the paired speakers are listed with a check each, and the accept
    /// button closes with OK. The title box, buttons, column headers and edit link come from
    /// BaseObtedorForm.
    /// </summary>
    public class ObtedorCreateGroupForm : BaseObtedorForm
    {
        public MyGroupListControl myGroupListControl;
        private Point centre;

        public ObtedorCreateGroupForm(OBTEDORMainForm parent)
        {
            this.RightToLeft = Culture.GetRightToLeftSetting();
            this.RightToLeftLayout = Culture.IsRightToLeftCulture();
            this.StartPosition = FormStartPosition.Manual;
            // Centred over the main form.
            this.centre = new Point(parent.Location.X + parent.Size.Width / 2 - this.Width / 2, parent.Location.Y + parent.Size.Height / 2 - this.Height / 2);

            this.titleNameTextBox.Text = StringResourceInfo.myResource.GetString("CreateGroupFormStringFormat", StringResourceInfo.myCultureInfo);
            this.initialTitleText = this.titleNameTextBox.Text;
            this.titleNameTextBox.ReadOnly = true;
            this.labelLinkGroupPanel.Text = StringResourceInfo.myResource.GetString("GroupPanelEditLink", StringResourceInfo.myCultureInfo);
            this.formDescriptionTextBox.Text = StringResourceInfo.myResource.GetString("GroupFormMessage", StringResourceInfo.myCultureInfo);
            this.columnOneHeaderLabel.Text = StringResourceInfo.myResource.GetString("AvailablePairedDeviceTitle", StringResourceInfo.myCultureInfo);
            this.columnTwoHeaderLabel.Text = StringResourceInfo.myResource.GetString("FormColumnHeaderTwo", StringResourceInfo.myCultureInfo);
            this.acceptButton.Text = StringResourceInfo.myResource.GetString("GroupFormButtonLabelCreateGroup", StringResourceInfo.myCultureInfo);
            this.cancelButton.Text = StringResourceInfo.myResource.GetString("FormButtonLabelCancel", StringResourceInfo.myCultureInfo);
            this.acceptButton.DialogResult = DialogResult.OK;
            this.AcceptButton = this.acceptButton;

            this.myGroupListControl = new MyGroupListControl();
            // The list starts under the divider that the base form draws below the headers.
            this.myGroupListControl.Location = new Point(40, this.columnOneHeaderLabel.Bottom + 20);
            this.myGroupListControl.Name = "myGroupListControl";
            this.Controls.Add(this.myGroupListControl);
            Culture.ApplyRTL(this);
        }

        protected override void OnLoad(EventArgs e)
        {
            this.Location = this.centre;
            base.OnLoad(e);
        }

        public void AddRow(MyDevice.Properties prop, bool Checked)
        {
            this.myGroupListControl.AddRow(prop, Checked);
        }

        public List<int> GetSelectedDevices()
        {
            return this.myGroupListControl.GetSelectedItemIds();
        }
    }
}
