/*
 * A dialog that gathers an album name, an artist and a track list, typed by hand or read from a CD
 * through freedb, and writes them into the layers of the newest AudioCD window. Track rows sit in
 * panel1 as groups of four controls (number label, two text boxes, time box) at fixed indices
 * after the triangle marker at index 0, so row r spans indices 4r-3 to 4r. Handlers share count,
 * del and the Tag of each control, and together they keep one empty enabled row at the end of the
 * grid. GetFromCD_Click runs LoadCD, the freedb query, ClearTracks and GetCDTracks in that order,
 * and m_drive stays open until the next load or Dispose.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Take_Covers
{
    public partial class NewAudio2 : Form
    {
        /// <summary>
        /// Vertical step between rows: label1 sits at top 8 and label2 at 34.
        /// </summary>
        const int dy = 26;
        private Freedb.FreedbHelper m_freedb = new Freedb.FreedbHelper();

        /// <summary>
        /// Drive letters in the same order as DriveCombo's items, so a combo index also indexes
        /// this array.
        /// </summary>
        private char[] m_CDDriveLetters;
        /// <summary>
        /// Opened by LoadCD and closed by the next LoadCD or by Dispose.
        /// </summary>
        private Ripper.CDDrive m_drive;

        /// <summary>
        /// The MDI parent whose last child is the AudioCD that OK_Click fills in.
        /// </summary>
        private MDIParent parent;

        /// <summary>
        /// Set by OK_Click when the album or artist box is empty; they control which placeholders
        /// get replaced.
        /// </summary>
        private bool EmptyAlbum;
        private bool EmptyArtist;
        /// <summary>
        /// Position of the selected drive, set by LoadCD and read again by GetFromCD_Click to build
        /// the drive's root path.
        /// </summary>
        private int index;
        /// <summary>
        /// Number CreateNew gives the next row. The panel holds count-1 rows, rows 1 to count-2 are
        /// enabled, and row count-2 is the empty row at the end, so rows 1 to count-3 carry input.
        /// </summary>
        private int count = 3;
        /// <summary>
        /// Row number ButtonDelete_Click acts on, updated by Enter whenever a row's box gets focus.
        /// </summary>
        private int del = 1;

        public NewAudio2(MDIParent parent)
        {
            InitializeComponent();
            // Indices 5 to 8 are the whole of row 2, so only row 1 starts out editable.
            panel1.Controls[5].Enabled = panel1.Controls[6].Enabled = panel1.Controls[7].Enabled = panel1.Controls[8].Enabled = false;
            // Makes the marker a square as tall as a text box and lines it up with row 1.
            triangle.Size = new Size(textBox1.Height, textBox1.Height);
            triangle.Top = textBox1.Top;
            this.parent = parent;

            // Sets the client details sent to the freedb server and the site the queries go to.
            m_freedb.UserName = "EAC";
            m_freedb.Hostname = "client.example";
            m_freedb.ClientName = "Take Covers";
            m_freedb.Version = "1.0";
            m_freedb.SetDefaultSiteAddress("freedb2.org");

            // Query for connected drives:
            m_CDDriveLetters = Ripper.CDDrive.GetCDDriveLetters();
            // Each letter is listed as, for example, "D:". The text of the chosen item is looked
            // up again later by LoadCD.
            for (int i = 0; i < m_CDDriveLetters.GetLength(0); i++)
            {
                DriveCombo.Items.Add(m_CDDriveLetters[i].ToString() + ":");
            }
            // With no drives, the combo and the button are disabled, so LoadCD is never reached
            // with an empty letter array.
            if (m_CDDriveLetters.GetLength(0) > 0)
            {
                DriveCombo.Text = m_CDDriveLetters[0].ToString() + ":";
            }
            else
            {
                DriveCombo.Text = "No CD drives";
                DriveCombo.Enabled = false;
                GetFromCD.Enabled = false;
            }


        }
        /// <summary>
        /// Keeps the two check boxes opposite each other. Setting SingleArtist here raises its
        /// handler, which writes back the value ArtistCheck already has, so no further event
        /// follows.
        /// </summary>
        private void ArtistCheck_CheckedChanged(object sender, EventArgs e)
        {
            SingleArtist.Checked = !ArtistCheck.Checked;
            if (ArtistCheck.Checked)
            {
                // Goes through the enabled rows 1 to count-2 and toggles their first text box
                // (index 4r-2).
                for (int i = 0; i < count - 2; i++)
                {
                    int j = 4 * i;
                    // A non-null Tag marks a box that was deleted or set aside, and such a box is
                    // not enabled again.
                    if (panel1.Controls[j + 2].Tag == null)
                    {
                        panel1.Controls[j + 2].Enabled = true;
                    }
                }
            }
            else
            {
                for (int i = 0; i < count - 2; i++)
                {
                    int j = 4 * i;
                    panel1.Controls[j + 2].Enabled = false;
                }
            }
        }
        private void Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Replaces the "&lt;Title&gt;" and "&lt;Artist&gt;" placeholders in the label layers of
        /// the last MDI child, then appends the track rows to every TKAudioList layer. Enter in a
        /// text box also leads here through AlbumBox_KeyPress.
        /// </summary>
        private void OK_Click(object sender, EventArgs e)
        {
            if (AlbumBox.Text.Length == 0)
            {
                EmptyAlbum = true;
            }
            if (ArtistBox.Text.Length == 0)
            {
                EmptyArtist = true;
            }

            // Assumes the newest MDI child is the AudioCD this dialog was opened for.
            AudioCD cd = parent.MdiChildren[parent.MdiChildren.Length - 1] as AudioCD;

            foreach (Control con in cd.Controls)
            {
                FlicklessPanel panel = con as FlicklessPanel;
                if (panel != null)
                {
                    for (int i = 0; i < panel.layers.Count; i++)
                    {
                        TKControl layer = panel.layers[i];
                        if (layer is TKAbstractLabel)
                        {
                            // A label that is exactly "<Title>" is replaced as a whole. Any other
                            // text holding it has only the placeholder swapped out. An empty album
                            // leaves the placeholder in place.
                            if (!EmptyAlbum && layer.Text == "<Title>")
                            {
                                layer.Text = AlbumBox.Text;
                            }
                            else if (!EmptyAlbum && !EmptyArtist && layer.Text.Contains("<Title>"))
                            {
                                layer.Text = layer.Text.Replace("<Title>", AlbumBox.Text);
                            }
                            else if (!EmptyAlbum && layer.Text.Contains("<Title>"))
                            {
                                layer.Text = layer.Text.Replace("<Title>", AlbumBox.Text);
                            }
                            // With a single artist, a bare "<Artist>" label takes the artist text,
                            // or keeps the placeholder if that text is empty. Otherwise the layer
                            // is removed.
                            if (layer.Text == "<Artist>")
                            {
                                if (SingleArtist.Checked)
                                {
                                    if (!EmptyArtist)
                                    {
                                        layer.Text = ArtistBox.Text;
                                    }
                                }
                                else
                                {
                                    panel.layers.RemoveAt(i);
                                    // Removing the layer shifts the next one into slot i, and the
                                    // decrement makes sure it is still visited.
                                    i--;
                                }
                            }
                            else if (layer.Text.Contains("<Artist>"))
                            {
                                if (SingleArtist.Checked)
                                {
                                    layer.Text = layer.Text.Replace("<Artist>", ArtistBox.Text);
                                }
                                else
                                {
                                    // Only the exact "<Artist> — " prefix is removed, so the
                                    // placeholder stays if it appears with any other separator.
                                    layer.Text = layer.Text.Replace("<Artist> — ", "");
                                }
                            }
                        }
                        else if (layer is TKAudioList)
                        {
                            TKAudioList audio_list = layer as TKAudioList;
                            audio_list.WithoutArtist = SingleArtist.Checked;
                            // Skips the empty row at the end. The label is the enabled-test
                            // because deleting a row or setting it aside always disables its
                            // label.
                            for (int n = 0; n < count - 3; n++)
                            {
                                int m = 4 * n;
                                if (panel1.Controls[m + 1].Enabled)
                                {
                                    // Passes the first box, the second box and the time text, in
                                    // that order.
                                    audio_list.Add((panel1.Controls[m + 2] as TextBox).Text, (panel1.Controls[m + 3] as TextBox).Text, (panel1.Controls[m + 4] as TimeBox).Text);
                                }
                            }
                        }
                    }
                }
            }

            // Flags the document as changed and repaints the whole active panel, including its
            // child controls.
            cd.modify = true;
            cd.GetActivePanel().Invalidate(true);
            this.Close();
        }
        /// <summary>
        /// Appends a disabled row numbered count. For count=3 it creates label3, textBox5, textBox6
        /// and timeBox3 at top 8+26*2=60, then raises count to 4.
        /// </summary>
        public void CreateNew()
        {
            Label lbl = new Label();
            lbl.Name = "label" + count.ToString();
            lbl.AutoSize = true;
            lbl.Location = new Point(label1.Left, label1.Top + dy * (count - 1));
            lbl.Size = new Size(13, 13);
            lbl.TabIndex = label1.TabIndex + count * 4;
            lbl.Text = count.ToString();
            lbl.TextAlign = ContentAlignment.MiddleRight;
            lbl.Enabled = false;

            TextBox tbx1 = new TextBox();
            tbx1.Name = "textBox" + (2 * count - 1).ToString();
            tbx1.Location = new Point(textBox1.Left, textBox1.Top + dy * (count - 1));
            tbx1.Size = new Size(textBox1.Width, textBox1.Height);
            tbx1.TabIndex = textBox1.TabIndex + count * 4;
            tbx1.Enabled = false;
            tbx1.TextChanged += new EventHandler(textBox_TextChanged);
            tbx1.Enter += new EventHandler(Enter);
            // Rows made here also send Enter to OK_Click, unlike the four text boxes the designer
            // placed.
            tbx1.KeyPress += new KeyPressEventHandler(AlbumBox_KeyPress);

            TextBox tbx2 = new TextBox();
            tbx2.Name = "textBox" + (2 * count).ToString();
            tbx2.Location = new Point(textBox2.Left, textBox2.Top + dy * (count - 1));
            tbx2.Size = new Size(textBox2.Width, textBox2.Height);
            tbx2.TabIndex = textBox2.TabIndex + count * 4;
            tbx2.Enabled = false;
            tbx2.TextChanged += new EventHandler(textBox_TextChanged);
            tbx2.Enter += new EventHandler(Enter);
            tbx2.KeyPress += new KeyPressEventHandler(AlbumBox_KeyPress);

            TimeBox tbx3 = new TimeBox();
            tbx3.Name = "timeBox" + count.ToString();
            tbx3.Location = new Point(timeBox1.Left, timeBox1.Top + dy * (count - 1));
            tbx3.Size = new Size(timeBox1.Width, timeBox1.Height);
            tbx3.TabIndex = timeBox1.TabIndex + count * 4;
            tbx3.Enabled = false;
            tbx3.TextChanged += new EventHandler(timeBox_TextChanged);
            tbx3.Enter += new EventHandler(Enter);
            tbx3.KeyPress += new KeyPressEventHandler(AlbumBox_KeyPress);

            count++;

            // The add order keeps the four-per-row index layout that every handler relies on.
            this.panel1.Controls.Add(lbl);
            this.panel1.Controls.Add(tbx1);
            this.panel1.Controls.Add(tbx2);
            this.panel1.Controls.Add(tbx3);
        }

        /// <summary>
        /// Fires for any row's text box, but it acts only when the box belongs to the empty row at
        /// the end, the one with number count-2.
        /// </summary>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            Control con = sender as Control;
            // For count=4 the boxes of row 2 are textBox3 and textBox4, so the suffixes are "4"
            // and "3".
            if (con.Name.EndsWith(((count - 2) * 2).ToString()) || con.Name.EndsWith(((count - 2) * 2 - 1).ToString()))
            {
                // Enables row count-1: its time box (4count-4), its second box (4count-5) and its
                // label (4count-7). The first box (4count-6) is enabled only while ArtistCheck is
                // on. CreateNew then appends a new disabled row, so one empty enabled row stays at
                // the end.
                panel1.Controls[4 * count - 4].Enabled = panel1.Controls[4 * count - 5].Enabled = panel1.Controls[4 * count - 7].Enabled = true;
                if (ArtistCheck.Checked)
                {
                    panel1.Controls[4 * count - 6].Enabled = true;
                }
                CreateNew();
            }
        }
        private void timeBox_TextChanged(object sender, EventArgs e)
        {
            Control con = sender as Control;
            // For count=4 this matches "timeBox2", the time box of the empty row at the end.
            if (con.Name.EndsWith((count - 2).ToString()))
            {
                panel1.Controls[4 * count - 4].Enabled = panel1.Controls[4 * count - 5].Enabled = panel1.Controls[4 * count - 7].Enabled = true;
                if (ArtistCheck.Checked)
                {
                    panel1.Controls[4 * count - 6].Enabled = true;
                }
                CreateNew();
            }
        }
        /// <summary>
        /// Moves the marker to the focused row and records that row in del for ButtonDelete_Click.
        /// </summary>
        private void Enter(object sender, EventArgs e)
        {
            triangle.Top = (sender as Control).Top;
            if (sender is TimeBox)
            {
                // A time box sits at index 4r, so index 12 gives row 3.
                del = panel1.Controls.IndexOf(sender as TimeBox) / 4;
            }
            else if (sender is TextBox)
            {
                // Drops the seven-character "textBox" prefix. Boxes 2r-1 and 2r belong to row r,
                // so textBox5 (odd) gives 2+1=3 and textBox6 gives 3.
                string s = (sender as TextBox).Name.Substring(7);
                int i = 0;
                if (int.TryParse(s, out i))
                {
                    if (i % 2 == 0)
                        del = i / 2;
                    else
                        del = (i / 2 + 1);
                }
            }
        }
        /// <summary>
        /// Enables the shared artist box only in single-artist mode, and moves focus between it and
        /// row 1.
        /// </summary>
        private void SingleArtist_CheckedChanged(object sender, EventArgs e)
        {
            ArtistCheck.Checked = !SingleArtist.Checked;
            if (SingleArtist.Checked)
            {
                this.ArtistBox.Enabled = true;
                this.ArtistBox.Focus();
            }
            else
            {
                this.ArtistBox.Enabled = false;
                this.textBox1.Focus();
            }
        }

        /// <summary>
        /// Clears and retires row del when it has any input, then moves focus to the next row. On
        /// an empty row it only refocuses that row.
        /// </summary>
        private void ButtonDelete_Click(object sender, EventArgs e)
        {
            // Index of row del's time box. The second box, the first box and the label sit at i-1,
            // i-2 and i-3.
            int i = del * 4;
            if (panel1.Controls[i].Text != "00:00" || panel1.Controls[i - 1].Text.Length > 0 || panel1.Controls[i - 2].Text.Length > 0)
            {
                panel1.Controls[i - 1].Text = panel1.Controls[i - 2].Text = "";
                panel1.Controls[i].Text = "00:00";
                panel1.Controls[i].Enabled = panel1.Controls[i - 1].Enabled = panel1.Controls[i - 2].Enabled = panel1.Controls[i - 3].Enabled = false;
                // The Tags keep ArtistCheck_CheckedChanged from enabling the first box again. The
                // disabled label makes OK_Click skip the row.
                panel1.Controls[i - 2].Tag = 1;
                panel1.Controls[i - 1].Tag = 1;
                panel1.Controls[i].Tag = 1;
                // Focuses the next row's first box, or its second box while the first column is
                // disabled.
                if (panel1.Controls[i + 2].Enabled)
                {
                    panel1.Controls[i + 2].Focus();
                }
                else
                {
                    panel1.Controls[i + 3].Focus();
                }
            }
            else
            {
                if (panel1.Controls[i - 2].Enabled)
                {
                    panel1.Controls[i - 2].Focus();
                }
                else
                {
                    panel1.Controls[i - 1].Focus();
                }
            }
        }
        private void Help_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Help.ShowHelp(this, Share.help, HelpNavigator.Topic, Share.help + "::/New Audio Project.htm");
        }
        private void NewAudio2_Shown(object sender, EventArgs e)
        {
            AlbumBox.Focus();
        }
        /// <summary>
        /// Enter (character '\r') in any box wired here confirms the dialog as OK does.
        /// </summary>
        private void AlbumBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.OK_Click(sender, new EventArgs());
            }
        }
        /// <summary>
        /// Fills the dialog from the disc in the chosen drive. Each failure shows a message and
        /// returns before any row is touched.
        /// </summary>
        private void GetFromCD_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            if (!LoadCD())
            {
                return;
            }

            string strCDDBQuery;
            try
            {
                strCDDBQuery = m_drive.GetCDDBQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show("CD Drive is not ready or cannot read cd. Details: " + ex.Message, "Sorry", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            String returnCode = String.Empty;
            Freedb.QueryResult cddbResult;
            Freedb.QueryResultCollection resultlist;
            try
            {
                returnCode = m_freedb.Query(strCDDBQuery, out cddbResult, out resultlist);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to retrieve CD Information. " + ex.Message, "Sorry", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // The codes 210 and 211 mean several candidates were returned, and the user picks one.
            // Cancelling stops the import. Any other code except 200 is treated as failure.
            if (returnCode == "210" || returnCode == "211")
            {
                Freedb.DLGSelectQueryResult dlg = new Freedb.DLGSelectQueryResult(resultlist);
                DialogResult res = dlg.ShowDialog();
                if (res == DialogResult.Cancel)
                {
                    return;
                }
                cddbResult = dlg.SelectedQueryResult;
            }
            else if (returnCode != "200")
            {
                MessageBox.Show("Query unsuccessful: " + returnCode, "Sorry", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            Freedb.CDEntry cdEntry;
            try
            {
                returnCode = m_freedb.Read(cddbResult, out cdEntry);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to retrieve CD Information. " + ex.Message, "Sorry", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (returnCode != "210")
            {
                MessageBox.Show("Unable to retrieve cd entry. Code: " + returnCode, "Sorry", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // A read with a different code still goes ahead if it produced an entry.
                if (cdEntry == null)
                {
                    return;
                }
            }

            // Clears the rows first, so imported tracks start at row 1.
            ClearTracks();

            // Builds the root of the drive LoadCD opened, for example "D:\\".
            GetCDTracks(m_CDDriveLetters[index] + ":\\", cdEntry);
        }
        /// <summary>
        /// Empties rows 1 to count-2. For a retired row it re-enables the label, the second box and
        /// the time box, but not the first box, whose Tag stays set.
        /// </summary>
        private void ClearTracks()
        {
            for (int i = 0; i < count - 2; i++)
            {
                int j = 4 * i;
                if (!panel1.Controls[j + 1].Enabled)
                {
                    panel1.Controls[j + 1].Enabled = panel1.Controls[j + 3].Enabled = panel1.Controls[j + 4].Enabled = true;
                }
                panel1.Controls[j + 2].Text = "";
                panel1.Controls[j + 3].Text = "";
                (panel1.Controls[j + 4] as TimeBox).Clear();
            }

        }
        private void GetCDTracks(String path, Freedb.CDEntry cdEntry)
        {
            if (Directory.Exists(path))
            {
                // Uses one track row for each entry in the disc's root directory. With no entries,
                // nothing is changed.
                string[] trackNames = Directory.GetFileSystemEntries(path);
                if (trackNames.GetLength(0) > 0)
                {
                    // Switches to single-artist mode. This disables the first column through the
                    // paired check-box handlers.
                    SingleArtist.Checked = true;
                    ArtistBox.Text = cdEntry.Artist;
                    AlbumBox.Text = cdEntry.Title;

                    int i = 0;
                    foreach (string name in trackNames)
                    {
                        int j = 4 * i;
                        // The title goes into the second box. When it changes the text of the
                        // empty row at the end, textBox_TextChanged enables the next row and
                        // appends another, so the grid grows ahead of the tracks.
                        panel1.Controls[j + 3].Text = cdEntry.Tracks[i].Title;
                        TimeSpan ts = new TimeSpan(0, 0, 0);
                        try
                        {
                            // The track size is divided by 176400 and rounded to whole seconds.
                            // For example, 35,280,000 gives 200 s. If the call throws
                            // ArgumentOutOfRangeException, the time stays zero.
                            ts = new TimeSpan(0, 0, (int)Math.Round((float)m_drive.TrackSize(i + 1) / 176400));
                        }
                        catch (ArgumentOutOfRangeException) { }
                        // Written as four digits with no separator, so 200 s becomes "0320".
                        // TimeSpan.Minutes drops whole hours: 3700 s gives "0140".
                        panel1.Controls[j + 4].Text = ts.Minutes.ToString("00") + ts.Seconds.ToString("00");
                        i++;
                    }
                    // Rows typed before the import that the disc has no track for are put aside as
                    // deleted rows are, so OK leaves them out.
                    for (; i < count - 3; i++)
                    {
                        int j = 4 * i;
                        panel1.Controls[j + 1].Enabled = panel1.Controls[j + 2].Enabled = panel1.Controls[j + 3].Enabled = panel1.Controls[j + 4].Enabled = false;
                        panel1.Controls[j + 2].Tag = 1;
                    }
                }
            }
        }
        /// <summary>
        /// Opens the drive chosen in the combo and checks that it is ready. It returns false after
        /// showing a message on failure, and leaves m_drive open on success.
        /// </summary>
        private bool LoadCD()
        {
            // Looks up the combo's text in its items, which is why the items hold the letter plus
            // a colon.
            index = DriveCombo.Items.IndexOf(DriveCombo.Text);
            // The drive an earlier click opened is given back before another is opened.
            if (m_drive != null)
                m_drive.Close();
            m_drive = new Ripper.CDDrive();
            if (!m_drive.Open(m_CDDriveLetters[index]))
            {
                MessageBox.Show("Unable to access CD Drive " + m_CDDriveLetters[index] + ":", "Sorry", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            if (!m_drive.IsCDReady())
            {
                MessageBox.Show("CD Drive is not ready. Please check drive " + m_CDDriveLetters[index] + ":", "Sorry", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // The finally unlocks the tray even if Refresh throws.
            try
            {
                m_drive.LockCD();
                m_drive.Refresh();
            }
            finally
            {
                m_drive.UnLockCD();
            }
            return true;
        }
    }
}
