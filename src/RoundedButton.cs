using System;
using System.Drawing;
using System.Windows.Forms;

namespace OBTEDOR {
	// Style a button with rounded background images
	public class RoundedButton : Button {
		public RoundedButton() {
			BackgroundImageLayout	= ImageLayout.Stretch;				// Stretch
			BackgroundImage			= Properties.Resources.button_normal;// Initial default is the "Normal" button image
			BackColor				= Color.Transparent;				// Set background color to transparent
			FlatStyle				= FlatStyle.Flat;
			ForeColor				= Color.White;
			FlatAppearance.BorderSize			= 0;					// No border
			FlatAppearance.MouseDownBackColor	= Color.Transparent;
			// Transparent press and hover colours stop the flat style from painting a solid colour
			// over the background image, so the images alone show each state.
			FlatAppearance.MouseOverBackColor	= Color.Transparent;
		}

		// OnMouseHover
		protected override void OnMouseHover ( EventArgs e ) {
			base.OnMouseHover(e);
			// MouseHover fires only after the pointer rests briefly, so the hover image appears
			// with a delay rather than on entry.
			BackgroundImage = Properties.Resources.button_hover;		// "Hover" button image
		}

		// OnMouseDown
		protected override void OnMouseDown ( MouseEventArgs mevent ) {
			base.OnMouseDown(mevent);
			BackgroundImage = Properties.Resources.button_hit;			// "Hit" button image
		}

		// OnMouseLeave
		protected override void OnMouseLeave ( EventArgs e ) {
			base.OnMouseLeave(e);
			BackgroundImage = Properties.Resources.button_normal;		// "Normal" button image
		}

		// OnMouseUp
		protected override void OnMouseUp ( MouseEventArgs mevent ) {
			base.OnMouseUp(mevent);
			// Release always restores the normal image, even while the pointer is still over the
			// button.
			BackgroundImage = Properties.Resources.button_normal;		// "Normal" button image
		}

		// OnEnabledChanged
		protected override void OnEnabledChanged ( EventArgs e ) {

			base.OnEnabledChanged(e);
			// Enabling restores the normal image, so a hover or hit image never survives a
			// disable.
			if (Enabled)
				BackgroundImage = Properties.Resources.button_normal;	// "Normal" button image
			else
				BackgroundImage = Properties.Resources.button_disabled; // "Disabled" button image

		}
	}

}
