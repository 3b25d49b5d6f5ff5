using System;
using System.Windows.Forms;
using System.Drawing;

namespace Take_Covers
{
	public partial class New : Form
	{
		#region Variables

		private System.ComponentModel.IContainer components;
		private ListView list1;
		private ListView list2;
		private Button Help;
		private Button Cancel;
		private Button OK;
		private ColumnHeader columnHeader1;
		private ListView list3;
		private ColumnHeader columnHeader2;
		private ImageList imageList1;
		private ImageList imageList2;
		public string template;
		public bool blank;
		public Share.DataEnum DataEnum;

		#endregion

		#region VS

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) { components.Dispose(); }
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			ListViewItem CDStandart = new ListViewItem("Standard case", 0);
			ListViewItem DVD = new ListViewItem("DVD case", 1);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(New));
			ListViewGroup listViewGroup1 = new ListViewGroup("Data", HorizontalAlignment.Left);
			ListViewGroup listViewGroup2 = new ListViewGroup("Audio", HorizontalAlignment.Left);
			ListViewItem listViewItem1 = new ListViewItem("Blank", 0);
			ListViewItem listViewItem2 = new ListViewItem("Simple Gray", 0);
			ListViewItem listViewItem3 = new ListViewItem("Simple Colour", 0);
			ListViewItem listViewItem4 = new ListViewItem("Stylish", 0);
			ListViewItem listViewItem6 = new ListViewItem("Orange", 0);
			ListViewItem listViewItem7 = new ListViewItem("Winter", 0);
			ListViewItem listViewItem8 = new ListViewItem("Blank", 0);
			ListViewItem listViewItem9 = new ListViewItem("Classic Gray", 0);
			ListViewItem listViewItem10 = new ListViewItem("Classic Colour", 0);
			ListViewItem listViewItem11 = new ListViewItem("Orange Music", 0);
			ListViewItem listViewItem12 = new ListViewItem("Wings of Music", 0);
			ListViewItem listViewItem13 = new ListViewItem("High Music", 0);
			ListViewGroup listViewGroup3 = new ListViewGroup("DVD Data", HorizontalAlignment.Left);
			ListViewGroup listViewGroup4 = new ListViewGroup("DVD Audio", HorizontalAlignment.Left);
			ListViewItem listViewItem14 = new ListViewItem("Blank", 0);
			ListViewItem listViewItem15 = new ListViewItem("Simple Gray", 0);
			ListViewItem listViewItem16 = new ListViewItem("Simple Colour", 0);
			ListViewItem listViewItem17 = new ListViewItem("Breeze", 0);
			ListViewItem listViewItem18 = new ListViewItem("Blank", 0);
			ListViewItem listViewItem19 = new ListViewItem("Classic Gray", 0);
			ListViewItem listViewItem20 = new ListViewItem("Classic Colour", 0);
			ListViewItem listViewItem21 = new ListViewItem("Cold Music", 0);
			ListViewItem listViewItem22 = new ListViewItem("Water Music", 0);
			this.list1 = new System.Windows.Forms.ListView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.list2 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.Help = new System.Windows.Forms.Button();
			this.Cancel = new System.Windows.Forms.Button();
			this.OK = new System.Windows.Forms.Button();
			this.list3 = new System.Windows.Forms.ListView();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// list1
			// 
			this.list1.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
			this.list1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.list1.HideSelection = false;
			CDStandart.StateImageIndex = 0;
			this.list1.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            CDStandart,
            DVD});
			this.list1.LargeImageList = imageList1;
			this.list1.Location = new System.Drawing.Point(12, 12);
			this.list1.MultiSelect = false;
			this.list1.Name = "list1";
			this.list1.Size = new System.Drawing.Size(100, 313);
			this.list1.TabIndex = 0;
			this.list1.UseCompatibleStateImageBehavior = false;
			this.list1.SelectedIndexChanged += new System.EventHandler(this.list1_SelectedIndexChanged);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "CD.PNG");
			this.imageList1.Images.SetKeyName(1, "DVD.PNG");
			// 
			// list2
			// 
			this.list2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
			listViewGroup1.Header = "Data";
			listViewGroup1.Name = "Data";
			listViewGroup2.Header = "Audio";
			listViewGroup2.Name = "Audio";
			this.list2.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2});
			this.list2.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.list2.HideSelection = false;
			listViewItem1.Group = listViewGroup1;
			listViewItem2.Group = listViewGroup1;
			listViewItem3.Group = listViewGroup1;
			listViewItem4.Group = listViewGroup1;
			listViewItem6.Group = listViewGroup1;
			listViewItem7.Group = listViewGroup1;
			listViewItem8.Group = listViewGroup2;
			listViewItem9.Group = listViewGroup2;
			listViewItem10.Group = listViewGroup2;
			listViewItem11.Group = listViewGroup2;
			listViewItem12.Group = listViewGroup2;
			listViewItem13.Group = listViewGroup2;
			this.list2.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem6,
            listViewItem7,
            listViewItem8,
            listViewItem9,
            listViewItem10,
            listViewItem11,
            listViewItem12,
            listViewItem13});
			this.list2.LargeImageList = imageList2;
			this.list2.Location = new System.Drawing.Point(118, 12);
			this.list2.MultiSelect = false;
			this.list2.Name = "list2";
			this.list2.Size = new System.Drawing.Size(365, 313);
			this.list2.TabIndex = 1;
			this.list2.UseCompatibleStateImageBehavior = false;
			this.list2.ItemActivate += new System.EventHandler(this.list2_ItemActivate);
			// 
			// imageList2
			// 
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList2.Images.SetKeyName(0, "template.png");
			// 
			// Help
			// 
			this.Help.Location = new System.Drawing.Point(408, 344);
			this.Help.Name = "Help";
			this.Help.Size = new System.Drawing.Size(75, 23);
			this.Help.TabIndex = 8;
			this.Help.Text = "Help";
			this.Help.UseVisualStyleBackColor = true;
			this.Help.Click += new System.EventHandler(this.Help_Click);
			// 
			// Cancel
			// 
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.Location = new System.Drawing.Point(327, 344);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(75, 23);
			this.Cancel.TabIndex = 7;
			this.Cancel.Text = "Cancel";
			this.Cancel.UseVisualStyleBackColor = true;
			this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
			// 
			// OK
			// 
			this.OK.Location = new System.Drawing.Point(246, 344);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(75, 23);
			this.OK.TabIndex = 6;
			this.OK.Text = "OK";
			this.OK.UseVisualStyleBackColor = true;
			this.OK.Click += new System.EventHandler(this.OK_Click);
			// 
			// list3
			// 
			this.list3.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
			listViewGroup3.Header = "DVD Data";
			listViewGroup3.Name = "Data";
			listViewGroup4.Header = "DVD Audio";
			listViewGroup4.Name = "Audio";
			this.list3.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup3,
            listViewGroup4});
			this.list3.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.list3.HideSelection = false;
			listViewItem14.Group = listViewGroup3;
			listViewItem15.Group = listViewGroup3;
			listViewItem16.Group = listViewGroup3;
			listViewItem17.Group = listViewGroup3;
			listViewItem18.Group = listViewGroup4;
			listViewItem19.Group = listViewGroup4;
			listViewItem20.Group = listViewGroup4;
			listViewItem21.Group = listViewGroup4;
			listViewItem22.Group = listViewGroup4;
			this.list3.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem14,
            listViewItem15,
            listViewItem16,
            listViewItem17,
            listViewItem18,
            listViewItem19,
            listViewItem20,
            listViewItem21,
            listViewItem22});
			this.list3.LargeImageList = imageList2;
			this.list3.Location = new System.Drawing.Point(118, 12);
			this.list3.MultiSelect = false;
			this.list3.Name = "list3";
			this.list3.Size = new System.Drawing.Size(365, 313);
			this.list3.TabIndex = 9;
			this.list3.UseCompatibleStateImageBehavior = false;
			this.list3.ItemActivate += new System.EventHandler(this.list3_ItemActivate);
			// 
			// New
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(495, 379);
			this.Controls.Add(this.list3);
			this.Controls.Add(this.Help);
			this.Controls.Add(this.Cancel);
			this.Controls.Add(this.OK);
			this.Controls.Add(this.list2);
			this.Controls.Add(this.list1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "New";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "New project";
			this.ResumeLayout(false);

		}

		#endregion
	}
}
