/*
 * Tests File > New. Every test gets its own shown MDIParent. All tests but the first call
 * NewFromTemplate with a New object whose fields are set directly by Choice, without showing the
 * New dialog. Layers gathers the layers of every FlicklessPanel on a cover, and Dispose marks each
 * child unmodified before disposing the main window.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Take_Covers;
using Xunit;

namespace TakeCovers.Tests {
    // File > New as the main window does it on the New dialog's OK: the template opens as an
    // untitled cover, then the audio dialog or the data disc fills it.
    public class NewCoverTests : IDisposable {
        readonly MDIParent main = new MDIParent("");

        public NewCoverTests() {
            main.Show();
        }

        public void Dispose() {
            // Every open cover is marked unmodified before the main window is disposed.
            foreach (Form f in main.MdiChildren) (f as AudioCD).modify = false;
            main.Dispose();
        }

        /// <summary>
        /// Sets only the three fields that NewFromTemplate is given here.
        /// </summary>
        static New Choice(string template, bool blank, Share.DataEnum kind) {
            return new New { template = template, blank = blank, DataEnum = kind };
        }

        static TKControl[] Layers(AudioCD cover) {
            return cover.Controls.OfType<FlicklessPanel>().SelectMany(p => p.layers).ToArray();
        }

        // With no case chosen the CD templates stay in view, and OK takes the one chosen there.
        [Fact]
        public void OKWithNoCaseChosenTakesTheShownCDTemplate() {
            using (var dlg = new New()) {
                dlg.Show();
                ((ListView)dlg.Controls.Find("list1", true)[0]).Items[0].Selected = false;
                ((Button)dlg.Controls.Find("OK", true)[0]).PerformClick();
                // With list1's first item deselected, OK still gives CDblank.tct.
                Assert.Equal("CDblank.tct", dlg.template);
            }
        }

        [Fact]
        public void BlankChoiceOpensAnEmptyUntitledCover() {
            // blank=true with a DVD template gives a DVD cover with no file name, an "Untitled"
            // caption and no layers.
            AudioCD cover = main.NewFromTemplate(Choice("DVDblank.tct", true, Share.DataEnum.Data));
            Assert.IsType<DVD>(cover);
            Assert.Equal("", cover.FileName);
            Assert.StartsWith("Untitled", cover.Text);
            Assert.Empty(Layers(cover));
        }

        // The audio dialog opens with the keyboard in the Album box.
        [Fact]
        public void AudioChoiceTakesAlbumArtistAndTracksFromTheAudioDialog() {
            // NewFromTemplate opens NewAudio2 and returns only after it closes, so the timer fills
            // the dialog and presses its OK from inside that wait.
            var timer = new Timer { Interval = 100 };
            string focused = null;
            timer.Tick += delegate {
                Form dlg = Application.OpenForms.OfType<NewAudio2>().FirstOrDefault();
                if (dlg == null) return;
                timer.Stop();
                // Read on the first tick, before any box is changed, so this is the focus the
                // dialog opened with.
                focused = dlg.ActiveControl.Name;
                Func<string, Control> find = n => dlg.Controls.Find(n, true)[0];
                ((CheckBox)find("SingleArtist")).Checked = true;
                find("AlbumBox").Text = "Blue Album";
                find("ArtistBox").Text = "The Band";
                find("textBox2").Text = "First Song";
                find("timeBox1").Text = "03:15";
                ((Button)find("OK")).PerformClick();
            };
            timer.Start();
            AudioCD cover = main.NewFromTemplate(Choice("CDaudioClassicG.tct", false, Share.DataEnum.Audio));
            timer.Stop();
            Assert.Equal("AlbumBox", focused);
            TKControl[] layers = Layers(cover);
            var texts = layers.OfType<TKAbstractLabel>().Select(l => l.Text).ToArray();
            Assert.Contains("Blue Album", texts);
            Assert.Contains("The Band", texts);
            // A combined label joins artist and album with an em dash.
            Assert.Contains("The Band — Blue Album", texts);
            TKAudioList list = layers.OfType<TKAudioList>().Single();
            Assert.Equal(new[] { "First Song" }, list.title);
            // The time is kept as the typed text.
            Assert.Equal(new[] { "03:15" }, list.time);
        }

        // Needs the stand-in disc tests/disc in the stand-in CD drive (the README's test command).
        [Fact]
        public void DataChoiceListsTheDiscsFoldersAndFiles() {
            // A Data choice opens no dialog; the file list is filled from the disc in the CD
            // drive.
            AudioCD cover = main.NewFromTemplate(Choice("CDdataSimpleG.tct", false, Share.DataEnum.Data));
            TKFileList list = Layers(cover).OfType<TKFileList>().Single();
            // Sorted ordinally, so "Photos" comes before the lower-case names.
            Assert.Equal(new[] { "Photos", "data.bin", "readme.txt" }, list.name.OrderBy(n => n, StringComparer.Ordinal));
            int data = list.name.IndexOf("data.bin");
            Assert.Equal(".bin", list.type[data]);
            Assert.Equal("3 KB", list.size[data]);
            Assert.Equal("Folder", list.type[list.name.IndexOf("Photos")]);
            // A cover just filled from the disc already counts as modified.
            Assert.True(cover.modify);
        }
    }
}
