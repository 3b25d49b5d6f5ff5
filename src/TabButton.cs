/*
 * Paints a Panel as a tab: a translucent Gainsboro fill, an outline and centred text. In the
 * Active state the outline leaves the top edge open, using corner points recalculated on each
 * resize; in Passive it is a full rectangle. Clicking a Passive tab makes it Active, and setting
 * State repaints it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Take_Covers
{
    //メインウィンドウのタブの独自コントロール(Panelを継承)
    public class TabButton : Panel
    {
        //状態判定用フィールド
        public StateEnum _State;
        public Color FrontColor;
        public SolidBrush backBrush;
        public Pen frontPen;
        public SolidBrush textBrush;
        public StringFormat stringFormat = new StringFormat();
        public Point[] points = new Point[4];
        public TabButton()
        {
            this.DoubleBuffered = true;
            this.BackColor = Color.FromArgb(220, Color.Gainsboro);
            FrontColor = Color.FromKnownColor(KnownColor.ControlDark);
            // The brush takes BackColor's value now, so later changes to BackColor do not alter
            // the painted fill.
            backBrush = new SolidBrush(this.BackColor);
            frontPen = new Pen(this.FrontColor);
            textBrush = new SolidBrush(Color.Black);
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            this.State = TabButton.StateEnum.Passive;
        }

        //オーバーライド
        protected override void OnPaint(PaintEventArgs e)
        {

            // Drawing to Width-1 and Height-1 keeps the one-pixel outline inside the client area.
            e.Graphics.FillRectangle(backBrush, 0, 0, this.Width-1, this.Height-1);
            if (this.State == StateEnum.Active)
            {
                // The points run down the left edge, across the bottom and up the right, leaving
                // the top open. Until the first resize they are all (0,0).
                e.Graphics.DrawLines(frontPen, this.points);
            }
            else
            {
                e.Graphics.DrawRectangle(frontPen, 0, 0, this.Width - 1, this.Height - 1);
            }
            e.Graphics.DrawString(this.Text, this.Font, textBrush, new RectangleF(0, 0, this.Width - 1, this.Height - 1), stringFormat);
        }
        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            this.points[0] = new Point(0, 0);
            this.points[1] = new Point(0, this.Height - 1);
            this.points[2] = new Point(this.Width - 1, this.Height - 1);
            this.points[3] = new Point(this.Width - 1, 0);
        }
        protected override void OnClick(EventArgs e)
        {
            // A click never returns a tab to Passive; only setting State does that.
            if (this.State == StateEnum.Passive)
            {
                this.State = StateEnum.Active;
            }
            base.OnClick(e);
        }

        //列挙
        public enum StateEnum
        {
            Active,
            Passive
        }

        //プロパティ
        public StateEnum State
        {
            get
            {
                return _State;
            }
            set
            {
                _State = value;
                this.Invalidate(); //再描画
            }
        }
    }
}
