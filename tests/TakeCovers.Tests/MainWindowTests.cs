using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Take_Covers;
using Xunit;

// The window tests answer modal dialogs by looking through Application.OpenForms, so test
// classes must not open windows at the same time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TakeCovers.Tests {
    public class MainWindowTests : IDisposable {
        readonly string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".tct");

        public void Dispose() {
            File.Delete(file);
        }

        // The main window shown with a copy of an audio template given as the start argument.
        MDIParent Window(out CD cd) {
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates", "CDaudioClassicC.tct"), file);
            var mdi = new MDIParent(file);
            mdi.Show();
            cd = (CD)mdi.ActiveMdiChild;
            return mdi;
        }

        static void Click(MDIParent mdi, string menu, string item) {
            var top = (ToolStripMenuItem)mdi.MainMenuStrip.Items[menu];
            top.DropDownItems[item].PerformClick();
        }

        // Answers the next modal dialog that matches, from inside its own message loop.
        static Timer Answer(Func<Form, bool> which, Action<Form> answer) {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) => {
                var f = Application.OpenForms.Cast<Form>().FirstOrDefault(which);
                if (f == null || !f.Visible) return;
                timer.Stop();
                answer(f);
            };
            timer.Start();
            return timer;
        }

        // A file given at start opens with its name as the caption; a change marks it, Save
        // writes it to that file and File > Open reads the change back.
        [Fact]
        public void StartArgumentOpensAndSaveWritesTheFileBack() {
            CD cd;
            var mdi = Window(out cd);
            Assert.Equal(Path.GetFileName(cd.FileName), cd.Text);
            Assert.Equal(3, cd.panelFront.layers.Count);
            cd.ShowHightlight(cd.panelFront, 1);
            cd.TextChange("Album");
            Assert.EndsWith(" *", cd.Text);

            Assert.True(mdi.Save());
            Assert.Equal(Path.GetFileName(cd.FileName), cd.Text);
            var again = (CD)mdi.OpenFile(cd.FileName);
            Assert.Equal("Album", again.panelFront.layers[1].Text);
            Assert.Equal(2, mdi.MdiChildren.Length);
            mdi.Dispose();
        }

        // File > New's template opens untitled; Save then asks for a name, and cancelling that
        // dialog is a failed save (the close prompt keeps the cover open on it).
        [Fact]
        public void UntitledCoverSaveIsFalseWhenTheNameIsCancelled() {
            var mdi = new MDIParent("");
            mdi.Show();
            var cover = mdi.NewFromTemplate(new New { template = "DVDblank.tct" });
            Assert.IsType<DVD>(cover);
            Assert.Equal("", cover.FileName);
            Assert.StartsWith("Untitled", cover.Text);
            Answer(f => f.GetType().Assembly == typeof(Form).Assembly, f => f.Close());
            Assert.False(mdi.Save());
            Assert.Equal("", cover.FileName);
            mdi.Dispose();
        }

        // Copy keeps the layer apart from the cover: cut removes it, and it pastes twice into
        // another part; Undo takes the last paste back; Delete removes the selection.
        [Fact]
        public void CutPastesIntoAnotherPartAndUndoTakesItBack() {
            CD cd;
            var mdi = Window(out cd);
            cd.ShowHightlight(cd.panelFront, 1);
            var label = cd.panelFront.layers[1];
            mdi.Cut();
            Assert.DoesNotContain(label, cd.panelFront.layers);

            var disc = cd.panelDisc.layers;
            int n = disc.Count;
            cd.ActivePanel = AudioCD.PanelEnum.Disc;
            Click(mdi, "editMenu", "pasteMenu");
            Click(mdi, "editMenu", "pasteMenu");
            Assert.Equal(n + 2, disc.Count);
            Assert.Equal("<Title>", disc[n].Text);
            Assert.Equal("<Title>", disc[n + 1].Text);
            Assert.NotSame(disc[n], disc[n + 1]);

            Click(mdi, "editMenu", "undoMenu");
            Assert.Equal(n + 1, disc.Count);
            cd.ShowHightlight(cd.panelDisc, n);
            Click(mdi, "editMenu", "deleteMenu");
            Assert.Equal(n, disc.Count);
            mdi.Dispose();
        }

        // AudioCD.ZOrder leaves the bounds to the window: up from the top and down from the
        // bottom change nothing, while to back and to front move the layer to either end.
        [Fact]
        public void ZOrderStaysInsideTheLayers() {
            CD cd;
            var mdi = Window(out cd);
            var layers = cd.panelFront.layers;
            var top = layers[2];
            cd.ShowHightlight(cd.panelFront, 2);
            mdi.Up();
            Assert.Same(top, layers[2]);
            mdi.ToBack();
            Assert.Same(top, layers[0]);
            mdi.Down();
            Assert.Same(top, layers[0]);
            mdi.ToFront();
            Assert.Same(top, layers[2]);
            mdi.Dispose();
        }

        // Bold follows the selected label's own style: a bold label loses it, then gets it back;
        // with nothing selected the button changes nothing.
        [Fact]
        public void BoldTogglesTheSelectedLabel() {
            CD cd;
            var mdi = Window(out cd);
            var title = cd.panelFront.layers[1];
            Assert.True(title.Font.Bold);
            cd.ShowHightlight(cd.panelFront, 1);
            mdi.BoldButton_Click(null, null);
            Assert.False(title.Font.Bold);
            mdi.BoldButton_Click(null, null);
            Assert.True(title.Font.Bold);
            cd.SelectNone();
            mdi.BoldButton_Click(null, null);
            Assert.True(title.Font.Bold);
            mdi.Dispose();
        }

        // Properties of a label open PropertiesText; its OK records the undo step through the
        // window, so Undo brings the old text back.
        [Fact]
        public void LabelPropertiesChangeTheLabelAndUndoRestoresIt() {
            CD cd;
            var mdi = Window(out cd);
            cd.ShowHightlight(cd.panelFront, 1);
            var flags = BindingFlags.NonPublic | BindingFlags.Instance;
            Answer(f => f is PropertiesText, f => {
                ((TextBox)typeof(PropertiesText).GetField("textBox", flags).GetValue(f)).Text = "Songs";
                typeof(PropertiesText).GetMethod("OK_Click", flags).Invoke(f, new object[] { null, EventArgs.Empty });
            });
            mdi.All();
            Assert.Equal("Songs", cd.panelFront.layers[1].Text);
            cd.panelFront.Undo();
            Assert.Equal("<Title>", cd.panelFront.layers[1].Text);
            mdi.Dispose();
        }

        // A track as blank as an empty row (no artist, no title, 00:00) keeps its row in the
        // track list's properties, so OK after a change keeps it and the tracks after it.
        [Fact]
        public void TrackPropertiesKeepABlankTrackAndTheTracksAfterIt() {
            CD cd;
            var mdi = Window(out cd);
            cd.ActivePanel = AudioCD.PanelEnum.Back;
            var p = cd.panelBack;
            int n = p.layers.FindIndex(l => l is TKAudioList);
            var list = (TKAudioList)p.layers[n];
            list.Clear();
            list.Add("", "One", "03:00");
            list.Add("", "", "00:00");
            list.Add("", "Three", "05:00");
            cd.ShowHightlight(p, n);
            Answer(f => f is PropertiesAudioList, f => {
                f.Controls.Find("Separator", true)[0].Text = "/";
                ((Button)f.Controls.Find("OK", true)[0]).PerformClick();
            });
            mdi.All();
            Assert.Equal("/", list.Separator);
            Assert.Equal(new[] { "One", "", "Three" }, list.title);
            Assert.Equal(new[] { "03:00", "00:00", "05:00" }, list.time);
            mdi.Dispose();
        }

        static void Mouse(Control c, string what, int x, int y, MouseButtons button = MouseButtons.Left) {
            typeof(Control).GetMethod(what, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(c, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
        }

        // A click with a toolbox tool places a default-size object and resets the toolbox; a
        // resize drag that leaves it smaller than Share.Min changes nothing and says so.
        [Fact]
        public void ToolboxClickCreatesAndATooSmallResizeIsRefused() {
            CD cd;
            var mdi = Window(out cd);
            var p = cd.panelFront;
            int n = p.layers.Count;
            var shot = new Bitmap(p.Width, p.Height);
            p.DrawToBitmap(shot, new Rectangle(0, 0, p.Width, p.Height));
            mdi.NowCreate = Share.CreateEnum.Rect;
            Mouse(p, "OnMouseDown", 60, 60);
            Mouse(p, "OnMouseUp", 60, 60);
            Assert.Equal(n + 1, p.layers.Count);
            Assert.IsType<TKRectangle>(p.layers[n]);
            Assert.Equal(Share.CreateEnum.None, mdi.NowCreate);
            p.DrawToBitmap(shot, new Rectangle(0, 0, p.Width, p.Height));
            Rectangle b = p.layers[n].Bounds;
            Mouse(p, "OnMouseDown", b.Right, b.Bottom);
            Mouse(p, "OnMouseMove", b.Left + 2, b.Top + 2);
            Mouse(p, "OnMouseUp", b.Left + 2, b.Top + 2);
            Assert.Equal(b.Size, p.layers[n].Size);
            Assert.StartsWith("Sorry, width and height", mdi.status);
            mdi.Dispose();
        }

        // A double click on the bare panel opens the background picture dialog, even after an
        // earlier click selected a layer and a later one selected nothing.
        [Fact]
        public void DoubleClickOffTheLayersAsksForTheBackground() {
            CD cd;
            var mdi = Window(out cd);
            var p = cd.panelFront;
            p.DrawToBitmap(new Bitmap(p.Width, p.Height), new Rectangle(0, 0, p.Width, p.Height));
            Rectangle b = p.layers[1].Bounds;
            Mouse(p, "OnMouseClick", b.Left + 2, b.Top + 2);
            Assert.Same(p.layers[1], p.selected);
            Mouse(p, "OnMouseClick", 2, 2);
            Assert.Null(p.selected);
            bool asked = false;
            Timer answer = Answer(f => f.GetType().Assembly == typeof(Form).Assembly, f => { asked = true; f.Close(); });
            Mouse(p, "OnMouseDoubleClick", 2, 2);
            answer.Dispose();
            Assert.True(asked);
            mdi.Dispose();
        }

        // A right click selects a layer without dragging it: the handles then resize that layer,
        // not the one last created or dragged.
        [Fact]
        public void HandlesResizeTheLayerARightClickSelected() {
            CD cd;
            var mdi = Window(out cd);
            var p = cd.panelFront;
            var shot = new Bitmap(p.Width, p.Height);
            p.DrawToBitmap(shot, new Rectangle(0, 0, p.Width, p.Height));
            mdi.NowCreate = Share.CreateEnum.Rect;
            Mouse(p, "OnMouseDown", 5, 5);
            Mouse(p, "OnMouseUp", 5, 5);
            TKControl rect = p.layers[3], label = p.layers[1];
            Size size = rect.Size;
            Rectangle b = label.Bounds;
            Mouse(p, "OnMouseClick", b.Left + 2, b.Top + 2, MouseButtons.Right);
            cd.menu.Close();
            Assert.Same(label, p.selected);
            p.DrawToBitmap(shot, new Rectangle(0, 0, p.Width, p.Height));
            Mouse(p, "OnMouseDown", b.Right, b.Bottom);
            Mouse(p, "OnMouseMove", b.Right + 20, b.Bottom + 10);
            Mouse(p, "OnMouseUp", b.Right + 20, b.Bottom + 10);
            p.DrawToBitmap(shot, new Rectangle(0, 0, p.Width, p.Height));
            Assert.Equal(size, rect.Size);
            Assert.Equal(new Size(b.Width + 20, b.Height + 10), p.layers[1].Size);
            mdi.Dispose();
        }

        // One print job on A4 pages at 100 dpi: the document's events are raised as a print
        // controller raises them (Mono's controllers need an installed printer).
        static System.Collections.Generic.List<Bitmap> PrintJob(MDIParent mdi) {
            var flags = BindingFlags.NonPublic | BindingFlags.Instance;
            typeof(PrintDocument).GetMethod("OnBeginPrint", flags).Invoke(mdi.doc, new object[] { new PrintEventArgs() });
            var pages = new System.Collections.Generic.List<Bitmap>();
            PrintPageEventArgs e;
            do {
                pages.Add(new Bitmap(827, 1169));
                e = new PrintPageEventArgs(Graphics.FromImage(pages[pages.Count - 1]), Rectangle.Empty, new Rectangle(0, 0, 827, 1169), null);
                typeof(PrintDocument).GetMethod("OnPrintPage", flags).Invoke(mdi.doc, new object[] { e });
            } while (e.HasMorePages);
            return pages;
        }

        // Every job prints the chosen parts again: the CD's four parts take two pages each time.
        // The front prints with its background and its dark red text, and the page around the
        // parts stays white.
        [Fact]
        public void EachPrintJobDrawsAllChosenParts() {
            CD cd;
            var mdi = Window(out cd);
            foreach (int job in new[] { 1, 2 }) {
                var pages = PrintJob(mdi);
                Assert.Equal(2, pages.Count);
                // The front is 121 mm square at 20 mm, 17 mm; a page is 8.27 inches wide.
                Func<float, int> px = mm => (int)(mm / 25.4f * 100);
                Assert.Equal(Color.Ivory.ToArgb(), pages[0].GetPixel(px(80), px(120)).ToArgb());
                int text = 0;
                for (int x = px(21); x < px(140); x += 2)
                    for (int y = px(18); y < px(137); y += 2) {
                        Color c = pages[0].GetPixel(x, y);
                        if (c.R > 100 && c.G < 60 && c.B < 60) text++;
                    }
                Assert.True(text > 50);
                // Right of the blank booklet (121 mm square at 20 mm, 158 mm) is outside every part.
                Assert.Equal(Color.White.ToArgb(), pages[0].GetPixel(px(150), px(200)).ToArgb());
            }
            mdi.Dispose();
        }

        // A label 0.01 mm high (0 px on screen) or with its text emptied paints and prints as its
        // bare box, in either style.
        [Fact]
        public void FlatOrEmptiedLabelsPaintAndPrint() {
            CD cd;
            var mdi = Window(out cd);
            var p = cd.panelFront;
            Action paintAndPrint = () => {
                p.DrawToBitmap(new Bitmap(p.Width, p.Height), new Rectangle(0, 0, p.Width, p.Height));
                PrintJob(mdi);
            };
            foreach (var style in new[] { TKControl.StyleEnum.Standard, TKControl.StyleEnum.Full })
                foreach (var label in new TKAbstractLabel[] { new TKLabel(), new TKDownLabel(), new TKVertUpLabel(), new TKVertDownLabel() }) {
                    label.Style = style;
                    label.BGW = label.BGH = 121;
                    label.OriginalW = .5f;
                    label.OriginalH = .01f / 121;
                    p.layers.Add(label);
                    paintAndPrint();
                    label.OriginalH = .5f;
                    cd.ShowHightlight(p, p.layers.Count - 1);
                    cd.TextChange("");
                    paintAndPrint();
                    p.layers.Remove(label);
                }
            mdi.Dispose();
        }

        // With no valid printer, Print Preview says so instead of failing, and the cover stays
        // open.
        [Fact]
        public void PreviewWithNoPrinterSaysSoAndKeepsTheCover() {
            CD cd;
            var mdi = Window(out cd);
            mdi.doc.PrinterSettings.PrinterName = "";
            string message = null;
            using (Answer(f => f.GetType().Assembly == typeof(Form).Assembly, f => {
                message = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                f.Close();
            }))
                Click(mdi, "fileMenu", "previewMenu");
            // "No printers are installed." on a machine without any.
            Assert.Equal(new InvalidPrinterException(mdi.doc.PrinterSettings).Message, message);
            Assert.Same(cd, mdi.ActiveMdiChild);
            mdi.Dispose();
        }

        // A Full-style or vertical label printed first leaves the page in millimetres: the ivory
        // front rectangle printed after it still covers the front.
        [Fact]
        public void LayersAfterFullAndVerticalLabelsKeepTheirMillimetrePlace() {
            CD cd;
            var mdi = Window(out cd);
            foreach (var label in new TKAbstractLabel[] { new TKLabel { Style = TKControl.StyleEnum.Full },
                new TKDownLabel { Style = TKControl.StyleEnum.Full }, new TKVertUpLabel(), new TKVertDownLabel() }) {
                label.Text = "Label";
                label.OriginalW = label.OriginalH = .5f;
                label.BGW = label.BGH = 121;
                label.Bounds = cd.panelFront.layers[0].Bounds;
                cd.panelFront.layers.Insert(0, label);
                Bitmap page = PrintJob(mdi)[0];
                // 135 mm, 130 mm is near the far corner of the front (20 mm, 17 mm, 121 mm square).
                Assert.Equal(Color.Ivory.ToArgb(), page.GetPixel((int)(135 / 25.4f * 100), (int)(130 / 25.4f * 100)).ToArgb());
                cd.panelFront.layers.RemoveAt(0);
            }
            mdi.Dispose();
        }
    }
}
