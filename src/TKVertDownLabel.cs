/*
 * Draws a label's text turned a quarter turn, so it reads downward, both on the form and into a
 * scaled print area. Print and Draw fill the background, rotate the Graphics by 90 degrees, then
 * either lay the text out in a rotated rectangle or stretch a glyph outline over the whole box.
 * FontResize picks the size for the rotated text. OnResize and OnLocationChanged keep the points
 * array that Draw's stretch reads in step with the control's bounds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing.Drawing2D;

namespace Take_Covers
{
	internal class TKVertDownLabel: TKAbstractLabel
	{
		#region Constructor
		public TKVertDownLabel()
		{
            DoubleBuffered = true;
            point = new Point(0, 0);
		}
		#endregion

		#region Methods
		/// <summary>
		/// New brushes and a new StringFormat are built, so the copy owns its own objects. Only
		/// Alignment is read: Near gives Near/Near, and any other value gives Center/Center.
		/// </summary>
		public TKVertDownLabel MyCopy()
		{
			TKVertDownLabel tkLabel = new TKVertDownLabel();

			tkLabel.Font = this.Font;
			tkLabel.OriginalX = this.OriginalX;
			tkLabel.OriginalY = this.OriginalY;
			tkLabel.OriginalW = this.OriginalW;
			tkLabel.OriginalH = this.OriginalH;
			tkLabel.BGW = this.BGW;
			tkLabel.BGH = this.BGH;
			tkLabel.Text = this.Text;
			tkLabel.foreBrush = new SolidBrush(foreBrush.Color);
			tkLabel.backBrush = new SolidBrush(backBrush.Color);
			tkLabel.Style = this.Style;
			if (this.stringFormat.Alignment == StringAlignment.Near)
				{
					tkLabel.stringFormat = new StringFormat();
					tkLabel.stringFormat.Alignment = StringAlignment.Near;
					tkLabel.stringFormat.LineAlignment = StringAlignment.Near;
				}
				else
				{
					tkLabel.stringFormat = new StringFormat();
					tkLabel.stringFormat.Alignment = StringAlignment.Center;
					tkLabel.stringFormat.LineAlignment = StringAlignment.Center;
				}

			return tkLabel;
		}

        /// <summary>
        /// Takes the same values as MyCopy, but into this existing label instead of a new one.
        /// </summary>
        public void CopyFrom(TKVertDownLabel label) {
            this.Font = label.Font;
            this.OriginalX = label.OriginalX;
            this.OriginalY = label.OriginalY;
            this.OriginalW = label.OriginalW;
            this.OriginalH = label.OriginalH;
            this.BGW = label.BGW;
            this.BGH = label.BGH;
            this.Text = label.Text;
            this.foreBrush = new SolidBrush(label.foreBrush.Color);
            this.backBrush = new SolidBrush(label.backBrush.Color);
            this.Style = label.Style;
            if (label.stringFormat.Alignment == StringAlignment.Near) {
                this.stringFormat = new StringFormat();
                this.stringFormat.Alignment = StringAlignment.Near;
                this.stringFormat.LineAlignment = StringAlignment.Near;
            }
            else {
                this.stringFormat = new StringFormat();
                this.stringFormat.Alignment = StringAlignment.Center;
                this.stringFormat.LineAlignment = StringAlignment.Center;
            }
        }

		public override void Print(Graphics g, float x, float y, float w, float h)
		{
            // OriginalX/OriginalY are scaled by w/BGW and h/BGH, while OriginalW/OriginalH are
            // multiplied by w and h directly.
            System.Drawing.PointF pLocation = new PointF(this.OriginalX*w/this.BGW+x, this.OriginalY*h/this.BGH+y);

            // A label whose scaled top is 15 units or more above y is not printed.
            if (pLocation.Y - y <= -15.0f)
            {
                return;
            }

			System.Drawing.SizeF pSize = new SizeF(this.OriginalW*w, this.OriginalH*h);

			System.Drawing.Font tempFont = FontResize(g, pSize.Width, pSize.Height);
			g.FillRectangle(backBrush, pLocation.X, pLocation.Y, pSize.Width, pSize.Height);
			Matrix page = g.Transform;
			g.RotateTransform(90);
			// Text without a glyph has no outline to stretch, so it takes the Standard branch.
			if (Style == TKControl.StyleEnum.Standard || String.IsNullOrWhiteSpace(Text))
				{
					// After RotateTransform(90), a rotated point (u, v) lands on page point (-v,
					// u). So this rectangle covers the box: for X=10, Y=20, W=5, H=30 it is (20,
					// -15, 30, 5), which lands on x 10..15 and y 20..50.
					g.DrawString(this.Text, tempFont, foreBrush, 
						new RectangleF(pLocation.Y, (0-pSize.Width)-pLocation.X, pSize.Height, pSize.Width),
						stringFormat);
				}
				else
				{					
					SmoothingMode oldMode = g.SmoothingMode;
					g.SmoothingMode = SmoothingMode.AntiAlias;
                    // These are the corners of the target parallelogram (upper-left, upper-right,
                    // lower-left). Width and height are swapped, because the text runs along the
                    // box's height.
                    PointF[] pPoints = new PointF[3];
					pPoints[0] = pLocation;
                    pPoints[1] = new PointF(pLocation.X + pSize.Height, pLocation.Y);
                    pPoints[2] = new PointF(pLocation.X, pLocation.Y + pSize.Width);
					path = new GraphicsPath();
					// The outline is made at size 100 only for its shape, since the stretch below
					// rescales it to the box.
					path.AddString(Text, this.Font.FontFamily,(int)this.Font.Style, 100, pLocation, stringFormat);
					// MultiplyTransform prepends, so points are stretched first, then shifted,
					// then rotated. The shift moves pLocation to (Y, -W-X), the rotated top-left
					// used in the Standard branch.
					using (Matrix shift = new Matrix(1.0f, 0, 0, 1.0f, pLocation.Y-pLocation.X, 0-pSize.Width-pLocation.X-pLocation.Y))
						g.MultiplyTransform(shift);
					using (Matrix stretch = new Matrix(path.GetBounds(),pPoints))
						g.MultiplyTransform(stretch);
					g.FillPath(foreBrush, path);
					path.Dispose();
					g.SmoothingMode = oldMode;
				}
				// Puts back the caller's transform (the page's millimetre scale), so later drawing on
				// this Graphics is not left rotated.
				g.Transform = page;
				page.Dispose();
				tempFont.Dispose();
			}

		public override void Draw(Graphics g)
		{
			// The fitted font replaces Font itself, so later draws start their fit from this size.
			Font = FontResize(g, this.Width, this.Height);
			g.FillRectangle(backBrush, new RectangleF(Left, Top, Width, Height));
			g.RotateTransform(90);
			// Text without a glyph, or a box without area (0 px high or wide), has nothing to stretch.
			if (Style == TKControl.StyleEnum.Standard || String.IsNullOrWhiteSpace(Text) || Width <= 0 || Height <= 0)
			{
				g.DrawString(Text,Font,foreBrush,
					new RectangleF(this.Top, (0-this.Width)-this.Left, this.Height, this.Width), stringFormat);
			}
			else
			{					
				SmoothingMode oldMode = g.SmoothingMode;
				g.SmoothingMode = SmoothingMode.AntiAlias;
				path = new GraphicsPath();
				// The outline is fitted to points, which OnResize and OnLocationChanged keep at
				// the control's corners.
				path.AddString(Text, this.Font.FontFamily,(int)this.Font.Style, 100, Location, stringFormat);
				using (Matrix shift = new Matrix(1.0f, 0, 0, 1.0f, this.Top-this.Left, 0-this.Width-this.Left-this.Top))
					g.MultiplyTransform(shift);
				using (Matrix stretch = new
					Matrix(path.GetBounds(),points))
					g.MultiplyTransform(stretch);
				g.FillPath(foreBrush, path);
				path.Dispose();
				g.SmoothingMode = oldMode;
			}
			// This clears every transform on g, including any the caller set, and not only the
			// rotation.
			g.ResetTransform();
		}

		/// <summary>
		/// The caller owns the returned font; Print disposes it.
		/// </summary>
		public Font FontResize(Graphics grfx, float Width, float Height)
		{
			// Text without a glyph measures to nothing and an empty box fits no size, so both keep
			// the current size.
			if (String.IsNullOrWhiteSpace(Text) || Width <= 0 || Height <= 0)
				return (Font)Font.Clone();
			Font tempFont = new Font(Font.FontFamily , 1, Font.Style);
			// Measured width grows with size, so this gives the size at which the text's length
			// matches Height. For example, 4 units at size 1 and Height 100 give size 25.
			float tempSize = Height / grfx.MeasureString(Text, tempFont).Width;
			tempFont.Dispose();
			tempFont = new Font(Font.FontFamily, tempSize, Font.Style);
			float fltWidth = Width / grfx.MeasureString(Text, tempFont).Height;
			tempFont.Dispose();
			// If the line is then taller than Width, the size shrinks by that ratio. A 40-unit
			// line and Width 30 give 0.75, so 25 becomes 18.75.
			if (fltWidth < 1)
				tempSize = tempSize * fltWidth;
			return new Font(Font.FontFamily, tempSize, Font.Style);
		}

		protected override void OnResize(EventArgs eventargs)
		{
			base.OnResize(eventargs);
            // Both handlers rebuild the points, because they depend on both position and size.
            this.points[0] = Location;
			this.points[1] = new PointF(Left+Height, Top);
			this.points[2] = new PointF(Left, Top + Width);
		}

		protected override void OnLocationChanged(EventArgs e)
		{
			base.OnLocationChanged(e);
            this.points[0] = Location;
			this.points[1] = new PointF(Left+Height, Top);
            this.points[2] = new PointF(Left, Top + Width);
		}
		#endregion
	}
}
