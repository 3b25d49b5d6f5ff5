/*
 * Edits one track-list object through a three-tab dialog: the track table, font and numbering
 * settings, and colour, position and size. Init must run first, since it copies the object's
 * values into the controls and stores the background size that OK_Click needs to convert values
 * back. In panel1, index 0 is the triangle marker and row r owns indices 4r-3 to 4r (label,
 * artist, title, time). Handlers find rows both by those indices and by the number that ends each
 * control's name. Typing in the enabled empty row enables the disabled blank row under it and
 * appends a new blank one, so the table always ends with one enabled empty row and one disabled
 * blank row. Every edit handler sets a shared change flag, which decides whether OK_Click rewrites
 * the object; Cancel just closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Take_Covers
{
    public class PropertiesAudioList : Form
    {
        /// <summary>
        /// Vertical pitch in pixels between track rows, equal to the designer's gap between row 1
        /// (y 5) and row 2 (y 31); CreateNew places row n at row 1's top plus dy*(n-1).
        /// </summary>
        public const int dy = 26;
        /// <summary>
        /// One-based row number recorded by Enter for ButtonDelete_Click, which multiplies it by 4
        /// to reach that row's time box.
        /// </summary>
        int del = 1;	// Deleted cell index
        /// <summary>
        /// One more than the number of rows in panel1: rows run from 1 to count-1, row count-1 is
        /// the disabled blank row and row count-2 the enabled empty one. The starting value 3
        /// matches the two designer rows.
        /// </summary>
        public int count = 3;

        /// <summary>
        /// The object being edited; OK_Click writes straight into it.
        /// </summary>
        TKAudioList audio;
        /// <summary>
        /// Must be an MDIParent, because OK_Click reaches SaveModify and PanelInvalidate through an
        /// as-cast on this field.
        /// </summary>
        Form parent;

        // Background width and height for calculating the relative size
        float w, h;
        /// <summary>
        /// change is set by every edit handler and cleared at the end of Init; clamped records that
        /// Init pulled a stored position or size into a spinner's range. OK_Click writes back only
        /// when either is true.
        /// </summary>
        bool change, clamped;

        private IContainer components = null;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Label TitleLabel;
        private Label NumLabel;
        private Label TimeLabel;
        private TextBox textBox2;
        private TextBox textBox1;
        private Label label1;
        private Panel panel1;
        private TimeBox timeBox1;
        private TextBox textBox3;
        private TimeBox timeBox2;
        private Label label2;
        private TextBox textBox4;
        private Button Help;
        private Button Cancel;
        private Button OK;
        private Button ButtonDelete;
        private Triangle triangle;
        private GroupBox groupBox3;
        private Label mm4;
        private Label mm3;
        private NumericUpDown HeightUpDown;
        private NumericUpDown WidthUpDown;
        private Label LabelHeight;
        private Label LabelWidth;
        private GroupBox groupBox2;
        private Label mm2;
        private Label mm;
        private NumericUpDown TopUpDown;
        private NumericUpDown LeftUpDown;
        private Label LabelTop;
        private Label LabelLeft;
        private GroupBox groupBox1;
        private NumericUpDown numericUpDown2;
        private Label Hardness2;
        private Label LabelColor2;
        private Button ButtonColor2;
        private GroupBox ColorBox;
        private NumericUpDown numericUpDown;
        private Label Hardness;
        private Label LabelColor;
        private Button ButtonColor;
        private ColorDialog colorDialog;
        private TabPage tabPage3;
        private GroupBox groupBox4;
        private Button UnderlineButton;
        private Button ItalicButton;
        private Button BoldButton;
        private ComboBox FontComboBox;
        private TextBox textBox;
        private GroupBox groupBox5;
        private RadioButton radioButton1;
        private TextBox SymbolAfter;
        private Label SymbolAfterLabel;
        private RadioButton radioButton2;
        private TextBox OwnSymbol;
        private GroupBox groupBox6;
        private TextBox Separator;
        private Label STitle;
        private Label SArtist;
        private CheckBox ArtistCheck;

        public PropertiesAudioList()
        {
            InitializeComponent();

            // The second line stays disabled until the first one is filled
            panel1.Controls[5].Enabled = panel1.Controls[6].Enabled =
            panel1.Controls[7].Enabled = panel1.Controls[8].Enabled = false;

            // A square marker as tall as a row's text box, starting beside row 1; Enter moves it
            // to whichever row gets focus.
            triangle.Size = new Size(textBox1.Height, textBox1.Height);
            triangle.Top = textBox1.Top;

            // These boxes need no row logic, only the change flag.
            SymbolAfter.TextChanged += new EventHandler(textBoxAdditional_TextChanged);
            OwnSymbol.TextChanged += new EventHandler(textBoxAdditional_TextChanged);
            Separator.TextChanged += new EventHandler(textBoxAdditional_TextChanged);
        }

        /// <summary>
        /// This method fills in the fields of the properties form with relevant data
        /// </summary>
        /// <param name="audio">A variable containing the list of melodies</param>
        /// <param name="collection">A list of fonts (name only, no size or attributes)</param>
        /// <param name="parent">Basic form</param>
        /// <param name="w">Background width</param>
        /// <param name="h">Background height</param>
        public void Init(ref TKAudioList audio, ComboBox.ObjectCollection collection,
			Form parent, float w, float h)
        {
            // Cleared here; the range checks below set it again if any stored value falls outside
            // a spinner's limits.
            clamped = false;

            this.audio = audio;
            // Setting each row's text fires textBox_TextChanged or timeBox_TextChanged, which
            // enables the next row and appends a fresh one, so row i+2 exists before the loop
            // reaches it. Example: with count 3, writing track 0's artist enables row 2, creates
            // row 3 and makes count 4.
            for (int i = 0; i < audio.count; i++)	// Fill in the list
            {
                // a+1 to a+4 are the label, artist, title and time box of one-based row i+1.
                int a = 4 * i;

                ((TextBox)panel1.Controls[a + 2]).Text = this.audio.artist[i];
                ((TextBox)panel1.Controls[a + 3]).Text = this.audio.title[i];
                ((TimeBox)panel1.Controls[a + 4]).Text = this.audio.time[i];
                // A track as blank as the row changes no box, so its row is handed on by hand.
                if (count - 2 == i + 1)
                    timeBox_TextChanged(panel1.Controls[a + 4], EventArgs.Empty);
            }
            this.parent = parent;

            // Rendering sample
            textBox.Font = new Font(audio.Font.FontFamily, 18, audio.Font.Style);

            // Buttons display
            if (audio.Font.Bold)
                BoldButton.FlatStyle = FlatStyle.Flat;
            if (audio.Font.Italic)
                ItalicButton.FlatStyle = FlatStyle.Flat;
            if (audio.Font.Underline)
                UnderlineButton.FlatStyle = FlatStyle.Flat;

            // The caller's font names are appended; setting FontComboBox.Text afterwards selects
            // the current family among them.
            foreach (object font in collection)
                FontComboBox.Items.Add(font);

            FontComboBox.Text = audio.Font.FontFamily.Name;

            // The buttons carry the colours, while the alpha channel goes to the Hardness spinners
            // (0 to 255) and is recombined in OK_Click.
            ButtonColor.BackColor = audio.foreBrush.Color;
            numericUpDown.Value = audio.foreBrush.Color.A;
            ButtonColor2.BackColor = audio.backBrush.Color;
            numericUpDown2.Value = audio.backBrush.Color.A;
            
			//Set size and location
            decimal left = (decimal)(audio.OriginalX * w / audio.BGW);
            decimal top = (decimal)(audio.OriginalY * h / audio.BGH);
            decimal iwidth = (decimal)(audio.OriginalW * w);
            decimal iheight = (decimal)(audio.OriginalH * h);

            // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, so
            // the stored values are clamped first. clamped then makes OK write the clamped values
            // back even if nothing else was edited.
            if (left < LeftUpDown.Minimum)	// if the value exceeds the permissible range,
            {								// it is assigned boundary value
                left = LeftUpDown.Minimum;
                clamped = true;
            }
            else if (left > LeftUpDown.Maximum)
            {
                left = LeftUpDown.Maximum;
                clamped = true;
            }
            // Left and Top both accept -300 to 300, so a computed top of -412.5 becomes -300.
            if (top < TopUpDown.Minimum)
            {
                top = TopUpDown.Minimum;
                clamped = true;
            }
            else if (top > TopUpDown.Maximum)
            {
                top = TopUpDown.Maximum;
                clamped = true;
            }
            // Width and Height accept 0.01 to 300, so a stored width of 0 shows as 0.01 and,
            // because clamped is set, is saved as 0.01/w on OK.
            if (iwidth < WidthUpDown.Minimum)
            {
                iwidth = WidthUpDown.Minimum;
                clamped = true;
            }
            else if (iwidth > WidthUpDown.Maximum)
            {
                iwidth = WidthUpDown.Maximum;
                clamped = true;
            }
            if (iheight < HeightUpDown.Minimum)
            {
                iheight = HeightUpDown.Minimum;
                clamped = true;
            }
            else if (iheight > HeightUpDown.Maximum)
            {
                iheight = HeightUpDown.Maximum;
                clamped = true;
            }

            // Assigning Value fires numericUpDown_ValueChanged and sets change; the reset at the
            // end of Init undoes that.
            LeftUpDown.Value = left;
            TopUpDown.Value = top;
            WidthUpDown.Value = iwidth;
            HeightUpDown.Value = iheight;
            
            // OK_Click divides by these to convert the spinner values back, so they are the same
            // background size used above.
            this.w = w;
            this.h = h;

			// Other settings
            if (audio.TokenStyle == TKAudioList.NumEnum.Digits)
                radioButton1.Checked = true;
            else
                radioButton2.Checked = true;

            // These assignments, like the radio buttons above, fire handlers that set change.
            // Unchecking ArtistCheck also disables every row's artist box.
            Separator.Text = audio.Separator;
            SymbolAfter.Text = audio.TokenAfter;
            OwnSymbol.Text = audio.Token;
            ArtistCheck.Checked = !audio.WithoutArtist;

            // Cleared last so that filling the form doesn't count as an edit.
            change = false;
        }

        /// <summary>
        /// This method creates a new Label, TextBoxes and TimeBox for a new line
        /// </summary>
        public void CreateNew()
        {
            // Builds row number count from row 1's controls: same columns and sizes, moved down by
            // dy*(count-1), with TabIndex advanced by 4*count. Example: count 3 gives label3,
            // textBox5, textBox6 and timeBox3 at row 1's top plus 52.
            Label l = new Label();
            l.Name = "label" + count;
            l.AutoSize = true;
            l.Location = new Point(label1.Left, label1.Top + dy * (count - 1));
            l.Size = new Size(13, 13);
            l.TabIndex = label1.TabIndex + count * 4;
            l.Text = count.ToString();
            l.TextAlign = ContentAlignment.MiddleRight;
            // Every control of the new row starts disabled and is enabled only when the user types
            // in the row above.
            l.Enabled = false;

            TextBox tb1 = new TextBox();
            // The name ends in the row's artist number 2*count-1 (title 2*count below);
            // textBox_TextChanged and Enter read these endings back.
            tb1.Name = "textBox" + (2 * count - 1).ToString();
            tb1.Location = new Point(textBox1.Left, textBox1.Top + dy * (count - 1));
            tb1.Size = new Size(textBox1.Width, textBox1.Height);
            tb1.TabIndex = textBox1.TabIndex + count * 4;
            tb1.Enabled = false;
            tb1.TextChanged += new EventHandler(textBox_TextChanged);
            tb1.Enter += new EventHandler(Enter);

            TextBox tb2 = new TextBox();
            tb2.Name = "textBox" + (2 * count).ToString();
            tb2.Location = new Point(textBox2.Left, textBox2.Top + dy * (count - 1));
            tb2.Size = new Size(textBox2.Width, textBox2.Height);
            tb2.TabIndex = textBox2.TabIndex + count * 4;
            tb2.Enabled = false;
            tb2.TextChanged += new EventHandler(textBox_TextChanged);
            tb2.Enter += new EventHandler(Enter);

            TimeBox tb3 = new TimeBox();
            tb3.Name = "timeBox" + count.ToString();
            tb3.Location = new Point(timeBox1.Left, timeBox1.Top + dy * (count - 1));
            tb3.Size = new Size(timeBox1.Width, timeBox1.Height);
            tb3.TabIndex = timeBox1.TabIndex + count * 4;
            tb3.Enabled = false;
            tb3.TextChanged += new EventHandler(timeBox_TextChanged);
            tb3.Enter += new EventHandler(Enter);

            // Incremented before adding, so count is again one more than the row count, and under
            // the new value the row lands at indices 4*count-7 to 4*count-4, the ones the handlers
            // enable.
            count++;

            panel1.Controls.Add(l);
            panel1.Controls.Add(tb1);
            panel1.Controls.Add(tb2);
            panel1.Controls.Add(tb3);
        }

        /// <summary>
        /// Event (Track List at table)
        /// </summary>
        void textBox_TextChanged(object sender, EventArgs e)
        {
            Control c = sender as Control;
            // Row count-2 is the enabled empty row: its artist box is textBox(2*(count-2)-1) and
            // its title box textBox(2*(count-2)). Typing there enables row count-1 and appends a
            // new row. Example: with count 4, typing in textBox3 enables indices 9 to 12 (row 3)
            // and CreateNew builds row 4.
            if (c.Name.EndsWith(((count - 2) * 2).ToString())
                    || c.Name.EndsWith(((count - 2) * 2 - 1).ToString()))
            {
                //  new line
                panel1.Controls[4 * count - 4].Enabled =
                panel1.Controls[4 * count - 5].Enabled =
                panel1.Controls[4 * count - 7].Enabled = true;
                // The artist box is enabled only while the Artist column is on;
                // ArtistCheck_CheckedChanged enables it later otherwise.
                if (ArtistCheck.Checked)
                    panel1.Controls[4 * count - 6].Enabled = true;
                CreateNew();
            }
            change = true;
        }

        /// <summary>
        /// The event fires when the time of a line changes
        /// </summary>
        void timeBox_TextChanged(object sender, EventArgs e)
        {
            Control c = sender as Control;
            // timeBox(count-2) belongs to the enabled empty row, and the same extension as in
            // textBox_TextChanged follows. Init also calls this directly for a track that leaves
            // every box blank.
            if (c.Name.EndsWith((count - 2).ToString()))
            {
                //  new line
                panel1.Controls[4 * count - 4].Enabled =
                panel1.Controls[4 * count - 5].Enabled =
                panel1.Controls[4 * count - 7].Enabled = true;
                if (ArtistCheck.Checked)
                    panel1.Controls[4 * count - 6].Enabled = true;
                CreateNew();
            }

            change = true;
        }

        /// <summary>
        /// Change event of the additional settings
        /// </summary>
        void textBoxAdditional_TextChanged(object sender, EventArgs e)
        {
            change = true;
        }

        /// <summary>
        /// Drop the changes
        /// </summary>
        void Cancel_Click(object sender, EventArgs e)
        {
            // Nothing reaches audio before OK_Click, so closing here leaves the object as it was.
            Close();
        }

        /// <summary>
        /// Store the changes received from the Properties form to the audio element
        /// </summary>
        void OK_Click(object sender, EventArgs e)
        {
            if (change || clamped)
            {
                (parent as MDIParent).SaveModify(audio);
                // The track list is rebuilt from the rows; SaveModify receives audio before it is
                // cleared.
                audio.Clear();

                // Copy the changes (in a list)
                for (int i = 0; i < count - 3; i++)		//count - 3 is a row without anything
                {
                    // Reads rows 1 to count-3, leaving out the enabled empty row and the disabled
                    // blank row. Example: count 5 reads rows 1 and 2.
                    int a = 4 * i;

                    // ButtonDelete_Click disables a deleted row's label, so deleted rows are
                    // dropped here.
                    if (panel1.Controls[a + 1].Enabled)	// only if Enabled
                        audio.Add(((TextBox)panel1.Controls[a + 2]).Text, 
							((TextBox)panel1.Controls[a + 3]).Text,
							((TimeBox)panel1.Controls[a + 4]).Text);
                }

                // Copy the changes (other)
                audio.Font = textBox.Font;

                // FromArgb joins the spinner's alpha with the button's colour, so alpha 128 with
                // red gives a half-transparent red. The font above is the sample box's font,
                // including the 18-point size Init gave it.
                audio.foreBrush.Color = Color.FromArgb((int)numericUpDown.Value, ButtonColor.BackColor);
                audio.backBrush.Color = Color.FromArgb((int)numericUpDown2.Value, ButtonColor2.BackColor);

                // Inverse of Init's conversion: left 105 with BGW 800 and w 210 gives OriginalX
                // 400, and width 52.5 / 210 gives OriginalW 0.25.
                audio.OriginalX = (float)LeftUpDown.Value * audio.BGW / w;
                audio.OriginalY = (float)TopUpDown.Value * audio.BGH / h;
                audio.OriginalW = (float)WidthUpDown.Value / w;
                audio.OriginalH = (float)HeightUpDown.Value / h;

                if (radioButton1.Checked)
                    audio.TokenStyle = TKAudioList.NumEnum.Digits;
                else
                {
                    // Only this branch assigns audio.Token; with numbers chosen, this method
                    // leaves it alone.
                    audio.TokenStyle = TKAudioList.NumEnum.Own;
                    audio.Token = OwnSymbol.Text;
                }
                
                audio.Separator = Separator.Text;
                audio.TokenAfter = SymbolAfter.Text;
                audio.WithoutArtist = !ArtistCheck.Checked;

                // Redraw
                (parent as MDIParent).PanelInvalidate();
            }
            Close();
        }

        /// <summary>
        /// Begin input line
        /// </summary>
        void Enter(object sender, EventArgs e)
        {
            // Wired to every artist, title and time box: moves the marker to the focused row and
            // stores that row's one-based number in del.
            triangle.Top = (sender as Control).Top;

            // Row r's time box sits at index 4r, so dividing its index by 4 gives r.
            if (sender is TimeBox)
                del = panel1.Controls.IndexOf((TimeBox)sender) / 4;
            else if (sender is TextBox)
            {
                // Skips the seven letters of "textBox"; artist box 2r-1 and title box 2r both map
                // to row r, so textBox5 gives 5/2+1 = 3 and textBox6 gives 3.
                string str = ((TextBox)sender).Name.Substring(7);
                int t;
                if (int.TryParse(str, out t))
                {
                    if (t % 2 == 0)
                        del = (t / 2);
                    else
                        del = (t / 2) + 1;
                }
            }
        }

        void ButtonDelete_Click(object sender, EventArgs e)
        {
            // Row del's controls are at d-3 (label) through d (time box).
            int d = del * 4;

            // An empty time box reads "00:00" because the mask's prompt character is '0', so that
            // string means no time was entered.
            if (panel1.Controls[d].Text != "00:00" ||     // panel1.Controls[d] - time
                panel1.Controls[d - 1].Text.Length > 0 || // panel1.Controls[d - 1] - title
                panel1.Controls[d - 2].Text.Length > 0)   // panel1.Controls[d - 2] - artist
            {
                // The row stays in the panel, emptied and disabled, so the indices of later rows
                // don't shift and OK_Click skips it.
                panel1.Controls[d - 1].Text = panel1.Controls[d - 2].Text = "";
                panel1.Controls[d].Text = "00:00";
                panel1.Controls[d].Enabled = panel1.Controls[d - 1].Enabled =
                panel1.Controls[d - 2].Enabled = panel1.Controls[d - 3].Enabled = false;
                // Tag marks the artist box as deleted, so ArtistCheck_CheckedChanged won't enable
                // it again.
                panel1.Controls[d - 2].Tag = 1;

                // Focus moves to the next row's artist box (d+2), or to its title box (d+3) when
                // the Artist column is off.
                if (panel1.Controls[d + 2].Enabled)
                    panel1.Controls[d + 2].Focus();
                else
                    panel1.Controls[d + 3].Focus();

                change = true;	// preserve the changes
            }
            else
            {
                // An empty row isn't cleared; focus just goes back to it.
                if (panel1.Controls[d - 2].Enabled)
                    panel1.Controls[d - 2].Focus();
                else
                    panel1.Controls[d - 1].Focus();
            }
        } //ButtonDelete_Click()

        #region TextBoxType
        /// <summary>
        /// Also wired to the Additional tab, so Delete Track shows only on the Tracks tab.
        /// </summary>
        void tabPage2_Enter(object sender, EventArgs e)
        {
            ButtonDelete.Visible = false;
        }

        void tabPage1_Enter(object sender, EventArgs e)
        {
            ButtonDelete.Visible = true;
        }
        #endregion

        #region TextBoxSpecial

        #region Color
        /// <summary>
        /// The dialog starts from the opaque colour because alpha lives in the Hardness spinner;
        /// OK_Click adds the alpha back to the colour chosen here.
        /// </summary>
        void ButtonColor_Click(object sender, EventArgs e)
        {
            if (sender == ButtonColor)
                colorDialog.Color = Color.FromArgb(255, ButtonColor.BackColor);
            else if (sender == ButtonColor2)
                colorDialog.Color = Color.FromArgb(255, ButtonColor2.BackColor);

            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                (sender as Button).BackColor = colorDialog.Color;
                change = true;
            }
        }

        /// <summary>
        /// Shared by all six spinners.
        /// </summary>
        void numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            change = true;
        }
        #endregion

        #region Text
        /// <summary>
        /// Toggles Bold on the sample font, and a flat button shows the style is on. If the Font
        /// constructor throws, the sample, the button and change all stay as they were.
        /// </summary>
        void BoldButton_Click(object sender, EventArgs e)
        {
            FontStyle font = textBox.Font.Style;
            FlatStyle style = BoldButton.FlatStyle;
            if (textBox.Font.Bold)
            {
                // Subtraction clears just the bit because this branch runs only when Bold is
                // already set.
                font -= FontStyle.Bold;
                style = FlatStyle.Standard;
            }
            else
            {
                font |= FontStyle.Bold;
                style = FlatStyle.Flat;
            }

            try
            {
                textBox.Font = new Font(textBox.Font.FontFamily, textBox.Font.Size, font);
                BoldButton.FlatStyle = style;
                change = true;
            }
            catch (Exception) { }
        } //BoldButton_Click()

        /// <summary>
        /// Same toggle as BoldButton_Click, for Italic.
        /// </summary>
        void ItalicButton_Click(object sender, EventArgs e)
        {
            FontStyle font = textBox.Font.Style;
            FlatStyle style = ItalicButton.FlatStyle;
            if (textBox.Font.Italic)
            {
                font -= FontStyle.Italic;
                style = FlatStyle.Standard;
            }
            else
            {
                font |= FontStyle.Italic;
                style = FlatStyle.Flat;
            }

            try
            {
                textBox.Font = new Font(textBox.Font.FontFamily, textBox.Font.Size, font);
                ItalicButton.FlatStyle = style;
                change = true;
            }
            catch (Exception) { }
        } //ItalicButton_Click()

        /// <summary>
        /// Same toggle as BoldButton_Click, for Underline.
        /// </summary>
        void UnderlineButton_Click(object sender, EventArgs e)
        {
            FontStyle font = textBox.Font.Style;
            FlatStyle style = UnderlineButton.FlatStyle;
            if (textBox.Font.Underline)
            {
                font -= FontStyle.Underline;
                style = FlatStyle.Standard;
            }
            else
            {
                font |= FontStyle.Underline;
                style = FlatStyle.Flat;
            }

            try
            {
                textBox.Font = new Font(textBox.Font.FontFamily, textBox.Font.Size, font);
                UnderlineButton.FlatStyle = style;
                change = true;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Applies the chosen family at the sample's size and style; if the Font constructor
        /// throws, the combo shows the current family again.
        /// </summary>
        void FontComboBox_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                textBox.Font = new Font(FontComboBox.Text, textBox.Font.Size, textBox.Font.Style);
                change = true;
            }
            catch (Exception)
            {
                FontComboBox.Text = textBox.Font.FontFamily.Name;
            }
        }
        #endregion

        #region Additional
        /// <summary>
        /// The symbol-after box applies only to the numbers style; each radio handler enables the
        /// box that belongs to it.
        /// </summary>
        void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            SymbolAfterLabel.Enabled =
                SymbolAfter.Enabled = radioButton1.Checked;
            change = true;
        }

        void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            OwnSymbol.Enabled = radioButton2.Checked;
            change = true;
        }
        #endregion

        #region Other
        /// <summary>
        /// Visits rows 1 to count-2, including the enabled empty row. Turning the column on skips
        /// artist boxes tagged by ButtonDelete_Click, while turning it off disables every one.
        /// </summary>
        void ArtistCheck_CheckedChanged(object sender, EventArgs e)
        {
            int a;
            if (ArtistCheck.Checked)
            {
                for (int i = 0; i < count - 2; i++)
                {
                    a = 4 * i;
                    if (panel1.Controls[a + 2].Tag == null)
                        panel1.Controls[a + 2].Enabled = true;
                }
            }                    
            else
            {
                for (int i = 0; i < count - 2; i++)
                {
                    a = 4 * i;
                    panel1.Controls[a + 2].Enabled = false;
                }
            }

            change = true;
        }

        /// <summary>
        /// TabPages index 1 is the Additional page because InitializeComponent adds it second; any
        /// other page is Special.
        /// </summary>
        void Help_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tabControl1.TabPages[0])
                System.Windows.Forms.Help.ShowHelp(this, Share.help, HelpNavigator.Topic, 
                    Share.help + "::/Properties of Track List.htm#tracks");
            else if (tabControl1.SelectedTab == tabControl1.TabPages[1])
                System.Windows.Forms.Help.ShowHelp(this, Share.help, HelpNavigator.Topic,
                    Share.help + "::/Properties of Track List.htm#additional");
            else
                System.Windows.Forms.Help.ShowHelp(this, Share.help, HelpNavigator.Topic, 
                    Share.help + "::/Properties of Track List.htm#special");
        }

        /// <summary>
        /// Close the window on the Return (Enter)
        /// </summary>
        void numericUpDown_KeyPress(Object sender, KeyPressEventArgs e)
        {
            // Return in any spinner runs OK_Click, which also closes the form.
            if (e.KeyChar == (char)Keys.Return)
                OK_Click(sender, new EventArgs());
        }
        #endregion
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Adds rows 1 and 2 to panel1 right after the triangle, which fixes the index scheme used
        /// throughout. Sets spinner ranges of -300 to 300 for Left/Top, 0.01 to 300 for
        /// Width/Height and 0 to 255 for alpha, and gives the time boxes mask 00:00 with prompt
        /// '0'.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.ArtistCheck = new CheckBox();
            this.panel1 = new Panel();
            this.triangle = new Triangle();
            this.label1 = new Label();
            this.textBox1 = new TextBox();
            this.textBox2 = new TextBox();
            this.timeBox1 = new TimeBox();
            this.label2 = new Label();
            this.textBox3 = new TextBox();
            this.textBox4 = new TextBox();
            this.timeBox2 = new TimeBox();
            this.TimeLabel = new Label();
            this.TitleLabel = new Label();
            this.NumLabel = new Label();
            this.tabPage3 = new TabPage();
            this.groupBox6 = new GroupBox();
            this.Separator = new TextBox();
            this.STitle = new Label();
            this.SArtist = new Label();
            this.groupBox5 = new GroupBox();
            this.OwnSymbol = new TextBox();
            this.SymbolAfter = new TextBox();
            this.SymbolAfterLabel = new Label();
            this.radioButton2 = new RadioButton();
            this.radioButton1 = new RadioButton();
            this.groupBox4 = new GroupBox();
            this.textBox = new TextBox();
            this.UnderlineButton = new Button();
            this.ItalicButton = new Button();
            this.BoldButton = new Button();
            this.FontComboBox = new ComboBox();
            this.tabPage2 = new TabPage();
            this.groupBox3 = new GroupBox();
            this.mm4 = new Label();
            this.mm3 = new Label();
            this.HeightUpDown = new NumericUpDown();
            this.WidthUpDown = new NumericUpDown();
            this.LabelHeight = new Label();
            this.LabelWidth = new Label();
            this.groupBox2 = new GroupBox();
            this.mm2 = new Label();
            this.mm = new Label();
            this.TopUpDown = new NumericUpDown();
            this.LeftUpDown = new NumericUpDown();
            this.LabelTop = new Label();
            this.LabelLeft = new Label();
            this.groupBox1 = new GroupBox();
            this.numericUpDown2 = new NumericUpDown();
            this.Hardness2 = new Label();
            this.LabelColor2 = new Label();
            this.ButtonColor2 = new Button();
            this.ColorBox = new GroupBox();
            this.numericUpDown = new NumericUpDown();
            this.Hardness = new Label();
            this.LabelColor = new Label();
            this.ButtonColor = new Button();
            this.Help = new Button();
            this.Cancel = new Button();
            this.OK = new Button();
            this.ButtonDelete = new Button();
            this.colorDialog = new ColorDialog();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((ISupportInitialize)(this.HeightUpDown)).BeginInit();
            ((ISupportInitialize)(this.WidthUpDown)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)(this.TopUpDown)).BeginInit();
            ((ISupportInitialize)(this.LeftUpDown)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDown2)).BeginInit();
            this.ColorBox.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new Point(12, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(382, 229);
            this.tabControl1.TabIndex = 4;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.ArtistCheck);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Controls.Add(this.TimeLabel);
            this.tabPage1.Controls.Add(this.TitleLabel);
            this.tabPage1.Controls.Add(this.NumLabel);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(374, 203);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Tracks";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Enter += new EventHandler(this.tabPage1_Enter);
            // 
            // ArtistCheck
            // 
            this.ArtistCheck.AutoSize = true;
            this.ArtistCheck.Checked = true;
            this.ArtistCheck.CheckState = CheckState.Checked;
            this.ArtistCheck.Location = new Point(44, 2);
            this.ArtistCheck.Name = "ArtistCheck";
            this.ArtistCheck.Size = new Size(49, 17);
            this.ArtistCheck.TabIndex = 6;
            this.ArtistCheck.TabStop = false;
            this.ArtistCheck.Text = "Artist";
            this.ArtistCheck.UseVisualStyleBackColor = true;
            this.ArtistCheck.CheckedChanged += new EventHandler(this.ArtistCheck_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.triangle);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.textBox2);
            this.panel1.Controls.Add(this.timeBox1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.textBox3);
            this.panel1.Controls.Add(this.textBox4);
            this.panel1.Controls.Add(this.timeBox2);
            this.panel1.Location = new Point(0, 19);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(374, 182);
            this.panel1.TabIndex = 5;
            // 
            // triangle
            // 
            this.triangle.BackColor = Color.FromArgb(0, 255, 255, 255);
            this.triangle.Location = new Point(3, 8);
            this.triangle.Name = "triangle";
            this.triangle.Size = new Size(20, 20);
            this.triangle.TabIndex = 14;
            this.triangle.Text = "triangle1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(22, 8);
            this.label1.Name = "label1";
            this.label1.Size = new Size(13, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "1";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(44, 5);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(109, 20);
            this.textBox1.TabIndex = 7;
            this.textBox1.Enter += new EventHandler(this.Enter);
            this.textBox1.TextChanged += new EventHandler(this.textBox_TextChanged);
            // 
            // textBox2
            // 
            this.textBox2.Location = new Point(161, 5);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(127, 20);
            this.textBox2.TabIndex = 8;
            this.textBox2.Enter += new EventHandler(this.Enter);
            this.textBox2.TextChanged += new EventHandler(this.textBox_TextChanged);
            // 
            // timeBox1
            // 
            this.timeBox1.Location = new Point(294, 5);
            this.timeBox1.Mask = "00:00";
            this.timeBox1.Name = "timeBox1";
            this.timeBox1.PromptChar = '0';
            this.timeBox1.ResetOnSpace = false;
            this.timeBox1.Size = new Size(40, 20);
            this.timeBox1.TabIndex = 9;
            this.timeBox1.TextAlign = HorizontalAlignment.Center;
            this.timeBox1.TextMaskFormat = MaskFormat.IncludePromptAndLiterals;
            this.timeBox1.Enter += new EventHandler(this.Enter);
            this.timeBox1.TextChanged += new EventHandler(this.timeBox_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(22, 34);
            this.label2.Name = "label2";
            this.label2.Size = new Size(13, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "2";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // textBox3
            // 
            this.textBox3.Location = new Point(44, 31);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new Size(109, 20);
            this.textBox3.TabIndex = 11;
            this.textBox3.Enter += new EventHandler(this.Enter);
            this.textBox3.TextChanged += new EventHandler(this.textBox_TextChanged);
            // 
            // textBox4
            // 
            this.textBox4.Location = new Point(161, 31);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new Size(127, 20);
            this.textBox4.TabIndex = 12;
            this.textBox4.Enter += new EventHandler(this.Enter);
            this.textBox4.TextChanged += new EventHandler(this.textBox_TextChanged);
            // 
            // timeBox2
            // 
            this.timeBox2.Location = new Point(294, 31);
            this.timeBox2.Mask = "00:00";
            this.timeBox2.Name = "timeBox2";
            this.timeBox2.PromptChar = '0';
            this.timeBox2.ResetOnSpace = false;
            this.timeBox2.Size = new Size(40, 20);
            this.timeBox2.TabIndex = 13;
            this.timeBox2.TextAlign = HorizontalAlignment.Center;
            this.timeBox2.TextMaskFormat = MaskFormat.IncludePromptAndLiterals;
            this.timeBox2.Enter += new EventHandler(this.Enter);
            this.timeBox2.TextChanged += new EventHandler(this.timeBox_TextChanged);
            // 
            // TimeLabel
            // 
            this.TimeLabel.AutoSize = true;
            this.TimeLabel.Location = new Point(291, 3);
            this.TimeLabel.Name = "TimeLabel";
            this.TimeLabel.Size = new Size(30, 13);
            this.TimeLabel.TabIndex = 3;
            this.TimeLabel.Text = "Time";
            // 
            // TitleLabel
            // 
            this.TitleLabel.AutoSize = true;
            this.TitleLabel.Location = new Point(158, 3);
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.Size = new Size(27, 13);
            this.TitleLabel.TabIndex = 2;
            this.TitleLabel.Text = "Title";
            // 
            // NumLabel
            // 
            this.NumLabel.AutoSize = true;
            this.NumLabel.Location = new Point(21, 3);
            this.NumLabel.Name = "NumLabel";
            this.NumLabel.Size = new Size(14, 13);
            this.NumLabel.TabIndex = 0;
            this.NumLabel.Text = "#";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox6);
            this.tabPage3.Controls.Add(this.groupBox5);
            this.tabPage3.Controls.Add(this.groupBox4);
            this.tabPage3.Location = new Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new Padding(3);
            this.tabPage3.Size = new Size(374, 203);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Additional";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.Enter += new EventHandler(this.tabPage2_Enter);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.Separator);
            this.groupBox6.Controls.Add(this.STitle);
            this.groupBox6.Controls.Add(this.SArtist);
            this.groupBox6.Location = new Point(194, 132);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new Size(174, 65);
            this.groupBox6.TabIndex = 2;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Separator";
            // 
            // Separator
            // 
            this.Separator.Location = new Point(61, 25);
            this.Separator.Name = "Separator";
            this.Separator.Size = new Size(48, 20);
            this.Separator.TabIndex = 2;
            this.Separator.TextAlign = HorizontalAlignment.Center;
            // 
            // STitle
            // 
            this.STitle.AutoSize = true;
            this.STitle.Location = new Point(115, 28);
            this.STitle.Name = "STitle";
            this.STitle.Size = new Size(27, 13);
            this.STitle.TabIndex = 1;
            this.STitle.Text = "Title";
            // 
            // SArtist
            // 
            this.SArtist.AutoSize = true;
            this.SArtist.Location = new Point(25, 28);
            this.SArtist.Name = "SArtist";
            this.SArtist.Size = new Size(30, 13);
            this.SArtist.TabIndex = 0;
            this.SArtist.Text = "Artist";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.OwnSymbol);
            this.groupBox5.Controls.Add(this.SymbolAfter);
            this.groupBox5.Controls.Add(this.SymbolAfterLabel);
            this.groupBox5.Controls.Add(this.radioButton2);
            this.groupBox5.Controls.Add(this.radioButton1);
            this.groupBox5.Location = new Point(194, 6);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(174, 120);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "First Column";
            // 
            // OwnSymbol
            // 
            this.OwnSymbol.Enabled = false;
            this.OwnSymbol.Location = new Point(95, 81);
            this.OwnSymbol.Name = "OwnSymbol";
            this.OwnSymbol.Size = new Size(73, 20);
            this.OwnSymbol.TabIndex = 4;
            // 
            // SymbolAfter
            // 
            this.SymbolAfter.Enabled = false;
            this.SymbolAfter.Location = new Point(95, 46);
            this.SymbolAfter.Name = "SymbolAfter";
            this.SymbolAfter.Size = new Size(73, 20);
            this.SymbolAfter.TabIndex = 3;
            // 
            // SymbolAfterLabel
            // 
            this.SymbolAfterLabel.AutoSize = true;
            this.SymbolAfterLabel.Enabled = false;
            this.SymbolAfterLabel.Location = new Point(92, 28);
            this.SymbolAfterLabel.Name = "SymbolAfterLabel";
            this.SymbolAfterLabel.Size = new Size(63, 13);
            this.SymbolAfterLabel.TabIndex = 2;
            this.SymbolAfterLabel.Text = "symbol after";
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new Point(6, 84);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(80, 17);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "own symbol";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new EventHandler(this.radioButton2_CheckedChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new Point(6, 26);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(65, 17);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "numbers";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new EventHandler(this.radioButton1_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.textBox);
            this.groupBox4.Controls.Add(this.UnderlineButton);
            this.groupBox4.Controls.Add(this.ItalicButton);
            this.groupBox4.Controls.Add(this.BoldButton);
            this.groupBox4.Controls.Add(this.FontComboBox);
            this.groupBox4.Location = new Point(6, 6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(182, 191);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Font";
            // 
            // textBox
            // 
            this.textBox.AcceptsReturn = true;
            this.textBox.AcceptsTab = true;
            this.textBox.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.textBox.Location = new Point(6, 78);
            this.textBox.Multiline = true;
            this.textBox.Name = "textBox";
            this.textBox.Size = new Size(170, 107);
            this.textBox.TabIndex = 11;
            this.textBox.Text = "Example";
            // 
            // UnderlineButton
            // 
            this.UnderlineButton.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(204)));
            this.UnderlineButton.Location = new Point(72, 19);
            this.UnderlineButton.Name = "UnderlineButton";
            this.UnderlineButton.Size = new Size(27, 21);
            this.UnderlineButton.TabIndex = 10;
            this.UnderlineButton.Text = "U";
            this.UnderlineButton.UseVisualStyleBackColor = true;
            this.UnderlineButton.Click += new EventHandler(this.UnderlineButton_Click);
            // 
            // ItalicButton
            // 
            this.ItalicButton.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(204)));
            this.ItalicButton.Location = new Point(39, 19);
            this.ItalicButton.Name = "ItalicButton";
            this.ItalicButton.Size = new Size(27, 21);
            this.ItalicButton.TabIndex = 9;
            this.ItalicButton.Text = "I";
            this.ItalicButton.UseVisualStyleBackColor = true;
            this.ItalicButton.Click += new EventHandler(this.ItalicButton_Click);
            // 
            // BoldButton
            // 
            this.BoldButton.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.BoldButton.Location = new Point(6, 19);
            this.BoldButton.Name = "BoldButton";
            this.BoldButton.Size = new Size(27, 21);
            this.BoldButton.TabIndex = 8;
            this.BoldButton.Text = "B";
            this.BoldButton.UseVisualStyleBackColor = true;
            this.BoldButton.Click += new EventHandler(this.BoldButton_Click);
            // 
            // FontComboBox
            // 
            this.FontComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.FontComboBox.DropDownWidth = 161;
            this.FontComboBox.FlatStyle = FlatStyle.System;
            this.FontComboBox.FormattingEnabled = true;
            this.FontComboBox.Location = new Point(6, 46);
            this.FontComboBox.Name = "FontComboBox";
            this.FontComboBox.Size = new Size(170, 21);
            this.FontComboBox.TabIndex = 7;
            this.FontComboBox.DropDownClosed += new EventHandler(this.FontComboBox_DropDownClosed);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Controls.Add(this.ColorBox);
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(374, 203);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Special";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Enter += new EventHandler(this.tabPage2_Enter);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.mm4);
            this.groupBox3.Controls.Add(this.mm3);
            this.groupBox3.Controls.Add(this.HeightUpDown);
            this.groupBox3.Controls.Add(this.WidthUpDown);
            this.groupBox3.Controls.Add(this.LabelHeight);
            this.groupBox3.Controls.Add(this.LabelWidth);
            this.groupBox3.Location = new Point(181, 105);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(187, 92);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Size";
            // 
            // mm4
            // 
            this.mm4.AutoSize = true;
            this.mm4.Location = new Point(141, 65);
            this.mm4.Name = "mm4";
            this.mm4.Size = new Size(23, 13);
            this.mm4.TabIndex = 6;
            this.mm4.Text = "mm";
            // 
            // mm3
            // 
            this.mm3.AutoSize = true;
            this.mm3.Location = new Point(141, 25);
            this.mm3.Name = "mm3";
            this.mm3.Size = new Size(23, 13);
            this.mm3.TabIndex = 5;
            this.mm3.Text = "mm";
            // 
            // HeightUpDown
            // 
            this.HeightUpDown.DecimalPlaces = 2;
            this.HeightUpDown.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.HeightUpDown.Location = new Point(71, 62);
            this.HeightUpDown.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.HeightUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
            this.HeightUpDown.Name = "HeightUpDown";
            this.HeightUpDown.Size = new Size(64, 20);
            this.HeightUpDown.TabIndex = 3;
            this.HeightUpDown.Value = new decimal(new int[] { 1, 0, 0, 131072 });
            this.HeightUpDown.ValueChanged += new EventHandler(this.numericUpDown_ValueChanged);
            this.HeightUpDown.KeyPress += new KeyPressEventHandler(this.numericUpDown_KeyPress);
            // 
            // WidthUpDown
            // 
            this.WidthUpDown.DecimalPlaces = 2;
            this.WidthUpDown.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.WidthUpDown.Location = new Point(71, 18);
            this.WidthUpDown.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.WidthUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
            this.WidthUpDown.Name = "WidthUpDown";
            this.WidthUpDown.Size = new Size(64, 20);
            this.WidthUpDown.TabIndex = 2;
            this.WidthUpDown.Value = new decimal(new int[] { 1, 0, 0, 131072 });
            this.WidthUpDown.ValueChanged += new EventHandler(this.numericUpDown_ValueChanged);
            this.WidthUpDown.KeyPress += new KeyPressEventHandler(this.numericUpDown_KeyPress);
            // 
            // LabelHeight
            // 
            this.LabelHeight.AutoSize = true;
            this.LabelHeight.Location = new Point(30, 65);
            this.LabelHeight.Name = "LabelHeight";
            this.LabelHeight.Size = new Size(38, 13);
            this.LabelHeight.TabIndex = 1;
            this.LabelHeight.Text = "Height";
            // 
            // LabelWidth
            // 
            this.LabelWidth.AutoSize = true;
            this.LabelWidth.Location = new Point(30, 25);
            this.LabelWidth.Name = "LabelWidth";
            this.LabelWidth.Size = new Size(35, 13);
            this.LabelWidth.TabIndex = 0;
            this.LabelWidth.Text = "Width";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.mm2);
            this.groupBox2.Controls.Add(this.mm);
            this.groupBox2.Controls.Add(this.TopUpDown);
            this.groupBox2.Controls.Add(this.LeftUpDown);
            this.groupBox2.Controls.Add(this.LabelTop);
            this.groupBox2.Controls.Add(this.LabelLeft);
            this.groupBox2.Location = new Point(181, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(187, 92);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Location";
            // 
            // mm2
            // 
            this.mm2.AutoSize = true;
            this.mm2.Location = new Point(141, 64);
            this.mm2.Name = "mm2";
            this.mm2.Size = new Size(23, 13);
            this.mm2.TabIndex = 5;
            this.mm2.Text = "mm";
            // 
            // mm
            // 
            this.mm.AutoSize = true;
            this.mm.Location = new Point(141, 24);
            this.mm.Name = "mm";
            this.mm.Size = new Size(23, 13);
            this.mm.TabIndex = 4;
            this.mm.Text = "mm";
            // 
            // TopUpDown
            // 
            this.TopUpDown.DecimalPlaces = 2;
            this.TopUpDown.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.TopUpDown.Location = new Point(71, 60);
            this.TopUpDown.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.TopUpDown.Minimum = new decimal(new int[] { 300, 0, 0, -2147483648 });
            this.TopUpDown.Name = "TopUpDown";
            this.TopUpDown.Size = new Size(64, 20);
            this.TopUpDown.TabIndex = 3;
            this.TopUpDown.ValueChanged += new EventHandler(this.numericUpDown_ValueChanged);
            this.TopUpDown.KeyPress += new KeyPressEventHandler(this.numericUpDown_KeyPress);
            // 
            // LeftUpDown
            // 
            this.LeftUpDown.DecimalPlaces = 2;
            this.LeftUpDown.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.LeftUpDown.Location = new Point(71, 17);
            this.LeftUpDown.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.LeftUpDown.Minimum = new decimal(new int[] { 300, 0, 0, -2147483648 });
            this.LeftUpDown.Name = "LeftUpDown";
            this.LeftUpDown.Size = new Size(64, 20);
            this.LeftUpDown.TabIndex = 2;
            this.LeftUpDown.ValueChanged += new EventHandler(this.numericUpDown_ValueChanged);
            this.LeftUpDown.KeyPress += new KeyPressEventHandler(this.numericUpDown_KeyPress);
            // 
            // LabelTop
            // 
            this.LabelTop.AutoSize = true;
            this.LabelTop.Location = new Point(30, 64);
            this.LabelTop.Name = "LabelTop";
            this.LabelTop.Size = new Size(26, 13);
            this.LabelTop.TabIndex = 1;
            this.LabelTop.Text = "Top";
            // 
            // LabelLeft
            // 
            this.LabelLeft.AutoSize = true;
            this.LabelLeft.Location = new Point(30, 24);
            this.LabelLeft.Name = "LabelLeft";
            this.LabelLeft.Size = new Size(25, 13);
            this.LabelLeft.TabIndex = 0;
            this.LabelLeft.Text = "Left";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.numericUpDown2);
            this.groupBox1.Controls.Add(this.Hardness2);
            this.groupBox1.Controls.Add(this.LabelColor2);
            this.groupBox1.Controls.Add(this.ButtonColor2);
            this.groupBox1.Location = new Point(6, 104);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(169, 92);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Background Color";
            // 
            // numericUpDown2
            // 
            this.numericUpDown2.Location = new Point(86, 64);
            this.numericUpDown2.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown2.Name = "numericUpDown2";
            this.numericUpDown2.Size = new Size(59, 20);
            this.numericUpDown2.TabIndex = 3;
            this.numericUpDown2.ValueChanged += new EventHandler(this.numericUpDown_ValueChanged);
            this.numericUpDown2.KeyPress += new KeyPressEventHandler(this.numericUpDown_KeyPress);
            // 
            // Hardness2
            // 
            this.Hardness2.AutoSize = true;
            this.Hardness2.Location = new Point(22, 66);
            this.Hardness2.Name = "Hardness2";
            this.Hardness2.Size = new Size(52, 13);
            this.Hardness2.TabIndex = 2;
            this.Hardness2.Text = "Hardness";
            // 
            // LabelColor2
            // 
            this.LabelColor2.AutoSize = true;
            this.LabelColor2.Location = new Point(22, 26);
            this.LabelColor2.Name = "LabelColor2";
            this.LabelColor2.Size = new Size(58, 13);
            this.LabelColor2.TabIndex = 1;
            this.LabelColor2.Text = "Base Color";
            // 
            // ButtonColor2
            // 
            this.ButtonColor2.Cursor = Cursors.Hand;
            this.ButtonColor2.FlatStyle = FlatStyle.Flat;
            this.ButtonColor2.Location = new Point(86, 21);
            this.ButtonColor2.Name = "ButtonColor2";
            this.ButtonColor2.Size = new Size(59, 23);
            this.ButtonColor2.TabIndex = 0;
            this.ButtonColor2.UseVisualStyleBackColor = true;
            this.ButtonColor2.Click += new EventHandler(this.ButtonColor_Click);
            // 
            // ColorBox
            // 
            this.ColorBox.Controls.Add(this.numericUpDown);
            this.ColorBox.Controls.Add(this.Hardness);
            this.ColorBox.Controls.Add(this.LabelColor);
            this.ColorBox.Controls.Add(this.ButtonColor);
            this.ColorBox.Location = new Point(6, 6);
            this.ColorBox.Name = "ColorBox";
            this.ColorBox.Size = new Size(169, 92);
            this.ColorBox.TabIndex = 5;
            this.ColorBox.TabStop = false;
            this.ColorBox.Text = "Text Color";
            // 
            // numericUpDown
            // 
            this.numericUpDown.Location = new Point(86, 62);
            this.numericUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown.Name = "numericUpDown";
            this.numericUpDown.Size = new Size(59, 20);
            this.numericUpDown.TabIndex = 3;
            this.numericUpDown.ValueChanged += new EventHandler(this.numericUpDown_ValueChanged);
            this.numericUpDown.KeyPress += new KeyPressEventHandler(this.numericUpDown_KeyPress);
            // 
            // Hardness
            // 
            this.Hardness.AutoSize = true;
            this.Hardness.Location = new Point(22, 64);
            this.Hardness.Name = "Hardness";
            this.Hardness.Size = new Size(52, 13);
            this.Hardness.TabIndex = 2;
            this.Hardness.Text = "Hardness";
            // 
            // LabelColor
            // 
            this.LabelColor.AutoSize = true;
            this.LabelColor.Location = new Point(22, 24);
            this.LabelColor.Name = "LabelColor";
            this.LabelColor.Size = new Size(58, 13);
            this.LabelColor.TabIndex = 1;
            this.LabelColor.Text = "Base Color";
            // 
            // ButtonColor
            // 
            this.ButtonColor.Cursor = Cursors.Hand;
            this.ButtonColor.FlatStyle = FlatStyle.Flat;
            this.ButtonColor.Location = new Point(86, 19);
            this.ButtonColor.Name = "ButtonColor";
            this.ButtonColor.Size = new Size(59, 23);
            this.ButtonColor.TabIndex = 0;
            this.ButtonColor.UseVisualStyleBackColor = true;
            this.ButtonColor.Click += new EventHandler(this.ButtonColor_Click);
            // 
            // Help
            // 
            this.Help.Location = new Point(319, 238);
            this.Help.Name = "Help";
            this.Help.Size = new Size(75, 23);
            this.Help.TabIndex = 2;
            this.Help.Text = "Help";
            this.Help.UseVisualStyleBackColor = true;
            this.Help.Click += new EventHandler(this.Help_Click);
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = DialogResult.Cancel;
            this.Cancel.Location = new Point(238, 238);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new Size(75, 23);
            this.Cancel.TabIndex = 1;
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new EventHandler(this.Cancel_Click);
            // 
            // OK
            // 
            this.OK.Location = new Point(157, 238);
            this.OK.Name = "OK";
            this.OK.Size = new Size(75, 23);
            this.OK.TabIndex = 0;
            this.OK.Text = "OK";
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new EventHandler(this.OK_Click);
            // 
            // ButtonDelete
            // 
            this.ButtonDelete.AutoSize = true;
            this.ButtonDelete.Location = new Point(12, 238);
            this.ButtonDelete.Name = "ButtonDelete";
            this.ButtonDelete.Size = new Size(79, 23);
            this.ButtonDelete.TabIndex = 5;
            this.ButtonDelete.TabStop = false;
            this.ButtonDelete.Text = "Delete Track";
            this.ButtonDelete.UseVisualStyleBackColor = true;
            this.ButtonDelete.Click += new EventHandler(this.ButtonDelete_Click);
            // 
            // PropertiesAudioList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.ClientSize = new Size(406, 266);
            this.Controls.Add(this.ButtonDelete);
            this.Controls.Add(this.Help);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PropertiesAudioList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Properties";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((ISupportInitialize)(this.HeightUpDown)).EndInit();
            ((ISupportInitialize)(this.WidthUpDown)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((ISupportInitialize)(this.TopUpDown)).EndInit();
            ((ISupportInitialize)(this.LeftUpDown)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)(this.numericUpDown2)).EndInit();
            this.ColorBox.ResumeLayout(false);
            this.ColorBox.PerformLayout();
            ((ISupportInitialize)(this.numericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    } //class PropertiesAudioList
}
