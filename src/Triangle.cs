using System.Drawing;
using System.Windows.Forms;

namespace Take_Covers {
    /// <summary>
    /// Marks the current row: a filled triangle pointing right, at the control's own size. It never
    /// takes the focus, so Tab goes from one row's boxes to the next row's.
    /// </summary>
    public class Triangle : Control {
        public Triangle() {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
        }
        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            e.Graphics.FillPolygon(Brushes.Black, new Point[] {
                new Point(Width / 4, Height / 4), new Point(Width * 3 / 4, Height / 2), new Point(Width / 4, Height * 3 / 4) });
        }
    }
}
