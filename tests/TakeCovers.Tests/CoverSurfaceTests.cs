/*
 * Four xUnit tests on a CD cover and its front panel, built directly without showing any window.
 * One saves a cover with a layer of each type and two backgrounds to a memory stream and restores
 * it into a new CD. One draws a track list and checks its measured title width. One records five
 * kinds of edits and undoes them in turn. One paints the panel and checks where the selection's
 * handles land.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using Take_Covers;
using Xunit;

namespace TakeCovers.Tests {
    public class CoverSurfaceTests {
        /// <summary>
        /// Only pixel (1, 1) gets the colour, so reading that pixel after a round trip tells which
        /// picture came back.
        /// </summary>
        static Bitmap Picture(Color c) {
            var b = new Bitmap(4, 3);
            b.SetPixel(1, 1, c);
            return b;
        }

        // Every layer type, a picture layer and backgrounds on the front (read inside the marker
        // loop) and the disc (read after it) come back from the cover file as they were saved.
        [Fact]
        public void SavedCoverReopensWithLayersPictureAndBackgrounds() {
            var cd = new CD();
            TKControl[] all = { new TKLabel(), new TKVertUpLabel(), new TKVertDownLabel(), new TKDownLabel(),
                new TKPictureBox { Image = Picture(Color.Red) }, new TKAudioList(), new TKFileList(),
                new TKLine(), new TKRectangle(true), new TKEllipse() };
            // Each layer's index goes into OriginalX, so the check on OriginalX below proves order
            // as well as values survive.
            for (int i = 0; i < all.Length; i++) {
                all[i].OriginalX = i;
                all[i].BGW = all[i].BGH = 100;
                cd.panelFront.layers.Add(all[i]);
            }
            cd.panelFront.image = Picture(Color.Blue);
            cd.panelDisc.image = Picture(Color.Lime);
            var ms = new MemoryStream();
            var bw = new BinaryWriter(ms);
            cd.Save(ref bw, "");
            ms.Position = 0;
            var back = new CD();
            // The stream starts with the cover's type name, which the caller reads before calling
            // Restore; Restore returns true when the rest reads back.
            Assert.Equal("CD", new BinaryReader(ms).ReadString());
            Assert.True(back.Restore(new BinaryReader(ms), ""));

            var layers = back.panelFront.layers;
            Assert.Equal(all.Select(c => c.GetType()), layers.Select(c => c.GetType()));
            Assert.Equal(Enumerable.Range(0, all.Length).Select(i => (float)i), layers.Select(c => c.OriginalX));
            // Index 4 is the picture layer in the array above.
            var pic = (TKPictureBox)layers[4];
            Assert.Equal(new Size(4, 3), pic.Image.Size);
            Assert.Equal(Color.Red.ToArgb(), ((Bitmap)pic.Image).GetPixel(1, 1).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), ((Bitmap)back.panelFront.image).GetPixel(1, 1).ToArgb());
            Assert.Equal(Color.Lime.ToArgb(), ((Bitmap)back.panelDisc.image).GetPixel(1, 1).ToArgb());
            // The booklet and back were given no background, so they must restore as null.
            Assert.Null(back.panelBooklet.image);
            Assert.Null(back.panelBack.image);
        }

        // The widest row has no artist, so it is drawn as " — title": the title box MaxResize
        // measures is as wide as that row, or its last word wraps out of the box.
        [Fact]
        public void TrackRowWithoutArtistFitsItsTitleBox() {
            // count matches the three entries given to each of artist, title and time.
            var list = new TKAudioList { Width = 300, Height = 60, count = 3 };
            list.artist.AddRange(new[] { "Bo Dee", "", "Cy" });
            list.title.AddRange(new[] { "Up", "Extraordinarily", "Go" });
            list.time.AddRange(new[] { "01:00", "02:00", "03:00" });
            using (var b = new Bitmap(300, 60))
            using (var g = Graphics.FromImage(b)) {
                list.Draw(g);
                // Track 1 has an empty artist, so its row is built from dx2, the separator, dx3
                // and the title.
                string row = list.dx2 + list.Separator + list.dx3 + list.title[1];
                Assert.True(list.maxTit >= g.MeasureString(row, list.Font).Width);
            }
        }

        // Paste (Created), z-order (IndexChanged), text (Modified) and delete (Removed) mark the
        // cover changed, and Undo reverts them one by one, newest first.
        [Fact]
        public void UndoRevertsEachKindOfStepNewestFirst() {
            var cd = new CD { MdiParent = new MDIParent("") };
            var p = cd.panelFront;
            cd.CreateFromClipboard(new TKLabel { Text = "A" });
            Assert.Equal("CD *", cd.Text);
            cd.CreateFromClipboard(new TKRectangle());
            TKControl label = p.layers[0], rect = p.layers[1];
            // After ZOrder(0) the layers are rect then label, so index 1, selected next, is the
            // label.
            cd.ZOrder(0);
            cd.ShowHightlight(p, 1);
            cd.TextChange("B");
            cd.DeleteObject();
            Assert.Equal(new[] { rect }, p.layers);

            // Each Undo reverts one step, newest first: the delete (label back at 1, text still
            // B), then the text (A), then the z-order (rect back at 1), then the rectangle's
            // paste.
            p.Undo();
            Assert.Equal(new[] { rect, label }, p.layers);
            Assert.Equal("B", label.Text);
            p.Undo();
            Assert.IsType<TKLabel>(p.layers[1]);
            Assert.Equal("A", p.layers[1].Text);
            p.Undo();
            Assert.Same(rect, p.layers[1]);
            p.Undo();
            Assert.Single(p.layers);
            // The last layer is selected first so the final Undo has a highlight and a selection
            // to clear.
            cd.ShowHightlight(p, 0);
            p.Undo();
            Assert.Empty(p.layers);
            Assert.False(p.highlight);
            Assert.Null(p.selected);
        }
    
        // The handles the mouse handlers hit-test sit on the selection's corners and edges once
        // the part has painted.
        [Fact]
        public void PaintPlacesTheResizeHandlesOnTheSelection() {
            var cd = new CD();
            var p = cd.panelFront;
            // OriginalW and OriginalH are fractions of the panel, here 0.4 and 0.2.
            var r = new TKRectangle { BGW = 100, BGH = 100, OriginalX = 10, OriginalY = 20, OriginalW = 0.4f, OriginalH = 0.2f };
            p.layers.Add(r);
            p.selected = r;
            p.highlight = true;
            // DrawToBitmap runs the panel's paint without showing it, and the handles are placed
            // there.
            p.DrawToBitmap(new Bitmap(p.Width, p.Height), new Rectangle(0, 0, p.Width, p.Height));
            Rectangle b = r.Bounds;
            Assert.Equal(b, p.region);
            Assert.True(b.Width > 0 && b.Height > 0);
            // The four corner handles each contain a corner of the bounds; the four edge handles
            // contain the midpoint of their edge.
            Assert.True(p.tokenLU.Bounds.Contains(b.Left, b.Top));
            Assert.True(p.tokenRD.Bounds.Contains(b.Right, b.Bottom));
            Assert.True(p.tokenRU.Bounds.Contains(b.Right, b.Top));
            Assert.True(p.tokenLD.Bounds.Contains(b.Left, b.Bottom));
            Assert.True(p.tokenL.Bounds.Contains(b.Left, b.Top + b.Height / 2));
            Assert.True(p.tokenR.Bounds.Contains(b.Right, b.Top + b.Height / 2));
            Assert.True(p.tokenU.Bounds.Contains(b.Left + b.Width / 2, b.Top));
            Assert.True(p.tokenD.Bounds.Contains(b.Left + b.Width / 2, b.Bottom));
        }
    }
}
