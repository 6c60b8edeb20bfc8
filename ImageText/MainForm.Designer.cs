namespace ImageText {
    partial class MainForm {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.tbcMain = new System.Windows.Forms.TabControl();
            this.tbpText = new System.Windows.Forms.TabPage();
            this.txtPlainText = new System.Windows.Forms.TextBox();
            this.stsText = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblTextLength = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblHasPassword = new System.Windows.Forms.ToolStripStatusLabel();
            this.pgbToImage = new System.Windows.Forms.ToolStripProgressBar();
            this.tlsText = new System.Windows.Forms.ToolStrip();
            this.btnTextNew = new System.Windows.Forms.ToolStripButton();
            this.btnTextOpen = new System.Windows.Forms.ToolStripButton();
            this.btnTextSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnCutText = new System.Windows.Forms.ToolStripButton();
            this.btnCopyText = new System.Windows.Forms.ToolStripButton();
            this.btnPasteText = new System.Windows.Forms.ToolStripButton();
            this.btnDelText = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSelectAll = new System.Windows.Forms.ToolStripButton();
            this.btnReplace = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnPassword = new System.Windows.Forms.ToolStripButton();
            this.btnFont = new System.Windows.Forms.ToolStripButton();
            this.txtImageWidth = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnToImage = new System.Windows.Forms.ToolStripButton();
            this.tbpImage = new System.Windows.Forms.TabPage();
            this.pnlImage = new System.Windows.Forms.Panel();
            this.picImage = new System.Windows.Forms.PictureBox();
            this.dlgOpen = new System.Windows.Forms.OpenFileDialog();
            this.dlgSave = new System.Windows.Forms.SaveFileDialog();
            this.stsImage = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblWidth = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblHeight = new System.Windows.Forms.ToolStripStatusLabel();
            this.pgbToText = new System.Windows.Forms.ToolStripProgressBar();
            this.tlsImage = new System.Windows.Forms.ToolStrip();
            this.btnImageOpen = new System.Windows.Forms.ToolStripButton();
            this.btnImageSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnCopyImage = new System.Windows.Forms.ToolStripButton();
            this.btnPasteImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.btnDelImage = new System.Windows.Forms.ToolStripButton();
            this.btnToText = new System.Windows.Forms.ToolStripButton();
            this.dlgFont = new System.Windows.Forms.FontDialog();
            this.tbcMain.SuspendLayout();
            this.tbpText.SuspendLayout();
            this.stsText.SuspendLayout();
            this.tlsText.SuspendLayout();
            this.tbpImage.SuspendLayout();
            this.pnlImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.stsImage.SuspendLayout();
            this.tlsImage.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbcMain
            // 
            this.tbcMain.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tbcMain.Controls.Add(this.tbpText);
            this.tbcMain.Controls.Add(this.tbpImage);
            this.tbcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcMain.Location = new System.Drawing.Point(0, 0);
            this.tbcMain.Margin = new System.Windows.Forms.Padding(4);
            this.tbcMain.Name = "tbcMain";
            this.tbcMain.SelectedIndex = 0;
            this.tbcMain.Size = new System.Drawing.Size(624, 442);
            this.tbcMain.TabIndex = 0;
            this.tbcMain.Click += new System.EventHandler(this.tbcMain_Click);
            // 
            // tbpText
            // 
            this.tbpText.Controls.Add(this.txtPlainText);
            this.tbpText.Controls.Add(this.stsText);
            this.tbpText.Controls.Add(this.tlsText);
            this.tbpText.Location = new System.Drawing.Point(4, 29);
            this.tbpText.Margin = new System.Windows.Forms.Padding(4);
            this.tbpText.Name = "tbpText";
            this.tbpText.Padding = new System.Windows.Forms.Padding(4);
            this.tbpText.Size = new System.Drawing.Size(616, 409);
            this.tbpText.TabIndex = 0;
            this.tbpText.Text = "文本(T)";
            this.tbpText.UseVisualStyleBackColor = true;
            // 
            // txtPlainText
            // 
            this.txtPlainText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPlainText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPlainText.HideSelection = false;
            this.txtPlainText.Location = new System.Drawing.Point(4, 29);
            this.txtPlainText.MaxLength = 16777216;
            this.txtPlainText.Multiline = true;
            this.txtPlainText.Name = "txtPlainText";
            this.txtPlainText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtPlainText.Size = new System.Drawing.Size(608, 354);
            this.txtPlainText.TabIndex = 1;
            this.txtPlainText.TextChanged += new System.EventHandler(this.txtPlainText_TextChanged);
            // 
            // stsText
            // 
            this.stsText.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel4,
            this.lblTextLength,
            this.lblHasPassword,
            this.pgbToImage});
            this.stsText.Location = new System.Drawing.Point(4, 383);
            this.stsText.Name = "stsText";
            this.stsText.Size = new System.Drawing.Size(608, 22);
            this.stsText.TabIndex = 2;
            this.stsText.Text = "statusStrip1";
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(44, 17);
            this.toolStripStatusLabel4.Text = "字数：";
            this.toolStripStatusLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTextLength
            // 
            this.lblTextLength.AutoSize = false;
            this.lblTextLength.Name = "lblTextLength";
            this.lblTextLength.Size = new System.Drawing.Size(65, 17);
            this.lblTextLength.Text = "0";
            this.lblTextLength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHasPassword
            // 
            this.lblHasPassword.Name = "lblHasPassword";
            this.lblHasPassword.Size = new System.Drawing.Size(44, 17);
            this.lblHasPassword.Text = "无密码";
            // 
            // pgbToImage
            // 
            this.pgbToImage.Name = "pgbToImage";
            this.pgbToImage.Size = new System.Drawing.Size(300, 16);
            this.pgbToImage.Visible = false;
            // 
            // tlsText
            // 
            this.tlsText.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnTextNew,
            this.btnTextOpen,
            this.btnTextSave,
            this.toolStripSeparator1,
            this.btnCutText,
            this.btnCopyText,
            this.btnPasteText,
            this.btnDelText,
            this.toolStripSeparator4,
            this.btnSelectAll,
            this.btnReplace,
            this.toolStripSeparator2,
            this.btnPassword,
            this.btnFont,
            this.txtImageWidth,
            this.toolStripSeparator3,
            this.btnToImage});
            this.tlsText.Location = new System.Drawing.Point(4, 4);
            this.tlsText.Name = "tlsText";
            this.tlsText.Size = new System.Drawing.Size(608, 25);
            this.tlsText.TabIndex = 0;
            this.tlsText.Text = "设置密码";
            // 
            // btnTextNew
            // 
            this.btnTextNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnTextNew.Image = global::ImageText.Properties.Resources.NewFile;
            this.btnTextNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTextNew.Name = "btnTextNew";
            this.btnTextNew.Size = new System.Drawing.Size(23, 22);
            this.btnTextNew.Text = "新建文件";
            this.btnTextNew.Click += new System.EventHandler(this.btnTextNew_Click);
            // 
            // btnTextOpen
            // 
            this.btnTextOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnTextOpen.Image = global::ImageText.Properties.Resources.打开;
            this.btnTextOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTextOpen.Name = "btnTextOpen";
            this.btnTextOpen.Size = new System.Drawing.Size(23, 22);
            this.btnTextOpen.Text = "打开文件";
            this.btnTextOpen.Click += new System.EventHandler(this.btnTextOpen_Click);
            // 
            // btnTextSave
            // 
            this.btnTextSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnTextSave.Image = global::ImageText.Properties.Resources.Save;
            this.btnTextSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTextSave.Name = "btnTextSave";
            this.btnTextSave.Size = new System.Drawing.Size(23, 22);
            this.btnTextSave.Text = "保存";
            this.btnTextSave.Click += new System.EventHandler(this.btnTextSave_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btnCutText
            // 
            this.btnCutText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCutText.Image = global::ImageText.Properties.Resources.剪切;
            this.btnCutText.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCutText.Name = "btnCutText";
            this.btnCutText.Size = new System.Drawing.Size(23, 22);
            this.btnCutText.Text = "剪切";
            this.btnCutText.Click += new System.EventHandler(this.btnCut_Click);
            // 
            // btnCopyText
            // 
            this.btnCopyText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCopyText.Image = global::ImageText.Properties.Resources.复制;
            this.btnCopyText.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCopyText.Name = "btnCopyText";
            this.btnCopyText.Size = new System.Drawing.Size(23, 22);
            this.btnCopyText.Text = "复制";
            this.btnCopyText.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnPasteText
            // 
            this.btnPasteText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPasteText.Image = global::ImageText.Properties.Resources.粘贴;
            this.btnPasteText.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPasteText.Name = "btnPasteText";
            this.btnPasteText.Size = new System.Drawing.Size(23, 22);
            this.btnPasteText.Text = "粘贴";
            this.btnPasteText.Click += new System.EventHandler(this.btnPaste_Click);
            // 
            // btnDelText
            // 
            this.btnDelText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDelText.Image = global::ImageText.Properties.Resources.删除;
            this.btnDelText.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelText.Name = "btnDelText";
            this.btnDelText.Size = new System.Drawing.Size(23, 22);
            this.btnDelText.Text = "删除";
            this.btnDelText.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSelectAll.Image = global::ImageText.Properties.Resources.selectAll;
            this.btnSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(23, 22);
            this.btnSelectAll.Text = "全选";
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnReplace
            // 
            this.btnReplace.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnReplace.Image = global::ImageText.Properties.Resources.替换;
            this.btnReplace.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Size = new System.Drawing.Size(23, 22);
            this.btnReplace.Text = "查找与替换";
            this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // btnPassword
            // 
            this.btnPassword.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPassword.Image = global::ImageText.Properties.Resources.加密;
            this.btnPassword.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPassword.Name = "btnPassword";
            this.btnPassword.Size = new System.Drawing.Size(23, 22);
            this.btnPassword.Text = "设置密码";
            this.btnPassword.Click += new System.EventHandler(this.btnPassword_Click);
            // 
            // btnFont
            // 
            this.btnFont.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFont.Image = global::ImageText.Properties.Resources.Font;
            this.btnFont.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFont.Name = "btnFont";
            this.btnFont.Size = new System.Drawing.Size(23, 22);
            this.btnFont.Text = "设置字体";
            this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // txtImageWidth
            // 
            this.txtImageWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtImageWidth.Name = "txtImageWidth";
            this.txtImageWidth.Size = new System.Drawing.Size(40, 25);
            this.txtImageWidth.ToolTipText = "设置图片宽度";
            this.txtImageWidth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtImageWidth_KeyDown);
            this.txtImageWidth.TextChanged += new System.EventHandler(this.txtImageWidth_TextChanged);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // btnToImage
            // 
            this.btnToImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnToImage.Enabled = false;
            this.btnToImage.Image = global::ImageText.Properties.Resources.转化;
            this.btnToImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnToImage.Name = "btnToImage";
            this.btnToImage.Size = new System.Drawing.Size(23, 22);
            this.btnToImage.Text = "转化为图片";
            this.btnToImage.Click += new System.EventHandler(this.btnToImage_Click);
            // 
            // tbpImage
            // 
            this.tbpImage.Controls.Add(this.pnlImage);
            this.tbpImage.Controls.Add(this.stsImage);
            this.tbpImage.Controls.Add(this.tlsImage);
            this.tbpImage.Location = new System.Drawing.Point(4, 29);
            this.tbpImage.Margin = new System.Windows.Forms.Padding(4);
            this.tbpImage.Name = "tbpImage";
            this.tbpImage.Padding = new System.Windows.Forms.Padding(4);
            this.tbpImage.Size = new System.Drawing.Size(616, 409);
            this.tbpImage.TabIndex = 1;
            this.tbpImage.Text = "图片(I)";
            this.tbpImage.UseVisualStyleBackColor = true;
            // 
            // pnlImage
            // 
            this.pnlImage.AutoScroll = true;
            this.pnlImage.BackColor = System.Drawing.Color.White;
            this.pnlImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlImage.Controls.Add(this.picImage);
            this.pnlImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlImage.Location = new System.Drawing.Point(4, 29);
            this.pnlImage.Name = "pnlImage";
            this.pnlImage.Size = new System.Drawing.Size(608, 354);
            this.pnlImage.TabIndex = 2;
            this.pnlImage.Click += new System.EventHandler(this.pnlImage_Click);
            this.pnlImage.Scroll += new System.Windows.Forms.ScrollEventHandler(this.pnlImage_Scroll);
            // 
            // picImage
            // 
            this.picImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picImage.Location = new System.Drawing.Point(0, 0);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(100, 100);
            this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picImage.TabIndex = 0;
            this.picImage.TabStop = false;
            this.picImage.Click += new System.EventHandler(this.picImage_Click);
            this.picImage.Paint += new System.Windows.Forms.PaintEventHandler(this.picImage_Paint);
            // 
            // dlgSave
            // 
            this.dlgSave.DefaultExt = "txt";
            this.dlgSave.Filter = "文本文件(*.txt)|*.txt|所有文件(*.*)|*.*";
            // 
            // stsImage
            // 
            this.stsImage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.lblWidth,
            this.toolStripStatusLabel2,
            this.lblHeight,
            this.pgbToText});
            this.stsImage.Location = new System.Drawing.Point(4, 383);
            this.stsImage.Name = "stsImage";
            this.stsImage.Size = new System.Drawing.Size(608, 22);
            this.stsImage.TabIndex = 1;
            this.stsImage.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(68, 17);
            this.toolStripStatusLabel1.Text = "图片宽度：";
            this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblWidth
            // 
            this.lblWidth.AutoSize = false;
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(40, 17);
            this.lblWidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(68, 17);
            this.toolStripStatusLabel2.Text = "图片高度：";
            this.toolStripStatusLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHeight
            // 
            this.lblHeight.AutoSize = false;
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(40, 17);
            this.lblHeight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pgbToText
            // 
            this.pgbToText.Name = "pgbToText";
            this.pgbToText.Size = new System.Drawing.Size(300, 16);
            this.pgbToText.Visible = false;
            // 
            // tlsImage
            // 
            this.tlsImage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnImageOpen,
            this.btnImageSave,
            this.toolStripSeparator5,
            this.btnCopyImage,
            this.btnPasteImage,
            this.toolStripSeparator6,
            this.btnDelImage,
            this.btnToText});
            this.tlsImage.Location = new System.Drawing.Point(4, 4);
            this.tlsImage.Name = "tlsImage";
            this.tlsImage.Size = new System.Drawing.Size(608, 25);
            this.tlsImage.TabIndex = 0;
            this.tlsImage.Text = "toolStrip1";
            // 
            // btnImageOpen
            // 
            this.btnImageOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnImageOpen.Image = global::ImageText.Properties.Resources.打开;
            this.btnImageOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnImageOpen.Name = "btnImageOpen";
            this.btnImageOpen.Size = new System.Drawing.Size(23, 22);
            this.btnImageOpen.Text = "打开图片";
            this.btnImageOpen.Click += new System.EventHandler(this.btnImageOpen_Click);
            // 
            // btnImageSave
            // 
            this.btnImageSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnImageSave.Image = global::ImageText.Properties.Resources.Save;
            this.btnImageSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnImageSave.Name = "btnImageSave";
            this.btnImageSave.Size = new System.Drawing.Size(23, 22);
            this.btnImageSave.Text = "保存图片";
            this.btnImageSave.Click += new System.EventHandler(this.btnImageSave_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // btnCopyImage
            // 
            this.btnCopyImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCopyImage.Image = global::ImageText.Properties.Resources.复制;
            this.btnCopyImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCopyImage.Name = "btnCopyImage";
            this.btnCopyImage.Size = new System.Drawing.Size(23, 22);
            this.btnCopyImage.Text = "复制图片";
            this.btnCopyImage.Click += new System.EventHandler(this.btnCopyImage_Click);
            // 
            // btnPasteImage
            // 
            this.btnPasteImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPasteImage.Image = global::ImageText.Properties.Resources.粘贴;
            this.btnPasteImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPasteImage.Name = "btnPasteImage";
            this.btnPasteImage.Size = new System.Drawing.Size(23, 22);
            this.btnPasteImage.Text = "粘贴图片";
            this.btnPasteImage.Click += new System.EventHandler(this.btnPasteImage_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // btnDelImage
            // 
            this.btnDelImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDelImage.Image = global::ImageText.Properties.Resources.删除;
            this.btnDelImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelImage.Name = "btnDelImage";
            this.btnDelImage.Size = new System.Drawing.Size(23, 22);
            this.btnDelImage.Text = "清除图像";
            this.btnDelImage.Click += new System.EventHandler(this.btnDelImage_Click);
            // 
            // btnToText
            // 
            this.btnToText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnToText.Image = global::ImageText.Properties.Resources.转化;
            this.btnToText.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnToText.Name = "btnToText";
            this.btnToText.Size = new System.Drawing.Size(23, 22);
            this.btnToText.Text = "转化为文本";
            this.btnToText.Click += new System.EventHandler(this.btnToText_Click);
            // 
            // dlgFont
            // 
            this.dlgFont.AllowScriptChange = false;
            this.dlgFont.ShowEffects = false;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 442);
            this.Controls.Add(this.tbcMain);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ImageText";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.tbcMain.ResumeLayout(false);
            this.tbpText.ResumeLayout(false);
            this.tbpText.PerformLayout();
            this.stsText.ResumeLayout(false);
            this.stsText.PerformLayout();
            this.tlsText.ResumeLayout(false);
            this.tlsText.PerformLayout();
            this.tbpImage.ResumeLayout(false);
            this.tbpImage.PerformLayout();
            this.pnlImage.ResumeLayout(false);
            this.pnlImage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.stsImage.ResumeLayout(false);
            this.stsImage.PerformLayout();
            this.tlsImage.ResumeLayout(false);
            this.tlsImage.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion


        private System.Windows.Forms.TabControl tbcMain;
        private System.Windows.Forms.TabPage tbpText;
        private System.Windows.Forms.TabPage tbpImage;
        private System.Windows.Forms.ToolStrip tlsText;
        private System.Windows.Forms.TextBox txtPlainText;
        private System.Windows.Forms.OpenFileDialog dlgOpen;
        private System.Windows.Forms.SaveFileDialog dlgSave;
        private System.Windows.Forms.Panel pnlImage;
        private System.Windows.Forms.PictureBox picImage;
        private System.Windows.Forms.StatusStrip stsImage;
        private System.Windows.Forms.ToolStrip tlsImage;
        private System.Windows.Forms.ToolStripButton btnTextNew;
        private System.Windows.Forms.ToolStripButton btnTextOpen;
        private System.Windows.Forms.ToolStripButton btnTextSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnCutText;
        private System.Windows.Forms.ToolStripButton btnCopyText;
        private System.Windows.Forms.ToolStripButton btnPasteText;
        private System.Windows.Forms.ToolStripButton btnDelText;
        private System.Windows.Forms.ToolStripButton btnSelectAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnPassword;
        private System.Windows.Forms.ToolStripButton btnToImage;
        private System.Windows.Forms.ToolStripButton btnReplace;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton btnImageOpen;
        private System.Windows.Forms.ToolStripButton btnImageSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton btnToText;
        private System.Windows.Forms.ToolStripButton btnFont;
        private System.Windows.Forms.FontDialog dlgFont;
        private System.Windows.Forms.ToolStripTextBox txtImageWidth;
        private System.Windows.Forms.StatusStrip stsText;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.ToolStripStatusLabel lblTextLength;
        private System.Windows.Forms.ToolStripStatusLabel lblHasPassword;
        private System.Windows.Forms.ToolStripProgressBar pgbToImage;
        private System.Windows.Forms.ToolStripProgressBar pgbToText;
        private System.Windows.Forms.ToolStripButton btnCopyImage;
        private System.Windows.Forms.ToolStripButton btnPasteImage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton btnDelImage;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel lblWidth;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel lblHeight;
    }
}
