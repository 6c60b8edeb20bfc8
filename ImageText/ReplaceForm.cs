using System;
using System.Windows.Forms;

namespace ImageText {
    /// <summary>
    /// The find and replace window of the 文本 tab. It stays open beside the main form (its owner,
    /// through Show(this)) and works on the text box it is given. Every change goes through that
    /// text box, so the main form's 字数 and unsaved flag follow.
    /// </summary>
    public partial class ReplaceForm : Form {
        private readonly TextBox textBox;

        public ReplaceForm(MainForm mainForm, TextBox textBox) {
            InitializeComponent();
            this.textBox = textBox;
        }

        /// <summary>
        /// Finds the search text, exactly as typed, from the end of the current selection, going on
        /// from the start past the end, and selects it. When the text holds none, the selection
        /// stays and a message says so. An empty search box does nothing.
        /// </summary>
        public void SearchNext() {
            string search = txtSearch.Text;
            if (string.IsNullOrEmpty(search)) {
                return;
            }
            int i = textBox.Text.IndexOf(search, textBox.SelectionStart + textBox.SelectionLength, StringComparison.Ordinal);
            if (i < 0) {
                i = textBox.Text.IndexOf(search, StringComparison.Ordinal);
            }
            if (i < 0) {
                NotFound();
                return;
            }
            textBox.Select(i, search.Length);
            textBox.ScrollToCaret();
        }

        private void NotFound() {
            MessageBox.Show(this, "找不到“" + txtSearch.Text + "”。", "查找", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnSearchNext_Click(object sender, EventArgs e) {
            SearchNext();
        }

        /// <summary>
        /// Replaces the selection only when it is the search text, then finds the next one.
        /// </summary>
        private void btnReplace_Click(object sender, EventArgs e) {
            if (!string.IsNullOrEmpty(txtSearch.Text) && textBox.SelectedText == txtSearch.Text) {
                textBox.SelectedText = txtReplace.Text;
            }
            SearchNext();
        }

        private void btnReplaceAll_Click(object sender, EventArgs e) {
            string search = txtSearch.Text;
            if (string.IsNullOrEmpty(search)) {
                return;
            }
            if (textBox.Text.IndexOf(search, StringComparison.Ordinal) < 0) {
                NotFound();
                return;
            }
            textBox.Text = textBox.Text.Replace(search, txtReplace.Text);
        }
    }
}
