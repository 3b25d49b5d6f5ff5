/*
 * Keeps a numbered track list as three parallel string lists (artist, title, time) and renders it
 * as three columns: a number or fixed token, the artist-separator-title text, and a right-aligned
 * time. Draw paints on screen inside the control's bounds, while Print paints the same layout into
 * a page rectangle scaled from OriginalX/Y/W/H. Both first call FontResize to fit one font size to
 * the box, then MaxResize to measure column widths, in that order. Add, Remove, Edit and the token
 * properties ask the parent to repaint, and Save and Restore stream the settings and rows in one
 * fixed order.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Take_Covers {
    public class TKAudioList : TKControl {
        /// <summary>
        /// Digits numbers each row with its 1-based index followed by TokenAfter, so row index 2
        /// gives "3)"; Own draws the same Token string on every row.
        /// </summary>
        public enum NumEnum { Digits, Own }

        /// <summary>
        /// The constructor right-aligns (Far) the number and time columns and left-aligns (Near)
        /// the title column.
        /// </summary>
        public StringFormat numFormat = new StringFormat();
        public StringFormat timFormat = new StringFormat();
        public StringFormat titFormat = new StringFormat();

        /// <summary>
        /// Parallel lists: entry k of artist, title and time forms row k, and count tracks their
        /// shared length; Add, Remove, Clear and Restore change all three together.
        /// </summary>
        public List<string> artist = new List<string>();
        public List<string> title = new List<string>();
        public List<string> time = new List<string>();
        /// <summary>
        /// left and width hold the time column's rectangle for Draw, and left2 and width2 hold it
        /// for Print; each row recomputes them.
        /// </summary>
        float left, width, left2, width2;
        /// <summary>
        /// Index of the widest row and its width at font size 1, found by FontResize and used to
        /// build the sample string it sizes the font from.
        /// </summary>
        int max2;
        float max2W;

        NumEnum _TokenStyle;

        /// <summary>
        /// Every loop in the class uses this field as its counter, so no looping method may be
        /// called from inside another method's loop.
        /// </summary>
        public int i; //カウンターを埋めちゃう
        public bool WithoutArtist;
        public Graphics grfx;
        public int count;
        /// <summary>
        /// dx1 follows the number when measuring, dx2 and dx3 surround Separator between artist and
        /// title, and dx4fake is added to the title when measuring so the time column starts that
        /// much further right.
        /// </summary>
        public string dx1 = " "; //Tab文字
        public string dx2 = " "; //Tab文字
        public string dx3 = " "; //Tab文字
        public string dx4 = "  ";//Tab文字
        public string dx4fake = "mm";
        /// <summary>
        /// MaxResize sets maxTit to the width of the widest title text without dx4fake, and the
        /// title rectangles use it as their width.
        /// </summary>
        public float maxNum, maxTit, maxTim;
        public string TokenAfter = ")";
        string _Token = "";
        string _Separator = "—";

        public TKAudioList(){
            timFormat.Alignment = numFormat.Alignment = StringAlignment.Far;
            titFormat.Alignment = StringAlignment.Near;
            // grfx is made once at construction and released with the control; drawing and
            // printing use the Graphics passed in instead.
            grfx = CreateGraphics();
        }

        protected override void Dispose(bool disposing){
            // grfx is released only on an explicit dispose; during finalization the managed
            // Graphics is not touched.
            if(disposing) grfx.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a new list with the same layout, style and rows; the brushes are new SolidBrush
        /// objects of the same colors so the copy owns its own, and rows go through Add so the
        /// copy's count matches.
        /// </summary>
        public virtual TKAudioList MyCopy(){
            TKAudioList tmp = new TKAudioList();

            tmp.Font = Font;
            tmp.OriginalX = OriginalX;
            tmp.OriginalY = OriginalY;
            tmp.OriginalW = OriginalW;
            tmp.OriginalH= OriginalH;
            tmp.BGW = BGW;
            tmp.BGH = BGH;
            tmp.foreBrush = new SolidBrush(foreBrush.Color);
            tmp.backBrush = new SolidBrush(backBrush.Color);
            tmp.dx1 = dx1;
            tmp.dx2 = dx2;
            tmp.dx3 = dx3;
            tmp.dx4 = dx4;
            tmp.dx4fake = dx4fake;
            tmp.TokenStyle = TokenStyle;
            tmp.Token = Token;
            tmp.TokenAfter = TokenAfter;
            tmp.Separator = Separator;
            tmp.WithoutArtist = WithoutArtist;
            i = 0;
            while(i < count){
                tmp.Add(artist[i], title[i], time[i]);
                i++;
            }
            
            return tmp;
        }

        public virtual void CopyFrom(TKAudioList audio){
            // Clearing first makes the rows of audio replace this list's rows instead of being
            // appended.
            Clear();
            Font = audio.Font;
            OriginalX = audio.OriginalX;
            OriginalY = audio.OriginalY;
            OriginalW = audio.OriginalW;
            OriginalH = audio.OriginalH;
            BGW = audio.BGW;
            BGH = audio.BGH;
            foreBrush = new SolidBrush(audio.foreBrush.Color);
            backBrush = new SolidBrush(audio.backBrush.Color);
            dx1 = audio.dx1;
            dx2 = audio.dx2;
            dx3 = audio.dx3;
            dx4 = audio.dx4;
            dx4fake = audio.dx4fake;
            TokenStyle = audio.TokenStyle;
            Token = audio.Token;
            TokenAfter = audio.TokenAfter;
            Separator = audio.Separator;
            WithoutArtist = audio.WithoutArtist;
            i = 0;
            while(i < audio.count){
                Add(audio.artist[i], audio.title[i], audio.time[i]);
                i++;
            }
        }

        /// <summary>
        /// Writes the base fields, then these settings, then the rows; Restore must read the same
        /// fields in the same order and types, so any change here needs the matching change there.
        /// </summary>
        public override void Save(ref System.IO.BinaryWriter bw){
            base.Save(ref bw);
            bw.Write((int)TokenStyle);
            bw.Write(Token);
            bw.Write(TokenAfter);
            bw.Write(Separator);
            bw.Write(dx1);
            bw.Write(dx2);
            bw.Write(dx3);
            bw.Write(dx4);
            bw.Write(dx4fake);
            bw.Write(WithoutArtist);
            // count comes before the rows, and each row is written as artist, title, time.
            bw.Write(count);
            i = 0;
            while(i < count){
                bw.Write(artist[i]);
                bw.Write(title[i]);
                bw.Write(time[i]);
                i++;
            }
        }

        public override void Restore(System.IO.BinaryReader br){
            base.Restore(br);
            // TokenStyle is stored as an int: 1 sets Own, and any other value leaves the current
            // style as it is.
            i = br.ReadInt32();
            if(i == 1) TokenStyle = NumEnum.Own;
            Token = br.ReadString();
            TokenAfter = br.ReadString();
            Separator = br.ReadString();
            dx1 = br.ReadString();
            dx2 = br.ReadString();
            dx3 = br.ReadString();
            dx4 = br.ReadString();
            dx4fake = br.ReadString();
            WithoutArtist = br.ReadBoolean();
            // Rows are appended to the existing lists while count is taken from the stream, so
            // count equals the list lengths only when the lists start out empty.
            count = br.ReadInt32();
            i = 0;
            while(i < count){
                artist.Add(br.ReadString());
                title.Add(br.ReadString());
                time.Add(br.ReadString());
                i++;
            }
        }

        /// <summary>
        /// Maps the stored layout onto the page rectangle (x, y, w, h): the position is scaled by
        /// w/BGW and h/BGH, and the size multiplies OriginalW and OriginalH directly by w and h.
        /// With no rows, only the background box is filled.
        /// </summary>
        public override void Print(Graphics g, float x, float y, float w, float h){
            if(count > 0){
                PointF pos = new PointF(OriginalX * w / BGW + x, OriginalY * h / BGH + y);
                // Nothing is drawn when the box's top lands more than 15 units above y.
                if((pos.Y - y) > -15){
                    SizeF siz = new SizeF(OriginalW * w, OriginalH * h);
                    g.FillRectangle(backBrush, new RectangleF(pos, siz));
                    // Fitted font for this page size; it is disposed after the rows, and the
                    // control's own Font stays unchanged.
                    Font myFont = FontResize(g, siz.Width, siz.Height);
                    float maxNum2, maxTit2, maxTim2;
                    maxNum2 = maxTit2 = maxTim2 = 0;
                    MaxResize(g, ref maxNum2, ref maxTit2, ref maxTim2, myFont);
                    // Rows are laid out from the fitted font's height times 1.2 per row, the
                    // spacing used for sizing, so the last row ends inside the box.
                    this.y = pos.Y;
                    i = 0;
                    while(i < count){
                        if(TokenStyle == NumEnum.Digits){
                            // The number is drawn in a cell maxNum2 wide and right-aligned by
                            // numFormat, so numbers with different digit counts line up on their
                            // last character.
                            g.DrawString((i+1) + TokenAfter, myFont, foreBrush, new RectangleF(this.x = this.x + pos.X, this.y, maxNum2, myFont.GetHeight(g)), numFormat);
                        }
                        else{
                            g.DrawString(Token, myFont, foreBrush, new RectangleF(this.x = this.x + pos.X, this.y, maxNum2, myFont.GetHeight(g)), numFormat);
                        }
                        if(WithoutArtist){
                            g.DrawString(title[i], myFont, foreBrush, new RectangleF(this.x = this.x + maxNum2, this.y, maxTit, myFont.GetHeight(g) * 1.2f), titFormat);
                        }
                        else{
                            g.DrawString(artist[i] + dx2 + Separator +dx3 + title[i], myFont, foreBrush, new RectangleF(this.x = this.x + maxNum2, this.y, maxTit, myFont.GetHeight(g) * 1.2f), titFormat);
                        }
                        // The time cell starts at the title column plus maxTit2, pulled back by a
                        // tenth of the widest time, and reaches the box's right edge, where Far
                        // alignment puts the text. With right edge 500, left2 420 and maxTim2 50,
                        // width2 is 80; with left2 470 it stays 50, so the widest time still fits.
                        left2 = this.x + maxTit2 - maxTim2 * 0.1f;
                        width2 = System.Math.Max(maxTim2, OriginalW * w + OriginalX * w / BGW + x - left2); //右いっぱいに書く
                        g.DrawString(time[i], myFont, foreBrush, new RectangleF(left2, this.y, width2, myFont.GetHeight(g)), timFormat);
                        this.y += myFont.GetHeight(g) * 1.2f;
                        // x returns to 0 so the next row adds pos.X afresh instead of building on
                        // this row's offsets.
                        this.x = 0;
                        i++;
                    }
                    myFont.Dispose();
                }
            }
            else{
                PointF pos = new PointF(OriginalX * w / BGW + x, OriginalY * h / BGH + y);
                SizeF siz = new SizeF(OriginalW * w, OriginalH * h);
                g.FillRectangle(backBrush, new RectangleF(pos, siz));
            }
        }

        /// <summary>
        /// Screen counterpart of Print using the control's own bounds. It stores the fitted font in
        /// Font, and because FontResize starts from size 1 that stored size does not feed back into
        /// the next fit.
        /// </summary>
        public override void Draw(Graphics g){
            if(count > 0){
                g.FillRectangle(backBrush, Left, Top, Width, Height);
                Font = FontResize(g, Width, Height);
                float maxNum2, maxTit2, maxTim2;
                maxNum2 = maxTit2 = maxTim2 = 0;
                MaxResize(g, ref maxNum2, ref maxTit2, ref maxTim2, Font);
                y = Top;
                i = 0;
                while(i < count){
                    if(TokenStyle == NumEnum.Digits){
                        g.DrawString((i+1) + TokenAfter, Font, foreBrush, new RectangleF(x = x + Left, y, maxNum2, Font.GetHeight(g)), numFormat);
                    }
                    else{
                        g.DrawString(Token, Font, foreBrush, new RectangleF(x = x + Left, y, maxNum2, Font.GetHeight(g)), numFormat);
                    }
                    if(WithoutArtist){
                        g.DrawString(title[i], Font, foreBrush, new RectangleF(x = x + maxNum2, y, maxTit, Font.GetHeight(g) * 1.2f), titFormat);
                    }
                    else{
                        g.DrawString(artist[i] + dx2 + Separator +dx3 + title[i], Font, foreBrush, new RectangleF(x = x + maxNum2, y, maxTit, Font.GetHeight(g) * 1.2f), titFormat);
                    }
                    left = x + maxTit2 - maxTim2 * 0.1f;
                    // Same time-column rule as Print, with the control's Right as the right edge.
                    width = System.Math.Max(maxTim2, Right - left); //右いっぱいに書く
                    g.DrawString(time[i], Font, foreBrush, new RectangleF(left, y, width, Font.GetHeight(g)), timFormat);
                    y += Font.GetHeight(g) * 1.2f;
                    x = 0;
                    i++;
                }
            }
            else{
                g.FillRectangle(backBrush, Left, Top, Width, Height);
                // An empty list gets a light gray outline so the box stays visible on screen;
                // Print draws no outline.
                g.DrawRectangle(Pens.LightGray, Left, Top, Width, Height);
            }
        }

        // 最大の大きさはGDIに任せる
        public void MaxResize(Graphics g, ref float maxNum2, ref float maxTit2, ref float maxTim2, Font Font){
            // The numbering width is measured on count, the largest number: 12 rows with ")"
            // measure "12)" plus dx1.
            if(TokenStyle == NumEnum.Digits){
                maxNum2 = g.MeasureString(count.ToString() + TokenAfter + dx1, Font).Width;
            }
            else{
                maxNum2 = g.MeasureString(Token + dx1, Font).Width;
            }
            if(WithoutArtist){
                i = 0;
                while(i < count){
                    // maxTit2 includes dx4fake and places the time column; maxTit, the same row
                    // without dx4fake, is the title cell width. Both come from the row that is
                    // widest with dx4fake.
                    if(g.MeasureString(title[i] + dx4fake, Font).Width > maxTit2){
                        maxTit2 = g.MeasureString(title[i] + dx4fake, Font).Width;
                        maxTit = g.MeasureString(title[i], Font).Width;
                    }
                    if(g.MeasureString(time[i], Font).Width > maxTim2) maxTim2 = g.MeasureString(time[i], Font).Width;
                    i++;
                }
            }
            else{
                i = 0;
                while(i < count){
                    // Measured in the artist-title order that Draw and Print use.
                    if(g.MeasureString(artist[i] + dx2 + Separator + dx3 + title[i] + dx4fake, Font).Width > maxTit2){
                        maxTit2 = g.MeasureString(artist[i] + dx2 + Separator + dx3 + title[i] + dx4fake, Font).Width;
                        maxTit = g.MeasureString(artist[i] + dx2 + Separator + dx3 + title[i], Font).Width;
                    }
                    if(g.MeasureString(time[i], Font).Width > maxTim2) maxTim2 = g.MeasureString(time[i], Font).Width;
                    i++;
                }
            }
        }

        /// <summary>
        /// Keeps foreBrush in step with ForeColor so a color change shows in the next Draw.
        /// </summary>
        protected override void OnForeColorChanged(EventArgs e){
            base.OnForeColorChanged(e);
            if(this != null) foreBrush.Color = ForeColor;
        }

        protected override void OnResize(EventArgs eventargs){
            base.OnResize(eventargs);
        }

        /// <summary>
        /// Returns a new Font that the caller owns, or the control's own Font when the list is
        /// empty. It picks the widest row by measuring artist plus title at size 1, then fits the
        /// size using the full row text with number, separators, dx4fake and the sample time
        /// "mm:mm".
        /// </summary>
        public Font FontResize(Graphics grfx, float Width, float Height){
            if(count > 0){
                Font resizeFont = new Font(Font.FontFamily, 1, Font.Style);
                string maxNumFormat = "";
                max2 = 0;
                max2W = 0.0f;
                string NumFormat;
                if(TokenStyle == NumEnum.Digits){
                    NumFormat = count.ToString() + TokenAfter + dx1;
                }
                else{
                    NumFormat = Token + dx1;
                }
                float Num2, Ratio;
                if(WithoutArtist){
                    i = 0;
                    while(i < count){
                        if(grfx.MeasureString(title[i], resizeFont).Width > max2W){
                            max2W = grfx.MeasureString(title[i], resizeFont).Width;
                            max2 = i;
                        }
                        i++;
                    }
                    maxNumFormat = NumFormat + title[max2] + dx4fake + "mm:mm";
                }
                else{
                    i = 0;
                    while(i < count){
                        if(grfx.MeasureString(artist[i] + title[i], resizeFont).Width > max2W){
                            max2W = grfx.MeasureString(artist[i] + title[i], resizeFont).Width;
                            max2 = i;
                        }
                        i++;
                    }
                    maxNumFormat = NumFormat + artist[max2] + dx2 + Separator + dx3 + title[max2] + dx4fake + "mm:mm";
                }
                // Font size fitted to height: a size-1 measure of the widest row times 1.2 per
                // row, the row step of Draw and Print, so Height 180, line height 1.5 and 10 rows
                // give 180 / (1.5 * 1.2 * 10) = 10.
                Num2 = Height / (grfx.MeasureString(maxNumFormat, resizeFont).Height * 1.2f * count);
                resizeFont.Dispose();
                resizeFont = new System.Drawing.Font(Font.FontFamily, Num2, Font.Style);
                // Width check at the height-fitted size: a line wider than Width shrinks the size
                // in proportion, so Width 300 and a 400-wide line give Ratio 0.75 and size 10
                // becomes 7.5; a narrower line leaves the size as it is.
                Ratio = Width / grfx.MeasureString(maxNumFormat, resizeFont).Width;
                resizeFont.Dispose();
                if(Ratio < 1) Num2 *= Ratio;
               return new System.Drawing.Font(Font.FontFamily, Num2, Font.Style);
            }
            else{
                return Font;
            }
        }

        /// <summary>
        /// Appends one row and repaints only this control's area of the parent.
        /// </summary>
        public void Add(string art, string tit, string tim){
            artist.Add(art);
            title.Add(tit);
            time.Add(tim);
            count++;
            if(Parent != null){
                Parent.Invalidate(Bounds);
            }
        }
        /// <summary>
        /// num must be between 0 and count-1; a bad index makes the first RemoveAt throw before any
        /// list or count changes, so the lists stay in step.
        /// </summary>
        public void Remove(int num){
            artist.RemoveAt(num);
            title.RemoveAt(num);
            time.RemoveAt(num);
            count--;
            if(Parent != null){
                Parent.Invalidate(true);
            }
        }
        /// <summary>
        /// Empties all rows and sets count to 0 without asking the parent to repaint.
        /// </summary>
        public void Clear(){
            artist.Clear();
            title.Clear();
            time.Clear();
            count = 0;
        }
        /// <summary>
        /// Replaces row num in place; count is unchanged, and the whole parent is repainted
        /// together with its children.
        /// </summary>
        public void Edit(int num, string art, string tit, string tim){
            artist[num] = art;
            title[num] = tit;
            time[num] = tim;
            if(Parent != null){
                Parent.Invalidate(true);
            }
        }

        /// <summary>
        /// Setting TokenStyle, Token or Separator repaints this control's area so the new numbering
        /// or separator shows.
        /// </summary>
        public NumEnum TokenStyle{
            get{
                return _TokenStyle;
            }
            set{
                _TokenStyle = value;
                if(Parent != null){
                    Parent.Invalidate(Bounds);
                }
            }
        }
        public string Token{
            get{
                return _Token;
            }
            set{
                _Token = value;
                if(Parent != null){
                    Parent.Invalidate(Bounds);
                }
            }
        }
        public string Separator{
            get{
                return _Separator;
            }
            set{
                _Separator = value;
                if(Parent != null){
                    Parent.Invalidate(Bounds);
                }
            }
        }
    }
}
