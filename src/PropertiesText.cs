/*
 * Edits one TKAbstractLabel's text, font, bold/italic/underline, centering, style, text and
 * background colors with their alpha, and position and size. Init copies the label into the
 * controls and must run before OK is pressed, because OK_Click reads label, parent, w and h. It
 * converts the stored geometry into the numeric boxes and clamps it to their ranges. Each edit
 * handler only sets change. OK_Click writes every control back to the label only when change or
 * clamped is set, then asks the MDIParent owner to redraw.
 */
namespace Take_Covers {
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	public class PropertiesText : Form {
		private System.ComponentModel.IContainer components;
		private Button OK;
		private Button Cancel;
		private Button Help;
		private TabControl TabControl;
		private TabPage CommonPage;
		private TabPage Special;
		private ComboBox StyleCombo;
		private Button UnderlineButton;
		private Button ItalicButton;
		private Button BoldButton;
		private ComboBox FontComboBox;
		private TextBox textBox;
		private Button ButtonColor;
		private ColorDialog colorDialog;
		private GroupBox ColorBox;
		private Label LabelColor;
		private Label Hardness;
		private NumericUpDown numericUpDown;
		private GroupBox groupBox1;
		private NumericUpDown numericUpDown2;
		private Label Hardness2;
		private Label LabelColor2;
		private Button ButtonColor2;
		private GroupBox groupBox2;
		private NumericUpDown LeftUpDown;
		private Label LabelTop;
		private Label LabelLeft;
		private NumericUpDown TopUpDown;
		private GroupBox groupBox3;
		private NumericUpDown HeightUpDown;
		private NumericUpDown WidthUpDown;
		private Label LabelHeight;
		private Label LabelWidth;
		private Label mm4;
		private Label mm3;
		private Label mm2;
		private Label mm;
		private Button ButtonCenter;
		/// <summary>
		/// Owner form, cast to MDIParent in OK_Click for SaveModify, status and redrawing.
		/// </summary>
		private Form parent;
		/// <summary>
		/// Scale factors given to Init; OK_Click divides by them to undo the conversion Init
		/// applied.
		/// </summary>
		private float w, h;
		/// <summary>
		/// The label being edited; OK_Click writes straight into this object.
		/// </summary>
		private TKAbstractLabel label;
		/// <summary>
		/// change tracks user edits; clamped records that Init had to clamp geometry.
		/// </summary>
		private bool change, clamped;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Metodo necessario per il supporto della finestra di progettazione. Non modificare
		/// il contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent() {
			this.OK = new System.Windows.Forms.Button();
			this.Cancel = new System.Windows.Forms.Button();
			this.Help = new System.Windows.Forms.Button();
			this.TabControl = new System.Windows.Forms.TabControl();
			this.CommonPage = new System.Windows.Forms.TabPage();
			this.ButtonCenter = new System.Windows.Forms.Button();
			this.StyleCombo = new System.Windows.Forms.ComboBox();
			this.UnderlineButton = new System.Windows.Forms.Button();
			this.ItalicButton = new System.Windows.Forms.Button();
			this.BoldButton = new System.Windows.Forms.Button();
			this.FontComboBox = new System.Windows.Forms.ComboBox();
			this.textBox = new System.Windows.Forms.TextBox();
			this.Special = new System.Windows.Forms.TabPage();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.mm4 = new System.Windows.Forms.Label();
			this.mm3 = new System.Windows.Forms.Label();
			this.HeightUpDown = new System.Windows.Forms.NumericUpDown();
			this.WidthUpDown = new System.Windows.Forms.NumericUpDown();
			this.LabelHeight = new System.Windows.Forms.Label();
			this.LabelWidth = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.mm2 = new System.Windows.Forms.Label();
			this.mm = new System.Windows.Forms.Label();
			this.TopUpDown = new System.Windows.Forms.NumericUpDown();
			this.LeftUpDown = new System.Windows.Forms.NumericUpDown();
			this.LabelTop = new System.Windows.Forms.Label();
			this.LabelLeft = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
			this.Hardness2 = new System.Windows.Forms.Label();
			this.LabelColor2 = new System.Windows.Forms.Label();
			this.ButtonColor2 = new System.Windows.Forms.Button();
			this.ColorBox = new System.Windows.Forms.GroupBox();
			this.numericUpDown = new System.Windows.Forms.NumericUpDown();
			this.Hardness = new System.Windows.Forms.Label();
			this.LabelColor = new System.Windows.Forms.Label();
			this.ButtonColor = new System.Windows.Forms.Button();
			this.colorDialog = new System.Windows.Forms.ColorDialog();
			this.TabControl.SuspendLayout();
			this.CommonPage.SuspendLayout();
			this.Special.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.HeightUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.WidthUpDown)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TopUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LeftUpDown)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
			this.ColorBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// OK
			// 
			this.OK.Location = new System.Drawing.Point(157, 238);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(75, 23);
			this.OK.TabIndex = 0;
			this.OK.Text = "OK";
			this.OK.UseVisualStyleBackColor = true;
			this.OK.Click += new System.EventHandler(OK_Click);
			// 
			// Cancel
			// 
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.Location = new System.Drawing.Point(238, 238);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(75, 23);
			this.Cancel.TabIndex = 1;
			this.Cancel.Text = "Cancel";
			this.Cancel.UseVisualStyleBackColor = true;
			this.Cancel.Click += new System.EventHandler(Cancel_Click);
			// 
			// Help
			// 
			this.Help.Location = new System.Drawing.Point(319, 238);
			this.Help.Name = "Help";
			this.Help.Size = new System.Drawing.Size(75, 23);
			this.Help.TabIndex = 2;
			this.Help.Text = "Help";
			this.Help.UseVisualStyleBackColor = true;
			this.Help.Click += new System.EventHandler(Help_Click);
			// 
			// TabControl
			// 
			this.TabControl.Controls.Add(this.CommonPage);
			this.TabControl.Controls.Add(this.Special);
			this.TabControl.Location = new System.Drawing.Point(12, 3);
			this.TabControl.Name = "TabControl";
			this.TabControl.SelectedIndex = 0;
			this.TabControl.Size = new System.Drawing.Size(382, 229);
			this.TabControl.TabIndex = 10;
			// 
			// CommonPage
			// 
			this.CommonPage.Controls.Add(this.ButtonCenter);
			this.CommonPage.Controls.Add(this.StyleCombo);
			this.CommonPage.Controls.Add(this.UnderlineButton);
			this.CommonPage.Controls.Add(this.ItalicButton);
			this.CommonPage.Controls.Add(this.BoldButton);
			this.CommonPage.Controls.Add(this.FontComboBox);
			this.CommonPage.Controls.Add(this.textBox);
			this.CommonPage.Location = new System.Drawing.Point(4, 22);
			this.CommonPage.Name = "CommonPage";
			this.CommonPage.Padding = new System.Windows.Forms.Padding(3);
			this.CommonPage.Size = new System.Drawing.Size(374, 203);
			this.CommonPage.TabIndex = 0;
			this.CommonPage.Text = "Common";
			this.CommonPage.UseVisualStyleBackColor = true;
			// 
			// ButtonCenter
			// 
			this.ButtonCenter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ButtonCenter.Location = new System.Drawing.Point(322, 2);
			this.ButtonCenter.Name = "ButtonCenter";
			this.ButtonCenter.Size = new System.Drawing.Size(50, 21);
			this.ButtonCenter.TabIndex = 9;
			this.ButtonCenter.Text = "Center";
			this.ButtonCenter.UseVisualStyleBackColor = true;
			this.ButtonCenter.Click += new System.EventHandler(this.ButtonCenter_Click);
			// 
			// StyleCombo
			// 
			this.StyleCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.StyleCombo.FormattingEnabled = true;
			this.StyleCombo.Items.AddRange(new object[] {
            "Standard",
            "Full"});
			this.StyleCombo.Location = new System.Drawing.Point(233, 2);
			this.StyleCombo.Name = "StyleCombo";
			this.StyleCombo.Size = new System.Drawing.Size(83, 21);
			this.StyleCombo.TabIndex = 7;
			this.StyleCombo.TextChanged += new System.EventHandler(this.StyleCombo_TextChanged);
			// 
			// UnderlineButton
			// 
			this.UnderlineButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.UnderlineButton.Location = new System.Drawing.Point(200, 2);
			this.UnderlineButton.Name = "UnderlineButton";
			this.UnderlineButton.Size = new System.Drawing.Size(27, 21);
			this.UnderlineButton.TabIndex = 6;
			this.UnderlineButton.Text = "U";
			this.UnderlineButton.UseVisualStyleBackColor = true;
			this.UnderlineButton.Click += new System.EventHandler(this.UnderlineButton_Click);
			// 
			// ItalicButton
			// 
			this.ItalicButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ItalicButton.Location = new System.Drawing.Point(167, 2);
			this.ItalicButton.Name = "ItalicButton";
			this.ItalicButton.Size = new System.Drawing.Size(27, 21);
			this.ItalicButton.TabIndex = 5;
			this.ItalicButton.Text = "I";
			this.ItalicButton.UseVisualStyleBackColor = true;
			this.ItalicButton.Click += new System.EventHandler(this.ItalicButton_Click);
			// 
			// BoldButton
			// 
			this.BoldButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.BoldButton.Location = new System.Drawing.Point(134, 2);
			this.BoldButton.Name = "BoldButton";
			this.BoldButton.Size = new System.Drawing.Size(27, 21);
			this.BoldButton.TabIndex = 4;
			this.BoldButton.Text = "B";
			this.BoldButton.UseVisualStyleBackColor = true;
			this.BoldButton.Click += new System.EventHandler(this.BoldButton_Click);
			// 
			// FontComboBox
			// 
			this.FontComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.FontComboBox.DropDownWidth = 161;
			this.FontComboBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.FontComboBox.FormattingEnabled = true;
			this.FontComboBox.Location = new System.Drawing.Point(3, 2);
			this.FontComboBox.Name = "FontComboBox";
			this.FontComboBox.Size = new System.Drawing.Size(125, 21);
			this.FontComboBox.TabIndex = 3;
			this.FontComboBox.DropDownClosed += new System.EventHandler(this.FontComboBox_DropDownClosed);
			// 
			// textBox
			// 
			this.textBox.AcceptsReturn = true;
			this.textBox.AcceptsTab = true;
			this.textBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.textBox.Location = new System.Drawing.Point(3, 29);
			this.textBox.Multiline = true;
			this.textBox.Name = "textBox";
			this.textBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBox.Size = new System.Drawing.Size(369, 171);
			this.textBox.TabIndex = 8;
			this.textBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// Special
			// 
			this.Special.Controls.Add(this.groupBox3);
			this.Special.Controls.Add(this.groupBox2);
			this.Special.Controls.Add(this.groupBox1);
			this.Special.Controls.Add(this.ColorBox);
			this.Special.Location = new System.Drawing.Point(4, 22);
			this.Special.Name = "Special";
			this.Special.Padding = new System.Windows.Forms.Padding(3);
			this.Special.Size = new System.Drawing.Size(374, 203);
			this.Special.TabIndex = 1;
			this.Special.Text = "Special";
			this.Special.UseVisualStyleBackColor = true;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.mm4);
			this.groupBox3.Controls.Add(this.mm3);
			this.groupBox3.Controls.Add(this.HeightUpDown);
			this.groupBox3.Controls.Add(this.WidthUpDown);
			this.groupBox3.Controls.Add(this.LabelHeight);
			this.groupBox3.Controls.Add(this.LabelWidth);
			this.groupBox3.Location = new System.Drawing.Point(181, 105);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(187, 92);
			this.groupBox3.TabIndex = 4;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Size";
			// 
			// mm4
			// 
			this.mm4.AutoSize = true;
			this.mm4.Location = new System.Drawing.Point(141, 65);
			this.mm4.Name = "mm4";
			this.mm4.Size = new System.Drawing.Size(23, 13);
			this.mm4.TabIndex = 6;
			this.mm4.Text = "mm";
			// 
			// mm3
			// 
			this.mm3.AutoSize = true;
			this.mm3.Location = new System.Drawing.Point(141, 25);
			this.mm3.Name = "mm3";
			this.mm3.Size = new System.Drawing.Size(23, 13);
			this.mm3.TabIndex = 5;
			this.mm3.Text = "mm";
			// 
			// HeightUpDown
			// 
			this.HeightUpDown.DecimalPlaces = 2;
			this.HeightUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.HeightUpDown.Location = new System.Drawing.Point(71, 62);
			this.HeightUpDown.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
			this.HeightUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.HeightUpDown.Name = "HeightUpDown";
			this.HeightUpDown.Size = new System.Drawing.Size(64, 20);
			this.HeightUpDown.TabIndex = 3;
			this.HeightUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.HeightUpDown.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
			this.HeightUpDown.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDown_KeyPress);
			// 
			// WidthUpDown
			// 
			this.WidthUpDown.DecimalPlaces = 2;
			this.WidthUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.WidthUpDown.Location = new System.Drawing.Point(71, 18);
			this.WidthUpDown.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
			this.WidthUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.WidthUpDown.Name = "WidthUpDown";
			this.WidthUpDown.Size = new System.Drawing.Size(64, 20);
			this.WidthUpDown.TabIndex = 2;
			this.WidthUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.WidthUpDown.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
			this.WidthUpDown.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDown_KeyPress);
			// 
			// LabelHeight
			// 
			this.LabelHeight.AutoSize = true;
			this.LabelHeight.Location = new System.Drawing.Point(30, 65);
			this.LabelHeight.Name = "LabelHeight";
			this.LabelHeight.Size = new System.Drawing.Size(38, 13);
			this.LabelHeight.TabIndex = 1;
			this.LabelHeight.Text = "Height";
			// 
			// LabelWidth
			// 
			this.LabelWidth.AutoSize = true;
			this.LabelWidth.Location = new System.Drawing.Point(30, 25);
			this.LabelWidth.Name = "LabelWidth";
			this.LabelWidth.Size = new System.Drawing.Size(35, 13);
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
			this.groupBox2.Location = new System.Drawing.Point(181, 6);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(187, 92);
			this.groupBox2.TabIndex = 3;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Location";
			// 
			// mm2
			// 
			this.mm2.AutoSize = true;
			this.mm2.Location = new System.Drawing.Point(141, 64);
			this.mm2.Name = "mm2";
			this.mm2.Size = new System.Drawing.Size(23, 13);
			this.mm2.TabIndex = 5;
			this.mm2.Text = "mm";
			// 
			// mm
			// 
			this.mm.AutoSize = true;
			this.mm.Location = new System.Drawing.Point(141, 24);
			this.mm.Name = "mm";
			this.mm.Size = new System.Drawing.Size(23, 13);
			this.mm.TabIndex = 4;
			this.mm.Text = "mm";
			// 
			// TopUpDown
			// 
			this.TopUpDown.DecimalPlaces = 2;
			this.TopUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.TopUpDown.Location = new System.Drawing.Point(71, 60);
			this.TopUpDown.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
			this.TopUpDown.Minimum = new decimal(new int[] {
            300,
            0,
            0,
            -2147483648});
			this.TopUpDown.Name = "TopUpDown";
			this.TopUpDown.Size = new System.Drawing.Size(64, 20);
			this.TopUpDown.TabIndex = 3;
			this.TopUpDown.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
			this.TopUpDown.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDown_KeyPress);
			// 
			// LeftUpDown
			// 
			this.LeftUpDown.DecimalPlaces = 2;
			this.LeftUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.LeftUpDown.Location = new System.Drawing.Point(71, 17);
			this.LeftUpDown.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
			this.LeftUpDown.Minimum = new decimal(new int[] {
            300,
            0,
            0,
            -2147483648});
			this.LeftUpDown.Name = "LeftUpDown";
			this.LeftUpDown.Size = new System.Drawing.Size(64, 20);
			this.LeftUpDown.TabIndex = 2;
			this.LeftUpDown.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
			this.LeftUpDown.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDown_KeyPress);
			// 
			// LabelTop
			// 
			this.LabelTop.AutoSize = true;
			this.LabelTop.Location = new System.Drawing.Point(30, 64);
			this.LabelTop.Name = "LabelTop";
			this.LabelTop.Size = new System.Drawing.Size(26, 13);
			this.LabelTop.TabIndex = 1;
			this.LabelTop.Text = "Top";
			// 
			// LabelLeft
			// 
			this.LabelLeft.AutoSize = true;
			this.LabelLeft.Location = new System.Drawing.Point(30, 24);
			this.LabelLeft.Name = "LabelLeft";
			this.LabelLeft.Size = new System.Drawing.Size(25, 13);
			this.LabelLeft.TabIndex = 0;
			this.LabelLeft.Text = "Left";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.numericUpDown2);
			this.groupBox1.Controls.Add(this.Hardness2);
			this.groupBox1.Controls.Add(this.LabelColor2);
			this.groupBox1.Controls.Add(this.ButtonColor2);
			this.groupBox1.Location = new System.Drawing.Point(6, 104);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(169, 92);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Background Color";
			// 
			// numericUpDown2
			// 
			this.numericUpDown2.Location = new System.Drawing.Point(86, 64);
			this.numericUpDown2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.numericUpDown2.Name = "numericUpDown2";
			this.numericUpDown2.Size = new System.Drawing.Size(59, 20);
			this.numericUpDown2.TabIndex = 3;
			this.numericUpDown2.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
			this.numericUpDown2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDown_KeyPress);
			// 
			// Hardness2
			// 
			this.Hardness2.AutoSize = true;
			this.Hardness2.Location = new System.Drawing.Point(22, 66);
			this.Hardness2.Name = "Hardness2";
			this.Hardness2.Size = new System.Drawing.Size(52, 13);
			this.Hardness2.TabIndex = 2;
			this.Hardness2.Text = "Hardness";
			// 
			// LabelColor2
			// 
			this.LabelColor2.AutoSize = true;
			this.LabelColor2.Location = new System.Drawing.Point(22, 26);
			this.LabelColor2.Name = "LabelColor2";
			this.LabelColor2.Size = new System.Drawing.Size(58, 13);
			this.LabelColor2.TabIndex = 1;
			this.LabelColor2.Text = "Base Color";
			// 
			// ButtonColor2
			// 
			this.ButtonColor2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ButtonColor2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ButtonColor2.Location = new System.Drawing.Point(86, 21);
			this.ButtonColor2.Name = "ButtonColor2";
			this.ButtonColor2.Size = new System.Drawing.Size(59, 23);
			this.ButtonColor2.TabIndex = 0;
			this.ButtonColor2.UseVisualStyleBackColor = true;
			this.ButtonColor2.Click += new System.EventHandler(this.ButtonColor_Click);
			// 
			// ColorBox
			// 
			this.ColorBox.Controls.Add(this.numericUpDown);
			this.ColorBox.Controls.Add(this.Hardness);
			this.ColorBox.Controls.Add(this.LabelColor);
			this.ColorBox.Controls.Add(this.ButtonColor);
			this.ColorBox.Location = new System.Drawing.Point(6, 6);
			this.ColorBox.Name = "ColorBox";
			this.ColorBox.Size = new System.Drawing.Size(169, 92);
			this.ColorBox.TabIndex = 1;
			this.ColorBox.TabStop = false;
			this.ColorBox.Text = "Text Color";
			// 
			// numericUpDown
			// 
			this.numericUpDown.Location = new System.Drawing.Point(86, 62);
			this.numericUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.numericUpDown.Name = "numericUpDown";
			this.numericUpDown.Size = new System.Drawing.Size(59, 20);
			this.numericUpDown.TabIndex = 3;
			this.numericUpDown.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
			this.numericUpDown.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDown_KeyPress);
			// 
			// Hardness
			// 
			this.Hardness.AutoSize = true;
			this.Hardness.Location = new System.Drawing.Point(22, 64);
			this.Hardness.Name = "Hardness";
			this.Hardness.Size = new System.Drawing.Size(52, 13);
			this.Hardness.TabIndex = 2;
			this.Hardness.Text = "Hardness";
			// 
			// LabelColor
			// 
			this.LabelColor.AutoSize = true;
			this.LabelColor.Location = new System.Drawing.Point(22, 24);
			this.LabelColor.Name = "LabelColor";
			this.LabelColor.Size = new System.Drawing.Size(58, 13);
			this.LabelColor.TabIndex = 1;
			this.LabelColor.Text = "Base Color";
			// 
			// ButtonColor
			// 
			this.ButtonColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ButtonColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ButtonColor.Location = new System.Drawing.Point(86, 19);
			this.ButtonColor.Name = "ButtonColor";
			this.ButtonColor.Size = new System.Drawing.Size(59, 23);
			this.ButtonColor.TabIndex = 0;
			this.ButtonColor.UseVisualStyleBackColor = true;
			this.ButtonColor.Click += new System.EventHandler(this.ButtonColor_Click);
			// 
			// PropertiesText
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.Cancel;
			this.ClientSize = new System.Drawing.Size(406, 266);
			this.Controls.Add(this.TabControl);
			this.Controls.Add(this.Help);
			this.Controls.Add(this.Cancel);
			this.Controls.Add(this.OK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PropertiesText";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Properties";
			this.TabControl.ResumeLayout(false);
			this.CommonPage.ResumeLayout(false);
			this.CommonPage.PerformLayout();
			this.Special.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.HeightUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.WidthUpDown)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.TopUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LeftUpDown)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
			this.ColorBox.ResumeLayout(false);
			this.ColorBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).EndInit();
			this.ResumeLayout(false);
		}

		public PropertiesText() {
			InitializeComponent();
		}

		/// <summary>
		/// Loads the dialog from the label. Setting Text and Value below raises the change
		/// handlers, which is why change is reset at the end.
		/// </summary>
		public void Init(ref TKAbstractLabel label, ComboBox.ObjectCollection collection,
			Form parent, float w, float h) {
			this.clamped = false;
			this.parent = parent;
			this.label = label;
			if (label.Font.Bold)
				BoldButton.FlatStyle = FlatStyle.Flat;
			if (label.Font.Italic)
				ItalicButton.FlatStyle = FlatStyle.Flat;
			if (label.Font.Underline)
				UnderlineButton.FlatStyle = FlatStyle.Flat;
			if (label.stringFormat.Alignment == StringAlignment.Center) {
				ButtonCenter.FlatStyle = FlatStyle.Flat;
				textBox.TextAlign = HorizontalAlignment.Center;
			}
			StyleCombo.Text = label.Style.ToString();
			textBox.Text = label.Text;
			// Whatever the label's size, the preview uses 20 points, and OK copies this font to
			// the label, so a saved label takes the text box's size.
			textBox.Font = new Font(label.Font.FontFamily, 20F, label.Font.Style);
			textBox.Focus();
			// Items are appended, not replaced, so each call to Init adds the whole collection
			// again.
			foreach (object item in collection)
				FontComboBox.Items.Add(item);
			FontComboBox.Text = label.Font.FontFamily.Name;
			ButtonColor.BackColor = label.foreBrush.Color;
			numericUpDown.Value = label.foreBrush.Color.A;
			ButtonColor2.BackColor = label.backBrush.Color;
			numericUpDown2.Value = label.backBrush.Color.A;

			// Position is scaled by w over BGW; size is only multiplied by w or h. Example:
			// OriginalX 40, BGW 200, w 150 gives left 30, and OK_Click turns 30 back into 30 * 200
			// / 150 = 40.
			decimal left = (decimal) (label.OriginalX * w / label.BGW);
			decimal top = (decimal) (label.OriginalY * h / label.BGH);
			decimal width = (decimal) (label.OriginalW * w);
			decimal height = (decimal) (label.OriginalH * h);
			// Clamp before assigning, because NumericUpDown.Value throws outside Minimum..Maximum.
			// clamped then makes OK write back the clamped geometry even if the user edits
			// nothing.
			if (left < LeftUpDown.Minimum) {
				left = LeftUpDown.Minimum;
				clamped = true;
			}
			else if (left > LeftUpDown.Maximum) {
				left = LeftUpDown.Maximum;
				clamped = true;
			}
			if (top < TopUpDown.Minimum) {
				top = TopUpDown.Minimum;
				clamped = true;
			}
			else if (top > TopUpDown.Maximum) {
				top = TopUpDown.Maximum;
				clamped = true;
			}
			// Width and height must be at least 0.01 and at most 300; for example, a computed
			// width of 350 becomes 300 and sets clamped.
			if (width < WidthUpDown.Minimum) {
				width = WidthUpDown.Minimum;
				clamped = true;
			}
			else if (width > WidthUpDown.Maximum) {
				width = WidthUpDown.Maximum;
				clamped = true;
			}
			if (height < HeightUpDown.Minimum) {
				height = HeightUpDown.Minimum;
				clamped = true;
			}
			else if (height > HeightUpDown.Maximum) {
				height = HeightUpDown.Maximum;
				clamped = true;
			}
			LeftUpDown.Value = left;
			TopUpDown.Value = top;
			WidthUpDown.Value = width;
			HeightUpDown.Value = height;

			this.w = w;
			this.h = h;
			// Reset last, after the control assignments above have raised their change events, so
			// only later user edits count.
			this.change = false;
		}

		private void OK_Click(object sender, EventArgs e) {
			// With neither flag set, the label is left untouched and the dialog just closes.
			if (change || clamped) {
				(parent as MDIParent).SaveModify(label);
				if (StyleCombo.Text == "Standard")
					label.Style = TKControl.StyleEnum.Standard;
				else
					label.Style = TKControl.StyleEnum.Full;
				// Left alignment maps to Near on both axes; anything else centers the text both
				// horizontally and vertically.
				if (textBox.TextAlign == HorizontalAlignment.Left) {
					label.stringFormat.Alignment = StringAlignment.Near;
					label.stringFormat.LineAlignment = StringAlignment.Near;
				}
				else {
					label.stringFormat.Alignment = StringAlignment.Center;
					label.stringFormat.LineAlignment = StringAlignment.Center;
				}
				label.Font = textBox.Font;
				// Empty text keeps the label's old text and posts a status message, but the other
				// fields are still saved.
				if (textBox.Text.Length > 0)
					label.Text = textBox.Text;
				else
					(parent as MDIParent).status = "Sorry, text value cannot be empty.";
				// The color comes from the button and the alpha from the numeric box (0 to 255).
				label.foreBrush.Color = Color.FromArgb((int) numericUpDown.Value, ButtonColor.BackColor);
				label.backBrush.Color = Color.FromArgb((int) numericUpDown2.Value, ButtonColor2.BackColor);
				// Inverse of the conversion in Init, so unedited values map back to the original
				// numbers.
				label.OriginalX = (float) LeftUpDown.Value * label.BGW / w;
				label.OriginalY = (float) TopUpDown.Value * label.BGH / h;
				label.OriginalW = (float) WidthUpDown.Value / w;
				label.OriginalH = (float) HeightUpDown.Value / h;
				(parent as MDIParent).ToolboxRedraw();
				(parent as MDIParent).PanelInvalidate();
			}
			Close();
		}

		private void FontComboBox_DropDownClosed(object sender, EventArgs e) {
			try {
				// Builds the font from the chosen family name. If that throws, the combo box goes
				// back to the current family and change stays unset.
				textBox.Font = new Font(FontComboBox.Text, textBox.Font.Size, textBox.Font.Style);
				change = true;
			}
			catch (Exception) {
				FontComboBox.Text = textBox.Font.FontFamily.Name;
			}
		}

		/// <summary>
		/// Toggles bold. Subtracting the flag is correct only because the branch has just checked
		/// that it is set. A flat button marks the style as active.
		/// </summary>
		private void BoldButton_Click(object sender, EventArgs e) {
			FontStyle fs = textBox.Font.Style;
			FlatStyle fls = BoldButton.FlatStyle;
			if (textBox.Font.Bold) {
				fs -= FontStyle.Bold;
				fls = FlatStyle.Standard;
			}
			else {
				fs |= FontStyle.Bold;
				fls = FlatStyle.Flat;
			}
			// If the font cannot be built with the new style, the font, the button look and change
			// all stay as they were.
			try {
				textBox.Font = new Font(textBox.Font.FontFamily, textBox.Font.Size, fs);
				BoldButton.FlatStyle = fls;
				change = true;
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Same toggle as BoldButton_Click, for the italic flag.
		/// </summary>
		private void ItalicButton_Click(object sender, EventArgs e) {
			FontStyle fs = textBox.Font.Style;
			FlatStyle fls = ItalicButton.FlatStyle;
			if (textBox.Font.Italic) {
				fs -= FontStyle.Italic;
				fls = FlatStyle.Standard;
			}
			else {
				fs |= FontStyle.Italic;
				fls = FlatStyle.Flat;
			}
			try {
				textBox.Font = new Font(textBox.Font.FontFamily, textBox.Font.Size, fs);
				ItalicButton.FlatStyle = fls;
				change = true;
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Same toggle as BoldButton_Click, for the underline flag.
		/// </summary>
		private void UnderlineButton_Click(object sender, EventArgs e) {
			FontStyle fs = textBox.Font.Style;
			FlatStyle fls = UnderlineButton.FlatStyle;
			if (textBox.Font.Underline) {
				fs -= FontStyle.Underline;
				fls = FlatStyle.Standard;
			}
			else {
				fs |= FontStyle.Underline;
				fls = FlatStyle.Flat;
			}
			try {
				textBox.Font = new Font(textBox.Font.FontFamily, textBox.Font.Size, fs);
				UnderlineButton.FlatStyle = fls;
				change = true;
			}
			catch (Exception) { }
		}

		private void Cancel_Click(object sender, EventArgs e) {
			Close();
		}

		private void StyleCombo_TextChanged(object sender, EventArgs e) {
			change = true;
		}

		private void textBox_TextChanged(object sender, EventArgs e) {
			change = true;
		}

		/// <summary>
		/// Shared by both color buttons. The dialog starts with an opaque copy of the current
		/// color, because alpha is edited apart in the numeric boxes.
		/// </summary>
		private void ButtonColor_Click(object sender, EventArgs e) {
			if (sender == ButtonColor)
				colorDialog.Color = Color.FromArgb(255, ButtonColor.BackColor);
			else if (sender == ButtonColor2)
				colorDialog.Color = Color.FromArgb(255, ButtonColor2.BackColor);
			if (colorDialog.ShowDialog() == DialogResult.OK) {
				(sender as Button).BackColor = colorDialog.Color;
				change = true;
			}
		}

		/// <summary>
		/// Shared by all six numeric boxes.
		/// </summary>
		private void numericUpDown_ValueChanged(object sender, EventArgs e) {
			change = true;
		}

		/// <summary>
		/// Toggles between left and centered. The flat look marks the centered state, the same way
		/// Init sets it.
		/// </summary>
		private void ButtonCenter_Click(object sender, EventArgs e) {
			if (textBox.TextAlign == HorizontalAlignment.Left) {
				textBox.TextAlign = HorizontalAlignment.Center;
				ButtonCenter.FlatStyle = FlatStyle.Flat;
			}
			else {
				textBox.TextAlign = HorizontalAlignment.Left;
				ButtonCenter.FlatStyle = FlatStyle.Standard;
			}
			change = true;
		}

		private void Help_Click(object sender, EventArgs e) {
			// Tab 0 is the Common page; any other tab opens the special section of the help topic.
			if (TabControl.SelectedTab == TabControl.TabPages[0])
				System.Windows.Forms.Help.ShowHelp(this, Share.help, HelpNavigator.Topic, Share.help + @"::/Properties of Text.htm#common");
			else
				System.Windows.Forms.Help.ShowHelp(this, Share.help, HelpNavigator.Topic, Share.help + @"::/Properties of Text.htm#special");
		}

		/// <summary>
		/// Enter in any numeric box applies the edits as if OK had been clicked.
		/// </summary>
		private void numericUpDown_KeyPress(object sender, KeyPressEventArgs e) {
			if (e.KeyChar == '\r')
				OK_Click(sender, new EventArgs());
		}
	}
}
