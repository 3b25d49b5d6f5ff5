/*
 * A drawable rectangle control that paints at its screen bounds, prints scaled into a target area,
 * clones itself, and saves and restores its geometry and colors through a binary stream.
 */
using System.Drawing;
using System.IO;

namespace Take_Covers {
    public class TKRectangle:TKControl {

        public TKRectangle(bool fill)
            : this() {
            if (fill) {
                // The parameterless constructor runs first, so these colors replace the pen color
                // it sets.
                backBrush.Color = Color.FromArgb(255, 184, 168, 226);
                frontPen.Color = Color.FromArgb(255, 120, 89, 200);
            }
        }

        public TKRectangle() {
            frontPen.Color = Color.FromArgb(255, 86, 92, 202);
        }

        public override void Draw(Graphics g) {
            g.FillRectangle(backBrush, Left, Top, Width, Height);
            g.DrawRectangle(frontPen, Left, Top, Width, Height);
        }

        public override void Print(Graphics g, float x, float y, float w, float h) {
            // Position scales the stored origin by w/BGW and h/BGH and then offsets it by x and y;
            // for example, OriginalX 50, BGW 500, w 1000 and x 10 give 110.
            PointF drawPoint = new PointF(OriginalX * w / BGW + x, OriginalY * h / BGH + y);
            // A shape whose top lands more than 15 units above y is not printed.
            if (drawPoint.Y - y > -15) {
                // Size multiplies OriginalW and OriginalH by w and h directly, without the BGW/BGH
                // division used for position.
                SizeF drawSize = new SizeF(OriginalW * w, OriginalH * h);
                g.FillRectangle(backBrush, drawPoint.X, drawPoint.Y, drawSize.Width, drawSize.Height);
                g.DrawRectangle(frontPen, drawPoint.X, drawPoint.Y, drawSize.Width, drawSize.Height);
            }
        }

        /// <summary>
        /// Builds new pen and brush objects from the colors so the copy shares no drawing objects
        /// with this one; the new pen is 0.1 wide.
        /// </summary>
        public TKRectangle MyCopy() {
            TKRectangle newR = new TKRectangle();
            newR.OriginalX = OriginalX;
            newR.OriginalY = OriginalY;
            newR.OriginalW = OriginalW;
            newR.OriginalH = OriginalH;
            newR.BGW = BGW;
            newR.BGH = BGH;
            newR.frontPen = new Pen(frontPen.Color, 0.1f);
            newR.backBrush = new SolidBrush(backBrush.Color);
            return newR;
        }

        public void CopyFrom(TKRectangle rect) {
            OriginalX = rect.OriginalX;
            OriginalY = rect.OriginalY;
            OriginalW = rect.OriginalW;
            OriginalH = rect.OriginalH;
            BGW = rect.BGW;
            BGH = rect.BGH;
            frontPen = new Pen(rect.frontPen.Color, 0.1f);
            backBrush = new SolidBrush(rect.backBrush.Color);
        }

        public override void Save(ref BinaryWriter bw) {
            // Writes the type name, six floats and two ARGB ints in that order; Restore reads the
            // same order but starts at the first float, so its caller must already have read the
            // name.
            bw.Write(this.GetType().Name);
            bw.Write(OriginalX);
            bw.Write(OriginalY);
            bw.Write(OriginalW);
            bw.Write(OriginalH);
            bw.Write(BGW);
            bw.Write(BGH);
            bw.Write(frontPen.Color.ToArgb());
            bw.Write(backBrush.Color.ToArgb());
        }

        public override void Restore(BinaryReader br) {
            OriginalX = br.ReadSingle();
            OriginalY = br.ReadSingle();
            OriginalW = br.ReadSingle();
            OriginalH = br.ReadSingle();
            BGW = br.ReadSingle();
            BGH = br.ReadSingle();

            int col = br.ReadInt32();
            frontPen = new Pen(Color.FromArgb(col), 0.1f);
            col = br.ReadInt32();
            backBrush = new SolidBrush(Color.FromArgb(col));
        }
    }
}
