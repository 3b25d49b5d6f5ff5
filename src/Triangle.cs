using System.Drawing;
using System.Windows.Forms;

namespace Take_Covers {
    /// <summary>
    /// Marks the current row: a filled triangle pointing right, at the control's own size.
    /// </summary>
    public class Triangle : Control {
        public Triangle() {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }
        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            e.Graphics.FillPolygon(Brushes.Black, new Point[] {
                new Point(Width / 4, Height / 4), new Point(Width * 3 / 4, Height / 2), new Point(Width / 4, Height * 3 / 4) });
        }
    }
}
