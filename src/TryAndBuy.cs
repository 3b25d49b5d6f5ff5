/*
 * A fixed-size modal trial dialog with one message, chosen by Init, and an OK button that closes
 * it with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Take_Covers {
    /// <summary>
    /// The trial dialog shown at start while the copy is not registered: the days left of the
    /// 20-day trial, or that the trial has expired. It registers nothing.
    /// </summary>
    public class TryAndBuy : Form {
        private Label message;
        private Button OK;

        public TryAndBuy() {
            InitializeComponent();
        }

        /// <summary>
        /// Call after construction and before showing: the label text is set only here. daysLeft is
        /// printed as given, so 0 or a negative count appears unchanged.
        /// </summary>
        public void Init(bool expired, int daysLeft) {
            if (expired)
                message.Text = "The trial period of Take Covers has expired.";
            else
                message.Text = "This is a trial version of Take Covers.\r\n" + daysLeft + " days of the 20-day trial are left.";
        }

        private void InitializeComponent() {
            this.message = new System.Windows.Forms.Label();
            this.OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // message
            // 
            this.message.Location = new System.Drawing.Point(12, 12);
            this.message.Name = "message";
            this.message.Size = new System.Drawing.Size(300, 60);
            this.message.TabIndex = 0;
            // 
            // OK
            // 
            this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK.Location = new System.Drawing.Point(237, 80);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(75, 23);
            this.OK.TabIndex = 1;
            this.OK.Text = "OK";
            this.OK.UseVisualStyleBackColor = true;
            // 
            // TryAndBuy
            // 
            this.AcceptButton = this.OK;
            this.ClientSize = new System.Drawing.Size(324, 115);
            this.Controls.Add(this.message);
            this.Controls.Add(this.OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TryAndBuy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Take Covers";
            this.ResumeLayout(false);
        }
    }
}
