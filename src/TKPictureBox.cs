using System;
using System.Drawing;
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
        public void SaveImage(ref BinaryWriter bw, int number) {
        }
        public void Restore2(BinaryReader br) {
        }
        public TKPictureBox MyCopy() {
            var p = new TKPictureBox();
            p.CopyFrom(this);
            return p;
        }
        public void CopyFrom(TKPictureBox pic) {
        }
    }
}
