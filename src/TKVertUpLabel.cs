/*
 * Draws a label's text turned a quarter turn counter-clockwise so it reads bottom to top, on
 * screen through Draw and onto a printed page through Print. Both paths rotate the Graphics by -90
 * degrees and size a font with FontResize so the text's length fits the box height and its line
 * height fits the box width. They then fill the background and either draw the string or, for a
 * non-Standard style, stretch the glyph outline to fill the box. Draw reads the points array that
 * OnResize and OnLocationChanged keep in step with the bounds, while Print builds its own corners
 * from page-scaled values.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Take_Covers {
	internal class TKVertUpLabel : TKAbstractLabel {
		public TKVertUpLabel() {
			DoubleBuffered = true;
			point = new Point(0, 0);
		}
		/// <summary>
		/// Returns a new label with the same layout and text, new brushes of the same colours and a
		/// new StringFormat; any alignment other than Near becomes Center on both axes.
		/// </summary>
		public TKVertUpLabel MyCopy() {
			TKVertUpLabel temp = new TKVertUpLabel();
			temp.Font = Font;

			temp.OriginalX = OriginalX;
			temp.OriginalY = OriginalY;
			temp.OriginalW = OriginalW;
			temp.OriginalH = OriginalH;
			temp.BGW = BGW;
			temp.BGH = BGH;
			temp.Text = Text;
			temp.foreBrush = new SolidBrush(foreBrush.Color);
			temp.backBrush = new SolidBrush(backBrush.Color);
			temp.Style = Style;
			if (stringFormat.Alignment == StringAlignment.Near) {
				temp.stringFormat = new StringFormat();
				temp.stringFormat.Alignment = StringAlignment.Near;
				temp.stringFormat.LineAlignment = StringAlignment.Near;
			}
			else {
				temp.stringFormat = new StringFormat();
				temp.stringFormat.Alignment = StringAlignment.Center;
				temp.stringFormat.LineAlignment = StringAlignment.Center;
			}
			return temp;
		}
		/// <summary>
		/// Same copy as MyCopy, but made into this label.
		/// </summary>
		public void CopyFrom(TKVertUpLabel label) {
			Font = label.Font;

			OriginalX = label.OriginalX;
			OriginalY = label.OriginalY;
			OriginalW = label.OriginalW;
			OriginalH = label.OriginalH;
			BGW = label.BGW;
			BGH = label.BGH;
			Text = label.Text;
			foreBrush = new SolidBrush(label.foreBrush.Color);
			backBrush = new SolidBrush(label.backBrush.Color);
			Style = label.Style;
			if (label.stringFormat.Alignment == StringAlignment.Near) {
				stringFormat = new StringFormat();
				stringFormat.Alignment = StringAlignment.Near;
				stringFormat.LineAlignment = StringAlignment.Near;
			}
			else {
				stringFormat = new StringFormat();
				stringFormat.Alignment = StringAlignment.Center;
				stringFormat.LineAlignment = StringAlignment.Center;
			}
		}

		public override void Print(Graphics g, float x, float y, float w, float h) {
			// Scales the stored position from the BGW by BGH background into the w by h area at
			// (x, y); e.g. OriginalX 50, BGW 100, w 210 and x 0 give X 105.
			PointF point = new PointF(OriginalX * w / BGW + x, OriginalY * h / BGH + y);
			// Skips a label whose top lies 15 units or more above y.
			if (point.Y - y > -15) {
				SizeF size = new SizeF(OriginalW * w, OriginalH * h);
				Font font = FontResize(g, size.Width, size.Height);
				Matrix page = g.Transform;
				g.RotateTransform(-90);
				// In the rotated frame this rectangle, with its sides swapped, covers the label's
				// box at point.
				g.FillRectangle(backBrush, new RectangleF(-size.Height - point.Y, point.X, size.Height, size.Width));
				// Text without a glyph has no outline to stretch, so it takes the Standard branch.
				if (Style == TKControl.StyleEnum.Standard || String.IsNullOrWhiteSpace(Text))
					g.DrawString(Text, font, foreBrush, new RectangleF(-size.Height - point.Y, point.X, size.Height, size.Width), stringFormat);
				else {
					SmoothingMode s = g.SmoothingMode;
					g.SmoothingMode = SmoothingMode.AntiAlias;

					// Target corners for the stretch: top-left, then the ends of the edges
					// size.Height across and size.Width down, matching the swapped sides of the
					// rotated frame.
					PointF[] temp = new PointF[3];
					temp[0] = point;
					temp[1] = new PointF(point.X + size.Height, point.Y);
					temp[2] = new PointF(point.X, point.Y + size.Width);
					path = new GraphicsPath();
					// The outline is built at em size 100; the stretch replaces its size, so only
					// its shape matters.
					path.AddString(Text, font.FontFamily, (int)font.Style, 100, point, stringFormat);
					// Applied after the stretch, because MultiplyTransform prepends, this moves
					// point to (-size.Height - point.Y, point.X), the background rectangle's
					// corner in the rotated frame.
					using (Matrix shift = new Matrix(1, 0, 0, 1, -size.Height - point.Y - point.X, point.X - point.Y))
						g.MultiplyTransform(shift);
					// Maps the outline's bounding box onto the three corners so the glyphs fill
					// the box exactly.
					using (Matrix stretch = new Matrix(path.GetBounds(), temp))
						g.MultiplyTransform(stretch);
					g.FillPath(foreBrush, path);
					path.Dispose();

					g.SmoothingMode = s;
				}
				// Puts back the caller's transform (the page's millimetre scale).
				g.Transform = page;
				page.Dispose();
				font.Dispose();
			}
		}

		public override void Draw(Graphics g) {
			// The font is resized from the control's current size on every paint.
			Font = FontResize(g, Width, Height);
			g.RotateTransform(-90);
			g.FillRectangle(backBrush, new RectangleF(-Height - Top, Left, Height, Width));
			// Text without a glyph, or a box without area (0 px high or wide), has nothing to stretch.
			if (Style == TKControl.StyleEnum.Standard || String.IsNullOrWhiteSpace(Text) || Width <= 0 || Height <= 0)
				g.DrawString(Text, Font, foreBrush, new RectangleF(-Height - Top, Left, Height, Width), stringFormat);
			else {
				SmoothingMode s = g.SmoothingMode;
				g.SmoothingMode = SmoothingMode.AntiAlias;

				path = new GraphicsPath();
				path.AddString(Text, Font.FontFamily, (int)Font.Style, 100, Location, stringFormat);
				using (Matrix shift = new Matrix(1, 0, 0, 1, -Height - Top - Left, Left - Top))
					g.MultiplyTransform(shift);
				// points holds the corners that OnResize and OnLocationChanged keep current.
				using (Matrix stretch = new Matrix(path.GetBounds(), points))
					g.MultiplyTransform(stretch);
				g.FillPath(foreBrush, path);
				path.Dispose();

				g.SmoothingMode = s;
			}
			// Clears the rotation; unlike Print, this also drops any transform the caller had set.
			g.ResetTransform();
		}
		public Font FontResize(Graphics grfx, float Width, float Height) {
			// Text without a glyph measures to nothing and an empty box fits no size, so both keep
			// the current size.
			if (String.IsNullOrWhiteSpace(Text) || Width <= 0 || Height <= 0)
				return (Font)Font.Clone();
			// Measures at size 1; once rotated, the text length runs along Height, so e.g. Height
			// 200 over a length of 20 gives size 10.
			Font f = new Font(Font.FontFamily, 1, Font.Style);
			float ratio = Height / grfx.MeasureString(Text, f).Width;
			f.Dispose();
			f = new Font(Font.FontFamily, ratio, Font.Style);
			// Checks the line height at that size against Width; e.g. 30 against Width 15 gives
			// 0.5, so the size drops to 5.
			float widthRatio = Width / grfx.MeasureString(Text, f).Height;
			f.Dispose();
			if (widthRatio < 1) {
				ratio *= widthRatio;
			}
			return new Font(this.Font.FontFamily, ratio, this.Font.Style);
		}
		protected override void OnResize(EventArgs eventargs) {
			base.OnResize(eventargs);
			// Swapping Width and Height here matches the rotated frame that Draw stretches into.
			points[0] = Location;
			points[1] = new PointF(Left + Height, Top);
			points[2] = new PointF(Left, Top + Width);
		}
		protected override void OnLocationChanged(EventArgs e) {
			base.OnLocationChanged(e);
			points[0] = Location;
			points[1] = new PointF(Left + Height, Top);
			points[2] = new PointF(Left, Top + Width);
		}
	}
}
