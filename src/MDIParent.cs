using System;
using System.Windows.Forms;

namespace Take_Covers {
    public partial class MDIParent : Form {
        public Share.CreateEnum NowCreate = Share.CreateEnum.None;
        public string url = "";
        public string status { get; set; }
        public MDIParent(string file) {
            IsMdiContainer = true;
        }
        public void Uncheck() { }
        public void ToolboxRedraw() { }
        public void SystemStripRedraw() { }
        public void FontRestore() { }
        public void PanelInvalidate() { }
        public void SaveModify(TKControl control) { }
        public void Copy() { }
        public void Cut() { }
        public void Paste() { }
        public void ToFront() { }
        public void ToBack() { }
        public void Up() { }
        public void Down() { }
        public void All() { }
        public void BG() { }
        public bool Save() { return false; }
        public void BoldButton_Click(object sender, EventArgs e) { }
        public void ItalicButton_Click(object sender, EventArgs e) { }
        public void UnderlineButton_Click(object sender, EventArgs e) { }
    }
}
