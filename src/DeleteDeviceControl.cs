/*
 * A user control that lists devices with delete checkboxes in an auto-scrolling panel, with a
 * custom scrollbar that follows the panel. AddRow adds a row by device id or refreshes an existing
 * one. RemoveRow deletes a row and moves the later rows up, and GetAllCheckedItems collects the
 * ids of checked rows. The panel starts visible and is four rows tall. In right-to-left cultures
 * the scrollbar is moved left.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CustomControls;

namespace OBTEDOR
{
    public class DeleteDeviceControl : UserControl
	{
		/// <summary>
		/// Stays 96 until the constructor reads the DPI, which then scales the scrollbar's
		/// SmallChange.
		/// </summary>
		private int dpi = 96;

		public DeleteDeviceControl()
		{
			InitializeComponent();

			DeleteDevicePanel.BackColor = Color.Transparent;
			this.BackColor = Color.Transparent;
			DeleteDevicePanel.Visible = true;
			customScrollbar1.Visible = false;

			// The DPI comes from this control's own graphics.
			Graphics g = this.CreateGraphics();
			this.dpi = (int)g.DpiX;
			g.Dispose();
		}
		public bool IsDeviceListEmpty()
		{
			if (DeleteDevicePanel.Controls.Count == 0)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Stores the ids of checked rows in panel order, up to Size of them, and returns how many
		/// were stored. For example, 6 rows with 4 checked and Size 3 give the first three checked
		/// ids. A Size of 0 or less stores nothing.
		/// </summary>
		public uint GetAllCheckedItems(ref uint[] DeviceIdList, int Size)
		{
			uint index = 0;
			foreach (DeleteDeviceItem item in DeleteDevicePanel.Controls)
			{
				if (item.DeleteCheck == true && index < Size)
				{
					DeviceIdList[index] = (uint)item.ItemId;
					index++;
				}
			}
			return index;
		}
		/// <summary>
		/// Rows match by device id. Both a new row and an existing one get their checkbox cleared
		/// and their signal, name and brand refreshed.
		/// </summary>
		public void AddRow(MyDevice.Properties subItem)
		{
			if (DeleteDevicePanel.Visible == false)
			{
				DeleteDevicePanel.Show();
			}
			DeleteDeviceItem deleteDeviceItem = null;
			foreach (DeleteDeviceItem item in DeleteDevicePanel.Controls)
			{
				if (item.ItemId == subItem.deviceId)
				{
					deleteDeviceItem = item;
					break;
				}
			}
			if (deleteDeviceItem == null)
			{
				deleteDeviceItem = new DeleteDeviceItem(subItem);
				int lastindex = DeleteDevicePanel.Controls.Count;
				int bottom = lastindex > 0 ? DeleteDevicePanel.Controls[lastindex - 1].Bottom : 0;
				deleteDeviceItem.Location = new Point(0, bottom);
				DeleteDevicePanel.Controls.Add(deleteDeviceItem);
				// The panel is resized to four rows on every add, so a fifth row makes it scroll.
				DeleteDevicePanel.Height = (deleteDeviceItem.Height * 4);
			}
			deleteDeviceItem.DeleteCheck = false;
			deleteDeviceItem.Signal = subItem.signal;
			deleteDeviceItem.SetFriendlyNameLabel(subItem.friendlyName);
			deleteDeviceItem.SetBrandNameLabel(subItem.brandName);
			if (DeleteDevicePanel.VerticalScroll.Visible == true)
			{
				customScrollbar1.Visible = true;
				// The bar's height is trimmed by the heights of the two thumb span images, not by
				// a scaled pixel count.
				customScrollbar1.Height = DeleteDevicePanel.Height - (customScrollbar1.ThumbBottomSpanImage.Height + customScrollbar1.ThumbTopSpanImage.Height);
				customScrollbar1.Minimum = 0;
				customScrollbar1.Maximum = DeleteDevicePanel.Controls.Count * deleteDeviceItem.Height;
				customScrollbar1.LargeChange = customScrollbar1.Maximum / customScrollbar1.Height + DeleteDevicePanel.Height;
				customScrollbar1.SmallChange = MyDevice.getScaledPixel(3, dpi);
				// AutoScrollPosition.Y is zero or negative, so Math.Abs gives the bar's value.
				customScrollbar1.Value = Math.Abs(DeleteDevicePanel.AutoScrollPosition.Y);
				customScrollbar1.Width = System.Windows.Forms.SystemInformation.VerticalScrollBarWidth + System.Windows.Forms.SystemInformation.VerticalFocusThickness;
				Point location = customScrollbar1.Location;
				location.X = DeleteDevicePanel.Width - customScrollbar1.Width + System.Windows.Forms.SystemInformation.VerticalFocusThickness;
				location.Y = DeleteDevicePanel.Location.Y;
				customScrollbar1.Location = location;
				// In right-to-left cultures the bar is moved left by a fixed offset.
				if (Culture.IsRightToLeftCulture())
				{
					customScrollbar1.Location = new Point(customScrollbar1.Location.X - 385, customScrollbar1.Location.Y);
				}
			}
		}
		public void RemoveRow(int deviceId)
		{
			int index = -1;
			bool foundItem = false;
            foreach (DeleteDeviceItem item in DeleteDevicePanel.Controls)
			{
				// index follows the search, so after the break it is the position of the matching
				// row.
				index++;
				if (item.ItemId == deviceId)
				{
					foundItem = true;
					break;
				}
			}
			if (foundItem == true)
			{
				// The scrollbar's visibility and range are left as they are after a removal.
				DeleteDevicePanel.Controls.RemoveAt(index);
				//Shift up for remaining items
				for (int i = index; i < DeleteDevicePanel.Controls.Count; i++)
				{
					Control item = DeleteDevicePanel.Controls[i];
					// Rows below the removed one move up by one row height, also those scrolled
					// above the top.
					item.Location = new Point(0,item.Location.Y - item.Height);
				}
			}
			// An empty panel is hidden, and the next AddRow shows it again.
			if (DeleteDevicePanel.Controls.Count <= 0)
			{
				DeleteDevicePanel.Hide();
			}
		}

		/// <summary>
		/// Moves the panel to the bar's value, then runs pending messages so the panel repaints
		/// during the drag.
		/// </summary>
		private void customScrollbar1_Scroll(object sender, EventArgs e)
		{
			DeleteDevicePanel.AutoScrollPosition = new Point(0, this.customScrollbar1.Value);
			customScrollbar1.Invalidate();
			Application.DoEvents();
		}


		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		private CustomControls.CustomScrollbar customScrollbar1;
		private System.Windows.Forms.Panel DeleteDevicePanel;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeleteDeviceControl));
			this.panel1 = new System.Windows.Forms.Panel();
			this.customScrollbar1 = new CustomControls.CustomScrollbar();
			this.DeleteDevicePanel = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.AutoSize = true;
			this.panel1.Controls.Add(this.customScrollbar1);
			this.panel1.Controls.Add(this.DeleteDevicePanel);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(454, 295);
			this.panel1.TabIndex = 0;
			// 
			// customScrollbar1
			// 
			this.customScrollbar1.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.customScrollbar1.ChannelColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.customScrollbar1.DownArrowImage = ((System.Drawing.Image)(resources.GetObject("customScrollbar1.DownArrowImage")));
			this.customScrollbar1.LargeChange = 10;
			this.customScrollbar1.Location = new System.Drawing.Point(442, 20);
			this.customScrollbar1.Maximum = 100;
			this.customScrollbar1.Minimum = 0;
			this.customScrollbar1.MinimumSize = new System.Drawing.Size(5, 62);
			this.customScrollbar1.Name = "customScrollbar1";
			this.customScrollbar1.Size = new System.Drawing.Size(12, 246);
			this.customScrollbar1.SmallChange = 1;
			this.customScrollbar1.TabIndex = 3;
			this.customScrollbar1.ThumbBottomImage = ((System.Drawing.Image)(resources.GetObject("customScrollbar1.ThumbBottomImage")));
			this.customScrollbar1.ThumbBottomSpanImage = ((System.Drawing.Image)(resources.GetObject("customScrollbar1.ThumbBottomSpanImage")));
			this.customScrollbar1.ThumbMiddleImage = ((System.Drawing.Image)(resources.GetObject("customScrollbar1.ThumbMiddleImage")));
			this.customScrollbar1.ThumbTopImage = ((System.Drawing.Image)(resources.GetObject("customScrollbar1.ThumbTopImage")));
			this.customScrollbar1.ThumbTopSpanImage = ((System.Drawing.Image)(resources.GetObject("customScrollbar1.ThumbTopSpanImage")));
			this.customScrollbar1.UpArrowImage = ((System.Drawing.Image)(resources.GetObject("customScrollbar1.UpArrowImage")));
			this.customScrollbar1.Value = 0;
			this.customScrollbar1.Scroll += new System.EventHandler(this.customScrollbar1_Scroll);
			// 
			// DeleteDevicePanel
			// 
			this.DeleteDevicePanel.AutoScroll = true;
			this.DeleteDevicePanel.BackColor = System.Drawing.Color.Transparent;
			this.DeleteDevicePanel.Location = new System.Drawing.Point(25, 12);
			this.DeleteDevicePanel.Name = "DeleteDevicePanel";
			this.DeleteDevicePanel.Size = new System.Drawing.Size(426, 280);
			this.DeleteDevicePanel.TabIndex = 2;
			// 
			// DeleteDeviceControl
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.panel1);
			this.Name = "DeleteDeviceControl";
			this.Size = new System.Drawing.Size(442, 269);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
