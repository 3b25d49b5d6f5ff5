/*
 * Provides an editor form for a DVD cover with three FlicklessPanel surfaces: the front insert,
 * the booklet and the disc. Each surface holds a list of layer controls drawn over an optional
 * background image. Each Paint handler fits its cover shape into its panel and stores the result
 * in the Front, Booklet or Disc layout properties, whose setters rescale every layer on that
 * panel. The mouse handlers read that layout to map pointer positions into cover units and to
 * record the geometry that new, moved or resized layers are stored against. Tab buttons switch the
 * visible panel and set ActivePanel, which the mouse handlers and GetActiveControl/GetActivePanel
 * consult. Print lays out one cover part per page, and Save/Restore write and read the parts
 * tagged F, B and D.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;

namespace Take_Covers
{
    /// <summary>
    /// Summary description for DVD.
    /// </summary>
    public class DVD : AudioCD
    {
        /// <summary>
        /// DiscCenter is the hole diameter and DVDCenterW the width between the two centre lines on
        /// the front, both in panel pixels; the disc and front Paint handlers recompute them on
        /// every repaint.
        /// </summary>
        public float DiscCenter, DVDCenterW;
        /// <summary>
        /// On-screen layout of the front cover in panel pixels, written only through the
        /// FrontX/FrontY/FrontWidth/FrontHeight setters so that the layers are repositioned at the
        /// same time.
        /// </summary>
        float _FrontWidth, _FrontHeight, _FrontX, _FrontY;
        /// <summary>
        /// On-screen layout of the booklet, kept in the same way through the Booklet properties.
        /// </summary>
        float _BookletWidth, _BookletHeight, _BookletX, _BookletY;
        /// <summary>
        /// The disc is a circle, so a single diameter plus its top-left corner describes it; the
        /// hole size is derived from the diameter in panelDisc_Paint.
        /// </summary>
        float _DiscOuter, _DiscX, _DiscY;
        /// <summary>
        /// Loop counter shared by the three Paint handlers. It is a field rather than a local, so
        /// the handlers only use it inside their own loops.
        /// </summary>
        int i;
        /// <summary>
        /// Layout of whichever cover is active, copied in panel_MouseUp just before a layer is
        /// created, moved or resized, so that NewLocation, NewSize and SaveValues all receive the
        /// same geometry.
        /// </summary>
        float BGX, BGY, BGW, BGH;
        /// <summary>
        /// Cached in OnLoad. panel_MouseUp reads it, while the other handlers cast MdiParent again
        /// each time.
        /// </summary>
        MDIParent parent;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Tab buttons for the front, booklet and disc panels; their Click handlers make one panel
        /// visible and hide the other two.
        /// </summary>
        private TabButton tkTabButton1;
        private TabButton tkTabButton2;
        private TabButton tkTabButton4;
        /// <summary>
        /// The three editing surfaces are public. All three share the same mouse handlers and
        /// differ only in their Paint handler.
        /// </summary>
        public FlicklessPanel panelFront;
        public FlicklessPanel panelBooklet;
        public FlicklessPanel panelDisc;

        /// <summary>
        /// Opens with the front panel showing and selected as ActivePanel; the designer code leaves
        /// all three panels hidden.
        /// </summary>
        public DVD()
        {
            // Must run before anything else here, because it creates the panels that the following
            // lines touch.
            InitializeComponent();
            // Clears the per-part print flags that Print uses to skip parts already placed on an
            // earlier page; Print itself never clears them.
            frontPrinted = bookletPrinted = discPrinted = false;
            panelFront.Visible = true;
            ActivePanel = PanelEnum.Front;
            panelBooklet.Visible = panelDisc.Visible = false;
        }

        /// <summary>
        /// Resolves the MDI parent only after the form is loaded, because MdiParent is assigned
        /// after construction.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            parent = MdiParent as MDIParent;
        }

        /// <summary>
        /// Prints one cover part per page. frontPrinted, bookletPrinted and discPrinted mark the
        /// parts already printed, and count is the number printed on this page. When a later part
        /// is enabled and something is already on the page, the method sets HasMorePages and
        /// returns. The next call skips the finished parts through their flags.
        /// </summary>
        public override void Print(PrintPageEventArgs e) //Actual printer
        {
            // Every part starts at (10, 10). A later part runs only when count is still 0, which
            // means nothing has been drawn on this page, so the yPos increments never change the
            // position of a following part on the same page.
            int xPos = 10;
            int yPos = 10;
            int count = 0;
            // Built from the on-screen layout properties and tested against each layer's Bounds. A
            // rectangle that is still empty, because nothing has painted yet, lets every layer
            // through.
            RectangleF visibleClipBounds;
            /*FRONT*/
            if (Share.DVDFront && !frontPrinted)
            {
                // Front part, printed at its real size Sizes.DVDWidth by Sizes.DVDHeight.
                visibleClipBounds = new RectangleF(FrontX, FrontY, FrontWidth, FrontHeight);
                if (panelFront.image != null)
                {
                    // The image is drawn twice. The first pass uses nearest-neighbour
                    // interpolation, then the saved mode is restored, and the second pass draws
                    // the whole source image through imgAttributes into the same rectangle.
                    imode = e.Graphics.InterpolationMode;
                    e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
                    e.Graphics.DrawImage(panelFront.image, xPos, yPos, Sizes.DVDWidth, Sizes.DVDHeight);
                    e.Graphics.InterpolationMode = imode;
                    e.Graphics.DrawImage(panelFront.image,
                     new Rectangle(xPos, yPos, Sizes.DVDWidth, Sizes.DVDHeight),
                     0, 0, panelFront.image.Width, panelFront.image.Height,
                     GraphicsUnit.Pixel,
                     imgAttributes);
                }
                // Only layers whose Bounds overlap the visible cover are printed, each told the
                // origin and size of the printed cover so that it scales itself.
                for (int i = 0; i < panelFront.layers.Count; i++)
                    if (visibleClipBounds.IntersectsWith(panelFront.layers[i].Bounds) ||
                     visibleClipBounds.IsEmpty)
                        panelFront.layers[i].Print(e.Graphics, xPos, yPos, Sizes.DVDWidth, Sizes.DVDHeight);
                // Builds a white mask covering a 500 by 500 block minus the cover rectangle,
                // hiding any layer ink that falls outside the cover. For the front, the block is
                // (0, -5, 500, 500) with the cover hole at (10, 10).
                region.MakeEmpty();
                dOuter.Reset(); dInner.Reset();
                dOuter.AddRectangle(new RectangleF(0, yPos - 15, 500, 500));
                dInner.AddRectangle(new RectangleF(xPos, yPos, Sizes.DVDWidth, Sizes.DVDHeight));
                region.Union(dOuter);
                region.Xor(dInner);
                e.Graphics.FillRegion(Brushes.White, region);
                // Anchor marks, the preview outline and the cut border are drawn after the mask so
                // that the white fill does not erase them.
                if (Share.anchors)
                    QuickPrint.DrawAnchors(xPos, yPos, Sizes.DVDWidth, Sizes.DVDHeight, e.Graphics);
                if (Share.IsPreview)
                    e.Graphics.DrawRectangle(PrintDiscPen, xPos, yPos, Sizes.DVDWidth, Sizes.DVDHeight);//Cover borders
                if (Share.borders)
                    e.Graphics.DrawRectangle(PrintPen, xPos, yPos, Sizes.DVDWidth, Sizes.DVDHeight);
                // Marks the part as done for this print run and counts it on the current page.
                yPos += 205;
                frontPrinted = true; count++;
            }
            /*BOOKLET*/
            if (Share.DVDBooklet && !bookletPrinted)
            {
                // A part already occupies this page, so the method asks for another page and
                // stops; the next call skips the front through frontPrinted and reaches this point
                // with count 0.
                if (count > 0)
                {
                    e.HasMorePages = true;
                    return;
                }
                // The booklet is shifted 80 units right of the front's x position, so it starts at
                // x = 90.
                xPos += 80;
                // Same drawing steps as the front, sized Sizes.DVDBookletWidth by
                // Sizes.DVDBookletHeight.
                visibleClipBounds = new RectangleF(BookletX, BookletY, BookletWidth, BookletHeight);
                if (panelBooklet.image != null)
                {
                    imode = e.Graphics.InterpolationMode;
                    e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
                    e.Graphics.DrawImage(panelBooklet.image, xPos, yPos, Sizes.DVDBookletWidth, Sizes.DVDBookletHeight);
                    e.Graphics.InterpolationMode = imode;
                    e.Graphics.DrawImage(panelBooklet.image,
                     new Rectangle(xPos, yPos, Sizes.DVDBookletWidth, Sizes.DVDBookletHeight),
                     0, 0, panelBooklet.image.Width, panelBooklet.image.Height,
                     GraphicsUnit.Pixel,
                     imgAttributes);
                }
                for (int i = 0; i < panelBooklet.layers.Count; i++)
                    if (visibleClipBounds.IntersectsWith(panelBooklet.layers[i].Bounds) ||
                     visibleClipBounds.IsEmpty)
                        panelBooklet.layers[i].Print(e.Graphics, xPos, yPos, Sizes.DVDBookletWidth, Sizes.DVDBookletHeight);
                region.MakeEmpty();
                dOuter.Reset(); dInner.Reset();
                dOuter.AddRectangle(new RectangleF(0, yPos - 15, 500, 500));
                dInner.AddRectangle(new RectangleF(xPos, yPos, Sizes.DVDBookletWidth, Sizes.DVDBookletHeight));
                region.Union(dOuter);
                region.Xor(dInner);
                e.Graphics.FillRegion(Brushes.White, region);
                if (Share.anchors)
                    QuickPrint.DrawAnchors(xPos, yPos, Sizes.DVDBookletWidth, Sizes.DVDBookletHeight, e.Graphics);
                if (Share.IsPreview)
                    e.Graphics.DrawRectangle(PrintDiscPen, xPos, yPos, Sizes.DVDBookletWidth, Sizes.DVDBookletHeight);
                if (Share.borders)
                    e.Graphics.DrawRectangle(PrintPen, xPos, yPos, Sizes.DVDBookletWidth, Sizes.DVDBookletHeight);
                yPos += 200;
                bookletPrinted = true; count++;
            }
            /*DISC*/
            if (Share.DVDDisc && !discPrinted)
            {
                // Example with the front and the disc enabled and the booklet off: the first call
                // prints the front and count becomes 1, so the method returns here with
                // HasMorePages set; the second call prints only the disc at (10, 10).
                if (count > 0)
                {
                    e.HasMorePages = true; 
                    return;
                }
                // Top-left corner of the hole, placed so the hole shares the disc's centre: offset
                // by half the disc diameter minus half the hole diameter.
                PointF hole = new PointF(xPos + Sizes.OriginalDiscOuter / 2 - Sizes.OriginalDiscCenter / 2, yPos + Sizes.OriginalDiscOuter / 2 - Sizes.OriginalDiscCenter / 2);
                // The mask is the 500 by 500 block minus the disc circle, plus the hole circle.
                // Filling it white after the layers trims the artwork to the printed ring.
                region.MakeEmpty();
                dOuter.Reset(); dInner.Reset(); dInner2.Reset();
                dOuter.AddRectangle(new RectangleF(0, yPos - 15, 500, 500));
                dInner.AddEllipse(xPos, yPos, Sizes.OriginalDiscOuter, Sizes.OriginalDiscOuter);
                region.Union(dOuter);
                region.Xor(dInner);
                dInner2.AddEllipse(hole.X, hole.Y, Sizes.OriginalDiscCenter, Sizes.OriginalDiscCenter);
                region.Union(dInner2);
                // The mask is built first but filled only after the image and the layers, so both
                // are trimmed by it.
                if (panelDisc.image != null)
                {
                    imode = e.Graphics.InterpolationMode;
                    e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
                    e.Graphics.DrawImage(panelDisc.image, xPos, yPos, Sizes.OriginalDiscOuter, Sizes.OriginalDiscOuter);
                    e.Graphics.InterpolationMode = imode;
                    e.Graphics.DrawImage(panelDisc.image,
                     new Rectangle(xPos, yPos, Sizes.OriginalDiscOuter, Sizes.OriginalDiscOuter),
                     0, 0, panelDisc.image.Width, panelDisc.image.Height,
                     GraphicsUnit.Pixel,
                     imgAttributes);
                }
                // Disc layers are printed without the clip-bounds test used for the other parts.
                int j;
                for (j = 0; j < panelDisc.layers.Count; j++)
                    panelDisc.layers[j].Print(e.Graphics, xPos, yPos, Sizes.OriginalDiscOuter, Sizes.OriginalDiscOuter);
                e.Graphics.FillRegion(Brushes.White, region);
                // Draws a small cross, 4 units on each side, at the disc centre.
                PointF centr = new PointF(xPos + Sizes.OriginalDiscOuter / 2, yPos + Sizes.OriginalDiscOuter / 2);
                e.Graphics.DrawLine(PrintPen, centr.X - 4, centr.Y, centr.X + 4, centr.Y);
                e.Graphics.DrawLine(PrintPen, centr.X, centr.Y-4, centr.X, centr.Y + 4);
                // Dashed circles: 90 iterations, each drawing a 3° arc every 4° on the outer edge
                // and a 6° arc every 8° on the hole. Because c reaches 712, the hole dashes go
                // round twice and land on the same angles.
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                for (int i = 0, c = 0; i < 360; i += 4, c += 8)
                {
                    e.Graphics.DrawArc(PrintDiscPen, xPos, yPos, Sizes.OriginalDiscOuter, Sizes.OriginalDiscOuter, i, 3);
                    e.Graphics.DrawArc(PrintDiscPen, hole.X, hole.Y, Sizes.OriginalDiscCenter, Sizes.OriginalDiscCenter, c, 6);
                }
                // Restores the default smoothing so later drawing on this Graphics is not
                // antialiased.
                e.Graphics.SmoothingMode = SmoothingMode.Default;
                yPos += 136;
                discPrinted = true;
                count++;
            }
        }

        /// <summary>
        /// Writes a "DVD" tag, then each part as a letter (F, B, D), its background image if any,
        /// its layer count and each layer. Restore depends on D coming last.
        /// </summary>
        public override void Save(ref BinaryWriter bw, string path)
        {
            bw.Write("DVD");
            /*front*/
            bw.Write("F");
            // Each panel image gets a distinct negative index (-1, -2, -3), and picture layers
            // draw numbers from pictureNumber, which grows by one for each picture saved.
            if (panelFront.image != null)
                panelFront.SaveImage(ref bw, path, -1);
            bw.Write(panelFront.layers.Count);
            // Picture layers are written through SaveImage; every other layer writes itself
            // through Save.
            foreach (TKControl c in panelFront.layers)
                if (c.GetType().Name != "TKPictureBox")
                    c.Save(ref bw);
                else
                {
                    TKPictureBox t = c as TKPictureBox;
                    t.SaveImage(ref bw, pictureNumber++);
                }
            /*booklet*/
            bw.Write("B");
            if (panelBooklet.image != null)
                panelBooklet.SaveImage(ref bw, path, -2);
            bw.Write(panelBooklet.layers.Count);
            foreach (TKControl c in panelBooklet.layers)
                if (c.GetType().Name != "TKPictureBox")
                    c.Save(ref bw);
                else
                {
                    TKPictureBox t = c as TKPictureBox;
                    t.SaveImage(ref bw, pictureNumber++);
                }
            /*disc*/
            bw.Write("D");
            if (panelDisc.image != null)
                panelDisc.SaveImage(ref bw, path, -3);
            bw.Write(panelDisc.layers.Count);
            foreach (TKControl c in panelDisc.layers)
                if (c.GetType().Name != "TKPictureBox")
                    c.Save(ref bw);
                else
                {
                    TKPictureBox t = c as TKPictureBox;
                    t.SaveImage(ref bw, pictureNumber++);
                }
        }

        /// <summary>
        /// Reads part tags until "D" arrives, restoring the front and booklet in whatever order
        /// their tags appear and skipping any other string. The disc is restored after the loop, so
        /// D must be the last part in the stream.
        /// </summary>
        public override bool Restore(BinaryReader reader, string output)
        {
            // A stream with no "D" tag runs until ReadString passes the end and throws, which
            // lands in the catch; any exception there reports a format error and returns false.
            try
            {
                string CoverPart;
                while (true)
                {
                    CoverPart = reader.ReadString();
                    if (CoverPart == "F")
                        AudioCD.RestoreControls(reader, output, panelFront);
                    else if (CoverPart == "B")
                        AudioCD.RestoreControls(reader, output, panelBooklet);
                    else if (CoverPart == "D")
                        break;
                }
                AudioCD.RestoreControls(reader, output, panelDisc); /*Disc*/
            }
            catch (Exception)
            {
                MessageBox.Show("Sorry, couldn't read this file format.", "Warning");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Every layer's width is recomputed as OriginalW times the new cover width; for example
        /// OriginalW 0.25 with a width of 300 gives 75 pixels.
        /// </summary>
        public float FrontWidth
        {
            get { return _FrontWidth; }
            set
            {
                _FrontWidth = value;
                foreach (TKControl c in panelFront.layers)
                    c.Width = (int)(c.OriginalW * _FrontWidth);
            }
        }
        /// <summary>
        /// Same rule for height: OriginalH times the new cover height.
        /// </summary>
        public float FrontHeight
        {
            get { return _FrontHeight; }
            set
            {
                _FrontHeight = value;
                foreach (TKControl c in panelFront.layers)
                    c.Height = (int)(c.OriginalH * _FrontHeight);
            }
        }
        /// <summary>
        /// Reads FrontWidth, so the width must be set before the X. Example: OriginalX 40, BGW 200,
        /// FrontWidth 300 and FrontX 75 give Left = 40*300/200 + 75 = 135.
        /// </summary>
        public float FrontX
        {
            get { return _FrontX; }
            set
            {
                _FrontX = value;
                foreach (TKControl c in panelFront.layers)
                    c.Left = (int)(c.OriginalX * FrontWidth / c.BGW + _FrontX);
            }
        }
        /// <summary>
        /// Reads FrontHeight, so the height must be set first; each layer's Top is OriginalY scaled
        /// by FrontHeight / BGH plus the new offset.
        /// </summary>
        public float FrontY
        {
            get { return _FrontY; }
            set
            {
                _FrontY = value;
                foreach (TKControl c in panelFront.layers)
                    c.Top = (int)(c.OriginalY * FrontHeight / c.BGH + _FrontY);
            }
        }
        /// <summary>
        /// Booklet counterpart of FrontWidth, rescaling the booklet layers.
        /// </summary>
        public float BookletWidth
        {
            get { return _BookletWidth; }
            set
            {
                _BookletWidth = value;
                foreach (TKControl c in panelBooklet.layers)
                    c.Width = (int)(c.OriginalW * _BookletWidth);
            }
        }
        public float BookletHeight
        {
            get { return _BookletHeight; }
            set
            {
                _BookletHeight = value;
                foreach (TKControl c in panelBooklet.layers)
                    c.Height = (int)(c.OriginalH * _BookletHeight);
            }
        }
        public float BookletX
        {
            get { return _BookletX; }
            set
            {
                _BookletX = value;
                foreach (TKControl c in panelBooklet.layers)
                    c.Left = (int)(c.OriginalX * BookletWidth / c.BGW + _BookletX);
            }
        }
        /// <summary>
        /// Like FrontY, this reads BookletHeight, so the paint handler sets the height before the
        /// Y.
        /// </summary>
        public float BookletY
        {
            get { return _BookletY; }
            set
            {
                _BookletY = value;
                foreach (TKControl c in panelBooklet.layers)
                    c.Top = (int)(c.OriginalY * BookletHeight / c.BGH + _BookletY);
            }
        }
        /// <summary>
        /// Both layer dimensions scale by the single diameter, because the disc is round.
        /// </summary>
        public float DiscOuter
        {
            get { return _DiscOuter; }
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
        /// Horizontal layer positions scale by DiscOuter / BGW, so DiscOuter must be set before
        /// DiscX.
        /// </summary>
        public float DiscX
        {
            get { return _DiscX; }
            set
            {
                _DiscX = value;
                foreach (TKControl c in panelDisc.layers)
                    c.Left = (int)(c.OriginalX * DiscOuter / c.BGW + _DiscX);
            }
        }
        public float DiscY
        {
            get { return _DiscY; }
            set
            {
                _DiscY = value;
                foreach (TKControl c in panelDisc.layers)
                    c.Top = (int)(c.OriginalY * DiscOuter / c.BGH + _DiscY);
            }
        }

         /// <summary>
         /// Fits the front into 90% of the panel's shorter side, keeping the DVD aspect ratio, and
         /// centres it. Setting the layout properties here also rescales every layer on each
         /// repaint.
         /// </summary>
         private void panelFront_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.CompositingQuality = Share.compQuality;
            e.Graphics.PixelOffsetMode = Share.pixOffset;
            e.Graphics.InterpolationMode = Share.interpolation;
            // The branch is chosen by the panel's orientation: a wider panel takes its height as
            // the limit. Example: a 451 by 341 panel gives FrontHeight = 306.9, and the width
            // follows from the DVD aspect ratio.
            if (panelFront.Width > panelFront.Height)
            {
                FrontHeight = panelFront.Height * 0.9f;
                FrontWidth = FrontHeight * Sizes.DVDWidth / Sizes.DVDHeight;
            }
            else
            {
                FrontWidth = panelFront.Width * 0.9f;
                FrontHeight = FrontWidth * Sizes.DVDHeight / Sizes.DVDWidth;
            }
            // Scales the real centre width into panel pixels for the two vertical lines drawn
            // below.
            DVDCenterW = FrontWidth * Sizes.DVDCenterWidth / Sizes.DVDWidth;
            FrontX = (panelFront.Width - FrontWidth) * 0.5f;
            FrontY = (panelFront.Height - FrontHeight) * 0.5f;
            //Draw JC background
            e.Graphics.FillRectangle(BackBrush, FrontX, FrontY, FrontWidth, FrontHeight);
            // While a layer is highlighted, the panel's region tracks the selected layer's Bounds.
            if (panelFront.highlight)
                panelFront.region = panelFront.selected.Bounds;
            if (panelFront.image != null)
                e.Graphics.DrawImage(panelFront.image, FrontX, FrontY, FrontWidth, FrontHeight);
            for (i = 0; i < panelFront.layers.Count; i++)
                panelFront.layers[i].Draw(e.Graphics);
            // An infinite region XORed with the cover rectangle leaves everything outside the
            // cover. Filling it with BackBrush2 after the layers hides any part of a layer lying
            // off the cover.
            dOuter.Reset();
            region.MakeInfinite();
            dOuter.AddRectangle(new RectangleF(FrontX, FrontY, FrontWidth, FrontHeight));
            region.Xor(dOuter.GetBounds()); //first, exclude parent graphics
            e.Graphics.FillRegion(BackBrush2, region);
            // High-quality pixel offset applies only to the outline and the centre lines; the
            // shared setting is put back afterwards.
            e.Graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
            e.Graphics.DrawRectangle(CoverPen, FrontX, FrontY, FrontWidth, FrontHeight);
            // Two vertical lines at the panel centre plus or minus DVDCenterW / 2, running the
            // full cover height.
            e.Graphics.DrawLine(CoverPen, (panelFront.Width - DVDCenterW) * 0.5f, (panelFront.Height - FrontHeight) * 0.5f,
             (panelFront.Width - DVDCenterW) * 0.5f, (panelFront.Height + FrontHeight) * 0.5f);
            e.Graphics.DrawLine(CoverPen, (panelFront.Width + DVDCenterW) * 0.5f, (panelFront.Height - FrontHeight) * 0.5f,
             (panelFront.Width + DVDCenterW) * 0.5f, (panelFront.Height + FrontHeight) * 0.5f);
            e.Graphics.PixelOffsetMode = Share.pixOffset;
        }        

        /// <summary>
        /// Same fitting and masking as the front, with the booklet proportions and no centre lines.
        /// </summary>
        private void panelBooklet_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.CompositingQuality = Share.compQuality;
            e.Graphics.PixelOffsetMode = Share.pixOffset;
            e.Graphics.InterpolationMode = Share.interpolation;
            if (panelBooklet.Width > panelBooklet.Height)
            {
                BookletHeight = panelBooklet.Height * 0.9f;
                BookletWidth = BookletHeight * Sizes.DVDBookletWidth / Sizes.DVDBookletHeight;
            }
            else
            {
                BookletWidth = panelBooklet.Width * 0.9f;
                BookletHeight = BookletWidth * Sizes.DVDBookletHeight / Sizes.DVDBookletWidth;
            }
            BookletX = (panelBooklet.Width - BookletWidth) * 0.5f;
            BookletY = (panelBooklet.Height - BookletHeight) * 0.5f;
            //Draw JC background
            e.Graphics.FillRectangle(BackBrush, BookletX, BookletY, BookletWidth, BookletHeight);
            if (panelBooklet.highlight)
                panelBooklet.region = panelBooklet.selected.Bounds;
            if (panelBooklet.image != null)
                e.Graphics.DrawImage(panelBooklet.image, BookletX, BookletY, BookletWidth, BookletHeight);
            for (i = 0; i < panelBooklet.layers.Count; i++)
                panelBooklet.layers[i].Draw(e.Graphics);
            dOuter.Reset();
            region.MakeInfinite();
            dOuter.AddRectangle(new RectangleF(BookletX, BookletY, BookletWidth, BookletHeight));
            region.Xor(dOuter.GetBounds()); //first, exclude parent graphics
            e.Graphics.FillRegion(BackBrush2, region);
            e.Graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
            e.Graphics.DrawRectangle(CoverPen, BookletX, BookletY, BookletWidth, BookletHeight);
            e.Graphics.PixelOffsetMode = Share.pixOffset;
        }

        /// <summary>
        /// The disc diameter is 90% of the panel's shorter side, and the hole scales by the real
        /// hole-to-disc ratio.
        /// </summary>
        private void panelDisc_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.CompositingQuality = Share.compQuality;
            e.Graphics.PixelOffsetMode = Share.pixOffset;
            e.Graphics.InterpolationMode = Share.interpolation;
            if (panelDisc.Width > panelDisc.Height)
                DiscOuter = panelDisc.Height * 0.9f;
            else
                DiscOuter = panelDisc.Width * 0.9f;
            DiscCenter = DiscOuter * Sizes.OriginalDiscCenter / Sizes.OriginalDiscOuter;
            DiscX = (panelDisc.Width - DiscOuter) * 0.5f;
            DiscY = (panelDisc.Height - DiscOuter) * 0.5f;
            // First paints the ring between the outer circle and the hole with BackBrush as the
            // cover background.
            dInner.Reset(); dOuter.Reset();
            dInner.AddEllipse((panelDisc.Width - DiscCenter) * 0.5f, (panelDisc.Height - DiscCenter) * 0.5f, DiscCenter, DiscCenter);
            dOuter.AddEllipse(DiscX, DiscY, DiscOuter, DiscOuter);
            region.MakeEmpty();
            region.Union(dOuter);
            region.Xor(dInner);
            e.Graphics.FillRegion(BackBrush, region);
            // Builds the outside mask: the panel rectangle minus the disc circle, plus the hole
            // circle.
            region.MakeEmpty();
            dOuter.Reset(); dInner.Reset(); dInner2.Reset();
            dOuter.AddRectangle(new RectangleF(0, 0, panelDisc.Width, panelDisc.Height));
            dInner.AddEllipse(DiscX, DiscY, DiscOuter, DiscOuter);
            region.Union(dOuter);
            region.Xor(dInner);
            dInner2.AddEllipse((panelDisc.Width - DiscCenter) * 0.5f, (panelDisc.Height - DiscCenter) * 0.5f, DiscCenter, DiscCenter);
            region.Union(dInner2);
            if (panelDisc.highlight)
                panelDisc.region = panelDisc.selected.Bounds;
            if (panelDisc.image != null)
                e.Graphics.DrawImage(panelDisc.image, DiscX, DiscY, DiscOuter, DiscOuter);
            // The mask is filled white after the image, to trim it to the ring, and with
            // BackBrush2 after the layers, to trim them as well.
            e.Graphics.FillRegion(Brushes.White, region);
            for (i = 0; i < panelDisc.layers.Count; i++)
                panelDisc.layers[i].Draw(e.Graphics);
            e.Graphics.FillRegion(BackBrush2, region);
            // Antialiasing is used for the two outlines only and reset to the default afterwards.
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.DrawEllipse(CoverPen, DiscX, DiscY, DiscOuter, DiscOuter);
            e.Graphics.DrawEllipse(CoverPen, (panelDisc.Width - DiscCenter) * 0.5f, (panelDisc.Height - DiscCenter) * 0.5f, DiscCenter, DiscCenter);
            e.Graphics.SmoothingMode = SmoothingMode.Default;
        }

        /// <summary>
        /// Shows the front panel if it is hidden, then sets ActiveType from the selected layer at
        /// index LI (or None when nothing is selected) and redraws the parent toolbox.
        /// </summary>
        private void tkTabButton1_Click(object sender, EventArgs e)
        {
            TabRedraw(sender);
            if (!panelFront.Visible)
            {
                panelFront.Visible = true;
                ActivePanel = PanelEnum.Front;
                panelBooklet.Visible = false;
                panelDisc.Visible = false;
            }
            FlicklessPanel p = panelFront;
            if (p.selected != null)
                SetActiveType(p.layers[p.LI]);
            else
                ActiveType = Share.TypeEnum.None;
            (MdiParent as MDIParent).ToolboxRedraw();
        }

        /// <summary>
        /// Booklet counterpart of the front tab handler.
        /// </summary>
        private void tkTabButton2_Click(object sender, EventArgs e)
        {
            TabRedraw(sender);
            if (!panelBooklet.Visible)
            {
                panelBooklet.Visible = true;
                ActivePanel = PanelEnum.Booklet;
                panelFront.Visible = false;
                panelDisc.Visible = false;
            }
            FlicklessPanel p = panelBooklet;
            if (p.selected != null)
                SetActiveType(p.layers[p.LI]);
            else
                ActiveType = Share.TypeEnum.None;
            (MdiParent as MDIParent).ToolboxRedraw();
        }

        /// <summary>
        /// Disc counterpart of the front tab handler.
        /// </summary>
        private void tkTabButton4_Click(object sender, EventArgs e)
        {
            TabRedraw(sender);
            if (!panelDisc.Visible)
            {
                panelDisc.Visible = true;
                ActivePanel = PanelEnum.Disc;
                panelBooklet.Visible = false;
                panelFront.Visible = false;
            }
            FlicklessPanel p = panelDisc;
            if (p.selected != null)
                SetActiveType(p.layers[p.LI]);
            else
                ActiveType = Share.TypeEnum.None;
            (MdiParent as MDIParent).ToolboxRedraw();
        }

        /// <summary>
        /// Type is always ActiveType; any ActivePanel value other than Front or Booklet falls
        /// through to the disc.
        /// </summary>
        public override TKControl GetActiveControl(out Share.TypeEnum Type)
        {
            Type = ActiveType;
            if (ActivePanel == PanelEnum.Front)
                return panelFront.selected;
            else if (ActivePanel == PanelEnum.Booklet)
                return panelBooklet.selected;
            else return panelDisc.selected;
        }

        /// <summary>
        /// Same fall-through as GetActiveControl: any value other than Front or Booklet returns the
        /// disc panel.
        /// </summary>
        public override FlicklessPanel GetActivePanel()
        {
            if (ActivePanel == PanelEnum.Front)
                return panelFront;
            else if (ActivePanel == PanelEnum.Booklet)
                return panelBooklet;
            else return panelDisc;
        }

        /// <summary>
        /// Shows the pointer position in real cover units, then either updates the drag, resize or
        /// rubber-band preview while the left button is held, or picks a resize cursor while no
        /// button is pressed.
        /// </summary>
        private void panel_MouseMove(object sender, MouseEventArgs e) //PanelMapping
        {
            FlicklessPanel panel = sender as FlicklessPanel;
            MDIParent p = MdiParent as MDIParent;
            float x, y;
            if (ActivePanel == PanelEnum.Front)
            {
                // Example: with FrontX 75 and FrontWidth 300, e.X = 225 maps to (225 - 75) *
                // DVDWidth / 300, which is half of DVDWidth.
                x = (e.X - FrontX) * Sizes.DVDWidth / FrontWidth;
                y = (e.Y - FrontY) * Sizes.DVDHeight / FrontHeight;
            }
            else if (ActivePanel == PanelEnum.Booklet)
            {
                x = (e.X - BookletX) * Sizes.DVDBookletWidth / BookletWidth;
                y = (e.Y - BookletY) * Sizes.DVDBookletHeight / BookletHeight;
            }
            else
            {
                // Disc coordinates are measured from the disc centre, so the centre reads 0 / 0.
                float radius = DiscOuter * 0.5f;
                x = (e.X - DiscX - radius) * Sizes.OriginalDiscOuter / DiscOuter;
                y = (e.Y - DiscY - radius) * Sizes.OriginalDiscOuter / DiscOuter;
            }
            // The readout is skipped when a division by a zero size gives infinity.
            if (!Single.IsInfinity(x) && !Single.IsInfinity(y))
                MousePoint.Text = Math.Round(x, 2) + " / " + Math.Round(y, 2);
            if (e.Button == MouseButtons.Left)
            {
                if (p.NowCreate == Share.CreateEnum.None)
                {
                    if (drag)
                    {
                        // Only the preview offset changes here; the layer itself moves in
                        // panel_MouseUp.
                        panel.PointMove = new Point(e.X - mx, e.Y - my);
                        panel.DrawMove = true;
                    }
                    else if (panel.resize == FlicklessPanel.ResizeEnum.RD)
                    {
                        // With shift held, the axis that has moved further past cx and cy drives
                        // the size, and the other dimension is derived from it through k.
                        if (Share.shift)
                        {
                            if (e.X - cx > e.Y - cy)
                            {
                                panel.controlW = e.X - panel.controlX;
                                panel.controlH = (int)(panel.controlW * k);
                            }
                            else
                            {
                                panel.controlH = e.Y - panel.controlY;
                                panel.controlW = (int)(panel.controlH / k);
                            }
                        }
                        else
                        {
                            panel.controlW = e.X - panel.controlX;
                            panel.controlH = e.Y - panel.controlY;
                        }
                        panel.DrawNew = true;
                    }
                    else if (panel.resize == FlicklessPanel.ResizeEnum.R)
                    {
                        panel.controlW = e.X - panel.controlX;
                        panel.DrawNew = true;
                    }
                    else if (panel.resize == FlicklessPanel.ResizeEnum.D)
                    {
                        panel.controlH = e.Y - panel.controlY;
                        panel.DrawNew = true;
                    }
                    else if (panel.resize == FlicklessPanel.ResizeEnum.LU)
                    {
                        if (Share.shift)
                        {
                            // With shift, the right and bottom edges stay at cx and cy while the
                            // top-left corner follows the pointer.
                            if (panel.controlX - e.X > panel.controlY - e.Y)
                            {

                                panel.controlW = cx - e.X;
                                panel.controlH = (int)(panel.controlW * k);
                                panel.controlX = e.X; panel.controlY = cy - panel.controlH;
                            }
                            else
                            {
                                panel.controlH = cy - e.Y;
                                panel.controlW = (int)(panel.controlH / k);
                                panel.controlY = e.Y; panel.controlX = cx - panel.controlW;
                            }
                        }
                        else
                        {
                            panel.controlX = e.X; panel.controlY = e.Y;
                            panel.controlW = cx - e.X;
                            panel.controlH = cy - e.Y;
                        }
                        panel.DrawNew = true;
                    }
                    else if (panel.resize == FlicklessPanel.ResizeEnum.L)
                    {
                        panel.controlX = e.X;
                        panel.controlW = cx - e.X;
                        panel.DrawNew = true;
                    }
                    else if (panel.resize == FlicklessPanel.ResizeEnum.U)
                    {
                        panel.controlY = e.Y;
                        panel.controlH = cy - e.Y;
                        panel.DrawNew = true;
                    }
                    else if (panel.resize == FlicklessPanel.ResizeEnum.RU)
                    {
                        panel.controlY = e.Y;
                        panel.controlW = e.X - panel.controlX;
                        panel.controlH = cy - e.Y;
                        panel.DrawNew = true;
                    }
                    else if (panel.resize == FlicklessPanel.ResizeEnum.LD)
                    {
                        panel.controlX = e.X;
                        panel.controlW = cx - e.X;
                        panel.controlH = e.Y - panel.controlY;
                        panel.DrawNew = true;
                    }
                }
                else //Create panel
                {
                    // Rubber band for a new object. Abs and Min normalise a drag in any direction:
                    // cx 100 and e.X 60 give controlX 60 and controlW 40.
                    if (!Share.DrawPicture)
                        return;
                    panel.controlW = Math.Abs(e.X - cx);
                    panel.controlH = Math.Abs(e.Y - cy);
                    panel.controlX = Math.Min(cx, e.X);
                    panel.controlY = Math.Min(cy, e.Y);
                    panel.DrawNew = true;
                }
                // Repaints the panel and its children so the preview flags set above take effect.
                panel.Invalidate(true);
            }
            else if (e.Button == MouseButtons.None)
            {
                // Resize handles are hit-tested in a fixed order and the first hit sets the
                // cursor; outside them the cursor reverts to the default.
                if (panel.highlight)
                {
                    Rectangle r = panel.tokenRD.Bounds;
                    if (r.Contains(e.Location)){
                        panel.Cursor = Cursors.SizeNWSE;
                        return;
                    }
                    r = panel.tokenR.Bounds;
                    if (r.Contains(e.Location)){
                        panel.Cursor = Cursors.SizeWE;
                        return;
                    }
                    r = panel.tokenRU.Bounds;
                    if (r.Contains(e.Location)){
                        panel.Cursor = Cursors.SizeNESW;
                        return;
                    }
                    r = panel.tokenU.Bounds;
                    if (r.Contains(e.Location)){
                        panel.Cursor = Cursors.SizeNS;
                        return;
                    }
                    r = panel.tokenD.Bounds;
                    if (r.Contains(e.Location)){
                        panel.Cursor = Cursors.SizeNS;
                        return;
                    }
                    r = panel.tokenLU.Bounds;
                    if (r.Contains(e.Location)){
                        panel.Cursor = Cursors.SizeNWSE;
                        return;
                    }
                    r = panel.tokenL.Bounds;
                    if (r.Contains(e.Location)){
                        panel.Cursor = Cursors.SizeWE;
                        return;
                    }
                    r = panel.tokenLD.Bounds;
                    if (r.Contains(e.Location)){
                        panel.Cursor = Cursors.SizeNESW;
                        return;
                    }
                    panel.Cursor = Cursors.Default;
                    return;
                }
                else
                if (p.NowCreate == Share.CreateEnum.None)
                    panel.Cursor = Cursors.Default;
             }
        }

        /// <summary>
        /// Commits what panel_MouseMove previewed: a move, a new object or a resize. Each change
        /// first records the layer's prior state through panel.Save.
        /// </summary>
        private void panel_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                FlicklessPanel panel = sender as FlicklessPanel;
                // Clears both preview flags before anything else so the next paint stops drawing
                // the ghost outline.
                panel.DrawNew = panel.DrawMove = false;
                // Captures the active cover's layout so that NewLocation, NewSize and SaveValues
                // convert panel pixels against the current on-screen cover.
                if (ActivePanel == PanelEnum.Front)
                {
                    BGX = FrontX;
                    BGY = FrontY;
                    BGW = FrontWidth;
                    BGH = FrontHeight;
                }
                else if (ActivePanel == PanelEnum.Booklet)
                {
                    BGX = BookletX;
                    BGY = BookletY;
                    BGW = BookletWidth;
                    BGH = BookletHeight;
                }
                else
                {
                    BGX = DiscX;
                    BGY = DiscY;
                    BGW = BGH = DiscOuter;
                }
                if (drag)
                {
                    Point location = new Point(e.X - mx, e.Y - my);
                    // A release at the press position, compared with mx1 and my1, records nothing
                    // and leaves the layer where it was.
                    if (e.X != mx1 || e.Y != my1)
                    {
                        panel.Save(panel.layers[panel.DragI], Share.ActionEnum.Modified, panel.DragI); //Original state
                        panel.layers[panel.DragI].NewLocation(location, BGX, BGY, BGW, BGH);
                    }
                    drag = false;
                    ShowHightlight(panel, -1);
                }
                else
                {
                    // Each create branch gives the new layer its rubber-band bounds when both
                    // sides exceed Share.Min; otherwise it gets a default size with its corner at
                    // the release point.
                    if (parent.NowCreate == Share.CreateEnum.Label)
                    {
                        TKLabel lb = new TKLabel();
                        lb.Parent = panel;
                        if (panel.controlW > Share.Min && panel.controlH > Share.Min)
                            lb.Bounds = new Rectangle(panel.controlX, panel.controlY, panel.controlW, panel.controlH);
                        else
                            lb.Bounds = new Rectangle(e.X, e.Y, 100, 50);
                        // Stores the layer's geometry relative to the current cover layout, which
                        // the layout setters later read back through OriginalX/Y/W/H and BGW/BGH.
                        lb.SaveValues(BGW, BGH, BGX, BGY);
                        panel.layers.Add(lb);
                    }
                    else if (parent.NowCreate == Share.CreateEnum.VertUpLabel)
                    {
                        TKVertUpLabel lbVertUp = new TKVertUpLabel();
                        lbVertUp.Parent = panel;
                        if (panel.controlW > Share.Min && panel.controlH > Share.Min)
                            lbVertUp.Bounds = new Rectangle(panel.controlX, panel.controlY, panel.controlW, panel.controlH);
                        else
                            lbVertUp.Bounds = new Rectangle(e.X, e.Y, 50, 100);
                        lbVertUp.SaveValues(BGW, BGH, BGX, BGY);
                        panel.layers.Add(lbVertUp);
                    }
                    else if (parent.NowCreate == Share.CreateEnum.VertDownLabel)
                    {
                        TKVertDownLabel lbVertDown = new TKVertDownLabel();
                        lbVertDown.Parent = panel;
                        if (panel.controlW > Share.Min && panel.controlH > Share.Min)
                            lbVertDown.Bounds = new Rectangle(panel.controlX, panel.controlY, panel.controlW, panel.controlH);
                        else
                            lbVertDown.Bounds = new Rectangle(e.X, e.Y, 50, 100);
                        lbVertDown.SaveValues(BGW, BGH, BGX, BGY);
                        panel.layers.Add(lbVertDown);
                    }
                    else if (parent.NowCreate == Share.CreateEnum.DownLabel)
                    {
                        TKDownLabel lbDown = new TKDownLabel();
                        lbDown.Parent = panel;
                        if (panel.controlW > Share.Min && panel.controlH > Share.Min)
                            lbDown.Bounds = new Rectangle(panel.controlX, panel.controlY, panel.controlW, panel.controlH);
                        else
                            lbDown.Bounds = new Rectangle(e.X, e.Y, 50, 100);
                        lbDown.SaveValues(BGW, BGH, BGX, BGY);
                        panel.layers.Add(lbDown);
                    }
                    else if (parent.NowCreate == Share.CreateEnum.PictureBox)
                    {
                        // Without DrawPicture the method returns before anything is created, so
                        // NowCreate stays set.
                        if (!Share.DrawPicture)
                            return;
                        TKPictureBox pb = new TKPictureBox();
                        pb.Parent = panel;
                        pb.Load(parent.url);
                        if (panel.controlW > Share.Min && panel.controlH > Share.Min)
                            pb.Bounds = new Rectangle(panel.controlX, panel.controlY, panel.controlW, panel.controlH);
                        else
                        {
                            // Default picture size fits the longer side to 200: a 400 by 300 image
                            // gives 200 by 150.
                            float h = pb.Image.Height, w = pb.Image.Width;
                            if (h > w)
                                pb.Bounds = new Rectangle(e.X, e.Y, (int)(200 * w / h), 200);
                            else
                                pb.Bounds = new Rectangle(e.X, e.Y, 200, (int)(200 * h / w));
                        }
                        pb.SaveValues(BGW, BGH, BGX, BGY);
                        panel.layers.Add(pb);
                    }
                    else if (parent.NowCreate == Share.CreateEnum.AudioList)
                    {
                        TKAudioList audioList = new TKAudioList();
                        audioList.Parent = panel;
                        if (panel.controlW > Share.Min && panel.controlH > Share.Min)
                            audioList.Bounds = new Rectangle(panel.controlX, panel.controlY, panel.controlW, panel.controlH);
                        else
                            audioList.Bounds = new Rectangle(e.X, e.Y, 100, 150);
                        audioList.SaveValues(BGW, BGH, BGX, BGY);
                        panel.layers.Add(audioList);
                    }
                    else if (parent.NowCreate == Share.CreateEnum.FileList)
                    {
                        TKFileList fileList = new TKFileList();
                        fileList.Parent = panel;
                        if (panel.controlW > Share.Min && panel.controlH > Share.Min)
                            fileList.Bounds = new Rectangle(panel.controlX, panel.controlY, panel.controlW, panel.controlH);
                        else
                            fileList.Bounds = new Rectangle(e.X, e.Y, 100, 150);
                        fileList.SaveValues(BGW, BGH, BGX, BGY);
                        panel.layers.Add(fileList);
                    }
                    else if (parent.NowCreate == Share.CreateEnum.Rect)
                    {
                        TKRectangle rct = new TKRectangle();
                        rct.Parent = panel;
                        if (panel.controlW > Share.Min && panel.controlH > Share.Min)
                            rct.Bounds = new Rectangle(panel.controlX, panel.controlY, panel.controlW, panel.controlH);
                        else
                            rct.Bounds = new Rectangle(e.X, e.Y, 100, 150);
                        rct.SaveValues(BGW, BGH, BGX, BGY);
                        panel.layers.Add(rct);
                    }
                    else if (parent.NowCreate == Share.CreateEnum.FillRect)
                    {
                        TKRectangle rct = new TKRectangle(true);
                        rct.Parent = panel;
                        if (panel.controlW > Share.Min && panel.controlH > Share.Min)
                            rct.Bounds = new Rectangle(panel.controlX, panel.controlY, panel.controlW, panel.controlH);
                        else
                            rct.Bounds = new Rectangle(e.X, e.Y, 100, 150);
                        rct.SaveValues(BGW, BGH, BGX, BGY);
                        panel.layers.Add(rct);
                    }
                    else if (parent.NowCreate == Share.CreateEnum.Ellipse)
                    {
                        TKEllipse el = new TKEllipse();
                        el.Parent = panel;
                        if (panel.controlW > Share.Min && panel.controlH > Share.Min)
                            el.Bounds = new Rectangle(panel.controlX, panel.controlY, panel.controlW, panel.controlH);
                        else
                            el.Bounds = new Rectangle(e.X, e.Y, 100, 150);
                        el.SaveValues(BGW, BGH, BGX, BGY);
                        panel.layers.Add(el);
                    }
                    else if (parent.NowCreate == Share.CreateEnum.FillEllipse)
                    {
                        TKEllipse el = new TKEllipse(true);
                        el.Parent = panel;
                        if (panel.controlW > Share.Min && panel.controlH > Share.Min)
                            el.Bounds = new Rectangle(panel.controlX, panel.controlY, panel.controlW, panel.controlH);
                        else
                            el.Bounds = new Rectangle(e.X, e.Y, 100, 150);
                        el.SaveValues(BGW, BGH, BGX, BGY);
                        panel.layers.Add(el);
                    }
                    // Every successful create ends create mode, makes the new layer the DragI
                    // target, records a Created undo step, clears the rubber band and highlights
                    // the layer.
                    if (parent.NowCreate != Share.CreateEnum.None)
                    {
                        panel.Cursor = Cursors.Default;
                        parent.Uncheck();
                        parent.NowCreate = Share.CreateEnum.None;
                        panel.DragI = panel.layers.Count - 1;
                        panel.Save(panel.layers[panel.DragI], Share.ActionEnum.Created, panel.DragI);
                        panel.controlX = panel.controlY = panel.controlW = panel.controlH = 0;
                        ShowHightlight(panel, -1);
                    }
                    else if (panel.resize == FlicklessPanel.ResizeEnum.RD)
                    {
                        // Resizes are committed only when the pointer actually moved and the
                        // result stays above Share.Min; otherwise needStatus triggers the size
                        // warning below.
                        if (e.Location != controlLocation)
                            if (e.X - panel.controlX > Share.Min && e.Y - panel.controlY > Share.Min)
                            {
                                panel.Save(panel.layers[panel.DragI], Share.ActionEnum.Modified, panel.DragI); //Original state
                                panel.layers[panel.DragI].NewSize(panel.controlW, panel.controlH, BGW, BGH);
                            }
                            else
                                panel.needStatus = true;
                    }
                    else if (panel.resize == FlicklessPanel.ResizeEnum.R)
                    {
                        if (e.Location != controlLocation)
                            if (panel.controlW > Share.Min)
                            {
                                panel.Save(panel.layers[panel.DragI], Share.ActionEnum.Modified, panel.DragI); //Original state
                                // Passes 0 in place of the height, which this handle does not
                                // change.
                                panel.layers[panel.DragI].NewSize(panel.controlW, 0, BGW, BGH);
                            }
                            else
                                panel.needStatus = true;
                    }
                    else if (panel.resize == FlicklessPanel.ResizeEnum.D)
                    {
                        if (e.Location != controlLocation)
                            if (panel.controlH > Share.Min)
                            {
                                panel.Save(panel.layers[panel.DragI], Share.ActionEnum.Modified, panel.DragI); //Original state
                                panel.layers[panel.DragI].NewSize(0, panel.controlH, BGW, BGH);
                            }
                            else
                                panel.needStatus = true;
                    }
                    else if (panel.resize == FlicklessPanel.ResizeEnum.LU)
                    {
                        if (e.Location != controlLocation)
                            if (cx - e.X > Share.Min && cy - e.Y > Share.Min)
                            {
                                panel.Save(panel.layers[panel.DragI], Share.ActionEnum.Modified, panel.DragI); //Original state
                                // The top-left handle changes the position as well as the size, so
                                // NewLocation runs before NewSize against the same background
                                // geometry.
                                panel.layers[panel.DragI].NewLocation(new Point(panel.controlX, panel.controlY), BGX, BGY, BGW, BGH);
                                panel.layers[panel.DragI].NewSize(panel.controlW, panel.controlH, BGW, BGH);
                            }
                            else
                                panel.needStatus = true;
                    }
                    else if (panel.resize == FlicklessPanel.ResizeEnum.L)
                    {
                        if (e.Location != controlLocation)
                            if (panel.controlW > Share.Min)
                            {
                                panel.Save(panel.layers[panel.DragI], Share.ActionEnum.Modified, panel.DragI); //Original state
                                // Passes 0 in place of Y, since the left handle moves only
                                // horizontally.
                                panel.layers[panel.DragI].NewLocation(new Point(panel.controlX, 0), BGX, BGY, BGW, BGH);
                                panel.layers[panel.DragI].NewSize(panel.controlW, 0, BGW, BGH);
                            }
                            else
                                panel.needStatus = true;
                    }
                    else if (panel.resize == FlicklessPanel.ResizeEnum.U)
                    {
                        if (e.Location != controlLocation)
                            if (panel.controlH > Share.Min)
                            {
                                panel.Save(panel.layers[panel.DragI], Share.ActionEnum.Modified, panel.DragI); //Original state
                                panel.layers[panel.DragI].NewLocation(new Point(0, panel.controlY), BGX, BGY, BGW, BGH);
                                panel.layers[panel.DragI].NewSize(0, panel.controlH, BGW, BGH);
                            }
                            else
                                panel.needStatus = true;
                    }
                    else if (panel.resize == FlicklessPanel.ResizeEnum.RU)
                    {
                        if (e.Location != controlLocation)
                            if (panel.controlH > Share.Min && panel.controlW > Share.Min)
                            {
                                panel.Save(panel.layers[panel.DragI], Share.ActionEnum.Modified, panel.DragI); //Original state
                                // Passes 0 in place of X, since the right-top handle moves only
                                // the top edge.
                                panel.layers[panel.DragI].NewLocation(new Point(0, panel.controlY), BGX, BGY, BGW, BGH);
                                panel.layers[panel.DragI].NewSize(panel.controlW, panel.controlH, BGW, BGH);
                            }
                            else
                                panel.needStatus = true;
                    }
                    else if (panel.resize == FlicklessPanel.ResizeEnum.LD)
                    {
                        if (e.Location != controlLocation)
                            if (panel.controlW > Share.Min && panel.controlH > Share.Min)
                            {
                                panel.Save(panel.layers[panel.DragI], Share.ActionEnum.Modified, panel.DragI); //Original state
                                panel.layers[panel.DragI].NewLocation(new Point(panel.controlX, 0), BGX, BGY, BGW, BGH);
                                panel.layers[panel.DragI].NewSize(panel.controlW, panel.controlH, BGW, BGH);
                            }
                            else
                                panel.needStatus = true;
                    }
                    // After any resize attempt, reports a too-small result, clears the resize mode
                    // and refreshes the highlight.
                    if (panel.resize != FlicklessPanel.ResizeEnum.none)
                    {
                        if (panel.needStatus)
                            parent.status = "Sorry, width and height of an object must be more than " + Share.Min + " pixels.";
                        panel.resize = FlicklessPanel.ResizeEnum.none;
                        ShowHightlight(panel, -1);
                        panel.needStatus = false;
                    }
                }
            }
        }

        /// <summary>
        /// Switches to a cross cursor on entry while a create tool is chosen.
        /// </summary>
        private void panel_MouseEnter(object sender, EventArgs e)
        {
            FlicklessPanel panel = sender as FlicklessPanel;
            MDIParent p = MdiParent as MDIParent;
            if (p.NowCreate != Share.CreateEnum.None && panel.Cursor != Cursors.Cross)
                panel.Cursor = Cursors.Cross;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer container; base.Dispose handles the child controls.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AudioCD));
            this.SuspendLayout();
            this.tkTabButton1 = new Take_Covers.TabButton();
            this.tkTabButton2 = new Take_Covers.TabButton();
            this.tkTabButton4 = new Take_Covers.TabButton();
            this.panelDisc = new Take_Covers.FlicklessPanel();
            this.panelBooklet = new Take_Covers.FlicklessPanel();
            this.panelFront = new Take_Covers.FlicklessPanel();
            // 
            // tkTabButton1
            // 
            this.tkTabButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tkTabButton1.BackColor = System.Drawing.Color.White;
            this.tkTabButton1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tkTabButton1.Location = new System.Drawing.Point(1, 341);
            this.tkTabButton1.Name = "tkTabButton1";
            this.tkTabButton1.Size = new System.Drawing.Size(62, 21);
            this.tkTabButton1.State = Take_Covers.TabButton.StateEnum.Active;
            this.tkTabButton1.TabIndex = 3;
            this.tkTabButton1.Text = "Insert";
            this.tkTabButton1.Click += new System.EventHandler(this.tkTabButton1_Click);
            // 
            // tkTabButton2
            // 
            this.tkTabButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tkTabButton2.BackColor = System.Drawing.Color.White;
            this.tkTabButton2.Location = new System.Drawing.Point(61, 341);
            this.tkTabButton2.Name = "tkTabButton2";
            this.tkTabButton2.Size = new System.Drawing.Size(62, 21);
            this.tkTabButton2.State = Take_Covers.TabButton.StateEnum.Passive;
            this.tkTabButton2.TabIndex = 4;
            this.tkTabButton2.Text = "Booklet";
            this.tkTabButton2.Click += new System.EventHandler(this.tkTabButton2_Click);
            // 
            // tkTabButton4
            // 
            this.tkTabButton4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tkTabButton4.BackColor = System.Drawing.Color.White;
            this.tkTabButton4.Location = new System.Drawing.Point(119, 341);
            this.tkTabButton4.Name = "tkTabButton4";
            this.tkTabButton4.Size = new System.Drawing.Size(62, 21);
            this.tkTabButton4.State = Take_Covers.TabButton.StateEnum.Passive;
            this.tkTabButton4.TabIndex = 6;
            this.tkTabButton4.Text = "Disc";
            this.tkTabButton4.Click += new System.EventHandler(this.tkTabButton4_Click);
            // 
            // panelDisc
            // 
            this.panelDisc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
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
            // panelBooklet
            // 
            this.panelBooklet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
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
            this.panelFront.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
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
            // DVD
            // 
            this.Controls.Add(this.tkTabButton1);
            this.Controls.Add(this.tkTabButton2);
            this.Controls.Add(this.tkTabButton4);
            this.Controls.Add(this.panelDisc);
            this.Controls.Add(this.panelBooklet);
            this.Controls.Add(this.panelFront);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ShowIcon = true;
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "DVD";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
