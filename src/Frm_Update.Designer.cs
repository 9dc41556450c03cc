namespace GalsaNo
{
    partial class Frm_Update
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.pnlMainBackground = new System.Windows.Forms.Panel();
            this.mcMain = new MaterialSkin.Controls.MaterialCard();
            this.tlpForm = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlStatus = new System.Windows.Forms.Panel();
            this.lblVersiOnline = new System.Windows.Forms.Label();
            this.lblVersiSekarang = new System.Windows.Forms.Label();
            this.txtCatatan = new MaterialSkin.Controls.MaterialMultiLineTextBox2();
            this.progressBarDownload = new MaterialSkin.Controls.MaterialProgressBar();
            this.lblStatusProgress = new System.Windows.Forms.Label();
            this.pnlAction = new System.Windows.Forms.Panel();
            this.btnUpdate = new MaterialSkin.Controls.MaterialButton();
            this.btnCek = new MaterialSkin.Controls.MaterialButton();

            this.pnlMainBackground.SuspendLayout();
            this.mcMain.SuspendLayout();
            this.tlpForm.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            this.pnlAction.SuspendLayout();
            this.SuspendLayout();

            // pnlMainBackground
            this.pnlMainBackground.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.pnlMainBackground.Controls.Add(this.mcMain);
            this.pnlMainBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainBackground.Location = new System.Drawing.Point(3, 64);
            this.pnlMainBackground.Name = "pnlMainBackground";
            this.pnlMainBackground.Padding = new System.Windows.Forms.Padding(20);
            this.pnlMainBackground.Size = new System.Drawing.Size(644, 433);
            this.pnlMainBackground.TabIndex = 0;

            // mcMain
            this.mcMain.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.mcMain.Controls.Add(this.tlpForm);
            this.mcMain.Depth = 0;
            this.mcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcMain.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.mcMain.Location = new System.Drawing.Point(20, 20);
            this.mcMain.Margin = new System.Windows.Forms.Padding(14);
            this.mcMain.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcMain.Name = "mcMain";
            this.mcMain.Padding = new System.Windows.Forms.Padding(20);
            this.mcMain.Size = new System.Drawing.Size(604, 393);
            this.mcMain.TabIndex = 0;

            // tlpForm
            this.tlpForm.ColumnCount = 1;
            this.tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.Controls.Add(this.lblTitle, 0, 0);
            this.tlpForm.Controls.Add(this.pnlStatus, 0, 1);
            this.tlpForm.Controls.Add(this.txtCatatan, 0, 2);
            this.tlpForm.Controls.Add(this.progressBarDownload, 0, 3);
            this.tlpForm.Controls.Add(this.lblStatusProgress, 0, 4);
            this.tlpForm.Controls.Add(this.pnlAction, 0, 5);
            this.tlpForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpForm.Location = new System.Drawing.Point(20, 20);
            this.tlpForm.Name = "tlpForm";
            this.tlpForm.RowCount = 6;
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpForm.Size = new System.Drawing.Size(564, 353);
            this.tlpForm.TabIndex = 0;

            // lblTitle
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(48, 63, 159);
            this.lblTitle.Location = new System.Drawing.Point(3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(558, 50);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "         Update GalsaNo";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // Catatan: ImageAlign di-set via event VisibleChanged/Activated

            // pnlStatus
            this.pnlStatus.BackColor = System.Drawing.Color.FromArgb(232, 234, 246);
            this.pnlStatus.Controls.Add(this.lblVersiOnline);
            this.pnlStatus.Controls.Add(this.lblVersiSekarang);
            this.pnlStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlStatus.Location = new System.Drawing.Point(3, 53);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Size = new System.Drawing.Size(558, 74);
            this.pnlStatus.TabIndex = 1;

            // lblVersiOnline
            this.lblVersiOnline.AutoSize = true;
            this.lblVersiOnline.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.lblVersiOnline.ForeColor = System.Drawing.Color.FromArgb(46, 125, 50);
            this.lblVersiOnline.Location = new System.Drawing.Point(15, 40);
            this.lblVersiOnline.Name = "lblVersiOnline";
            this.lblVersiOnline.Size = new System.Drawing.Size(258, 25);
            this.lblVersiOnline.TabIndex = 1;
            this.lblVersiOnline.Text = "Versi Terbaru: Belum di-Cek";

            // lblVersiSekarang
            this.lblVersiSekarang.AutoSize = true;
            this.lblVersiSekarang.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.lblVersiSekarang.ForeColor = System.Drawing.Color.DimGray;
            this.lblVersiSekarang.Location = new System.Drawing.Point(15, 10);
            this.lblVersiSekarang.Name = "lblVersiSekarang";
            this.lblVersiSekarang.Size = new System.Drawing.Size(189, 25);
            this.lblVersiSekarang.TabIndex = 0;
            this.lblVersiSekarang.Text = "Versi Saat Ini: v1.0.0";

            // txtCatatan
            this.txtCatatan.AnimateReadOnly = false;
            this.txtCatatan.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.txtCatatan.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCatatan.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCatatan.Depth = 0;
            this.txtCatatan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCatatan.HideSelection = true;
            this.txtCatatan.Hint = "Catatan Rilis (Fitur Baru & Perbaikan Bug)";
            this.txtCatatan.Location = new System.Drawing.Point(3, 133);
            this.txtCatatan.MaxLength = 32767;
            this.txtCatatan.MouseState = MaterialSkin.MouseState.OUT;
            this.txtCatatan.Name = "txtCatatan";
            this.txtCatatan.PasswordChar = '\0';
            this.txtCatatan.ReadOnly = true;
            this.txtCatatan.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCatatan.SelectedText = "";
            this.txtCatatan.SelectionLength = 0;
            this.txtCatatan.SelectionStart = 0;
            this.txtCatatan.ShortcutsEnabled = true;
            this.txtCatatan.Size = new System.Drawing.Size(558, 107);
            this.txtCatatan.TabIndex = 2;
            this.txtCatatan.TabStop = false;
            this.txtCatatan.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtCatatan.UseSystemPasswordChar = false;

            // progressBarDownload
            this.progressBarDownload.Depth = 0;
            this.progressBarDownload.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBarDownload.Location = new System.Drawing.Point(3, 246);
            this.progressBarDownload.MouseState = MaterialSkin.MouseState.HOVER;
            this.progressBarDownload.Name = "progressBarDownload";
            this.progressBarDownload.Size = new System.Drawing.Size(558, 5);
            this.progressBarDownload.TabIndex = 3;

            // lblStatusProgress
            this.lblStatusProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStatusProgress.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Italic);
            this.lblStatusProgress.ForeColor = System.Drawing.Color.DimGray;
            this.lblStatusProgress.Location = new System.Drawing.Point(3, 263);
            this.lblStatusProgress.Name = "lblStatusProgress";
            this.lblStatusProgress.Size = new System.Drawing.Size(558, 30);
            this.lblStatusProgress.TabIndex = 4;
            this.lblStatusProgress.Text = "Menunggu perintah...";
            this.lblStatusProgress.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            // pnlAction
            this.pnlAction.BackColor = System.Drawing.Color.Transparent;
            this.pnlAction.Controls.Add(this.btnUpdate);
            this.pnlAction.Controls.Add(this.btnCek);
            this.pnlAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAction.Location = new System.Drawing.Point(0, 293);
            this.pnlAction.Margin = new System.Windows.Forms.Padding(0);
            this.pnlAction.Name = "pnlAction";
            this.pnlAction.Size = new System.Drawing.Size(564, 60);
            this.pnlAction.TabIndex = 5;

            // btnUpdate
            this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdate.AutoSize = false;
            this.btnUpdate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnUpdate.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnUpdate.Depth = 0;
            this.btnUpdate.Enabled = false;
            this.btnUpdate.HighEmphasis = true;
            this.btnUpdate.Icon = null;
            this.btnUpdate.Location = new System.Drawing.Point(324, 6);
            this.btnUpdate.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnUpdate.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnUpdate.Size = new System.Drawing.Size(236, 48);
            this.btnUpdate.TabIndex = 0;
            this.btnUpdate.Text = "⬇️ DOWNLOAD & INSTALL";
            this.btnUpdate.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnUpdate.UseAccentColor = false;
            this.btnUpdate.UseVisualStyleBackColor = true;

            // btnCek
            this.btnCek.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCek.AutoSize = false;
            this.btnCek.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCek.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnCek.Depth = 0;
            this.btnCek.HighEmphasis = true;
            this.btnCek.Icon = null;
            this.btnCek.Location = new System.Drawing.Point(166, 6);
            this.btnCek.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnCek.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnCek.Name = "btnCek";
            this.btnCek.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnCek.Size = new System.Drawing.Size(150, 48);
            this.btnCek.TabIndex = 1;
            this.btnCek.Text = "🔍 CEK UPDATE";
            this.btnCek.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            this.btnCek.UseAccentColor = true;
            this.btnCek.UseVisualStyleBackColor = true;

            // Main Form
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(650, 500);
            this.Controls.Add(this.pnlMainBackground);
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(650, 500);
            this.Name = "Frm_Update";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pembaruan Sistem";

            this.pnlMainBackground.ResumeLayout(false);
            this.mcMain.ResumeLayout(false);
            this.tlpForm.ResumeLayout(false);
            this.pnlStatus.ResumeLayout(false);
            this.pnlStatus.PerformLayout();
            this.pnlAction.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
