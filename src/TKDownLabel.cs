/*
 * Draws and prints a label whose text runs top to bottom, one character per line. OnTextChanged
 * and FontResize rebuild _text by putting a newline after every character, and FontResize then
 * picks the largest font size that fits the box. Draw paints at the control's Left/Top, while
 * Print scales the stored Original values onto a page area. In the stretched style the text
 * becomes a path, and a matrix maps its bounds onto three corner points so the glyphs fill the
 * whole box. MyCopy and CopyFrom carry layout and look between labels.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace Take_Covers
{
    class TKDownLabel : TKAbstractLabel
	{

        //フィールド///////////////////////////////////////////////////////////////////////

        //ラベルの文章を一文字ずつ改行を加えて格納するためのフィールド。描画に使用される
        public String _text;

        //コンストラクタ///////////////////////////////////////////////////////////////////

        public TKDownLabel()
        {
            this.DoubleBuffered = true;
            this.point = new Point(0, 0);
            // Builds _text from whatever Text holds when the constructor runs; later changes go
            // through OnTextChanged.
            _text = "";
            for (int i = 0; i < this.Text.Length; i++)
            {
                _text = _text + this.Text[i] + "\n";
            }
        }

        //オーバーライド//////////////////////////////////////////////////////////

        //テキスト変更時に縦書用のテキストを作り直す
        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            _text = "";
            for (int i = 0; i < this.Text.Length; i++)
            {
                _text = _text + this.Text[i] + "\n";
            }
        }

        //リサイズ時に移動もするように修正。
        protected override void OnResize(System.EventArgs eventargs)
        {
            base.OnResize(eventargs);
            // points holds the top-left, top-right and bottom-left corners, the three a Matrix
            // needs to map a rectangle; keeping them current on resize and move makes Draw's
            // stretch land on the label's present bounds.
            this.points[0] = this.Location;
            this.points[1] = new PointF(Left + Width, Top);
            this.points[2] = new PointF(Left, Top + Height);
        }
		protected override void OnLocationChanged(System.EventArgs e)
        {
            base.OnLocationChanged(e);
            this.points[0] = this.Location;
            this.points[1] = new PointF(Left + Width, Top);
            this.points[2] = new PointF(Left, Top + Height);
        }

        //縦書用のラベルを描画
        public override void Draw(Graphics g)
        {
            // FontResize returns a new Font on every call, and that font replaces Font on each
            // draw.
            this.Font = FontResize(g, Width, Height);
			g.FillRectangle(backBrush, Left, Top, Width, Height);
            // Text without a glyph, or a box without area (0 px high or wide), has nothing to stretch.
            if (this.Style == TKControl.StyleEnum.Standard || String.IsNullOrWhiteSpace(this.Text) || Width <= 0 || Height <= 0)
            {
                g.DrawString(this._text, this.Font, foreBrush, new RectangleF(Left, Top, Width, Height),stringFormat);
            }
            else
            {
                SmoothingMode sm = g.SmoothingMode;
                g.SmoothingMode = SmoothingMode.AntiAlias;
                this.path = new GraphicsPath();
                // The path is built at em size 100; that size does not matter, because the matrix
                // below rescales its bounds onto points.
                this.path.AddString(this._text, Font.FontFamily, (int)Font.Style, 100, Location, stringFormat);
                // Matrix(rect, points) maps the path's bounding box onto the parallelogram set by
                // the three corners, so the glyphs are stretched to fill the label exactly.
                using (Matrix stretch = new Matrix(this.path.GetBounds(), points))
                    g.MultiplyTransform(stretch);
                g.FillPath(foreBrush, path);
                this.path.Dispose();
                // Leaves the Graphics with the identity transform after the fill.
                g.ResetTransform();
                g.SmoothingMode = sm;
            }

        }

        //縦書用のラベルを印刷
        public override void Print(Graphics g, float x, float y, float w, float h)
        {
            // Position scales Original by page size over BGW/BGH and adds x,y; e.g. OriginalX 50,
            // BGW 200, w 100, x 10 gives 35. Width and height multiply OriginalW/H by w and h
            // directly.
            PointF loc = new PointF(this.OriginalX * w / this.BGW + x, this.OriginalY * h / this.BGH + y);
            // A label whose top would sit 15 units or more above y is not printed.
            if (loc.Y - y <= -15) return;
            SizeF size = new SizeF(this.OriginalW * w, this.OriginalH * h);
            g.FillRectangle(backBrush, loc.X, loc.Y, size.Width, size.Height);
            Font nfont = this.FontResize(g, size.Width, size.Height);
            // Text without a glyph has no outline to stretch, so it takes the Standard branch.
            if (this.Style == TKControl.StyleEnum.Standard || String.IsNullOrWhiteSpace(this.Text))
            {
                g.DrawString(this._text, nfont, foreBrush, new RectangleF(loc.X,loc.Y,size.Width,size.Height),stringFormat);
            }
            else
            {
                // Corners of the page rectangle, kept local; the points field keeps the on-screen
                // corners.
                PointF[] points = new PointF[3];
                points[0] = loc;
                points[1] = new PointF(loc.X + size.Width, loc.Y);
                points[2] = new PointF(loc.X, loc.Y + size.Height);
                SmoothingMode sm = g.SmoothingMode;
                g.SmoothingMode = SmoothingMode.AntiAlias;
                this.path = new GraphicsPath();
                this.path.AddString(this._text, Font.FontFamily, (int)Font.Style, 100, loc, stringFormat);
                Matrix page = g.Transform;
                using (Matrix stretch = new Matrix(this.path.GetBounds(), points))
                    g.MultiplyTransform(stretch);
                g.FillPath(foreBrush, path);
                this.path.Dispose();
                // Puts back the caller's transform (the page's millimetre scale).
                g.Transform = page;
                page.Dispose();
                g.SmoothingMode = sm;
            }
            // nfont comes from FontResize and is owned and freed here.
            nfont.Dispose();

        }

        //文字のフォントサイズを、ラベルから出ないサイズに設定するメソッド
        public Font FontResize(Graphics grfx, float Width, float Height)
        {
            this._text = "";
            for (int i = 0; i < this.Text.Length; i++)
            {
                _text = _text + this.Text[i] + "\n";
            }
            // Text without a glyph measures to nothing and an empty box fits no size, so both keep
            // the current size.
            if (String.IsNullOrWhiteSpace(this.Text) || Width <= 0 || Height <= 0)
                return (Font)Font.Clone();
            // Measures the stacked text at size 1 and scales it to the height: a 200-high box and
            // a 4-high measured block give 50, then the 0.94 factor leaves 47 as a margin.
            Font tempFont = new Font(Font.FontFamily, 1, Font.Style);
            float newSize = Height / grfx.MeasureString(this._text, tempFont).Height;
            tempFont.Dispose();
            newSize *= 0.94f;
            tempFont = new Font(Font.FontFamily, newSize, Font.Style);

            // If the column is wider than the box, the size shrinks by the same ratio: a 30-wide
            // box and a 40-wide measure give 0.75, so 47 becomes 35.25. Narrower text keeps its
            // size.
            float widthRatio = Width / grfx.MeasureString(this._text, tempFont).Width;
            tempFont.Dispose();
            if (widthRatio < 1) newSize *= widthRatio;

            // The caller owns the returned Font and must dispose it.
            return new Font(Font.FontFamily, newSize, Font.Style);
        }



        public TKDownLabel MyCopy()
        {
            TKDownLabel LabelB = new TKDownLabel();
            // Font is shared by reference, while the brushes are rebuilt from their colours.
            LabelB.Font = this.Font;
            LabelB.OriginalX = this.OriginalX;
            LabelB.OriginalY = this.OriginalY;
            LabelB.OriginalW = this.OriginalW;
            LabelB.OriginalH = this.OriginalH;
            LabelB.BGW = this.BGW;
            LabelB.BGH = this.BGH;
            // Setting Text fires OnTextChanged, which rebuilds the copy's _text.
            LabelB.Text = this.Text;
            LabelB.foreBrush = new SolidBrush(this.foreBrush.Color);
            LabelB.backBrush = new SolidBrush(this.backBrush.Color);
            LabelB.Style = this.Style;
            // Only Alignment is checked: Near gives Near/Near, and any other value becomes
            // Center/Center in both directions.
            if (stringFormat.Alignment == StringAlignment.Near)
            {
                LabelB.stringFormat = new StringFormat();
                LabelB.stringFormat.Alignment = StringAlignment.Near;
                LabelB.stringFormat.LineAlignment = StringAlignment.Near;
            }
            else
            {
                LabelB.stringFormat = new StringFormat();
                LabelB.stringFormat.Alignment = StringAlignment.Center;
                LabelB.stringFormat.LineAlignment = StringAlignment.Center;
            }
            return LabelB;
        }
        public void CopyFrom(TKDownLabel label)
        {
            // Same transfer as MyCopy, into this existing label.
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

    }
}
