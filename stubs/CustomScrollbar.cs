// STAND-IN for CustomControls.CustomScrollbar, a third-party image-skinned scrollbar that no
// package registry serves. This small replacement has only what the program's lists use: it draws
// its channel, arrows and thumb, moves Value within Minimum..Maximum by the arrows, a click in the
// channel and a drag of the thumb, and raises Scroll.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CustomControls
{
    public class CustomScrollbar : UserControl
    {
        int minimum, maximum = 100, largeChange = 10, smallChange = 1, value;
        int dragOffset = -1;

        public CustomScrollbar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
            ChannelColor = Color.DimGray;
        }

        public new event EventHandler Scroll;

        public Color ChannelColor { get; set; }
        public Image UpArrowImage { get; set; }
        public Image DownArrowImage { get; set; }
        public Image ThumbTopImage { get; set; }
        public Image ThumbTopSpanImage { get; set; }
        public Image ThumbMiddleImage { get; set; }
        public Image ThumbBottomImage { get; set; }
        public Image ThumbBottomSpanImage { get; set; }

        [DefaultValue(0)]
        public int Minimum { get { return minimum; } set { minimum = value; Invalidate(); } }
        [DefaultValue(100)]
        public int Maximum { get { return maximum; } set { maximum = value; Invalidate(); } }
        [DefaultValue(10)]
        public int LargeChange { get { return largeChange; } set { largeChange = value; Invalidate(); } }
        [DefaultValue(1)]
        public int SmallChange { get { return smallChange; } set { smallChange = value; Invalidate(); } }

        /// <summary>The highest value the thumb reaches: one page short of Maximum.</summary>
        int HighestValue { get { return Math.Max(minimum, maximum - largeChange + 1); } }

        [DefaultValue(0)]
        public int Value
        {
            get { return value; }
            set { this.value = Math.Max(minimum, Math.Min(HighestValue, value)); Invalidate(); }
        }

        int ArrowHeight(Image image) { return image != null ? image.Height : Width; }

        Rectangle Track
        {
            get
            {
                int up = ArrowHeight(UpArrowImage);
                return new Rectangle(0, up, Width, Math.Max(0, Height - up - ArrowHeight(DownArrowImage)));
            }
        }

        Rectangle Thumb
        {
            get
            {
                Rectangle track = Track;
                int span = maximum - minimum + 1;
                int height = span > 0 ? track.Height * Math.Min(largeChange, span) / span : track.Height;
                height = Math.Min(track.Height, Math.Max(10, height));
                int range = HighestValue - minimum;
                int top = track.Top + (range > 0 ? (track.Height - height) * (value - minimum) / range : 0);
                return new Rectangle(0, top, Width, height);
            }
        }

        void MoveTo(int newValue)
        {
            int old = value;
            Value = newValue;
            if (value != old && Scroll != null)
                Scroll(this, EventArgs.Empty);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            using (Brush channel = new SolidBrush(ChannelColor))
                g.FillRectangle(channel, ClientRectangle);
            int up = ArrowHeight(UpArrowImage), down = ArrowHeight(DownArrowImage);
            Draw(g, UpArrowImage, new Rectangle(0, 0, Width, up));
            Draw(g, DownArrowImage, new Rectangle(0, Height - down, Width, down));
            Rectangle thumb = Thumb;
            int top = ThumbTopImage != null ? ThumbTopImage.Height : 0;
            int bottom = ThumbBottomImage != null ? ThumbBottomImage.Height : 0;
            int middle = ThumbMiddleImage != null ? ThumbMiddleImage.Height : 0;
            int span = Math.Max(0, (thumb.Height - top - bottom - middle) / 2);
            int y = thumb.Top;
            Draw(g, ThumbTopImage, new Rectangle(0, y, Width, top)); y += top;
            Draw(g, ThumbTopSpanImage, new Rectangle(0, y, Width, span)); y += span;
            Draw(g, ThumbMiddleImage, new Rectangle(0, y, Width, middle)); y += middle;
            Draw(g, ThumbBottomSpanImage, new Rectangle(0, y, Width, thumb.Bottom - bottom - y));
            Draw(g, ThumbBottomImage, new Rectangle(0, thumb.Bottom - bottom, Width, bottom));
            if (ThumbMiddleImage == null)
                g.FillRectangle(Brushes.Gray, thumb);
        }

        static void Draw(Graphics g, Image image, Rectangle where)
        {
            if (image != null && where.Height > 0)
                g.DrawImage(image, where);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Rectangle track = Track, thumb = Thumb;
            if (e.Y < track.Top)
                MoveTo(value - smallChange);
            else if (e.Y >= track.Bottom)
                MoveTo(value + smallChange);
            else if (e.Y < thumb.Top)
                MoveTo(value - largeChange);
            else if (e.Y >= thumb.Bottom)
                MoveTo(value + largeChange);
            else
                dragOffset = e.Y - thumb.Top;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragOffset < 0 || e.Button != MouseButtons.Left)
                return;
            Rectangle track = Track, thumb = Thumb;
            int free = track.Height - thumb.Height;
            if (free > 0)
                MoveTo(minimum + (e.Y - dragOffset - track.Top) * (HighestValue - minimum) / free);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragOffset = -1;
        }
    }
}
