/*
 * Draws, prints, copies and saves an ellipse shape. Draw uses the control's own bounds, and Print
 * rescales the stored Original values onto a page area. Both turn antialiasing on and then restore
 * the caller's mode through sm. Save writes the class name, then the geometry and two ARGB
 * colours, and Restore reads the same fields back in the same order, so the two must change
 * together.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace Take_Covers
{
    public class TKEllipse : TKControl
	{
        //クラスフィールド///////////////////////////////////////////////////

        SmoothingMode sm;

        //コンストラクタ/////////////////////////////////////////////////////

        //塗りつぶし指定も可能なコンストラクタ
        public TKEllipse(bool fill) : this()
        {
            // With fill, a purple fill and a darker outline replace the defaults; without it only
            // the default constructor's outline colour applies.
            if (fill)
            {
                this.backBrush.Color = Color.FromArgb(255, 184, 168, 226);
                this.frontPen.Color = Color.FromArgb(255, 120, 89, 200);
            }
        }

        //塗りつぶし指定できないデフォルトコンストラクタ
        public TKEllipse()
            : base()
        {
            this.frontPen.Color = Color.FromArgb(255, 86, 92, 202);
        }
  
        //オーバーライド//////////////////////////////////////////////////////////////////////

        //楕円を描画
        public override void Draw(Graphics g)
        {
            // sm holds the caller's SmoothingMode until the drawing finishes.
            sm = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.FillEllipse(backBrush, Left, Top, Width, Height);
            g.DrawEllipse(frontPen, Left, Top, Width, Height);
            g.SmoothingMode = sm;
        }

        //楕円を印刷
        public override void Print(Graphics g, float x, float y, float w, float h)
        {
            // Same mapping as the labels: x = OriginalX * w / BGW + x, with size OriginalW * w. A
            // shape whose top is 15 units or more above y is skipped.
            PointF loc = new PointF(this.OriginalX * w / this.BGW + x, this.OriginalY * h / this.BGH + y);
            if (loc.Y - y <= -15) return;
            SizeF size = new SizeF(this.OriginalW * w, this.OriginalH * h);
            sm = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.FillEllipse(this.backBrush, loc.X, loc.Y, size.Width, size.Height);
            g.DrawEllipse(this.frontPen, loc.X, loc.Y, size.Width, size.Height);
            g.SmoothingMode = sm;
        }

        //この楕円のコピーを返す(印刷用)
        public TKEllipse MyCopy()
        {
            TKEllipse TE = new TKEllipse();
            TE.OriginalX = this.OriginalX;
            TE.OriginalY = this.OriginalY;
            TE.OriginalW = this.OriginalW;
            TE.OriginalH = this.OriginalH;
            TE.BGW = this.BGW;
            TE.BGH = this.BGH;
            // The copy gets new pen and brush objects carrying only the colours, in place of the
            // ones its constructor made. The pen width is always 0.1, whatever the source pen's
            // width was.
            TE.frontPen.Dispose();
            TE.backBrush.Dispose();
            TE.frontPen = new Pen(this.frontPen.Color, 0.1f);
            TE.backBrush = new SolidBrush(this.backBrush.Color);
            return TE;
        }

        //他のコントロールからプロパティをコピー
        public void CopyFrom(TKEllipse ellipse)
        {
            this.OriginalX = ellipse.OriginalX;
            this.OriginalY = ellipse.OriginalY;
            this.OriginalW = ellipse.OriginalW;
            this.OriginalH = ellipse.OriginalH;
            this.BGW = ellipse.BGW;
            this.BGH = ellipse.BGH;
            // Replaces pen and brush the way MyCopy does, disposing the old ones first and setting
            // the pen width to 0.1.
            this.frontPen.Dispose();
            this.backBrush.Dispose();
            this.frontPen = new Pen(ellipse.frontPen.Color, 0.1f);
            this.backBrush = new SolidBrush(ellipse.backBrush.Color);
        }

        //バイナリでセーブ
        public override void Save(ref BinaryWriter bw)
        {
            //ここでクラス名を保存して
            bw.Write(this.GetType().Name);
            //まるっとコントロールのプロパティを書く
            bw.Write(this.OriginalX);
            // Six floats follow the name, then the outline and fill colours as ARGB ints; Restore
            // expects exactly this order.
            bw.Write(this.OriginalY);
            bw.Write(this.OriginalW);
            bw.Write(this.OriginalH);
            bw.Write(this.BGW);
            bw.Write(this.BGH);
            bw.Write(this.frontPen.Color.ToArgb());
            bw.Write(this.backBrush.Color.ToArgb());
        }

        //バイナリでロード
        public override void Restore(BinaryReader br)
        {
            // Reading starts at OriginalX, so the type name that Save writes first must already
            // have been read before this is called.
            this.OriginalX = br.ReadSingle();
            this.OriginalY = br.ReadSingle();
            this.OriginalW = br.ReadSingle();
            this.OriginalH = br.ReadSingle();
            this.BGW = br.ReadSingle();
            this.BGH = br.ReadSingle();
            // The first int is the outline colour and the second the fill. Each old pen or brush
            // is disposed before it is replaced, and the pen width becomes 0.1.
            Color c = Color.FromArgb(br.ReadInt32());
            frontPen.Dispose();
            frontPen = new Pen(c, 0.1f);
            c = Color.FromArgb(br.ReadInt32());
            backBrush.Dispose();
            backBrush = new SolidBrush(c);
        }
    }
}
