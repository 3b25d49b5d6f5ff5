/*
 * Draws crop marks with QuickPrint.DrawAnchors on a white 60×60 bitmap and checks the pixels
 * around and inside the box.
 */
using System.Drawing;
using System.Drawing.Imaging;
using Take_Covers;
using Xunit;

namespace TakeCovers.Tests {
    public class ShareTests {
        // Crop marks lie just outside the printed box: the box itself stays blank.
        [Fact]
        public void DrawAnchorsMarksTheCornersOutsideTheBox() {
            using (var bmp = new Bitmap(60, 60))
            using (var g = Graphics.FromImage(bmp)) {
                g.Clear(Color.White);
                QuickPrint.DrawAnchors(15, 15, 30, 30, g);
                // (10,15) lies left of the top-left corner at (15,15), and (45,50) lies below the
                // bottom-right corner at (45,45).
                Assert.NotEqual(Color.White.ToArgb(), bmp.GetPixel(10, 15).ToArgb());
                Assert.NotEqual(Color.White.ToArgb(), bmp.GetPixel(45, 50).ToArgb());
                // Every pixel strictly inside the box, 16 to 44 on each axis, stays white.
                for (int x = 16; x < 45; x++)
                    for (int y = 16; y < 45; y++)
                        Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(x, y).ToArgb());
            }
        }
    }
}
