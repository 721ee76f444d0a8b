using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GreenCalculator.views
{
    /// <summary>
    /// 圓角元件共用的圓角矩形路徑
    /// </summary>
    public static class RoundedRectangle
    {
        /// <summary>
        /// The radius is capped at half the shorter side, so a small control becomes a pill shape
        /// instead of a broken path.
        /// </summary>
        public static GraphicsPath Create(Rectangle bounds, int radius)
        {
            int diameter = Math.Min(radius * 2, Math.Min(bounds.Width, bounds.Height));
            var path = new GraphicsPath();
            if (diameter <= 0)
            {
                path.AddRectangle(bounds);
                return path;
            }
            path.AddArc(bounds.Left, bounds.Top, diameter, diameter, 180, 90);
            path.AddArc(bounds.Right - diameter, bounds.Top, diameter, diameter, 270, 90);
            path.AddArc(bounds.Right - diameter, bounds.Bottom - diameter, diameter, diameter, 0, 90);
            path.AddArc(bounds.Left, bounds.Bottom - diameter, diameter, diameter, 90, 90);
            path.CloseFigure();
            return path;
        }
    }
}
