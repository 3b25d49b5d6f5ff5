using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Take_Covers.Properties;

namespace Take_Covers {
    /// <summary>
    /// The main window: an MDI container whose children are the covers (CD and DVD). The menus,
    /// the toolbars and the covers' context menus act on the active part of the active cover.
    /// </summary>
    public partial class MDIParent : Form {
        public Share.CreateEnum NowCreate = Share.CreateEnum.None;
        public string url = "";
        internal PrintDocument doc = new PrintDocument();
        private TKControl clipboard;
        private bool redraw;
        private int untitled;
        private const string CoverFilter = "Take Covers files (*.tct)|*.tct|All files (*.*)|*.*";
        private const string ImageFilter = "Pictures|*.bmp;*.jpg;*.jpeg;*.png;*.gif;*.tif;*.tiff;*.BMP;*.JPG;*.JPEG;*.PNG;*.GIF;*.TIF;*.TIFF|All files (*.*)|*.*";

        /// <summary>
        /// A file name that is not empty opens as File > Open does; Program.Main passes the
        /// program's first argument.
        /// </summary>
        public MDIParent(string file) {
            InitializeComponent();
            foreach (FontFamily family in FontFamily.Families)
                FontCombo.Items.Add(family.Name);
            fontBarMenu.Checked = Settings.Default.toolStrip2;
            doc.BeginPrint += new PrintEventHandler(doc_BeginPrint);
            doc.PrintPage += new PrintPageEventHandler(doc_PrintPage);
            SystemStripRedraw();
            if (file != "")
                OpenFile(file);
        }
        /// <summary>The status bar's text.</summary>
        public string status {
            get { return statusLabel.Text; }
            set { statusLabel.Text = value; }
        }
        private AudioCD Cover {
            get { return ActiveMdiChild as AudioCD; }
        }
        /// <summary>The label selected in the active part, or null.</summary>
        private TKAbstractLabel SelectedLabel() {
            var cover = Cover;
            if (cover == null)
                return null;
            Share.TypeEnum type;
            return cover.GetActiveControl(out type) as TKAbstractLabel;
        }
        #region FILE
        private void New_Click(object sender, EventArgs e) {
            using (var dialog = new New()) {
                if (dialog.ShowDialog() == DialogResult.OK)
                    NewFromTemplate(dialog);
            }
        }
        /// <summary>
        /// Opens the template the New dialog chose, from the Templates folder beside the program,
        /// as a new untitled cover.
        /// </summary>
        internal AudioCD NewFromTemplate(New dialog) {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates", dialog.template);
            if (!File.Exists(path)) {
                MessageBox.Show("Sorry, the template " + dialog.template + " is missing.", "Take Covers", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            AudioCD cover = ReadCover(path);
            if (cover == null)
                return null;
            untitled++;
            cover.Text = "Untitled" + untitled;
            cover.FileName = "";
            ShowCover(cover);
            if (!dialog.blank) {
                if (dialog.DataEnum == Share.DataEnum.Audio)
                    new NewAudio2(this).ShowDialog();
                else
                    FillFileLists(cover);
            }
            return cover;
        }
        /// <summary>
        /// Fills each file list of the cover from the disc in the first ready CD drive: a row per
        /// folder (its name, "Folder", "") and per file (its name, its extension, its size in KB).
        /// The filled cover is marked changed.
        /// </summary>
        private void FillFileLists(AudioCD cover) {
            var disc = new DiscData();
            disc.UpdateCDDrives();
            string info = null;
            foreach (string drive in disc.GetDriveLetters()) {
                if (disc.IsDriveReady(drive)) {
                    info = disc.GetDriveInfo(drive);
                    break;
                }
            }
            if (info == null) {
                status = "Sorry, there is no disc in a CD drive: the file list stays empty.";
                return;
            }
            foreach (Control con in cover.Controls) {
                var panel = con as FlicklessPanel;
                if (panel == null)
                    continue;
                foreach (TKControl layer in panel.layers) {
                    var list = layer as TKFileList;
                    if (list == null)
                        continue;
                    foreach (string dir in disc.GetDirs(info))
                        list.Add(Path.GetFileName(dir), "Folder", "");
                    foreach (string file in disc.GetFiles(info))
                        list.Add(Path.GetFileName(file), Path.GetExtension(file), (new FileInfo(file).Length / 1024) + " KB");
                }
            }
            cover.modify = true;
        }
        private void Open_Click(object sender, EventArgs e) {
            using (var dialog = new OpenFileDialog()) {
                dialog.Filter = CoverFilter;
                if (dialog.ShowDialog() == DialogResult.OK)
                    OpenFile(dialog.FileName);
            }
        }
        /// <summary>
        /// Opens a cover file; the caption is the file's name. Returns null when the file could
        /// not be read.
        /// </summary>
        internal AudioCD OpenFile(string path) {
            AudioCD cover = ReadCover(path);
            if (cover == null)
                return null;
            cover.Text = Path.GetFileName(path);
            cover.FileName = path;
            ShowCover(cover);
            return cover;
        }
        /// <summary>
        /// The first string of a cover file, "CD" or "DVD", picks the class; the cover then reads
        /// the rest. A file the cover rejects gives null (Restore has said why).
        /// </summary>
        private AudioCD ReadCover(string path) {
            AudioCD cover = null;
            try {
                using (var reader = new BinaryReader(File.OpenRead(path))) {
                    string kind = reader.ReadString();
                    if (kind == "CD")
                        cover = new CD();
                    else if (kind == "DVD")
                        cover = new DVD();
                    else {
                        MessageBox.Show("Sorry, couldn't read this file format.", "Warning");
                        return null;
                    }
                    if (!cover.Restore(reader, path)) {
                        cover.Dispose();
                        return null;
                    }
                }
            } catch (Exception ex) {
                if (cover != null)
                    cover.Dispose();
                MessageBox.Show("Sorry, " + ex.Message[0].ToString().ToLower() + ex.Message.Substring(1), "Warning");
                return null;
            }
            return cover;
        }
        private void ShowCover(AudioCD cover) {
            cover.MdiParent = this;
            cover.Closing += new CancelEventHandler(Cover_Closing);
            cover.TextChanged += new EventHandler(Cover_TextChanged);
            cover.Show();
            SystemStripRedraw();
        }
        /// <summary>
        /// A cover about to ask whether to save becomes the active one, so that Save() saves it
        /// (closing the main window asks each cover in turn).
        /// </summary>
        private void Cover_Closing(object sender, CancelEventArgs e) {
            var cover = sender as AudioCD;
            if (cover.modify && cover != ActiveMdiChild)
                cover.Activate();
        }
        /// <summary>
        /// Mono repaints an MDI child's title bar only when the child moves or resizes, so a new
        /// caption (the " *" of a change, the name after Save As) shows by moving the cover one
        /// pixel and back.
        /// </summary>
        private void Cover_TextChanged(object sender, EventArgs e) {
            var cover = sender as Form;
            if (cover.WindowState == FormWindowState.Normal) {
                cover.Left++;
                cover.Left--;
            }
        }
        private void Save_Click(object sender, EventArgs e) {
            Save();
        }
        private void SaveAs_Click(object sender, EventArgs e) {
            if (Cover != null)
                SaveAs(Cover);
        }
        /// <summary>
        /// Saves the active cover to its file, or asks for a name first when it has none. False
        /// when cancelled or failed.
        /// </summary>
        public bool Save() {
            var cover = Cover;
            if (cover == null)
                return false;
            if (cover.FileName == "")
                return SaveAs(cover);
            return WriteCover(cover, cover.FileName);
        }
        private bool SaveAs(AudioCD cover) {
            using (var dialog = new SaveFileDialog()) {
                dialog.Filter = CoverFilter;
                dialog.DefaultExt = "tct";
                if (cover.FileName != "")
                    dialog.FileName = cover.FileName;
                if (dialog.ShowDialog() != DialogResult.OK)
                    return false;
                return WriteCover(cover, dialog.FileName);
            }
        }
        internal bool WriteCover(AudioCD cover, string path) {
            try {
                using (var stream = new FileStream(path, FileMode.Create)) {
                    var bw = new BinaryWriter(stream);
                    cover.Save(ref bw, path);
                    bw.Flush();
                }
            } catch (Exception ex) {
                MessageBox.Show("Sorry, " + ex.Message[0].ToString().ToLower() + ex.Message.Substring(1), "Warning");
                return false;
            }
            cover.FileName = path;
            cover.Text = Path.GetFileName(path);
            cover.modify = false;
            return true;
        }
        private void Close_Click(object sender, EventArgs e) {
            if (Cover != null)
                Cover.Close();
        }
        private void Exit_Click(object sender, EventArgs e) {
            Close();
        }
        private void MDIParent_FormClosed(object sender, FormClosedEventArgs e) {
            Settings.Default.toolStrip2 = fontBarMenu.Checked;
            Settings.Default.Save();
        }
        #endregion
        #region PRINT
        private void Print_Click(object sender, EventArgs e) {
            var cover = Cover;
            if (cover == null)
                return;
            using (var dialog = new Print(ref doc, cover)) {
                if (dialog.ShowDialog() == DialogResult.OK) {
                    doc.PrinterSettings.Copies = Share.copies;
                    Upright(doc.Print);
                }
            }
        }
        /// <summary>
        /// Mono's preview leaves its own print controller on the document, so the document's
        /// controller is put back afterwards for File > Print and the next preview.
        /// </summary>
        private void Preview_Click(object sender, EventArgs e) {
            if (Cover == null)
                return;
            Share.IsPreview = true;
            var controller = doc.PrintController;
            using (var dialog = new PrintPreviewDialog()) {
                dialog.Document = doc;
                dialog.Size = new Size(800, 700);
                Upright(() => dialog.ShowDialog());
            }
            doc.PrintController = controller;
            Share.IsPreview = false;
        }
        /// <summary>
        /// Runs a print or preview job. Mono gives a landscape job a turned printer page but the
        /// portrait PageBounds, and its preview a portrait page; it also tells CUPS "landscape",
        /// which turns every page after the first. So a landscape job runs as portrait on a paper
        /// of the turned size, and the page setup is put back afterwards. With no printer the page
        /// has no paper size, and the user is told so instead.
        /// </summary>
        private void Upright(Action job) {
            var page = doc.DefaultPageSettings;
            PaperSize paper;
            try {
                paper = page.PaperSize;
            } catch (InvalidPrinterException ex) {
                MessageBox.Show(ex.Message, "Warning");
                return;
            }
            bool landscape = page.Landscape;
            if (landscape) {
                page.PaperSize = new PaperSize(paper.PaperName, paper.Height, paper.Width);
                page.Landscape = false;
            }
            job();
            page.PaperSize = paper;
            page.Landscape = landscape;
        }
        /// <summary>Every chosen part prints again in each job, the preview's too.</summary>
        private void doc_BeginPrint(object sender, PrintEventArgs e) {
            var cover = Cover;
            cover.frontPrinted = cover.bookletPrinted = cover.backPrinted = cover.discPrinted = false;
        }
        /// <summary>
        /// The covers' Print methods draw in millimetres and set HasMorePages themselves. Mono's
        /// GDI+ ignores a millimetre PageUnit when it fills regions and draws text in a box, and
        /// its printer graphics measures text only in whole page units, which the labels' font
        /// fitting needs; so the page is drawn in millimetres on a bitmap at the printer's
        /// resolution, and the bitmap is printed.
        /// </summary>
        private void doc_PrintPage(object sender, PrintPageEventArgs e) {
            float dpi = e.Graphics.DpiX;
            using (var page = new Bitmap((int)(e.PageBounds.Width * dpi / 100), (int)(e.PageBounds.Height * dpi / 100))) {
                page.SetResolution(dpi, dpi);
                using (var g = Graphics.FromImage(page)) {
                    g.Clear(Color.White);
                    g.PageUnit = GraphicsUnit.Pixel;
                    g.ScaleTransform(dpi / 25.4f, dpi / 25.4f);
                    if (Share.printCool) {
                        g.SmoothingMode = SmoothingMode.HighQuality;
                        g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        g.CompositingQuality = CompositingQuality.HighQuality;
                    }
                    var pe = new PrintPageEventArgs(g, e.MarginBounds, e.PageBounds, e.PageSettings);
                    Cover.Print(pe);
                    e.HasMorePages = pe.HasMorePages;
                }
                e.Graphics.DrawImage(page, e.PageBounds);
            }
        }
        #endregion
        #region EDIT
        private void Undo_Click(object sender, EventArgs e) {
            var cover = Cover;
            if (cover == null)
                return;
            cover.GetActivePanel().Undo();
            cover.SelectNone();
        }
        private void Cut_Click(object sender, EventArgs e) {
            Cut();
        }
        private void Copy_Click(object sender, EventArgs e) {
            Copy();
        }
        private void Paste_Click(object sender, EventArgs e) {
            Paste();
        }
        private void Delete_Click(object sender, EventArgs e) {
            if (Cover != null)
                Cover.DeleteObject();
        }
        private void SelectNone_Click(object sender, EventArgs e) {
            if (Cover != null)
                Cover.SelectNone();
        }
        /// <summary>Keeps a copy of the selected layer, so later changes to it do not reach the copy.</summary>
        public void Copy() {
            var cover = Cover;
            if (cover == null)
                return;
            Share.TypeEnum type;
            TKControl control = cover.GetActiveControl(out type);
            if (control == null)
                return;
            clipboard = FlicklessPanel.Copy(control);
            ToolboxRedraw();
        }
        public void Cut() {
            Copy();
            if (Cover != null)
                Cover.DeleteObject();
        }
        /// <summary>The cover makes a new layer from the copy, so one copy pastes many times.</summary>
        public void Paste() {
            if (Cover != null && clipboard != null)
                Cover.CreateFromClipboard(clipboard);
        }
        #endregion
        #region OBJECT
        private void ToFront_Click(object sender, EventArgs e) {
            ToFront();
        }
        private void ToBack_Click(object sender, EventArgs e) {
            ToBack();
        }
        private void Up_Click(object sender, EventArgs e) {
            Up();
        }
        private void Down_Click(object sender, EventArgs e) {
            Down();
        }
        private void Properties_Click(object sender, EventArgs e) {
            All();
        }
        private void Background_Click(object sender, EventArgs e) {
            BG();
        }
        public void ToFront() {
            ZOrder(-1);
        }
        public void ToBack() {
            ZOrder(0);
        }
        public void Up() {
            ZOrder(-2);
        }
        public void Down() {
            ZOrder(-3);
        }
        /// <summary>
        /// AudioCD.ZOrder leaves the bounds to its callers: it runs only with a selection and
        /// when the layer's new index is inside the part's layers.
        /// </summary>
        private void ZOrder(int order) {
            var cover = Cover;
            if (cover == null)
                return;
            Share.TypeEnum type;
            if (cover.GetActiveControl(out type) == null)
                return;
            FlicklessPanel panel = cover.GetActivePanel();
            int target;
            if (order == -1)
                target = panel.layers.Count - 1;
            else if (order == 0)
                target = 0;
            else if (order == -2)
                target = panel.LI + 1;
            else
                target = panel.LI - 1;
            if (target >= 0 && target < panel.layers.Count)
                cover.ZOrder(order);
        }
        /// <summary>
        /// The properties dialog of the selected label or track list. Layers of other types have
        /// no dialog.
        /// </summary>
        public void All() {
            var cover = Cover;
            if (cover == null)
                return;
            Share.TypeEnum type;
            TKControl control = cover.GetActiveControl(out type);
            float w, h;
            PartSize(cover, out w, out h);
            if (control is TKAbstractLabel) {
                TKAbstractLabel label = control as TKAbstractLabel;
                using (var dialog = new PropertiesText()) {
                    dialog.Init(ref label, FontCombo.Items, this, w, h);
                    dialog.ShowDialog();
                }
            } else if (control is TKAudioList) {
                TKAudioList audio = control as TKAudioList;
                using (var dialog = new PropertiesAudioList()) {
                    dialog.Init(ref audio, FontCombo.Items, this, w, h);
                    dialog.ShowDialog();
                }
            }
        }
        /// <summary>The print size of the cover's active part, in millimetres.</summary>
        private static void PartSize(AudioCD cover, out float w, out float h) {
            if (cover is DVD) {
                if (cover.ActivePanel == AudioCD.PanelEnum.Front) {
                    w = Sizes.DVDWidth;
                    h = Sizes.DVDHeight;
                } else if (cover.ActivePanel == AudioCD.PanelEnum.Booklet) {
                    w = Sizes.DVDBookletWidth;
                    h = Sizes.DVDBookletHeight;
                } else {
                    w = h = Sizes.OriginalDiscOuter;
                }
            } else {
                if (cover.ActivePanel == AudioCD.PanelEnum.Front || cover.ActivePanel == AudioCD.PanelEnum.Booklet) {
                    w = Sizes.OriginalFrontWidth;
                    h = Sizes.OriginalFrontHeight;
                } else if (cover.ActivePanel == AudioCD.PanelEnum.Back) {
                    w = Sizes.OriginalBackWidth;
                    h = Sizes.OriginalBackHeight;
                } else {
                    w = h = Sizes.OriginalDiscOuter;
                }
            }
        }
        /// <summary>The background picture of the active part; it is saved with the cover.</summary>
        public void BG() {
            var cover = Cover;
            if (cover == null)
                return;
            using (var dialog = new OpenFileDialog()) {
                dialog.Filter = ImageFilter;
                if (dialog.ShowDialog() == DialogResult.OK) {
                    FlicklessPanel panel = cover.GetActivePanel();
                    panel.image = Image.FromFile(dialog.FileName);
                    cover.modify = true;
                    panel.Invalidate(true);
                }
            }
        }
        /// <summary>
        /// Records the Modified undo step of a layer of the active part before a properties dialog
        /// changes it.
        /// </summary>
        public void SaveModify(TKControl control) {
            FlicklessPanel panel = Cover.GetActivePanel();
            panel.Save(control, Share.ActionEnum.Modified, panel.LI);
        }
        public void PanelInvalidate() {
            Cover.GetActivePanel().Invalidate(true);
        }
        #endregion
        #region TOOLBOX
        /// <summary>
        /// Pressing a tool sets NowCreate, which the cover's next mouse-up creates; pressing the
        /// chosen tool again drops it. The picture tool first asks for the picture.
        /// </summary>
        private void Tool_Click(object sender, EventArgs e) {
            var button = sender as ToolStripButton;
            var tool = (Share.CreateEnum)button.Tag;
            Uncheck();
            if (NowCreate == tool) {
                NowCreate = Share.CreateEnum.None;
                return;
            }
            NowCreate = Share.CreateEnum.None;
            if (tool == Share.CreateEnum.PictureBox) {
                using (var dialog = new OpenFileDialog()) {
                    dialog.Filter = ImageFilter;
                    if (dialog.ShowDialog() != DialogResult.OK)
                        return;
                    url = dialog.FileName;
                }
                // The mouse-up that closes the dialog must not place the picture.
                Share.DrawPicture = false;
            }
            NowCreate = tool;
            button.Checked = true;
        }
        public void Uncheck() {
            foreach (ToolStripItem item in toolbox.Items) {
                var button = item as ToolStripButton;
                if (button != null)
                    button.Checked = false;
            }
        }
        /// <summary>
        /// Brings the commands, the covers' context menus and the font bar in line with the
        /// active cover's selection and the copied layer.
        /// </summary>
        public void ToolboxRedraw() {
            var cover = Cover;
            TKControl control = null;
            Share.TypeEnum type;
            if (cover != null)
                control = cover.GetActiveControl(out type);
            bool selected = control != null;
            bool paste = cover != null && clipboard != null;
            cutMenu.Enabled = copyMenu.Enabled = deleteMenu.Enabled = selected;
            toFrontMenu.Enabled = toBackMenu.Enabled = upMenu.Enabled = downMenu.Enabled = propertiesMenu.Enabled = selected;
            cutButton.Enabled = copyButton.Enabled = deleteButton.Enabled = selected;
            toFrontButton.Enabled = toBackButton.Enabled = upButton.Enabled = downButton.Enabled = propertiesButton.Enabled = selected;
            pasteMenu.Enabled = pasteButton.Enabled = paste;
            if (cover != null) {
                cover.menu.Items[0].Enabled = cover.menu.Items[1].Enabled = selected;
                cover.menu.Items[3].Enabled = cover.menu.Items[4].Enabled = cover.menu.Items[5].Enabled = cover.menu.Items[6].Enabled = selected;
                cover.menu2.Items[0].Enabled = cover.menu2.Items[1].Enabled = paste;
            }
            var label = control as TKAbstractLabel;
            toolStrip2.Enabled = label != null;
            if (label != null) {
                FontRestore();
                redraw = true;
                StyleCombo.SelectedItem = label.Style.ToString();
                TextBox.Text = label.Text;
                redraw = false;
            }
        }
        /// <summary>
        /// Enables the commands that need a cover while one is open; called when a cover has
        /// closed (under Mono it has left MdiChildren by then) and when one opens.
        /// </summary>
        public void SystemStripRedraw() {
            bool any = MdiChildren.Length > 0;
            saveMenu.Enabled = saveAsMenu.Enabled = printMenu.Enabled = previewMenu.Enabled = closeMenu.Enabled = any;
            saveButton.Enabled = printButton.Enabled = previewButton.Enabled = undoButton.Enabled = any;
            editMenu.Enabled = objectMenu.Enabled = toolbox.Enabled = any;
            if (!any) {
                Uncheck();
                NowCreate = Share.CreateEnum.None;
            }
            ToolboxRedraw();
        }
        private void MDIParent_MdiChildActivate(object sender, EventArgs e) {
            ToolboxRedraw();
        }
        #endregion
        #region FONT BAR
        /// <summary>
        /// While the font bar's text box or font name has the focus, Delete and the Ctrl editing
        /// keys edit the text there instead of running the Edit menu on the cover.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            if ((TextBox.Focused || FontCombo.Focused) && (keyData == Keys.Delete || keyData == (Keys.Control | Keys.X)
                || keyData == (Keys.Control | Keys.C) || keyData == (Keys.Control | Keys.V) || keyData == (Keys.Control | Keys.Z)))
                return false;
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void FontBar_CheckedChanged(object sender, EventArgs e) {
            toolStrip2.Visible = fontBarMenu.Checked;
        }
        /// <summary>Puts the font bar back to the selected label's font.</summary>
        public void FontRestore() {
            TKAbstractLabel label = SelectedLabel();
            if (label == null)
                return;
            redraw = true;
            FontCombo.Text = label.Font.Name;
            BoldButton.Checked = label.Font.Bold;
            ItalicButton.Checked = label.Font.Italic;
            UnderlineButton.Checked = label.Font.Underline;
            redraw = false;
        }
        private void FontCombo_SelectedIndexChanged(object sender, EventArgs e) {
            if (!redraw && SelectedLabel() != null)
                Cover.FontNameChange((string)FontCombo.SelectedItem);
        }
        private void FontCombo_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter && SelectedLabel() != null) {
                Cover.FontNameChange(FontCombo.Text);
                e.SuppressKeyPress = true;
            }
        }
        private void StyleCombo_SelectedIndexChanged(object sender, EventArgs e) {
            if (!redraw && SelectedLabel() != null)
                Cover.StyleChange(StyleCombo.Text);
        }
        private void TextBox_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter && SelectedLabel() != null) {
                Cover.TextChange(TextBox.Text);
                e.SuppressKeyPress = true;
            }
        }
        public void BoldButton_Click(object sender, EventArgs e) {
            StyleToggle(FontStyle.Bold, 1);
        }
        public void ItalicButton_Click(object sender, EventArgs e) {
            StyleToggle(FontStyle.Italic, 2);
        }
        public void UnderlineButton_Click(object sender, EventArgs e) {
            StyleToggle(FontStyle.Underline, 4);
        }
        /// <summary>Sets the style on the selected label when it lacks it, else clears it.</summary>
        private void StyleToggle(FontStyle style, int code) {
            TKAbstractLabel label = SelectedLabel();
            if (label == null)
                return;
            if ((label.Font.Style & style) != 0)
                code = -code;
            Cover.FontStyleChange(code);
            FontRestore();
        }
        #endregion
    }
}
