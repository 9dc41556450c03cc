namespace GalsaNo
{
    partial class Frm_MasterKategori_Baru
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlMainBackground = new System.Windows.Forms.Panel();
            this.pnlPopupContainer = new System.Windows.Forms.Panel();
            this.pnlPopupHeader = new System.Windows.Forms.Panel();
            this.lblPopupTitle = new System.Windows.Forms.Label();
            this.pnlPopupFooter = new System.Windows.Forms.Panel();
            this.btnBatal = new MaterialSkin.Controls.MaterialButton();
            this.btnSimpan = new MaterialSkin.Controls.MaterialButton();
            this.progressBarSave = new MaterialSkin.Controls.MaterialProgressBar();
            this.pnlPopupBody = new System.Windows.Forms.Panel();
            this.pnlWrapNamaKategori = new System.Windows.Forms.Panel();
            this.lblNamaKategori = new System.Windows.Forms.Label();
            this.pnlBorderNamaKategori = new System.Windows.Forms.Panel();
            this.txtNamaKategori = new System.Windows.Forms.TextBox();
            this.pnlGridContainer = new MaterialSkin.Controls.MaterialCard();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.pnlGridFooter = new System.Windows.Forms.Panel();
            this.lblPaginationInfo = new System.Windows.Forms.Label();
            this.pnlPagingControls = new System.Windows.Forms.Panel();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.lblDari = new System.Windows.Forms.Label();
            this.txtHalaman = new System.Windows.Forms.TextBox();
            this.lblHalaman = new System.Windows.Forms.Label();
            this.pnlHeaderSpacer = new System.Windows.Forms.Panel();
            this.tableLayoutPanelHeader = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlSearchWrapper = new System.Windows.Forms.Panel();
            this.pnlWrapCariHeader = new System.Windows.Forms.Panel();
            this.pnlBorderCariHeader = new System.Windows.Forms.Panel();
            this.txtCari = new System.Windows.Forms.TextBox();
            this.btnTambahKategori = new MaterialSkin.Controls.MaterialButton();
            this.pnlMainBackground.SuspendLayout();
            this.pnlPopupContainer.SuspendLayout();
            this.pnlPopupHeader.SuspendLayout();
            this.pnlPopupFooter.SuspendLayout();
            this.pnlPopupBody.SuspendLayout();
            this.pnlWrapNamaKategori.SuspendLayout();
            this.pnlBorderNamaKategori.SuspendLayout();
            this.pnlGridContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.pnlGridFooter.SuspendLayout();
            this.pnlPagingControls.SuspendLayout();
            this.tableLayoutPanelHeader.SuspendLayout();
            this.pnlSearchWrapper.SuspendLayout();
            this.pnlWrapCariHeader.SuspendLayout();
            this.pnlBorderCariHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMainBackground
            // 
            this.pnlMainBackground.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.pnlMainBackground.Controls.Add(this.pnlPopupContainer);
            this.pnlMainBackground.Controls.Add(this.pnlGridContainer);
            this.pnlMainBackground.Controls.Add(this.pnlHeaderSpacer);
            this.pnlMainBackground.Controls.Add(this.tableLayoutPanelHeader);
            this.pnlMainBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainBackground.Location = new System.Drawing.Point(0, 0);
            this.pnlMainBackground.Name = "pnlMainBackground";
            this.pnlMainBackground.Padding = new System.Windows.Forms.Padding(20);
            this.pnlMainBackground.Size = new System.Drawing.Size(1024, 768);
            this.pnlMainBackground.TabIndex = 0;
            // 
            // pnlPopupContainer
            // 
            this.pnlPopupContainer.BackColor = System.Drawing.Color.White;
            this.pnlPopupContainer.Controls.Add(this.pnlPopupHeader);
            this.pnlPopupContainer.Controls.Add(this.pnlPopupFooter);
            this.pnlPopupContainer.Controls.Add(this.pnlPopupBody);
            this.pnlPopupContainer.Location = new System.Drawing.Point(212, 209);
            this.pnlPopupContainer.Name = "pnlPopupContainer";
            this.pnlPopupContainer.Size = new System.Drawing.Size(600, 230);
            this.pnlPopupContainer.TabIndex = 2;
            this.pnlPopupContainer.Visible = false;
            // 
            // pnlPopupHeader
            // 
            this.pnlPopupHeader.BackColor = System.Drawing.Color.FromArgb(44, 51, 56);
            this.pnlPopupHeader.Controls.Add(this.lblPopupTitle);
            this.pnlPopupHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlPopupHeader.Name = "pnlPopupHeader";
            this.pnlPopupHeader.Size = new System.Drawing.Size(600, 60);
            this.pnlPopupHeader.TabIndex = 0;
            // 
            // lblPopupTitle
            // 
            this.lblPopupTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblPopupTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPopupTitle.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Bold);
            this.lblPopupTitle.ForeColor = System.Drawing.Color.White;
            this.lblPopupTitle.Location = new System.Drawing.Point(0, 0);
            this.lblPopupTitle.Name = "lblPopupTitle";
            this.lblPopupTitle.Size = new System.Drawing.Size(600, 60);
            this.lblPopupTitle.TabIndex = 0;
            this.lblPopupTitle.Text = "Tambah Kategori Baru";
            this.lblPopupTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlPopupFooter
            // 
            this.pnlPopupFooter.BackColor = System.Drawing.Color.FromArgb(248, 249, 250);
            this.pnlPopupFooter.Controls.Add(this.btnBatal);
            this.pnlPopupFooter.Controls.Add(this.btnSimpan);
            this.pnlPopupFooter.Controls.Add(this.progressBarSave);
            this.pnlPopupFooter.Location = new System.Drawing.Point(0, 160);
            this.pnlPopupFooter.Name = "pnlPopupFooter";
            this.pnlPopupFooter.Size = new System.Drawing.Size(600, 70);
            this.pnlPopupFooter.TabIndex = 2;
            // 
            // btnBatal
            // 
            this.btnBatal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnBatal.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnBatal.Depth = 0;
            this.btnBatal.HighEmphasis = true;
            this.btnBatal.Icon = null;
            this.btnBatal.Location = new System.Drawing.Point(367, 15);
            this.btnBatal.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnBatal.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnBatal.Name = "btnBatal";
            this.btnBatal.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnBatal.Size = new System.Drawing.Size(67, 36);
            this.btnBatal.TabIndex = 1;
            this.btnBatal.Text = "BATAL";
            this.btnBatal.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            this.btnBatal.UseAccentColor = false;
            // 
            // btnSimpan
            // 
            this.btnSimpan.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSimpan.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnSimpan.Depth = 0;
            this.btnSimpan.HighEmphasis = true;
            this.btnSimpan.Icon = null;
            this.btnSimpan.Location = new System.Drawing.Point(448, 15);
            this.btnSimpan.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnSimpan.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnSimpan.Name = "btnSimpan";
            this.btnSimpan.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnSimpan.Size = new System.Drawing.Size(86, 36);
            this.btnSimpan.TabIndex = 2;
            this.btnSimpan.Text = "💾 SIMPAN";
            this.btnSimpan.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnSimpan.UseAccentColor = false;
            // 
            // progressBarSave
            // 
            this.progressBarSave.Depth = 0;
            this.progressBarSave.Dock = System.Windows.Forms.DockStyle.Top;
            this.progressBarSave.Location = new System.Drawing.Point(0, 0);
            this.progressBarSave.MouseState = MaterialSkin.MouseState.HOVER;
            this.progressBarSave.Name = "progressBarSave";
            this.progressBarSave.Size = new System.Drawing.Size(600, 5);
            this.progressBarSave.TabIndex = 3;
            this.progressBarSave.Visible = false;
            // 
            // pnlPopupBody
            // 
            this.pnlPopupBody.AutoScroll = true;
            this.pnlPopupBody.Controls.Add(this.pnlWrapNamaKategori);
            this.pnlPopupBody.Location = new System.Drawing.Point(0, 60);
            this.pnlPopupBody.Name = "pnlPopupBody";
            this.pnlPopupBody.Padding = new System.Windows.Forms.Padding(30, 20, 30, 20);
            this.pnlPopupBody.Size = new System.Drawing.Size(600, 100);
            this.pnlPopupBody.TabIndex = 1;
            // 
            // pnlWrapNamaKategori
            // 
            this.pnlWrapNamaKategori.Controls.Add(this.lblNamaKategori);
            this.pnlWrapNamaKategori.Controls.Add(this.pnlBorderNamaKategori);
            this.pnlWrapNamaKategori.Location = new System.Drawing.Point(30, 20);
            this.pnlWrapNamaKategori.Name = "pnlWrapNamaKategori";
            this.pnlWrapNamaKategori.Size = new System.Drawing.Size(538, 65);
            this.pnlWrapNamaKategori.TabIndex = 0;
            // 
            // lblNamaKategori
            // 
            this.lblNamaKategori.AutoSize = true;
            this.lblNamaKategori.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblNamaKategori.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblNamaKategori.Location = new System.Drawing.Point(0, 0);
            this.lblNamaKategori.Name = "lblNamaKategori";
            this.lblNamaKategori.Size = new System.Drawing.Size(117, 17);
            this.lblNamaKategori.TabIndex = 0;
            this.lblNamaKategori.Text = "Nama Kategori (*)";
            // 
            // pnlBorderNamaKategori
            // 
            this.pnlBorderNamaKategori.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBorderNamaKategori.BackColor = System.Drawing.Color.White;
            this.pnlBorderNamaKategori.Controls.Add(this.txtNamaKategori);
            this.pnlBorderNamaKategori.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.pnlBorderNamaKategori.Location = new System.Drawing.Point(0, 22);
            this.pnlBorderNamaKategori.Name = "pnlBorderNamaKategori";
            this.pnlBorderNamaKategori.Padding = new System.Windows.Forms.Padding(10, 9, 10, 9);
            this.pnlBorderNamaKategori.Size = new System.Drawing.Size(538, 40);
            this.pnlBorderNamaKategori.TabIndex = 1;
            // 
            // txtNamaKategori
            // 
            this.txtNamaKategori.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNamaKategori.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNamaKategori.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            this.txtNamaKategori.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtNamaKategori.Location = new System.Drawing.Point(10, 9);
            this.txtNamaKategori.Name = "txtNamaKategori";
            this.txtNamaKategori.Size = new System.Drawing.Size(518, 21);
            this.txtNamaKategori.TabIndex = 1;
            // 
            // pnlGridContainer
            // 
            this.pnlGridContainer.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.pnlGridContainer.Controls.Add(this.dgvData);
            this.pnlGridContainer.Controls.Add(this.pnlGridFooter);
            this.pnlGridContainer.Depth = 0;
            this.pnlGridContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGridContainer.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.pnlGridContainer.Location = new System.Drawing.Point(20, 105);
            this.pnlGridContainer.Margin = new System.Windows.Forms.Padding(14);
            this.pnlGridContainer.MouseState = MaterialSkin.MouseState.HOVER;
            this.pnlGridContainer.Name = "pnlGridContainer";
            this.pnlGridContainer.Padding = new System.Windows.Forms.Padding(12);
            this.pnlGridContainer.Size = new System.Drawing.Size(984, 643);
            this.pnlGridContainer.TabIndex = 1;
            // 
            // dgvData
            // 
            this.dgvData.BackgroundColor = System.Drawing.Color.White;
            this.dgvData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Location = new System.Drawing.Point(12, 12);
            this.dgvData.Name = "dgvData";
            this.dgvData.RowHeadersWidth = 51;
            this.dgvData.Size = new System.Drawing.Size(960, 569);
            this.dgvData.TabIndex = 0;
            // 
            // pnlGridFooter
            // 
            this.pnlGridFooter.Controls.Add(this.lblPaginationInfo);
            this.pnlGridFooter.Controls.Add(this.pnlPagingControls);
            this.pnlGridFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlGridFooter.Location = new System.Drawing.Point(12, 581);
            this.pnlGridFooter.Name = "pnlGridFooter";
            this.pnlGridFooter.Size = new System.Drawing.Size(960, 50);
            this.pnlGridFooter.TabIndex = 1;
            // 
            // lblPaginationInfo
            // 
            this.lblPaginationInfo.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblPaginationInfo.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblPaginationInfo.ForeColor = System.Drawing.Color.Gray;
            this.lblPaginationInfo.Location = new System.Drawing.Point(560, 0);
            this.lblPaginationInfo.Name = "lblPaginationInfo";
            this.lblPaginationInfo.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.lblPaginationInfo.Size = new System.Drawing.Size(400, 50);
            this.lblPaginationInfo.TabIndex = 1;
            this.lblPaginationInfo.Text = "Menampilkan 1-25 dari 250 kategori";
            this.lblPaginationInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlPagingControls
            // 
            this.pnlPagingControls.Controls.Add(this.btnNext);
            this.pnlPagingControls.Controls.Add(this.btnPrev);
            this.pnlPagingControls.Controls.Add(this.lblDari);
            this.pnlPagingControls.Controls.Add(this.txtHalaman);
            this.pnlPagingControls.Controls.Add(this.lblHalaman);
            this.pnlPagingControls.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlPagingControls.Location = new System.Drawing.Point(0, 0);
            this.pnlPagingControls.Name = "pnlPagingControls";
            this.pnlPagingControls.Size = new System.Drawing.Size(350, 50);
            this.pnlPagingControls.TabIndex = 0;
            // 
            // btnNext
            // 
            this.btnNext.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnNext.Location = new System.Drawing.Point(236, 10);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(35, 30);
            this.btnNext.TabIndex = 4;
            this.btnNext.Text = ">";
            this.btnNext.UseVisualStyleBackColor = true;
            // 
            // btnPrev
            // 
            this.btnPrev.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnPrev.Location = new System.Drawing.Point(195, 10);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(35, 30);
            this.btnPrev.TabIndex = 3;
            this.btnPrev.Text = "<";
            this.btnPrev.UseVisualStyleBackColor = true;
            // 
            // lblDari
            // 
            this.lblDari.AutoSize = true;
            this.lblDari.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblDari.Location = new System.Drawing.Point(125, 14);
            this.lblDari.Name = "lblDari";
            this.lblDari.Size = new System.Drawing.Size(52, 19);
            this.lblDari.TabIndex = 2;
            this.lblDari.Text = "dari 10";
            // 
            // txtHalaman
            // 
            this.txtHalaman.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.txtHalaman.Location = new System.Drawing.Point(82, 11);
            this.txtHalaman.Name = "txtHalaman";
            this.txtHalaman.Size = new System.Drawing.Size(40, 25);
            this.txtHalaman.TabIndex = 1;
            this.txtHalaman.Text = "1";
            this.txtHalaman.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblHalaman
            // 
            this.lblHalaman.AutoSize = true;
            this.lblHalaman.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblHalaman.Location = new System.Drawing.Point(3, 14);
            this.lblHalaman.Name = "lblHalaman";
            this.lblHalaman.Size = new System.Drawing.Size(63, 19);
            this.lblHalaman.TabIndex = 0;
            this.lblHalaman.Text = "Halaman";
            // 
            // pnlHeaderSpacer
            // 
            this.pnlHeaderSpacer.BackColor = System.Drawing.Color.Transparent;
            this.pnlHeaderSpacer.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeaderSpacer.Location = new System.Drawing.Point(20, 90);
            this.pnlHeaderSpacer.Name = "pnlHeaderSpacer";
            this.pnlHeaderSpacer.Size = new System.Drawing.Size(984, 15);
            this.pnlHeaderSpacer.TabIndex = 3;
            // 
            // tableLayoutPanelHeader
            // 
            this.tableLayoutPanelHeader.ColumnCount = 3;
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelHeader.Controls.Add(this.lblTitle, 0, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.pnlSearchWrapper, 1, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.btnTambahKategori, 2, 0);
            this.tableLayoutPanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelHeader.Location = new System.Drawing.Point(20, 20);
            this.tableLayoutPanelHeader.Name = "tableLayoutPanelHeader";
            this.tableLayoutPanelHeader.RowCount = 1;
            this.tableLayoutPanelHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelHeader.Size = new System.Drawing.Size(984, 70);
            this.tableLayoutPanelHeader.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lblTitle.Location = new System.Drawing.Point(3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.lblTitle.Size = new System.Drawing.Size(230, 70);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "         Data Kategori";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlSearchWrapper
            // 
            this.pnlSearchWrapper.Controls.Add(this.pnlWrapCariHeader);
            this.pnlSearchWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSearchWrapper.Location = new System.Drawing.Point(239, 3);
            this.pnlSearchWrapper.Name = "pnlSearchWrapper";
            this.pnlSearchWrapper.Padding = new System.Windows.Forms.Padding(10, 15, 20, 10);
            this.pnlSearchWrapper.Size = new System.Drawing.Size(560, 64);
            this.pnlSearchWrapper.TabIndex = 1;
            // 
            // pnlWrapCariHeader
            // 
            this.pnlWrapCariHeader.BackColor = System.Drawing.Color.Transparent;
            this.pnlWrapCariHeader.Controls.Add(this.pnlBorderCariHeader);
            this.pnlWrapCariHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWrapCariHeader.Location = new System.Drawing.Point(10, 15);
            this.pnlWrapCariHeader.Name = "pnlWrapCariHeader";
            this.pnlWrapCariHeader.Size = new System.Drawing.Size(530, 39);
            this.pnlWrapCariHeader.TabIndex = 0;
            // 
            // pnlBorderCariHeader
            // 
            this.pnlBorderCariHeader.BackColor = System.Drawing.Color.White;
            this.pnlBorderCariHeader.Controls.Add(this.txtCari);
            this.pnlBorderCariHeader.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.pnlBorderCariHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBorderCariHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlBorderCariHeader.Name = "pnlBorderCariHeader";
            this.pnlBorderCariHeader.Padding = new System.Windows.Forms.Padding(10, 9, 10, 9);
            this.pnlBorderCariHeader.Size = new System.Drawing.Size(530, 40);
            this.pnlBorderCariHeader.TabIndex = 0;
            // 
            // txtCari
            // 
            this.txtCari.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCari.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCari.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            this.txtCari.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtCari.Location = new System.Drawing.Point(10, 9);
            this.txtCari.Name = "txtCari";
            this.txtCari.Size = new System.Drawing.Size(510, 21);
            this.txtCari.TabIndex = 0;
            // 
            // btnTambahKategori
            // 
            this.btnTambahKategori.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnTambahKategori.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnTambahKategori.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnTambahKategori.Depth = 0;
            this.btnTambahKategori.HighEmphasis = true;
            this.btnTambahKategori.Icon = null;
            this.btnTambahKategori.Location = new System.Drawing.Point(812, 17);
            this.btnTambahKategori.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnTambahKategori.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnTambahKategori.Name = "btnTambahKategori";
            this.btnTambahKategori.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnTambahKategori.Size = new System.Drawing.Size(172, 36);
            this.btnTambahKategori.TabIndex = 2;
            this.btnTambahKategori.Text = "➕ TAMBAH KATEGORI";
            this.btnTambahKategori.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnTambahKategori.UseAccentColor = false;
            // 
            // Frm_MasterKategori_Baru
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.pnlMainBackground);
            this.Name = "Frm_MasterKategori_Baru";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "Master Data Kategori";
            this.pnlMainBackground.ResumeLayout(false);
            this.pnlPopupContainer.ResumeLayout(false);
            this.pnlPopupHeader.ResumeLayout(false);
            this.pnlPopupFooter.ResumeLayout(false);
            this.pnlPopupFooter.PerformLayout();
            this.pnlPopupBody.ResumeLayout(false);
            this.pnlWrapNamaKategori.ResumeLayout(false);
            this.pnlWrapNamaKategori.PerformLayout();
            this.pnlBorderNamaKategori.ResumeLayout(false);
            this.pnlBorderNamaKategori.PerformLayout();
            this.pnlGridContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.pnlGridFooter.ResumeLayout(false);
            this.pnlPagingControls.ResumeLayout(false);
            this.pnlPagingControls.PerformLayout();
            this.tableLayoutPanelHeader.ResumeLayout(false);
            this.tableLayoutPanelHeader.PerformLayout();
            this.pnlSearchWrapper.ResumeLayout(false);
            this.pnlWrapCariHeader.ResumeLayout(false);
            this.pnlBorderCariHeader.ResumeLayout(false);
            this.pnlBorderCariHeader.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlMainBackground;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelHeader;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlSearchWrapper;
        private MaterialSkin.Controls.MaterialButton btnTambahKategori;
        private System.Windows.Forms.Panel pnlHeaderSpacer;
        private MaterialSkin.Controls.MaterialCard pnlGridContainer;
        private System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.Panel pnlGridFooter;
        private System.Windows.Forms.Label lblPaginationInfo;
        private System.Windows.Forms.Panel pnlPagingControls;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Label lblDari;
        private System.Windows.Forms.TextBox txtHalaman;
        private System.Windows.Forms.Label lblHalaman;
        private System.Windows.Forms.Panel pnlPopupContainer;
        private System.Windows.Forms.Panel pnlPopupHeader;
        private System.Windows.Forms.Label lblPopupTitle;
        private System.Windows.Forms.Panel pnlPopupBody;
        private System.Windows.Forms.Panel pnlPopupFooter;
        private MaterialSkin.Controls.MaterialButton btnBatal;
        private MaterialSkin.Controls.MaterialButton btnSimpan;
        private MaterialSkin.Controls.MaterialProgressBar progressBarSave;
        private System.Windows.Forms.Panel pnlWrapCariHeader;
        private System.Windows.Forms.Panel pnlBorderCariHeader;
        private System.Windows.Forms.TextBox txtCari;
        private System.Windows.Forms.Panel pnlWrapNamaKategori;
        private System.Windows.Forms.Panel pnlBorderNamaKategori;
        private System.Windows.Forms.TextBox txtNamaKategori;
        private System.Windows.Forms.Label lblNamaKategori;
    }
}
