namespace GalsaNo
{
    partial class Frm_SuratPesanan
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
            this.pnlRiwayat = new System.Windows.Forms.Panel();
            this.cardGridRiwayat = new MaterialSkin.Controls.MaterialCard();
            this.dgvRiwayat = new System.Windows.Forms.DataGridView();
            this.pnlRiwayatSubHeader = new System.Windows.Forms.Panel();
            this.pnlWrapCariRiwayat = new System.Windows.Forms.Panel();
            this.pnlBorderCariRiwayat = new System.Windows.Forms.Panel();
            this.txtCariRiwayat = new System.Windows.Forms.TextBox();
            this.pnlButtonWrapRiwayat = new System.Windows.Forms.Panel();
            this.btnTambahSP = new MaterialSkin.Controls.MaterialButton();
            this.tableLayoutPanelRiwayatHeader = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitleRiwayat = new System.Windows.Forms.Label();
            this.pnlFilterDate = new System.Windows.Forms.Panel();
            this.dtpFilterAwal = new System.Windows.Forms.DateTimePicker();
            this.lblSampai = new System.Windows.Forms.Label();
            this.dtpFilterAkhir = new System.Windows.Forms.DateTimePicker();
            this.btnFilterRiwayat = new MaterialSkin.Controls.MaterialButton();
            this.pnlInputSP = new System.Windows.Forms.Panel();
            this.cardGridKeranjang = new MaterialSkin.Controls.MaterialCard();
            this.dgvKeranjang = new System.Windows.Forms.DataGridView();
            this.pnlSummaryFooter = new System.Windows.Forms.Panel();
            this.lblTotalItemValue = new System.Windows.Forms.Label();
            this.lblTotalItemTitle = new System.Windows.Forms.Label();
            this.lblEstimasiValue = new System.Windows.Forms.Label();
            this.lblEstimasiTitle = new System.Windows.Forms.Label();
            this.btnSimpanSP = new MaterialSkin.Controls.MaterialButton();
            this.cardHeaderSP = new MaterialSkin.Controls.MaterialCard();
            this.wrapNoSP = new System.Windows.Forms.Panel();
            this.pnlBorderNoSP = new System.Windows.Forms.Panel();
            this.txtNoSP = new System.Windows.Forms.TextBox();
            this.lblNoSP = new System.Windows.Forms.Label();
            this.wrapTanggalSP = new System.Windows.Forms.Panel();
            this.pnlBorderTanggalSP = new System.Windows.Forms.Panel();
            this.dtpTanggalSP = new System.Windows.Forms.DateTimePicker();
            this.lblTglSP = new System.Windows.Forms.Label();
            this.wrapSupplier = new System.Windows.Forms.Panel();
            this.pnlBorderSupplier = new System.Windows.Forms.Panel();
            this.cmbSupplier = new System.Windows.Forms.ComboBox();
            this.lblSupplierTitle = new System.Windows.Forms.Label();
            this.btnTambahSupplier = new MaterialSkin.Controls.MaterialButton();
            this.wrapCariObat = new System.Windows.Forms.Panel();
            this.pnlBorderCariObat = new System.Windows.Forms.Panel();
            this.txtCariObat = new System.Windows.Forms.TextBox();
            this.lblCariObat = new System.Windows.Forms.Label();
            this.btnCariObatF1 = new MaterialSkin.Controls.MaterialButton();
            this.tableLayoutPanelEntryHeader = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitleEntry = new System.Windows.Forms.Label();
            this.pnlEntrySpacer = new System.Windows.Forms.Panel();
            this.pnlEntryButtonWrap = new System.Windows.Forms.Panel();
            this.btnKembaliRiwayat = new MaterialSkin.Controls.MaterialButton();
            this.pnlMainBackground.SuspendLayout();
            this.pnlRiwayat.SuspendLayout();
            this.cardGridRiwayat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRiwayat)).BeginInit();
            this.pnlRiwayatSubHeader.SuspendLayout();
            this.pnlWrapCariRiwayat.SuspendLayout();
            this.pnlBorderCariRiwayat.SuspendLayout();
            this.pnlButtonWrapRiwayat.SuspendLayout();
            this.tableLayoutPanelRiwayatHeader.SuspendLayout();
            this.pnlFilterDate.SuspendLayout();
            this.pnlInputSP.SuspendLayout();
            this.cardGridKeranjang.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKeranjang)).BeginInit();
            this.pnlSummaryFooter.SuspendLayout();
            this.cardHeaderSP.SuspendLayout();
            this.wrapNoSP.SuspendLayout();
            this.pnlBorderNoSP.SuspendLayout();
            this.wrapTanggalSP.SuspendLayout();
            this.pnlBorderTanggalSP.SuspendLayout();
            this.wrapSupplier.SuspendLayout();
            this.pnlBorderSupplier.SuspendLayout();
            this.wrapCariObat.SuspendLayout();
            this.pnlBorderCariObat.SuspendLayout();
            this.tableLayoutPanelEntryHeader.SuspendLayout();
            this.pnlEntryButtonWrap.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMainBackground
            // 
            this.pnlMainBackground.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.pnlMainBackground.Controls.Add(this.pnlRiwayat);
            this.pnlMainBackground.Controls.Add(this.pnlInputSP);
            this.pnlMainBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainBackground.Location = new System.Drawing.Point(3, 64);
            this.pnlMainBackground.Name = "pnlMainBackground";
            this.pnlMainBackground.Size = new System.Drawing.Size(1244, 721);
            this.pnlMainBackground.TabIndex = 0;
            // 
            // pnlRiwayat
            // 
            this.pnlRiwayat.Controls.Add(this.cardGridRiwayat);
            this.pnlRiwayat.Controls.Add(this.pnlRiwayatSubHeader);
            this.pnlRiwayat.Controls.Add(this.tableLayoutPanelRiwayatHeader);
            this.pnlRiwayat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRiwayat.Location = new System.Drawing.Point(0, 0);
            this.pnlRiwayat.Name = "pnlRiwayat";
            this.pnlRiwayat.Padding = new System.Windows.Forms.Padding(20);
            this.pnlRiwayat.Size = new System.Drawing.Size(1244, 721);
            this.pnlRiwayat.TabIndex = 0;
            // 
            // cardGridRiwayat
            // 
            this.cardGridRiwayat.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.cardGridRiwayat.Controls.Add(this.dgvRiwayat);
            this.cardGridRiwayat.Depth = 0;
            this.cardGridRiwayat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cardGridRiwayat.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.cardGridRiwayat.Location = new System.Drawing.Point(20, 150);
            this.cardGridRiwayat.Margin = new System.Windows.Forms.Padding(14);
            this.cardGridRiwayat.MouseState = MaterialSkin.MouseState.HOVER;
            this.cardGridRiwayat.Name = "cardGridRiwayat";
            this.cardGridRiwayat.Padding = new System.Windows.Forms.Padding(14);
            this.cardGridRiwayat.Size = new System.Drawing.Size(1204, 551);
            this.cardGridRiwayat.TabIndex = 1;
            // 
            // dgvRiwayat
            // 
            this.dgvRiwayat.BackgroundColor = System.Drawing.Color.White;
            this.dgvRiwayat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvRiwayat.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRiwayat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRiwayat.Location = new System.Drawing.Point(14, 14);
            this.dgvRiwayat.Name = "dgvRiwayat";
            this.dgvRiwayat.RowHeadersWidth = 51;
            this.dgvRiwayat.Size = new System.Drawing.Size(1176, 523);
            this.dgvRiwayat.TabIndex = 0;
            // 
            // pnlRiwayatSubHeader
            // 
            this.pnlRiwayatSubHeader.Controls.Add(this.pnlWrapCariRiwayat);
            this.pnlRiwayatSubHeader.Controls.Add(this.pnlButtonWrapRiwayat);
            this.pnlRiwayatSubHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRiwayatSubHeader.Location = new System.Drawing.Point(20, 80);
            this.pnlRiwayatSubHeader.Name = "pnlRiwayatSubHeader";
            this.pnlRiwayatSubHeader.Size = new System.Drawing.Size(1204, 70);
            this.pnlRiwayatSubHeader.TabIndex = 2;
            // 
            // pnlWrapCariRiwayat
            // 
            this.pnlWrapCariRiwayat.Controls.Add(this.pnlBorderCariRiwayat);
            this.pnlWrapCariRiwayat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWrapCariRiwayat.Location = new System.Drawing.Point(0, 0);
            this.pnlWrapCariRiwayat.Name = "pnlWrapCariRiwayat";
            this.pnlWrapCariRiwayat.Padding = new System.Windows.Forms.Padding(0, 15, 10, 0);
            this.pnlWrapCariRiwayat.Size = new System.Drawing.Size(964, 70);
            this.pnlWrapCariRiwayat.TabIndex = 1;
            // 
            // pnlBorderCariRiwayat
            // 
            this.pnlBorderCariRiwayat.BackColor = System.Drawing.Color.White;
            this.pnlBorderCariRiwayat.Controls.Add(this.txtCariRiwayat);
            this.pnlBorderCariRiwayat.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBorderCariRiwayat.Location = new System.Drawing.Point(0, 15);
            this.pnlBorderCariRiwayat.Name = "pnlBorderCariRiwayat";
            this.pnlBorderCariRiwayat.Size = new System.Drawing.Size(954, 42);
            this.pnlBorderCariRiwayat.TabIndex = 0;
            // 
            // txtCariRiwayat
            // 
            this.txtCariRiwayat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCariRiwayat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCariRiwayat.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            this.txtCariRiwayat.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtCariRiwayat.Location = new System.Drawing.Point(12, 10);
            this.txtCariRiwayat.Name = "txtCariRiwayat";
            this.txtCariRiwayat.Size = new System.Drawing.Size(930, 21);
            this.txtCariRiwayat.TabIndex = 0;
            // 
            // pnlButtonWrapRiwayat
            // 
            this.pnlButtonWrapRiwayat.Controls.Add(this.btnTambahSP);
            this.pnlButtonWrapRiwayat.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlButtonWrapRiwayat.Location = new System.Drawing.Point(964, 0);
            this.pnlButtonWrapRiwayat.Margin = new System.Windows.Forms.Padding(0);
            this.pnlButtonWrapRiwayat.Name = "pnlButtonWrapRiwayat";
            this.pnlButtonWrapRiwayat.Size = new System.Drawing.Size(240, 70);
            this.pnlButtonWrapRiwayat.TabIndex = 2;
            // 
            // btnTambahSP
            // 
            this.btnTambahSP.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnTambahSP.AutoSize = false;
            this.btnTambahSP.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnTambahSP.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnTambahSP.Depth = 0;
            this.btnTambahSP.HighEmphasis = true;
            this.btnTambahSP.Icon = null;
            this.btnTambahSP.Location = new System.Drawing.Point(10, 15);
            this.btnTambahSP.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnTambahSP.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnTambahSP.Name = "btnTambahSP";
            this.btnTambahSP.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnTambahSP.Size = new System.Drawing.Size(220, 40);
            this.btnTambahSP.TabIndex = 0;
            this.btnTambahSP.Text = "➕ BUAT SURAT PESANAN";
            this.btnTambahSP.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnTambahSP.UseAccentColor = false;
            // 
            // tableLayoutPanelRiwayatHeader
            // 
            this.tableLayoutPanelRiwayatHeader.ColumnCount = 2;
            this.tableLayoutPanelRiwayatHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelRiwayatHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 450F));
            this.tableLayoutPanelRiwayatHeader.Controls.Add(this.lblTitleRiwayat, 0, 0);
            this.tableLayoutPanelRiwayatHeader.Controls.Add(this.pnlFilterDate, 1, 0);
            this.tableLayoutPanelRiwayatHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelRiwayatHeader.Location = new System.Drawing.Point(20, 20);
            this.tableLayoutPanelRiwayatHeader.Name = "tableLayoutPanelRiwayatHeader";
            this.tableLayoutPanelRiwayatHeader.RowCount = 1;
            this.tableLayoutPanelRiwayatHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelRiwayatHeader.Size = new System.Drawing.Size(1204, 60);
            this.tableLayoutPanelRiwayatHeader.TabIndex = 0;
            // 
            // lblTitleRiwayat
            // 
            this.lblTitleRiwayat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitleRiwayat.Font = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
            this.lblTitleRiwayat.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lblTitleRiwayat.Location = new System.Drawing.Point(3, 0);
            this.lblTitleRiwayat.Name = "lblTitleRiwayat";
            this.lblTitleRiwayat.Size = new System.Drawing.Size(748, 60);
            this.lblTitleRiwayat.TabIndex = 0;
            this.lblTitleRiwayat.Text = "         Riwayat Surat Pesanan (PO)";
            this.lblTitleRiwayat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlFilterDate
            // 
            this.pnlFilterDate.Controls.Add(this.dtpFilterAwal);
            this.pnlFilterDate.Controls.Add(this.lblSampai);
            this.pnlFilterDate.Controls.Add(this.dtpFilterAkhir);
            this.pnlFilterDate.Controls.Add(this.btnFilterRiwayat);
            this.pnlFilterDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFilterDate.Location = new System.Drawing.Point(754, 0);
            this.pnlFilterDate.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFilterDate.Name = "pnlFilterDate";
            this.pnlFilterDate.Size = new System.Drawing.Size(450, 60);
            this.pnlFilterDate.TabIndex = 1;
            // 
            // dtpFilterAwal
            // 
            this.dtpFilterAwal.CustomFormat = "";
            this.dtpFilterAwal.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFilterAwal.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFilterAwal.Location = new System.Drawing.Point(10, 15);
            this.dtpFilterAwal.Name = "dtpFilterAwal";
            this.dtpFilterAwal.Size = new System.Drawing.Size(140, 27);
            this.dtpFilterAwal.TabIndex = 0;
            // 
            // lblSampai
            // 
            this.lblSampai.AutoSize = true;
            this.lblSampai.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSampai.Location = new System.Drawing.Point(156, 19);
            this.lblSampai.Name = "lblSampai";
            this.lblSampai.Size = new System.Drawing.Size(33, 19);
            this.lblSampai.TabIndex = 1;
            this.lblSampai.Text = "s/d";
            // 
            // dtpFilterAkhir
            // 
            this.dtpFilterAkhir.CustomFormat = "";
            this.dtpFilterAkhir.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFilterAkhir.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFilterAkhir.Location = new System.Drawing.Point(195, 15);
            this.dtpFilterAkhir.Name = "dtpFilterAkhir";
            this.dtpFilterAkhir.Size = new System.Drawing.Size(140, 27);
            this.dtpFilterAkhir.TabIndex = 2;
            // 
            // btnFilterRiwayat
            // 
            this.btnFilterRiwayat.AutoSize = false;
            this.btnFilterRiwayat.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnFilterRiwayat.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnFilterRiwayat.Depth = 0;
            this.btnFilterRiwayat.HighEmphasis = true;
            this.btnFilterRiwayat.Icon = null;
            this.btnFilterRiwayat.Location = new System.Drawing.Point(345, 12);
            this.btnFilterRiwayat.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnFilterRiwayat.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnFilterRiwayat.Name = "btnFilterRiwayat";
            this.btnFilterRiwayat.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnFilterRiwayat.Size = new System.Drawing.Size(90, 36);
            this.btnFilterRiwayat.TabIndex = 3;
            this.btnFilterRiwayat.Text = "FILTER";
            this.btnFilterRiwayat.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnFilterRiwayat.UseAccentColor = false;
            // 
            // pnlInputSP
            // 
            this.pnlInputSP.Controls.Add(this.cardGridKeranjang);
            this.pnlInputSP.Controls.Add(this.cardHeaderSP);
            this.pnlInputSP.Controls.Add(this.tableLayoutPanelEntryHeader);
            this.pnlInputSP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInputSP.Location = new System.Drawing.Point(0, 0);
            this.pnlInputSP.Name = "pnlInputSP";
            this.pnlInputSP.Padding = new System.Windows.Forms.Padding(20);
            this.pnlInputSP.Size = new System.Drawing.Size(1244, 721);
            this.pnlInputSP.TabIndex = 1;
            this.pnlInputSP.Visible = false;
            // 
            // cardGridKeranjang
            // 
            this.cardGridKeranjang.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.cardGridKeranjang.Controls.Add(this.dgvKeranjang);
            this.cardGridKeranjang.Controls.Add(this.pnlSummaryFooter);
            this.cardGridKeranjang.Depth = 0;
            this.cardGridKeranjang.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cardGridKeranjang.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.cardGridKeranjang.Location = new System.Drawing.Point(20, 205);
            this.cardGridKeranjang.Margin = new System.Windows.Forms.Padding(14);
            this.cardGridKeranjang.MouseState = MaterialSkin.MouseState.HOVER;
            this.cardGridKeranjang.Name = "cardGridKeranjang";
            this.cardGridKeranjang.Padding = new System.Windows.Forms.Padding(12);
            this.cardGridKeranjang.Size = new System.Drawing.Size(1204, 496);
            this.cardGridKeranjang.TabIndex = 3;
            // 
            // dgvKeranjang
            // 
            this.dgvKeranjang.BackgroundColor = System.Drawing.Color.White;
            this.dgvKeranjang.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvKeranjang.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvKeranjang.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvKeranjang.Location = new System.Drawing.Point(12, 12);
            this.dgvKeranjang.Name = "dgvKeranjang";
            this.dgvKeranjang.RowHeadersWidth = 51;
            this.dgvKeranjang.Size = new System.Drawing.Size(1180, 402);
            this.dgvKeranjang.TabIndex = 0;
            // 
            // pnlSummaryFooter
            // 
            this.pnlSummaryFooter.BackColor = System.Drawing.Color.FromArgb(248, 249, 250);
            this.pnlSummaryFooter.Controls.Add(this.lblTotalItemValue);
            this.pnlSummaryFooter.Controls.Add(this.lblTotalItemTitle);
            this.pnlSummaryFooter.Controls.Add(this.lblEstimasiValue);
            this.pnlSummaryFooter.Controls.Add(this.lblEstimasiTitle);
            this.pnlSummaryFooter.Controls.Add(this.btnSimpanSP);
            this.pnlSummaryFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSummaryFooter.Location = new System.Drawing.Point(12, 414);
            this.pnlSummaryFooter.Name = "pnlSummaryFooter";
            this.pnlSummaryFooter.Size = new System.Drawing.Size(1180, 70);
            this.pnlSummaryFooter.TabIndex = 1;
            // 
            // lblTotalItemTitle
            // 
            this.lblTotalItemTitle.AutoSize = true;
            this.lblTotalItemTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.lblTotalItemTitle.ForeColor = System.Drawing.Color.FromArgb(100, 116, 139);
            this.lblTotalItemTitle.Location = new System.Drawing.Point(15, 12);
            this.lblTotalItemTitle.Name = "lblTotalItemTitle";
            this.lblTotalItemTitle.Size = new System.Drawing.Size(130, 19);
            this.lblTotalItemTitle.TabIndex = 2;
            this.lblTotalItemTitle.Text = "Total Item Dipesan:";
            // 
            // lblTotalItemValue
            // 
            this.lblTotalItemValue.AutoSize = true;
            this.lblTotalItemValue.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblTotalItemValue.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lblTotalItemValue.Location = new System.Drawing.Point(150, 10);
            this.lblTotalItemValue.Name = "lblTotalItemValue";
            this.lblTotalItemValue.Size = new System.Drawing.Size(19, 21);
            this.lblTotalItemValue.TabIndex = 3;
            this.lblTotalItemValue.Text = "0";
            // 
            // lblEstimasiTitle
            // 
            this.lblEstimasiTitle.AutoSize = true;
            this.lblEstimasiTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.lblEstimasiTitle.ForeColor = System.Drawing.Color.FromArgb(100, 116, 139);
            this.lblEstimasiTitle.Location = new System.Drawing.Point(15, 38);
            this.lblEstimasiTitle.Name = "lblEstimasiTitle";
            this.lblEstimasiTitle.Size = new System.Drawing.Size(126, 19);
            this.lblEstimasiTitle.TabIndex = 4;
            this.lblEstimasiTitle.Text = "Estimasi Nilai PO :";
            // 
            // lblEstimasiValue
            // 
            this.lblEstimasiValue.AutoSize = true;
            this.lblEstimasiValue.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.lblEstimasiValue.ForeColor = System.Drawing.Color.FromArgb(34, 113, 177);
            this.lblEstimasiValue.Location = new System.Drawing.Point(150, 33);
            this.lblEstimasiValue.Name = "lblEstimasiValue";
            this.lblEstimasiValue.Size = new System.Drawing.Size(46, 25);
            this.lblEstimasiValue.TabIndex = 5;
            this.lblEstimasiValue.Text = "Rp 0";
            // 
            // btnSimpanSP
            // 
            this.btnSimpanSP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSimpanSP.AutoSize = false;
            this.btnSimpanSP.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSimpanSP.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnSimpanSP.Depth = 0;
            this.btnSimpanSP.HighEmphasis = true;
            this.btnSimpanSP.Icon = null;
            this.btnSimpanSP.Location = new System.Drawing.Point(900, 12);
            this.btnSimpanSP.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnSimpanSP.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnSimpanSP.Name = "btnSimpanSP";
            this.btnSimpanSP.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnSimpanSP.Size = new System.Drawing.Size(265, 45);
            this.btnSimpanSP.TabIndex = 6;
            this.btnSimpanSP.Text = "💾 SIMPAN PESANAN";
            this.btnSimpanSP.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnSimpanSP.UseAccentColor = false;
            // 
            // cardHeaderSP
            // 
            this.cardHeaderSP.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.cardHeaderSP.Controls.Add(this.wrapNoSP);
            this.cardHeaderSP.Controls.Add(this.wrapTanggalSP);
            this.cardHeaderSP.Controls.Add(this.wrapSupplier);
            this.cardHeaderSP.Controls.Add(this.btnTambahSupplier);
            this.cardHeaderSP.Controls.Add(this.wrapCariObat);
            this.cardHeaderSP.Controls.Add(this.btnCariObatF1);
            this.cardHeaderSP.Depth = 0;
            this.cardHeaderSP.Dock = System.Windows.Forms.DockStyle.Top;
            this.cardHeaderSP.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.cardHeaderSP.Location = new System.Drawing.Point(20, 70);
            this.cardHeaderSP.Margin = new System.Windows.Forms.Padding(14);
            this.cardHeaderSP.MouseState = MaterialSkin.MouseState.HOVER;
            this.cardHeaderSP.Name = "cardHeaderSP";
            this.cardHeaderSP.Padding = new System.Windows.Forms.Padding(14);
            this.cardHeaderSP.Size = new System.Drawing.Size(1204, 135);
            this.cardHeaderSP.TabIndex = 1;
            // 
            // wrapNoSP
            // 
            this.wrapNoSP.Controls.Add(this.pnlBorderNoSP);
            this.wrapNoSP.Controls.Add(this.lblNoSP);
            this.wrapNoSP.Location = new System.Drawing.Point(15, 10);
            this.wrapNoSP.Name = "wrapNoSP";
            this.wrapNoSP.Size = new System.Drawing.Size(220, 60);
            this.wrapNoSP.TabIndex = 0;
            // 
            // pnlBorderNoSP
            // 
            this.pnlBorderNoSP.BackColor = System.Drawing.Color.White;
            this.pnlBorderNoSP.Controls.Add(this.txtNoSP);
            this.pnlBorderNoSP.Location = new System.Drawing.Point(0, 22);
            this.pnlBorderNoSP.Name = "pnlBorderNoSP";
            this.pnlBorderNoSP.Size = new System.Drawing.Size(220, 36);
            this.pnlBorderNoSP.TabIndex = 1;
            // 
            // txtNoSP
            // 
            this.txtNoSP.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNoSP.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.txtNoSP.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtNoSP.Location = new System.Drawing.Point(10, 8);
            this.txtNoSP.Name = "txtNoSP";
            this.txtNoSP.Size = new System.Drawing.Size(200, 19);
            this.txtNoSP.TabIndex = 0;
            // 
            // lblNoSP
            // 
            this.lblNoSP.AutoSize = true;
            this.lblNoSP.Font = new System.Drawing.Font("Segoe UI Semibold", 8.5F, System.Drawing.FontStyle.Bold);
            this.lblNoSP.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblNoSP.Location = new System.Drawing.Point(0, 0);
            this.lblNoSP.Name = "lblNoSP";
            this.lblNoSP.Size = new System.Drawing.Size(107, 15);
            this.lblNoSP.TabIndex = 0;
            this.lblNoSP.Text = "No Surat Pesanan";
            // 
            // wrapTanggalSP
            // 
            this.wrapTanggalSP.Controls.Add(this.pnlBorderTanggalSP);
            this.wrapTanggalSP.Controls.Add(this.lblTglSP);
            this.wrapTanggalSP.Location = new System.Drawing.Point(245, 10);
            this.wrapTanggalSP.Name = "wrapTanggalSP";
            this.wrapTanggalSP.Size = new System.Drawing.Size(140, 60);
            this.wrapTanggalSP.TabIndex = 1;
            // 
            // pnlBorderTanggalSP
            // 
            this.pnlBorderTanggalSP.BackColor = System.Drawing.Color.White;
            this.pnlBorderTanggalSP.Controls.Add(this.dtpTanggalSP);
            this.pnlBorderTanggalSP.Location = new System.Drawing.Point(0, 22);
            this.pnlBorderTanggalSP.Name = "pnlBorderTanggalSP";
            this.pnlBorderTanggalSP.Size = new System.Drawing.Size(140, 36);
            this.pnlBorderTanggalSP.TabIndex = 1;
            // 
            // dtpTanggalSP
            // 
            this.dtpTanggalSP.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.dtpTanggalSP.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTanggalSP.Location = new System.Drawing.Point(8, 4);
            this.dtpTanggalSP.Name = "dtpTanggalSP";
            this.dtpTanggalSP.Size = new System.Drawing.Size(124, 26);
            this.dtpTanggalSP.TabIndex = 0;
            // 
            // lblTglSP
            // 
            this.lblTglSP.AutoSize = true;
            this.lblTglSP.Font = new System.Drawing.Font("Segoe UI Semibold", 8.5F, System.Drawing.FontStyle.Bold);
            this.lblTglSP.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblTglSP.Location = new System.Drawing.Point(0, 0);
            this.lblTglSP.Name = "lblTglSP";
            this.lblTglSP.Size = new System.Drawing.Size(65, 15);
            this.lblTglSP.TabIndex = 0;
            this.lblTglSP.Text = "Tanggal SP";
            // 
            // wrapSupplier
            // 
            this.wrapSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.wrapSupplier.Controls.Add(this.pnlBorderSupplier);
            this.wrapSupplier.Controls.Add(this.lblSupplierTitle);
            this.wrapSupplier.Location = new System.Drawing.Point(395, 10);
            this.wrapSupplier.Name = "wrapSupplier";
            this.wrapSupplier.Size = new System.Drawing.Size(740, 60);
            this.wrapSupplier.TabIndex = 2;
            // 
            // pnlBorderSupplier
            // 
            this.pnlBorderSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBorderSupplier.BackColor = System.Drawing.Color.White;
            this.pnlBorderSupplier.Controls.Add(this.cmbSupplier);
            this.pnlBorderSupplier.Location = new System.Drawing.Point(0, 22);
            this.pnlBorderSupplier.Name = "pnlBorderSupplier";
            this.pnlBorderSupplier.Size = new System.Drawing.Size(740, 36);
            this.pnlBorderSupplier.TabIndex = 1;
            // 
            // cmbSupplier
            // 
            this.cmbSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSupplier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSupplier.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbSupplier.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cmbSupplier.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.cmbSupplier.Location = new System.Drawing.Point(8, 4);
            this.cmbSupplier.Name = "cmbSupplier";
            this.cmbSupplier.Size = new System.Drawing.Size(724, 27);
            this.cmbSupplier.TabIndex = 0;
            // 
            // lblSupplierTitle
            // 
            this.lblSupplierTitle.AutoSize = true;
            this.lblSupplierTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 8.5F, System.Drawing.FontStyle.Bold);
            this.lblSupplierTitle.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblSupplierTitle.Location = new System.Drawing.Point(0, 0);
            this.lblSupplierTitle.Name = "lblSupplierTitle";
            this.lblSupplierTitle.Size = new System.Drawing.Size(155, 15);
            this.lblSupplierTitle.TabIndex = 0;
            this.lblSupplierTitle.Text = "Pilih Supplier / PBF Tujuan (*)";
            // 
            // btnTambahSupplier
            // 
            this.btnTambahSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTambahSupplier.AutoSize = false;
            this.btnTambahSupplier.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnTambahSupplier.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnTambahSupplier.Depth = 0;
            this.btnTambahSupplier.HighEmphasis = true;
            this.btnTambahSupplier.Icon = null;
            this.btnTambahSupplier.Location = new System.Drawing.Point(1140, 32);
            this.btnTambahSupplier.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnTambahSupplier.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnTambahSupplier.Name = "btnTambahSupplier";
            this.btnTambahSupplier.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnTambahSupplier.Size = new System.Drawing.Size(40, 36);
            this.btnTambahSupplier.TabIndex = 3;
            this.btnTambahSupplier.Text = "+";
            this.btnTambahSupplier.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            this.btnTambahSupplier.UseAccentColor = false;
            // 
            // wrapCariObat
            // 
            this.wrapCariObat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.wrapCariObat.Controls.Add(this.pnlBorderCariObat);
            this.wrapCariObat.Controls.Add(this.lblCariObat);
            this.wrapCariObat.Location = new System.Drawing.Point(15, 80);
            this.wrapCariObat.Name = "wrapCariObat";
            this.wrapCariObat.Size = new System.Drawing.Size(1104, 60);
            this.wrapCariObat.TabIndex = 5;
            // 
            // pnlBorderCariObat
            // 
            this.pnlBorderCariObat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBorderCariObat.BackColor = System.Drawing.Color.White;
            this.pnlBorderCariObat.Controls.Add(this.txtCariObat);
            this.pnlBorderCariObat.Location = new System.Drawing.Point(0, 22);
            this.pnlBorderCariObat.Name = "pnlBorderCariObat";
            this.pnlBorderCariObat.Size = new System.Drawing.Size(1104, 33);
            this.pnlBorderCariObat.TabIndex = 1;
            // 
            // txtCariObat
            // 
            this.txtCariObat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCariObat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCariObat.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.txtCariObat.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtCariObat.Location = new System.Drawing.Point(10, 8);
            this.txtCariObat.Name = "txtCariObat";
            this.txtCariObat.Size = new System.Drawing.Size(1084, 19);
            this.txtCariObat.TabIndex = 0;
            // 
            // lblCariObat
            // 
            this.lblCariObat.AutoSize = true;
            this.lblCariObat.Font = new System.Drawing.Font("Segoe UI Semibold", 8.5F, System.Drawing.FontStyle.Bold);
            this.lblCariObat.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblCariObat.Location = new System.Drawing.Point(0, 0);
            this.lblCariObat.Name = "lblCariObat";
            this.lblCariObat.Size = new System.Drawing.Size(161, 15);
            this.lblCariObat.TabIndex = 0;
            this.lblCariObat.Text = "Scan Barcode / Cari Obat (F1)";
            // 
            // btnCariObatF1
            // 
            this.btnCariObatF1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCariObatF1.AutoSize = false;
            this.btnCariObatF1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCariObatF1.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnCariObatF1.Depth = 0;
            this.btnCariObatF1.HighEmphasis = true;
            this.btnCariObatF1.Icon = null;
            this.btnCariObatF1.Location = new System.Drawing.Point(1129, 102);
            this.btnCariObatF1.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnCariObatF1.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnCariObatF1.Name = "btnCariObatF1";
            this.btnCariObatF1.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnCariObatF1.Size = new System.Drawing.Size(60, 30);
            this.btnCariObatF1.TabIndex = 6;
            this.btnCariObatF1.Text = "🔍 F1";
            this.btnCariObatF1.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnCariObatF1.UseAccentColor = false;
            // 
            // tableLayoutPanelEntryHeader
            // 
            this.tableLayoutPanelEntryHeader.ColumnCount = 3;
            this.tableLayoutPanelEntryHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 400F));
            this.tableLayoutPanelEntryHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelEntryHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanelEntryHeader.Controls.Add(this.lblTitleEntry, 0, 0);
            this.tableLayoutPanelEntryHeader.Controls.Add(this.pnlEntrySpacer, 1, 0);
            this.tableLayoutPanelEntryHeader.Controls.Add(this.pnlEntryButtonWrap, 2, 0);
            this.tableLayoutPanelEntryHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelEntryHeader.Location = new System.Drawing.Point(20, 20);
            this.tableLayoutPanelEntryHeader.Name = "tableLayoutPanelEntryHeader";
            this.tableLayoutPanelEntryHeader.RowCount = 1;
            this.tableLayoutPanelEntryHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelEntryHeader.Size = new System.Drawing.Size(1204, 50);
            this.tableLayoutPanelEntryHeader.TabIndex = 0;
            // 
            // lblTitleEntry
            // 
            this.lblTitleEntry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitleEntry.Font = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
            this.lblTitleEntry.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lblTitleEntry.Location = new System.Drawing.Point(3, 0);
            this.lblTitleEntry.Name = "lblTitleEntry";
            this.lblTitleEntry.Size = new System.Drawing.Size(394, 50);
            this.lblTitleEntry.TabIndex = 0;
            this.lblTitleEntry.Text = "         Pembuatan Surat Pesanan";
            this.lblTitleEntry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlEntrySpacer
            // 
            this.pnlEntrySpacer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEntrySpacer.Location = new System.Drawing.Point(403, 3);
            this.pnlEntrySpacer.Name = "pnlEntrySpacer";
            this.pnlEntrySpacer.Size = new System.Drawing.Size(648, 44);
            this.pnlEntrySpacer.TabIndex = 1;
            // 
            // pnlEntryButtonWrap
            // 
            this.pnlEntryButtonWrap.Controls.Add(this.btnKembaliRiwayat);
            this.pnlEntryButtonWrap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEntryButtonWrap.Location = new System.Drawing.Point(1057, 3);
            this.pnlEntryButtonWrap.Name = "pnlEntryButtonWrap";
            this.pnlEntryButtonWrap.Size = new System.Drawing.Size(144, 44);
            this.pnlEntryButtonWrap.TabIndex = 2;
            // 
            // btnKembaliRiwayat
            // 
            this.btnKembaliRiwayat.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnKembaliRiwayat.AutoSize = false;
            this.btnKembaliRiwayat.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnKembaliRiwayat.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnKembaliRiwayat.Depth = 0;
            this.btnKembaliRiwayat.HighEmphasis = true;
            this.btnKembaliRiwayat.Icon = null;
            this.btnKembaliRiwayat.Location = new System.Drawing.Point(14, 2);
            this.btnKembaliRiwayat.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnKembaliRiwayat.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnKembaliRiwayat.Name = "btnKembaliRiwayat";
            this.btnKembaliRiwayat.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnKembaliRiwayat.Size = new System.Drawing.Size(120, 40);
            this.btnKembaliRiwayat.TabIndex = 0;
            this.btnKembaliRiwayat.Text = "🔙 KEMBALI";
            this.btnKembaliRiwayat.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            this.btnKembaliRiwayat.UseAccentColor = false;
            // 
            // Frm_SuratPesanan
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1250, 788);
            this.Controls.Add(this.pnlMainBackground);
            this.Name = "Frm_SuratPesanan";
            this.Text = "Modul Surat Pesanan (PO) ke PBF";
            this.pnlMainBackground.ResumeLayout(false);
            this.pnlRiwayat.ResumeLayout(false);
            this.cardGridRiwayat.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRiwayat)).EndInit();
            this.pnlRiwayatSubHeader.ResumeLayout(false);
            this.pnlWrapCariRiwayat.ResumeLayout(false);
            this.pnlBorderCariRiwayat.ResumeLayout(false);
            this.pnlBorderCariRiwayat.PerformLayout();
            this.pnlButtonWrapRiwayat.ResumeLayout(false);
            this.tableLayoutPanelRiwayatHeader.ResumeLayout(false);
            this.pnlFilterDate.ResumeLayout(false);
            this.pnlFilterDate.PerformLayout();
            this.pnlInputSP.ResumeLayout(false);
            this.cardGridKeranjang.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvKeranjang)).EndInit();
            this.pnlSummaryFooter.ResumeLayout(false);
            this.pnlSummaryFooter.PerformLayout();
            this.cardHeaderSP.ResumeLayout(false);
            this.wrapNoSP.ResumeLayout(false);
            this.wrapNoSP.PerformLayout();
            this.pnlBorderNoSP.ResumeLayout(false);
            this.pnlBorderNoSP.PerformLayout();
            this.wrapTanggalSP.ResumeLayout(false);
            this.wrapTanggalSP.PerformLayout();
            this.pnlBorderTanggalSP.ResumeLayout(false);
            this.wrapSupplier.ResumeLayout(false);
            this.wrapSupplier.PerformLayout();
            this.pnlBorderSupplier.ResumeLayout(false);
            this.wrapCariObat.ResumeLayout(false);
            this.wrapCariObat.PerformLayout();
            this.pnlBorderCariObat.ResumeLayout(false);
            this.pnlBorderCariObat.PerformLayout();
            this.tableLayoutPanelEntryHeader.ResumeLayout(false);
            this.pnlEntryButtonWrap.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlMainBackground;
        private System.Windows.Forms.Panel pnlRiwayat;
        private System.Windows.Forms.Label lblTitleRiwayat;
        private System.Windows.Forms.Panel pnlFilterDate;
        private System.Windows.Forms.DateTimePicker dtpFilterAwal;
        private System.Windows.Forms.Label lblSampai;
        private System.Windows.Forms.DateTimePicker dtpFilterAkhir;
        private MaterialSkin.Controls.MaterialButton btnFilterRiwayat;
        private System.Windows.Forms.Panel pnlRiwayatSubHeader;
        private System.Windows.Forms.Panel pnlWrapCariRiwayat;
        private System.Windows.Forms.Panel pnlBorderCariRiwayat;
        private System.Windows.Forms.TextBox txtCariRiwayat;
        private System.Windows.Forms.Panel pnlButtonWrapRiwayat;
        private MaterialSkin.Controls.MaterialButton btnTambahSP;
        private MaterialSkin.Controls.MaterialCard cardGridRiwayat;
        private System.Windows.Forms.DataGridView dgvRiwayat;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelRiwayatHeader;
        private System.Windows.Forms.Panel pnlInputSP;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelEntryHeader;
        private System.Windows.Forms.Label lblTitleEntry;
        private System.Windows.Forms.Panel pnlEntrySpacer;
        private System.Windows.Forms.Panel pnlEntryButtonWrap;
        private MaterialSkin.Controls.MaterialButton btnKembaliRiwayat;
        private MaterialSkin.Controls.MaterialCard cardHeaderSP;
        private System.Windows.Forms.Panel wrapNoSP;
        private System.Windows.Forms.Label lblNoSP;
        private System.Windows.Forms.Panel pnlBorderNoSP;
        private System.Windows.Forms.TextBox txtNoSP;
        private System.Windows.Forms.Panel wrapTanggalSP;
        private System.Windows.Forms.Label lblTglSP;
        private System.Windows.Forms.Panel pnlBorderTanggalSP;
        private System.Windows.Forms.DateTimePicker dtpTanggalSP;
        private System.Windows.Forms.Panel wrapSupplier;
        private System.Windows.Forms.Label lblSupplierTitle;
        private System.Windows.Forms.Panel pnlBorderSupplier;
        private System.Windows.Forms.ComboBox cmbSupplier;
        private MaterialSkin.Controls.MaterialButton btnTambahSupplier;
        private System.Windows.Forms.Panel wrapCariObat;
        private System.Windows.Forms.Label lblCariObat;
        private System.Windows.Forms.Panel pnlBorderCariObat;
        private System.Windows.Forms.TextBox txtCariObat;
        private MaterialSkin.Controls.MaterialButton btnCariObatF1;
        private MaterialSkin.Controls.MaterialCard cardGridKeranjang;
        private System.Windows.Forms.DataGridView dgvKeranjang;
        private System.Windows.Forms.Panel pnlSummaryFooter;
        private System.Windows.Forms.Label lblTotalItemTitle;
        private System.Windows.Forms.Label lblTotalItemValue;
        private System.Windows.Forms.Label lblEstimasiTitle;
        private System.Windows.Forms.Label lblEstimasiValue;
        private MaterialSkin.Controls.MaterialButton btnSimpanSP;
    }
}
