using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Take_Covers {
    /// <summary>
    /// A picture layer.
    /// </summary>
    public class TKPictureBox : TKControl {
        public Image Image;
        public void Load(string file) {
            Image = Image.FromFile(file);
        }
        public override void Draw(Graphics g) {
            g.DrawImage(Image, Left, Top, Width, Height);
        }
        public override void Print(Graphics g, float x, float y, float w, float h) {
            // Placed like the other layers: position scaled from the stored layout size, size as
            // fractions of the target; pictures 15 or more units above the area are skipped.
            PointF drawPoint = new PointF(OriginalX * w / BGW + x, OriginalY * h / BGH + y);
            if (drawPoint.Y - y > -15) {
                SizeF drawSize = new SizeF(OriginalW * w, OriginalH * h);
                g.DrawImage(Image, drawPoint.X, drawPoint.Y, drawSize.Width, drawSize.Height);
            }
        }
        /// <summary>
        /// Writes the layer data through TKControl.Save (type name first), then the picture as
        /// PNG bytes with their length; Restore2 reads it back in the same order.
        /// </summary>
        public void SaveImage(ref BinaryWriter bw, int number) {
            base.Save(ref bw);
            MemoryStream ms = new MemoryStream();
            Image.Save(ms, ImageFormat.Png);
            bw.Write((int)ms.Length);
            bw.Write(ms.ToArray());
        }
        /// <summary>
        /// Expects the type name to have been read already by the caller. The picture's stream
        /// stays open, as the image needs it.
        /// </summary>
        public void Restore2(BinaryReader br) {
            Restore(br);
            int length = br.ReadInt32();
            Image = Image.FromStream(new MemoryStream(br.ReadBytes(length)));
        }
        public TKPictureBox MyCopy() {
            var p = new TKPictureBox();
            p.CopyFrom(this);
            return p;
        }
        /// <summary>
        /// The Image object is shared: a picture is never changed in place.
        /// </summary>
        public void CopyFrom(TKPictureBox pic) {
            OriginalX = pic.OriginalX;
            OriginalY = pic.OriginalY;
            OriginalW = pic.OriginalW;
            OriginalH = pic.OriginalH;
            BGW = pic.BGW;
            BGH = pic.BGH;
            Image = pic.Image;
        }
    }
}
