/*
 * Acts as the base MDI child form for a cover document whose drawing panels each hold a stack of
 * layered controls. It sends context-menu, keyboard and double-click commands to the MDIParent
 * form, and it tracks the selection, drag and resize-handle state for whichever panel
 * GetActivePanel returns. Editing methods read and change that panel's layers list at index LI.
 * Each one calls panel.Save with an action kind and index before it changes a layer, removes one
 * or reorders them. RestoreControls rebuilds a panel's layers from a binary stream, and derived
 * forms override GetActivePanel, GetActiveControl, Print, Save and Restore.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Drawing.Printing;
namespace Take_Covers {
    /// <summary>
    /// Editing logic shared by the panels of one cover document; panels report their mouse events
    /// to the panel_ handlers below.
    /// </summary>
    public class AudioCD : Form {
        protected InterpolationMode imode;
        /// <summary>
        /// Backing field for modify; the setter also keeps the " *" marker in the title in step
        /// with it.
        /// </summary>
        private bool _modify;
        public bool frontPrinted, bookletPrinted, backPrinted, discPrinted;
        public GraphicsPath path;
        public int pictureNumber;
        /// <summary>
        /// Loop counter for TabRedraw; it is a field rather than a local, so it holds the last
        /// index used.
        /// </summary>
        private int i;
        /// <summary>
        /// Set by panel_MouseClick when a click lands on a layer, so the next double-click opens
        /// that layer's properties instead of the background's.
        /// </summary>
        private bool ok;
        public PanelEnum ActivePanel;
        /// <summary>
        /// Kind of the selected layer, as set by SetActiveType; a click that misses and NothingHere
        /// reset it to None.
        /// </summary>
        protected Share.TypeEnum ActiveType;
        /// <summary>
        /// mx,my are the pointer's offset from the dragged layer's top-left corner; mx1,my1 are the
        /// press point; cx,cy hold the fixed right and bottom edges for a resize, or the press
        /// point when a new shape is being created.
        /// </summary>
        public int mx, my, mx1, my1, cx, cy;
        /// <summary>
        /// Set when a left press lands on a layer outside every resize handle.
        /// </summary>
        protected bool drag;
        private IContainer components;
        protected Label MousePoint;
        public ContextMenuStrip menu;
        public ContextMenuStrip menu2;
        /// <summary>
        /// Set up in the constructor to draw images at 90% of their alpha.
        /// </summary>
        protected ImageAttributes imgAttributes = new ImageAttributes();
        public Pen CoverPen = new Pen(Color.DarkGray, .1f);
        public Pen PrintPen = new Pen(Color.Black, .1f);
        public Pen PrintDiscPen = new Pen(Color.DarkGray, .1f);
        public Brush BackBrush = Brushes.White;
        /// <summary>
        /// Height-to-width ratio captured at mouse down from panel.controlH and panel.controlW; for
        /// example, 50 high and 200 wide gives 0.25.
        /// </summary>
        protected float k = 1;
        protected Point controlLocation = new Point();
        protected GraphicsPath dOuter = new GraphicsPath();
        protected GraphicsPath dInner = new GraphicsPath();
        protected GraphicsPath dInner2 = new GraphicsPath();
        protected Region region = new Region();
        protected SolidBrush BackBrush2 = new SolidBrush(Color.FromArgb(220, Color.Gainsboro));
        public string FileName = "";
        /// <summary>
        /// Builds two context menus: menu for a click on a layer and menu2 for a click on empty
        /// space. It also sets up the alpha-fading image attributes.
        /// </summary>
        public AudioCD() {
            InitializeComponent();
            MinimumSize = new Size(250, 250);
            #region ContextMenuStrip
            var Cut = new ToolStripMenuItem("Cut");
            Cut.Click += CutClick;
            Cut.Image = Take_Covers.Properties.Resources._Cut;
            var Copy = new ToolStripMenuItem("Copy");
            Copy.Click += CopyClick;
            Copy.Image = Take_Covers.Properties.Resources._Copy;
            ToolStripSeparator toolStripSeparator1 = new ToolStripSeparator();
            var ToFront = new ToolStripMenuItem("Bring to Front");
            ToFront.Click += this.ToFront;
            ToFront.Image = Take_Covers.Properties.Resources._Bring_to_Front;
            var ToBack = new ToolStripMenuItem("Send to Back");
            ToBack.Click += this.ToBack;
            ToBack.Image = Take_Covers.Properties.Resources._Send_to_Back;
            var Up = new ToolStripMenuItem("Up One Level");
            Up.Click += this.Up;
            Up.Image = Take_Covers.Properties.Resources._Up_One_Level;
            var Down = new ToolStripMenuItem("Down One Level");
            Down.Click += this.Down;
            Down.Image = Take_Covers.Properties.Resources._Down_One_Level;
            ToolStripSeparator toolStripSeparator2 = new ToolStripSeparator();
            var Properties = new ToolStripMenuItem("Properties");
            Properties.Click += ProClick;
            Properties.Image = Take_Covers.Properties.Resources._Properties;
            menu.Items.AddRange(new ToolStripItem[] { Cut, Copy, toolStripSeparator1, ToFront, ToBack, Up, Down, toolStripSeparator2, Properties });
            // These indexes follow the AddRange order: Cut, Copy, To Front, To Back, Up and Down
            // are disabled, while the separator at 2 and Properties at 8 are left alone.
            menu.Items[6].Enabled = menu.Items[5].Enabled = menu.Items[4].Enabled = menu.Items[3].Enabled = menu.Items[1].Enabled = menu.Items[0].Enabled = false;
            var Paste = new ToolStripMenuItem("Paste");
            Paste.Click += PasteClick;
            Paste.Image = Take_Covers.Properties.Resources._Paste;
            var BG = new ToolStripMenuItem("Background");
            BG.Click += BGClick;
            ToolStripSeparator toolStripSeparator3 = new ToolStripSeparator();
            menu2.Items.AddRange(new ToolStripItem[] { Paste, toolStripSeparator3, BG });
            // Disables Paste and the separator, leaving Background enabled.
            menu2.Items[0].Enabled = menu2.Items[1].Enabled = false;
            #endregion
            //create image attributes
            float[][] rows = new float[5][];
            // Each new row is all zeros, so only the diagonal is set. Colours pass through
            // unchanged and alpha is scaled by 0.9, so a fully opaque pixel (255) is drawn at
            // about 229.5.
            rows[0] = new float[5];
            rows[0][0] = 1f;
            rows[1] = new float[5];
            rows[1][1] = 1f;
            rows[2] = new float[5];
            rows[2][2] = 1f;
            rows[3] = new float[5];
            rows[3][3] = 0.9f;
            rows[4] = new float[5];
            rows[4][4] = 1f;
            var colorMatrix = new ColorMatrix(rows);
            imgAttributes.SetColorMatrix(colorMatrix);
            // Lets the form see key events before its child controls do, so that OnKeyDown,
            // OnKeyUp and AudioCD_KeyDown run whatever has focus.
            this.KeyPreview = true;
        }
        /// <summary>
        /// Keeps the global Share.shift flag set while Shift is held; OnKeyUp clears it once Shift
        /// is released.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e) {
            base.OnKeyDown(e);
            if (e.Shift)
                Share.shift = true;
        }
        protected override void OnKeyUp(KeyEventArgs e) {
            base.OnKeyUp(e);
            if (!e.Shift && Share.shift)
                Share.shift = false;
        }
        /// <summary>
        /// Setting true appends " *" only if the title does not already end in '*'. Setting false
        /// strips the last two characters only if it does: for example, "Cover" becomes "Cover *"
        /// and then "Cover" again. The title must be non-empty when this is set.
        /// </summary>
        public bool modify {
            get { return _modify; }
            set {
                _modify = value;
                if (Text[Text.Length - 1] != '*') {
                    if (value) 
                        Text += " *";
                } else {
                    if (!value) 
                        Text = Text.Substring(0, Text.Length - 2);
                }
            }
        }
        /// <summary>
        /// This handler and the menu handlers below forward to the parent; they expect MdiParent to
        /// be an MDIParent.
        /// </summary>
        protected void PasteClick(object sender, EventArgs e) {
            (MdiParent as MDIParent).Paste();
        }
        protected void BGClick(object sender, EventArgs e) {
            (MdiParent as MDIParent).BG();
        }
        protected void ProClick(object sender, EventArgs e) {
            (MdiParent as MDIParent).All();
        }
        protected void CutClick(object sender, EventArgs e) {
            (MdiParent as MDIParent).Cut();
        }
        protected void CopyClick(object sender, EventArgs e) {
            (MdiParent as MDIParent).Copy();
        }
        protected void ToFront(object sender, EventArgs e) {
            (MdiParent as MDIParent).ToFront(); 
        }
        protected void ToBack(object sender, EventArgs e) {
            (MdiParent as MDIParent).ToBack();
        }
        protected void Up(object sender, EventArgs e) {
            (MdiParent as MDIParent).Up();
        }
        protected void Down(object sender, EventArgs e) {
            (MdiParent as MDIParent).Down();
        }
        /// <summary>
        /// Base versions do nothing (Restore reports success); derived forms supply the real
        /// printing and file handling.
        /// </summary>
        public virtual void Print(PrintPageEventArgs e) {
        }
        public virtual void Save(ref BinaryWriter bw, string path) {
        }
        public virtual bool Restore(BinaryReader reader, string output) {
            return true;
        }
        /// <summary>
        /// The stream starts with an int count. A negative count means background image data comes
        /// next: it is passed with that value to LoadImage, and the real layer count is then read.
        /// Each layer is a type-name string followed by that control's own data. Layers are
        /// appended in stream order, so the last one read ends up on top for hit testing.
        /// </summary>
        protected static void RestoreControls(BinaryReader reader, string output, FlicklessPanel panel) {
            int count = reader.ReadInt32();
            if (count < 0) {
                panel.LoadImage(reader, output, count);
                count = reader.ReadInt32();
            }
            string type;
            for (int i = 0; i < count; i++) {
                type = reader.ReadString();
                if (type == "TKLine") {
                    TKLine line = new TKLine();
                    line.Parent = panel;
                    line.Restore(reader);
                    panel.layers.Add(line);
                } else if (type == "TKLabel") {
                    TKLabel label = new TKLabel();
                    label.Parent = panel;
                    label.Restore(reader);
                    panel.layers.Add(label);
                } else if (type == "TKVertUpLabel") {
                    TKVertUpLabel label = new TKVertUpLabel();
                    label.Parent = panel;
                    label.Restore(reader);
                    panel.layers.Add(label);
                } else if (type == "TKVertDownLabel") {
                    TKVertDownLabel label = new TKVertDownLabel();
                    label.Parent = panel;
                    label.Restore(reader);
                    panel.layers.Add(label);
                } else if (type == "TKDownLabel") {
                    TKDownLabel label = new TKDownLabel();
                    label.Parent = panel;
                    label.Restore(reader);
                    panel.layers.Add(label);
                } else if (type == "TKPictureBox") {
                    TKPictureBox pictureBox = new TKPictureBox();
                    pictureBox.Parent = panel;
                    // Picture boxes read their data through Restore2 rather than Restore.
                    pictureBox.Restore2(reader);
                    panel.layers.Add(pictureBox);
                } else if (type == "TKAudioList") {
                    TKAudioList audioList = new TKAudioList();
                    audioList.Parent = panel;
                    audioList.Restore(reader);
                    panel.layers.Add(audioList);
                } else if (type == "TKFileList") {
                    TKFileList fileList = new TKFileList();
                    fileList.Parent = panel;
                    fileList.Restore(reader);
                    panel.layers.Add(fileList);
                } else if (type == "TKRectangle") {
                    TKRectangle rect = new TKRectangle();
                    rect.Parent = panel;
                    rect.Restore(reader);
                    panel.layers.Add(rect);
                } else if (type == "TKEllipse") {
                    TKEllipse ellipse = new TKEllipse();
                    ellipse.Parent = panel;
                    ellipse.Restore(reader);
                    panel.layers.Add(ellipse);
                }
            }
        }
        /// <summary>
        /// Invalidates the form and all its children so the panels repaint at the new size.
        /// </summary>
        protected override void OnResize(EventArgs e) {
            base.OnResize(e);
            Invalidate(true);
        }
        /// <summary>
        /// Sets every TabButton other than sender to Passive and raises sender above them; sender
        /// must be a TabButton.
        /// </summary>
        public void TabRedraw(object sender) {
            for (i = 0; i < Controls.Count; i++) {
                TabButton tab = Controls[i] as TabButton;
                if (tab != null && tab != sender)
                    tab.State = TabButton.StateEnum.Passive;
            }
            (sender as TabButton).BringToFront();
        }
        #region "MOUSE"
        /// <summary>
        /// Hit testing runs from the last layer down, so the topmost layer under the pointer is
        /// selected. ok is set on a hit, and cleared by a click that misses or by the double-click
        /// that uses it.
        /// </summary>
        protected void panel_MouseClick(object sender, MouseEventArgs e) {
            // Both buttons select; after the search, a right click opens menu when a layer was hit
            // and menu2 otherwise.
            if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right) {
                var panel = sender as FlicklessPanel;
                // Selection state is cleared before the search, so a click that hits nothing
                // leaves nothing selected.
                ActiveType = Share.TypeEnum.None;
                ok = false;
                panel.selected = null;
                panel.highlight = false;
                for (int i = panel.layers.Count - 1; i >= 0; i--) {
                    if (panel.layers[i].Bounds.Contains(e.Location)) {
                        panel.highlight = true;
                        ok = true;
                        panel.region = panel.layers[i].Bounds;
                        panel.selected = panel.layers[i];
                        panel.LI = i;
                        SetActiveType(panel.layers[i]);
                        break;
                    }
                }
                panel.Invalidate(true);
                if (e.Button == MouseButtons.Right) {
                    if (panel.highlight) menu.Show(panel.PointToScreen(e.Location));
                    else menu2.Show(panel.PointToScreen(e.Location));
                }
                (MdiParent as MDIParent).ToolboxRedraw();
            }
        }
        /// <summary>
        /// Relies on ok from the click that came before it: a hit opens the layer's properties and
        /// clears ok, while a miss opens the background settings.
        /// </summary>
        protected void panel_MouseDoubleClick(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                if (ok) {
                    (MdiParent as MDIParent).All();
                    ok = false;
                } else {
                    (MdiParent as MDIParent).BG();
                }
            }
        }
        /// <summary>
        /// Checks run in order, so the first match decides; TKAbstractLabel covers every control of
        /// that type. A control that matches none leaves ActiveType unchanged.
        /// </summary>
        public void SetActiveType(TKControl control) {
            if (control is TKAbstractLabel) {
                ActiveType = Share.TypeEnum.Label;
            } else if (control is TKPictureBox) {
                ActiveType = Share.TypeEnum.Picture;
            } else if (control is TKAudioList) {
                ActiveType = Share.TypeEnum.AudioList;
            } else if (control is TKFileList) {
                ActiveType = Share.TypeEnum.FileList;
            } else if (control is TKLine) {
                ActiveType = Share.TypeEnum.Line;
            } else if (control is TKRectangle) {
                ActiveType = Share.TypeEnum.Rectangle;
            } else if (control is TKEllipse) {
                ActiveType = Share.TypeEnum.Ellipse;
            }
        }
        /// <summary>
        /// The base versions return nothing. The editing methods below dereference GetActivePanel's
        /// result, so derived forms must override it.
        /// </summary>
        public virtual TKControl GetActiveControl(out Share.TypeEnum Type) {
            Type = Share.TypeEnum.None;
            return null;
        }
        public virtual FlicklessPanel GetActivePanel() {
            return null;
        }
        /// <summary>
        /// Makes a new instance of the clipboard control's type, copies the source into it with
        /// CopyFrom, puts it on top of the active panel and records it as Created at its index. It
        /// then selects the last layer.
        /// </summary>
        public void CreateFromClipboard(TKControl control) {
            var aPanel = GetActivePanel();
            if (control is TKLabel) {
                var label = new TKLabel();
                label.CopyFrom(control as TKLabel);
                aPanel.layers.Add(label);
                aPanel.Save(aPanel.layers[aPanel.layers.Count - 1], Share.ActionEnum.Created, aPanel.layers.Count - 1);
            } else if (control is TKVertUpLabel) {
                var label = new TKVertUpLabel();
                label.CopyFrom(control as TKVertUpLabel);
                aPanel.layers.Add(label);
                aPanel.Save(aPanel.layers[aPanel.layers.Count - 1], Share.ActionEnum.Created, aPanel.layers.Count - 1);
            } else if (control is TKVertDownLabel) {
                var label = new TKVertDownLabel();
                label.CopyFrom(control as TKVertDownLabel);
                aPanel.layers.Add(label);
                aPanel.Save(aPanel.layers[aPanel.layers.Count - 1], Share.ActionEnum.Created, aPanel.layers.Count - 1);
            } else if (control is TKDownLabel) {
                var label = new TKDownLabel();
                label.CopyFrom(control as TKDownLabel);
                aPanel.layers.Add(label);
                aPanel.Save(aPanel.layers[aPanel.layers.Count - 1], Share.ActionEnum.Created, aPanel.layers.Count - 1);
            } else if (control is TKPictureBox) {
                var pic = new TKPictureBox();
                pic.CopyFrom(control as TKPictureBox);
                aPanel.layers.Add(pic);
                aPanel.Save(aPanel.layers[aPanel.layers.Count - 1], Share.ActionEnum.Created, aPanel.layers.Count - 1);
            } else if (control is TKAudioList) {
                var list = new TKAudioList();
                list.CopyFrom(control as TKAudioList);
                aPanel.layers.Add(list);
                aPanel.Save(aPanel.layers[aPanel.layers.Count - 1], Share.ActionEnum.Created, aPanel.layers.Count - 1);
            } else if (control is TKFileList) {
                var list = new TKFileList();
                list.CopyFrom(control as TKFileList);
                aPanel.layers.Add(list);
                aPanel.Save(aPanel.layers[aPanel.layers.Count - 1], Share.ActionEnum.Created, aPanel.layers.Count - 1);
            } else if (control is TKLine) {
                var line = new TKLine();
                line.CopyFrom(control as TKLine);
                aPanel.layers.Add(line);
                aPanel.Save(aPanel.layers[aPanel.layers.Count - 1], Share.ActionEnum.Created, aPanel.layers.Count - 1);
            } else if (control is TKRectangle) {
                var r = new TKRectangle();
                r.CopyFrom(control as TKRectangle);
                aPanel.layers.Add(r);
                aPanel.Save(aPanel.layers[aPanel.layers.Count - 1], Share.ActionEnum.Created, aPanel.layers.Count - 1);
            } else if (control is TKEllipse) {
                var ellipse = new TKEllipse();
                ellipse.CopyFrom(control as TKEllipse);
                aPanel.layers.Add(ellipse);
                aPanel.Save(aPanel.layers[aPanel.layers.Count - 1], Share.ActionEnum.Created, aPanel.layers.Count - 1);
            }
            // The new top layer becomes both the drag target and the highlighted selection.
            aPanel.DragI = aPanel.layers.Count - 1;
            ShowHightlight(aPanel, aPanel.layers.Count - 1);
            aPanel.Invalidate(true);
        }
        /// <summary>
        /// Clears the highlight with a redraw, then clears the selection and redraws the toolbox.
        /// </summary>
        public void SelectNone() {
            var aPanel = GetActivePanel();
            KillHighlight();
            NothingHere(aPanel, true);
        }
        /// <summary>
        /// The layer is recorded before the change, so the saved state is the old style. Only the
        /// exact string "Full" picks Full; any other value gives Standard.
        /// </summary>
        public void StyleChange(string style) {
            var aPanel = GetActivePanel();
            aPanel.Save(aPanel.layers[aPanel.LI], Share.ActionEnum.Modified, aPanel.LI);
            if (style == "Full")
                aPanel.layers[aPanel.LI].Style = TKControl.StyleEnum.Full;
            else
                aPanel.layers[aPanel.LI].Style = TKControl.StyleEnum.Standard;
            aPanel.Invalidate(true);
        }
        /// <summary>
        /// The layer is recorded as Modified before its text is replaced.
        /// </summary>
        public void TextChange(string text) {
            var aPanel = GetActivePanel();
            aPanel.Save(aPanel.layers[aPanel.LI], Share.ActionEnum.Modified, aPanel.LI);
            aPanel.layers[aPanel.LI].Text = text;
            aPanel.Invalidate(true);
        }
        /// <summary>
        /// The new 10-point font keeps the current style. It is built before Save, so if
        /// construction throws, nothing is recorded and the layer keeps its font.
        /// </summary>
        public void FontNameChange(string FontName) {
            var aPanel = GetActivePanel();
            try {
                var f = new Font(FontName, 10f, aPanel.layers[aPanel.LI].Font.Style);
                aPanel.Save(aPanel.layers[aPanel.LI], Share.ActionEnum.Modified, aPanel.LI);
                aPanel.layers[aPanel.LI].Font = f;
                aPanel.Invalidate(true);
            } catch (Exception ex) {
                var form = MdiParent as MDIParent;
                // Lowercases the first letter of the exception message after "Sorry, " (for
                // example, "Abc" becomes "Sorry, abc"), then asks the parent to restore its font
                // controls. The message must be non-empty.
                form.status = "Sorry, " + ex.Message[0].ToString().ToLower() + ex.Message.Substring(1);
                form.FontRestore();
            }
        }
        /// <summary>
        /// Codes match the FontStyle flag values: 1 is Bold, 2 Italic, 4 Underline and 8 Strikeout.
        /// A positive code sets the flag, and a negative code subtracts its value from a style that
        /// has it set; for example, Bold|Italic (3) with code -1 gives Italic (2). Any other code
        /// rebuilds the font with its style unchanged.
        /// </summary>
        public void FontStyleChange(int style) {
            var aPanel = GetActivePanel();
            try {
                FontStyle fs = aPanel.layers[aPanel.LI].Font.Style;
                if (style == 1)
                    fs |= FontStyle.Bold;
                else if (style == -1)
                    fs -= FontStyle.Bold;
                else if (style == 2)
                    fs |= FontStyle.Italic;
                else if (style == -2)
                    fs -= FontStyle.Italic;
                else if (style == 4)
                    fs |= FontStyle.Underline;
                else if (style == -4)
                    fs -= FontStyle.Underline;
                else if (style == 8)
                    fs |= FontStyle.Strikeout;
                else if (style == -8)
                    fs -= FontStyle.Strikeout;
                // Built before Save, so a failing style leaves both the record and the layer
                // unchanged.
                Font f = new Font(aPanel.layers[aPanel.LI].Font.Name, 10, fs);
                aPanel.Save(aPanel.layers[aPanel.LI], Share.ActionEnum.Modified, aPanel.LI);
                aPanel.layers[aPanel.LI].Font = f;
                aPanel.Invalidate(true);
            } catch (Exception ex) {
                var form = MdiParent as MDIParent;
                form.status = "Sorry, " + ex.Message[0].ToString().ToLower() + ex.Message.Substring(1);
                form.FontRestore();
            }
        }
        /// <summary>
        /// Order codes: -1 moves the selected layer to the last index (top), 0 to index 0 (bottom),
        /// -2 up one and -3 down one. Each Save records the target index and then the current one
        /// before Shift runs. For example, LI 2 with -2 saves (3, 2), shifts 2 to 3 and sets LI to
        /// 3. -2 expects LI below the last index, and -3 expects LI above 0.
        /// </summary>
        public void ZOrder(int order) {
            var aPanel = GetActivePanel();
            var form = MdiParent as MDIParent;
            if (order == -1) {
                aPanel.Save(aPanel.layers[aPanel.LI], Share.ActionEnum.IndexChanged, aPanel.layers.Count - 1, aPanel.LI);
                aPanel.layers.Shift(aPanel.LI, aPanel.layers.Count - 1);
                aPanel.LI = aPanel.layers.Count - 1;
            } else if (order == 0) {
                aPanel.Save(aPanel.layers[aPanel.LI], Share.ActionEnum.IndexChanged, 0, aPanel.LI);
                aPanel.layers.Shift(aPanel.LI, 0);
                aPanel.LI = 0;
            } else if (order == -2) {
                aPanel.Save(aPanel.layers[aPanel.LI], Share.ActionEnum.IndexChanged, aPanel.LI + 1, aPanel.LI);
                aPanel.layers.Shift(aPanel.LI, aPanel.LI + 1);
                aPanel.LI = aPanel.LI + 1;
            } else if (order == -3) {
                aPanel.Save(aPanel.layers[aPanel.LI], Share.ActionEnum.IndexChanged, aPanel.LI - 1, aPanel.LI);
                aPanel.layers.Shift(aPanel.LI, aPanel.LI - 1);
                aPanel.LI = aPanel.LI - 1;
            }
            aPanel.Invalidate(true);
            form.ToolboxRedraw();
        }
        /// <summary>
        /// Hides the selection handles on the active panel and repaints it.
        /// </summary>
        public void KillHighlight() {
            var aPanel = GetActivePanel();
            aPanel.highlight = false;
            aPanel.Invalidate(true);
        }
        /// <summary>
        /// Share.DrawPicture is set for any button. For a left press with no shape being created,
        /// the resize handles are tested in the order RD, R, D, LU, L, U, RU, LD, and only while a
        /// layer is highlighted; the first handle hit wins. If none is hit, the press is hit-tested
        /// for a drag.
        /// </summary>
        protected void panel_MouseDown(object sender, MouseEventArgs e) {
            Share.DrawPicture = true;
            if (e.Button == MouseButtons.Left) {
                var MDI = (MdiParent as MDIParent);
                var panel = sender as FlicklessPanel;
                if (MDI.NowCreate == Share.CreateEnum.None) {
                    // The handles belong to the highlighted layer, which a right click, a z-order
                    // change or a delete may have moved away from the last dragged one.
                    if (panel.highlight)
                        panel.DragI = panel.LI;
                    // Each handle branch records only the edges and sizes that stay fixed for that
                    // direction; for example, L keeps the right edge in cx and the top and height
                    // in controlY and controlH. Each branch also clears highlight so the handles
                    // are hidden while resizing.
                    if (panel.tokenRD.Bounds.Contains(e.Location) && panel.highlight) {
                        panel.resize = FlicklessPanel.ResizeEnum.RD;
                        panel.highlight = false;
                        panel.controlX = panel.layers[panel.DragI].Left;
                        panel.controlY = panel.layers[panel.DragI].Top;
                        panel.controlW = panel.layers[panel.DragI].Width;
                        panel.controlH = panel.layers[panel.DragI].Height;
                        cx = panel.layers[panel.DragI].Right;
                        cy = panel.layers[panel.DragI].Bottom;
                        controlLocation = e.Location;
                    } else if (panel.tokenR.Bounds.Contains(e.Location) && panel.highlight) {
                        panel.resize = FlicklessPanel.ResizeEnum.R;
                        panel.highlight = false;
                        panel.controlX = panel.layers[panel.DragI].Left;
                        panel.controlY = panel.layers[panel.DragI].Top;
                        panel.controlH = panel.layers[panel.DragI].Height;
                        controlLocation = e.Location;
                    } else if (panel.tokenD.Bounds.Contains(e.Location) && panel.highlight) {
                        panel.resize = FlicklessPanel.ResizeEnum.D;
                        panel.highlight = false;
                        panel.controlX = panel.layers[panel.DragI].Left;
                        panel.controlY = panel.layers[panel.DragI].Top;
                        panel.controlW = panel.layers[panel.DragI].Width;
                        controlLocation = e.Location;
                    } else if (panel.tokenLU.Bounds.Contains(e.Location) && panel.highlight) {
                        panel.resize = FlicklessPanel.ResizeEnum.LU;
                        panel.highlight = false;
                        panel.controlX = panel.layers[panel.DragI].Left;
                        panel.controlY = panel.layers[panel.DragI].Top;
                        cx = panel.layers[panel.DragI].Right;
                        cy = panel.layers[panel.DragI].Bottom;
                        controlLocation = e.Location;
                    } else if (panel.tokenL.Bounds.Contains(e.Location) && panel.highlight) {
                        panel.resize = FlicklessPanel.ResizeEnum.L;
                        panel.highlight = false;
                        cx = panel.layers[panel.DragI].Right;
                        panel.controlY = panel.layers[panel.DragI].Top;
                        panel.controlH = panel.layers[panel.DragI].Height;
                        controlLocation = e.Location;
                    } else if (panel.tokenU.Bounds.Contains(e.Location) && panel.highlight) {
                        panel.resize = FlicklessPanel.ResizeEnum.U;
                        panel.highlight = false;
                        cy = panel.layers[panel.DragI].Bottom;
                        panel.controlW = panel.layers[panel.DragI].Width;
                        panel.controlX = panel.layers[panel.DragI].Left;
                        controlLocation = e.Location;
                    } else if (panel.tokenRU.Bounds.Contains(e.Location) && panel.highlight) {
                        panel.resize = FlicklessPanel.ResizeEnum.RU;
                        panel.highlight = false;
                        panel.controlX = panel.layers[panel.DragI].Left;
                        cy = panel.layers[panel.DragI].Bottom;
                        controlLocation = e.Location;
                    } else if (panel.tokenLD.Bounds.Contains(e.Location) && panel.highlight) {
                        panel.resize = FlicklessPanel.ResizeEnum.LD;
                        panel.highlight = false;
                        panel.controlY = panel.layers[panel.DragI].Top;
                        cx = panel.layers[panel.DragI].Right;
                        cy = panel.layers[panel.DragI].Bottom;
                        controlLocation = e.Location;
                    } else {
                        // Press point plus grab offset: a layer at (40,30) pressed at (50,45)
                        // gives mx=10 and my=15, so the layer keeps its position under the pointer
                        // while dragged.
                        mx1 = e.X;
                        my1 = e.Y;
                        for (int i = panel.layers.Count - 1; i >= 0; i--) {
                            if (panel.layers[i].Bounds.Contains(e.Location)) {
                                panel.DragI = i;
                                mx = e.X - panel.layers[i].Left;
                                my = e.Y - panel.layers[i].Top;
                                drag = true;
                                panel.controlSize = panel.layers[i].Size;
                                break;
                            }
                        }
                    }
                    // The guard keeps k from becoming infinite or NaN when the width is zero.
                    if (panel.controlW > 0)
                        k = (float)panel.controlH / panel.controlW;
                } else {
                    // While a shape is being created, the press point is stored as its first
                    // corner.
                    cx = e.X;
                    cy = e.Y;
                }
            }
        }
        /// <summary>
        /// Clears the selection state without invalidating the panel, so callers pair it with
        /// KillHighlight or their own Invalidate. redraw chooses whether the toolbox is refreshed.
        /// </summary>
        public void NothingHere(FlicklessPanel panel, bool redraw) {
            ActiveType = Share.TypeEnum.None;
            panel.selected = null;
            panel.highlight = false;
            if (redraw)
                (MdiParent as MDIParent).ToolboxRedraw();
        }
        /// <summary>
        /// An index of -1 means the current drag target DragI. The chosen layer becomes the
        /// selection, and both the panel and the toolbox are redrawn.
        /// </summary>
        public void ShowHightlight(FlicklessPanel panel, int i) {
            if (i == -1) {
                i = panel.DragI;
            }
            panel.highlight = true;
            panel.region = panel.layers[i].Bounds;
            panel.selected = panel.layers[i];
            panel.LI = i;
            SetActiveType(panel.layers[i]);
            panel.Invalidate(true);
            (MdiParent as MDIParent).ToolboxRedraw();
        }
        /// <summary>
        /// Removes the layer only while it is highlighted, recording it as Removed at LI before
        /// RemoveAt so its state and position are kept. The selection is cleared in either case.
        /// </summary>
        public void DeleteObject() {
            var aPanel = GetActivePanel();
            if (aPanel.highlight) {
                aPanel.Save(aPanel.layers[aPanel.LI], Share.ActionEnum.Removed, aPanel.LI);
                aPanel.layers.RemoveAt(aPanel.LI);
            }
            KillHighlight();
            NothingHere(aPanel, true);
        }
        #endregion
        /// <summary>
        /// After this child closes, the parent refreshes its system strip.
        /// </summary>
        protected void AudioCD_FormClosed(object sender, FormClosedEventArgs e) {
            (MdiParent as MDIParent).SystemStripRedraw();
        }
        /// <summary>
        /// With unsaved changes, the prompt shows the title without its trailing " *". Yes saves
        /// through the parent and keeps the form open if that save fails, No closes without saving,
        /// and Cancel keeps the form open.
        /// </summary>
        protected void AudioCD_FormClosing(object sender, CancelEventArgs e) {
            if (modify) {
                DialogResult res = MessageBox.Show("Do you want to save changes to " + Text.Substring(0, Text.Length - 2) + "?", "Take Covers", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                if (res == DialogResult.Yes) {
                    bool saved = (MdiParent as MDIParent).Save();
                    if (saved == false)
                        e.Cancel = true;
                } else if (res == DialogResult.Cancel) {
                    e.Cancel = true;
                }
            }
        }
        private void AudioCD_KeyDown(object sender, KeyEventArgs e) {
            if (e.Control) {
                if (e.KeyCode == Keys.B) {
                    (MdiParent as MDIParent).BoldButton_Click(null, null);
                } else if (e.KeyCode == Keys.I) {
                    (MdiParent as MDIParent).ItalicButton_Click(null, null);
                } else if (e.KeyCode == Keys.U) {
                    (MdiParent as MDIParent).UnderlineButton_Click(null, null);
                }
            }
        }
        /// <summary>
        /// components owns both context menus. The pens, image attributes, paths, region and
        /// translucent brush are created per form and disposed here. BackBrush is the shared system
        /// Brushes.White, so it is not disposed.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            if (disposing) {
                CoverPen.Dispose(); PrintPen.Dispose(); PrintDiscPen.Dispose(); imgAttributes.Dispose();
                dOuter.Dispose(); dInner.Dispose(); dInner2.Dispose(); region.Dispose(); BackBrush2.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout: creates the MousePoint label anchored to the bottom and the two empty
        /// context menus filled by the constructor, turns on double buffering and hooks the close
        /// and key handlers.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            this.MousePoint = new Label();
            this.menu = new ContextMenuStrip(this.components);
            this.menu2 = new ContextMenuStrip(this.components);
            this.SuspendLayout();
            // 
            // MousePoint
            // 
            this.MousePoint.Anchor = AnchorStyles.Bottom;
            this.MousePoint.AutoSize = true;
            this.MousePoint.Location = new Point(363, 345);
            this.MousePoint.Name = "MousePoint";
            this.MousePoint.Size = new Size(0, 13);
            this.MousePoint.TabIndex = 10;
            // 
            // menu
            // 
            this.menu.Name = "menu";
            this.menu.Size = new Size(61, 4);
            // 
            // menu2
            // 
            this.menu2.Name = "menu2";
            this.menu2.Size = new Size(61, 4);
            // 
            // AudioCD
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(452, 362);
            this.Controls.Add(this.MousePoint);
            this.DoubleBuffered = true;
            this.Name = "AudioCD";
            this.Text = "Form1";
            this.FormClosed += new FormClosedEventHandler(this.AudioCD_FormClosed);
            this.FormClosing += new FormClosingEventHandler(this.AudioCD_FormClosing);
            this.KeyDown += new KeyEventHandler(this.AudioCD_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// The four panels of a cover document; ActivePanel holds one of them.
        /// </summary>
        public enum PanelEnum {
            Front,
            Booklet,
            Back,
            Disc
        }
    }
}
