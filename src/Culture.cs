using System.Globalization;
using System.Windows.Forms;
using System.Drawing;

namespace OBTEDOR
{
    class Culture
    {
        /// <summary>
        /// The resource culture takes precedence; the UI culture is used only when it is null.
        /// </summary>
        public static bool IsRightToLeftCulture()
        {
            if (StringResourceInfo.myCultureInfo != null)
            {
                return StringResourceInfo.myCultureInfo.TextInfo.IsRightToLeft;
            }
            else
            {
                return CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft;
            }
        }

        public static int GetRightToLeftLayout()
        {
            if(IsRightToLeftCulture())
            {
                // The mirrored-layout extended window style bit (WS_EX_LAYOUTRTL).
                return 0x400000;
            }
            else
            {
                return 0;
            }
        }

        public static RightToLeft GetRightToLeftSetting()
        {
            if(IsRightToLeftCulture())
            {
                return RightToLeft.Yes;
            }
            else
            {
                return RightToLeft.No;
            }
        }

        /// <summary>
        /// Does nothing unless the culture is right to left. Each call flips positions again, so
        /// calling twice on the same tree restores the original layout.
        /// </summary>
        public static void ApplyRTL(Control startControl)
        {
            if(IsRightToLeftCulture())
            {
                if(startControl is Panel || startControl is GroupBox || startControl is UserControl)
                {
                    foreach(Control c in startControl.Controls)
                    {
                        c.Location = CalculateRTL(c.Location, startControl.Size, c.Size);
                    }
                }

                // Recurses into every child, so containers nested inside non-container controls
                // are mirrored too.
                foreach(Control c in startControl.Controls)
                {
                    ApplyRTL(c);
                }
            }
        }

        private static Point CalculateRTL(Point currentPoint, Size parentSize, Size currentSize)
        {
            // Mirrors X so the gap to the right edge equals the old gap to the left edge; Y is
            // unchanged. For a 200-wide parent and a 50-wide child at X=10, the new X is
            // 200-50-10=140.
            return new Point(parentSize.Width - currentSize.Width - currentPoint.X, currentPoint.Y);
        }
    }
}
