/*
 * Edits and prints a four-part CD cover: front, booklet (tab "Rear"), back inlay (tab "Inlay") and
 * disc. Each part lives on its own stacked FlicklessPanel of TKControl layers, and only the active
 * panel is visible. Each paint handler sizes its cover area from the panel first, and the size and
 * position setters then rescale every layer from its stored relative values, so the layers follow
 * the window. Mouse handlers turn drags into moves, resizes or new layers, saving undo state
 * through the panel before each change. Print places the chosen parts across pages at fixed sizes,
 * and Save and Restore use one marker per part.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Resources;

namespace Take_Covers
{
    /// <summary>
    /// Members used here but not declared here, such as the Printed flags, ActivePanel, ActiveType,
    /// region, dOuter, dInner, the pens, the brushes and the mouse state fields, are inherited
    /// through AudioCD.
    /// </summary>
    public class CD : AudioCD
    {
        #region VARIABLES
        /// <summary>
        /// Set in OnLoad and read by panel_MouseUp. panel_MouseMove and panel_MouseEnter each
        /// declare a local with the same name, and the tab handlers cast MdiParent directly.
        /// </summary>
        private MDIParent parent;

        /// <summary>
        /// Screen width of the back inlay's middle strip between its two fold lines.
        /// panelBack_Paint recomputes it from the back's current width.
        /// </summary>
        public float BackCenterWidth;
        /// <summary>
        /// Screen diameter of the disc's centre hole. panelDisc_Paint derives it from DiscOuter, in
        /// the same ratio as the print sizes.
        /// </summary>
        public float DiscCenter;

        /// <summary>
        /// Screen rectangle of the front cover inside panelFront, in panel pixels. panelFront_Paint
        /// writes it through the properties below, and Print and the mouse handlers read it. It
        /// stays zero until the panel's first paint.
        /// </summary>
        private float _FrontWidth, _FrontHeight, _FrontX, _FrontY;
        /// <summary>
        /// Screen rectangle of the booklet inside panelBooklet, kept the same way as the front's.
        /// </summary>
        private float _BookletWidth, _BookletHeight, _BookletX, _BookletY;
        /// <summary>
        /// Screen rectangle of the back inlay inside panelBack. Unlike the front and booklet, its
        /// width and height differ.
        /// </summary>
        private float _BackWidth, _BackHeight, _BackX, _BackY;
        /// <summary>
        /// Screen diameter of the whole disc. The disc area is square, so this one value serves as
        /// both width and height.
        /// </summary>
        private float _DiscOuter;
        /// <summary>
        /// Screen top-left of the disc's bounding square inside panelDisc.
        /// </summary>
        private float _DiscX, _DiscY;

        /// <summary>
        /// Loop index shared by the four paint handlers. Print's loops declare their own index.
        /// </summary>
        private int i;

        /// <summary>
        /// Snapshot of the active cover rectangle, taken at each left-button release. It is passed
        /// to NewLocation, NewSize and SaveValues so that layers keep positions relative to the
        /// cover.
        /// </summary>
        private float BGX, BGY, BGW, BGH;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Tab buttons 1 to 4 switch to the front, booklet, back and disc panels, in that order.
        /// </summary>
        private TabButton tkTabButton1;
        private TabButton tkTabButton2;
        private TabButton tkTabButton3;
        private TabButton tkTabButton4;
        /// <summary>
        /// The four editing surfaces share one position and size and are stacked. Only the panel
        /// matching ActivePanel is kept visible.
        /// </summary>
        public FlicklessPanel panelFront;
        public FlicklessPanel panelBooklet;
        public FlicklessPanel panelBack;
        public FlicklessPanel panelDisc;
        #endregion
        #region INIT
        public CD()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // InitializeComponent leaves every panel hidden, so the constructor shows the front
            // and makes it active. With all Printed flags false, the first Print call starts at
            // the front.
            frontPrinted = bookletPrinted = backPrinted = discPrinted = false;
            panelFront.Visible = true;
            ActivePanel = PanelEnum.Front;
            panelBooklet.Visible = panelBack.Visible = panelDisc.Visible = false;
        }
        #endregion
        #region LOAD
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The as-cast gives null if the form's MDI parent is of any other type.
            parent = MdiParent as MDIParent;
        }
        #endregion
        #region PRINT
        /// <summary>
        /// Draws the chosen parts down the page at fixed print sizes from Sizes, with x at 20 and y
        /// starting at 17, and moves y down after each part. At most two parts go on one page: the
        /// back and the disc each check count, and once two parts are placed they set HasMorePages
        /// and wait for the next call.
        /// </summary>
        public override void Print(PrintPageEventArgs e)
        {
            // Top edge of the next part. The front and booklet advance it by 141, the back by 137
            // and the disc by 136.
            int y = 17;
            // Parts drawn in this call. Trace with all four parts chosen: the first call prints
            // front and booklet (count 2) and defers both others. The second call skips the
            // printed pair and prints the back and then the disc.
            int count = 0;

            RectangleF prevRegion;

            // The Printed flags record which parts are already printed, so repeated calls for
            // later pages resume with the parts still left.
            if (Share.CDFront && !frontPrinted)
            {
                // The part's current screen rectangle, used to skip layers lying wholly outside
                // the cover on screen. While the panel has not been painted its size is zero,
                // IsEmpty holds, and every layer prints.
                prevRegion = new RectangleF(FrontX, FrontY, FrontWidth, FrontHeight);

                if (panelFront.image != null)
                {
                    // The image is drawn twice into the same rectangle. The first draw is plain
                    // with nearest-neighbour sampling. The second comes after the saved mode is
                    // restored, and goes through imgAttributes over the whole source bitmap.
                    imode = e.Graphics.InterpolationMode;
                    e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
                    e.Graphics.DrawImage(panelFront.image, 20, y, Sizes.OriginalFrontWidth, Sizes.OriginalFrontHeight);
                    e.Graphics.InterpolationMode = imode;
                    e.Graphics.DrawImage(panelFront.image, new Rectangle(20, y, Sizes.OriginalFrontWidth, Sizes.OriginalFrontHeight), 0, 0, panelFront.image.Width, panelFront.image.Height, GraphicsUnit.Pixel, imgAttributes);
                }

                for (int i = 0; i < panelFront.layers.Count; i++)
                {
                    // prevRegion and the layer Bounds are both in panel pixels, so the test
                    // compares rectangles in the same space.
                    if (prevRegion.IntersectsWith(panelFront.layers[i].Bounds) || prevRegion.IsEmpty)
                    {
                        panelFront.layers[i].Print(e.Graphics, 20, y, Sizes.OriginalFrontWidth, Sizes.OriginalFrontHeight);
                    }
                }

                // Masks overdraw. A 500 by 500 square, starting at x 0 and 15 units above the
                // part, has the part's rectangle cut out by Xor and is filled white, so layer
                // pixels outside the cover vanish. For the front y is 17, so the square starts at
                // y 2.
                region.MakeEmpty();
                dOuter.Reset();
                dInner.Reset();
                dOuter.AddRectangle(new RectangleF(0, y - 15, 500, 500));
                dInner.AddRectangle(new RectangleF(20, y, Sizes.OriginalFrontWidth, Sizes.OriginalFrontHeight));
                region.Union(dOuter);
                region.Xor(dInner);
                e.Graphics.FillRegion(Brushes.White, region);
                // Anchors, the preview outline and the border come after the white mask, so the
                // mask cannot cover them.
                if (Share.anchors) QuickPrint.DrawAnchors(20, y, Sizes.OriginalFrontWidth, Sizes.OriginalFrontHeight, e.Graphics);
                if (Share.IsPreview) e.Graphics.DrawRectangle(PrintDiscPen, 20, y, Sizes.OriginalFrontWidth, Sizes.OriginalFrontHeight);
                if (Share.borders) e.Graphics.DrawRectangle(PrintPen, 20, y, Sizes.OriginalFrontWidth, Sizes.OriginalFrontHeight);
                y += 141;
                frontPrinted = true;
                count++;
            }
            if (Share.CDBooklet && !bookletPrinted)
            {
                // The booklet is printed at the front's print size, matching how the mouse readout
                // maps the booklet with the front's original dimensions.
                prevRegion = new RectangleF(BookletX, BookletY, BookletWidth, BookletHeight);

                if (panelBooklet.image != null)
                {
                    imode = e.Graphics.InterpolationMode;
                    e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
                    e.Graphics.DrawImage(panelBooklet.image, 20, y, Sizes.OriginalFrontWidth, Sizes.OriginalFrontHeight);
                    e.Graphics.InterpolationMode = imode;
                    e.Graphics.DrawImage(panelBooklet.image, new Rectangle(20, y, Sizes.OriginalFrontWidth, Sizes.OriginalFrontHeight), 0, 0, panelBooklet.image.Width, panelBooklet.image.Height, GraphicsUnit.Pixel, imgAttributes);
                }

                for (int i = 0; i < panelBooklet.layers.Count; i++)
                {
                    if (prevRegion.IntersectsWith(panelBooklet.layers[i].Bounds) || prevRegion.IsEmpty)
                    {
                        panelBooklet.layers[i].Print(e.Graphics, 20, y, Sizes.OriginalFrontWidth, Sizes.OriginalFrontHeight);
                    }
                }

                region.MakeEmpty();
                dOuter.Reset();
                dInner.Reset();
                dOuter.AddRectangle(new RectangleF(0, y - 15, 500, 500));
                dInner.AddRectangle(new RectangleF(20, y, Sizes.OriginalFrontWidth, Sizes.OriginalFrontHeight));
                region.Union(dOuter);
                region.Xor(dInner);
                // This fill, the back's and the disc's each take a new brush: when one brush object
                // filled a region last, libgdiplus paints its next fill in the colour drawn before.
                using (Brush white = new SolidBrush(Color.White)) e.Graphics.FillRegion(white, region);
                if (Share.anchors) QuickPrint.DrawAnchors(20, y, Sizes.OriginalFrontWidth, Sizes.OriginalFrontHeight, e.Graphics);
                if (Share.IsPreview) e.Graphics.DrawRectangle(PrintDiscPen, 20, y, Sizes.OriginalFrontWidth, Sizes.OriginalFrontHeight);
                if (Share.borders) e.Graphics.DrawRectangle(PrintPen, 20, y, Sizes.OriginalFrontWidth, Sizes.OriginalFrontHeight);
                y += 141;
                bookletPrinted = true;
                count++;
            }
            if (Share.CDBack && !backPrinted)
            {
                // This branch does not return, so the disc check below still runs and defers the
                // disc as well.
                if (count > 1)
                {
                    e.HasMorePages = true;
                }
                else
                {
                    // Same steps as the front, but at the back's own print width and height.
                    prevRegion = new RectangleF(BackX, BackY, BackWidth, BackHeight);

                    if (panelBack.image != null)
                    {
                        imode = e.Graphics.InterpolationMode;
                        e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
                        e.Graphics.DrawImage(panelBack.image, 20, y, Sizes.OriginalBackWidth, Sizes.OriginalBackHeight);
                        e.Graphics.InterpolationMode = imode;
                        e.Graphics.DrawImage(panelBack.image, new Rectangle(20, y, Sizes.OriginalBackWidth, Sizes.OriginalBackHeight), 0, 0,
                            panelBack.image.Width, panelBack.image.Height, GraphicsUnit.Pixel, imgAttributes);
                    }

                    for (int i = 0; i < panelBack.layers.Count; i++)
                    {
                        if (prevRegion.IntersectsWith(panelBack.layers[i].Bounds) || prevRegion.IsEmpty)
                        {
                            panelBack.layers[i].Print(e.Graphics, 20, y, Sizes.OriginalBackWidth, Sizes.OriginalBackHeight);
                        }
                    }

                    region.MakeEmpty();
                    dOuter.Reset();
                    dInner.Reset();
                    dOuter.AddRectangle(new RectangleF(0, y - 15, 500, 500));
                    dInner.AddRectangle(new RectangleF(20, y, Sizes.OriginalBackWidth, Sizes.OriginalBackHeight));
                    region.Union(dOuter);
                    region.Xor(dInner);
                    using (Brush white = new SolidBrush(Color.White)) e.Graphics.FillRegion(white, region);
                    if (Share.anchors) QuickPrint.DrawAnchors(20, y, Sizes.OriginalBackWidth, Sizes.OriginalBackHeight, e.Graphics);
                    if (Share.IsPreview) e.Graphics.DrawRectangle(PrintDiscPen, 20, y, Sizes.OriginalBackWidth, Sizes.OriginalBackHeight);
                    if (Share.borders) e.Graphics.DrawRectangle(PrintPen, 20, y, Sizes.OriginalBackWidth, Sizes.OriginalBackHeight);
                    y += 137;
                    backPrinted = true;
                    count++;
                }
            }
            if (Share.CDDisc && !discPrinted)
            {
                // Same page limit as the back inlay; returning here leaves discPrinted unset so the
                // disc prints on the next page.
                if (count > 1)
                {
                    e.HasMorePages = true;
                    return;
                }

                // Top-left of the centre hole's ellipse. The centre cross drawn below sits at (78,
                // y + 58), which is 22 units right of and below this point.
                PointF InnerP = new PointF(56, y + 58 - 22);

                // Builds the disc mask: a square around the disc, minus the disc's ellipse through
                // Xor, plus the centre hole through Union. The white fill after the artwork then
                // leaves only the ring.
                region.MakeEmpty();
                dOuter.Reset();
                dInner.Reset();
                dInner2.Reset();
                dOuter.AddRectangle(new RectangleF(0, y - 15, 500, 500));
                dInner.AddEllipse(20, y, Sizes.OriginalDiscOuter, Sizes.OriginalDiscOuter);
                region.Union(dOuter);
                region.Xor(dInner);
                dInner2.AddEllipse(InnerP.X, InnerP.Y, Sizes.OriginalDiscCenter, Sizes.OriginalDiscCenter);
                region.Union(dInner2);

                if (panelDisc.image != null)
                {
                    imode = e.Graphics.InterpolationMode;
                    e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
                    e.Graphics.DrawImage(panelDisc.image, 20, y, Sizes.OriginalDiscOuter, Sizes.OriginalDiscOuter);
                    e.Graphics.InterpolationMode = imode;
                    e.Graphics.DrawImage(panelDisc.image, new Rectangle(20, y, Sizes.OriginalDiscOuter, Sizes.OriginalDiscOuter), 0, 0,
                        panelDisc.image.Width, panelDisc.image.Height, GraphicsUnit.Pixel, imgAttributes);
                }

                // Unlike the other parts, every disc layer is printed, with no bounds test.
                for (int i = 0; i < panelDisc.layers.Count; i++)
                {
                    panelDisc.layers[i].Print(e.Graphics, 20, y, Sizes.OriginalDiscOuter, Sizes.OriginalDiscOuter);
                }

                // Filled after the image and the layers, so any artwork outside the ring or inside
                // the hole is whitened.
                using (Brush white = new SolidBrush(Color.White)) e.Graphics.FillRegion(white, region);
                // Cross marking the disc centre, reaching 4 units out in each direction.
                PointF ct = new PointF(78, y + 58);
                e.Graphics.DrawLine(PrintPen, ct.X - 4, ct.Y, ct.X + 4, ct.Y);
                e.Graphics.DrawLine(PrintPen, ct.X, ct.Y - 4, ct.X, ct.Y + 4);
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                int j = 0;
                int q = 0;
                // Dashed outlines. 90 passes draw a 3-degree arc every 4 degrees on the rim and a
                // 6-degree arc every 8 degrees on the hole. q climbs to 712, so the hole's dashes
                // wrap past 360 degrees and go round it twice.
                while (j < 360)
                {
                    e.Graphics.DrawArc(PrintDiscPen, 20, y, Sizes.OriginalDiscOuter, Sizes.OriginalDiscOuter, j, 3);
                    e.Graphics.DrawArc(PrintDiscPen, InnerP.X, InnerP.Y, Sizes.OriginalDiscCenter, Sizes.OriginalDiscCenter, q, 6);
                    j += 4;
                    q += 8;
                }
                e.Graphics.SmoothingMode = SmoothingMode.Default;
                y += 136;
                discPrinted = true;
                count++;
            }
        }
        #endregion
        #region SAVE
        /// <summary>
        /// Writes a type tag, then for each part in the order front, booklet, back and disc: its
        /// marker (F, Bo, Ba, D), the panel's background image if it has one, the layer count and
        /// each layer. Panel images use the fixed numbers -1 to -4. Picture layers use
        /// pictureNumber, which advances by one for each picture saved.
        /// </summary>
        public override void Save(ref BinaryWriter bw, string path)
        {
            bw.Write("CD");
            bw.Write("F");
            if (panelFront.image != null)
            {
                panelFront.SaveImage(ref bw, path, -1);
            }
            bw.Write(panelFront.layers.Count);
            foreach (TKControl c in panelFront.layers)
            {
                // The choice goes by runtime type name, so only the exact class TKPictureBox takes
                // the image path. A subclass of it would go through the plain Save.
                if (c.GetType().Name != "TKPictureBox") c.Save(ref bw);
                else (c as TKPictureBox).SaveImage(ref bw, pictureNumber++);
            }
            bw.Write("Bo");
            if (panelBooklet.image != null)
            {
                panelBooklet.SaveImage(ref bw, path, -2);
            }
            bw.Write(panelBooklet.layers.Count);
            foreach (TKControl c in panelBooklet.layers)
            {
                if (c.GetType().Name != "TKPictureBox") c.Save(ref bw);
                else (c as TKPictureBox).SaveImage(ref bw, pictureNumber++);
            }
            bw.Write("Ba");
            if (panelBack.image != null)
            {
                panelBack.SaveImage(ref bw, path, -3);
            }
            bw.Write(panelBack.layers.Count);
            foreach (TKControl c in panelBack.layers)
            {
                if (c.GetType().Name != "TKPictureBox") c.Save(ref bw);
                else (c as TKPictureBox).SaveImage(ref bw, pictureNumber++);
            }
            bw.Write("D");
            if (panelDisc.image != null)
            {
                panelDisc.SaveImage(ref bw, path, -4);
            }
            bw.Write(panelDisc.layers.Count);
            foreach (TKControl c in panelDisc.layers)
            {
                if (c.GetType().Name != "TKPictureBox") c.Save(ref bw);
                else (c as TKPictureBox).SaveImage(ref bw, pictureNumber++);
            }
        }
        #endregion
        #region RESTORE
        /// <summary>
        /// Reads marker strings and passes the matching panel to RestoreControls. Any exception,
        /// including reaching the end of the stream before a D marker, shows a warning and returns
        /// false.
        /// </summary>
        public override bool Restore(BinaryReader reader, string output)
        {
            try
            {
                // F, Bo and Ba may arrive in any order or repeat, and any other string is skipped,
                // including a leading CD tag if it is still in the stream. Only D ends the loop.
                while (true)
                {
                    string s = reader.ReadString();
                    if (s == "F") RestoreControls(reader, output, panelFront);
                    else if (s == "Bo") RestoreControls(reader, output, panelBooklet);
                    else if (s == "Ba") RestoreControls(reader, output, panelBack);
                    else if (s == "D") break;
                }
                // The disc part is read after the loop, because its marker is what breaks it.
                RestoreControls(reader, output, panelDisc);
            }
            catch (Exception)
            {
                MessageBox.Show("Sorry, couldn't read this file format.", "Warning");
                return false;
            }
            return true;
        }
        #endregion
        #region RESIZE
        /// <summary>
        /// Setting the cover width rescales every front layer: Width becomes OriginalW times the
        /// new width, truncated, so OriginalW is a fraction of the cover width. For OriginalW 0.5
        /// and a width of 306.9, a layer becomes 153 pixels wide.
        /// </summary>
        public float FrontWidth
        {
            get
            {
                return _FrontWidth;
            }
            set
            {
                _FrontWidth = value;
                foreach (TKControl c in panelFront.layers)
                {
                    c.Width = (int)(c.OriginalW * _FrontWidth);
                }
            }
        }

        /// <summary>
        /// Same as the width setter but vertical: each layer's Height becomes OriginalH times the
        /// cover height, truncated.
        /// </summary>
        public float FrontHeight
        {
            get
            {
                return _FrontHeight;
            }
            set
            {
                _FrontHeight = value;
                foreach (TKControl c in panelFront.layers)
                {
                    c.Height = (int)(c.OriginalH * _FrontHeight);
                }
            }
        }

        /// <summary>
        /// Left becomes OriginalX × FrontWidth / BGW + FrontX: the position recorded against a
        /// cover BGW wide is scaled to the current width, then offset into the panel. This reads
        /// FrontWidth, so the width must be set before X, as the paint handler does. Example:
        /// OriginalX 30, BGW 300, width 270 and X 20 give Left 47.
        /// </summary>
        public float FrontX
        {
            get
            {
                return _FrontX;
            }
            set
            {
                _FrontX = value;
                foreach (TKControl c in panelFront.layers)
                {
                    c.Left = (int)(c.OriginalX * FrontWidth / c.BGW + _FrontX);
                }
            }
        }

        /// <summary>
        /// Same mapping on the vertical axis, using FrontHeight and each layer's BGH, so the height
        /// must be set before Y.
        /// </summary>
        public float FrontY
        {
            get
            {
                return _FrontY;
            }
            set
            {
                _FrontY = value;
                foreach (TKControl c in panelFront.layers)
                {
                    c.Top = (int)(c.OriginalY * FrontHeight / c.BGH + _FrontY);
                }
            }
        }

        /// <summary>
        /// Booklet counterparts of the front setters, applied to panelBooklet's layers with the
        /// same formulas and the same rule that size comes before position.
        /// </summary>
        public float BookletWidth
        {
            get
            {
                return _BookletWidth;
            }
            set
            {
                _BookletWidth = value;
                foreach (TKControl c in panelBooklet.layers)
                {
                    c.Width = (int)(c.OriginalW * _BookletWidth);
                }
            }
        }

        public float BookletHeight
        {
            get
            {
                return _BookletHeight;
            }
            set
            {
                _BookletHeight = value;
                foreach (TKControl c in panelBooklet.layers)
                {
                    c.Height = (int)(c.OriginalH * _BookletHeight);
                }
            }
        }

        public float BookletX
        {
            get
            {
                return _BookletX;
            }
            set
            {
                _BookletX = value;
                foreach (TKControl c in panelBooklet.layers)
                {
                    c.Left = (int)(c.OriginalX * BookletWidth / c.BGW + _BookletX);
                }
            }
        }

        public float BookletY
        {
            get
            {
                return _BookletY;
            }
            set
            {
                _BookletY = value;
                foreach (TKControl c in panelBooklet.layers)
                {
                    c.Top = (int)(c.OriginalY * BookletHeight / c.BGH + _BookletY);
                }
            }
        }

        /// <summary>
        /// The back's width and height differ, so its layers scale by different factors
        /// horizontally and vertically.
        /// </summary>
        public float BackWidth
        {
            get
            {
                return _BackWidth;
            }
            set
            {
                _BackWidth = value;
                foreach (TKControl c in panelBack.layers)
                {
                    c.Width = (int)(c.OriginalW * _BackWidth);
                }
            }
        }

        public float BackHeight
        {
            get
            {
                return _BackHeight;
            }
            set
            {
                _BackHeight = value;
                foreach (TKControl c in panelBack.layers)
                {
                    c.Height = (int)(c.OriginalH * _BackHeight);
                }
            }
        }

        public float BackX
        {
            get
            {
                return _BackX;
            }
            set
            {
                _BackX = value;
                foreach (TKControl c in panelBack.layers)
                {
                    c.Left = (int)(c.OriginalX * BackWidth / c.BGW + _BackX);
                }
            }
        }

        public float BackY
        {
            get
            {
                return _BackY;
            }
            set
            {
                _BackY = value;
                foreach (TKControl c in panelBack.layers)
                {
                    c.Top = (int)(c.OriginalY * BackHeight / c.BGH + _BackY);
                }
            }
        }

        /// <summary>
        /// One diameter scales both dimensions of every disc layer, since the disc area is square.
        /// </summary>
        public float DiscOuter
        {
            get
            {
                return _DiscOuter;
            }
            set
            {
                _DiscOuter = value;
                foreach (TKControl c in panelDisc.layers)
                {
                    c.Width = (int)(c.OriginalW * _DiscOuter);
                    c.Height = (int)(c.OriginalH * _DiscOuter);
                }
            }
        }

        /// <summary>
        /// The X and Y disc setters both scale by DiscOuter, against each layer's own BGW and BGH.
        /// </summary>
        public float DiscX
        {
            get
            {
                return _DiscX;
            }
            set
            {
                _DiscX = value;
                foreach (TKControl c in panelDisc.layers)
                {
                    c.Left = (int)(c.OriginalX * DiscOuter / c.BGW + _DiscX);
                }
            }
        }

        public float DiscY
        {
            get
            {
                return _DiscY;
            }
            set
            {
                _DiscY = value;
                foreach (TKControl c in panelDisc.layers)
                {
                    c.Top = (int)(c.OriginalY * DiscOuter / c.BGH + _DiscY);
                }
            }
        }
        #endregion
        #region PANELFRONT PAINT
        /// <summary>
        /// Redraws the front on every paint. It sizes a square cover at 90% of the panel's shorter
        /// side, centres it, and through the setters moves and resizes all layers before drawing
        /// them. For a 451 by 341 panel the side is 306.9, X is 72.05 and Y is 17.05.
        /// </summary>
        private void panelFront_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Applies the shared quality options to this paint's Graphics before any drawing.
            e.Graphics.CompositingQuality = Share.compQuality;
            e.Graphics.PixelOffsetMode = Share.pixOffset;
            e.Graphics.InterpolationMode = Share.interpolation;
            // The chained assignment sets FrontHeight first and FrontWidth second, and each setter
            // rescales the layers.
            if (panelFront.Width > panelFront.Height)
                FrontWidth = FrontHeight = panelFront.Height * 0.9f;
            else FrontWidth = FrontHeight = panelFront.Width * 0.9f;
            // Position is set after size because the X and Y setters read the width and height.
            FrontX = (panelFront.Width - FrontWidth) * 0.5f;
            FrontY = (panelFront.Height - FrontHeight) * 0.5f;

            e.Graphics.FillRectangle(BackBrush, FrontX, FrontY, FrontWidth, FrontHeight);

            // While a layer is highlighted, region tracks that layer's current bounds, which the
            // setters above may just have changed.
            if (panelFront.highlight)
                panelFront.region = panelFront.selected.Bounds;

            if (panelFront.image != null)
                e.Graphics.DrawImage(panelFront.image, FrontX, FrontY, FrontWidth, FrontHeight);

            // Layers are drawn in list order, so later entries appear over earlier ones.
            for (i = 0; i < panelFront.layers.Count; i++)
            {
                panelFront.layers[i].Draw(e.Graphics);
            }

            // Covers whatever spills outside the cover. An infinite region Xor the cover rectangle
            // leaves everything except the cover, and that is painted with BackBrush2.
            dOuter.Reset();
            region.MakeInfinite();
            dOuter.AddRectangle(new RectangleF(FrontX, FrontY, FrontWidth, FrontHeight));
            region.Xor(dOuter.GetBounds());
            e.Graphics.FillRegion(BackBrush2, region);
            // The border is drawn with HighQuality pixel offset, and the shared setting is put
            // back afterwards.
            e.Graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
            e.Graphics.DrawRectangle(CoverPen, FrontX, FrontY, FrontWidth, FrontHeight);
            e.Graphics.PixelOffsetMode = Share.pixOffset;
        }
        #endregion
        #region PANELBOOKLET PAINT
        /// <summary>
        /// Same steps as the front paint, applied to the booklet panel and its fields.
        /// </summary>
        private void panelBooklet_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            e.Graphics.CompositingQuality = Share.compQuality;
            e.Graphics.PixelOffsetMode = Share.pixOffset;
            e.Graphics.InterpolationMode = Share.interpolation;
            if (panelBooklet.Width > panelBooklet.Height)
                BookletWidth = BookletHeight = panelBooklet.Height * 0.9f;
            else BookletWidth = BookletHeight = panelBooklet.Width * 0.9f;
            BookletX = (panelBooklet.Width - BookletWidth) * 0.5f;
            BookletY = (panelBooklet.Height - BookletHeight) * 0.5f;

            e.Graphics.FillRectangle(BackBrush, BookletX, BookletY, BookletWidth, BookletHeight);

            if (panelBooklet.highlight)
                panelBooklet.region = panelBooklet.selected.Bounds;

            if (panelBooklet.image != null)
                e.Graphics.DrawImage(panelBooklet.image, BookletX, BookletY, BookletWidth, BookletHeight);

            for (i = 0; i < panelBooklet.layers.Count; i++)
            {
                panelBooklet.layers[i].Draw(e.Graphics);
            }

            dOuter.Reset();
            region.MakeInfinite();
            dOuter.AddRectangle(new RectangleF(BookletX, BookletY, BookletWidth, BookletHeight));
            region.Xor(dOuter.GetBounds());
            e.Graphics.FillRegion(BackBrush2, region);
            e.Graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
            e.Graphics.DrawRectangle(CoverPen, BookletX, BookletY, BookletWidth, BookletHeight);
            e.Graphics.PixelOffsetMode = Share.pixOffset;
        }
        #endregion
        #region PANELBACK PAINT
        /// <summary>
        /// Fits the back's aspect ratio from Sizes into 90% of the panel height when the panel is
        /// wider than tall, or else 90% of its width. Example: a height of 306.9 gives a width of
        /// 306.9 × OriginalBackWidth / OriginalBackHeight.
        /// </summary>
        private void panelBack_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            e.Graphics.CompositingQuality = Share.compQuality;
            e.Graphics.PixelOffsetMode = Share.pixOffset;
            e.Graphics.InterpolationMode = Share.interpolation;
            if (panelBack.Width > panelBack.Height)
            {
                BackHeight = panelBack.Height * 0.9f;
                BackWidth = BackHeight * Sizes.OriginalBackWidth / Sizes.OriginalBackHeight;
            }
            else
            {
                BackWidth = panelBack.Width * 0.9f;
                BackHeight = BackWidth * Sizes.OriginalBackHeight / Sizes.OriginalBackWidth;
            }
            // The middle strip takes the same share of the screen width as it has of the print
            // width.
            BackCenterWidth = BackWidth * Sizes.OriginalBackCenterWidth / Sizes.OriginalBackWidth;
            BackX = (panelBack.Width - BackWidth) * 0.5f;
            BackY = (panelBack.Height - BackHeight) * 0.5f;

            e.Graphics.FillRectangle(BackBrush, BackX, BackY, BackWidth, BackHeight);

            if (panelBack.highlight)
                panelBack.region = panelBack.selected.Bounds;

            if (panelBack.image != null)
                e.Graphics.DrawImage(panelBack.image, BackX, BackY, BackWidth, BackHeight);

            for (i = 0; i < panelBack.layers.Count; i++)
            {
                panelBack.layers[i].Draw(e.Graphics);
            }
            dOuter.Reset();
            region.MakeInfinite();
            dOuter.AddRectangle(new RectangleF(BackX, BackY, BackWidth, BackHeight));
            region.Xor(dOuter.GetBounds());
            e.Graphics.FillRegion(BackBrush2, region);
            e.Graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
            e.Graphics.DrawRectangle(CoverPen, BackX, BackY, BackWidth, BackHeight);
            // Two vertical fold lines at the strip's edges, symmetric about the panel's centre and
            // spanning the cover's height. The end points recompute BackY and BackY + BackHeight
            // from the panel size.
            e.Graphics.DrawLine(CoverPen, (panelBack.Width - BackCenterWidth) * 0.5f, (panelBack.Height - BackHeight) * 0.5f,
                                (panelBack.Width - BackCenterWidth) * 0.5f, (panelBack.Height + BackHeight) * 0.5f);
            e.Graphics.DrawLine(CoverPen, (panelBack.Width + BackCenterWidth) * 0.5f, (panelBack.Height - BackHeight) * 0.5f,
                                (panelBack.Width + BackCenterWidth) * 0.5f, (panelBack.Height + BackHeight) * 0.5f);            
            e.Graphics.PixelOffsetMode = Share.pixOffset;
        }
        #endregion
        #region PANELDISC PAINT
        /// <summary>
        /// Sizes a square disc at 90% of the shorter side, derives the hole from it, and centres
        /// both in the panel.
        /// </summary>
        private void panelDisc_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            e.Graphics.CompositingQuality = Share.compQuality;
            e.Graphics.PixelOffsetMode = Share.pixOffset;
            e.Graphics.InterpolationMode = Share.interpolation;
            if (panelDisc.Width > panelDisc.Height) DiscOuter = panelDisc.Height * 0.9f;
            else DiscOuter = panelDisc.Width * 0.9f;
            DiscCenter = DiscOuter * Sizes.OriginalDiscCenter / Sizes.OriginalDiscOuter;
            
            DiscX = (panelDisc.Width - DiscOuter) * 0.5f;
            DiscY = (panelDisc.Height - DiscOuter) * 0.5f;

            // First region: outer disc Xor hole, which leaves the ring alone. It is filled with
            // the background brush under the artwork.
            dInner.Reset();
            dOuter.Reset();
            dInner.AddEllipse((panelDisc.Width - DiscCenter) * 0.5f, (panelDisc.Height - DiscCenter) * 0.5f, DiscCenter, DiscCenter);
            dOuter.AddEllipse(DiscX, DiscY, DiscOuter, DiscOuter);
            region.MakeEmpty();
            region.Union(dOuter); region.Xor(dInner);
            e.Graphics.FillRegion(BackBrush, region);

            // Second region: the whole panel minus the disc, plus the hole. It is kept to mask
            // everything that is not ring.
            region.MakeEmpty();
            dOuter.Reset();
            dInner.Reset();
            dInner2.Reset();
            dOuter.AddRectangle(new RectangleF(0, 0, panelDisc.Width, panelDisc.Height));
            dInner.AddEllipse(DiscX,DiscY, DiscOuter, DiscOuter);
            region.Union(dOuter); region.Xor(dInner);
            dInner2.AddEllipse((panelDisc.Width - DiscCenter) * 0.5f, (panelDisc.Height - DiscCenter) * 0.5f, DiscCenter, DiscCenter);
            region.Union(dInner2);

            if (panelDisc.highlight)
                panelDisc.region = panelDisc.selected.Bounds;

            if (panelDisc.image != null)
                e.Graphics.DrawImage(panelDisc.image, DiscX, DiscY, DiscOuter, DiscOuter);

            // The white fill hides image pixels outside the ring before the layers are drawn. The
            // BackBrush2 fill afterwards covers layer overdraw in the same area.
            e.Graphics.FillRegion(Brushes.White, region);
            for (i = 0; i < panelDisc.layers.Count; i++)
            {
                panelDisc.layers[i].Draw(e.Graphics);
            }
            e.Graphics.FillRegion(BackBrush2, region);
            // Both circle outlines are anti-aliased, and smoothing returns to Default after them.
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.DrawEllipse(CoverPen, DiscX, DiscY, DiscOuter, DiscOuter);
            e.Graphics.DrawEllipse(CoverPen, (panelDisc.Width - DiscCenter) * 0.5f, (panelDisc.Height - DiscCenter) * 0.5f, DiscCenter, DiscCenter);
            e.Graphics.SmoothingMode = SmoothingMode.Default;
        }
        #endregion
        #region TABSCLICK
        /// <summary>
        /// Switches to the front. The other panels are hidden and ActivePanel is set only when the
        /// front was hidden, so a repeat click refreshes just the type and the toolbox.
        /// </summary>
        private void tkTabButton1_Click(object sender, System.EventArgs e)
        {
            TabRedraw(sender);
            if (panelFront.Visible == false)
            {
                panelFront.Visible = true;
                ActivePanel = PanelEnum.Front;
                panelBooklet.Visible = false;
                panelBack.Visible = false;
                panelDisc.Visible = false;
            }
            FlicklessPanel p = panelFront;
            // The active type follows the selected layer at index LI. With nothing selected it
            // becomes None, and the toolbox is then redrawn to match.
            if (p.selected != null)
                SetActiveType(p.layers[p.LI]);
            else ActiveType = Share.TypeEnum.None;
            (MdiParent as MDIParent).ToolboxRedraw();
        }

        /// <summary>
        /// Same switch for the booklet, which sits under the tab labelled Rear.
        /// </summary>
        private void tkTabButton2_Click(object sender, System.EventArgs e)
        {
            TabRedraw(sender);
            if (panelBooklet.Visible == false)
            {
                panelBooklet.Visible = true;
                ActivePanel = PanelEnum.Booklet;
                panelFront.Visible = false;
                panelBack.Visible = false;
                panelDisc.Visible = false;
            }
            FlicklessPanel p = panelBooklet;
            if (p.selected != null)
                SetActiveType(p.layers[p.LI]);
            else ActiveType = Share.TypeEnum.None;
            (MdiParent as MDIParent).ToolboxRedraw();
        }

        /// <summary>
        /// Same switch for the back inlay, which sits under the tab labelled Inlay.
        /// </summary>
        private void tkTabButton3_Click(object sender, System.EventArgs e)
        {
            TabRedraw(sender);
            if (panelBack.Visible == false)
            {
                panelBack.Visible = true;
                ActivePanel = PanelEnum.Back;
                panelBooklet.Visible = false;
                panelFront.Visible = false;
                panelDisc.Visible = false;
            }
            FlicklessPanel p = panelBack;
            if (p.selected != null)
                SetActiveType(p.layers[p.LI]);
            else ActiveType = Share.TypeEnum.None;
            (MdiParent as MDIParent).ToolboxRedraw();
        }

        /// <summary>
        /// Same switch for the disc panel.
        /// </summary>
        private void tkTabButton4_Click(object sender, System.EventArgs e)
        {
            TabRedraw(sender);
            if (panelDisc.Visible == false)
            {
                panelDisc.Visible = true;
                ActivePanel = PanelEnum.Disc;
                panelBack.Visible = false;
                panelBooklet.Visible = false;
                panelFront.Visible = false;
            }
            FlicklessPanel p = panelDisc;
            if (p.selected != null)
                SetActiveType(p.layers[p.LI]);
            else ActiveType = Share.TypeEnum.None;
            (MdiParent as MDIParent).ToolboxRedraw();
        }
        #endregion
        #region GETACTIVECONTROL
        /// <summary>
        /// Returns the visible panel's selected layer, which may be null, together with ActiveType.
        /// Any ActivePanel value other than the first three maps to the disc.
        /// </summary>
        public override TKControl GetActiveControl(out Share.TypeEnum Type)
        {
            Type = ActiveType;
            if (ActivePanel == PanelEnum.Front) return panelFront.selected;
            else if (ActivePanel == PanelEnum.Booklet) return panelBooklet.selected;
            else if (ActivePanel == PanelEnum.Back) return panelBack.selected;
            else return panelDisc.selected;
        }
        #endregion
        #region GETACTIVEPANEL
        /// <summary>
        /// Same mapping as GetActiveControl, but returns the panel itself.
        /// </summary>
        public override FlicklessPanel GetActivePanel()
        {
            if (ActivePanel == PanelEnum.Front) return panelFront;
            else if (ActivePanel == PanelEnum.Booklet) return panelBooklet;
            else if (ActivePanel == PanelEnum.Back) return panelBack;
            else return panelDisc;
        }
        #endregion
        #region PANEL_MOUSEMOVE
        /// <summary>
        /// Shows the cursor position in print units. While the left button is down it drives live
        /// move, resize or rubber-band previews, and with no button pressed it sets resize cursors
        /// over the handles.
        /// </summary>
        private void panel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            FlicklessPanel p = sender as FlicklessPanel; 
            MDIParent parent = MdiParent as MDIParent;

            float tmpX, tmpY;
            // Converts panel pixels to print units by subtracting the cover origin and scaling by
            // print size over screen size. A cursor at the front's centre reads half of
            // OriginalFrontWidth.
            if (ActivePanel == PanelEnum.Front)
            {
                tmpX = (e.X - FrontX) * Sizes.OriginalFrontWidth / FrontWidth;
                tmpY = (e.Y - FrontY) * Sizes.OriginalFrontHeight / FrontHeight;
            }
            else if (ActivePanel == PanelEnum.Booklet)
            {
                tmpX = (e.X - BookletX) * Sizes.OriginalFrontWidth / BookletWidth;
                tmpY = (e.Y - BookletY) * Sizes.OriginalFrontHeight / BookletHeight;
            }
            else if (ActivePanel == PanelEnum.Back)
            {
                tmpX = (e.X - BackX) * Sizes.OriginalBackWidth / BackWidth;
                tmpY = (e.Y - BackY) * Sizes.OriginalBackHeight / BackHeight;
            }
            else
            {
                // Disc coordinates are measured from the disc's centre, so across the disc they
                // run from minus to plus half of OriginalDiscOuter.
                float radius = DiscOuter / 2;
                tmpX = (e.X - DiscX - radius) * Sizes.OriginalDiscOuter / DiscOuter;
                tmpY = (e.Y - DiscY - radius) * Sizes.OriginalDiscOuter / DiscOuter;
            }
            // Before a panel's first paint its sizes are zero and the quotient is infinite. The
            // readout is then left unchanged.
            if (!float.IsInfinity(tmpX) && !float.IsInfinity(tmpY))
            MousePoint.Text = Math.Round(tmpX, 2).ToString() + " / " + Math.Round(tmpY, 2).ToString();

            if (e.Button == MouseButtons.Left)
            {
                if (parent.NowCreate == Share.CreateEnum.None)
                {
                    if (drag)
                    {
                        // The preview point is the cursor minus the grab offsets mx and my, and
                        // the panel draws the moved outline.
                        p.PointMove = new Point(e.X - mx, e.Y - my);
                        p.DrawMove = true;
                    }
                    else if (p.resize == FlicklessPanel.ResizeEnum.RD)
                    {
                        // Bottom-right handle: the top-left corner stays put and the width and
                        // height follow the cursor. With Shift, ratio k is kept, and the larger
                        // offset from (cx, cy) decides which side follows. Example: k 0.5,
                        // controlX 10 and cursor X 110 give width 100 and height 50.
                        if (Share.shift)
                        {
                            if (e.X - cx > e.Y - cy)
                            {
                                p.controlW = e.X - p.controlX;
                                p.controlH = (int)(p.controlW * k);
                            }
                            else
                            {
                                p.controlH = e.Y - p.controlY;
                                p.controlW = (int)(p.controlH / k);
                            }
                        }
                        else
                        {
                            p.controlW = e.X - p.controlX;
                            p.controlH = e.Y - p.controlY;
                        }
                        p.DrawNew = true;
                    }
                    else if (p.resize == FlicklessPanel.ResizeEnum.R)
                    {
                        // Right-edge handle: only the width changes.
                        p.controlW = e.X - p.controlX;
                        p.DrawNew = true;
                    }
                    else if (p.resize == FlicklessPanel.ResizeEnum.D)
                    {
                        // Bottom-edge handle: only the height changes.
                        p.controlH = e.Y - p.controlY;
                        p.DrawNew = true;
                    }
                    else if (p.resize == FlicklessPanel.ResizeEnum.LU)
                    {
                        // Top-left handle: cx and cy hold the fixed right and bottom edges. Width
                        // and height are measured back from them, and the origin follows the
                        // cursor. With Shift, the same ratio rule applies, with the origin placed
                        // from the fixed edge.
                        if (Share.shift)
                        {
                            if (p.controlX - e.X > p.controlY - e.Y)
                            {
                                p.controlW = cx - e.X;
                                p.controlH = (int)(p.controlW * k);
                                p.controlX = e.X;
                                p.controlY = cy - p.controlH;
                            }
                            else
                            {
                                p.controlH = cy - e.Y;
                                p.controlW = (int)(p.controlH / k);
                                p.controlY = e.Y;
                                p.controlX = cx - p.controlW;
                            }
                        }
                        else
                        {
                            p.controlX = e.X; p.controlY = e.Y;
                            p.controlW = cx - e.X; p.controlH = cy - e.Y;
                        }
                        p.DrawNew = true;
                    }
                    else if (p.resize == FlicklessPanel.ResizeEnum.L)
                    {
                        // Left-edge handle: the left edge follows the cursor and the right edge
                        // stays at cx.
                        p.controlX = e.X;
                        p.controlW = cx - e.X;
                        p.DrawNew = true;
                    }
                    else if (p.resize == FlicklessPanel.ResizeEnum.U)
                    {
                        // Top-edge handle: the top follows the cursor and the bottom stays at cy.
                        p.controlY = e.Y;
                        p.controlH = cy - e.Y;
                        p.DrawNew = true;
                    }
                    else if (p.resize == FlicklessPanel.ResizeEnum.RU)
                    {
                        // Top-right handle: the top and right edges follow the cursor, and the
                        // bottom stays at cy.
                        p.controlY = e.Y;
                        p.controlW = e.X - p.controlX;
                        p.controlH = cy - e.Y;
                        p.DrawNew = true;
                    }
                    else if (p.resize == FlicklessPanel.ResizeEnum.LD)
                    {
                        // Bottom-left handle: the left edge and the bottom follow the cursor, and
                        // the right stays at cx.
                        p.controlX = e.X;
                        p.controlW = cx - e.X;
                        p.controlH = e.Y - p.controlY;
                        p.DrawNew = true;
                    }
                }
                else
                {
                    // While a creation tool is active but DrawPicture is off, the handler returns
                    // before invalidating, so no rubber band appears.
                    if (!Share.DrawPicture) return;
                    // The rubber band runs from the press point (cx, cy) to the cursor. Abs and
                    // Min normalise it, so dragging up or left still gives a positive size.
                    p.controlW = Math.Abs(e.X - cx);
                    p.controlH = Math.Abs(e.Y - cy);
                    p.controlX = Math.Min(cx, e.X);
                    p.controlY = Math.Min(cy, e.Y);
                    p.DrawNew = true;
                }
                // Invalidating with children set to true also redraws the layer controls beneath
                // the preview.
                p.Invalidate(true);
            }
            else if (e.Button == MouseButtons.None)
            {
                // Runs only while a layer is highlighted. Handles are tested in a fixed order, and
                // where they overlap the first hit wins.
                if (p.highlight)
                {
                    bool overHandle = false;
                    if (p.tokenRD.Bounds.Contains(e.Location))
                    {
                        p.Cursor = Cursors.SizeNWSE;
                        overHandle = true;
                    }
                    else if (p.tokenR.Bounds.Contains(e.Location))
                    {
                        p.Cursor = Cursors.SizeWE;
                        overHandle = true;
                    }
                    else if (p.tokenRU.Bounds.Contains(e.Location))
                    {
                        p.Cursor = Cursors.SizeNESW;
                        overHandle = true;
                    }
                    else if (p.tokenU.Bounds.Contains(e.Location))
                    {
                        p.Cursor = Cursors.SizeNS;
                        overHandle = true;
                    }
                    else if (p.tokenD.Bounds.Contains(e.Location))
                    {
                        p.Cursor = Cursors.SizeNS;
                        overHandle = true;
                    }
                    else if (p.tokenLU.Bounds.Contains(e.Location))
                    {
                        p.Cursor = Cursors.SizeNWSE;
                        overHandle = true;
                    }
                    else if (p.tokenL.Bounds.Contains(e.Location))
                    {
                        p.Cursor = Cursors.SizeWE;
                        overHandle = true;
                    }
                    else if (p.tokenLD.Bounds.Contains(e.Location))
                    {
                        p.Cursor = Cursors.SizeNESW;
                        overHandle = true;
                    }
                    if (!overHandle) p.Cursor = Cursors.Default;
                }
                else if (parent.NowCreate == Share.CreateEnum.None)
                {
                    // With no highlight and no creation tool, the cursor goes back to the default.
                    // An active tool keeps the cross set in panel_MouseEnter.
                    p.Cursor = Cursors.Default;
                }
            }
        }
        #endregion
        #region PANEL_MOUSEUP
        /// <summary>
        /// Ends a left-button gesture. It commits a move, creates the layer picked in the toolbox,
        /// or commits a resize, and before each change p.Save takes a snapshot for undo.
        /// </summary>
        private void panel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                FlicklessPanel p = sender as FlicklessPanel;
                // Clears both previews, so the next paint shows the layers themselves.
                p.DrawNew = p.DrawMove = false;
                // The BG fields take the active cover rectangle, so stored layer values are
                // relative to it. The disc uses DiscOuter for both sides.
                if (ActivePanel == PanelEnum.Front)
                {
                    BGX = FrontX; BGY = FrontY; BGW = FrontWidth; BGH = FrontHeight;
                }
                else if (ActivePanel == PanelEnum.Booklet)
                {
                    BGX = BookletX; BGY = BookletY; BGW = BookletWidth; BGH = BookletHeight;
                }
                else if (ActivePanel == PanelEnum.Back)
                {
                    BGX = BackX; BGY = BackY; BGW = BackWidth; BGH = BackHeight;
                }
                else
                {
                    BGX = DiscX; BGY = DiscY; BGW = BGH = DiscOuter;
                }

                // A move is recorded only if the release point differs from mx1 and my1. Either
                // way the drag ends, the highlight is refreshed and the method returns.
                if (drag)
                {
                    Point tmp = new Point(e.X - mx, e.Y - my);
                    if (e.X != mx1 || e.Y != my1)
                    {
                        // p.Save runs before NewLocation, so the saved state is the layer as it
                        // was before the move.
                        p.Save(p.layers[p.DragI], Share.ActionEnum.Modified, p.DragI, 0);
                        p.layers[p.DragI].NewLocation(tmp, BGX, BGY, BGW, BGH);
                    }
                    drag = false;
                    ShowHightlight(p, -1);
                    return;
                }

                // Each creation branch sets the new layer's parent and uses the rubber band when
                // both sides exceed Share.Min, or a default size at the cursor otherwise. It then
                // records the relative values and appends the layer to layers, which puts it on
                // top.
                if (parent.NowCreate == Share.CreateEnum.Label)
                {
                    TKLabel tkLabel = new TKLabel();
                    tkLabel.Parent = p;
                    if (p.controlW > Share.Min && p.controlH > Share.Min)
                        tkLabel.Bounds = new Rectangle(p.controlX, p.controlY, p.controlW, p.controlH);
                    else
                        tkLabel.Bounds = new Rectangle(e.X, e.Y, 100, 50);
                    tkLabel.SaveValues(BGW, BGH, BGX, BGY);
                    p.layers.Add(tkLabel);
                }
                else if (parent.NowCreate == Share.CreateEnum.VertUpLabel)
                {
                    TKVertUpLabel tkVertUpLabel = new TKVertUpLabel();
                    tkVertUpLabel.Parent = p;
                    if (p.controlW > Share.Min && p.controlH > Share.Min)
                        tkVertUpLabel.Bounds = new Rectangle(p.controlX, p.controlY, p.controlW, p.controlH);
                    else
                        tkVertUpLabel.Bounds = new Rectangle(e.X, e.Y, 50, 100);
                    tkVertUpLabel.SaveValues(BGW, BGH, BGX, BGY);
                    p.layers.Add(tkVertUpLabel);
                }
                else if (parent.NowCreate == Share.CreateEnum.VertDownLabel)
                {
                    TKVertDownLabel tkVertDownLabel = new TKVertDownLabel();
                    tkVertDownLabel.Parent = p;
                    if (p.controlW > Share.Min && p.controlH > Share.Min)
                        tkVertDownLabel.Bounds = new Rectangle(p.controlX, p.controlY, p.controlW, p.controlH);
                    else
                        tkVertDownLabel.Bounds = new Rectangle(e.X, e.Y, 50, 100);
                    tkVertDownLabel.SaveValues(BGW, BGH, BGX, BGY);
                    p.layers.Add(tkVertDownLabel);
                }
                else if (parent.NowCreate == Share.CreateEnum.DownLabel)
                {
                    TKDownLabel tkDownLabel = new TKDownLabel();
                    tkDownLabel.Parent = p;
                    if (p.controlW > Share.Min && p.controlH > Share.Min)
                        tkDownLabel.Bounds = new Rectangle(p.controlX, p.controlY, p.controlW, p.controlH);
                    else
                        tkDownLabel.Bounds = new Rectangle(e.X, e.Y, 50, 100);
                    tkDownLabel.SaveValues(BGW, BGH, BGX, BGY);
                    p.layers.Add(tkDownLabel);
                }
                else if (parent.NowCreate == Share.CreateEnum.PictureBox)
                {
                    // Without DrawPicture the method returns here, before the reset block below,
                    // so the creation mode stays as it is.
                    if (!Share.DrawPicture) return;
                    TKPictureBox tkPictureBox = new TKPictureBox();
                    tkPictureBox.Parent = p;
                    // The image is loaded from parent.url before sizing, because the default size
                    // reads Image.
                    tkPictureBox.Load(parent.url);
                    if (p.controlW > Share.Min && p.controlH > Share.Min)
                        tkPictureBox.Bounds = new Rectangle(p.controlX, p.controlY, p.controlW, p.controlH);
                    else
                    {
                        // The longer side is set to 200 pixels and the other kept in proportion.
                        float height = tkPictureBox.Image.Height;
                        float width = tkPictureBox.Image.Width;
                        if (height > width)
                        {
                            tkPictureBox.Bounds = new Rectangle(e.X, e.Y, (int)(200 * width / height), 200);
                        }
                        else
                        {
                            tkPictureBox.Bounds = new Rectangle(e.X, e.Y, 200, (int)(200 * height / width));
                        }
                    }
                    tkPictureBox.SaveValues(BGW, BGH, BGX, BGY);
                    p.layers.Add(tkPictureBox);
                }
                else if (parent.NowCreate == Share.CreateEnum.AudioList)
                {
                    TKAudioList tkAudioList = new TKAudioList();
                    tkAudioList.Parent = p;
                    if (p.controlW > Share.Min && p.controlH > Share.Min)
                        tkAudioList.Bounds = new Rectangle(p.controlX, p.controlY, p.controlW, p.controlH);
                    else
                    {
                        tkAudioList.Bounds = new Rectangle(e.X, e.Y, 100, 150);
                    }
                    tkAudioList.SaveValues(BGW, BGH, BGX, BGY);
                    p.layers.Add(tkAudioList);
                }
                else if (parent.NowCreate == Share.CreateEnum.FileList)
                {
                    TKFileList tkFileList = new TKFileList();
                    tkFileList.Parent = p;
                    if (p.controlW > Share.Min && p.controlH > Share.Min)
                        tkFileList.Bounds = new Rectangle(p.controlX, p.controlY, p.controlW, p.controlH);
                    else
                    {
                        tkFileList.Bounds = new Rectangle(e.X, e.Y, 100, 150);
                    }
                    tkFileList.SaveValues(BGW, BGH, BGX, BGY);
                    p.layers.Add(tkFileList);
                }
                else if (parent.NowCreate == Share.CreateEnum.Rect)
                {
                    TKRectangle tkRect = new TKRectangle();
                    tkRect.Parent = p;
                    if (p.controlW > Share.Min && p.controlH > Share.Min)
                        tkRect.Bounds = new Rectangle(p.controlX, p.controlY, p.controlW, p.controlH);
                    else
                    {
                        tkRect.Bounds = new Rectangle(e.X, e.Y, 100, 150);
                    }
                    tkRect.SaveValues(BGW, BGH, BGX, BGY);
                    p.layers.Add(tkRect);
                }
                else if (parent.NowCreate == Share.CreateEnum.FillRect)
                {
                    TKRectangle tkRect = new TKRectangle(true);
                    tkRect.Parent = p;
                    if (p.controlW > Share.Min && p.controlH > Share.Min)
                        tkRect.Bounds = new Rectangle(p.controlX, p.controlY, p.controlW, p.controlH);
                    else
                    {
                        tkRect.Bounds = new Rectangle(e.X, e.Y, 100, 150);
                    }
                    tkRect.SaveValues(BGW, BGH, BGX, BGY);
                    p.layers.Add(tkRect);
                }
                else if (parent.NowCreate == Share.CreateEnum.Ellipse)
                {
                    TKEllipse tkEllipse = new TKEllipse();
                    tkEllipse.Parent = p;
                    if (p.controlW > Share.Min && p.controlH > Share.Min)
                        tkEllipse.Bounds = new Rectangle(p.controlX, p.controlY, p.controlW, p.controlH);
                    else
                    {
                        tkEllipse.Bounds = new Rectangle(e.X, e.Y, 100, 150);
                    }
                    tkEllipse.SaveValues(BGW, BGH, BGX, BGY);
                    p.layers.Add(tkEllipse);
                }
                else if (parent.NowCreate == Share.CreateEnum.FillEllipse)
                {
                    TKEllipse tkEllipse = new TKEllipse(true);
                    tkEllipse.Parent = p;
                    if (p.controlW > Share.Min && p.controlH > Share.Min)
                        tkEllipse.Bounds = new Rectangle(p.controlX, p.controlY, p.controlW, p.controlH);
                    else
                    {
                        tkEllipse.Bounds = new Rectangle(e.X, e.Y, 100, 150);
                    }
                    tkEllipse.SaveValues(BGW, BGH, BGX, BGY);
                    p.layers.Add(tkEllipse);
                }
                // After any creation: the tool is reset and unchecked, the new last layer becomes
                // DragI and is saved as Created for undo, and the rubber band is cleared.
                if (parent.NowCreate != Share.CreateEnum.None)
                {
                    p.Cursor = Cursors.Default;
                    parent.Uncheck();
                    parent.NowCreate = Share.CreateEnum.None;
                    p.DragI = p.layers.Count - 1;
                    p.Save(p.layers[p.DragI], Share.ActionEnum.Created, p.DragI, 0);
                    p.controlX = p.controlY = p.controlW = p.controlH = 0;
                    ShowHightlight(p, -1);
                }
                else if (p.resize == FlicklessPanel.ResizeEnum.RD)
                {
                    // A resize commits only when the release point differs from controlLocation.
                    // The else pairs with the inner if, so a result that is too small sets
                    // needStatus, while a release on the start point changes nothing and shows no
                    // message.
                    if (e.Location != controlLocation)
                        if (e.X - p.controlX > Share.Min && e.Y - p.controlY > Share.Min)
                        {
                            p.Save(p.layers[p.DragI], Share.ActionEnum.Modified, p.DragI, 0);
                            p.layers[p.DragI].NewSize(p.controlW, p.controlH, BGW, BGH);
                        }
                        else p.needStatus = true;
                }
                else if (p.resize == FlicklessPanel.ResizeEnum.R)
                {
                    if (e.Location != controlLocation)
                        if (p.controlW > Share.Min)
                        {
                            p.Save(p.layers[p.DragI], Share.ActionEnum.Modified, p.DragI, 0);
                            // Passes 0 in the height slot for a handle that changes only the
                            // width. The bottom-edge branch below mirrors this with the width
                            // slot.
                            p.layers[p.DragI].NewSize(p.controlW, 0, BGW, BGH);
                        }
                        else p.needStatus = true;
                }
                else if (p.resize == FlicklessPanel.ResizeEnum.D)
                {
                    if (e.Location != controlLocation)
                        if (p.controlH > Share.Min)
                        {
                            p.Save(p.layers[p.DragI], Share.ActionEnum.Modified, p.DragI, 0);
                            p.layers[p.DragI].NewSize(0, p.controlH, BGW, BGH);
                        }
                        else p.needStatus = true;
                }
                else if (p.resize == FlicklessPanel.ResizeEnum.LU)
                {
                    // The size test measures from the fixed corner (cx, cy) to the release point.
                    if (e.Location != controlLocation)
                        if (cx - e.X > Share.Min && cy - e.Y > Share.Min)
                        {
                            p.Save(p.layers[p.DragI], Share.ActionEnum.Modified, p.DragI, 0);
                            // Location comes before size here, both taken from the preview
                            // rectangle.
                            p.layers[p.DragI].NewLocation(new Point(p.controlX, p.controlY), BGX, BGY, BGW, BGH);
                            p.layers[p.DragI].NewSize(p.controlW, p.controlH, BGW, BGH);
                        }
                        else p.needStatus = true;
                }
                else if (p.resize == FlicklessPanel.ResizeEnum.L)
                {
                    if (e.Location != controlLocation)
                        if (p.controlW > Share.Min)
                        {
                            p.Save(p.layers[p.DragI], Share.ActionEnum.Modified, p.DragI, 0);
                            // For moves along one axis, the unused coordinate of the new point is
                            // 0.
                            p.layers[p.DragI].NewLocation(new Point(p.controlX, 0), BGX, BGY, BGW, BGH);
                            p.layers[p.DragI].NewSize(p.controlW, 0, BGW, BGH);
                        }
                        else p.needStatus = true;
                }
                else if (p.resize == FlicklessPanel.ResizeEnum.U)
                {
                    if (e.Location != controlLocation)
                        if (p.controlH > Share.Min)
                        {
                            p.Save(p.layers[p.DragI], Share.ActionEnum.Modified, p.DragI, 0);
                            p.layers[p.DragI].NewLocation(new Point(0, p.controlY), BGX, BGY, BGW, BGH);
                            p.layers[p.DragI].NewSize(0, p.controlH, BGW, BGH);
                        }
                        else p.needStatus = true;
                }
                else if (p.resize == FlicklessPanel.ResizeEnum.RU)
                {
                    if (e.Location != controlLocation)
                        if (p.controlH > Share.Min && p.controlW > Share.Min)
                        {
                            p.Save(p.layers[p.DragI], Share.ActionEnum.Modified, p.DragI, 0);
                            p.layers[p.DragI].NewLocation(new Point(0, p.controlY), BGX, BGY, BGW, BGH);
                            p.layers[p.DragI].NewSize(p.controlW, p.controlH, BGW, BGH);
                        }
                        else p.needStatus = true;
                }
                else if (p.resize == FlicklessPanel.ResizeEnum.LD)
                {
                    if (e.Location != controlLocation)
                        if (p.controlW > Share.Min && p.controlH > Share.Min)
                        {
                            p.Save(p.layers[p.DragI], Share.ActionEnum.Modified, p.DragI, 0);
                            p.layers[p.DragI].NewLocation(new Point(p.controlX, 0), BGX, BGY, BGW, BGH);
                            p.layers[p.DragI].NewSize(p.controlW, p.controlH, BGW, BGH);
                        }
                        else p.needStatus = true;
                }
                // Every resize ends here. The warning is posted if a commit was refused, and then
                // the mode and needStatus are cleared.
                if (p.resize != FlicklessPanel.ResizeEnum.none)
                {
                    if (p.needStatus)
                        parent.status = "Sorry, width and height of an object must be more than " + Share.Min + " pixels.";
                    p.resize = FlicklessPanel.ResizeEnum.none;
                    ShowHightlight(p, -1);
                    p.needStatus = false;
                }
            }
        }
        #endregion
        #region PANEL_MOUSEENTER
        /// <summary>
        /// Shows a cross cursor over a panel while a creation tool is chosen. The check against
        /// Cursors.Cross avoids setting the cursor again.
        /// </summary>
        private void panel_MouseEnter(object sender, EventArgs e)
        {
            FlicklessPanel p = sender as FlicklessPanel;
            MDIParent parent = MdiParent as MDIParent;
            if (parent.NowCreate != Share.CreateEnum.None && p.Cursor != Cursors.Cross)
                p.Cursor = Cursors.Cross;
        }
        #endregion
        #region DISPOSE
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Designer components are released only on an explicit dispose, before the base class
            // cleans up.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion
        #region INITIALIZECOMPONENT
        /// <summary>
        /// Builds the tabs and the four panels. The icon comes from AudioCD's resources. The tab
        /// captions Front, Rear, Inlay and Disc map to the front, booklet, back and disc panels.
        /// All panels share one position, size and set of mouse handlers, each has its own paint
        /// handler, and every panel starts hidden here.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AudioCD));
            this.tkTabButton1 = new TabButton();
            this.tkTabButton2 = new TabButton();
            this.tkTabButton3 = new TabButton();
            this.tkTabButton4 = new TabButton();
            this.panelDisc = new FlicklessPanel();
            this.panelBack = new FlicklessPanel();
            this.panelBooklet = new FlicklessPanel();
            this.panelFront = new FlicklessPanel();
            this.SuspendLayout();
            // 
            // tkTabButton1
            // 
            this.tkTabButton1.Anchor = ((AnchorStyles) (AnchorStyles.Bottom | AnchorStyles.Left));
            this.tkTabButton1.BackColor = System.Drawing.Color.White;
            this.tkTabButton1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tkTabButton1.Location = new System.Drawing.Point(1, 341);
            this.tkTabButton1.Name = "tkTabButton1";
            this.tkTabButton1.Size = new System.Drawing.Size(62, 21);
            this.tkTabButton1.State = TabButton.StateEnum.Active;
            this.tkTabButton1.TabIndex = 3;
            this.tkTabButton1.Text = "Front";
            this.tkTabButton1.Click += new System.EventHandler(this.tkTabButton1_Click);
            // 
            // tkTabButton2
            // 
            this.tkTabButton2.Anchor = ((AnchorStyles) (AnchorStyles.Bottom | AnchorStyles.Left));
            this.tkTabButton2.BackColor = System.Drawing.Color.White;
            this.tkTabButton2.Location = new System.Drawing.Point(61, 341);
            this.tkTabButton2.Name = "tkTabButton2";
            this.tkTabButton2.Size = new System.Drawing.Size(62, 21);
            this.tkTabButton2.State = TabButton.StateEnum.Passive;
            this.tkTabButton2.TabIndex = 4;
            this.tkTabButton2.Text = "Rear";
            this.tkTabButton2.Click += new System.EventHandler(this.tkTabButton2_Click);
            // 
            // tkTabButton3
            // 
            this.tkTabButton3.Anchor = ((AnchorStyles) (AnchorStyles.Bottom | AnchorStyles.Left));
            this.tkTabButton3.BackColor = System.Drawing.Color.White;
            this.tkTabButton3.Location = new System.Drawing.Point(119, 341);
            this.tkTabButton3.Name = "tkTabButton3";
            this.tkTabButton3.Size = new System.Drawing.Size(62, 21);
            this.tkTabButton3.State = TabButton.StateEnum.Passive;
            this.tkTabButton3.TabIndex = 5;
            this.tkTabButton3.Text = "Inlay";
            this.tkTabButton3.Click += new System.EventHandler(this.tkTabButton3_Click);
            // 
            // tkTabButton4
            // 
            this.tkTabButton4.Anchor = ((AnchorStyles) (AnchorStyles.Bottom | AnchorStyles.Left));
            this.tkTabButton4.BackColor = System.Drawing.Color.White;
            this.tkTabButton4.Location = new System.Drawing.Point(179, 341);
            this.tkTabButton4.Name = "tkTabButton4";
            this.tkTabButton4.Size = new System.Drawing.Size(62, 21);
            this.tkTabButton4.State = TabButton.StateEnum.Passive;
            this.tkTabButton4.TabIndex = 6;
            this.tkTabButton4.Text = "Disc";
            this.tkTabButton4.Click += new System.EventHandler(this.tkTabButton4_Click);
            // 
            // panelDisc
            // 
            this.panelDisc.Anchor = ((AnchorStyles) (((AnchorStyles.Top | AnchorStyles.Bottom) 
                | AnchorStyles.Left) 
                | AnchorStyles.Right));
            this.panelDisc.BackColor = System.Drawing.Color.White;
            this.panelDisc.Location = new System.Drawing.Point(1, 1);
            this.panelDisc.Name = "panelDisc";
            this.panelDisc.region = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.panelDisc.Size = new System.Drawing.Size(451, 341);
            this.panelDisc.TabIndex = 9;
            this.panelDisc.Visible = false;
            this.panelDisc.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.panelDisc.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_MouseMove);
            this.panelDisc.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel_MouseClick);
            this.panelDisc.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDoubleClick);
            this.panelDisc.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.panelDisc.Paint += new System.Windows.Forms.PaintEventHandler(this.panelDisc_Paint);
            this.panelDisc.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // panelBack
            // 
            this.panelBack.Anchor = ((AnchorStyles) (((AnchorStyles.Top | AnchorStyles.Bottom) 
                | AnchorStyles.Left) 
                | AnchorStyles.Right));
            this.panelBack.BackColor = System.Drawing.Color.White;
            this.panelBack.Location = new System.Drawing.Point(1, 1);
            this.panelBack.Name = "panelBack";
            this.panelBack.region = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.panelBack.Size = new System.Drawing.Size(451, 341);
            this.panelBack.TabIndex = 8;
            this.panelBack.Visible = false;
            this.panelBack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.panelBack.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_MouseMove);
            this.panelBack.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel_MouseClick);
            this.panelBack.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDoubleClick);
            this.panelBack.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.panelBack.Paint += new System.Windows.Forms.PaintEventHandler(this.panelBack_Paint);
            this.panelBack.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // panelBooklet
            // 
            this.panelBooklet.Anchor = ((AnchorStyles) (((AnchorStyles.Top | AnchorStyles.Bottom) 
                | AnchorStyles.Left) 
                | AnchorStyles.Right));
            this.panelBooklet.BackColor = System.Drawing.Color.White;
            this.panelBooklet.Location = new System.Drawing.Point(1, 1);
            this.panelBooklet.Name = "panelBooklet";
            this.panelBooklet.region = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.panelBooklet.Size = new System.Drawing.Size(451, 341);
            this.panelBooklet.TabIndex = 7;
            this.panelBooklet.Visible = false;
            this.panelBooklet.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.panelBooklet.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_MouseMove);
            this.panelBooklet.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel_MouseClick);
            this.panelBooklet.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDoubleClick);
            this.panelBooklet.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.panelBooklet.Paint += new System.Windows.Forms.PaintEventHandler(this.panelBooklet_Paint);
            this.panelBooklet.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // panelFront
            // 
            this.panelFront.AllowDrop = true;
            this.panelFront.Anchor = ((AnchorStyles) (((AnchorStyles.Top | AnchorStyles.Bottom) 
                | AnchorStyles.Left) 
                | AnchorStyles.Right));
            this.panelFront.BackColor = System.Drawing.Color.White;
            this.panelFront.Location = new System.Drawing.Point(1, 1);
            this.panelFront.Name = "panelFront";
            this.panelFront.region = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.panelFront.Size = new System.Drawing.Size(451, 341);
            this.panelFront.TabIndex = 2;
            this.panelFront.Visible = false;
            this.panelFront.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.panelFront.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_MouseMove);
            this.panelFront.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel_MouseClick);
            this.panelFront.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDoubleClick);
            this.panelFront.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.panelFront.Paint += new System.Windows.Forms.PaintEventHandler(this.panelFront_Paint);
            this.panelFront.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // CD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(452, 362);
            this.Controls.Add(this.tkTabButton1);
            this.Controls.Add(this.tkTabButton2);
            this.Controls.Add(this.tkTabButton3);
            this.Controls.Add(this.tkTabButton4);
            this.Controls.Add(this.panelDisc);
            this.Controls.Add(this.panelBack);
            this.Controls.Add(this.panelBooklet);
            this.Controls.Add(this.panelFront);
            this.Name = "CD";
            this.Text = "CD";
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ShowIcon = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
