/*
 * Keeps a text box's placement against a background, stored as pixel offsets and size fractions,
 * together with its font, text, colours, style and alignment. SaveValues, NewLocation and NewSize
 * record the geometry; Save writes everything to a binary stream and Restore reads it back in the
 * same order. Print and Draw do nothing here and are left for subclasses. The control starts
 * hidden, and setting Style or Text invalidates the parent over Bounds.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace Take_Covers 
{
	public class TKControl : Control
	{
		public SolidBrush foreBrush = new SolidBrush(Color.Black);
		public SolidBrush textBrush;
		public StyleEnum _Style;
		public float x, y;
		public Point point = new Point(0,0);
		public StringFormat stringFormat = new StringFormat();
		
		/// <summary>
		/// OriginalX and OriginalY are pixel offsets from the background's top-left corner.
		/// OriginalW and OriginalH are fractions of the background's size, so a width of 50 on a
		/// 200-wide background gives 0.25. BGW and BGH keep the background size those values were
		/// measured against.
		/// </summary>
		public float OriginalW, OriginalH, OriginalX, OriginalY;
		public float BGW, BGH;

		public Font FirstFont;
		public int FirstWidth, FirstHeight;
		public int FirstX, FirstY;

		public enum StyleEnum
		{
			Standard = 0,
			Full = 1
		}
		
		/// <summary>
		/// Upper-left, upper-right and lower-left corners, which a subclass fills as the target of
		/// a stretch matrix.
		/// </summary>
		public PointF[] points = new PointF[3];

		public TKControl()
		{
			Visible = false;
		}
		
		protected string _Text = "Text";
		
		public StyleEnum Style
		{
			set	
			{
				_Style = value;
				
				if (Parent != null)
					Parent.Invalidate(Bounds);
			}
			get
			{
				return _Style;
			}
		}
		
		public string Text
		{ 
			set 
			{
				_Text = value;
				
				if (Parent != null)
					Parent.Invalidate(Bounds);
			}
			get { return _Text; }
		}
		/// <summary>
		/// Alpha is 0, so the background fill is fully transparent until a colour is set or
		/// restored.
		/// </summary>
		public SolidBrush backBrush = new SolidBrush(Color.FromArgb(0, Color.White));
		public Pen frontPen = new Pen(Brushes.Black, 0.1f);

		/// <summary>
		/// Field order must match Restore exactly. The type name is written first, but Restore
		/// begins at OriginalX, so the reader must take the name off the stream before calling it.
		/// Alignment is stored as a single flag: 0 for Near, 1 for anything else.
		/// </summary>
		public virtual void Save(ref BinaryWriter bw)
		{
			// Label data
			bw.Write(this.GetType().Name);
			bw.Write(this.OriginalX);
			bw.Write(this.OriginalY);
			bw.Write(this.OriginalW);
			bw.Write(this.OriginalH);
			bw.Write(this.BGW);
			bw.Write(this.BGH);
			bw.Write(this.Font.FontFamily.Name);
			bw.Write(this.Font.Size);
			bw.Write((int)this.Font.Style);
			bw.Write(this.Text);
			bw.Write(this.foreBrush.Color.ToArgb());
			bw.Write(this.backBrush.Color.ToArgb());
			bw.Write((int)this.Style);
			if (this.stringFormat.Alignment == StringAlignment.Near)
				bw.Write(0);
			else
				bw.Write(1);
		}
		
		public virtual void Restore(BinaryReader br)
		{
			this.OriginalX = br.ReadSingle();
			this.OriginalY = br.ReadSingle();
			this.OriginalW = br.ReadSingle();
			this.OriginalH = br.ReadSingle();
			this.BGW = br.ReadSingle();
			this.BGH = br.ReadSingle();
			int argb;

			int code;

			// first font
			string fontName;
			float fontsize;
			int fontstyle;
			FontStyle myStyle;
			fontName = br.ReadString();
			fontsize = br.ReadSingle();
			fontstyle = br.ReadInt32();
			myStyle = FontStyle.Regular;
			// Peels off the style bits from highest to lowest, matching FontStyle's values; for
			// example, 5 yields Underline, then Bold, leaving 0.
			if (fontstyle >= 8)
			{
				myStyle |= FontStyle.Strikeout;
				fontstyle -= 8;
			}
			if (fontstyle >= 4)
			{
				myStyle |= FontStyle.Underline;
				fontstyle -= 4;
			}
			if (fontstyle >= 2)
			{
				myStyle |= FontStyle.Italic;
				fontstyle -= 2;
			}
			if (fontstyle >= 1)
			{
				myStyle |= FontStyle.Bold;
				fontstyle -= 1;
			}
			this.Font = new Font(fontName, fontsize, myStyle);

			this.Text = br.ReadString();
			argb = br.ReadInt32();
			this.foreBrush = new SolidBrush(Color.FromArgb(argb));
			argb = br.ReadInt32();
			this.backBrush = new SolidBrush(Color.FromArgb(argb));
			
			// A style code other than 0 or 1 leaves Style unchanged.
			code = br.ReadInt32();
			if (code == 0)
				this.Style = StyleEnum.Standard;
			else if (code == 1)
				this.Style = StyleEnum.Full;
			
			// Any non-zero code restores text centred both ways, so a Far alignment comes back as
			// Center.
			code = br.ReadInt32();
			if (code == 0)
			{
				this.stringFormat.Alignment = StringAlignment.Near;
				this.stringFormat.LineAlignment = StringAlignment.Near;
			}
			else
			{
				this.stringFormat.Alignment = StringAlignment.Center;
				this.stringFormat.LineAlignment = StringAlignment.Center;
			}
		}
		
		public void SaveValues(float BGWidth, float BGHeight, float BGLeft, float BGTop)
		{
			this.OriginalW = this.Width / BGWidth;
			this.OriginalH = this.Height / BGHeight;
			this.OriginalX = this.Left - BGLeft;
			this.OriginalY = this.Top - BGTop;
			
			this.FirstX = this.Left;
			this.FirstY = this.Top;
			this.FirstWidth = this.Width;
			this.FirstHeight = this.Height;
			
			this.BGW = BGWidth;
			this.BGH = BGHeight;
			
			this.FirstFont = this.Font;
		}
		
		public void NewLocation(Point point, float BGX, float BGY, float BGW, float BGH)
		{
			// A coordinate of 0 leaves that offset as it was; the background size is always
			// updated.
			if (point.X != 0)
				this.OriginalX = point.X - BGX;
			if (point.Y != 0)
				this.OriginalY = point.Y - BGY;

			this.BGW = BGW;
			this.BGH = BGH;
		}

		public void NewSize(float Width, float Height, float BGW, float BGH)
		{
			// A width or height of 0 or less leaves its fraction unchanged.
			if (Width > 0f)
				this.OriginalW = Width / BGW;
			if (Height > 0f)
				this.OriginalH = Height / BGH;
		}
		
		public virtual void Print(Graphics g, float x, float y, float w, float h)
		{
						
		}
		
		public virtual void Draw(Graphics g)
		{
			
		}
	}

	public class TKAbstractLabel : TKControl
	{
		public System.Drawing.Drawing2D.GraphicsPath path;
		
		public System.Drawing.SizeF sizeF = new System.Drawing.SizeF();
		
		public TKAbstractLabel()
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

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged (e);
			this.Invalidate();
		}
		/// <summary>
		/// Keeps the brush used for drawing text in step with ForeColor.
		/// </summary>
		protected override void OnForeColorChanged(EventArgs e)
		{
			base.OnForeColorChanged(e);
			if (this != null)
				this.foreBrush.Color = this.ForeColor;
		}	
	
	
	}
}
