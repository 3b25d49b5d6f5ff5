using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace Take_Covers {
    /// <summary>
    /// One part of a cover: a double-buffered panel holding the part's layers. The part's Paint
    /// handler draws the background and the layers; this panel then draws the selection frame
    /// and the rubber band on top.
    /// </summary>
    public class FlicklessPanel : Panel {
        public enum ResizeEnum { none, R, D, RD, L, U, LU, RU, LD }
        /// <summary>A resize handle: not a child control, only the bounds the mouse handlers hit-test.</summary>
        public class Token {
            public Rectangle Bounds;
        }
        /// <summary>The part's layers in drawing order: index 0 is drawn first, the last is on top.</summary>
        public class Layers : List<TKControl> {
            public void Shift(int from, int to) {
                TKControl c = this[from];
                RemoveAt(from);
                Insert(to, c);
            }
        }
        /// <summary>One undo step: the layer (for Modified, a copy taken before the change) and its indexes.</summary>
        private class Step {
            public TKControl control;
            public Share.ActionEnum action;
            public int index, index2;
        }
        public Layers layers = new Layers();
        public TKControl selected;
        public int LI;
        public bool highlight;
        public Rectangle region;
        public int DragI, controlX, controlY, controlW, controlH;
        public Size controlSize;
        public Point PointMove;
        public bool DrawMove, DrawNew, needStatus;
        public ResizeEnum resize = ResizeEnum.none;
        public Token tokenR = new Token(), tokenD = new Token(), tokenRD = new Token(), tokenL = new Token(),
            tokenU = new Token(), tokenLU = new Token(), tokenRU = new Token(), tokenLD = new Token();
        public Image image;
        private List<Step> steps = new List<Step>();
        private Pen framePen = new Pen(Color.DimGray, 1);
        private Pen bandPen = new Pen(Color.Black, 1);
        private const int tokenSize = 7;

        public FlicklessPanel() {
            DoubleBuffered = true;
            framePen.DashStyle = DashStyle.Dot;
            bandPen.DashStyle = DashStyle.Dash;
        }
        /// <summary>
        /// Runs the part's Paint handler, then draws the selection frame with its handles, the
        /// rectangle of a new object or a resize, and the outline of a move. The clip is reset
        /// first: under Mono, a path filled after MultiplyTransform on a clipped Graphics draws
        /// nothing (the vertical labels in Full style).
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) {
            e.Graphics.ResetClip();
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.None;
            e.Graphics.PixelOffsetMode = PixelOffsetMode.Default;
            if (highlight) {
                e.Graphics.DrawRectangle(framePen, region);
                int cx = region.Left + region.Width / 2;
                int cy = region.Top + region.Height / 2;
                PlaceToken(tokenLU, region.Left, region.Top);
                PlaceToken(tokenU, cx, region.Top);
                PlaceToken(tokenRU, region.Right, region.Top);
                PlaceToken(tokenR, region.Right, cy);
                PlaceToken(tokenRD, region.Right, region.Bottom);
                PlaceToken(tokenD, cx, region.Bottom);
                PlaceToken(tokenLD, region.Left, region.Bottom);
                PlaceToken(tokenL, region.Left, cy);
                foreach (Token t in new Token[] { tokenLU, tokenU, tokenRU, tokenR, tokenRD, tokenD, tokenLD, tokenL }) {
                    e.Graphics.FillRectangle(Brushes.White, t.Bounds);
                    e.Graphics.DrawRectangle(Pens.Black, t.Bounds.X, t.Bounds.Y, t.Bounds.Width - 1, t.Bounds.Height - 1);
                }
            }
            if (DrawNew)
                e.Graphics.DrawRectangle(bandPen, controlX, controlY, controlW, controlH);
            if (DrawMove)
                e.Graphics.DrawRectangle(bandPen, PointMove.X, PointMove.Y, controlSize.Width, controlSize.Height);
        }
        /// <summary>Centres a handle on the point (x, y).</summary>
        private void PlaceToken(Token t, int x, int y) {
            t.Bounds = new Rectangle(x - tokenSize / 2, y - tokenSize / 2, tokenSize, tokenSize);
        }
        /// <summary>
        /// Records one undo step and marks the owning cover as changed. Created comes after the
        /// layer was added at index, Removed before it is removed from index, Modified before the
        /// layer at index changes (a copy keeps the old state) and IndexChanged before the layer
        /// moves from index2 to index.
        /// </summary>
        public void Save(TKControl control, Share.ActionEnum action, int index, int index2 = 0) {
            Step step = new Step();
            step.action = action;
            step.index = index;
            step.index2 = index2;
            if (action == Share.ActionEnum.Modified)
                step.control = Copy(control);
            else
                step.control = control;
            steps.Add(step);
            (FindForm() as AudioCD).modify = true;
        }
        /// <summary>A copy of a layer through its type's MyCopy.</summary>
        internal static TKControl Copy(TKControl control) {
            if (control is TKLabel) return (control as TKLabel).MyCopy();
            else if (control is TKVertUpLabel) return (control as TKVertUpLabel).MyCopy();
            else if (control is TKVertDownLabel) return (control as TKVertDownLabel).MyCopy();
            else if (control is TKDownLabel) return (control as TKDownLabel).MyCopy();
            else if (control is TKPictureBox) return (control as TKPictureBox).MyCopy();
            else if (control is TKAudioList) return (control as TKAudioList).MyCopy();
            else if (control is TKFileList) return (control as TKFileList).MyCopy();
            else if (control is TKLine) return (control as TKLine).MyCopy();
            else if (control is TKRectangle) return (control as TKRectangle).MyCopy();
            else return (control as TKEllipse).MyCopy();
        }
        /// <summary>
        /// Reverts the newest recorded step; with none left it does nothing. The selection is
        /// cleared, since the selected layer may be gone or replaced.
        /// </summary>
        public void Undo() {
            if (steps.Count == 0)
                return;
            Step step = steps[steps.Count - 1];
            steps.RemoveAt(steps.Count - 1);
            if (step.action == Share.ActionEnum.Created) {
                layers.RemoveAt(step.index);
            } else if (step.action == Share.ActionEnum.Removed) {
                layers.Insert(step.index, step.control);
            } else if (step.action == Share.ActionEnum.Modified) {
                step.control.Parent = layers[step.index].Parent;
                layers[step.index] = step.control;
            } else if (step.action == Share.ActionEnum.IndexChanged) {
                layers.Shift(step.index, step.index2);
            }
            highlight = false;
            selected = null;
            Invalidate(true);
        }
        /// <summary>
        /// Writes the background into the cover file: the part's negative number, which tells
        /// RestoreControls a background follows, then the picture as PNG bytes with their length.
        /// </summary>
        public void SaveImage(ref BinaryWriter bw, string path, int number) {
            bw.Write(number);
            MemoryStream ms = new MemoryStream();
            image.Save(ms, ImageFormat.Png);
            bw.Write((int)ms.Length);
            bw.Write(ms.ToArray());
        }
        /// <summary>
        /// Reads the background that SaveImage wrote; the number is already read by the caller.
        /// The stream stays open, as the image needs it.
        /// </summary>
        public void LoadImage(BinaryReader reader, string output, int number) {
            int length = reader.ReadInt32();
            image = Image.FromStream(new MemoryStream(reader.ReadBytes(length)));
        }
    }
}
