namespace Take_Covers
{
    partial class NewAudio2
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && m_drive != null)
                m_drive.Close();
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.Help = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.OK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ArtistBox = new System.Windows.Forms.TextBox();
            this.SingleArtist = new System.Windows.Forms.CheckBox();
            this.AlbumBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ArtistCheck = new System.Windows.Forms.CheckBox();
            this.TimeLabel = new System.Windows.Forms.Label();
            this.TitleLabel = new System.Windows.Forms.Label();
            this.NumLabel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.triangle = new Take_Covers.Triangle();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.timeBox1 = new Take_Covers.TimeBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.timeBox2 = new Take_Covers.TimeBox();
            this.ButtonDelete = new System.Windows.Forms.Button();
            this.DriveCombo = new System.Windows.Forms.ComboBox();
            this.GetFromCD = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Help
            // 
            this.Help.Location = new System.Drawing.Point(317, 319);
            this.Help.Name = "Help";
            this.Help.Size = new System.Drawing.Size(75, 23);
            this.Help.TabIndex = 2;
            this.Help.Text = "Help";
            this.Help.UseVisualStyleBackColor = true;
            this.Help.Click += new System.EventHandler(this.Help_Click);
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(236, 319);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 23);
            this.Cancel.TabIndex = 1;
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // OK
            // 
            this.OK.Location = new System.Drawing.Point(155, 319);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(75, 23);
            this.OK.TabIndex = 0;
            this.OK.Text = "OK";
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.GetFromCD);
            this.groupBox1.Controls.Add(this.DriveCombo);
            this.groupBox1.Controls.Add(this.ArtistBox);
            this.groupBox1.Controls.Add(this.SingleArtist);
            this.groupBox1.Controls.Add(this.AlbumBox);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.ArtistCheck);
            this.groupBox1.Controls.Add(this.TimeLabel);
            this.groupBox1.Controls.Add(this.TitleLabel);
            this.groupBox1.Controls.Add(this.NumLabel);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(380, 301);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Project settings";
            // 
            // ArtistBox
            // 
            this.ArtistBox.Enabled = false;
            this.ArtistBox.Location = new System.Drawing.Point(266, 61);
            this.ArtistBox.Name = "ArtistBox";
            this.ArtistBox.Size = new System.Drawing.Size(109, 20);
            this.ArtistBox.TabIndex = 4;
            this.ArtistBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AlbumBox_KeyPress);
            // 
            // SingleArtist
            // 
            this.SingleArtist.AutoSize = true;
            this.SingleArtist.Location = new System.Drawing.Point(179, 63);
            this.SingleArtist.Name = "SingleArtist";
            this.SingleArtist.Size = new System.Drawing.Size(81, 17);
            this.SingleArtist.TabIndex = 13;
            this.SingleArtist.TabStop = false;
            this.SingleArtist.Text = "Single Artist";
            this.SingleArtist.UseVisualStyleBackColor = true;
            this.SingleArtist.CheckedChanged += new System.EventHandler(this.SingleArtist_CheckedChanged);
            // 
            // AlbumBox
            // 
            this.AlbumBox.Location = new System.Drawing.Point(47, 61);
            this.AlbumBox.Name = "AlbumBox";
            this.AlbumBox.Size = new System.Drawing.Size(117, 20);
            this.AlbumBox.TabIndex = 3;
            this.AlbumBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AlbumBox_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "Album";
            // 
            // ArtistCheck
            // 
            this.ArtistCheck.AutoSize = true;
            this.ArtistCheck.Checked = true;
            this.ArtistCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ArtistCheck.Location = new System.Drawing.Point(47, 97);
            this.ArtistCheck.Name = "ArtistCheck";
            this.ArtistCheck.Size = new System.Drawing.Size(49, 17);
            this.ArtistCheck.TabIndex = 10;
            this.ArtistCheck.TabStop = false;
            this.ArtistCheck.Text = "Artist";
            this.ArtistCheck.UseVisualStyleBackColor = true;
            this.ArtistCheck.CheckedChanged += new System.EventHandler(this.ArtistCheck_CheckedChanged);
            // 
            // TimeLabel
            // 
            this.TimeLabel.AutoSize = true;
            this.TimeLabel.Location = new System.Drawing.Point(294, 98);
            this.TimeLabel.Name = "TimeLabel";
            this.TimeLabel.Size = new System.Drawing.Size(30, 13);
            this.TimeLabel.TabIndex = 9;
            this.TimeLabel.Text = "Time";
            // 
            // TitleLabel
            // 
            this.TitleLabel.AutoSize = true;
            this.TitleLabel.Location = new System.Drawing.Point(161, 98);
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.Size = new System.Drawing.Size(27, 13);
            this.TitleLabel.TabIndex = 8;
            this.TitleLabel.Text = "Title";
            // 
            // NumLabel
            // 
            this.NumLabel.AutoSize = true;
            this.NumLabel.Location = new System.Drawing.Point(24, 98);
            this.NumLabel.Name = "NumLabel";
            this.NumLabel.Size = new System.Drawing.Size(14, 13);
            this.NumLabel.TabIndex = 7;
            this.NumLabel.Text = "#";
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
            this.panel1.Location = new System.Drawing.Point(3, 115);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(374, 182);
            this.panel1.TabIndex = 6;
            // 
            // triangle
            // 
            this.triangle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.triangle.Location = new System.Drawing.Point(3, 8);
            this.triangle.Name = "triangle";
            this.triangle.Size = new System.Drawing.Size(20, 20);
            this.triangle.TabIndex = 14;
            this.triangle.Text = "triangle1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(13, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(44, 5);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(109, 20);
            this.textBox1.TabIndex = 5;
            this.textBox1.Enter += new System.EventHandler(this.Enter);
            this.textBox1.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(161, 5);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(127, 20);
            this.textBox2.TabIndex = 6;
            this.textBox2.Enter += new System.EventHandler(this.Enter);
            this.textBox2.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // timeBox1
            // 
            this.timeBox1.Location = new System.Drawing.Point(294, 5);
            this.timeBox1.Mask = "00:00";
            this.timeBox1.Name = "timeBox1";
            this.timeBox1.PromptChar = '0';
            this.timeBox1.ResetOnSpace = false;
            this.timeBox1.Size = new System.Drawing.Size(40, 20);
            this.timeBox1.TabIndex = 7;
            this.timeBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.timeBox1.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            this.timeBox1.Enter += new System.EventHandler(this.Enter);
            this.timeBox1.TextChanged += new System.EventHandler(this.timeBox_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(13, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "2";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(44, 31);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(109, 20);
            this.textBox3.TabIndex = 8;
            this.textBox3.Enter += new System.EventHandler(this.Enter);
            this.textBox3.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(161, 31);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(127, 20);
            this.textBox4.TabIndex = 9;
            this.textBox4.Enter += new System.EventHandler(this.Enter);
            this.textBox4.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // timeBox2
            // 
            this.timeBox2.Location = new System.Drawing.Point(294, 31);
            this.timeBox2.Mask = "00:00";
            this.timeBox2.Name = "timeBox2";
            this.timeBox2.PromptChar = '0';
            this.timeBox2.ResetOnSpace = false;
            this.timeBox2.Size = new System.Drawing.Size(40, 20);
            this.timeBox2.TabIndex = 10;
            this.timeBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.timeBox2.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            this.timeBox2.Enter += new System.EventHandler(this.Enter);
            this.timeBox2.TextChanged += new System.EventHandler(this.timeBox_TextChanged);
            // 
            // ButtonDelete
            // 
            this.ButtonDelete.AutoSize = true;
            this.ButtonDelete.Location = new System.Drawing.Point(12, 319);
            this.ButtonDelete.Name = "ButtonDelete";
            this.ButtonDelete.Size = new System.Drawing.Size(79, 23);
            this.ButtonDelete.TabIndex = 11;
            this.ButtonDelete.TabStop = false;
            this.ButtonDelete.Text = "Delete Track";
            this.ButtonDelete.UseVisualStyleBackColor = true;
            this.ButtonDelete.Click += new System.EventHandler(this.ButtonDelete_Click);
            // 
            // DriveCombo
            // 
            this.DriveCombo.FormattingEnabled = true;
            this.DriveCombo.Location = new System.Drawing.Point(179, 19);
            this.DriveCombo.Name = "DriveCombo";
            this.DriveCombo.Size = new System.Drawing.Size(82, 21);
            this.DriveCombo.TabIndex = 14;
            this.DriveCombo.TabStop = false;
            // 
            // GetFromCD
            // 
            this.GetFromCD.Location = new System.Drawing.Point(267, 18);
            this.GetFromCD.Name = "GetFromCD";
            this.GetFromCD.Size = new System.Drawing.Size(107, 23);
            this.GetFromCD.TabIndex = 15;
            this.GetFromCD.TabStop = false;
            this.GetFromCD.Text = "Get From CD";
            this.GetFromCD.UseVisualStyleBackColor = true;
            this.GetFromCD.Click += new System.EventHandler(this.GetFromCD_Click);
            // 
            // NewAudio2
            // 
            this.AcceptButton = this.OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(404, 354);
            this.Controls.Add(this.ButtonDelete);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.Help);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewAudio2";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "New project";
            this.Shown += new System.EventHandler(this.NewAudio2_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button Help;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel1;
        private Triangle triangle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private TimeBox timeBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox textBox4;
        private TimeBox timeBox2;
        private System.Windows.Forms.CheckBox ArtistCheck;
        private System.Windows.Forms.Label TimeLabel;
        private System.Windows.Forms.Label TitleLabel;
        private System.Windows.Forms.Label NumLabel;
        private System.Windows.Forms.Button ButtonDelete;
        private System.Windows.Forms.TextBox ArtistBox;
        private System.Windows.Forms.CheckBox SingleArtist;
        private System.Windows.Forms.TextBox AlbumBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button GetFromCD;
        private System.Windows.Forms.ComboBox DriveCombo;
    }
}
