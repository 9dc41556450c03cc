namespace GalsaNo
{
    partial class Frm_SaldoAwal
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

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlMain = new System.Windows.Forms.Panel();
            
            // PANEL RIWAYAT
            this.pnlRiwayat = new System.Windows.Forms.Panel();
            this.pnlRiwayatHeader = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitleRiwayat = new System.Windows.Forms.Label();
            
            this.pnlWrapCari = new System.Windows.Forms.Panel();
            this.pnlBorderCari = new System.Windows.Forms.Panel();
            this.txtCari = new System.Windows.Forms.TextBox();
            
            this.pnlButtonWrapper = new System.Windows.Forms.Panel();
            this.btnTambahDoc = new MaterialSkin.Controls.MaterialButton();
            
            this.cardRiwayat = new MaterialSkin.Controls.MaterialCard();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.pnlGridFooter = new System.Windows.Forms.Panel();
            this.lblPaginationInfo = new System.Windows.Forms.Label();
            this.pnlPagingControls = new System.Windows.Forms.Panel();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.lblDari = new System.Windows.Forms.Label();
            this.txtHalaman = new System.Windows.Forms.TextBox();
            this.lblHalaman = new System.Windows.Forms.Label();

            // PANEL INPUT
            this.pnlInput = new System.Windows.Forms.Panel();
            this.pnlInputTop = new System.Windows.Forms.Panel();
            this.lblTitleInput = new System.Windows.Forms.Label();
            this.btnKembali = new MaterialSkin.Controls.MaterialButton();
            
            this.cardInput = new MaterialSkin.Controls.MaterialCard();
            this.pnlInputHeader = new System.Windows.Forms.Panel();
            this.progressBarSave = new MaterialSkin.Controls.MaterialProgressBar();
            
            this.btnDownloadTemplate = new MaterialSkin.Controls.MaterialButton();
            this.btnImportExcel = new MaterialSkin.Controls.MaterialButton();
            this.btnCariObat = new MaterialSkin.Controls.MaterialButton();
            
            this.pnlWrapNoBukti = new System.Windows.Forms.Panel();
            this.pnlBorderNoBukti = new System.Windows.Forms.Panel();
            this.txtNoBukti = new System.Windows.Forms.TextBox();
            this.lblNoBuktiHint = new System.Windows.Forms.Label();
            
            this.lblTgl = new System.Windows.Forms.Label();
            this.dtpTanggal = new System.Windows.Forms.DateTimePicker();
            
            this.pnlWrapCariObat = new System.Windows.Forms.Panel();
            this.pnlBorderCariObat = new System.Windows.Forms.Panel();
            this.txtCariObat = new System.Windows.Forms.TextBox();
            
            this.dgvDetail = new System.Windows.Forms.DataGridView();
            
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.lblGrandTotal = new System.Windows.Forms.Label();
            this.btnBatal = new MaterialSkin.Controls.MaterialButton();
            this.btnSimpan = new MaterialSkin.Controls.MaterialButton();
            
            this.dtpGridED = new System.Windows.Forms.DateTimePicker();
            this.toolTipHint = new System.Windows.Forms.ToolTip(this.components);

            this.pnlMain.SuspendLayout();
            this.pnlRiwayat.SuspendLayout();
            this.cardRiwayat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.pnlGridFooter.SuspendLayout();
            this.pnlPagingControls.SuspendLayout();
            this.pnlRiwayatHeader.SuspendLayout();
            this.pnlWrapCari.SuspendLayout();
            this.pnlBorderCari.SuspendLayout();
            this.pnlButtonWrapper.SuspendLayout();
            this.pnlInput.SuspendLayout();
            this.cardInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
            this.pnlInputHeader.SuspendLayout();
            this.pnlWrapNoBukti.SuspendLayout();
            this.pnlBorderNoBukti.SuspendLayout();
            this.pnlWrapCariObat.SuspendLayout();
            this.pnlBorderCariObat.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.pnlInputTop.SuspendLayout();
            this.SuspendLayout();

            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.pnlMain.Controls.Add(this.pnlRiwayat);
            this.pnlMain.Controls.Add(this.pnlInput);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1200, 750);
            this.pnlMain.TabIndex = 0;

            // 
            // pnlRiwayat
            // 
            this.pnlRiwayat.Controls.Add(this.cardRiwayat);
            this.pnlRiwayat.Controls.Add(this.pnlRiwayatHeader);
            this.pnlRiwayat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRiwayat.Location = new System.Drawing.Point(0, 0);
            this.pnlRiwayat.Name = "pnlRiwayat";
            this.pnlRiwayat.Padding = new System.Windows.Forms.Padding(20);
            this.pnlRiwayat.Size = new System.Drawing.Size(1200, 750);
            this.pnlRiwayat.TabIndex = 0;

            // 
            // cardRiwayat
            // 
            this.cardRiwayat.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.cardRiwayat.Controls.Add(this.dgvData);
            this.cardRiwayat.Controls.Add(this.pnlGridFooter);
            this.cardRiwayat.Depth = 0;
            this.cardRiwayat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cardRiwayat.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.cardRiwayat.Location = new System.Drawing.Point(20, 100);
            this.cardRiwayat.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.cardRiwayat.MouseState = MaterialSkin.MouseState.HOVER;
            this.cardRiwayat.Name = "cardRiwayat";
            this.cardRiwayat.Padding = new System.Windows.Forms.Padding(15);
            this.cardRiwayat.Size = new System.Drawing.Size(1160, 630);
            this.cardRiwayat.TabIndex = 1;

            // 
            // dgvData
            // 
            this.dgvData.BackgroundColor = System.Drawing.Color.White;
            this.dgvData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Location = new System.Drawing.Point(15, 15);
            this.dgvData.Name = "dgvData";
            this.dgvData.RowHeadersWidth = 51;
            this.dgvData.Size = new System.Drawing.Size(1130, 550);
            this.dgvData.TabIndex = 0;

            // 
            // pnlGridFooter
            // 
            this.pnlGridFooter.Controls.Add(this.lblPaginationInfo);
            this.pnlGridFooter.Controls.Add(this.pnlPagingControls);
            this.pnlGridFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlGridFooter.Location = new System.Drawing.Point(15, 565);
            this.pnlGridFooter.Name = "pnlGridFooter";
            this.pnlGridFooter.Size = new System.Drawing.Size(1130, 50);
            this.pnlGridFooter.TabIndex = 1;

            // 
            // lblPaginationInfo
            // 
            this.lblPaginationInfo.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblPaginationInfo.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblPaginationInfo.ForeColor = System.Drawing.Color.Gray;
            this.lblPaginationInfo.Location = new System.Drawing.Point(730, 0);
            this.lblPaginationInfo.Name = "lblPaginationInfo";
            this.lblPaginationInfo.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.lblPaginationInfo.Size = new System.Drawing.Size(400, 50);
            this.lblPaginationInfo.TabIndex = 1;
            this.lblPaginationInfo.Text = "Menampilkan 1-15 dari 150 dokumen";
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
            this.txtHalaman.Location = new System.Drawing.Point(83, 11);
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
            // pnlRiwayatHeader
            // 
            this.pnlRiwayatHeader.ColumnCount = 3;
            this.pnlRiwayatHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.pnlRiwayatHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlRiwayatHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 260F));
            this.pnlRiwayatHeader.Controls.Add(this.lblTitleRiwayat, 0, 0);
            this.pnlRiwayatHeader.Controls.Add(this.pnlWrapCari, 1, 0);
            this.pnlRiwayatHeader.Controls.Add(this.pnlButtonWrapper, 2, 0);
            this.pnlRiwayatHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRiwayatHeader.Location = new System.Drawing.Point(20, 20);
            this.pnlRiwayatHeader.Name = "pnlRiwayatHeader";
            this.pnlRiwayatHeader.RowCount = 1;
            this.pnlRiwayatHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlRiwayatHeader.Size = new System.Drawing.Size(1160, 80);
            this.pnlRiwayatHeader.TabIndex = 0;

            // 
            // lblTitleRiwayat
            // 
            this.lblTitleRiwayat.AutoSize = true;
            this.lblTitleRiwayat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitleRiwayat.Font = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
            this.lblTitleRiwayat.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lblTitleRiwayat.Location = new System.Drawing.Point(3, 0);
            this.lblTitleRiwayat.Name = "lblTitleRiwayat";
            this.lblTitleRiwayat.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.lblTitleRiwayat.Size = new System.Drawing.Size(262, 80);
            this.lblTitleRiwayat.TabIndex = 0;
            this.lblTitleRiwayat.Text = "        Riwayat Saldo Awal";
            this.lblTitleRiwayat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 
            // pnlWrapCari
            // 
            this.pnlWrapCari.Controls.Add(this.pnlBorderCari);
            this.pnlWrapCari.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWrapCari.Location = new System.Drawing.Point(271, 3);
            this.pnlWrapCari.Name = "pnlWrapCari";
            this.pnlWrapCari.Padding = new System.Windows.Forms.Padding(0, 15, 10, 0);
            this.pnlWrapCari.Size = new System.Drawing.Size(629, 74);
            this.pnlWrapCari.TabIndex = 5;

            // 
            // pnlBorderCari
            // 
            this.pnlBorderCari.BackColor = System.Drawing.Color.White;
            this.pnlBorderCari.Controls.Add(this.txtCari);
            this.pnlBorderCari.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBorderCari.Location = new System.Drawing.Point(0, 15);
            this.pnlBorderCari.Name = "pnlBorderCari";
            this.pnlBorderCari.Size = new System.Drawing.Size(619, 40);
            this.pnlBorderCari.TabIndex = 0;

            // 
            // txtCari
            // 
            this.txtCari.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtCari.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCari.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            this.txtCari.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtCari.Location = new System.Drawing.Point(10, 10);
            this.txtCari.Name = "txtCari";
            this.txtCari.Size = new System.Drawing.Size(599, 21);
            this.txtCari.TabIndex = 0;

            // 
            // pnlButtonWrapper
            // 
            this.pnlButtonWrapper.Controls.Add(this.btnTambahDoc);
            this.pnlButtonWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlButtonWrapper.Location = new System.Drawing.Point(900, 0);
            this.pnlButtonWrapper.Margin = new System.Windows.Forms.Padding(0);
            this.pnlButtonWrapper.Name = "pnlButtonWrapper";
            this.pnlButtonWrapper.Size = new System.Drawing.Size(260, 80);
            this.pnlButtonWrapper.TabIndex = 7;

            // 
            // btnTambahDoc
            // 
            this.btnTambahDoc.AutoSize = false;
            this.btnTambahDoc.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnTambahDoc.Depth = 0;
            this.btnTambahDoc.HighEmphasis = true;
            this.btnTambahDoc.Icon = null;
            this.btnTambahDoc.Location = new System.Drawing.Point(5, 16);
            this.btnTambahDoc.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnTambahDoc.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnTambahDoc.Name = "btnTambahDoc";
            this.btnTambahDoc.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnTambahDoc.Size = new System.Drawing.Size(250, 46);
            this.btnTambahDoc.TabIndex = 6;
            this.btnTambahDoc.Text = "➕ TAMBAH SALDO AWAL";
            this.btnTambahDoc.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnTambahDoc.UseAccentColor = false;

            // 
            // pnlInput
            // 
            this.pnlInput.Controls.Add(this.cardInput);
            this.pnlInput.Controls.Add(this.pnlInputTop);
            this.pnlInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInput.Location = new System.Drawing.Point(0, 0);
            this.pnlInput.Name = "pnlInput";
            this.pnlInput.Padding = new System.Windows.Forms.Padding(20);
            this.pnlInput.Size = new System.Drawing.Size(1200, 750);
            this.pnlInput.TabIndex = 1;
            this.pnlInput.Visible = false;

            // 
            // cardInput
            // 
            this.cardInput.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.cardInput.Controls.Add(this.dgvDetail);
            this.cardInput.Controls.Add(this.pnlInputHeader);
            this.cardInput.Controls.Add(this.pnlFooter);
            this.cardInput.Depth = 0;
            this.cardInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cardInput.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.cardInput.Location = new System.Drawing.Point(20, 70);
            this.cardInput.Margin = new System.Windows.Forms.Padding(14);
            this.cardInput.MouseState = MaterialSkin.MouseState.HOVER;
            this.cardInput.Name = "cardInput";
            this.cardInput.Padding = new System.Windows.Forms.Padding(15);
            this.cardInput.Size = new System.Drawing.Size(1160, 660);
            this.cardInput.TabIndex = 1;

            // 
            // dgvDetail
            // 
            this.dgvDetail.BackgroundColor = System.Drawing.Color.White;
            this.dgvDetail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDetail.Location = new System.Drawing.Point(15, 105);
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.RowHeadersWidth = 51;
            this.dgvDetail.Size = new System.Drawing.Size(1130, 460);
            this.dgvDetail.TabIndex = 2;

            // 
            // pnlInputHeader
            // 
            this.pnlInputHeader.Controls.Add(this.progressBarSave);
            this.pnlInputHeader.Controls.Add(this.btnDownloadTemplate);
            this.pnlInputHeader.Controls.Add(this.btnImportExcel);
            this.pnlInputHeader.Controls.Add(this.btnCariObat);
            this.pnlInputHeader.Controls.Add(this.pnlWrapNoBukti);
            this.pnlInputHeader.Controls.Add(this.lblTgl);
            this.pnlInputHeader.Controls.Add(this.dtpTanggal);
            this.pnlInputHeader.Controls.Add(this.pnlWrapCariObat);
            this.pnlInputHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlInputHeader.Location = new System.Drawing.Point(15, 15);
            this.pnlInputHeader.Name = "pnlInputHeader";
            this.pnlInputHeader.Size = new System.Drawing.Size(1130, 90);
            this.pnlInputHeader.TabIndex = 1;

            // 
            // progressBarSave
            // 
            this.progressBarSave.Depth = 0;
            this.progressBarSave.Dock = System.Windows.Forms.DockStyle.Top;
            this.progressBarSave.Location = new System.Drawing.Point(0, 0);
            this.progressBarSave.MouseState = MaterialSkin.MouseState.HOVER;
            this.progressBarSave.Name = "progressBarSave";
            this.progressBarSave.Size = new System.Drawing.Size(1130, 5);
            this.progressBarSave.TabIndex = 8;
            this.progressBarSave.Visible = false;

            // 
            // pnlWrapNoBukti
            // 
            this.pnlWrapNoBukti.Controls.Add(this.pnlBorderNoBukti);
            this.pnlWrapNoBukti.Controls.Add(this.lblNoBuktiHint);
            this.pnlWrapNoBukti.Location = new System.Drawing.Point(7, 5);
            this.pnlWrapNoBukti.Name = "pnlWrapNoBukti";
            this.pnlWrapNoBukti.Size = new System.Drawing.Size(250, 70);
            this.pnlWrapNoBukti.TabIndex = 0;
            
            // 
            // lblNoBuktiHint
            // 
            this.lblNoBuktiHint.AutoSize = true;
            this.lblNoBuktiHint.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblNoBuktiHint.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblNoBuktiHint.Location = new System.Drawing.Point(0, 0);
            this.lblNoBuktiHint.Name = "lblNoBuktiHint";
            this.lblNoBuktiHint.Size = new System.Drawing.Size(81, 17);
            this.lblNoBuktiHint.TabIndex = 0;
            this.lblNoBuktiHint.Text = "No Bukti (*)";
            
            // 
            // pnlBorderNoBukti
            // 
            this.pnlBorderNoBukti.BackColor = System.Drawing.Color.White;
            this.pnlBorderNoBukti.Controls.Add(this.txtNoBukti);
            this.pnlBorderNoBukti.Location = new System.Drawing.Point(0, 22);
            this.pnlBorderNoBukti.Name = "pnlBorderNoBukti";
            this.pnlBorderNoBukti.Size = new System.Drawing.Size(250, 40);
            this.pnlBorderNoBukti.TabIndex = 1;
            
            // 
            // txtNoBukti
            // 
            this.txtNoBukti.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtNoBukti.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNoBukti.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            this.txtNoBukti.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtNoBukti.Location = new System.Drawing.Point(10, 10);
            this.txtNoBukti.Name = "txtNoBukti";
            this.txtNoBukti.Size = new System.Drawing.Size(230, 21);
            this.txtNoBukti.TabIndex = 0;
            
            // 
            // lblTgl
            // 
            this.lblTgl.AutoSize = true;
            this.lblTgl.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblTgl.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblTgl.Location = new System.Drawing.Point(270, 5);
            this.lblTgl.Name = "lblTgl";
            this.lblTgl.Size = new System.Drawing.Size(91, 17);
            this.lblTgl.TabIndex = 1;
            this.lblTgl.Text = "Tanggal Input";
            
            // 
            // dtpTanggal
            // 
            this.dtpTanggal.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            this.dtpTanggal.Location = new System.Drawing.Point(270, 27);
            this.dtpTanggal.Name = "dtpTanggal";
            this.dtpTanggal.Size = new System.Drawing.Size(203, 28);
            this.dtpTanggal.TabIndex = 2;
            
            // 
            // pnlWrapCariObat
            // 
            this.pnlWrapCariObat.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlWrapCariObat.Controls.Add(this.pnlBorderCariObat);
            this.pnlWrapCariObat.Location = new System.Drawing.Point(490, 5);
            this.pnlWrapCariObat.Name = "pnlWrapCariObat";
            this.pnlWrapCariObat.Padding = new System.Windows.Forms.Padding(0, 17, 0, 0);
            this.pnlWrapCariObat.Size = new System.Drawing.Size(221, 70);
            this.pnlWrapCariObat.TabIndex = 4;
            
            // 
            // pnlBorderCariObat
            // 
            this.pnlBorderCariObat.BackColor = System.Drawing.Color.White;
            this.pnlBorderCariObat.Controls.Add(this.txtCariObat);
            this.pnlBorderCariObat.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBorderCariObat.Location = new System.Drawing.Point(0, 17);
            this.pnlBorderCariObat.Name = "pnlBorderCariObat";
            this.pnlBorderCariObat.Size = new System.Drawing.Size(221, 40);
            this.pnlBorderCariObat.TabIndex = 0;
            
            // 
            // txtCariObat
            // 
            this.txtCariObat.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtCariObat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCariObat.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            this.txtCariObat.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtCariObat.Location = new System.Drawing.Point(10, 10);
            this.txtCariObat.Name = "txtCariObat";
            this.txtCariObat.Size = new System.Drawing.Size(201, 21);
            this.txtCariObat.TabIndex = 0;
            
            // 
            // btnCariObat
            // 
            this.btnCariObat.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnCariObat.AutoSize = false;
            this.btnCariObat.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnCariObat.Depth = 0;
            this.btnCariObat.HighEmphasis = true;
            this.btnCariObat.Icon = null;
            this.btnCariObat.Location = new System.Drawing.Point(721, 15);
            this.btnCariObat.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnCariObat.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnCariObat.Name = "btnCariObat";
            this.btnCariObat.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnCariObat.Size = new System.Drawing.Size(140, 48);
            this.btnCariObat.TabIndex = 5;
            this.btnCariObat.Text = "🔍 CARI (F1)";
            this.btnCariObat.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnCariObat.UseAccentColor = false;
            
            // 
            // btnDownloadTemplate
            // 
            this.btnDownloadTemplate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnDownloadTemplate.AutoSize = false;
            this.btnDownloadTemplate.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnDownloadTemplate.Depth = 0;
            this.btnDownloadTemplate.HighEmphasis = true;
            this.btnDownloadTemplate.Icon = null;
            this.btnDownloadTemplate.Location = new System.Drawing.Point(871, 15);
            this.btnDownloadTemplate.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnDownloadTemplate.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnDownloadTemplate.Name = "btnDownloadTemplate";
            this.btnDownloadTemplate.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnDownloadTemplate.Size = new System.Drawing.Size(48, 48);
            this.btnDownloadTemplate.TabIndex = 6;
            this.btnDownloadTemplate.Text = "📥";
            this.btnDownloadTemplate.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            this.btnDownloadTemplate.UseAccentColor = false;
            
            // 
            // btnImportExcel
            // 
            this.btnImportExcel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnImportExcel.AutoSize = false;
            this.btnImportExcel.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnImportExcel.Depth = 0;
            this.btnImportExcel.HighEmphasis = true;
            this.btnImportExcel.Icon = null;
            this.btnImportExcel.Location = new System.Drawing.Point(929, 15);
            this.btnImportExcel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnImportExcel.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnImportExcel.Name = "btnImportExcel";
            this.btnImportExcel.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnImportExcel.Size = new System.Drawing.Size(180, 48);
            this.btnImportExcel.TabIndex = 7;
            this.btnImportExcel.Text = "📤 IMPORT EXCEL";
            this.btnImportExcel.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            this.btnImportExcel.UseAccentColor = false;

            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.lblGrandTotal);
            this.pnlFooter.Controls.Add(this.btnBatal);
            this.pnlFooter.Controls.Add(this.btnSimpan);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(15, 565);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(1130, 80);
            this.pnlFooter.TabIndex = 0;
            
            // 
            // lblGrandTotal
            // 
            this.lblGrandTotal.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblGrandTotal.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Bold);
            this.lblGrandTotal.ForeColor = System.Drawing.Color.FromArgb(46, 125, 50);
            this.lblGrandTotal.Location = new System.Drawing.Point(369, 20);
            this.lblGrandTotal.Name = "lblGrandTotal";
            this.lblGrandTotal.Size = new System.Drawing.Size(400, 45);
            this.lblGrandTotal.TabIndex = 3;
            this.lblGrandTotal.Text = "Total Aset: Rp 0";
            this.lblGrandTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            
            // 
            // btnBatal
            // 
            this.btnBatal.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnBatal.AutoSize = false;
            this.btnBatal.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnBatal.Depth = 0;
            this.btnBatal.HighEmphasis = true;
            this.btnBatal.Icon = null;
            this.btnBatal.Location = new System.Drawing.Point(789, 20);
            this.btnBatal.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnBatal.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnBatal.Name = "btnBatal";
            this.btnBatal.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnBatal.Size = new System.Drawing.Size(130, 45);
            this.btnBatal.TabIndex = 1;
            this.btnBatal.Text = "BATAL";
            this.btnBatal.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            this.btnBatal.UseAccentColor = false;
            
            // 
            // btnSimpan
            // 
            this.btnSimpan.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnSimpan.AutoSize = false;
            this.btnSimpan.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnSimpan.Depth = 0;
            this.btnSimpan.HighEmphasis = true;
            this.btnSimpan.Icon = null;
            this.btnSimpan.Location = new System.Drawing.Point(929, 20);
            this.btnSimpan.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnSimpan.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnSimpan.Name = "btnSimpan";
            this.btnSimpan.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnSimpan.Size = new System.Drawing.Size(180, 45);
            this.btnSimpan.TabIndex = 2;
            this.btnSimpan.Text = "💾 POSTING";
            this.btnSimpan.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnSimpan.UseAccentColor = false;

            // 
            // pnlInputTop
            // 
            this.pnlInputTop.Controls.Add(this.lblTitleInput);
            this.pnlInputTop.Controls.Add(this.btnKembali);
            this.pnlInputTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlInputTop.Location = new System.Drawing.Point(20, 20);
            this.pnlInputTop.Name = "pnlInputTop";
            this.pnlInputTop.Size = new System.Drawing.Size(1160, 50);
            this.pnlInputTop.TabIndex = 0;
            
            // 
            // lblTitleInput
            // 
            this.lblTitleInput.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold);
            this.lblTitleInput.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lblTitleInput.Location = new System.Drawing.Point(0, 0);
            this.lblTitleInput.Name = "lblTitleInput";
            this.lblTitleInput.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.lblTitleInput.Size = new System.Drawing.Size(400, 40);
            this.lblTitleInput.TabIndex = 0;
            this.lblTitleInput.Text = "         Input Saldo Awal";
            this.lblTitleInput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            
            // 
            // btnKembali
            // 
            this.btnKembali.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnKembali.AutoSize = false;
            this.btnKembali.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnKembali.Depth = 0;
            this.btnKembali.HighEmphasis = true;
            this.btnKembali.Icon = null;
            this.btnKembali.Location = new System.Drawing.Point(999, 8);
            this.btnKembali.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnKembali.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnKembali.Name = "btnKembali";
            this.btnKembali.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnKembali.Size = new System.Drawing.Size(140, 36);
            this.btnKembali.TabIndex = 1;
            this.btnKembali.Text = "🔙 KEMBALI";
            this.btnKembali.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            this.btnKembali.UseAccentColor = false;

            // 
            // dtpGridED
            // 
            this.dtpGridED.CustomFormat = "yyyy-MM-dd";
            this.dtpGridED.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpGridED.Location = new System.Drawing.Point(0, 0);
            this.dtpGridED.Name = "dtpGridED";
            this.dtpGridED.Size = new System.Drawing.Size(200, 22);
            this.dtpGridED.TabIndex = 3;
            this.dtpGridED.Visible = false;

            // 
            // Frm_SaldoAwal
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1200, 750);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.dtpGridED);
            this.Name = "Frm_SaldoAwal";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "Saldo Awal Persediaan";
            
            this.pnlMain.ResumeLayout(false);
            this.pnlRiwayat.ResumeLayout(false);
            this.cardRiwayat.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.pnlGridFooter.ResumeLayout(false);
            this.pnlPagingControls.ResumeLayout(false);
            this.pnlPagingControls.PerformLayout();
            this.pnlRiwayatHeader.ResumeLayout(false);
            this.pnlRiwayatHeader.PerformLayout();
            this.pnlWrapCari.ResumeLayout(false);
            this.pnlBorderCari.ResumeLayout(false);
            this.pnlBorderCari.PerformLayout();
            this.pnlButtonWrapper.ResumeLayout(false);
            this.pnlInput.ResumeLayout(false);
            this.cardInput.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
            this.pnlInputHeader.ResumeLayout(false);
            this.pnlInputHeader.PerformLayout();
            this.pnlWrapNoBukti.ResumeLayout(false);
            this.pnlWrapNoBukti.PerformLayout();
            this.pnlBorderNoBukti.ResumeLayout(false);
            this.pnlBorderNoBukti.PerformLayout();
            this.pnlWrapCariObat.ResumeLayout(false);
            this.pnlBorderCariObat.ResumeLayout(false);
            this.pnlBorderCariObat.PerformLayout();
            this.pnlFooter.ResumeLayout(false);
            this.pnlInputTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlRiwayat;
        private System.Windows.Forms.Panel pnlInput;
        
        private System.Windows.Forms.TableLayoutPanel pnlRiwayatHeader;
        private System.Windows.Forms.Panel pnlButtonWrapper;
        private System.Windows.Forms.Panel pnlWrapCari;
        private System.Windows.Forms.Panel pnlBorderCari;
        private System.Windows.Forms.Label lblTitleRiwayat;
        private System.Windows.Forms.TextBox txtCari;
        private MaterialSkin.Controls.MaterialButton btnTambahDoc;
        private MaterialSkin.Controls.MaterialCard cardRiwayat;
        private System.Windows.Forms.DataGridView dgvData;
        
        private System.Windows.Forms.Panel pnlGridFooter;
        private System.Windows.Forms.Label lblPaginationInfo;
        private System.Windows.Forms.Panel pnlPagingControls;
        private System.Windows.Forms.TextBox txtHalaman;
        private System.Windows.Forms.Label lblHalaman;
        private System.Windows.Forms.Label lblDari;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Button btnNext;
        
        // CONTROLS FOR INPUT
        private MaterialSkin.Controls.MaterialCard cardInput;
        private System.Windows.Forms.Panel pnlInputTop;
        private System.Windows.Forms.Label lblTitleInput;
        private MaterialSkin.Controls.MaterialButton btnKembali;
        private System.Windows.Forms.Panel pnlInputHeader;
        
        private System.Windows.Forms.Panel pnlWrapNoBukti;
        private System.Windows.Forms.Panel pnlBorderNoBukti;
        private System.Windows.Forms.TextBox txtNoBukti;
        private System.Windows.Forms.Label lblNoBuktiHint;
        
        private System.Windows.Forms.Label lblTgl;
        private System.Windows.Forms.DateTimePicker dtpTanggal;
        
        private System.Windows.Forms.Panel pnlWrapCariObat;
        private System.Windows.Forms.Panel pnlBorderCariObat;
        private System.Windows.Forms.TextBox txtCariObat;
        
        private MaterialSkin.Controls.MaterialButton btnCariObat;
        private MaterialSkin.Controls.MaterialButton btnDownloadTemplate;
        private MaterialSkin.Controls.MaterialButton btnImportExcel;
        private MaterialSkin.Controls.MaterialProgressBar progressBarSave;
        private System.Windows.Forms.ToolTip toolTipHint;
        
        private System.Windows.Forms.DataGridView dgvDetail;
        
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Label lblGrandTotal;
        private MaterialSkin.Controls.MaterialButton btnBatal;
        private MaterialSkin.Controls.MaterialButton btnSimpan;

        private System.Windows.Forms.DateTimePicker dtpGridED;
    }
}
