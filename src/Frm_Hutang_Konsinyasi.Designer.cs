namespace GalsaNo
{
    partial class Frm_Hutang_Konsinyasi
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlMainBackground = new System.Windows.Forms.Panel();
            this.pnlGridContainer = new MaterialSkin.Controls.MaterialCard();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.pnlGridFooter = new System.Windows.Forms.Panel();
            this.pnlHeaderSpacer = new System.Windows.Forms.Panel();
            this.tableLayoutPanelHeader = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlSearchWrapper = new System.Windows.Forms.Panel();
            this.pnlBorderCari = new System.Windows.Forms.Panel();
            this.txtCari = new System.Windows.Forms.TextBox();
            this.pnlButtonWrapper = new System.Windows.Forms.Panel();
            this.btnRiwayat = new MaterialSkin.Controls.MaterialButton();
            this.pnlPopupContainer = new System.Windows.Forms.Panel();
            this.pnlPopupBody = new System.Windows.Forms.Panel();
            this.lblTitleSupplier = new System.Windows.Forms.Label();
            this.lblValSupplier = new System.Windows.Forms.Label();
            this.lblTitleTotalHutang = new System.Windows.Forms.Label();
            this.lblValTotalHutang = new System.Windows.Forms.Label();
            this.lblTitleSisaHutang = new System.Windows.Forms.Label();
            this.lblValSisaHutang = new System.Windows.Forms.Label();
            this.pnlDivider = new System.Windows.Forms.Panel();
            this.lblNoBukti = new System.Windows.Forms.Label();
            this.lblNoKwitansi = new System.Windows.Forms.Label();
            this.lblTanggal = new System.Windows.Forms.Label();
            this.lblPenerima = new System.Windows.Forms.Label();
            this.lblMetode = new System.Windows.Forms.Label();
            this.lblKas = new System.Windows.Forms.Label();
            this.lblJumlahBayar = new System.Windows.Forms.Label();
            this.lblKeterangan = new System.Windows.Forms.Label();
            this.pnlBorderNoBukti = new System.Windows.Forms.Panel();
            this.txtNoBukti = new System.Windows.Forms.TextBox();
            this.pnlBorderNoKwitansi = new System.Windows.Forms.Panel();
            this.txtNoKwitansi = new System.Windows.Forms.TextBox();
            this.dtpTanggal = new System.Windows.Forms.DateTimePicker();
            this.pnlBorderPenerima = new System.Windows.Forms.Panel();
            this.txtPenerima = new System.Windows.Forms.TextBox();
            this.cmbMetodeBayar = new System.Windows.Forms.ComboBox();
            this.cmbAkunKas = new System.Windows.Forms.ComboBox();
            this.pnlBorderJumlahBayar = new System.Windows.Forms.Panel();
            this.txtJumlahBayar = new System.Windows.Forms.TextBox();
            this.pnlBorderKeterangan = new System.Windows.Forms.Panel();
            this.txtKeterangan = new System.Windows.Forms.TextBox();
            this.pnlPopupFooter = new System.Windows.Forms.Panel();
            this.btnBatal = new MaterialSkin.Controls.MaterialButton();
            this.btnSimpan = new MaterialSkin.Controls.MaterialButton();
            this.progressBarSave = new MaterialSkin.Controls.MaterialProgressBar();
            this.pnlPopupHeader = new System.Windows.Forms.Panel();
            this.lblPopupTitle = new System.Windows.Forms.Label();

            this.pnlMainBackground.SuspendLayout();
            this.pnlGridContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.tableLayoutPanelHeader.SuspendLayout();
            this.pnlSearchWrapper.SuspendLayout();
            this.pnlBorderCari.SuspendLayout();
            this.pnlButtonWrapper.SuspendLayout();
            this.pnlPopupContainer.SuspendLayout();
            this.pnlPopupBody.SuspendLayout();
            this.pnlBorderNoBukti.SuspendLayout();
            this.pnlBorderNoKwitansi.SuspendLayout();
            this.pnlBorderPenerima.SuspendLayout();
            this.pnlBorderJumlahBayar.SuspendLayout();
            this.pnlBorderKeterangan.SuspendLayout();
            this.pnlPopupFooter.SuspendLayout();
            this.pnlPopupHeader.SuspendLayout();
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
            this.pnlMainBackground.Location = new System.Drawing.Point(3, 64);
            this.pnlMainBackground.Name = "pnlMainBackground";
            this.pnlMainBackground.Padding = new System.Windows.Forms.Padding(20);
            this.pnlMainBackground.Size = new System.Drawing.Size(1244, 783);
            this.pnlMainBackground.TabIndex = 0;

            // 
            // tableLayoutPanelHeader
            // 
            this.tableLayoutPanelHeader.ColumnCount = 3;
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelHeader.Controls.Add(this.lblTitle, 0, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.pnlSearchWrapper, 1, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.pnlButtonWrapper, 2, 0);
            this.tableLayoutPanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelHeader.Location = new System.Drawing.Point(20, 20);
            this.tableLayoutPanelHeader.Name = "tableLayoutPanelHeader";
            this.tableLayoutPanelHeader.RowCount = 1;
            this.tableLayoutPanelHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelHeader.Size = new System.Drawing.Size(1204, 70);
            this.tableLayoutPanelHeader.TabIndex = 0;

            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lblTitle.Location = new System.Drawing.Point(3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(400, 70);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "         Hutang Konsinyasi";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 
            // pnlSearchWrapper
            // 
            this.pnlSearchWrapper.Controls.Add(this.pnlBorderCari);
            this.pnlSearchWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSearchWrapper.Location = new System.Drawing.Point(406, 3);
            this.pnlSearchWrapper.Name = "pnlSearchWrapper";
            this.pnlSearchWrapper.Padding = new System.Windows.Forms.Padding(10, 10, 20, 10);
            this.pnlSearchWrapper.Size = new System.Drawing.Size(545, 64);
            this.pnlSearchWrapper.TabIndex = 1;

            // 
            // pnlBorderCari
            // 
            this.pnlBorderCari.BackColor = System.Drawing.Color.White;
            this.pnlBorderCari.Controls.Add(this.txtCari);
            this.pnlBorderCari.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBorderCari.Location = new System.Drawing.Point(10, 10);
            this.pnlBorderCari.Name = "pnlBorderCari";
            this.pnlBorderCari.Size = new System.Drawing.Size(515, 44);
            this.pnlBorderCari.TabIndex = 0;

            // 
            // txtCari
            // 
            this.txtCari.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtCari.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCari.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            this.txtCari.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtCari.Location = new System.Drawing.Point(12, 10);
            this.txtCari.Name = "txtCari";
            this.txtCari.Size = new System.Drawing.Size(490, 26);
            this.txtCari.TabIndex = 0;

            // 
            // pnlButtonWrapper
            // 
            this.pnlButtonWrapper.Controls.Add(this.btnRiwayat);
            this.pnlButtonWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlButtonWrapper.Location = new System.Drawing.Point(954, 3);
            this.pnlButtonWrapper.Name = "pnlButtonWrapper";
            this.pnlButtonWrapper.Size = new System.Drawing.Size(247, 64);
            this.pnlButtonWrapper.TabIndex = 2;

            // 
            // btnRiwayat
            // 
            this.btnRiwayat.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnRiwayat.AutoSize = false;
            this.btnRiwayat.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnRiwayat.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnRiwayat.Depth = 0;
            this.btnRiwayat.HighEmphasis = true;
            this.btnRiwayat.Icon = null;
            this.btnRiwayat.Location = new System.Drawing.Point(15, 12);
            this.btnRiwayat.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnRiwayat.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnRiwayat.Name = "btnRiwayat";
            this.btnRiwayat.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnRiwayat.Size = new System.Drawing.Size(225, 40);
            this.btnRiwayat.TabIndex = 2;
            this.btnRiwayat.Text = "📋 HISTORI PEMBAYARAN";
            this.btnRiwayat.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnRiwayat.UseAccentColor = false;

            // 
            // pnlHeaderSpacer
            // 
            this.pnlHeaderSpacer.BackColor = System.Drawing.Color.Transparent;
            this.pnlHeaderSpacer.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeaderSpacer.Location = new System.Drawing.Point(20, 90);
            this.pnlHeaderSpacer.Name = "pnlHeaderSpacer";
            this.pnlHeaderSpacer.Size = new System.Drawing.Size(1204, 15);
            this.pnlHeaderSpacer.TabIndex = 3;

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
            this.pnlGridContainer.Padding = new System.Windows.Forms.Padding(14);
            this.pnlGridContainer.Size = new System.Drawing.Size(1204, 658);
            this.pnlGridContainer.TabIndex = 1;

            // 
            // dgvData
            // 
            this.dgvData.BackgroundColor = System.Drawing.Color.White;
            this.dgvData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Location = new System.Drawing.Point(14, 14);
            this.dgvData.Name = "dgvData";
            this.dgvData.RowHeadersWidth = 51;
            this.dgvData.Size = new System.Drawing.Size(1176, 580);
            this.dgvData.TabIndex = 0;

            // 
            // pnlGridFooter
            // 
            this.pnlGridFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlGridFooter.Location = new System.Drawing.Point(14, 594);
            this.pnlGridFooter.Name = "pnlGridFooter";
            this.pnlGridFooter.Size = new System.Drawing.Size(1176, 50);
            this.pnlGridFooter.TabIndex = 1;

            // 
            // pnlPopupContainer
            // 
            this.pnlPopupContainer.BackColor = System.Drawing.Color.White;
            this.pnlPopupContainer.Controls.Add(this.pnlPopupBody);
            this.pnlPopupContainer.Controls.Add(this.pnlPopupFooter);
            this.pnlPopupContainer.Controls.Add(this.pnlPopupHeader);
            this.pnlPopupContainer.Location = new System.Drawing.Point(180, 20);
            this.pnlPopupContainer.Name = "pnlPopupContainer";
            this.pnlPopupContainer.Size = new System.Drawing.Size(860, 680);
            this.pnlPopupContainer.TabIndex = 2;
            this.pnlPopupContainer.Visible = false;

            // 
            // pnlPopupBody
            // 
            this.pnlPopupBody.AutoScroll = true;
            this.pnlPopupBody.Controls.Add(this.lblTitleSupplier);
            this.pnlPopupBody.Controls.Add(this.lblValSupplier);
            this.pnlPopupBody.Controls.Add(this.lblTitleTotalHutang);
            this.pnlPopupBody.Controls.Add(this.lblValTotalHutang);
            this.pnlPopupBody.Controls.Add(this.lblTitleSisaHutang);
            this.pnlPopupBody.Controls.Add(this.lblValSisaHutang);
            this.pnlPopupBody.Controls.Add(this.pnlDivider);
            this.pnlPopupBody.Controls.Add(this.lblNoBukti);
            this.pnlPopupBody.Controls.Add(this.pnlBorderNoBukti);
            this.pnlPopupBody.Controls.Add(this.lblTanggal);
            this.pnlPopupBody.Controls.Add(this.dtpTanggal);
            this.pnlPopupBody.Controls.Add(this.lblNoKwitansi);
            this.pnlPopupBody.Controls.Add(this.pnlBorderNoKwitansi);
            this.pnlPopupBody.Controls.Add(this.lblPenerima);
            this.pnlPopupBody.Controls.Add(this.pnlBorderPenerima);
            this.pnlPopupBody.Controls.Add(this.lblKas);
            this.pnlPopupBody.Controls.Add(this.cmbAkunKas);
            this.pnlPopupBody.Controls.Add(this.lblMetode);
            this.pnlPopupBody.Controls.Add(this.cmbMetodeBayar);
            this.pnlPopupBody.Controls.Add(this.lblKeterangan);
            this.pnlPopupBody.Controls.Add(this.pnlBorderKeterangan);
            this.pnlPopupBody.Controls.Add(this.lblJumlahBayar);
            this.pnlPopupBody.Controls.Add(this.pnlBorderJumlahBayar);
            this.pnlPopupBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPopupBody.Location = new System.Drawing.Point(0, 60);
            this.pnlPopupBody.Name = "pnlPopupBody";
            this.pnlPopupBody.Padding = new System.Windows.Forms.Padding(30);
            this.pnlPopupBody.Size = new System.Drawing.Size(858, 532);
            this.pnlPopupBody.TabIndex = 1;

            // 
            // lblTitleSupplier
            // 
            this.lblTitleSupplier.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.lblTitleSupplier.ForeColor = System.Drawing.Color.DimGray;
            this.lblTitleSupplier.Location = new System.Drawing.Point(30, 30);
            this.lblTitleSupplier.Size = new System.Drawing.Size(790, 20);
            this.lblTitleSupplier.Text = "Nama Penitip / Supplier Konsinyasi";

            // 
            // lblValSupplier
            // 
            this.lblValSupplier.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblValSupplier.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lblValSupplier.Location = new System.Drawing.Point(30, 50);
            this.lblValSupplier.Size = new System.Drawing.Size(790, 25);

            // 
            // lblTitleTotalHutang
            // 
            this.lblTitleTotalHutang.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.lblTitleTotalHutang.ForeColor = System.Drawing.Color.DimGray;
            this.lblTitleTotalHutang.Location = new System.Drawing.Point(30, 85);
            this.lblTitleTotalHutang.Size = new System.Drawing.Size(380, 20);
            this.lblTitleTotalHutang.Text = "Total Barang Laku (Hutang Konsinyasi)";

            // 
            // lblValTotalHutang
            // 
            this.lblValTotalHutang.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblValTotalHutang.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lblValTotalHutang.Location = new System.Drawing.Point(30, 105);
            this.lblValTotalHutang.Size = new System.Drawing.Size(380, 25);

            // 
            // lblTitleSisaHutang
            // 
            this.lblTitleSisaHutang.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.lblTitleSisaHutang.ForeColor = System.Drawing.Color.DimGray;
            this.lblTitleSisaHutang.Location = new System.Drawing.Point(440, 85);
            this.lblTitleSisaHutang.Size = new System.Drawing.Size(380, 20);
            this.lblTitleSisaHutang.Text = "Sisa Tagihan Belum Dibayar";

            // 
            // lblValSisaHutang
            // 
            this.lblValSisaHutang.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblValSisaHutang.ForeColor = System.Drawing.Color.FromArgb(231, 76, 60);
            this.lblValSisaHutang.Location = new System.Drawing.Point(440, 105);
            this.lblValSisaHutang.Size = new System.Drawing.Size(380, 25);

            // 
            // pnlDivider
            // 
            this.pnlDivider.BackColor = System.Drawing.Color.FromArgb(230, 235, 240);
            this.pnlDivider.Location = new System.Drawing.Point(30, 145);
            this.pnlDivider.Size = new System.Drawing.Size(790, 2);

            // 
            // lblNoBukti
            // 
            this.lblNoBukti.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.lblNoBukti.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblNoBukti.Location = new System.Drawing.Point(30, 165);
            this.lblNoBukti.Size = new System.Drawing.Size(380, 20);
            this.lblNoBukti.Text = "No. BKK (Internal Apotek) *";

            // 
            // pnlBorderNoBukti
            // 
            this.pnlBorderNoBukti.BackColor = System.Drawing.Color.White;
            this.pnlBorderNoBukti.Controls.Add(this.txtNoBukti);
            this.pnlBorderNoBukti.Location = new System.Drawing.Point(30, 190);
            this.pnlBorderNoBukti.Size = new System.Drawing.Size(380, 42);

            // 
            // txtNoBukti
            // 
            this.txtNoBukti.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtNoBukti.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNoBukti.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            this.txtNoBukti.Location = new System.Drawing.Point(12, 10);
            this.txtNoBukti.Size = new System.Drawing.Size(356, 21);

            // 
            // lblTanggal
            // 
            this.lblTanggal.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.lblTanggal.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblTanggal.Location = new System.Drawing.Point(440, 165);
            this.lblTanggal.Size = new System.Drawing.Size(380, 20);
            this.lblTanggal.Text = "Tanggal Pembayaran";

            // 
            // dtpTanggal
            // 
            this.dtpTanggal.Font = new System.Drawing.Font("Segoe UI", 12.5F);
            this.dtpTanggal.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTanggal.Location = new System.Drawing.Point(440, 190);
            this.dtpTanggal.Size = new System.Drawing.Size(380, 35);

            // 
            // lblNoKwitansi
            // 
            this.lblNoKwitansi.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.lblNoKwitansi.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblNoKwitansi.Location = new System.Drawing.Point(30, 245);
            this.lblNoKwitansi.Size = new System.Drawing.Size(380, 20);
            this.lblNoKwitansi.Text = "No. Kwitansi Konsinyasi (Bisa Edit) *";

            // 
            // pnlBorderNoKwitansi
            // 
            this.pnlBorderNoKwitansi.BackColor = System.Drawing.Color.White;
            this.pnlBorderNoKwitansi.Controls.Add(this.txtNoKwitansi);
            this.pnlBorderNoKwitansi.Location = new System.Drawing.Point(30, 270);
            this.pnlBorderNoKwitansi.Size = new System.Drawing.Size(380, 42);

            // 
            // txtNoKwitansi
            // 
            this.txtNoKwitansi.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtNoKwitansi.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNoKwitansi.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            this.txtNoKwitansi.Location = new System.Drawing.Point(12, 10);
            this.txtNoKwitansi.Size = new System.Drawing.Size(356, 21);

            // 
            // lblPenerima
            // 
            this.lblPenerima.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.lblPenerima.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblPenerima.Location = new System.Drawing.Point(440, 245);
            this.lblPenerima.Size = new System.Drawing.Size(380, 20);
            this.lblPenerima.Text = "Nama Penerima Uang / Sales";

            // 
            // pnlBorderPenerima
            // 
            this.pnlBorderPenerima.BackColor = System.Drawing.Color.White;
            this.pnlBorderPenerima.Controls.Add(this.txtPenerima);
            this.pnlBorderPenerima.Location = new System.Drawing.Point(440, 270);
            this.pnlBorderPenerima.Size = new System.Drawing.Size(380, 42);

            // 
            // txtPenerima
            // 
            this.txtPenerima.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtPenerima.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPenerima.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            this.txtPenerima.Location = new System.Drawing.Point(12, 10);
            this.txtPenerima.Size = new System.Drawing.Size(356, 21);

            // 
            // lblKas
            // 
            this.lblKas.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.lblKas.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblKas.Location = new System.Drawing.Point(30, 325);
            this.lblKas.Size = new System.Drawing.Size(380, 20);
            this.lblKas.Text = "Pilih Kas Pembayaran *";

            // 
            // cmbAkunKas
            // 
            this.cmbAkunKas.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbAkunKas.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbAkunKas.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.cmbAkunKas.FormattingEnabled = true;
            this.cmbAkunKas.Location = new System.Drawing.Point(30, 350);
            this.cmbAkunKas.Size = new System.Drawing.Size(380, 36);

            // 
            // lblMetode
            // 
            this.lblMetode.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.lblMetode.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblMetode.Location = new System.Drawing.Point(440, 325);
            this.lblMetode.Size = new System.Drawing.Size(380, 20);
            this.lblMetode.Text = "Metode Bayar *";

            // 
            // cmbMetodeBayar
            // 
            this.cmbMetodeBayar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMetodeBayar.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            this.cmbMetodeBayar.FormattingEnabled = true;
            this.cmbMetodeBayar.Items.AddRange(new object[] { "TRANSFER BANK", "CASH / TUNAI", "GIRO / CEK" });
            this.cmbMetodeBayar.Location = new System.Drawing.Point(440, 350);
            this.cmbMetodeBayar.Size = new System.Drawing.Size(380, 38);

            // 
            // lblKeterangan
            // 
            this.lblKeterangan.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.lblKeterangan.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblKeterangan.Location = new System.Drawing.Point(30, 405);
            this.lblKeterangan.Size = new System.Drawing.Size(380, 20);
            this.lblKeterangan.Text = "Keterangan / Catatan Ekstra";

            // 
            // pnlBorderKeterangan
            // 
            this.pnlBorderKeterangan.BackColor = System.Drawing.Color.White;
            this.pnlBorderKeterangan.Controls.Add(this.txtKeterangan);
            this.pnlBorderKeterangan.Location = new System.Drawing.Point(30, 430);
            this.pnlBorderKeterangan.Size = new System.Drawing.Size(380, 80);

            // 
            // txtKeterangan
            // 
            this.txtKeterangan.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtKeterangan.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtKeterangan.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            this.txtKeterangan.Multiline = true;
            this.txtKeterangan.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtKeterangan.Location = new System.Drawing.Point(12, 10);
            this.txtKeterangan.Size = new System.Drawing.Size(356, 60);

            // 
            // lblJumlahBayar
            // 
            this.lblJumlahBayar.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.lblJumlahBayar.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblJumlahBayar.Location = new System.Drawing.Point(440, 405);
            this.lblJumlahBayar.Size = new System.Drawing.Size(380, 20);
            this.lblJumlahBayar.Text = "Nominal Dibayarkan (*)";

            // 
            // pnlBorderJumlahBayar
            // 
            this.pnlBorderJumlahBayar.BackColor = System.Drawing.Color.White;
            this.pnlBorderJumlahBayar.Controls.Add(this.txtJumlahBayar);
            this.pnlBorderJumlahBayar.Location = new System.Drawing.Point(440, 430);
            this.pnlBorderJumlahBayar.Size = new System.Drawing.Size(380, 60);

            // 
            // txtJumlahBayar
            // 
            this.txtJumlahBayar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtJumlahBayar.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtJumlahBayar.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold);
            this.txtJumlahBayar.ForeColor = System.Drawing.Color.FromArgb(46, 204, 113);
            this.txtJumlahBayar.Location = new System.Drawing.Point(12, 13);
            this.txtJumlahBayar.Size = new System.Drawing.Size(356, 32);

            // 
            // pnlPopupFooter
            // 
            this.pnlPopupFooter.BackColor = System.Drawing.Color.FromArgb(248, 249, 250);
            this.pnlPopupFooter.Controls.Add(this.btnBatal);
            this.pnlPopupFooter.Controls.Add(this.btnSimpan);
            this.pnlPopupFooter.Controls.Add(this.progressBarSave);
            this.pnlPopupFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPopupFooter.Location = new System.Drawing.Point(0, 592);
            this.pnlPopupFooter.Name = "pnlPopupFooter";
            this.pnlPopupFooter.Size = new System.Drawing.Size(858, 88);
            this.pnlPopupFooter.TabIndex = 2;

            // 
            // btnBatal
            // 
            this.btnBatal.AutoSize = false;
            this.btnBatal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnBatal.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnBatal.Depth = 0;
            this.btnBatal.HighEmphasis = true;
            this.btnBatal.Icon = null;
            this.btnBatal.Location = new System.Drawing.Point(490, 20);
            this.btnBatal.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnBatal.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnBatal.Name = "btnBatal";
            this.btnBatal.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnBatal.Size = new System.Drawing.Size(150, 48);
            this.btnBatal.TabIndex = 1;
            this.btnBatal.Text = "BATAL";
            this.btnBatal.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            this.btnBatal.UseAccentColor = false;

            // 
            // btnSimpan
            // 
            this.btnSimpan.AutoSize = false;
            this.btnSimpan.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSimpan.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnSimpan.Depth = 0;
            this.btnSimpan.HighEmphasis = true;
            this.btnSimpan.Icon = null;
            this.btnSimpan.Location = new System.Drawing.Point(650, 20);
            this.btnSimpan.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnSimpan.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnSimpan.Name = "btnSimpan";
            this.btnSimpan.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnSimpan.Size = new System.Drawing.Size(180, 48);
            this.btnSimpan.TabIndex = 2;
            this.btnSimpan.Text = "💾 PROSES BAYAR";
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
            this.progressBarSave.Size = new System.Drawing.Size(858, 5);
            this.progressBarSave.TabIndex = 3;
            this.progressBarSave.Visible = false;

            // 
            // pnlPopupHeader
            // 
            this.pnlPopupHeader.BackColor = System.Drawing.Color.FromArgb(44, 51, 56);
            this.pnlPopupHeader.Controls.Add(this.lblPopupTitle);
            this.pnlPopupHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPopupHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlPopupHeader.Name = "pnlPopupHeader";
            this.pnlPopupHeader.Size = new System.Drawing.Size(858, 60);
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
            this.lblPopupTitle.Size = new System.Drawing.Size(858, 60);
            this.lblPopupTitle.TabIndex = 0;
            this.lblPopupTitle.Text = "Form Pembayaran Hutang Konsinyasi";
            this.lblPopupTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // 
            // Frm_Hutang_Konsinyasi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.ClientSize = new System.Drawing.Size(1250, 850);
            this.Controls.Add(this.pnlMainBackground);
            this.Name = "Frm_Hutang_Konsinyasi";
            this.Text = "Pelunasan Hutang Konsinyasi PBF";

            this.pnlMainBackground.ResumeLayout(false);
            this.pnlGridContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.tableLayoutPanelHeader.ResumeLayout(false);
            this.pnlSearchWrapper.ResumeLayout(false);
            this.pnlBorderCari.ResumeLayout(false);
            this.pnlBorderCari.PerformLayout();
            this.pnlButtonWrapper.ResumeLayout(false);
            this.pnlPopupContainer.ResumeLayout(false);
            this.pnlPopupBody.ResumeLayout(false);
            this.pnlPopupBody.PerformLayout();
            this.pnlBorderNoBukti.ResumeLayout(false);
            this.pnlBorderNoBukti.PerformLayout();
            this.pnlBorderNoKwitansi.ResumeLayout(false);
            this.pnlBorderNoKwitansi.PerformLayout();
            this.pnlBorderPenerima.ResumeLayout(false);
            this.pnlBorderPenerima.PerformLayout();
            this.pnlBorderJumlahBayar.ResumeLayout(false);
            this.pnlBorderJumlahBayar.PerformLayout();
            this.pnlBorderKeterangan.ResumeLayout(false);
            this.pnlBorderKeterangan.PerformLayout();
            this.pnlPopupFooter.ResumeLayout(false);
            this.pnlPopupHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlMainBackground;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelHeader;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlSearchWrapper;
        private System.Windows.Forms.Panel pnlBorderCari;
        private System.Windows.Forms.TextBox txtCari;
        private System.Windows.Forms.Panel pnlButtonWrapper;
        private MaterialSkin.Controls.MaterialButton btnRiwayat;
        private System.Windows.Forms.Panel pnlHeaderSpacer;
        private MaterialSkin.Controls.MaterialCard pnlGridContainer;
        private System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.Panel pnlGridFooter;
        private System.Windows.Forms.Panel pnlPopupContainer;
        private System.Windows.Forms.Panel pnlPopupHeader;
        private System.Windows.Forms.Label lblPopupTitle;
        private System.Windows.Forms.Panel pnlPopupBody;
        private System.Windows.Forms.Panel pnlPopupFooter;
        private MaterialSkin.Controls.MaterialButton btnBatal;
        private MaterialSkin.Controls.MaterialButton btnSimpan;
        private MaterialSkin.Controls.MaterialProgressBar progressBarSave;
        private System.Windows.Forms.Label lblTitleSupplier;
        private System.Windows.Forms.Label lblValSupplier;
        private System.Windows.Forms.Label lblTitleTotalHutang;
        private System.Windows.Forms.Label lblValTotalHutang;
        private System.Windows.Forms.Label lblTitleSisaHutang;
        private System.Windows.Forms.Label lblValSisaHutang;
        private System.Windows.Forms.Panel pnlDivider;
        private System.Windows.Forms.Label lblNoBukti;
        private System.Windows.Forms.Label lblNoKwitansi;
        private System.Windows.Forms.Label lblTanggal;
        private System.Windows.Forms.Label lblPenerima;
        private System.Windows.Forms.Label lblMetode;
        private System.Windows.Forms.Label lblKas;
        private System.Windows.Forms.Label lblJumlahBayar;
        private System.Windows.Forms.Label lblKeterangan;
        private System.Windows.Forms.Panel pnlBorderNoBukti;
        private System.Windows.Forms.TextBox txtNoBukti;
        private System.Windows.Forms.Panel pnlBorderNoKwitansi;
        private System.Windows.Forms.TextBox txtNoKwitansi;
        private System.Windows.Forms.DateTimePicker dtpTanggal;
        private System.Windows.Forms.Panel pnlBorderPenerima;
        private System.Windows.Forms.TextBox txtPenerima;
        private System.Windows.Forms.ComboBox cmbAkunKas;
        private System.Windows.Forms.ComboBox cmbMetodeBayar;
        private System.Windows.Forms.Panel pnlBorderJumlahBayar;
        private System.Windows.Forms.TextBox txtJumlahBayar;
        private System.Windows.Forms.Panel pnlBorderKeterangan;
        private System.Windows.Forms.TextBox txtKeterangan;
    }
}
