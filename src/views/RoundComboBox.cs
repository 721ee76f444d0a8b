using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GreenCalculator.views
{
    /// <summary>
    /// 圓角下拉選單（OwnerDrawFixed）：每個項目以 BackColor1 到 BackColor2 的漸層、BorderColor 圓角外框繪製
    /// </summary>
    public class RoundComboBox : ComboBox
    {
        public Color BackColor1 { get; set; } = Color.SkyBlue;
        public Color BackColor2 { get; set; } = Color.SteelBlue;
        public Color BorderColor { get; set; } = Color.Black;
        public int BorderRadius { get; set; } = 10;

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            var g = e.Graphics;
            var bounds = new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1);
            if (bounds.Width <= 0 || bounds.Height <= 0)
                return;
            using (var background = new SolidBrush(BackColor))
                g.FillRectangle(background, e.Bounds);

            // The highlighted entry of the open list reverses the gradient.
            bool highlighted = (e.State & DrawItemState.Selected) != 0 && (e.State & DrawItemState.ComboBoxEdit) == 0;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (var path = RoundedRectangle.Create(bounds, BorderRadius))
            using (var gradient = new LinearGradientBrush(bounds, highlighted ? BackColor2 : BackColor1, highlighted ? BackColor1 : BackColor2, LinearGradientMode.Vertical))
            using (var pen = new Pen(BorderColor))
            {
                g.FillPath(gradient, path);
                g.DrawPath(pen, path);
            }

            string text = e.Index >= 0 ? GetItemText(Items[e.Index]) : "";
            var textBounds = Rectangle.Inflate(bounds, -BorderRadius / 2, 0);
            TextRenderer.DrawText(g, text, Font, textBounds, ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }
    }
}
