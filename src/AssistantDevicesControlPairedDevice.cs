/*
 * A user control that lists detected devices and groups as rows stacked in an auto-scrolling
 * panel, with a custom scrollbar that follows the panel's scroll position. AddRow adds a row or
 * updates an existing one, placing each new row under the last. RemoveRow deletes a row and moves
 * the rows below it up. Selection works like radio buttons: a click toggles the matching row and
 * unselects the rest, and the getters read properties from the rows. The panel is hidden until the
 * first AddRow and hidden again once its last row is removed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CustomControls;

namespace OBTEDOR
{
	public class AssistantDevicesControlPairedDevice : UserControl
	{
		/// <summary>
		/// Raised with a row's device id when that row reports a pair click. Only rows created by
		/// AddRow are wired to it, through PairClickEachItem.
		/// </summary>
		public event Action<uint> EventPairClick;
		/// <summary>
		/// Stays 96 until the constructor reads the screen's DPI.
		/// </summary>
		private int dpi = 96;
		public AssistantDevicesControlPairedDevice()
		{
			InitializeComponent();
			AssistantDevicesPanelPairedDevice.BackColor = ObtedorPaintHelper.clientViewAssistantControlColor;
			this.BackColor = ObtedorPaintHelper.clientViewGreyColor;
			this.customScrollbar.BackColor = ObtedorPaintHelper.clientViewAssistantControlColor;
			AssistantDevicesPanelPairedDevice.Visible = false;
			customScrollbar.Visible = false;

			// Screen DPI is read once here and later scales the scrollbar's height trim and
			// SmallChange. The screen's graphics: this control's own would make its window before
			// it has a parent, which Mono never moves into the assistant while it is hidden.
			Graphics g = Graphics.FromHwnd(IntPtr.Zero);
			this.dpi = (int)g.DpiX;
			g.Dispose();
		}
		public bool IsDeviceListEmpty()
		{
			if (AssistantDevicesPanelPairedDevice.Controls.Count == 0)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// A group matches an existing row by group id, and any other device matches by device id.
		/// Calling this again with the same id only renames that row, so no duplicate row is added.
		/// </summary>
		public void AddRow(MyDevice.Properties subItem)
		{
			if (AssistantDevicesPanelPairedDevice.Visible == false)
			{
				AssistantDevicesPanelPairedDevice.Show();
			}
			AssitantDetectedItem detectedItem = null;
			// The foreach casts each child, so every control in the panel must be an
			// AssitantDetectedItem.
			foreach (AssitantDetectedItem item in AssistantDevicesPanelPairedDevice.Controls)
			{
				if (subItem.deviceType == MyDevice.DeviceType.Group)
				{
					if (item.ItemType == MyDevice.DeviceType.Group && item.GroupId == subItem.groupId)
					{
						detectedItem = item;
						break;
					}
				}
				else
				{
					if (item.ItemId == subItem.deviceId)
					{
						detectedItem = item;
						break;
					}
				}
			}
			if (detectedItem == null)
			{
				detectedItem = new AssitantDetectedItem(subItem);
				detectedItem.EventPairClick += PairClickEachItem;			
				// The new row starts at the last child's Bottom. For example, with two 40 px rows
				// and no scrolling, the third row goes at Y=80.
				int lastindex = AssistantDevicesPanelPairedDevice.Controls.Count;
				int bottom = lastindex > 0 ? AssistantDevicesPanelPairedDevice.Controls[lastindex - 1].Bottom : 0;
				detectedItem.Location = new Point(0, bottom);
				AssistantDevicesPanelPairedDevice.Controls.Add(detectedItem);
				// The panel is resized to three rows on every add, so a fourth row turns on the
				// panel's own vertical scrolling.
				AssistantDevicesPanelPairedDevice.Height = detectedItem.Height * 3;
			}
			detectedItem.Name = subItem.friendlyName;
			// The custom scrollbar is set up only while the panel scrolls. AutoScrollPosition.Y is
			// zero or negative, so Math.Abs turns it into the bar's value.
			if (AssistantDevicesPanelPairedDevice.VerticalScroll.Visible == true)
			{
				customScrollbar.Height = AssistantDevicesPanelPairedDevice.Height - MyDevice.getScaledPixel(7, dpi);
				customScrollbar.Visible = true;
				customScrollbar.Minimum = 0;
				// The range covers all rows, for example 5 rows of 40 px give a Maximum of 200.
				customScrollbar.Maximum = AssistantDevicesPanelPairedDevice.Controls.Count * detectedItem.Height;
				customScrollbar.LargeChange = customScrollbar.Maximum / customScrollbar.Height + AssistantDevicesPanelPairedDevice.Height;
				customScrollbar.SmallChange = MyDevice.getScaledPixel(3,dpi);
				customScrollbar.Value = Math.Abs(AssistantDevicesPanelPairedDevice.AutoScrollPosition.Y);
				customScrollbar.Width = System.Windows.Forms.SystemInformation.VerticalScrollBarWidth + System.Windows.Forms.SystemInformation.VerticalFocusThickness;
				Point location = customScrollbar.Location;
				// The bar is aligned to the panel's right edge, then shifted right by the focus
				// thickness.
				location.X = AssistantDevicesPanelPairedDevice.Width - customScrollbar.Width + System.Windows.Forms.SystemInformation.VerticalFocusThickness;
				location.Y = AssistantDevicesPanelPairedDevice.Location.Y;
				customScrollbar.Location = location;
			}
		}
		/// <summary>
		/// When group is true, rows match on GroupId, otherwise on ItemId. A matching row flips
		/// between selected and unselected, and every other row becomes unselected. Selecting a row
		/// enables the parent's next button, but unselecting does not disable it. The cast requires
		/// Parent to be an AssistantMasterDevicesControl.
		/// </summary>
		public void DetectedItemRadioButtonClicked(int ItemID, bool group = false)
		{
			AssistantMasterDevicesControl assistParent = (AssistantMasterDevicesControl)this.Parent;
			foreach (AssitantDetectedItem item in AssistantDevicesPanelPairedDevice.Controls)
			{
				bool match = false;
				if (group == true)
				{
					if (ItemID == item.GroupId)
                    {
						match = true;
					}
				}
				else if (ItemID == item.ItemId)
				{
					match = true;
				}
				if (match)
				{
					if (item.Mode == MyDevice.Mode.unselected)
					{
						item.Mode = MyDevice.Mode.selected;
						assistParent.labelNextAssistantButton.Enabled = true;
					}
					else
					{
						item.Mode = MyDevice.Mode.unselected;
					}
				}
				else
				{
					item.Mode = MyDevice.Mode.unselected;
				}
			}
		}

		/// <summary>
		/// Finds the row by device id only, swaps in the new properties and puts the row into add
		/// mode. Does nothing when no row matches.
		/// </summary>
		public void LoadAddAndEnableSignalImage(MyDevice.Properties subItem)
		{
			foreach (AssitantDetectedItem item in AssistantDevicesPanelPairedDevice.Controls)
			{
				if (item.ItemId == subItem.deviceId)
				{
					item.prop = subItem;
					item.Mode = MyDevice.Mode.add;
					break;
				}
			}
		}
		/// <summary>
		/// Leaves prop unchanged when no row is selected. When several rows are selected, the last
		/// one in panel order wins.
		/// </summary>
		public void GetItemSelectedRadioButtonClicked(ref MyDevice.Properties prop)
		{
			foreach (AssitantDetectedItem item in AssistantDevicesPanelPairedDevice.Controls)
			{
				if (item.Mode == MyDevice.Mode.selected)
					prop = item.prop;
			}
		 }
		public bool IsRadioButtonSelected()
		{
			foreach (AssitantDetectedItem item in AssistantDevicesPanelPairedDevice.Controls)
			{
				if (item.Mode == MyDevice.Mode.selected)
				{
					return true;
				}
			}
			return false;	
		}
		/// <summary>
		/// Copies rows in panel order and returns the count. For example, 5 rows with Size 3 fill
		/// slots 0–2 and return 3. If Size is 0 or less, the decrement never reaches 0, so every
		/// row is copied.
		/// </summary>
		public uint GetAllRows(ref MyDevice.Properties[] propList, int Size)
		{
			uint index = 0;
			foreach (AssitantDetectedItem item in AssistantDevicesPanelPairedDevice.Controls)
			{
				propList[index] = item.prop;
				index++;
				Size--;
				if (Size == 0)
				{
					break;
				}
			}
			return index;
		}
		/// <summary>
		/// Returns false and leaves propList unchanged when no row has this device id.
		/// </summary>
		public bool GetRow(ref MyDevice.Properties propList, int deviceId)
		{
			bool foundItem = false;
			foreach (AssitantDetectedItem item in AssistantDevicesPanelPairedDevice.Controls)
			{
				if (item.ItemId == deviceId)
				{
					foundItem = true;
					propList = item.prop;
					break;
				}
			}
			return foundItem;
		}
		public void RemoveRow(int deviceId)
		{
			int index = -1;
			bool foundItem = false;
			foreach (AssitantDetectedItem item in AssistantDevicesPanelPairedDevice.Controls)
			{
				// index counts rows as they are checked, so after the break it holds the matching
				// row's position.
				index++;
				if (item.ItemId == deviceId)
				{
					foundItem = true;
					break;
				}
			}
			if (foundItem == true)
			{
				AssistantDevicesPanelPairedDevice.Controls.RemoveAt(index);
				// The custom scrollbar is hidden only once the panel stops scrolling. Its range is
				// not recalculated here.
				if (AssistantDevicesPanelPairedDevice.VerticalScroll.Visible == false)
				{
					customScrollbar.Visible = false;
				}
				//Shift up for remaining items
				for (int i = index; i < AssistantDevicesPanelPairedDevice.Controls.Count; i++)
				{
					Control item = AssistantDevicesPanelPairedDevice.Controls[i];
					// Rows below the removed one move up by one row height, also those scrolled
					// above the top.
					item.Location = new Point(0, item.Location.Y - item.Height);
				}
			}
			if (AssistantDevicesPanelPairedDevice.Controls.Count <= 0)
			{
				AssistantDevicesPanelPairedDevice.Hide();
			}
		}

		/// <summary>
		/// Moves the panel to the bar's value, then lets pending window messages run so the panel
		/// repaints while the bar is dragged.
		/// </summary>
		private void customScrollbar1_Scroll_1(object sender, EventArgs e)
		{
			AssistantDevicesPanelPairedDevice.AutoScrollPosition = new Point(0, customScrollbar.Value);
			customScrollbar.Invalidate();
			Application.DoEvents();
		}
		public void PairClickEachItem(uint DeviceId)
		{
			EventPairClick(DeviceId);
		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel AssistantDevicesPanelPairedDevice;
		private System.Windows.Forms.Panel outerPanel;
		private CustomControls.CustomScrollbar customScrollbar;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Puts the rows panel and the custom scrollbar inside outerPanel, and connects the bar's
		/// Scroll event to customScrollbar1_Scroll_1.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssistantDevicesControlPairedDevice));
			this.AssistantDevicesPanelPairedDevice = new System.Windows.Forms.Panel();
			this.outerPanel = new System.Windows.Forms.Panel();
			this.customScrollbar = new CustomControls.CustomScrollbar();
			this.outerPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// AssistantDevicesPanelPairedDevice
			// 
			this.AssistantDevicesPanelPairedDevice.AutoScroll = true;
			this.AssistantDevicesPanelPairedDevice.BackColor = System.Drawing.Color.Transparent;
			this.AssistantDevicesPanelPairedDevice.Location = new System.Drawing.Point(0, 3);
			this.AssistantDevicesPanelPairedDevice.Name = "AssistantDevicesPanelPairedDevice";
			this.AssistantDevicesPanelPairedDevice.Size = new System.Drawing.Size(202, 102);
			this.AssistantDevicesPanelPairedDevice.TabIndex = 8;
			// 
			// outerPanel
			// 
			this.outerPanel.AutoSize = true;
			this.outerPanel.BackColor = System.Drawing.Color.Transparent;
			this.outerPanel.Controls.Add(this.customScrollbar);
			this.outerPanel.Controls.Add(this.AssistantDevicesPanelPairedDevice);
			this.outerPanel.Location = new System.Drawing.Point(0, 0);
			this.outerPanel.Name = "outerPanel";
			this.outerPanel.Size = new System.Drawing.Size(214, 109);
			this.outerPanel.TabIndex = 7;
			// 
			// customScrollbar
			// 
			this.customScrollbar.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.customScrollbar.BackColor = System.Drawing.Color.White;
			this.customScrollbar.ChannelColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
			this.customScrollbar.DownArrowImage = ((System.Drawing.Image)(resources.GetObject("customScrollbar.DownArrowImage")));
			this.customScrollbar.LargeChange = 10;
			this.customScrollbar.Location = new System.Drawing.Point(194, 4);
			this.customScrollbar.Maximum = 60;
			this.customScrollbar.Minimum = 0;
			this.customScrollbar.MinimumSize = new System.Drawing.Size(5, 50);
			this.customScrollbar.Name = "customScrollbar";
			this.customScrollbar.Size = new System.Drawing.Size(12, 89);
			this.customScrollbar.SmallChange = 1;
			this.customScrollbar.TabIndex = 3;
			this.customScrollbar.ThumbBottomImage = ((System.Drawing.Image)(resources.GetObject("customScrollbar.ThumbBottomImage")));
			this.customScrollbar.ThumbBottomSpanImage = ((System.Drawing.Image)(resources.GetObject("customScrollbar.ThumbBottomSpanImage")));
			this.customScrollbar.ThumbMiddleImage = ((System.Drawing.Image)(resources.GetObject("customScrollbar.ThumbMiddleImage")));
			this.customScrollbar.ThumbTopImage = ((System.Drawing.Image)(resources.GetObject("customScrollbar.ThumbTopImage")));
			this.customScrollbar.ThumbTopSpanImage = ((System.Drawing.Image)(resources.GetObject("customScrollbar.ThumbTopSpanImage")));
			this.customScrollbar.UpArrowImage = ((System.Drawing.Image)(resources.GetObject("customScrollbar.UpArrowImage")));
			this.customScrollbar.Value = 0;
			this.customScrollbar.Scroll += new System.EventHandler(this.customScrollbar1_Scroll_1);
			// 
			// AssistantDevicesControlPairedDevice
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.outerPanel);
			this.Name = "AssistantDevicesControlPairedDevice";
			this.Size = new System.Drawing.Size(242, 110);
			this.outerPanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

	}
}
