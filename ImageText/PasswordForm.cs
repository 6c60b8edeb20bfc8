using System;
using System.Windows.Forms;

namespace ImageText {
    /// <summary>
    /// Sets the password for the next text-to-image conversion (mainForm.pwdToImage), or, with
    /// IsInputPassword, asks for the password of a picture (mainForm.pwdToText).
    /// </summary>
    public partial class PasswordForm : Form {
        private readonly MainForm mainForm;

        /// <summary>
        /// Set by MainForm.InputPassword before the dialog is shown; it goes back to false when the
        /// dialog is hidden, because MainForm.SetPassword never sets it.
        /// </summary>
        public bool IsInputPassword { get; set; }

        public PasswordForm(MainForm mainForm) {
            InitializeComponent();
            this.mainForm = mainForm;
        }

        /// <summary>
        /// The dialog is reused, so it is made ready each time it is shown. In input mode the last
        /// password is dropped at once, so that 取消 or closing the window does not reuse it.
        /// </summary>
        private void PasswordForm_VisibleChanged(object sender, EventArgs e) {
            if (this.Visible) {
                txtPassword.Clear();
                this.ActiveControl = txtPassword;
                this.Text = IsInputPassword ? "输入密码" : "设置密码";
                if (IsInputPassword) {
                    mainForm.pwdToText = string.Empty;
                }
            } else {
                IsInputPassword = false;
            }
        }

        /// <summary>
        /// In set mode an empty box means no password.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) {
            if (IsInputPassword) {
                mainForm.pwdToText = txtPassword.Text;
            } else {
                mainForm.pwdToImage = txtPassword.Text;
            }
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            this.Close();
        }
    }
}
