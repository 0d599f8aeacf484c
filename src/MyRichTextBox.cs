/*
 * Extends RichTextBox so that a Ctrl+mouse-wheel zoom is reset right away, and adds a static
 * builder that appends tokenized markup to a box. The builder reads tokens from a TokenParser
 * until End, appending text, a quoted device name, blue link text and bold text. An image token
 * overlays a PictureBox on hidden filler text, and the link's screen coordinates are handed back
 * through ref points.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using System.Runtime.InteropServices; 

namespace OBTEDOR
{
    public class MyRichTextBox : RichTextBox
    {

        private const int WM_MOUSEWHEEL = 0x020A;
        private const int EM_SETZOOM = 0x04E1;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd,uint Msg,IntPtr wParam,IntPtr lParam);

        protected override void WndProc(ref Message m)
        {
            // The base handler runs first, so the box zooms as usual before the zoom is cleared.
            base.WndProc(ref m);

            // Only Ctrl on its own matches, so Ctrl+Shift with the wheel is left zoomed.
            if ((m.Msg == WM_MOUSEWHEEL) && (ModifierKeys == Keys.Control))
            {
                // EM_SETZOOM with a zero numerator and denominator turns zooming off, putting the
                // box back at normal scale.
                SendMessage(this.Handle, EM_SETZOOM, IntPtr.Zero, IntPtr.Zero); 
            } 
        }  

        /// <summary>
        /// The BuildDisplay method allows you to parse a markup string for token variables.
        /// Tokens currently accepted include text, image, filler, link, and bold.
        /// </summary>
        public static void BuildDisplay(
            ref MyRichTextBox box,
            string s,
            string FillerForImage,
            System.Drawing.Image img,
            string DeviceName,
            ref System.Drawing.Point LinkStart,
            ref System.Drawing.Point LinkEnd,
            int dx = 0
            )
        {
            TokenParser parser;
            TokenParser.TokenData chunk;
            System.Windows.Forms.PictureBox pictureBox = null;
            int imageCharIndex = 0;
            // The starting color is captured so every non-link token can go back to it after a
            // link or hidden filler has changed SelectionColor.
            System.Drawing.Color oldcolor = box.SelectionColor;

            parser = new TokenParser(s);
            while (true)
            {
                chunk = parser.NextToken();
                if (chunk.type == TokenParser.TokenType.End)
                {
                    break;
                }

                switch (chunk.type)
                {
                    case TokenParser.TokenType.Text:
                        box.SelectionColor = oldcolor;
                        box.AppendText(chunk.data);
                        // Appending text can reflow or scroll the box, so the picture is moved
                        // back to the screen position of its anchor character after each append.
                        if (pictureBox != null)
                            pictureBox.Location = box.GetPositionFromCharIndex(imageCharIndex);
                        break;

                    case TokenParser.TokenType.Image:

                        pictureBox = new System.Windows.Forms.PictureBox();
                        pictureBox.Image = img;

                        pictureBox.BackColor = Color.Transparent;
                        pictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
                        // The anchor is the first character of the filler, which is appended next,
                        // so the picture sits over space the filler reserves.
                        imageCharIndex = box.TextLength;

                        pictureBox.Location = box.GetPositionFromCharIndex(imageCharIndex);
                        // The filler is drawn in the background color, so it only takes up room
                        // under the picture.
                        box.SelectionColor = box.BackColor;
                        box.AppendText(FillerForImage);
                        break;

                    case TokenParser.TokenType.Filler:

                        box.SelectionColor = oldcolor;
                        // The device name is written inside double quotes.
                        box.AppendText("\"" + DeviceName + "\"");

                        if (pictureBox != null)
                            pictureBox.Location = box.GetPositionFromCharIndex(imageCharIndex);
                        break;

                    case TokenParser.TokenType.Link:

                        box.SelectionColor = Color.FromArgb(102, 217, 255);
                        box.AppendText(chunk.data);
                        // The positions are read after appending. For example, if TextLength
                        // becomes 10 after appending "help", the end point is at index 10 and the
                        // start point at index 6. A later link token overwrites both.
                        LinkEnd = box.GetPositionFromCharIndex(box.TextLength);
                        LinkStart = box.GetPositionFromCharIndex(box.TextLength - chunk.data.Length);
                        if(Culture.IsRightToLeftCulture())
                        {
                            Debug.i(String.Format("[MyRichTextBox] Start = {0}, End = {1}. String = {2}",LinkStart,LinkEnd,chunk.data.ToString()));
                        }
                        if (pictureBox != null)
                            pictureBox.Location = box.GetPositionFromCharIndex(imageCharIndex);
                        break;

                    case TokenParser.TokenType.Bold:
                        box.SelectionColor = oldcolor;
                        // Bold is set only around this append and reset to regular afterwards, so
                        // the following text is not bold.
                        box.SelectionFont = new Font(box.SelectionFont, FontStyle.Bold);
                        box.AppendText(chunk.data);
                        box.SelectionFont = new Font(box.SelectionFont, FontStyle.Regular);
                        if (pictureBox != null)
                            pictureBox.Location = box.GetPositionFromCharIndex(imageCharIndex);
                        break;
                }
            }

            if (pictureBox != null)
            {
                // The horizontal offset is applied once, after the last move, so later reflows in
                // the loop cannot undo it.
                if (dx != 0)
                {
                    pictureBox.Location = new Point(pictureBox.Location.X + dx, pictureBox.Location.Y);
                }
                box.Controls.Add(pictureBox);
            }
        }

    }
}
