using System.Drawing;

namespace Take_Covers {
    /// <summary>
    /// Print helpers shared by the covers' Print methods (units are those of the page, millimetres).
    /// </summary>
    public static class QuickPrint {
        private static readonly Pen AnchorPen = new Pen(Color.Black, .1f);
        /// <summary>
        /// Crop marks at the four corners of the box x, y, w, h, just outside it: at each corner a
        /// short horizontal and a short vertical line along the box's edges, a gap away from it.
        /// </summary>
        public static void DrawAnchors(float x, float y, float w, float h, Graphics g) {
            const float gap = 2, len = 5;
            float r = x + w, b = y + h;
            g.DrawLine(AnchorPen, x - gap - len, y, x - gap, y);
            g.DrawLine(AnchorPen, x, y - gap - len, x, y - gap);
            g.DrawLine(AnchorPen, r + gap, y, r + gap + len, y);
            g.DrawLine(AnchorPen, r, y - gap - len, r, y - gap);
            g.DrawLine(AnchorPen, x - gap - len, b, x - gap, b);
            g.DrawLine(AnchorPen, x, b + gap, x, b + gap + len);
            g.DrawLine(AnchorPen, r + gap, b, r + gap + len, b);
            g.DrawLine(AnchorPen, r, b + gap, r, b + gap + len);
        }
    }
}
