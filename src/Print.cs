/*
 * Shows a print options dialog for a PrintDocument. It lists the installed printers, offers page
 * setup and sets the number of copies, quality, crop marks, borders and which cover elements to
 * print. The constructor loads the current choices from static Share fields and builds element
 * checkboxes for a CD or a DVD, depending on the type of the child form. Only OK_Click writes the
 * choices back to Share. It reads the element checkboxes by their position in Elements.Controls,
 * so they must be added in a fixed order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace Take_Covers {

	public class Print : Form {
		
		private System.ComponentModel.IContainer components;
		private GroupBox Printer;
		private GroupBox Settings;
		private Button Help;
		private Button Cancel;
		private Button OK;
		private Button ButtonSetup;
		private CheckBox printCool;
		private CheckBox anchors;
		private CheckBox borders;
		private GroupBox Elements;
		private GroupBox groupBox1;
		private NumericUpDown copies;
		private Label label1;
		private ComboBox PrintersCombobox;
		/// <summary>
		/// Set by ForCD or ForDVD. OK_Click uses it to decide how many element checkboxes to read
		/// and which Share fields get their values.
		/// </summary>
		private bool IsCd;
		private PrintDocument doc;
		
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent() {
			this.Printer = new System.Windows.Forms.GroupBox();
			this.PrintersCombobox = new System.Windows.Forms.ComboBox();
			this.ButtonSetup = new System.Windows.Forms.Button();
			this.Settings = new System.Windows.Forms.GroupBox();
			this.printCool = new System.Windows.Forms.CheckBox();
			this.anchors = new System.Windows.Forms.CheckBox();
			this.borders = new System.Windows.Forms.CheckBox();
			this.Help = new System.Windows.Forms.Button();
			this.Cancel = new System.Windows.Forms.Button();
			this.OK = new System.Windows.Forms.Button();
			this.Elements = new System.Windows.Forms.GroupBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.copies = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.Printer.SuspendLayout();
			this.Settings.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.copies)).BeginInit();
			this.SuspendLayout();
			// 
			// Printer
			// 
			this.Printer.Controls.Add(this.PrintersCombobox);
			this.Printer.Controls.Add(this.ButtonSetup);
			this.Printer.Location = new System.Drawing.Point(12, 12);
			this.Printer.Name = "Printer";
			this.Printer.Size = new System.Drawing.Size(212, 87);
			this.Printer.TabIndex = 0;
			this.Printer.TabStop = false;
			this.Printer.Text = "Printer";
			// 
			// PrintersCombobox
			// 
			this.PrintersCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.PrintersCombobox.FormattingEnabled = true;
			this.PrintersCombobox.Location = new System.Drawing.Point(6, 25);
			this.PrintersCombobox.Name = "PrintersCombobox";
			this.PrintersCombobox.Size = new System.Drawing.Size(200, 21);
			this.PrintersCombobox.TabIndex = 1;
			// 
			// ButtonSetup
			// 
			this.ButtonSetup.Location = new System.Drawing.Point(6, 55);
			this.ButtonSetup.Name = "ButtonSetup";
			this.ButtonSetup.Size = new System.Drawing.Size(75, 23);
			this.ButtonSetup.TabIndex = 2;
			this.ButtonSetup.Text = "Setup";
			this.ButtonSetup.UseVisualStyleBackColor = true;
			this.ButtonSetup.Click += new System.EventHandler(this.ButtonSetup_Click);
			// 
			// Settings
			// 
			this.Settings.Controls.Add(this.printCool);
			this.Settings.Controls.Add(this.anchors);
			this.Settings.Controls.Add(this.borders);
			this.Settings.Location = new System.Drawing.Point(173, 105);
			this.Settings.Name = "Settings";
			this.Settings.Size = new System.Drawing.Size(175, 129);
			this.Settings.TabIndex = 3;
			this.Settings.TabStop = false;
			this.Settings.Text = "Settings";
			// 
			// printCool
			// 
			this.printCool.AutoSize = true;
			this.printCool.Location = new System.Drawing.Point(6, 94);
			this.printCool.Name = "printCool";
			this.printCool.Size = new System.Drawing.Size(121, 17);
			this.printCool.TabIndex = 10;
			this.printCool.Text = "Best possible quality";
			this.printCool.UseVisualStyleBackColor = true;
			// 
			// anchors
			// 
			this.anchors.AutoSize = true;
			this.anchors.Location = new System.Drawing.Point(6, 30);
			this.anchors.Name = "anchors";
			this.anchors.Size = new System.Drawing.Size(104, 17);
			this.anchors.TabIndex = 8;
			this.anchors.Text = "Print Crop Marks";
			this.anchors.UseVisualStyleBackColor = true;
			// 
			// borders
			// 
			this.borders.AutoSize = true;
			this.borders.Location = new System.Drawing.Point(6, 62);
			this.borders.Name = "borders";
			this.borders.Size = new System.Drawing.Size(86, 17);
			this.borders.TabIndex = 9;
			this.borders.Text = "Print Borders";
			this.borders.UseVisualStyleBackColor = true;
			// 
			// Help
			// 
			this.Help.Location = new System.Drawing.Point(273, 240);
			this.Help.Name = "Help";
			this.Help.Size = new System.Drawing.Size(75, 23);
			this.Help.TabIndex = 6;
			this.Help.Text = "Help";
			this.Help.UseVisualStyleBackColor = true;
			this.Help.Click += new System.EventHandler(this.Help_Click);
			// 
			// Cancel
			// 
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.Location = new System.Drawing.Point(192, 240);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(75, 23);
			this.Cancel.TabIndex = 5;
			this.Cancel.Text = "Cancel";
			this.Cancel.UseVisualStyleBackColor = true;
			this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
			// 
			// OK
			// 
			this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OK.Location = new System.Drawing.Point(111, 240);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(75, 23);
			this.OK.TabIndex = 4;
			this.OK.Text = "OK";
			this.OK.UseVisualStyleBackColor = true;
			this.OK.Click += new System.EventHandler(this.OK_Click);
			// 
			// Elements
			// 
			this.Elements.Location = new System.Drawing.Point(12, 105);
			this.Elements.Name = "Elements";
			this.Elements.Size = new System.Drawing.Size(155, 129);
			this.Elements.TabIndex = 2;
			this.Elements.TabStop = false;
			this.Elements.Text = "Elements";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.copies);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(230, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(118, 87);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Copies";
			// 
			// copies
			// 
			this.copies.Location = new System.Drawing.Point(9, 55);
			this.copies.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.copies.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.copies.Name = "copies";
			this.copies.Size = new System.Drawing.Size(90, 20);
			this.copies.TabIndex = 3;
			this.copies.ThousandsSeparator = true;
			this.copies.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 25);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(93, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Number of copies:";
			// 
			// Print
			// 
			this.AcceptButton = this.OK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.Cancel;
			this.ClientSize = new System.Drawing.Size(360, 275);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.Elements);
			this.Controls.Add(this.Help);
			this.Controls.Add(this.Cancel);
			this.Controls.Add(this.OK);
			this.Controls.Add(this.Settings);
			this.Controls.Add(this.Printer);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Print";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Print";
			this.Printer.ResumeLayout(false);
			this.Settings.ResumeLayout(false);
			this.Settings.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.copies)).EndInit();
			this.ResumeLayout(false);
		}
		
		/// <summary>
		/// Bound to doc in the constructor, so page setup edits the same document this dialog
		/// prints.
		/// </summary>
		System.Windows.Forms.PageSetupDialog setup = new PageSetupDialog();
		
		public Print(ref PrintDocument doc, Form child) {
			InitializeComponent();
			this.doc = doc;
			foreach (string printer in PrinterSettings.InstalledPrinters) {
				PrintersCombobox.Items.Add(printer);
			}
			PrintersCombobox.Text = doc.PrinterSettings.PrinterName;
			if (doc.PrinterSettings.PrinterName == "Default printer is not set.")
				ButtonSetup.Enabled = false;
			// The handler is attached only after the initial printer is shown, so filling the box
			// does not write a printer name back to the document.
			PrintersCombobox.SelectedIndexChanged +=
				new EventHandler(PrintersCombobox_SelectedIndexChanged);

			anchors.Checked = Share.anchors;
			borders.Checked = Share.borders;
			printCool.Checked = Share.printCool;

			setup.Document = doc;

			// A CD child gets four element checkboxes; any other child gets three.
			if (child is CD)
				ForCD();
			else
				ForDVD();
		}

		private void PrintersCombobox_SelectedIndexChanged(object sender, EventArgs e) {
			// Changes the document's printer at once, before OK or Cancel is pressed.
			doc.PrinterSettings.PrinterName = (string)PrintersCombobox.SelectedItem;
		}

		private void ForCD() {
			CheckBox front = new CheckBox();
			front.Checked = Share.CDFront;
			front.AutoSize = true;
			front.Name = "Front";
			front.Text = "Front";
			front.TabIndex = 4;
			front.Bounds = new Rectangle(16, 35, 50, 30);
			
			CheckBox booklet = new CheckBox();
			booklet.Checked = Share.CDBooklet;
			booklet.AutoSize = true;
			booklet.Name = "Booklet";
			booklet.Text = "Rear";
			booklet.TabIndex = 5;
			booklet.Bounds = new Rectangle(16, front.Bottom + 15, 50, 30);
			
			CheckBox back = new CheckBox();
			back.Checked = Share.CDBack;
			back.AutoSize = true;
			back.Name = "Back";
			back.Text = "Inlay";
			back.TabIndex = 6;
			// Front and Rear form the left column. Inlay and Disc form a second column that starts
			// 20 pixels right of Rear's right edge.
			back.Bounds = new Rectangle(booklet.Right + 20, 35, 50, 30);
			
			CheckBox disc = new CheckBox();
			disc.Checked = Share.CDDisc;
			disc.AutoSize = true;
			disc.Name = "Disc";
			disc.Text = "Disc";
			disc.TabIndex = 7;
			disc.Bounds = new Rectangle(booklet.Right + 20, back.Bottom + 15, 50, 30);
			
			// The order of these Add calls fixes indices 0 to 3, which OK_Click reads back.
			Elements.Controls.Add(front);
			Elements.Controls.Add(booklet);
			Elements.Controls.Add(back);
			Elements.Controls.Add(disc);
			
			IsCd = true;
		}

		private void ForDVD() {
			CheckBox front = new CheckBox();
			front.Checked = Share.DVDFront;
			front.AutoSize = true;
			front.Name = "Front";
			front.Text = "Insert";
			front.TabIndex = 4;
			front.Bounds = new Rectangle(6, 30, 50, 30);
			
			CheckBox booklet = new CheckBox();
			booklet.Checked = Share.DVDBooklet;
			booklet.AutoSize = true;
			booklet.Name = "Booklet";
			booklet.Text = "Booklet";
			booklet.TabIndex = 5;
			booklet.Bounds = new Rectangle(6, 62, 50, 30);
			
			CheckBox disc = new CheckBox();
			disc.Checked = Share.DVDDisc;
			disc.AutoSize = true;
			disc.Name = "Disc";
			disc.Text = "Disc";
			disc.TabIndex = 6;
			disc.Bounds = new Rectangle(6, 94, 50, 30);
			
			// Indices 0 to 2 here must match the DVD branch of OK_Click.
			Elements.Controls.Add(front);
			Elements.Controls.Add(booklet);
			Elements.Controls.Add(disc);
			
			IsCd = false;
		}

		void Cancel_Click(object sender, EventArgs e) {
			// Closes without copying anything to Share.
			Close();
		}

		void OK_Click(object sender, EventArgs e) {
			Share.anchors = anchors.Checked;
			Share.borders = borders.Checked;
			Share.printCool = printCool.Checked;
			// The control limits the value to 1 to 10000, which fits in a short.
			Share.copies = (short)copies.Value;
			
			if (IsCd) {
				Share.CDFront = ((CheckBox)Elements.Controls[0]).Checked;
				Share.CDBooklet = ((CheckBox)Elements.Controls[1]).Checked;
				Share.CDBack = ((CheckBox)Elements.Controls[2]).Checked;
				Share.CDDisc = ((CheckBox)Elements.Controls[3]).Checked;
			}
			else {
				Share.DVDFront = ((CheckBox)Elements.Controls[0]).Checked;
				Share.DVDBooklet = ((CheckBox)Elements.Controls[1]).Checked;
				Share.DVDDisc = ((CheckBox)Elements.Controls[2]).Checked;
			}

			// Setting DialogResult closes the modal dialog and reports OK to the caller.
			DialogResult = DialogResult.OK;
		}		

		private void ButtonSetup_Click(object sender, EventArgs e) {
			DialogResult result;
			result = setup.ShowDialog();
			if (result == DialogResult.OK)
				doc = setup.Document;
		}

		private void Help_Click(object sender, EventArgs e) {
			// Opens the Print.htm topic inside the help file named by Share.help.
			System.Windows.Forms.Help.ShowHelp(this, Share.help, HelpNavigator.Topic, Share.help + "::/Print.htm");
		}
	}
}
