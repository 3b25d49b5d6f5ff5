/*
 * Tests the Get From CD button of NewAudio2 end to end. Each test makes a folder X:\ holding two
 * .cda track files, points TAKECOVERS_CDDB at a fresh temporary database folder, opens the dialog
 * on drive X: and clicks the button. A polling timer answers whatever modal window the click
 * opens. Entry adds CDDB entries, and Dispose deletes both folders.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Take_Covers;
using Xunit;

namespace TakeCovers.Tests {
    // Get from CD in NewAudio2, with the stand-in drive X (a folder "X:\" in the working
    // directory) and a CDDB database folder named by TAKECOVERS_CDDB.
    public class GetFromCDTests : IDisposable {
        const string Drive = "X:\\";
        /// <summary>
        /// A new Guid per test instance keeps entries from other tests out. The folder is not
        /// created here, so a test that writes no Entry has no database folder unless it makes one.
        /// </summary>
        readonly string db = Path.Combine(Path.GetTempPath(), "cddb-" + Guid.NewGuid().ToString("N"));
        readonly MDIParent main = new MDIParent("");
        readonly NewAudio2 dlg;

        public GetFromCDTests() {
            // Tracks of 3:00 and 4:05 from sector 0 make the CDDB disc id 0d01a902.
            Directory.CreateDirectory(Drive);
            // At 75 sectors per second, 13500 sectors are 180 s (3:00) and 18375 are 245 s (4:05).
            // Track 2 starts at sector 13500, where track 1 ends.
            WriteTrack(1, 0, 13500);
            WriteTrack(2, 13500, 18375);
            // The variable is set before the dialog is built and before any click.
            Environment.SetEnvironmentVariable("TAKECOVERS_CDDB", db);
            dlg = new NewAudio2(main);
            dlg.Show();
            Find("DriveCombo").Text = "X:";
        }

        public void Dispose() {
            dlg.Close();
            main.Dispose();
            Directory.Delete(Drive, true);
            if (Directory.Exists(db)) Directory.Delete(db, true);
        }

        /// <summary>
        /// Writes a 44-byte .cda file: a RIFF header, a 24-byte "fmt " chunk with version 1 and the
        /// track number, then five ints.
        /// </summary>
        static void WriteTrack(int n, int first, int length) {
            using (var w = new BinaryWriter(File.Create(Path.Combine(Drive, "Track0" + n + ".cda")))) {
                w.Write(Encoding.ASCII.GetBytes("RIFF"));
                // 36 is the RIFF size: the 44 bytes written minus the 8 taken by "RIFF" and this
                // field.
                w.Write(36);
                w.Write(Encoding.ASCII.GetBytes("CDDAfmt "));
                w.Write(24);
                w.Write((short)1);
                w.Write((short)n);
                // The five ints are a zero, the starting sector, the length in sectors and two
                // fields left at zero.
                foreach (int i in new[] { 0, first, length, 0, 0 }) w.Write(i);
            }
        }

        /// <summary>
        /// Each category folder holds one file named by the disc id, so each call with a new
        /// category adds one more match for the same disc.
        /// </summary>
        void Entry(string category, string dtitle) {
            Directory.CreateDirectory(Path.Combine(db, category));
            File.WriteAllText(Path.Combine(db, category, "0d01a902"),
                "# xmcd\nDISCID=0d01a902\nDTITLE=" + dtitle + "\nTTITLE0=Opening\nTTITLE1=Second\n");
        }

        /// <summary>
        /// Searches nested controls too. It throws if no control has that name.
        /// </summary>
        Control Find(string name) => dlg.Controls.Find(name, true)[0];

        // Clicks Get From CD; the first modal window that opens meanwhile goes to answer (by
        // default it is closed, so an unexpected message cannot block the test).
        void GetFromCD(Action<Form> answer = null) {
            // A WinForms timer ticks on the UI thread. It keeps ticking inside the modal loop of
            // any window that PerformClick opens, while the click is still running.
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate {
                Form other = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                // With no modal window yet, it waits for the next tick, 100 ms later.
                if (other == null) return;
                // The timer is stopped before answering, so only the first modal window is
                // answered.
                timer.Stop();
                (answer ?? (f => f.Close()))(other);
            };
            timer.Start();
            ((Button)Find("GetFromCD")).PerformClick();
            // Stopped once the click returns, so a late tick cannot close some later window.
            timer.Stop();
        }

        [Fact]
        public void OneMatchFillsAlbumArtistTitlesAndTimes() {
            Entry("rock", "The Examples / Two Songs");
            // One entry means one match, so no selection window opens and the default answer
            // closes nothing.
            GetFromCD();
            // The times come from the sector lengths traced in the constructor. textBox2/timeBox1
            // and textBox4/timeBox2 are the first two rows.
            Assert.Equal(new[] { "The Examples", "Two Songs", "Opening", "03:00", "Second", "04:05" },
                new[] { "ArtistBox", "AlbumBox", "textBox2", "timeBox1", "textBox4", "timeBox2" }.Select(n => Find(n).Text));
        }

        [Fact]
        public void SeveralMatchesAreListedCancelKeepsTheRowsOKFillsTheChosen() {
            Entry("rock", "Rock Band / Rock Album");
            Entry("misc", "Misc Band / Misc Album");
            // Two categories with the same disc id give two matches, so the selection window
            // opens.
            GetFromCD(f => f.CancelButton.PerformClick());
            Assert.Equal("", Find("AlbumBox").Text);
            string[] listed = null;
            GetFromCD(f => {
                ListBox list = f.Controls.OfType<ListBox>().Single();
                // Sorted so the check does not rely on the order in which the matches are listed.
                listed = list.Items.Cast<string>().OrderBy(s => s).ToArray();
                list.SelectedIndex = list.FindString("Misc Band");
                f.AcceptButton.PerformClick();
            });
            Assert.Equal(new[] { "Misc Band / Misc Album (misc)", "Rock Band / Rock Album (rock)" }, listed);
            Assert.Equal("Misc Album", Find("AlbumBox").Text);
            Assert.Equal("Opening", Find("textBox2").Text);
        }

        [Fact]
        public void NoMatchSaysQueryUnsuccessful202() {
            // The folder exists but holds no entry for the disc id.
            Directory.CreateDirectory(db);
            string message = null;
            // Mono's MessageBox is a form keeping its text in msgbox_text.
            GetFromCD(f => {
                message = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                f.Close();
            });
            Assert.Equal("Query unsuccessful: 202", message);
            Assert.Equal("", Find("AlbumBox").Text);
        }

        // Rows typed before the import that the disc has no track for are left out on OK.
        [Fact]
        public void RowsBeyondTheDiscsTracksAreLeftOutOnOK() {
            Entry("rock", "The Examples / Two Songs");
            // Three rows are typed, but the disc has only two tracks.
            foreach (string box in new[] { "textBox2", "textBox4", "textBox6" }) Find(box).Text = "Typed";
            GetFromCD();
            main.Show();
            AudioCD cover = main.OpenFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates", "CDaudioClassicG.tct"));
            ((Button)Find("OK")).PerformClick();
            // Cleared so the cover counts as unchanged when the main window is disposed.
            cover.modify = false;
            TKAudioList list = cover.Controls.OfType<FlicklessPanel>().SelectMany(p => p.layers).OfType<TKAudioList>().Single();
            // Only two titles remain: the disc's titles replace the first two typed rows, and the
            // third row is gone.
            Assert.Equal(new[] { "Opening", "Second" }, list.title);
        }
    }
}
