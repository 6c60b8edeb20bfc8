/*
 * Runs a two-tab window. The text tab edits plain text and turns it into an image through Oper,
 * using a password when pwdToImage is set. The image tab loads, pastes, copies and saves PNG
 * pictures and turns them back into text through Oper. Unsaved work is tracked through the Tag of
 * txtPlainText and picImage: non-null means unsaved, and NewText and FormClosing ask before
 * discarding it. Font and image width come from an XML Setting on Load and are written back when
 * closing goes ahead. Toolbar buttons and the form-level KeyDown shortcuts call the same helper
 * methods.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace ImageText {
    public partial class MainForm : Form {
        /// <summary>
        /// Password used when text is turned into an image; empty means no password. It is cleared
        /// whenever the text is replaced by a new, opened or decoded document, and it is read back
        /// right after the modal PasswordForm closes.
        /// </summary>
        public string pwdToImage = string.Empty;
        /// <summary>
        /// Password used to decode an image, read by ImageToText right after InputPassword's modal
        /// dialog returns.
        /// </summary>
        public string pwdToText = string.Empty;
        public MainForm() {
            InitializeComponent();
            this.MouseWheel += MainForm_MouseWheel;
        }

        /// <summary>
        /// Width of the primary screen, read once when the form is built; it is the upper bound
        /// that txtImageWidth_TextChanged clamps the image width to.
        /// </summary>
        private readonly int screenWidth = Screen.PrimaryScreen.Bounds.Width;

        /// <summary>
        /// Backing field for ReplaceForm. ShowReplaceForm and the F3 handler also read it directly,
        /// so they can tell whether a search window exists without creating one.
        /// </summary>
        private ReplaceForm _replaceForm = null;
        public ReplaceForm ReplaceForm {
            get {
                if (_replaceForm == null || _replaceForm.IsDisposed) {
                    _replaceForm = new ReplaceForm(this, txtPlainText);
                    // Centres the new window over this form, e.g. Top 100, Height 480 and a window
                    // height 200 give 100 + 240 - 100 = 240.
                    _replaceForm.Top = this.Top + this.Height / 2 - _replaceForm.Height / 2;
                    _replaceForm.Left = this.Left + this.Width / 2 - _replaceForm.Width / 2;
                }
                return _replaceForm;
            }
            set { _replaceForm = value; }
        }

        /// <summary>
        /// Built once on first use with this form as argument and reused afterwards; only null is
        /// checked, unlike ReplaceForm, which is also rebuilt after being disposed.
        /// </summary>
        private PasswordForm _passwordForm = null;
        public PasswordForm PasswordForm {
            get {
                if (_passwordForm == null) {
                    _passwordForm = new PasswordForm(this);
                    _passwordForm.Top = this.Top + this.Height / 2 - _passwordForm.Height / 2;
                    _passwordForm.Left = this.Left + this.Width / 2 - _passwordForm.Width / 2;
                }
                return _passwordForm;
            }
            set { _passwordForm = value; }
        }

        /// <summary>
        /// Loaded in MainForm_Load and written back in MainForm_FormClosing;
        /// txtImageWidth_TextChanged and btnFont_Click update it as the user changes width or font.
        /// </summary>
        private Setting setting = null;

        #region MainForm
        #region 窗体事件
        /// <summary>
        /// setting has to be assigned before txtImageWidth.Text is set below, because that
        /// assignment raises txtImageWidth_TextChanged, which reads setting.ImageWidth when the
        /// text does not parse.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e) {
            setting = GalaxySail.XmlInitOp.ReadFromXml<Setting>(GalaxySail.XmlInitOp.Path);
            // A missing or unreadable XML file gives null here, so a default Setting is used
            // instead.
            if (setting == null) {
                setting = new Setting();
            }
            txtPlainText.Font = new System.Drawing.Font(setting.FontName, setting.FontSize);
            txtImageWidth.Text = setting.ImageWidth.ToString();
        }

        #region 显示窗体后的动作
        /// <summary>
        /// 显示窗体后的动作
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e) {
            txtPlainText.Focus();
        }
        #endregion

        /// <summary>
        /// Lets the mouse wheel step the image width by 10 while its box has focus;
        /// txtImageWidth_TextChanged then clamps the result, e.g. 100 - 10 = 90 becomes 100.
        /// </summary>
        private void MainForm_MouseWheel(object sender, MouseEventArgs e) {
            if (txtImageWidth.Focused) {
                if (e.Delta > 0) {
                    txtImageWidth.Text = (int.Parse(txtImageWidth.Text) + 10).ToString();
                } else {
                    txtImageWidth.Text = (int.Parse(txtImageWidth.Text) - 10).ToString();
                }
            }
        }

        #region 窗体即将关闭前
        /// <summary>
        /// 窗体即将关闭前
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
            // Unsaved text is handled first, then the unsaved image. Cancel or a failed or
            // cancelled save stops the close at once, so the image prompt and the settings write
            // are skipped.
            if (txtPlainText.Tag != null) {
                DialogResult r = AskSave("文本");
                switch (r) {
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        return;
                    case DialogResult.Yes:
                        if (!SaveText()) {
                            e.Cancel = true;
                            return;
                        }
                        break;
                    default: break;
                }
            }
            // Same prompt for the picture. picImage.Tag is non-null after a paste or a
            // text-to-image conversion that has not been saved.
            if (picImage.Tag != null) {
                DialogResult r = AskSave("图片");
                switch (r) {
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        return;
                    case DialogResult.Yes:
                        if (!SaveImage()) {
                            e.Cancel = true;
                            return;
                        }
                        break;
                    default: break;
                }
            }

            // Reached only when both prompts allowed closing, so settings are saved once per
            // actual close.
            GalaxySail.XmlInitOp.SaveToXml(setting, GalaxySail.XmlInitOp.Path);
            this.Dispose();
        }
        #endregion
        #endregion
        #endregion

        #region 提示保存
        /// <summary>
        /// 提示保存
        /// </summary>
        private DialogResult AskSave(string fileType) {
            return MessageBox.Show(fileType + "文件未保存，是否保存？", "保存", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }
        #endregion

        #region tabControl
        private void tbcMain_Click(object sender, EventArgs e) {
            if (tbcMain.SelectedTab == tbpText) {
                txtPlainText.Focus();
                txtPlainText.SelectionStart = 0;
                txtPlainText.SelectionLength = 0;
            } else {
                picImage.Focus();
            }
        }
        #endregion

        #region txt的操作
        /// <summary>
        /// 文本中有变化
        /// </summary>
        private void txtPlainText_TextChanged(object sender, EventArgs e) {
            // Counts UTF-16 chars, so characters outside the BMP count as two.
            lblTextLength.Text = txtPlainText.Text.Length.ToString();
            // Text and the dirty flag go together: empty text counts as nothing to save and cannot
            // be converted. Any change to non-empty text marks it unsaved, including changes made
            // by code, which is why callers reset Tag afterwards.
            if (string.IsNullOrEmpty(txtPlainText.Text)) {
                txtPlainText.Tag = null;
                btnToImage.Enabled = false;
            } else {
                txtPlainText.Tag = txtPlainText;
                btnToImage.Enabled = true;
            }
        }

        #region 文本操作

        /// <summary>
        /// Returns false when the user cancels the save prompt, or answers Yes and the text is not
        /// saved. When opening a file, the text is kept, because OpenText replaces it only if a file
        /// is actually chosen.
        /// </summary>
        private bool NewText(bool isOpenFile) {
            // Yes saves first and aborts if that fails. No discards. Cancel, and any other result
            // through default, returns false so the caller leaves the text alone.
            if (txtPlainText.Tag != null) {
                DialogResult r = AskSave("文本");
                switch (r) {
                    case DialogResult.No:
                        break;
                    case DialogResult.Yes:
                        if (!SaveText()) {
                            return false;
                        }
                        break;
                    default:
                        return false;
                }
            }
            // When opening a file the old text stays until a file is really chosen, so cancelling
            // the open dialog loses nothing.
            if (!isOpenFile) {
                txtPlainText.Clear();
                txtPlainText.Tag = null;
                pwdToImage = string.Empty;
                this.lblHasPassword.Text = "无密码";
            }
            return true;
        }
        /// <summary>
        /// 打开
        /// </summary>
        private void OpenText() {
            // Uses NewText(true) only for its save prompt; a false result means the user
            // cancelled, so no dialog opens.
            if (NewText(true)) {
                dlgOpen.FileName = string.Empty;
                dlgOpen.Filter = "文本文件(*.txt)|*.txt|所有文件(*.*)|*.*";
                dlgOpen.DefaultExt = "txt";
                if (dlgOpen.ShowDialog() == DialogResult.OK) {
                    try {
                        // Reads with the same Encoding.Default that SaveText writes with, so a
                        // file saved here opens with the same characters.
                        txtPlainText.Text = File.ReadAllText(dlgOpen.FileName, Encoding.Default);
                    } catch {
                        MessageBox.Show("文本打开失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    txtPlainText.Focus();
                    txtPlainText.SelectionStart = 0;
                    txtPlainText.SelectionLength = 0;
                    // Setting Text above raised TextChanged, which marked the text unsaved; the
                    // freshly opened file is clean, so the flag is cleared after that. The
                    // password is dropped because it belonged to the previous text.
                    txtPlainText.Tag = null;
                    pwdToImage = string.Empty;
                    this.lblHasPassword.Text = "无密码";
                }
            }
        }
        /// <summary>
        /// 保存
        /// </summary>
        private bool SaveText() {
            dlgSave.FileName = string.Empty;
            dlgSave.Filter = "文本文件(*.txt)|*.txt|所有文件(*.*)|*.*";
            dlgSave.DefaultExt = "txt";
            // Any result except OK returns false, which NewText and MainForm_FormClosing treat as
            // a reason to abort.
            if (dlgSave.ShowDialog() == DialogResult.OK) {
                try {
                    File.WriteAllText(dlgSave.FileName, txtPlainText.Text, Encoding.Default);
                } catch {
                    MessageBox.Show("文本保存失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                txtPlainText.Focus();
                // Clears the unsaved flag only after the write succeeded; a failed write returns
                // false and keeps the text marked as unsaved.
                txtPlainText.Tag = null;
                return true;
            } else {
                return false;
            }
        }
        /// <summary>
        /// With nothing selected, cut and copy act on the whole text rather than doing nothing.
        /// </summary>
        private void CutText() {
            if (txtPlainText.SelectionLength == 0) {
                txtPlainText.SelectAll();
            }
            txtPlainText.Cut();
        }
        private void CopyText() {
            if (txtPlainText.SelectionLength == 0) {
                txtPlainText.SelectAll();
            }
            txtPlainText.Copy();
        }
        private void PasteText() {
            txtPlainText.Paste();
        }
        /// <summary>
        /// With no selection the whole text is cleared. Otherwise the selection is cut out by
        /// rebuilding Text, e.g. "abcdef" with start 2 and length 2 becomes "ab" + "ef" = "abef".
        /// The caret goes back to 2, because assigning Text moves it.
        /// </summary>
        private void DeleteText() {
            if (txtPlainText.SelectionLength == 0) {
                txtPlainText.Clear();
            } else {
                int currSelectionStart = txtPlainText.SelectionStart;
                txtPlainText.Text = txtPlainText.Text.Substring(0, txtPlainText.SelectionStart) +
                txtPlainText.Text.Substring(txtPlainText.SelectionStart + txtPlainText.SelectionLength);
                txtPlainText.SelectionStart = currSelectionStart;
            }
        }
        /// <summary>
        /// Shows the window non-modally with this form as owner when none is visible; an open one
        /// is only brought to the front.
        /// </summary>
        private void ShowReplaceForm() {
            if (_replaceForm == null || _replaceForm.IsDisposed || !_replaceForm.Visible) {
                this.ReplaceForm.Show(this);
            } else {
                this.ReplaceForm.Activate();
            }
        }
        /// <summary>
        /// The dialog is modal, so by the time ShowDialog returns, pwdToImage holds whatever it was
        /// left at, and the status label is refreshed from it.
        /// </summary>
        private void SetPassword() {
            this.PasswordForm.ShowDialog();
            if (string.IsNullOrEmpty(pwdToImage)) {
                this.lblHasPassword.Text = "无密码";
            } else {
                this.lblHasPassword.Text = "有密码";
            }
        }
        /// <summary>
        /// Clamps the width to the range 100 to screenWidth. With a 1920-pixel screen, "50" becomes
        /// "100", "3000" becomes "1920" and "0300" becomes "300". Text that does not parse returns
        /// to the last stored width. The corrected text raises this handler again, but it is
        /// already in range then.
        /// </summary>
        private void txtImageWidth_TextChanged(object sender, EventArgs e) {
            int r;
            if (int.TryParse(txtImageWidth.Text, out r)) {
                if (r < 100) {
                    txtImageWidth.Text = "100";
                } else if (r > screenWidth) {
                    txtImageWidth.Text = screenWidth.ToString();
                } else {
                    txtImageWidth.Text = r.ToString();
                }
            } else {
                txtImageWidth.Text = setting.ImageWidth.ToString();
            }
            // Always parses, because every branch above left a plain integer in the box; this
            // stores the accepted width so it survives in the XML settings.
            setting.ImageWidth = int.Parse(txtImageWidth.Text);
        }
        #endregion
        #endregion
        #region 文本菜单
        private void btnTextNew_Click(object sender, EventArgs e) {
            NewText(false);
        }

        private void btnTextOpen_Click(object sender, EventArgs e) {
            OpenText();
        }

        private void btnTextSave_Click(object sender, EventArgs e) {
            SaveText();
        }

        private void btnTextSaveAs_Click(object sender, EventArgs e) {
            SaveText();
        }

        private void btnCut_Click(object sender, EventArgs e) {
            CutText();
        }

        private void btnCopy_Click(object sender, EventArgs e) {
            CopyText();
        }

        private void btnPaste_Click(object sender, EventArgs e) {
            PasteText();
        }

        private void btnDel_Click(object sender, EventArgs e) {
            DeleteText();
        }

        private void btnSelectAll_Click(object sender, EventArgs e) {
            txtPlainText.SelectAll();
        }

        private void btnReplace_Click(object sender, EventArgs e) {
            ShowReplaceForm();
        }

        private void btnPassword_Click(object sender, EventArgs e) {
            SetPassword();
        }

        /// <summary>
        /// The dialog result is not checked; after Cancel, dlgFont.Font still holds the font copied
        /// in from the text box, so font and settings stay the same.
        /// </summary>
        private void btnFont_Click(object sender, EventArgs e) {
            dlgFont.Font = txtPlainText.Font;
            dlgFont.ShowDialog();
            txtPlainText.Font = dlgFont.Font;
            setting.FontName = dlgFont.Font.Name;
            setting.FontSize = dlgFont.Font.Size;
        }

        private void btnToImage_Click(object sender, EventArgs e) {
            TextToImage();
        }
        #endregion
        #region 图片操作
        /// <summary>
        /// Toolbar state and size labels are refreshed on every repaint, not at each place
        /// picImage.Image is assigned; an empty box disables saving and conversion to text.
        /// </summary>
        private void picImage_Paint(object sender, PaintEventArgs e) {
            if (picImage.Image == null) {
                btnImageSave.Enabled = false;
                btnToText.Enabled = false;
                lblWidth.Text = string.Empty;
                lblHeight.Text = string.Empty;
            } else {
                btnImageSave.Enabled = true;
                btnToText.Enabled = true;
                lblWidth.Text = picImage.Image.Width.ToString();
                lblHeight.Text = picImage.Image.Height.ToString();
            }
        }

        #region Focus
        /// <summary>
        /// Focus goes to the scrolling panel rather than the picture, so keys and the mouse wheel
        /// reach the panel.
        /// </summary>
        private void picImage_Click(object sender, EventArgs e) {
            pnlImage.Focus();
        }
        private void pnlImage_Click(object sender, EventArgs e) {
            pnlImage.Focus();
        }
        private void pnlImage_Scroll(object sender, ScrollEventArgs e) {
            pnlImage.Focus();
        }
        #endregion

        #region 图片菜单
        private void btnImageOpen_Click(object sender, EventArgs e) {
            OpenImage();
        }


        private void btnImageSave_Click(object sender, EventArgs e) {
            SaveImage();
        }

        private void btnCopyImage_Click(object sender, EventArgs e) {
            CopyImage();
        }

        private void btnPasteImage_Click(object sender, EventArgs e) {
            PasteImage();
        }

        private void btnDelImage_Click(object sender, EventArgs e) {
            ClearImage();
        }

        private void btnToText_Click(object sender, EventArgs e) {
            ImageToText();
        }

        #region 图片操作
        /// <summary>
        /// 打开图片
        /// </summary>
        private void OpenImage() {
            // The open dialog is shared with OpenText, so name, extension and filter are reset on
            // each use; only PNG files are offered here.
            dlgOpen.FileName = string.Empty;
            dlgOpen.DefaultExt = "png";
            dlgOpen.Filter = "PNG图片(*.png)|*.png";

            if (dlgOpen.ShowDialog() == DialogResult.OK) {
                if (!OpenImageFile(dlgOpen.FileName)) {
                    MessageBox.Show("不是可识别的图片！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }
        /// <summary>
        /// Checks are made in order: bitmap data first, then text naming an existing file, then the
        /// first entry of a file drop list. A bitmap pasted from the clipboard has no file behind
        /// it, so it is marked unsaved, while images read from a file are not.
        /// </summary>
        private void PasteImage() {
            if (Clipboard.ContainsImage()) {
                picImage.Image = Clipboard.GetImage();
                pwdToImage = string.Empty;
                picImage.Tag = picImage;
            } else if (Clipboard.ContainsText()) {
                // Clipboard text counts as an image only when it is the path of an existing file;
                // other text gives the "no picture" message.
                if (File.Exists(Clipboard.GetText())) {
                    if (!OpenImageFile(Clipboard.GetText())) {
                        MessageBox.Show("不是可识别的图片！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                } else {
                    MessageBox.Show("剪贴板上没有图片！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            } else if (Clipboard.ContainsFileDropList()) {
                if (!OpenImageFile(GetFileName())) {
                    MessageBox.Show("不是可识别的图片！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            } else {
                MessageBox.Show("剪贴板上没有图片！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Takes only the first dropped file; the list is non-empty here because the caller checked
        /// ContainsFileDropList.
        /// </summary>
        private string GetFileName() {
            return Clipboard.GetFileDropList()[0];
        }
        /// <summary>
        /// Clears the unsaved flag and any pending password because the picture came from a file.
        /// A file that cannot be read or decoded gives a false result.
        /// </summary>
        private bool OpenImageFile(string filePath) {
            FileStream fs = null;
            try {
                fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                // GIFs are redrawn into a new Bitmap of the same size. The stream is closed in
                // finally, so the decoded picture must not depend on it. The extension check
                // ignores case, so ".GIF" also takes this branch.
                if (filePath.EndsWith(".gif", StringComparison.CurrentCultureIgnoreCase)) {
                    using (Bitmap b = Image.FromStream(fs) as Bitmap) {
                        Bitmap newImage = new Bitmap(b.Width, b.Height);
                        using (Graphics g = Graphics.FromImage(newImage)) {
                            g.DrawImage(b, 0, 0);
                        }
                        picImage.Image = newImage;
                    }
                } else {
                    // The image needs its stream for as long as it lives, so it gets a copy in
                    // memory and the file can be closed.
                    MemoryStream ms = new MemoryStream();
                    fs.CopyTo(ms);
                    picImage.Image = Image.FromStream(ms);
                }
            } catch {
                return false;
            } finally {
                if (fs != null) {
                    fs.Close();
                }
            }
            // Reached only after a successful load; every failure has already returned false
            // through the catch.
            picImage.Tag = null;
            pwdToImage = string.Empty;
            return true;
        }
        /// <summary>
        /// 复制图片
        /// </summary>
        private void CopyImage() {
            if (picImage.Image == null) {
                return;
            }
            // Clears the clipboard before placing the current picture on it.
            Clipboard.Clear();
            Clipboard.SetImage(picImage.Image);
        }
        /// <summary>
        /// 清除图像
        /// </summary>
        private void ClearImage() {
            // The old picture is disposed before being dropped. Tag is reset so no save prompt
            // follows for a picture that no longer exists.
            if (picImage.Image != null) {
                picImage.Image.Dispose();
            }
            picImage.Image = null;
            picImage.Tag = null;
        }
        /// <summary>
        /// 保存图片
        /// </summary>
        private bool SaveImage() {
            dlgSave.FileName = string.Empty;
            dlgSave.DefaultExt = "png";
            dlgSave.Filter = "PNG图片(*.png)|*.png";
            // Always writes PNG data whatever name is chosen. Callers reach this only with an
            // image present: the toolbar button and Ctrl+S depend on btnImageSave.Enabled, and the
            // closing prompt on picImage.Tag.
            if (dlgSave.ShowDialog() == DialogResult.OK) {
                try {
                    picImage.Image.Save(dlgSave.FileName, System.Drawing.Imaging.ImageFormat.Png);
                } catch {
                    MessageBox.Show("图片保存失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                // Unlike a failed save, a successful one clears the unsaved mark so closing no
                // longer prompts for this picture.
                pnlImage.Focus();
                picImage.Tag = null;
                return true;
            }
            return false;
        }
        #endregion
        #endregion
        #region 文本与图片的转换
        /// <summary>
        /// 输入密码（用来解密）
        /// </summary>
        private void InputPassword() {
            // Switches the shared PasswordForm into input mode before showing it modally;
            // ImageToText reads pwdToText right after this returns.
            this.PasswordForm.IsInputPassword = true;
            this.PasswordForm.ShowDialog();
        }
        /// <summary>
        /// 转换：文本-->图片
        /// </summary>
        private void TextToImage() {
            // Picks the Oper.TextToImage overload by whether a password is set. pgbToImage is
            // passed along, and on failure of the password path it is hidden here.
            if (string.IsNullOrEmpty(pwdToImage)) {
                picImage.Image = Oper.TextToImage(txtPlainText.Text, this.setting.ImageWidth, pgbToImage);
            } else {
                try {
                    picImage.Image = Oper.TextToImage(txtPlainText.Text, pwdToImage, this.setting.ImageWidth, pgbToImage);
                } catch {
                    MessageBox.Show("加密过程发生错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    pgbToImage.Visible = false;
                    return;
                }
            }
            // A freshly generated picture is unsaved, so closing will prompt. The view switches to
            // the image tab to show it.
            picImage.Tag = picImage;
            tbcMain.SelectedTab = tbpImage;
            pnlImage.Focus();
        }

        /// <summary>
        /// 转换：图片-->文本
        /// </summary>
        private void ImageToText() {
            // Steps run in order: check that the picture holds text, detect a password, ask for
            // it, check it, then decode. Each failure shows its own message and leaves the current
            // text untouched.
            if (!Oper.ContainText(picImage.Image as Bitmap)) {
                MessageBox.Show("图片中不包含文字，或者内容已被破坏！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            bool isReplaced;
            if (Oper.HasPassword(picImage.Image as Bitmap)) {
                InputPassword();
                // A wrong password stops before any decoding, so the text box keeps its current
                // contents.
                if (Oper.CheckPassword(picImage.Image as Bitmap, pwdToText)) {
                    string text;
                    try {
                        text = Oper.ImageToText(picImage.Image as Bitmap, pwdToText, out isReplaced, pgbToText);
                    } catch {
                        pgbToText.Visible = false;
                        MessageBox.Show("解密失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // An empty result is treated the same as an exception: the decode failed and
                    // the text is not replaced.
                    if (string.IsNullOrEmpty(text)) {
                        MessageBox.Show("解密失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    txtPlainText.Text = text;
                    // The decoded text replaces the old text, so any password set for the old text
                    // is dropped. isReplaced makes Oper report that the embedded content was
                    // altered, which is shown as a warning after the text is loaded.
                    pwdToImage = string.Empty;
                    this.lblHasPassword.Text = "无密码";
                    if (isReplaced) {
                        MessageBox.Show("注意，内容被改动过！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                } else {
                    MessageBox.Show("密码错误，无法解密！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            } else {
                string text;
                try {
                    text = Oper.ImageToText(picImage.Image as Bitmap, out isReplaced, pgbToText);
                } catch {
                    pgbToText.Visible = false;
                    MessageBox.Show("转换过程出现错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (string.IsNullOrEmpty(text)) {
                    MessageBox.Show("转换过程出现错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                txtPlainText.Text = text;
                pwdToImage = string.Empty;
                this.lblHasPassword.Text = "无密码";
                if (isReplaced) {
                    MessageBox.Show("注意，内容被改动过！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            // Shows the text from the start: caret at position 0 and scrolled to it.
            tbcMain.SelectedTab = tbpText;
            txtPlainText.SelectionStart = 0;
            txtPlainText.SelectionLength = 0;
            txtPlainText.ScrollToCaret();
        }
        #endregion
        #endregion

        #region 键盘快捷键
        /// <summary>
        /// Reached before the focused control handles the key, because KeyPreview is set on the
        /// form. SuppressKeyPress stops that control from acting on the same key, e.g. the text
        /// box's own Ctrl+A or Ctrl+V. Most shortcuts depend on the selected tab.
        /// </summary>
        private void MainForm_KeyDown(object sender, KeyEventArgs e) {
            if (e.Control) {
                switch (e.KeyCode) {
                    case Keys.T:
                        e.SuppressKeyPress = true;
                        tbcMain.SelectedTab = tbpText;
                        txtPlainText.Focus();
                        break;
                    case Keys.I:
                        e.SuppressKeyPress = true;
                        tbcMain.SelectedTab = tbpImage;
                        pnlImage.Focus();
                        break;
                    case Keys.N:
                        e.SuppressKeyPress = true;
                        tbcMain.SelectedTab = tbpText;
                        NewText(false);
                        break;
                    case Keys.O:
                        e.SuppressKeyPress = true;
                        if (tbcMain.SelectedTab == tbpText) {
                            OpenText();
                        } else if (tbcMain.SelectedTab == tbpImage) {
                            OpenImage();
                        }
                        break;
                    case Keys.S:
                        e.SuppressKeyPress = true;
                        if (tbcMain.SelectedTab == tbpText) {
                            SaveText();
                        } else if (tbcMain.SelectedTab == tbpImage && btnImageSave.Enabled) {
                            SaveImage();
                        }
                        break;
                    case Keys.X:
                        e.SuppressKeyPress = true;
                        if (tbcMain.SelectedTab == tbpText) {
                            CutText();
                        }
                        break;
                    case Keys.C:
                        e.SuppressKeyPress = true;
                        if (tbcMain.SelectedTab == tbpText) {
                            CopyText();
                        } else if (tbcMain.SelectedTab == tbpImage && picImage.Image != null) {
                            CopyImage();
                        }
                        break;
                    case Keys.V:
                        e.SuppressKeyPress = true;
                        if (tbcMain.SelectedTab == tbpText) {
                            PasteText();
                        } else if (tbcMain.SelectedTab == tbpImage) {
                            PasteImage();
                        }
                        break;
                    case Keys.A:
                        e.SuppressKeyPress = true;
                        if (tbcMain.SelectedTab == tbpText) {
                            txtPlainText.SelectAll();
                        }
                        break;
                    case Keys.H:
                    case Keys.F:
                        e.SuppressKeyPress = true;
                        ShowReplaceForm();
                        break;
                    case Keys.P:
                        SetPassword();
                        break;
                    // These Ctrl combinations are caught so that nothing runs for them here.
                    case Keys.D:
                        break;
                    case Keys.J:
                        break;
                    case Keys.Q:
                        break;
                    case Keys.M:
                        break;
                    case Keys.K:
                        break;
                    case Keys.L:
                        break;
                    case Keys.R:
                        break;
                    case Keys.E:
                        break;
                    case Keys.G:
                        break;
                    case Keys.U:
                        break;
                    case Keys.B:
                        break;
                    case Keys.W:
                        e.SuppressKeyPress = true;
                        if (tbcMain.SelectedTab == tbpText) {
                            txtImageWidth.Focus();
                        }
                        break;
                    // Ctrl+Enter converts in the direction of the current tab, and only when that
                    // tab's convert button is enabled, so the same preconditions apply as for the
                    // button.
                    case Keys.Return:
                        e.SuppressKeyPress = true;
                        if (tbcMain.SelectedTab == tbpText) {
                            if (btnToImage.Enabled) {
                                TextToImage();
                            }
                        } else if (tbcMain.SelectedTab == tbpImage) {
                            if (btnToText.Enabled) {
                                ImageToText();
                            }
                        }
                        break;
                    default:
                        break;
                }
            } else {
                switch (e.KeyCode) {
                    // F3 opens the search window when none has been made or its search box is
                    // empty. Otherwise it repeats the last search through SearchNext without
                    // showing the window.
                    case Keys.F3:
                        if (tbcMain.SelectedTab == tbpText) {
                            e.SuppressKeyPress = true;
                            if (_replaceForm == null) {
                                ShowReplaceForm();
                            } else if (string.IsNullOrEmpty(this.ReplaceForm.txtSearch.Text)) {
                                ShowReplaceForm();
                            } else {
                                this.ReplaceForm.SearchNext();
                            }
                        }
                        break;
                    // Delete clears the picture only on the image tab; on the text tab the key
                    // reaches the text box as usual.
                    case Keys.Delete:
                        if (tbcMain.SelectedTab == tbpImage) {
                            e.SuppressKeyPress = true;
                            ClearImage();
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Up and Down step the width by 10 in the same way as the mouse wheel, and
        /// txtImageWidth_TextChanged clamps the result.
        /// </summary>
        private void txtImageWidth_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Up) {
                txtImageWidth.Text = (int.Parse(txtImageWidth.Text) + 10).ToString();
            } else if (e.KeyCode == Keys.Down) {
                txtImageWidth.Text = (int.Parse(txtImageWidth.Text) - 10).ToString();
            }
        }
        #endregion

    }
}
