/*
 * Draws a label's text scaled to fill its box, either on screen within the control's bounds (Draw)
 * or onto a page area the caller supplies (Print). Both first fill the background. Standard style
 * then draws the text with DrawString at the size FontResize picks. Full style turns the text into
 * an outline and stretches its bounding box onto the box's three corners with an affine matrix.
 * MyCopy and CopyFrom copy the stored layout, colours and alignment between labels.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Take_Covers 
{
	internal class TKLabel : TKAbstractLabel
	{
		public TKLabel()
		{
		}
		
		public override void Save(ref BinaryWriter bw)
		{
			base.Save(ref bw);
		}

		public override void Restore(BinaryReader br)
		{
			base.Restore(br);
		}

		/// <summary>
		/// The brushes are rebuilt, so changing a colour on one label does not affect the other.
		/// Alignment is rebuilt as Near or Center only, as in Restore.
		/// </summary>
		public TKLabel MyCopy()
		{
			TKLabel templabel = new TKLabel();

			templabel.Font = this.Font;
			templabel.OriginalX = this.OriginalX;
			templabel.OriginalY = this.OriginalY;
			templabel.OriginalW = this.OriginalW;
			templabel.OriginalH = this.OriginalH;
			templabel.BGW = this.BGW;
			templabel.BGH = this.BGH;
			templabel.Text = this.Text;
			templabel.foreBrush = new SolidBrush(this.foreBrush.Color);
			templabel.backBrush = new SolidBrush(this.backBrush.Color);
			templabel.Style = this.Style;
			
			if (this.stringFormat.Alignment == StringAlignment.Near)
			{
				templabel.stringFormat = new StringFormat();
				templabel.stringFormat.Alignment = StringAlignment.Near;
				templabel.stringFormat.LineAlignment = StringAlignment.Near;
			}
			else
			{
				templabel.stringFormat = new StringFormat();
				templabel.stringFormat.Alignment = StringAlignment.Center;
				templabel.stringFormat.LineAlignment = StringAlignment.Center;
			}
			
			return templabel;
		}
		
		public void CopyFrom(TKLabel label)
		{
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
			
			if (label.stringFormat.Alignment == StringAlignment.Near)
			{
				this.stringFormat = new StringFormat();
				this.stringFormat.Alignment = StringAlignment.Near;
				this.stringFormat.LineAlignment = StringAlignment.Near;
			}
			else
			{
				this.stringFormat = new StringFormat();
				this.stringFormat.Alignment = StringAlignment.Center;
				this.stringFormat.LineAlignment = StringAlignment.Center;
			}
		}
		
		public override void Print(Graphics g, float x, float y, float w, float h)
		{
			// The stored offset is scaled by the ratio of target size to recorded background size,
			// and the size fraction by the target size. For example, OriginalX 20, BGW 200, w 100
			// and x 10 give 20*100/200+10 = 20.
			PointF point = new PointF(this.OriginalX * w / this.BGW + x, this.OriginalY * h / this.BGH + y);

			// Skips a label whose top lies 15 units or more above the target area.
			if (point.Y - y <= -15)
				return;

			SizeF size = new SizeF(this.OriginalW * w, this.OriginalH * h);

			Font font = FontResize(g, size.Width, size.Height);

			g.FillRectangle(this.backBrush, point.X, point.Y, size.Width, size.Height);

			// Text without a glyph has no outline to stretch, so it takes the Standard branch.
			if (this.Style == TKAbstractLabel.StyleEnum.Standard || String.IsNullOrWhiteSpace(this.Text))
				g.DrawString(this.Text, font, this.foreBrush, new RectangleF(point, size), stringFormat);
			else
			{
				SmoothingMode tempMode = g.SmoothingMode;
				g.SmoothingMode = SmoothingMode.AntiAlias;
				
				PointF[] myPoints = new PointF[3];
				myPoints[0] = point;
				myPoints[1] = new PointF(point.X + size.Width, point.Y);
				myPoints[2] = new PointF(point.X, point.Y + size.Height);
				
				// Size 100 is only a working em size. The matrix below maps the outline's bounding
				// rectangle onto the box, so the final size comes from the box, not the font.
				path = new GraphicsPath();
				path.AddString(this.Text, font.FontFamily, (int)font.Style,
					100, point, this.stringFormat);
				Matrix page = g.Transform;
				// Multiplying keeps the caller's transform underneath, so myPoints stay in the
				// caller's coordinates.
				using (Matrix stretch = new Matrix(path.GetBounds(), myPoints))
					g.MultiplyTransform(stretch);
				g.FillPath(this.foreBrush, path);
				// Puts back the caller's transform (the page's millimetre scale).
				g.Transform = page;
				page.Dispose();
				path.Dispose();

				g.SmoothingMode = tempMode;
			}
			// FontResize always returns a new Font, even in the cloned case, so it is disposed
			// here.
			font.Dispose();
		}
		
		public override void Draw(Graphics g)
		{
			// The fitted font replaces the control's own Font, which raises OnFontChanged and so
			// invalidates the control.
			this.Font = FontResize(g, this.Width, this.Height);

			g.FillRectangle(this.backBrush, this.Left, this.Top, this.Width, this.Height);

			// Text without a glyph, or a box without area (0 px high or wide), has nothing to stretch.
			if (this.Style == TKAbstractLabel.StyleEnum.Standard || String.IsNullOrWhiteSpace(this.Text) || Width <= 0 || Height <= 0)
				g.DrawString(this.Text, this.Font, this.foreBrush, this.Bounds, stringFormat);
			else
			{
				SmoothingMode tempMode = g.SmoothingMode;
				g.SmoothingMode = SmoothingMode.AntiAlias;
				
				path = new GraphicsPath();
				path.AddString(this.Text, this.Font.FontFamily, (int)this.Font.Style,
					100, this.Location, this.stringFormat);
				// This replaces the transform rather than multiplying it, so points, kept current
				// by OnResize and OnLocationChanged, are read in the Graphics' own coordinates.
				// ResetTransform then leaves the transform at identity.
				using (Matrix stretch = new Matrix(path.GetBounds(), points))
					g.Transform = stretch;
				g.FillPath(this.foreBrush, path);
				g.ResetTransform();
				path.Dispose();

				g.SmoothingMode = tempMode;
			}
		}
		
		/// <summary>
		/// Measures at size 1 to find the scale that fills the height, then shrinks it if the text
		/// is too wide. For example, height 40 with a 1pt line height of 2 gives 20. If the text is
		/// then 300 wide in a 150 box, the result is 10. Text without a glyph measures to nothing and
		/// an empty box fits no size, so both keep the current size.
		/// </summary>
		public System.Drawing.Font FontResize(System.Drawing.Graphics grfx, float Width, float Height)
		{
			// Returning a clone rather than this.Font lets Print dispose the result without
			// disposing the control's own Font.
			if (String.IsNullOrWhiteSpace(this.Text) || Width <= 0 || Height <= 0)
				return (Font)this.Font.Clone();
			System.Drawing.Font f = new Font(this.Font.FontFamily, 1, this.Font.Style);
			float heightScaleRatio = Height / (grfx.MeasureString(this.Text, f).Height);
			f.Dispose();
			f = new System.Drawing.Font(this.Font.FontFamily, heightScaleRatio, Font.Style);
			
			float widthScaleRatio = Width / (grfx.MeasureString(this.Text, f).Width);
			f.Dispose();
			
			// The height fit is only ever reduced; a ratio of 1 or more means the text already
			// fits across the box.
			if (widthScaleRatio < 1f)
				heightScaleRatio *= widthScaleRatio;
			
			return new System.Drawing.Font(this.Font.FontFamily, heightScaleRatio, Font.Style);
		}
		
		protected override void OnResize(EventArgs eventargs)
		{
			base.OnResize(eventargs);
			
			// Upper-left, upper-right and lower-left corners of the box, which Draw's stretch
			// matrix maps onto; the same update runs when the control moves.
			points[0] = this.Location;
			points[1] = new PointF(this.Left + this.Width, this.Top);
			points[2] = new PointF(this.Left, this.Top + this.Height);
		}
		
		protected override void OnLocationChanged(EventArgs e)
		{
			base.OnLocationChanged(e);
			
			points[0] = this.Location;
			points[1] = new PointF(this.Left + this.Width, this.Top);
			points[2] = new PointF(this.Left, this.Top + this.Height);
		}
	}
}
