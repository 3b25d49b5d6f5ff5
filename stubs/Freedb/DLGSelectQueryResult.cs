// Stand-in for the Freedb client library's dialog for choosing among several matches (see
// FreedbHelper.cs): it lists each match's artist and title; after OK, SelectedQueryResult is the
// chosen one.
using System.Drawing;
using System.Windows.Forms;

namespace Freedb {
    public class DLGSelectQueryResult : Form {
        public QueryResult SelectedQueryResult;
        private QueryResultCollection results;
        private ListBox list = new ListBox();

        public DLGSelectQueryResult(QueryResultCollection results) {
            this.results = results;
            Text = "Select the disc";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(360, 180);

            list.SetBounds(10, 10, 340, 125);
            foreach (QueryResult r in results) {
                list.Items.Add(r.Artist + " / " + r.Title + " (" + r.Category + ")");
            }
            list.SelectedIndex = 0;

            Button ok = new Button();
            ok.Text = "OK";
            ok.SetBounds(194, 145, 75, 23);
            ok.DialogResult = DialogResult.OK;
            ok.Click += delegate { SelectedQueryResult = this.results[list.SelectedIndex]; };
            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.SetBounds(275, 145, 75, 23);
            cancel.DialogResult = DialogResult.Cancel;

            Controls.Add(list);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
