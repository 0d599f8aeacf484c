/*
 * Shows a borderless dialog with rounded top corners that lists paired devices in a
 * DeleteDeviceControl and removes the checked ones. The constructor reads localized strings and
 * stacks the controls top to bottom, taking each one's Y from the height of the control above it.
 * It also works out a point centred on the parent, which OnLoad applies. AddRow and RemoveRow pass
 * through to the embedded list. On Remove, each checked device is unpaired through CUHandler and
 * dropped from the paired and group databases, the main form's two device lists are updated, and
 * the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Security.Principal;
using Microsoft.Win32;
using CustomControls;
using OBTEDOR.Properties;
using System.Linq;
using static MyDevice;

namespace OBTEDOR
{
	// Paired devices form
	public class DeletePairedDeviceForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Diameter of the corner arcs; SetRegion clips with it and the Paint handler outlines with
		/// it, so both edges stay matched.
		/// </summary>
		private const int diam = 10;

		/// <summary>
		/// Layout values in pixels; REMOVEDEV_MODAL_WIDTH also fixes the client width and the
		/// minimum and maximum width set in InitializeComponent, which can read it because field
		/// initializers run before the constructor body.
		/// </summary>
		private int REMOVEDEV_MODAL_TITLE_Y = 40;
		private int REMOVEDEV_MODAL_WIDTH = 480;
		private int REMOVEDEV_MODAL_LMARGIN = 40;
		private int REMOVEDEV_MODAL_RMARGIN = 30;
		private int REMOVEDEV_MODAL_TXTBOX_HSPACING = 10;
		private int REMOVEDEV_MODAL_TXTBOX_VSPACING = 14;
		private int REMOVEDEV_MODAL_CHECKBOX_MARGIN = 30;
		private int REMOVEDEV_MODAL_CHECKBOX_WIDTH = 16;

		private int dpi = 96;

		/// <summary>
		/// Window class style OR-ed into CreateParams so the form gets a drop shadow.
		/// </summary>
		const int CS_DROPSHADOW = 0x00020000;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.Label Label2;
		private DeleteDeviceControl deleteDeviceControl1;
		private System.Windows.Forms.Label label3;
		private RoundedButton Cancel;
		private RoundedButton Delete;

		/// <summary>
		/// Filled in by the constructor and applied in OnLoad.
		/// </summary>
		private System.Drawing.Point centre;
		private OBTEDORMainForm Mainform;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeletePairedDeviceForm));
			labelTitle = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			buttonClose = new System.Windows.Forms.Button();
			Label2 = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			deleteDeviceControl1 = new DeleteDeviceControl();
			Cancel = new RoundedButton();
			Delete = new RoundedButton();
			SuspendLayout();
			// 
			// labelTitle
			// 
			labelTitle.AutoSize = true;
			labelTitle.Font = new System.Drawing.Font("Arial", 24f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			labelTitle.ForeColor = System.Drawing.Color.White;
			labelTitle.Location = new System.Drawing.Point(35, 36);
			labelTitle.Name = "labelTitle";
			labelTitle.Size = new System.Drawing.Size(189, 27);
			labelTitle.TabIndex = 2;
			labelTitle.Text = "Remove Devices";
			// 
			// label1
			// 
			label1.Font = new System.Drawing.Font("Arial", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			label1.ForeColor = System.Drawing.Color.White;
			label1.Location = new System.Drawing.Point(36, 74);
			label1.MaximumSize = new System.Drawing.Size(410, 246);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(410, 52);
			label1.TabIndex = 3;
			label1.Text = "To remove a device please select the device. You can pair the device again from the Detect Pane.";
			// 
			// buttonClose
			// 
			buttonClose.BackColor = System.Drawing.Color.Transparent;
			buttonClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonClose.BackgroundImage")));
			buttonClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			buttonClose.FlatAppearance.BorderSize = 0;
			buttonClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			buttonClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			buttonClose.Location = new System.Drawing.Point(450, 10);
			buttonClose.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			buttonClose.Name = "buttonClose";
			buttonClose.Size = new System.Drawing.Size(20, 21);
			buttonClose.TabIndex = 4;
			buttonClose.TabStop = false;
			buttonClose.UseVisualStyleBackColor = false;
			buttonClose.Click += new System.EventHandler(buttonClose_Click);
			// 
			// Label2
			// 
			Label2.AutoSize = true;
			Label2.Font = new System.Drawing.Font("Arial", 14f,
			System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			Label2.ForeColor = System.Drawing.Color.White;
			Label2.Location = new System.Drawing.Point(117, 126);
			Label2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 10);
			Label2.MinimumSize = new System.Drawing.Size(199, 18);
			Label2.Name = "Label2";
			Label2.Size = new System.Drawing.Size(199, 18);
			Label2.TabIndex = 5;
			Label2.Text = "My Wireless Audio Devices";
			// 
			// label3
			//
			label3.AutoSize = true;
			label3.Font = new System.Drawing.Font("Arial",
				14f, 
				System.Drawing.FontStyle.Bold, 
				System.Drawing.GraphicsUnit.Pixel);
			label3.ForeColor = System.Drawing.Color.White;
			label3.Location = new System.Drawing.Point(380,126);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(51, 16);
			label3.TabIndex = 7;
			label3.Text = "Signal";
			// 
			// deleteDeviceControl1
			// 
			deleteDeviceControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
			deleteDeviceControl1.Location = new System.Drawing.Point(36, 149);
			deleteDeviceControl1.Margin = new System.Windows.Forms.Padding(4);
			deleteDeviceControl1.MaximumSize = new System.Drawing.Size(426, 280);
			deleteDeviceControl1.Name = "deleteDeviceControl1";
			deleteDeviceControl1.Size = new System.Drawing.Size(426, 280);
			deleteDeviceControl1.TabIndex = 6;
			//
			// Cancel button
			//
			Cancel.AutoSize = true;
			Cancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			Cancel.BackColor = System.Drawing.Color.Transparent;
			Cancel.BackgroundImage = (System.Drawing.Image)resources.GetObject("Cancel.BackgroundImage");
			Cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			Cancel.FlatAppearance.BorderSize = 0;
			Cancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			Cancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			Cancel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			Cancel.ForeColor = System.Drawing.Color.White;
			Cancel.Location = new System.Drawing.Point(392, 431);
			Cancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			Cancel.MinimumSize = new System.Drawing.Size(56, 28);
			Cancel.Name = "Cancel";
			Cancel.Size = new System.Drawing.Size(56, 28);
			Cancel.TabIndex = 9;
			Cancel.Text = "Cancel";
			Cancel.UseVisualStyleBackColor = false;
			Cancel.Click += new EventHandler(Cancel_Click);
			//
			// Delete button
			//
			Delete.AutoSize = true;
			Delete.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			Delete.BackColor = System.Drawing.Color.Transparent;
			Delete.BackgroundImage = (System.Drawing.Image)resources.GetObject("Delete.BackgroundImage");
			Delete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			Delete.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			Delete.FlatAppearance.BorderSize = 0;
			Delete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			Delete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			Delete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			Delete.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			Delete.ForeColor = System.Drawing.Color.White;
			Delete.Location = new System.Drawing.Point(324, 431);
			Delete.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			Delete.MinimumSize = new System.Drawing.Size(56, 28);
			Delete.Name = "Delete";
			Delete.Size = new System.Drawing.Size(63, 28);
			Delete.TabIndex = 10;
			Delete.Text = "Remove";
			Delete.UseVisualStyleBackColor = false;
			Delete.Click += new EventHandler(Delete_Click);
			// 
			// DeletePairedDeviceForm
			// 
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			AutoSize = true;
			BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
			CancelButton = Cancel;
			ClientSize = new System.Drawing.Size(REMOVEDEV_MODAL_WIDTH, 470);
			Controls.Add(Delete);
			Controls.Add(Cancel);
			Controls.Add(label3);
			Controls.Add(deleteDeviceControl1);
			Controls.Add(Label2);
			Controls.Add(buttonClose);
			Controls.Add(label1);
			Controls.Add(labelTitle);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			MaximizeBox = false;
			MaximumSize = new System.Drawing.Size(REMOVEDEV_MODAL_WIDTH, 1000);
			MinimizeBox = false;
			MinimumSize = new System.Drawing.Size(REMOVEDEV_MODAL_WIDTH, 0);
			Name = "DeletePairedDeviceForm";
			Padding = new System.Windows.Forms.Padding(0, 0, 0, 14);
			ShowInTaskbar = false;
			Text = "Form1";
			Paint += new System.Windows.Forms.PaintEventHandler(DeletePairedDeviceForm_Paint);
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion

		/// <summary>
		/// Load Variable
		/// </summary>
		public DeletePairedDeviceForm(OBTEDORMainForm parent)
		{
			InitializeComponent();

			RightToLeft = Culture.GetRightToLeftSetting();
			RightToLeftLayout = Culture.IsRightToLeftCulture();

			// Uses Width and Height as they stand here; e.g. parent at (100,100) sized 800x600
			// with this form at 480x470 gives (100+400-240, 100+300-235) = (260,165).
			centre = new System.Drawing.Point(parent.Location.X + parent.Size.Width / 2 - Width / 2, parent.Location.Y + parent.Size.Height / 2 - Height / 2);
			this.Mainform = parent;
			// The Graphics object is only needed to read the horizontal DPI and is disposed
			// straight away.
			System.Drawing.Graphics g = CreateGraphics();
			dpi = (int)g.DpiX;
			g.Dispose();

			labelTitle.Text = StringResourceInfo.myResource.GetString("DeleteDevicesFormTitle", StringResourceInfo.myCultureInfo);
			labelTitle.Location = new System.Drawing.Point(REMOVEDEV_MODAL_LMARGIN, REMOVEDEV_MODAL_TITLE_Y);

			int labelTitleHeight = labelTitle.Height;
			// Leaves a 20 px gap under the title; with a title height of 27 the message starts at
			// 40+27+20 = 87.
			int label1YPos = REMOVEDEV_MODAL_TITLE_Y + labelTitleHeight + 20;

			label1.Text = StringResourceInfo.myResource.GetString("DeleteDevicesFormMessage", StringResourceInfo.myCultureInfo);
			label1.Location = new System.Drawing.Point(REMOVEDEV_MODAL_LMARGIN, label1YPos);

			int label1Height = label1.Height;
			// The column headers sit 14 px below the message, whatever height the message text
			// produced.
			int label2YPos = label1YPos + label1Height + REMOVEDEV_MODAL_TXTBOX_VSPACING;

			Label2.Text = StringResourceInfo.myResource.GetString("FormColumnHeaderOne", StringResourceInfo.myCultureInfo);
			label3.Text = StringResourceInfo.myResource.GetString("FormColumnHeaderTwo", StringResourceInfo.myCultureInfo);

			Label2.Location = new System.Drawing.Point(Label2.Location.X, label2YPos);
			label3.Location = new System.Drawing.Point(label3.Location.X, label2YPos);

			// For these languages both headers shrink by 2 px (14 to 12 px bold) and Label2 moves
			// 20 px left, while label3 keeps its X.
			switch (StringResourceInfo.twoLetterISOName.ToLower())
			{
				case "ru":
				case "pl":
				case "pt":
				case "es":
					var f = Label2.Font;
					var offsetFont = new Font(f.FontFamily, f.Size - 2, FontStyle.Bold, GraphicsUnit.Pixel);
					Label2.Font = offsetFont;
					label3.Font = offsetFont;
					Label2.Location = new Point(Label2.Location.X - 20, label2YPos);
					label3.Location = new Point(label3.Location.X, label2YPos);
					break;
				default:
					break;
			}

			Cancel.Text = StringResourceInfo.myResource.GetString("FormButtonLabelCancel", StringResourceInfo.myCultureInfo);
			Delete.Text = StringResourceInfo.myResource.GetString("FormButtonLabelRemove", StringResourceInfo.myCultureInfo);

			// The list starts 10 px below the header, after any font change above has set
			// Label2.Height.
			var deviceControlPos = label2YPos + Label2.Height + 10;
			deleteDeviceControl1.Location = new System.Drawing.Point(REMOVEDEV_MODAL_LMARGIN, deviceControlPos);

			// The buttons are right-aligned and their widths are read after the localized text is
			// set; e.g. Cancel 56 wide gives 480-30-56 = 394, and Remove 63 wide gives 394-10-63 =
			// 321.
			int buttonCancelPosX = REMOVEDEV_MODAL_WIDTH - REMOVEDEV_MODAL_RMARGIN - Cancel.Width;
			int buttonOKPosX = buttonCancelPosX - REMOVEDEV_MODAL_TXTBOX_HSPACING - Delete.Width;
			int buttonYPosY = deviceControlPos + deleteDeviceControl1.Height + REMOVEDEV_MODAL_TXTBOX_VSPACING;

			Cancel.Location = new Point(buttonCancelPosX,buttonYPosY);
			Delete.Location = new Point(buttonOKPosX,buttonYPosY);

			// Puts the 20 px close button's left edge 30 px from the right side.
			buttonClose.Location = new System.Drawing.Point(REMOVEDEV_MODAL_WIDTH - REMOVEDEV_MODAL_RMARGIN, 20);

			// Clips the window once to the rounded shape using the current Width and Height.
			SetRegion(0);
		}

		protected override void OnLoad(EventArgs e)
		{
			// Set before base.OnLoad so the form first appears at the computed centre.
			this.Location = centre;
			base.OnLoad(e);
		}

		private void myDevicesControl_Load(object sender, EventArgs e)
		{
		}

		public void AddRow(MyDevice.Properties subItem)
		{
			deleteDeviceControl1.AddRow(subItem);
		}

		public void RemoveRow(int deviceId)
		{
			deleteDeviceControl1.RemoveRow(deviceId);
		}

		/// <summary>
		/// Builds the clip path from two 90-degree arcs for the top corners, then lines from y=5
		/// down to the bottom corners, which stay square.
		/// </summary>
		private void SetRegion(int leftPos)
		{
			// This programmatically matches the picture.
			System.Drawing.Drawing2D.GraphicsPath grPath = new System.Drawing.Drawing2D.GraphicsPath();

			// path for rounded corner
			grPath.AddArc(leftPos, 0, diam, diam, 180, 90);

			// path for rounded corner
			grPath.AddArc(Width - diam, 0, diam, diam, 270, 90);

			// path for rectangle
			System.Drawing.Point[] point = new System.Drawing.Point[4]{	new System.Drawing.Point(leftPos,5),
																		  new System.Drawing.Point(leftPos,Height),
																		  new System.Drawing.Point(Width,Height),
																		  new System.Drawing.Point(Width,5)
																	  };
			grPath.AddLines(point);
			this.Region = new System.Drawing.Region(grPath);
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				cp.ClassStyle |= CS_DROPSHADOW; //add shadow to the form
				// Adds the culture's right-to-left layout bits to the extended window style.
				cp.ExStyle |= Culture.GetRightToLeftLayout();
				return cp;
			}
		}

		private void DeletePairedDeviceForm_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Draws the header underline 4 px below Label2, from x=40 to width-40.
			e.Graphics.DrawLine(ObtedorPaintHelper.myDevicesHeaderLinePen, new System.Drawing.Point(40, Label2.Location.Y + Label2.Size.Height + 4), new System.Drawing.Point(REMOVEDEV_MODAL_WIDTH - 40, Label2.Location.Y + Label2.Size.Height + 4));

			System.Drawing.Color gray = System.Drawing.Color.FromArgb(150, 150, 150);

			System.Drawing.Pen myPen = new System.Drawing.Pen(gray);
			int offset = 1;

			// Draws a 1 px gray frame just inside the clipped edges, with arcs tracing the rounded
			// top corners from SetRegion.
			e.Graphics.DrawLine(myPen, new System.Drawing.Point(offset, 0), new System.Drawing.Point(Width + offset, 0));
			e.Graphics.DrawLine(myPen, new System.Drawing.Point(0, 0), new System.Drawing.Point(0, Height));
			e.Graphics.DrawLine(myPen, new System.Drawing.Point(0, Height - offset), new System.Drawing.Point(Width, Height - offset));
			e.Graphics.DrawLine(myPen, new System.Drawing.Point(Width - offset, 0), new System.Drawing.Point(Width - offset, Height));

			e.Graphics.DrawArc(myPen, offset, 0, diam, diam, 180, 90);
			e.Graphics.DrawArc(myPen, Width - diam - offset, 0, diam, diam, 270, 90);
			myPen.Dispose();
		}

		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void Delete_Click(object sender, EventArgs e)
		{
			// The list fills at most 32 IDs, and the returned count sets how far the loop reads.
			uint[] deviceIdList = new uint[32];

			uint checkedDeviceCount = deleteDeviceControl1.GetAllCheckedItems(ref deviceIdList, 32);

			for (uint i = 0; i < checkedDeviceCount; i++)
			{
				// The device is unpaired through CU before any database or list change.
				CUHandler.globalCUObj.CURemoveSpeaker(deviceIdList[i]);

				uint dId = deviceIdList[i];
				//attempt to remove device group stuff.
				uint groupId = 0;
				uint lastDeviceId = 0;
				string groupName = null;
				bool groupListen = false;
				// When the group database reports the device, the group's row is keyed by
				// groupId rather than dId.
				if (OBTEDORGroupDatabase.RemoveDevice(dId, ref groupId, ref lastDeviceId))
				{
					// remove from database
					OBTEDORDatabase.RemovePairedDevice(dId);

					// A zero lastDeviceId means there is no entry to re-add: the group keeps two or more
					// devices and its row stays, or it kept none and its row goes with it.
					if (lastDeviceId != 0 || !OBTEDORGroupDatabase.GetGroupInfo((int)groupId, ref groupName, ref groupListen))
					{
						// The group's row, keyed by groupId and flagged true, is taken off both
						// lists. A remaining device found by GetPairedDevice then comes back as
						// its own row, flagged false.
						Mainform.myDevicesControl.RemoveRow((int)groupId, true);
						Mainform.ToasterPairedDevice.RemoveRow((int)groupId, true);

						// insert paired device.
						MyDevice.Properties dprop = default(MyDevice.Properties);
						CUUsbWrapper.tagUWALibDevSpeakerInfoEx extra = default(CUUsbWrapper.tagUWALibDevSpeakerInfoEx);
						if (OBTEDORDatabase.GetPairedDevice(lastDeviceId, ref dprop, ref extra))
						{
							Mainform.myDevicesControl.AddRow(dprop, false);
							Mainform.ToasterPairedDevice.AddRow(dprop, false);
						}
					}
				}
				else
				{
					// An ungrouped device's rows are keyed by its own dId; they are removed from
					// both lists before the database entry.
					Mainform.myDevicesControl.RemoveRow((int)dId, false);
					Mainform.ToasterPairedDevice.RemoveRow((int)dId, false);
					// remove from database
					OBTEDORDatabase.RemovePairedDevice(dId);
				}
			}

			// After all removals, an empty paired database turns the CU default speaker off. The
			// list display then switches depending on whether any devices are still detected.
			if (OBTEDORDatabase.IsEmpty())
			{
				//turn OFF CU
				CUHandler.globalCUObj.CUDefaultSpeaker(false);

				if (Mainform.detectedDevicesControl.IsEmpty())
				{
					Mainform.myDevicesControl.SetDisplayForNoScannedDevices();
				}
				else
				{
					Mainform.myDevicesControl.SetDisplayForScannedDevices();
				}
			}
			else if (!OBTEDORDatabase.IsAnySpeakerInListen())
			{
				// With devices still paired, the CU default speaker is also turned off when none
				// of them is in listen mode.
				CUHandler.globalCUObj.CUDefaultSpeaker(false);
			}
			this.Close();
		}

		private void Cancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
