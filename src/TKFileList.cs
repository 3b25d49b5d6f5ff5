/*
 * Holds rows of name, type and size strings in three parallel lists whose shared length is count,
 * and renders them as a table with a leading number or token column. Draw paints inside the
 * control's own bounds, while Print maps the same layout into a page rectangle scaled from
 * background coordinates. Both call FontResize first to choose a font that fits all rows, then
 * MaxResize to measure column widths with that font, then walk the rows while advancing the x and
 * y cursor. Save and Restore use one field order, and MyCopy and CopyFrom duplicate settings, rows
 * and brush colours.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.IO;

namespace Take_Covers
{
    public class TKFileList : TKControl
    {
        /// <summary>
        /// Column widths measured by MaxResize for the current Draw or Print pass; they are zeroed
        /// before each measurement because MaxResize only ever raises them.
        /// </summary>
        private float maxNum2 = 0;
        private float maxName2 = 0;
        private float maxType2 = 0;
        private float maxSize2 = 0;
        /// <summary>
        /// Running row number; it advances only on rows whose size text is non-empty, so the
        /// numbers skip blank-size rows.
        /// </summary>
        private int j;
        /// <summary>
        /// Left edge and width of the size cell: left and width in Draw, left2 and width2 in Print.
        /// </summary>
        private float left, width, left2, width2;

        /// <summary>
        /// Indexes of the rows with the widest name, type and size in FontResize, and those widths
        /// at size 1.
        /// </summary>
        private int max2 = 0, max3 = 0, max4 = 0;
        private float max2W = 0, max3W = 0, max4W = 0;

        public StringFormat numFormat = new StringFormat();
        public StringFormat nameFormat = new StringFormat();
        public StringFormat typeFormat = new StringFormat();
        public StringFormat sizeFormat = new StringFormat();

        /// <summary>
        /// Loop counter shared by every loop in the class; MaxResize and FontResize reset it, so
        /// neither may run inside another loop over i.
        /// </summary>
        public int i;
        public Graphics grfx;

        public int count = 0;
        public List<string> name = new List<string>();
        public List<string> type = new List<string>();
        public List<string> size = new List<string>();
        public enum NumEnum
        {
            Digits,
            Own
        }
        private NumEnum _TokenStyle = NumEnum.Digits;
        /// <summary>
        /// Padding appended to text: dx1 after the number when measuring, dx3 after each name, dx4
        /// after each drawn type.
        /// </summary>
        public string dx1 = " ";
        public string dx2 = " ";
        public string dx3 = " ";
        public string dx4 = "  ";
        /// <summary>
        /// Appended to the type in place of dx4 when measuring width, so the type column's measured
        /// width can differ from the text drawn in it.
        /// </summary>
        public string dx4fake = "mm";
        public string TokenAfter = ".";

        public float maxNum = 0;
        public float maxName = 0;
        public float maxType = 0;
        public float maxSize = 0;

        private string _Token = "";

        public TKFileList()
        {
            numFormat.Alignment = StringAlignment.Far;
            sizeFormat.Alignment = typeFormat.Alignment = nameFormat.Alignment = StringAlignment.Near;
            // Graphics owned by this control and released in Dispose.
            grfx = CreateGraphics();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) grfx.Dispose();
            base.Dispose(disposing);
        }

        public virtual TKFileList MyCopy()
        {
            // Brushes are rebuilt from their colours so the copy never shares a brush object with
            // this control; rows go through Add, which also keeps the copy's count in step.
            TKFileList temp = new TKFileList();

            temp.Font = Font;
            temp.OriginalX = OriginalX;
            temp.OriginalY = OriginalY;
            temp.OriginalW = OriginalW;
            temp.OriginalH = OriginalH;
            temp.BGW = BGW;
            temp.BGH = BGH;
            temp.foreBrush = new SolidBrush(foreBrush.Color);
            temp.backBrush = new SolidBrush(backBrush.Color);

            temp.dx1 = dx1;
            temp.dx2 = dx2;
            temp.dx3 = dx3;
            temp.dx4 = dx4;
            temp.dx4fake = dx4fake;
            temp.TokenStyle = TokenStyle;
            temp.Token = Token;
            temp.TokenAfter = TokenAfter;
            for (i = 0; i < count; i++)
            {
                temp.Add(name[i], type[i], size[i]);
            }
            return temp;
        }
        public virtual void CopyFrom(TKFileList list)
        {
            // Rows are cleared first, so the source's rows replace the current ones instead of
            // adding to them.
            Clear();
            Font = list.Font;
            OriginalX = list.OriginalX;
            OriginalY = list.OriginalY;
            OriginalW = list.OriginalW;
            OriginalH = list.OriginalH;
            BGW = list.BGW;
            BGH = list.BGH;
            foreBrush = new SolidBrush(list.foreBrush.Color);
            backBrush = new SolidBrush(list.backBrush.Color);

            dx1 = list.dx1;
            dx2 = list.dx2;
            dx3 = list.dx3;
            dx4 = list.dx4;
            dx4fake = list.dx4fake;
            TokenStyle = list.TokenStyle;
            Token = list.Token;
            TokenAfter = list.TokenAfter;
            for (i = 0; i < list.count; i++)
            {
                Add(list.name[i], list.type[i], list.size[i]);
            }
        }

        /// <summary>
        /// Field order here must match Restore exactly: base data, style as Int32, Token,
        /// TokenAfter, dx1 to dx4, dx4fake, count, then one name, type and size triple per row.
        /// </summary>
        public override void Save(ref BinaryWriter bw)
        {
            base.Save(ref bw);
            bw.Write((Int32)TokenStyle);
            bw.Write(Token);
            bw.Write(TokenAfter);
            bw.Write(dx1);
            bw.Write(dx2);
            bw.Write(dx3);
            bw.Write(dx4);
            bw.Write(dx4fake);
            bw.Write(count);
            for (i = 0; i < count; i++)
            {
                bw.Write(name[i]);
                bw.Write(type[i]);
                bw.Write(size[i]);
            }
        }
        public override void Restore(BinaryReader br)
        {
            base.Restore(br);
            // Only a stored 1 sets Own; any other value leaves TokenStyle as it already is.
            i = br.ReadInt32();
            if (i == 1)
                TokenStyle = NumEnum.Own;
            Token = br.ReadString();
            TokenAfter = br.ReadString();
            dx1 = br.ReadString();
            dx2 = br.ReadString();
            dx3 = br.ReadString();
            dx4 = br.ReadString();
            dx4fake = br.ReadString();
            count = br.ReadInt32();
            // Rows are appended in the order Save wrote them, and count is taken from the stream,
            // so the lists match count only if they were empty before the call.
            for (i = 0; i < count; i++)
            {
                name.Add(br.ReadString());
                type.Add(br.ReadString());
                size.Add(br.ReadString());
            }
        }
        public override void Print(Graphics g, float x, float y, float w, float h)
        {
            PointF TL;
            SizeF wh;

            Font Font;

            if (count > 0)
            {
                // OriginalX and OriginalY are scaled from background width and height to the page
                // size. Example: OriginalX 100, BGW 1000, w 800, x 50 gives TL.X = 100 * 800 /
                // 1000 + 50 = 130.
                TL = new PointF((OriginalX * w / BGW) + x, (OriginalY * h / BGH) + y);
            
                // Nothing is drawn, not even the background, when the element's top falls more
                // than 15 units above the page origin y.
                if (TL.Y - y > -15f)
                {
                    // OriginalW and OriginalH multiply the page size directly, so they act as
                    // fractions of it.
                    wh = new SizeF(OriginalW * w, OriginalH * h);

                    g.FillRectangle(backBrush, new RectangleF(TL, wh));

                    Font = FontResize(g, wh.Width, wh.Height);

                    maxNum2 = maxName2 = maxType2 = maxSize2 = 0;
                    MaxResize(g, ref maxNum2, ref maxName2, ref maxType2, ref maxSize2, Font);

                    // The base cursor is reused here: y steps down per row, and x is expected to
                    // be 0 at the start of each row, which the reset at the row's end keeps true.
                    this.y = TL.Y;

                    for (i = 0, j = 1; i < count; i++)
                    {
                        if (size[i].Length > 0)
                        {
                            if (TokenStyle == NumEnum.Digits)
                            {
                                // Row numbers come from j, not i. Example: sizes "1 MB", "", "2
                                // MB" draw "1.", blank, "2." with TokenAfter ".".
                                g.DrawString((j++).ToString() + TokenAfter, Font, foreBrush, new RectangleF(this.x += TL.X, this.y, maxNum2, Font.GetHeight(g)), numFormat);
                            }
                            else
                            {
                                g.DrawString(Token, Font, foreBrush, new RectangleF(this.x += TL.X, this.y, maxNum2, Font.GetHeight(g)), numFormat);
                            }
                        }
                        else
                        {
                            g.DrawString("", Font, foreBrush, new RectangleF(this.x += TL.X, this.y, maxNum2, Font.GetHeight(g)), numFormat);
                        }
                        g.DrawString(name[i] + dx3, Font, foreBrush, new RectangleF(this.x += maxNum2, this.y, maxName, Font.GetHeight(g) * 1.2f), nameFormat);
                        g.DrawString(type[i] + dx4, Font, foreBrush, new RectangleF(this.x += maxName2, this.y, maxType, Font.GetHeight(g) * 1.2f), typeFormat);

                        // The size cell starts at the end of the type column, pulled back by a
                        // tenth of the widest size text.
                        left2 = (this.x + maxType2 - maxSize2 * 0.1f);
                        // The width is at least the widest size text, and grows to reach the right
                        // edge of the box (TL.X plus its width) when there is more room.
                        width2 = Math.Max(maxSize2, ((OriginalW * w + (OriginalX * w / BGW) + x) - left2));
                        g.DrawString(size[i], Font, foreBrush, new RectangleF(left2, this.y, width2, Font.GetHeight(g)), sizeFormat);

                        this.y += (Font.GetHeight(g) * 1.2f);
                        this.x = 0;
                    }
                    // FontResize returns a new font whenever count is above zero, so Print
                    // releases it here.
                    Font.Dispose();
                }
            }
            else//20180913 수정 테이블 없을 때도 벡안색 출력
            {
                TL = new PointF((OriginalX * w / BGW) + x, (OriginalY * h / BGH) + y);
                wh = new SizeF(OriginalW * w, OriginalH * h);
                g.FillRectangle(backBrush, new RectangleF(TL, wh));
            }
        }

        public override void Draw(Graphics g)
        {
            if (count > 0)
            {
                g.FillRectangle(backBrush, Left, Top, Width, Height);

                // Assigning to the control's Font does not compound across repaints, since
                // FontResize only takes family and style from Font and rebuilds the size from a
                // size-1 font.
                Font = FontResize(g, Width, Height);

                maxNum2 = maxName2 = maxType2 = maxSize2 = 0;
                MaxResize(g, ref maxNum2, ref maxName2, ref maxType2, ref maxSize2, Font);

                y = Top;
                for (i = 0, j = 1; i < count; i++)
                {
                    if (size[i].Length > 0)
                    {
                        if (TokenStyle == NumEnum.Digits)
                        {
                            g.DrawString((j++).ToString() + TokenAfter, Font, foreBrush, new RectangleF(x = x + Left, y, maxNum2, Font.GetHeight(g)), numFormat);
                        }
                        else
                        {
                            g.DrawString(Token, Font, foreBrush, new RectangleF(x = x + Left, y, maxNum2, Font.GetHeight(g)), numFormat);
                        }
                    }
                    else
                    {
                        g.DrawString("", Font, foreBrush, new RectangleF(x = x + Left, y, maxNum2, Font.GetHeight(g)), numFormat);
                    }
                    g.DrawString(name[i] + dx3, Font, foreBrush, new RectangleF(x = x + maxNum2, y, maxName, Font.GetHeight(g) * 1.2f), nameFormat);
                    g.DrawString(type[i] + dx4, Font, foreBrush, new RectangleF(x = x + maxName2, y, maxType, Font.GetHeight(g)*1.2f), typeFormat);
                    left = (x + maxType2 - maxSize2 * 0.1f);
                    // The size cell stretches to the control's right edge, but never narrower than
                    // the widest size text.
                    width = Math.Max(maxSize2, (Right - left));
                    g.DrawString(size[i], Font, foreBrush, new RectangleF(left, y, width, Font.GetHeight(g)), sizeFormat);
                    y += (Font.GetHeight(g) * 1.2f);
                    x = 0;
                }
            }
            else//20180913 수정 테이블 없을 때도 벡안색 출력
            {
                g.FillRectangle(backBrush, Left, Top, Width, Height);
                // With no rows a light grey outline is drawn so the empty control stays visible on
                // screen.
                g.DrawRectangle(Pens.LightGray, Left, Top, Width, Height);
            }
        }


        /// <summary>
        /// The ref parameters shadow the fields of the same names; the number width is assigned
        /// outright, but the other three only grow from their incoming values. The number column is
        /// sized from count's digits, which is at least as wide as any row number j reaches.
        /// </summary>
        public void MaxResize(Graphics g, ref float maxNum2, ref float maxName2, ref float maxType2, ref float maxSize2, Font Font)
        {
            if (TokenStyle == NumEnum.Digits)
            {
                maxNum2 = g.MeasureString(count.ToString() + TokenAfter + dx1, Font).Width;
            }
            else
            {
                maxNum2 = g.MeasureString(Token + dx1, Font).Width;
            }

            for (i = 0; i < count; i++)
            {
                if (g.MeasureString(name[i] + dx3, Font).Width > maxName2)
                {
                    maxName2 = g.MeasureString(name[i] + dx3, Font).Width;
                }
                if (g.MeasureString(type[i] + dx4fake, Font).Width > maxType2)
                {
                    maxType2 = g.MeasureString(type[i] + dx4fake, Font).Width;
                }
                if (g.MeasureString(size[i], Font).Width > maxSize2)
                {
                    maxSize2 = g.MeasureString(size[i], Font).Width;
                }
            }
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            if (this != null)
            {
                // Keeps the text brush used by Draw and Print in step with ForeColor.
                foreBrush.Color = ForeColor;
            }
        }
        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
        }

        public Font FontResize(Graphics grfx, float Width, float Height)
        {
            if (count > 0)
            {
                // All widths are first measured with a size-1 font so they can be scaled linearly
                // to the target size.
                Font tempFont = new Font(Font.FontFamily, 1, Font.Style);
                string maxTXT = "";
                max2 = max3 = max4 = 0;
                max2W = max3W = max4W = 0;

                string TestTXT;

                if (TokenStyle == NumEnum.Digits)
                {
                    TestTXT = count.ToString() + TokenAfter + dx1;
                }
                else
                {
                    TestTXT = Token + dx1;
                }

                for (i = 0; i < count; i++)
                {
                    if (grfx.MeasureString(name[i] + dx3, tempFont).Width > max2W)
                    {
                        max2W = grfx.MeasureString(name[i] + dx3, tempFont).Width;
                        max2 = i;
                    }
                    if (grfx.MeasureString(type[i] + dx4fake, tempFont).Width > max3W)
                    {
                        max3W = grfx.MeasureString(type[i] + dx4fake, tempFont).Width;
                        max3 = i;
                    }
                    if (grfx.MeasureString(size[i], tempFont).Width > max4W)
                    {
                        max4W = grfx.MeasureString(size[i], tempFont).Width;
                        max4 = i;
                    }
                }
                // The fitting text combines the number text with the widest name, type and size
                // found, even when they come from different rows.
                maxTXT = TestTXT + name[max2] + dx3 + type[max3] + dx4fake + size[max4];
                float textSize, textSize2;

                // Fonts scale linearly, so height at size 1 gives the size that stacks count rows
                // into Height, with the 20% extra per row that Draw and Print step by. Example:
                // Height 120, count 5, measured height 2 gives 120 / (2 * 1.2 * 5) = 10.
                textSize = Height / (grfx.MeasureString(maxTXT, tempFont).Height * 1.2f * count);

                tempFont.Dispose();
                tempFont = new Font(Font.FontFamily, textSize, Font.Style);

                // The ratio of the available width to that text's width at the height-based size.
                // Example: Width 150 and a text 200 wide give 0.75.
                textSize2 = Width / grfx.MeasureString(maxTXT, tempFont).Width;
                tempFont.Dispose();
                // The size shrinks only when the text would overflow; with the ratio 0.75, a size
                // of 10 becomes 7.5, while a ratio above 1 leaves it unchanged.
                if (textSize2 < 1f) textSize *= textSize2;
                return new Font(Font.FontFamily, textSize, Font.Style);
            }
            else
                return Font;
        }
        //-------------------------------------------------------------------
        public void Add(string name, string type, string size)
        {
            this.name.Add(name);
            this.type.Add(type);
            this.size.Add(size);

            this.count++;
            // Only this control's area on the parent is repainted.
            if (Parent != null) Parent.Invalidate(this.Bounds);
        }
        public void Remove(int num)
        {
            // RemoveAt throws on a bad index at the first list, before any list or count changes.
            // Afterwards the whole parent and its children are repainted, since the rows below
            // shift up.
            name.RemoveAt(num);
            type.RemoveAt(num);
            size.RemoveAt(num);
            count--;
            if (Parent != null) Parent.Invalidate(true);
        }

        public void Clear()
        {
            name.Clear();
            type.Clear();
            size.Clear();
            // Unlike Add and Remove, Clear triggers no repaint.
            count = 0;
        }

        public NumEnum TokenStyle
        {
            get { return _TokenStyle; }
            // Setting the style repaints the control's area because it changes the first column's
            // text and width.
            set { _TokenStyle = value; if (Parent != null) Parent.Invalidate(this.Bounds); }
        }

        public string Token
        {
            get { return _Token; }
            set { _Token = value; if (Parent != null) Parent.Invalidate(this.Bounds); }
        }
    }
}
