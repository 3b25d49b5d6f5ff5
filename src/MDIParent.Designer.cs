using System;
using System.Drawing;
using System.Windows.Forms;

namespace Take_Covers {
    public partial class MDIParent {
        private System.ComponentModel.IContainer components = null;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileMenu;
        private ToolStripMenuItem newMenu;
        private ToolStripMenuItem openMenu;
        private ToolStripMenuItem saveMenu;
        private ToolStripMenuItem saveAsMenu;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem printMenu;
        private ToolStripMenuItem previewMenu;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem closeMenu;
        private ToolStripMenuItem exitMenu;
        private ToolStripMenuItem editMenu;
        private ToolStripMenuItem undoMenu;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem cutMenu;
        private ToolStripMenuItem copyMenu;
        private ToolStripMenuItem pasteMenu;
        private ToolStripMenuItem deleteMenu;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem selectNoneMenu;
        private ToolStripMenuItem objectMenu;
        private ToolStripMenuItem toFrontMenu;
        private ToolStripMenuItem toBackMenu;
        private ToolStripMenuItem upMenu;
        private ToolStripMenuItem downMenu;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem propertiesMenu;
        private ToolStripMenuItem backgroundMenu;
        private ToolStripMenuItem viewMenu;
        private ToolStripMenuItem fontBarMenu;
        private ToolStrip toolStrip1;
        private ToolStripButton newButton;
        private ToolStripButton openButton;
        private ToolStripButton saveButton;
        private ToolStripButton printButton;
        private ToolStripButton previewButton;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton undoButton;
        private ToolStripButton cutButton;
        private ToolStripButton copyButton;
        private ToolStripButton pasteButton;
        private ToolStripButton deleteButton;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton toFrontButton;
        private ToolStripButton toBackButton;
        private ToolStripButton upButton;
        private ToolStripButton downButton;
        private ToolStripButton propertiesButton;
        private ToolStrip toolStrip2;
        private ToolStripComboBox FontCombo;
        private ToolStripButton BoldButton;
        private ToolStripButton ItalicButton;
        private ToolStripButton UnderlineButton;
        private ToolStripComboBox StyleCombo;
        private ToolStripTextBox TextBox;
        private ToolStrip toolbox;
        private ToolStripButton labelTool;
        private ToolStripButton vertUpLabelTool;
        private ToolStripButton vertDownLabelTool;
        private ToolStripButton downLabelTool;
        private ToolStripButton pictureTool;
        private ToolStripButton audioListTool;
        private ToolStripButton fileListTool;
        private ToolStripButton rectTool;
        private ToolStripButton fillRectTool;
        private ToolStripButton ellipseTool;
        private ToolStripButton fillEllipseTool;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel statusLabel;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.menuStrip1 = new MenuStrip();
            this.fileMenu = new ToolStripMenuItem();
            this.newMenu = new ToolStripMenuItem();
            this.openMenu = new ToolStripMenuItem();
            this.saveMenu = new ToolStripMenuItem();
            this.saveAsMenu = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.printMenu = new ToolStripMenuItem();
            this.previewMenu = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.closeMenu = new ToolStripMenuItem();
            this.exitMenu = new ToolStripMenuItem();
            this.editMenu = new ToolStripMenuItem();
            this.undoMenu = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.cutMenu = new ToolStripMenuItem();
            this.copyMenu = new ToolStripMenuItem();
            this.pasteMenu = new ToolStripMenuItem();
            this.deleteMenu = new ToolStripMenuItem();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.selectNoneMenu = new ToolStripMenuItem();
            this.objectMenu = new ToolStripMenuItem();
            this.toFrontMenu = new ToolStripMenuItem();
            this.toBackMenu = new ToolStripMenuItem();
            this.upMenu = new ToolStripMenuItem();
            this.downMenu = new ToolStripMenuItem();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.propertiesMenu = new ToolStripMenuItem();
            this.backgroundMenu = new ToolStripMenuItem();
            this.viewMenu = new ToolStripMenuItem();
            this.fontBarMenu = new ToolStripMenuItem();
            this.toolStrip1 = new ToolStrip();
            this.newButton = new ToolStripButton();
            this.openButton = new ToolStripButton();
            this.saveButton = new ToolStripButton();
            this.printButton = new ToolStripButton();
            this.previewButton = new ToolStripButton();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.undoButton = new ToolStripButton();
            this.cutButton = new ToolStripButton();
            this.copyButton = new ToolStripButton();
            this.pasteButton = new ToolStripButton();
            this.deleteButton = new ToolStripButton();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.toFrontButton = new ToolStripButton();
            this.toBackButton = new ToolStripButton();
            this.upButton = new ToolStripButton();
            this.downButton = new ToolStripButton();
            this.propertiesButton = new ToolStripButton();
            this.toolStrip2 = new ToolStrip();
            this.FontCombo = new ToolStripComboBox();
            this.BoldButton = new ToolStripButton();
            this.ItalicButton = new ToolStripButton();
            this.UnderlineButton = new ToolStripButton();
            this.StyleCombo = new ToolStripComboBox();
            this.TextBox = new ToolStripTextBox();
            this.toolbox = new ToolStrip();
            this.labelTool = new ToolStripButton();
            this.vertUpLabelTool = new ToolStripButton();
            this.vertDownLabelTool = new ToolStripButton();
            this.downLabelTool = new ToolStripButton();
            this.pictureTool = new ToolStripButton();
            this.audioListTool = new ToolStripButton();
            this.fileListTool = new ToolStripButton();
            this.rectTool = new ToolStripButton();
            this.fillRectTool = new ToolStripButton();
            this.ellipseTool = new ToolStripButton();
            this.fillEllipseTool = new ToolStripButton();
            this.statusStrip1 = new StatusStrip();
            this.statusLabel = new ToolStripStatusLabel();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.toolbox.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.fileMenu,
            this.editMenu,
            this.objectMenu,
            this.viewMenu});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(984, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // fileMenu
            // 
            this.fileMenu.DropDownItems.AddRange(new ToolStripItem[] {
            this.newMenu,
            this.openMenu,
            this.saveMenu,
            this.saveAsMenu,
            this.toolStripSeparator1,
            this.printMenu,
            this.previewMenu,
            this.toolStripSeparator2,
            this.closeMenu,
            this.exitMenu});
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Text = "&File";
            // 
            // newMenu
            // 
            this.newMenu.Name = "newMenu";
            this.newMenu.ShortcutKeys = Keys.Control | Keys.N;
            this.newMenu.Text = "&New...";
            this.newMenu.Click += new EventHandler(this.New_Click);
            // 
            // openMenu
            // 
            this.openMenu.Name = "openMenu";
            this.openMenu.ShortcutKeys = Keys.Control | Keys.O;
            this.openMenu.Text = "&Open...";
            this.openMenu.Click += new EventHandler(this.Open_Click);
            // 
            // saveMenu
            // 
            this.saveMenu.Name = "saveMenu";
            this.saveMenu.ShortcutKeys = Keys.Control | Keys.S;
            this.saveMenu.Text = "&Save";
            this.saveMenu.Click += new EventHandler(this.Save_Click);
            // 
            // saveAsMenu
            // 
            this.saveAsMenu.Name = "saveAsMenu";
            this.saveAsMenu.Text = "Save &As...";
            this.saveAsMenu.Click += new EventHandler(this.SaveAs_Click);
            // 
            // printMenu
            // 
            this.printMenu.Name = "printMenu";
            this.printMenu.ShortcutKeys = Keys.Control | Keys.P;
            this.printMenu.Text = "&Print...";
            this.printMenu.Click += new EventHandler(this.Print_Click);
            // 
            // previewMenu
            // 
            this.previewMenu.Name = "previewMenu";
            this.previewMenu.Text = "Print Pre&view";
            this.previewMenu.Click += new EventHandler(this.Preview_Click);
            // 
            // closeMenu
            // 
            this.closeMenu.Name = "closeMenu";
            this.closeMenu.Text = "&Close";
            this.closeMenu.Click += new EventHandler(this.Close_Click);
            // 
            // exitMenu
            // 
            this.exitMenu.Name = "exitMenu";
            this.exitMenu.Text = "E&xit";
            this.exitMenu.Click += new EventHandler(this.Exit_Click);
            // 
            // editMenu
            // 
            this.editMenu.DropDownItems.AddRange(new ToolStripItem[] {
            this.undoMenu,
            this.toolStripSeparator3,
            this.cutMenu,
            this.copyMenu,
            this.pasteMenu,
            this.deleteMenu,
            this.toolStripSeparator4,
            this.selectNoneMenu});
            this.editMenu.Name = "editMenu";
            this.editMenu.Text = "&Edit";
            // 
            // undoMenu
            // 
            this.undoMenu.Name = "undoMenu";
            this.undoMenu.ShortcutKeys = Keys.Control | Keys.Z;
            this.undoMenu.Text = "&Undo";
            this.undoMenu.Click += new EventHandler(this.Undo_Click);
            // 
            // cutMenu
            // 
            this.cutMenu.Image = Properties.Resources._Cut;
            this.cutMenu.Name = "cutMenu";
            this.cutMenu.ShortcutKeys = Keys.Control | Keys.X;
            this.cutMenu.Text = "Cu&t";
            this.cutMenu.Click += new EventHandler(this.Cut_Click);
            // 
            // copyMenu
            // 
            this.copyMenu.Image = Properties.Resources._Copy;
            this.copyMenu.Name = "copyMenu";
            this.copyMenu.ShortcutKeys = Keys.Control | Keys.C;
            this.copyMenu.Text = "&Copy";
            this.copyMenu.Click += new EventHandler(this.Copy_Click);
            // 
            // pasteMenu
            // 
            this.pasteMenu.Image = Properties.Resources._Paste;
            this.pasteMenu.Name = "pasteMenu";
            this.pasteMenu.ShortcutKeys = Keys.Control | Keys.V;
            this.pasteMenu.Text = "&Paste";
            this.pasteMenu.Click += new EventHandler(this.Paste_Click);
            // 
            // deleteMenu
            // 
            this.deleteMenu.Name = "deleteMenu";
            this.deleteMenu.ShortcutKeys = Keys.Delete;
            this.deleteMenu.Text = "&Delete";
            this.deleteMenu.Click += new EventHandler(this.Delete_Click);
            // 
            // selectNoneMenu
            // 
            this.selectNoneMenu.Name = "selectNoneMenu";
            this.selectNoneMenu.Text = "Select &None";
            this.selectNoneMenu.Click += new EventHandler(this.SelectNone_Click);
            // 
            // objectMenu
            // 
            this.objectMenu.DropDownItems.AddRange(new ToolStripItem[] {
            this.toFrontMenu,
            this.toBackMenu,
            this.upMenu,
            this.downMenu,
            this.toolStripSeparator5,
            this.propertiesMenu,
            this.backgroundMenu});
            this.objectMenu.Name = "objectMenu";
            this.objectMenu.Text = "&Object";
            // 
            // toFrontMenu
            // 
            this.toFrontMenu.Image = Properties.Resources._Bring_to_Front;
            this.toFrontMenu.Name = "toFrontMenu";
            this.toFrontMenu.Text = "Bring to &Front";
            this.toFrontMenu.Click += new EventHandler(this.ToFront_Click);
            // 
            // toBackMenu
            // 
            this.toBackMenu.Image = Properties.Resources._Send_to_Back;
            this.toBackMenu.Name = "toBackMenu";
            this.toBackMenu.Text = "Send to &Back";
            this.toBackMenu.Click += new EventHandler(this.ToBack_Click);
            // 
            // upMenu
            // 
            this.upMenu.Image = Properties.Resources._Up_One_Level;
            this.upMenu.Name = "upMenu";
            this.upMenu.Text = "&Up One Level";
            this.upMenu.Click += new EventHandler(this.Up_Click);
            // 
            // downMenu
            // 
            this.downMenu.Image = Properties.Resources._Down_One_Level;
            this.downMenu.Name = "downMenu";
            this.downMenu.Text = "&Down One Level";
            this.downMenu.Click += new EventHandler(this.Down_Click);
            // 
            // propertiesMenu
            // 
            this.propertiesMenu.Image = Properties.Resources._Properties;
            this.propertiesMenu.Name = "propertiesMenu";
            this.propertiesMenu.Text = "&Properties...";
            this.propertiesMenu.Click += new EventHandler(this.Properties_Click);
            // 
            // backgroundMenu
            // 
            this.backgroundMenu.Name = "backgroundMenu";
            this.backgroundMenu.Text = "Back&ground...";
            this.backgroundMenu.Click += new EventHandler(this.Background_Click);
            // 
            // viewMenu
            // 
            this.viewMenu.DropDownItems.AddRange(new ToolStripItem[] {
            this.fontBarMenu});
            this.viewMenu.Name = "viewMenu";
            this.viewMenu.Text = "&View";
            // 
            // fontBarMenu
            // 
            this.fontBarMenu.Checked = true;
            this.fontBarMenu.CheckOnClick = true;
            this.fontBarMenu.Name = "fontBarMenu";
            this.fontBarMenu.Text = "&Font Bar";
            this.fontBarMenu.CheckedChanged += new EventHandler(this.FontBar_CheckedChanged);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.newButton,
            this.openButton,
            this.saveButton,
            this.printButton,
            this.previewButton,
            this.toolStripSeparator6,
            this.undoButton,
            this.cutButton,
            this.copyButton,
            this.pasteButton,
            this.deleteButton,
            this.toolStripSeparator7,
            this.toFrontButton,
            this.toBackButton,
            this.upButton,
            this.downButton,
            this.propertiesButton});
            this.toolStrip1.Location = new Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(984, 25);
            this.toolStrip1.TabIndex = 1;
            // 
            // newButton
            // 
            this.newButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.newButton.Name = "newButton";
            this.newButton.Text = "New";
            this.newButton.Click += new EventHandler(this.New_Click);
            // 
            // openButton
            // 
            this.openButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.openButton.Name = "openButton";
            this.openButton.Text = "Open";
            this.openButton.Click += new EventHandler(this.Open_Click);
            // 
            // saveButton
            // 
            this.saveButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.saveButton.Name = "saveButton";
            this.saveButton.Text = "Save";
            this.saveButton.Click += new EventHandler(this.Save_Click);
            // 
            // printButton
            // 
            this.printButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.printButton.Name = "printButton";
            this.printButton.Text = "Print";
            this.printButton.Click += new EventHandler(this.Print_Click);
            // 
            // previewButton
            // 
            this.previewButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.previewButton.Name = "previewButton";
            this.previewButton.Text = "Preview";
            this.previewButton.Click += new EventHandler(this.Preview_Click);
            // 
            // undoButton
            // 
            this.undoButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.undoButton.Name = "undoButton";
            this.undoButton.Text = "Undo";
            this.undoButton.Click += new EventHandler(this.Undo_Click);
            // 
            // cutButton
            // 
            this.cutButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            this.cutButton.Image = Properties.Resources._Cut;
            this.cutButton.Name = "cutButton";
            this.cutButton.Text = "Cut";
            this.cutButton.Click += new EventHandler(this.Cut_Click);
            // 
            // copyButton
            // 
            this.copyButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            this.copyButton.Image = Properties.Resources._Copy;
            this.copyButton.Name = "copyButton";
            this.copyButton.Text = "Copy";
            this.copyButton.Click += new EventHandler(this.Copy_Click);
            // 
            // pasteButton
            // 
            this.pasteButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            this.pasteButton.Image = Properties.Resources._Paste;
            this.pasteButton.Name = "pasteButton";
            this.pasteButton.Text = "Paste";
            this.pasteButton.Click += new EventHandler(this.Paste_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Text = "Delete";
            this.deleteButton.Click += new EventHandler(this.Delete_Click);
            // 
            // toFrontButton
            // 
            this.toFrontButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            this.toFrontButton.Image = Properties.Resources._Bring_to_Front;
            this.toFrontButton.Name = "toFrontButton";
            this.toFrontButton.Text = "Front";
            this.toFrontButton.ToolTipText = "Bring to Front";
            this.toFrontButton.Click += new EventHandler(this.ToFront_Click);
            // 
            // toBackButton
            // 
            this.toBackButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            this.toBackButton.Image = Properties.Resources._Send_to_Back;
            this.toBackButton.Name = "toBackButton";
            this.toBackButton.Text = "Back";
            this.toBackButton.ToolTipText = "Send to Back";
            this.toBackButton.Click += new EventHandler(this.ToBack_Click);
            // 
            // upButton
            // 
            this.upButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            this.upButton.Image = Properties.Resources._Up_One_Level;
            this.upButton.Name = "upButton";
            this.upButton.Text = "Up";
            this.upButton.ToolTipText = "Up One Level";
            this.upButton.Click += new EventHandler(this.Up_Click);
            // 
            // downButton
            // 
            this.downButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            this.downButton.Image = Properties.Resources._Down_One_Level;
            this.downButton.Name = "downButton";
            this.downButton.Text = "Down";
            this.downButton.ToolTipText = "Down One Level";
            this.downButton.Click += new EventHandler(this.Down_Click);
            // 
            // propertiesButton
            // 
            this.propertiesButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            this.propertiesButton.Image = Properties.Resources._Properties;
            this.propertiesButton.Name = "propertiesButton";
            this.propertiesButton.Text = "Properties";
            this.propertiesButton.Click += new EventHandler(this.Properties_Click);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new ToolStripItem[] {
            this.FontCombo,
            this.BoldButton,
            this.ItalicButton,
            this.UnderlineButton,
            this.StyleCombo,
            this.TextBox});
            this.toolStrip2.Location = new Point(0, 49);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new Size(984, 25);
            this.toolStrip2.TabIndex = 2;
            // 
            // FontCombo
            // 
            this.FontCombo.Name = "FontCombo";
            this.FontCombo.Size = new Size(180, 25);
            this.FontCombo.SelectedIndexChanged += new EventHandler(this.FontCombo_SelectedIndexChanged);
            this.FontCombo.KeyDown += new KeyEventHandler(this.FontCombo_KeyDown);
            // 
            // BoldButton
            // 
            this.BoldButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.BoldButton.Font = new Font(Control.DefaultFont, FontStyle.Bold);
            this.BoldButton.Name = "BoldButton";
            this.BoldButton.Text = "B";
            this.BoldButton.ToolTipText = "Bold (Ctrl+B)";
            this.BoldButton.Click += new EventHandler(this.BoldButton_Click);
            // 
            // ItalicButton
            // 
            this.ItalicButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.ItalicButton.Font = new Font(Control.DefaultFont, FontStyle.Italic);
            this.ItalicButton.Name = "ItalicButton";
            this.ItalicButton.Text = "I";
            this.ItalicButton.ToolTipText = "Italic (Ctrl+I)";
            this.ItalicButton.Click += new EventHandler(this.ItalicButton_Click);
            // 
            // UnderlineButton
            // 
            this.UnderlineButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.UnderlineButton.Font = new Font(Control.DefaultFont, FontStyle.Underline);
            this.UnderlineButton.Name = "UnderlineButton";
            this.UnderlineButton.Text = "U";
            this.UnderlineButton.ToolTipText = "Underline (Ctrl+U)";
            this.UnderlineButton.Click += new EventHandler(this.UnderlineButton_Click);
            // 
            // StyleCombo
            // 
            this.StyleCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.StyleCombo.Items.AddRange(new object[] {
            "Standard",
            "Full"});
            this.StyleCombo.Name = "StyleCombo";
            this.StyleCombo.Size = new Size(90, 25);
            this.StyleCombo.SelectedIndexChanged += new EventHandler(this.StyleCombo_SelectedIndexChanged);
            // 
            // TextBox
            // 
            this.TextBox.Name = "TextBox";
            this.TextBox.Size = new Size(250, 25);
            this.TextBox.TextBox.MinimumSize = new Size(250, 0);
            this.TextBox.ToolTipText = "Text (Enter applies it)";
            this.TextBox.KeyDown += new KeyEventHandler(this.TextBox_KeyDown);
            // 
            // toolbox
            // 
            this.toolbox.Dock = DockStyle.Left;
            this.toolbox.Items.AddRange(new ToolStripItem[] {
            this.labelTool,
            this.vertUpLabelTool,
            this.vertDownLabelTool,
            this.downLabelTool,
            this.pictureTool,
            this.audioListTool,
            this.fileListTool,
            this.rectTool,
            this.fillRectTool,
            this.ellipseTool,
            this.fillEllipseTool});
            this.toolbox.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolbox.Location = new Point(0, 74);
            this.toolbox.Name = "toolbox";
            this.toolbox.Size = new Size(110, 604);
            this.toolbox.TabIndex = 3;
            // 
            // labelTool
            // 
            this.labelTool.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.labelTool.Name = "labelTool";
            this.labelTool.Tag = Share.CreateEnum.Label;
            this.labelTool.Text = "Label";
            this.labelTool.Click += new EventHandler(this.Tool_Click);
            // 
            // vertUpLabelTool
            // 
            this.vertUpLabelTool.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.vertUpLabelTool.Name = "vertUpLabelTool";
            this.vertUpLabelTool.Tag = Share.CreateEnum.VertUpLabel;
            this.vertUpLabelTool.Text = "Vertical Up Label";
            this.vertUpLabelTool.Click += new EventHandler(this.Tool_Click);
            // 
            // vertDownLabelTool
            // 
            this.vertDownLabelTool.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.vertDownLabelTool.Name = "vertDownLabelTool";
            this.vertDownLabelTool.Tag = Share.CreateEnum.VertDownLabel;
            this.vertDownLabelTool.Text = "Vertical Down Label";
            this.vertDownLabelTool.Click += new EventHandler(this.Tool_Click);
            // 
            // downLabelTool
            // 
            this.downLabelTool.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.downLabelTool.Name = "downLabelTool";
            this.downLabelTool.Tag = Share.CreateEnum.DownLabel;
            this.downLabelTool.Text = "Down Label";
            this.downLabelTool.Click += new EventHandler(this.Tool_Click);
            // 
            // pictureTool
            // 
            this.pictureTool.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.pictureTool.Name = "pictureTool";
            this.pictureTool.Tag = Share.CreateEnum.PictureBox;
            this.pictureTool.Text = "Picture";
            this.pictureTool.Click += new EventHandler(this.Tool_Click);
            // 
            // audioListTool
            // 
            this.audioListTool.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.audioListTool.Name = "audioListTool";
            this.audioListTool.Tag = Share.CreateEnum.AudioList;
            this.audioListTool.Text = "Track List";
            this.audioListTool.Click += new EventHandler(this.Tool_Click);
            // 
            // fileListTool
            // 
            this.fileListTool.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.fileListTool.Name = "fileListTool";
            this.fileListTool.Tag = Share.CreateEnum.FileList;
            this.fileListTool.Text = "File List";
            this.fileListTool.Click += new EventHandler(this.Tool_Click);
            // 
            // rectTool
            // 
            this.rectTool.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.rectTool.Name = "rectTool";
            this.rectTool.Tag = Share.CreateEnum.Rect;
            this.rectTool.Text = "Rectangle";
            this.rectTool.Click += new EventHandler(this.Tool_Click);
            // 
            // fillRectTool
            // 
            this.fillRectTool.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.fillRectTool.Name = "fillRectTool";
            this.fillRectTool.Tag = Share.CreateEnum.FillRect;
            this.fillRectTool.Text = "Filled Rectangle";
            this.fillRectTool.Click += new EventHandler(this.Tool_Click);
            // 
            // ellipseTool
            // 
            this.ellipseTool.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.ellipseTool.Name = "ellipseTool";
            this.ellipseTool.Tag = Share.CreateEnum.Ellipse;
            this.ellipseTool.Text = "Ellipse";
            this.ellipseTool.Click += new EventHandler(this.Tool_Click);
            // 
            // fillEllipseTool
            // 
            this.fillEllipseTool.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.fillEllipseTool.Name = "fillEllipseTool";
            this.fillEllipseTool.Tag = Share.CreateEnum.FillEllipse;
            this.fillEllipseTool.Text = "Filled Ellipse";
            this.fillEllipseTool.Click += new EventHandler(this.Tool_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.statusLabel});
            this.statusStrip1.Location = new Point(0, 678);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(984, 22);
            this.statusStrip1.TabIndex = 4;
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Spring = true;
            this.statusLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // MDIParent
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(984, 700);
            this.IsMdiContainer = true;
            this.Controls.Add(this.toolbox);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MDIParent";
            this.Text = "Take Covers";
            this.MdiChildActivate += new EventHandler(this.MDIParent_MdiChildActivate);
            this.FormClosed += new FormClosedEventHandler(this.MDIParent_FormClosed);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.toolbox.ResumeLayout(false);
            this.toolbox.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
