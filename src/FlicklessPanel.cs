using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Take_Covers {
    /// <summary>
    /// One part of a cover: a double-buffered panel holding the part's layers.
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

        public FlicklessPanel() {
            DoubleBuffered = true;
        }
        public void Save(TKControl control, Share.ActionEnum action, int index, int index2 = 0) {
        }
        public void Undo() {
        }
        public void SaveImage(ref BinaryWriter bw, string path, int number) {
        }
        public void LoadImage(BinaryReader reader, string output, int number) {
        }
    }
}
