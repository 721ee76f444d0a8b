using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GreenCalculator.views.btn
{
    /// <summary>
    /// 圓角按鈕：平時填 CustomBackColor，滑鼠移入時填 HoverBackColor，停用時改用 DisabledBackColor / DisabledForeColor
    /// </summary>
    public class RoundButton : Button
    {
        private bool hovering = false;

        public int BorderRadius { get; set; } = 20;
        public Color CustomBackColor { get; set; } = Color.SkyBlue;
        public Color DisabledBackColor { get; set; } = Color.LightGray;
        public Color DisabledForeColor { get; set; } = Color.DarkGray;
        public Color HoverBackColor { get; set; } = Color.SteelBlue;

        protected override void OnMouseEnter(EventArgs e)
        {
            hovering = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            hovering = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            // The corners outside the rounded shape show the parent's colour.
            g.Clear(Parent?.BackColor ?? SystemColors.Control);
            g.SmoothingMode = SmoothingMode.AntiAlias;

            Color fill = !Enabled ? DisabledBackColor : hovering ? HoverBackColor : CustomBackColor;
            using (var path = RoundedRectangle.Create(new Rectangle(0, 0, Width - 1, Height - 1), BorderRadius))
            using (var brush = new SolidBrush(fill))
                g.FillPath(brush, path);

            TextRenderer.DrawText(g, Text, Font, ClientRectangle, Enabled ? ForeColor : DisabledForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}
