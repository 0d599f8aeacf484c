/*
 * A borderless dialog for editing an existing device group: renaming it, choosing its member
 * devices by checkbox, saving it or deleting it. The constructor localises the texts, stacks
 * title, message, column headers and buttons from top to bottom using their measured heights, and
 * works out a position centred on the parent, which OnLoad applies. Save and Delete read rows from
 * the embedded edit control, then copy each membership change into the main form's device list,
 * its toaster list and both databases, all keyed by the group id of the passed properties. The
 * title text box switches between a read-only, label-like look and an edit mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace OBTEDOR
{
	public class EditGroupForm : Form
	{
		/// <summary>
		/// Layout metrics in pixels, used only by the constructor to place controls.
		/// </summary>
		private const int EDITGRP_MODAL_TITLE_Y = 40;

		private const int EDITGRP_MODAL_WIDTH = 477;

		private const int EDITGRP_MODAL_LMARGIN = 40;

		private const int EDITGRP_MODAL_RMARGIN = 30;

		private const int EDITGRP_MODAL_BMARGIN = 14;

		private const int EDITGRP_MODAL_HSPACING = 10;

		private const int EDITGRP_MODAL_TXTBOX_VSPACING = 14;

		/// <summary>
		/// Class style bit that the CreateParams override ORs in to give the window a drop shadow.
		/// </summary>
		private const int CS_DROPSHADOW = 0x00020000;

		/// <summary>
		/// Top-left point that centres this form over the parent. The constructor computes it and
		/// OnLoad applies it.
		/// </summary>
		private Point centre;

		private OBTEDORMainForm Mainform;

		private int buttonWidth;

		private IContainer components;

		private Label labelMessage;

		private Label labelSubTitleOne;

		private Label labelSubTitleTwo;

		private RoundedButton buttonCancel;

		private RoundedButton buttonSave;

		private RoundedButton buttonDeleteGroup;

		private EditGroupControl editGroupControl1;

		private Button buttonClose;

		public TextBox labelTitleText;

		private LinkLabel labelLinkGroupPanel;

		/// <summary>
		/// Title text captured when the dialog opens. Pressing Enter restores it when the edited
		/// name is blank.
		/// </summary>
		private string initialTitleText = string.Empty;

		/// <summary>
		/// Horizontal DPI read in the constructor. It scales the gap between Save and Cancel.
		/// </summary>
		private int dpi = 96;

		/// <summary>
		/// Buffer that GetAllRows fills on Delete. Its length of 32 is also passed as the capacity.
		/// </summary>
		private MyDevice.Properties[] propList = new MyDevice.Properties[32];

		/// <summary>
		/// The group being edited. Its groupId keys every list and database update, and Save writes
		/// the new name back into friendlyName.
		/// </summary>
		private MyDevice.Properties GroupProp = default(MyDevice.Properties);

		/// <summary>
		/// Designer layout. The constructor later overwrites many of these positions and texts. The
		/// title box starts read-only, with a 22-character limit.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(EditGroupForm));
			this.labelMessage = new Label();
			this.labelSubTitleOne = new Label();
			this.labelSubTitleTwo = new Label();
			this.buttonCancel = new RoundedButton();
			this.buttonSave = new RoundedButton();
			this.buttonDeleteGroup = new RoundedButton();
			this.editGroupControl1 = new EditGroupControl();
			this.buttonClose = new Button();
			this.labelTitleText = new TextBox();
			this.labelLinkGroupPanel = new LinkLabel();
			base.SuspendLayout();
			this.labelMessage.AutoSize = true;
			this.labelMessage.Font = new Font("Arial", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.labelMessage.ForeColor = Color.White;
			this.labelMessage.Location = new Point(36, 74);
			this.labelMessage.MaximumSize = new Size(414, 100);
			this.labelMessage.Name = "labelMessage";
			this.labelMessage.Size = new Size(400, 32);
			this.labelMessage.TabIndex = 3;
			this.labelMessage.Text = "Select the wireless device that you would like to appear in this group by checking and unchecking the boxes.";
			this.labelMessage.TextChanged += new EventHandler(this.labelMessage_TextChanged);
			this.labelSubTitleOne.AutoSize = true;
			this.labelSubTitleOne.Font = new Font("Arial", 14f, FontStyle.Bold, GraphicsUnit.Pixel);
			this.labelSubTitleOne.ForeColor = Color.White;
			this.labelSubTitleOne.Location = new Point(117, 126);
			this.labelSubTitleOne.MaximumSize = new Size(400, 18);
			this.labelSubTitleOne.MinimumSize = new Size(0, 18);
			this.labelSubTitleOne.Name = "labelSubTitleOne";
			this.labelSubTitleOne.Size = new Size(198, 18);
			this.labelSubTitleOne.TabIndex = 5;
			this.labelSubTitleOne.Text = "My Wireless Audio Devices";
			this.labelSubTitleTwo.AutoSize = true;
			this.labelSubTitleTwo.Font = new Font("Arial", 14f, FontStyle.Bold, GraphicsUnit.Pixel);
			this.labelSubTitleTwo.ForeColor = Color.White;
			this.labelSubTitleTwo.Location = new Point(372, 126);
			this.labelSubTitleTwo.MinimumSize = new Size(0, 18);
			this.labelSubTitleTwo.Name = "labelSubTitleTwo";
			this.labelSubTitleTwo.Size = new Size(51, 18);
			this.labelSubTitleTwo.TabIndex = 7;
			this.labelSubTitleTwo.Text = "Signal";
			this.buttonCancel.AutoSize = true;
			this.buttonCancel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.buttonCancel.BackColor = Color.Transparent;
			this.buttonCancel.BackgroundImage = (Image)componentResourceManager.GetObject("buttonCancel.BackgroundImage");
			this.buttonCancel.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.FlatAppearance.BorderSize = 0;
			this.buttonCancel.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.buttonCancel.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.buttonCancel.FlatStyle = FlatStyle.Flat;
			this.buttonCancel.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.buttonCancel.ForeColor = Color.White;
			this.buttonCancel.Location = new Point(392, 465);
			this.buttonCancel.MinimumSize = new Size(56, 28);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(56, 28);
			this.buttonCancel.TabIndex = 9;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = false;
			this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
			this.buttonSave.AutoSize = true;
			this.buttonSave.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.buttonSave.BackColor = Color.Transparent;
			this.buttonSave.BackgroundImage = (Image)componentResourceManager.GetObject("buttonSave.BackgroundImage");
			this.buttonSave.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonSave.DialogResult = DialogResult.Cancel;
			this.buttonSave.FlatAppearance.BorderSize = 0;
			this.buttonSave.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.buttonSave.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.buttonSave.FlatStyle = FlatStyle.Flat;
			this.buttonSave.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.buttonSave.ForeColor = Color.White;
			this.buttonSave.Location = new Point(333, 465);
			this.buttonSave.MinimumSize = new Size(56, 28);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new Size(56, 28);
			this.buttonSave.TabIndex = 10;
			this.buttonSave.Text = "Save";
			this.buttonSave.UseVisualStyleBackColor = false;
			this.buttonSave.Click += new EventHandler(this.SaveGroup_Click);
			this.buttonDeleteGroup.AutoSize = true;
			this.buttonDeleteGroup.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.buttonDeleteGroup.BackColor = Color.Transparent;
			this.buttonDeleteGroup.BackgroundImage = (Image)componentResourceManager.GetObject("buttonDeleteGroup.BackgroundImage");
			this.buttonDeleteGroup.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonDeleteGroup.DialogResult = DialogResult.Cancel;
			this.buttonDeleteGroup.FlatAppearance.BorderSize = 0;
			this.buttonDeleteGroup.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.buttonDeleteGroup.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.buttonDeleteGroup.FlatStyle = FlatStyle.Flat;
			this.buttonDeleteGroup.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.buttonDeleteGroup.ForeColor = Color.White;
			this.buttonDeleteGroup.Location = new Point(233, 465);
			this.buttonDeleteGroup.Margin = new Padding(5);
			this.buttonDeleteGroup.MinimumSize = new Size(56, 28);
			this.buttonDeleteGroup.Name = "buttonDeleteGroup";
			this.buttonDeleteGroup.Size = new Size(87, 28);
			this.buttonDeleteGroup.TabIndex = 11;
			this.buttonDeleteGroup.Text = "DeleteGroup";
			this.buttonDeleteGroup.UseVisualStyleBackColor = false;
			this.buttonDeleteGroup.Click += new EventHandler(this.DeleteGroup_Click);
			this.editGroupControl1.BackColor = Color.Transparent;
			this.editGroupControl1.Location = new Point(35, 161);
			this.editGroupControl1.MaximumSize = new Size(414, 500);
			this.editGroupControl1.MinimumSize = new Size(400, 0);
			this.editGroupControl1.Name = "editGroupControl1";
			this.editGroupControl1.Size = new Size(414, 298);
			this.editGroupControl1.TabIndex = 12;
			this.buttonClose.BackColor = Color.Transparent;
			this.buttonClose.BackgroundImage = (Image)componentResourceManager.GetObject("buttonClose.BackgroundImage");
			this.buttonClose.BackgroundImageLayout = ImageLayout.Center;
			this.buttonClose.FlatAppearance.BorderSize = 0;
			this.buttonClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.buttonClose.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.buttonClose.FlatStyle = FlatStyle.Flat;
			this.buttonClose.Location = new Point(450, 12);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new Size(21, 23);
			this.buttonClose.TabIndex = 4;
			this.buttonClose.TabStop = false;
			this.buttonClose.UseVisualStyleBackColor = false;
			this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
			this.labelTitleText.BackColor = Color.FromArgb(69, 69, 69);
			this.labelTitleText.BorderStyle = BorderStyle.None;
			this.labelTitleText.Font = new Font("Arial", 24f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.labelTitleText.ForeColor = Color.White;
			this.labelTitleText.Location = new Point(38, 35);
			this.labelTitleText.Margin = new Padding(5, 3, 5, 3);
			this.labelTitleText.MaximumSize = new Size(403, 29);
			this.labelTitleText.MaxLength = 22;
			this.labelTitleText.MinimumSize = new Size(20, 0);
			this.labelTitleText.Name = "labelTitleText";
			this.labelTitleText.ReadOnly = true;
			this.labelTitleText.Size = new Size(104, 28);
			this.labelTitleText.TabIndex = 13;
			this.labelTitleText.TabStop = false;
			this.labelTitleText.Text = "<Group>";
			this.labelTitleText.TextAlign = HorizontalAlignment.Center;
			this.labelTitleText.WordWrap = false;
			this.labelTitleText.Click += new EventHandler(this.labelTitleText_Click);
			this.labelTitleText.TextChanged += new EventHandler(this.titleNameTextBox_TextChanged);
			this.labelTitleText.KeyDown += new KeyEventHandler(this.titleNameTextBox_KeyDown);
			this.labelTitleText.Leave += new EventHandler(this.titleNameTextBox_Leave);
			this.labelTitleText.MouseLeave += new EventHandler(this.textBoxDeviceName_MouseLeave);
			this.labelLinkGroupPanel.ActiveLinkColor = Color.FromArgb(102, 217, 255);
			this.labelLinkGroupPanel.AutoSize = true;
			this.labelLinkGroupPanel.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.labelLinkGroupPanel.LinkBehavior = LinkBehavior.NeverUnderline;
			this.labelLinkGroupPanel.LinkColor = Color.FromArgb(102, 217, 255);
			this.labelLinkGroupPanel.Location = new Point(141, 45);
			this.labelLinkGroupPanel.Name = "labelLinkGroupPanel";
			this.labelLinkGroupPanel.Size = new Size(65, 15);
			this.labelLinkGroupPanel.TabIndex = 15;
			this.labelLinkGroupPanel.TabStop = true;
			this.labelLinkGroupPanel.Text = "Edit Name";
			this.labelLinkGroupPanel.TextAlign = ContentAlignment.BottomLeft;
			this.labelLinkGroupPanel.VisitedLinkColor = Color.FromArgb(102, 217, 255);
			this.labelLinkGroupPanel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.labelLinkGroupPanel_LinkClicked);
			this.AutoScaleMode = AutoScaleMode.None;
			this.AutoSize = true;
			this.BackColor = Color.FromArgb(69, 69, 69);
			this.CancelButton = this.buttonCancel;
			base.ClientSize = new Size(480, 505);
			base.Controls.Add(this.labelLinkGroupPanel);
			base.Controls.Add(this.labelTitleText);
			base.Controls.Add(this.editGroupControl1);
			base.Controls.Add(this.buttonDeleteGroup);
			base.Controls.Add(this.buttonSave);
			base.Controls.Add(this.buttonCancel);
			base.Controls.Add(this.labelSubTitleTwo);
			base.Controls.Add(this.labelSubTitleOne);
			base.Controls.Add(this.buttonClose);
			base.Controls.Add(this.labelMessage);
			base.FormBorderStyle = FormBorderStyle.None;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.MinimumSize = new Size(480, 0);
			base.Name = "EditGroupForm";
			base.ShowInTaskbar = false;
			this.Text = "Form1";
			base.Paint += new PaintEventHandler(this.EditGroupForm_Paint);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// InitializeComponent must run first so the controls exist, and SetRegion needs the form
		/// size it sets.
		/// </summary>
		public EditGroupForm(OBTEDORMainForm parent, MyDevice.Properties prop)
		{
			this.InitializeComponent();
			base.RightToLeft = Culture.GetRightToLeftSetting();
			base.RightToLeftLayout = Culture.IsRightToLeftCulture();
			this.SetRegion(0);
			// Example: a parent at (100,100) sized 800x600 with this form at 480x505 gives x =
			// 100+400-240 = 260 and y = 100+300-252 = 148.
			int x = parent.Location.X + parent.Size.Width / 2 - base.Width / 2;
			int y = parent.Location.Y + parent.Size.Height / 2 - base.Height / 2;
			this.centre = new Point(x, y);
			this.Mainform = parent;
			this.GroupProp = prop;
			// A temporary Graphics is used to read the DPI and is disposed straight away.
			Graphics graphics = base.CreateGraphics();
			this.dpi = (int)graphics.DpiX;
			graphics.Dispose();
			this.labelTitleText.Text = this.GroupProp.friendlyName;
			this.initialTitleText = this.labelTitleText.Text;
			// A group without a name shows a localised placeholder title instead.
			if (this.GroupProp.friendlyName == null)
			{
				this.labelTitleText.Text = StringResourceInfo.myResource.GetString("CreateGroupFormStringFormat", StringResourceInfo.myCultureInfo);
			}
			this.labelTitleText.Location = new Point(EDITGRP_MODAL_LMARGIN, EDITGRP_MODAL_TITLE_Y);
			this.labelLinkGroupPanel.Text = StringResourceInfo.myResource.GetString("GroupPanelEditLink", StringResourceInfo.myCultureInfo);
			// Puts the link 10 px right of the title's measured width. A 104-wide title at x 40
			// puts the link at 154.
			int linkX = this.labelTitleText.Location.X + this.labelTitleText.Width + EDITGRP_MODAL_HSPACING;
			this.labelLinkGroupPanel.Location = new Point(linkX, 47);
			// The message starts 14 px below the title. A 28-high title gives 40+28+14 = 82.
			int messageY = EDITGRP_MODAL_TITLE_Y + this.labelTitleText.Height + EDITGRP_MODAL_TXTBOX_VSPACING;
			// Mono wraps an AutoSize label at its minimum width, Windows at its maximum one.
			this.labelMessage.MinimumSize = new Size(this.labelMessage.MaximumSize.Width, 0);
			this.labelMessage.Text = StringResourceInfo.myResource.GetString("GroupFormMessage", StringResourceInfo.myCultureInfo);
			this.labelMessage.Location = new Point(EDITGRP_MODAL_LMARGIN, messageY);
			// The column headers follow the message's auto-sized height, so a longer translated
			// message pushes them down.
			int headerY = this.labelMessage.Location.Y + this.labelMessage.Height + EDITGRP_MODAL_TXTBOX_VSPACING;
			this.labelSubTitleOne.Text = StringResourceInfo.myResource.GetString("AvailablePairedDeviceTitle", StringResourceInfo.myCultureInfo);
			this.labelSubTitleTwo.Text = StringResourceInfo.myResource.GetString("FormColumnHeaderTwo", StringResourceInfo.myCultureInfo);
			this.labelSubTitleOne.Location = new Point(this.labelSubTitleOne.Location.X, headerY);
			this.labelSubTitleTwo.Location = new Point(this.labelSubTitleTwo.Location.X, headerY);
			// For the listed languages, both headers drop 2 px in size and the first header moves
			// 40 px left. For es and fi it moves 70 px left.
			if (StringResourceInfo.twoLetterISOName != null)
			{
				switch (StringResourceInfo.twoLetterISOName.ToLower())
				{
				case "ru":
				case "fr":
				case "de":
				case "it":
				case "no":
				case "nb":
				case "da":
				case "pl":
				case "pt":
				case "nl":
				{
					Font font = this.labelSubTitleOne.Font;
					Font smallerFont = new Font(font.FontFamily, font.Size - 2f, FontStyle.Bold, GraphicsUnit.Pixel);
					this.labelSubTitleOne.Font = smallerFont;
					this.labelSubTitleTwo.Font = smallerFont;
					this.labelSubTitleOne.Location = new Point(this.labelSubTitleOne.Location.X - 40, headerY);
					this.labelSubTitleTwo.Location = new Point(this.labelSubTitleTwo.Location.X, headerY);
					break;
				}
				case "es":
				case "fi":
				{
					Font font = this.labelSubTitleOne.Font;
					Font smallerFont = new Font(font.FontFamily, font.Size - 2f, FontStyle.Bold, GraphicsUnit.Pixel);
					this.labelSubTitleOne.Font = smallerFont;
					this.labelSubTitleTwo.Font = smallerFont;
					this.labelSubTitleOne.Location = new Point(this.labelSubTitleOne.Location.X - 70, this.labelSubTitleOne.Location.Y);
					this.labelSubTitleTwo.Location = new Point(this.labelSubTitleTwo.Location.X, this.labelSubTitleTwo.Location.Y);
					break;
				}
				}
			}
			this.buttonCancel.Text = StringResourceInfo.myResource.GetString("FormButtonLabelCancel", StringResourceInfo.myCultureInfo);
			this.buttonSave.Text = StringResourceInfo.myResource.GetString("FormButtonLabelSave", StringResourceInfo.myCultureInfo);
			this.buttonSave.Location = new Point(this.buttonCancel.Location.X - (MyDevice.getScaledPixel(4, this.dpi) + this.buttonSave.Width), this.buttonSave.Location.Y);
			this.buttonDeleteGroup.Text = StringResourceInfo.myResource.GetString("EditGroupFormButtonLabelDeleteGroup", StringResourceInfo.myCultureInfo);
			if (this.buttonCancel.Width > this.buttonSave.Width)
			{
				this.buttonWidth = this.buttonCancel.Width;
			}
			else
			{
				this.buttonWidth = this.buttonSave.Width;
			}
			if (this.buttonDeleteGroup.Width > this.buttonWidth)
			{
				this.buttonWidth = this.buttonDeleteGroup.Width;
			}
			// Buttons are right-aligned to width 477 with a 30 px margin and 10 px spacing. With
			// widths 56, 56 and 87, Cancel sits at 391, Save at 325 and Delete at 228. A 505-high
			// form with 28-high buttons puts them at y 463.
			int buttonY = base.Height - EDITGRP_MODAL_BMARGIN - this.buttonCancel.Height;
			int cancelX = EDITGRP_MODAL_WIDTH - EDITGRP_MODAL_RMARGIN - this.buttonCancel.Width;
			int saveX = cancelX - EDITGRP_MODAL_HSPACING - this.buttonSave.Width;
			int deleteX = saveX - EDITGRP_MODAL_HSPACING - this.buttonDeleteGroup.Width;
			this.buttonCancel.Location = new Point(cancelX, buttonY);
			this.buttonSave.Location = new Point(saveX, buttonY);
			this.buttonDeleteGroup.Location = new Point(deleteX, buttonY);
			// Right-to-left layouts shift the device list 20 px and the close button 8 px left.
			if (Culture.IsRightToLeftCulture())
			{
				this.editGroupControl1.Location = new Point(this.editGroupControl1.Location.X - 20, this.editGroupControl1.Location.Y);
				this.buttonClose.Location = new Point(this.buttonClose.Location.X - 8, this.buttonClose.Location.Y);
			}
		}

		/// <summary>
		/// Location is set before base.OnLoad, so Load handlers already see the centred position.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.Location = this.centre;
			base.OnLoad(e);
		}

		private void myDevicesControl_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The caller fills the device rows through this and RemoveRow, which both pass through to
		/// the edit control.
		/// </summary>
		public void AddRow(MyDevice.Properties subItem, bool Checked)
		{
			this.editGroupControl1.AddRow(subItem, Checked);
		}

		public void RemoveRow(int deviceId)
		{
			this.editGroupControl1.RemoveRow(deviceId);
		}

		/// <summary>
		/// Clips the window to a shape with 10 px rounded top corners and square bottom corners,
		/// using the size at the time of the call. A later resize does not update it.
		/// </summary>
		private void SetRegion(int leftPos)
		{
			int diam = 10;
			GraphicsPath graphicsPath = new GraphicsPath();
			graphicsPath.AddArc(leftPos, 0, diam, diam, 180f, 90f);
			graphicsPath.AddArc(base.Width - diam, 0, diam, diam, 270f, 90f);
			Point[] points = new Point[4]
			{
				new Point(leftPos, diam / 2),
				new Point(leftPos, base.Height),
				new Point(base.Width, base.Height),
				new Point(base.Width, diam / 2)
			};
			graphicsPath.AddLines(points);
			base.Region = new Region(graphicsPath);
		}

		/// <summary>
		/// Adds the drop-shadow class style and the right-to-left extended style bits supplied by
		/// Culture.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams createParams = base.CreateParams;
				createParams.ClassStyle |= CS_DROPSHADOW;
				createParams.ExStyle |= Culture.GetRightToLeftLayout();
				return createParams;
			}
		}

		/// <summary>
		/// Draws the header rule 28 px below the column headers. It then draws a 1 px grey border
		/// whose top arcs follow the region's rounded corners, inset by 1 so the right and bottom
		/// edges stay visible.
		/// </summary>
		private void EditGroupForm_Paint(object sender, PaintEventArgs e)
		{
			e.Graphics.DrawLine(ObtedorPaintHelper.myDevicesHeaderLinePen, new Point(this.labelMessage.Location.X + 6, this.labelSubTitleOne.Location.Y + 28), new Point(base.Width - 50, this.labelSubTitleOne.Location.Y + 28));
			Color color = Color.FromArgb(150, 150, 150);
			int diam = 10;
			Pen pen = new Pen(color);
			int offset = 1;
			e.Graphics.DrawLine(pen, new Point(offset, 0), new Point(base.Width + offset, 0));
			e.Graphics.DrawLine(pen, new Point(0, 0), new Point(0, base.Height));
			e.Graphics.DrawLine(pen, new Point(0, base.Height - offset), new Point(base.Width, base.Height - offset));
			e.Graphics.DrawLine(pen, new Point(base.Width - offset, 0), new Point(base.Width - offset, base.Height));
			e.Graphics.DrawArc(pen, offset, 0, diam, diam, 180, 90);
			e.Graphics.DrawArc(pen, base.Width - diam - offset, 0, diam, diam, 270, 90);
			pen.Dispose();
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		/// <summary>
		/// Every row is released back to the ungrouped lists with group id 0 before the group
		/// record and its row in both lists are removed. At most 32 rows are read.
		/// </summary>
		private void DeleteGroup_Click(object sender, EventArgs e)
		{
			int rowCount = (int)this.editGroupControl1.GetAllRows(ref this.propList, 32);
			for (int i = 0; i < rowCount; i++)
			{
				this.Mainform.myDevicesControl.AddRow(this.propList[i], false);
				this.Mainform.ToasterPairedDevice.AddRow(this.propList[i], false);
				OBTEDORDatabase.UpdateGroupId((uint)this.propList[i].deviceId, 0);
			}
			OBTEDORGroupDatabase.RemoveGroup((int)this.GroupProp.groupId);
			this.Mainform.myDevicesControl.RemoveRow((int)this.GroupProp.groupId, true);
			this.Mainform.ToasterPairedDevice.RemoveRow((int)this.GroupProp.groupId, true);
			base.Close();
		}

		/// <summary>
		/// Unchecked devices become standalone rows with group id 0. Checked devices are removed
		/// from the standalone lists and given this group's id.
		/// </summary>
		private void SaveGroup_Click(object sender, EventArgs e)
		{
			uint totalItems = this.editGroupControl1.GetTotalItems();
			MyDevice.Properties[] checkedDevices = new MyDevice.Properties[totalItems];
			MyDevice.Properties[] uncheckedDevices = new MyDevice.Properties[totalItems];
			uint uncheckedCount = this.editGroupControl1.GetAllUnCheckedDeviceItems(ref uncheckedDevices, (int)totalItems);
			uint checkedCount = this.editGroupControl1.GetAllCheckedDeviceItems(ref checkedDevices, (int)totalItems);
			for (int i = 0; i < uncheckedCount; i++)
			{
				this.Mainform.myDevicesControl.AddRow(uncheckedDevices[i], false);
				this.Mainform.ToasterPairedDevice.AddRow(uncheckedDevices[i], false);
				OBTEDORGroupDatabase.UpdateGroupDevice((int)this.GroupProp.groupId, (uint)uncheckedDevices[i].deviceId, false);
				OBTEDORDatabase.UpdateGroupId((uint)uncheckedDevices[i].deviceId, 0);
			}
			for (int i = 0; i < checkedCount; i++)
			{
				this.Mainform.myDevicesControl.RemoveRow(checkedDevices[i].deviceId, false);
				this.Mainform.ToasterPairedDevice.RemoveRow(checkedDevices[i].deviceId, false);
				OBTEDORGroupDatabase.UpdateGroupDevice((int)this.GroupProp.groupId, (uint)checkedDevices[i].deviceId, true);
				OBTEDORDatabase.UpdateGroupId((uint)checkedDevices[i].deviceId, this.GroupProp.groupId);
			}
			// A group needs at least two members. With none checked the group is deleted. With
			// exactly one checked, that device is also put back as a standalone row with group id
			// 0.
			if (checkedCount < 2)
			{
				OBTEDORGroupDatabase.RemoveGroup((int)this.GroupProp.groupId);
				this.Mainform.myDevicesControl.RemoveRow((int)this.GroupProp.groupId, true);
				this.Mainform.ToasterPairedDevice.RemoveRow((int)this.GroupProp.groupId, true);
				if (checkedCount == 1)
				{
					this.Mainform.myDevicesControl.AddRow(checkedDevices[0], false);
					this.Mainform.ToasterPairedDevice.AddRow(checkedDevices[0], false);
					OBTEDORDatabase.UpdateGroupId((uint)checkedDevices[0].deviceId, 0);
				}
			}
			// The name and listen flag are written whatever the member count, and the in-memory
			// name follows the title text.
			OBTEDORGroupDatabase.UpdateGroup((int)this.GroupProp.groupId, this.labelTitleText.Text, this.GroupProp.listen);
			this.GroupProp.friendlyName = this.labelTitleText.Text;
			// The group row is added back to the toaster list only when the group has two or more
			// members.
			if (checkedCount > 1)
			{
				this.Mainform.ToasterPairedDevice.AddRow(this.GroupProp, true);
			}
			base.DialogResult = DialogResult.OK;
			base.Close();
		}

		private void titleNameTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter ends editing, puts a blank name back to the previous one, and moves focus to
			// Save.
			if (e.KeyValue == (int)Keys.Enter)
			{
				if (string.IsNullOrEmpty(this.labelTitleText.Text.Trim()))
				{
					this.labelTitleText.Text = this.initialTitleText;
				}
				this.labelTitleText.BackColor = this.BackColor;
				this.labelTitleText.ReadOnly = true;
				this.buttonSave.Focus();
			}
		}

		/// <summary>
		/// Losing focus ends edit mode but does not restore a blank name, unlike Enter.
		/// </summary>
		private void titleNameTextBox_Leave(object sender, EventArgs e)
		{
			this.labelTitleText.BackColor = this.BackColor;
			this.labelTitleText.ReadOnly = true;
		}

		/// <summary>
		/// The background is reset only when the box is not focused, so the edit colour stays while
		/// the user is typing.
		/// </summary>
		private void textBoxDeviceName_MouseLeave(object sender, EventArgs e)
		{
			if (!this.labelTitleText.Focused)
			{
				this.labelTitleText.BackColor = this.BackColor;
			}
		}

		/// <summary>
		/// Resizes the title box to fit its text and keeps the link 7 px to its right and 9 px
		/// lower. This also runs when the constructor sets the text.
		/// </summary>
		private void titleNameTextBox_TextChanged(object sender, EventArgs e)
		{
			Size size = TextRenderer.MeasureText(this.labelTitleText.Text, this.labelTitleText.Font);
			this.labelTitleText.ClientSize = new Size(size.Width, size.Height);
			this.labelLinkGroupPanel.Location = new Point(this.labelTitleText.Location.X + this.labelTitleText.Width + 7, this.labelTitleText.Top + 9);
		}

		/// <summary>
		/// The link and a click on the title both enter edit mode: the box becomes writable, takes
		/// the edit colour and gets focus.
		/// </summary>
		private void labelLinkGroupPanel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.labelTitleText.ReadOnly = false;
			this.labelTitleText.BackColor = ObtedorPaintHelper.createGroupTitleTextBoxEditModeColor;
			this.labelTitleText.Focus();
		}

		private void labelMessage_TextChanged(object sender, EventArgs e)
		{
		}

		private void labelTitleText_Click(object sender, EventArgs e)
		{
			this.labelTitleText.ReadOnly = false;
			this.labelTitleText.BackColor = ObtedorPaintHelper.createGroupTitleTextBoxEditModeColor;
			this.labelTitleText.Focus();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		/// <summary>
		/// Disposes designer components when disposing from code, then the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
