/*
 * Draws a straight line as a movable control. Its endpoints p1 and p2 are reset to the top-left
 * and bottom-right corners of the control whenever it moves or resizes, and Draw strokes between
 * them with frontPen. Save and Restore add the pen's color and width after the base data. Print
 * redraws the line from stored original coordinates into a given box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace Take_Covers
{
    public class TKLine : TKControl
    {
        Point _p1, _p2;

        public TKLine()
        {
        }

        /// <summary>
        /// Copies only position, size and background dimensions; the new line's pen and font are
        /// not taken from this one.
        /// </summary>
        public TKLine MyCopy()
        {
            TKLine line = new TKLine();

            line.OriginalX = this.OriginalX;
            line.OriginalY = this.OriginalY;
            line.OriginalW = this.OriginalW;
            line.OriginalH = this.OriginalH;
            line.BGW = this.BGW;
            line.BGH = this.BGH;

            return line;
        }

        /// <summary>
        /// Unlike MyCopy, this also takes the font, but it still leaves this line's pen unchanged.
        /// </summary>
        public void CopyFrom(TKLine line)
        {
            this.Font = line.Font;

            this.OriginalX = line.OriginalX;
            this.OriginalY = line.OriginalY;
            this.OriginalW = line.OriginalW;
            this.OriginalH = line.OriginalH;
            this.BGW = line.BGW;
            this.BGH = line.BGH;
        }

        public override void Save(ref BinaryWriter bw)
        {
            base.Save(ref bw);

            // Written after the base data, so Restore must read the ARGB int and then the float
            // width, in this same order.
            bw.Write(this.frontPen.Color.ToArgb());
            bw.Write(this.frontPen.Width);
        }
        
        public override void Restore(BinaryReader br)
        {
            base.Restore(br);

            // Reads in the order Save writes: a 32-bit ARGB color, then a single-precision width;
            // a new Pen replaces the current one.
            int argb = br.ReadInt32();
            float thick = br.ReadSingle();
            frontPen = new Pen(Color.FromArgb(argb), thick);
        }


        public override void Print(Graphics g, float x, float y, float w, float h)
        {
            // Maps background coordinates into the target box; for example, OriginalX 50, BGW 200,
            // w 400 and x 10 give 110.
            PointF pt = new PointF(this.OriginalX * w / BGW + x,
                                    this.OriginalY * h / BGH + y);
            // A line starting 15 or more units above the box top is not printed.
            if (pt.Y - y <= -15)
            {
                return;
            }

            // Size is multiplied by w and h directly, without the BGW/BGH division used for the
            // position.
            SizeF sz = new SizeF(this.OriginalW * w,
                                this.OriginalH * h);
            
            g.DrawLine(frontPen, pt, new PointF(pt.X+sz.Width, pt.Y+sz.Height));
        }

        public override void Draw(Graphics g)
        {
            g.DrawLine(frontPen, p1, p2);
        }

        public Point p1
        {
            get { return _p1; }

            set
            {
                // Invalidating the control's bounds on the parent repaints the area the line
                // occupies.
                _p1 = value;

                if (this.Parent != null)
                {
                    this.Parent.Invalidate(this.Bounds);
                }
            }
        }

        public Point p2
        {
            get { return _p2; }

            set
            {
                _p2 = value;

                if (this.Parent != null)
                {
                    this.Parent.Invalidate(this.Bounds);
                }
            }
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);

            // Endpoints are the control's corners in parent coordinates, so the line is always its
            // top-left to bottom-right diagonal; each assignment also invalidates the parent.
            p1 = new Point(this.Left, this.Top);
            p2 = new Point(this.Left + this.Width, this.Top + this.Height);
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);

            // Repeats the OnResize calculation so moves keep the endpoints in step with the bounds
            // as well.
            p1 = new Point(this.Left, this.Top);
            p2 = new Point(this.Left + this.Width, this.Top + this.Height);
        }
    }

}
