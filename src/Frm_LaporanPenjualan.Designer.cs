namespace GalsaNo
{
    partial class Frm_LaporanPenjualan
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.pnlMainBackground = new System.Windows.Forms.Panel();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.mcFilter = new MaterialSkin.Controls.MaterialCard();
            this.tlpFilter = new System.Windows.Forms.TableLayoutPanel();
            this.lblJudul = new System.Windows.Forms.Label();
            this.pnlTanggalContainer = new System.Windows.Forms.Panel();
            this.tlpTanggalSub = new System.Windows.Forms.TableLayoutPanel();
            this.dtpAwal = new System.Windows.Forms.DateTimePicker();
            this.lblSampai = new System.Windows.Forms.Label();
            this.dtpAkhir = new System.Windows.Forms.DateTimePicker();
            this.pnlCari = new System.Windows.Forms.Panel();
            this.txtCari = new System.Windows.Forms.TextBox();
            this.lblCari = new System.Windows.Forms.Label();
            this.pnlKasir = new System.Windows.Forms.Panel();
            this.cmbKasir = new System.Windows.Forms.ComboBox();
            this.lblKasir = new System.Windows.Forms.Label();
            this.pnlJenisDanSub = new System.Windows.Forms.Panel();
            this.pnlSubFilter = new System.Windows.Forms.Panel();
            this.cmbSubFilter = new System.Windows.Forms.ComboBox();
            this.lblSubFilter = new System.Windows.Forms.Label();
            this.cmbJenisLaporan = new System.Windows.Forms.ComboBox();
            this.lblJenisLap = new System.Windows.Forms.Label();
            this.pnlMetrics = new System.Windows.Forms.Panel();
            this.tlpCards = new System.Windows.Forms.TableLayoutPanel();
            this.pnlCard1_Container = new System.Windows.Forms.Panel();
            this.mcCard1 = new MaterialSkin.Controls.MaterialCard();
            this.lblVal1 = new System.Windows.Forms.Label();
            this.lblTit1 = new System.Windows.Forms.Label();
            this.pnlCard2_Container = new System.Windows.Forms.Panel();
            this.mcCard2 = new MaterialSkin.Controls.MaterialCard();
            this.lblVal2 = new System.Windows.Forms.Label();
            this.lblTit2 = new System.Windows.Forms.Label();
            this.pnlCard3_Container = new System.Windows.Forms.Panel();
            this.mcCard3 = new MaterialSkin.Controls.MaterialCard();
            this.lblVal3 = new System.Windows.Forms.Label();
            this.lblTit3 = new System.Windows.Forms.Label();
            this.pnlCard4_Container = new System.Windows.Forms.Panel();
            this.mcCard4 = new MaterialSkin.Controls.MaterialCard();
            this.lblVal4 = new System.Windows.Forms.Label();
            this.lblTit4 = new System.Windows.Forms.Label();
            this.pnlCard5_Container = new System.Windows.Forms.Panel();
            this.mcCard5 = new MaterialSkin.Controls.MaterialCard();
            this.lblVal5 = new System.Windows.Forms.Label();
            this.lblTit5 = new System.Windows.Forms.Label();
            this.mcGrid = new MaterialSkin.Controls.MaterialCard();
            this.dgvLaporan = new System.Windows.Forms.DataGridView();
            this.chartLaporan = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.tlpFooterButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnCetak = new MaterialSkin.Controls.MaterialButton();
            this.btnPreview = new MaterialSkin.Controls.MaterialButton();
            this.btnExcel = new MaterialSkin.Controls.MaterialButton();
            this.btnPDF = new MaterialSkin.Controls.MaterialButton();
            this.btnWhatsApp = new MaterialSkin.Controls.MaterialButton();
            this.pnlMainBackground.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.mcFilter.SuspendLayout();
            this.tlpFilter.SuspendLayout();
            this.pnlTanggalContainer.SuspendLayout();
            this.tlpTanggalSub.SuspendLayout();
            this.pnlCari.SuspendLayout();
            this.pnlKasir.SuspendLayout();
            this.pnlJenisDanSub.SuspendLayout();
            this.pnlSubFilter.SuspendLayout();
            this.pnlMetrics.SuspendLayout();
            this.tlpCards.SuspendLayout();
            this.pnlCard1_Container.SuspendLayout();
            this.mcCard1.SuspendLayout();
            this.pnlCard2_Container.SuspendLayout();
            this.mcCard2.SuspendLayout();
            this.pnlCard3_Container.SuspendLayout();
            this.mcCard3.SuspendLayout();
            this.pnlCard4_Container.SuspendLayout();
            this.mcCard4.SuspendLayout();
            this.pnlCard5_Container.SuspendLayout();
            this.mcCard5.SuspendLayout();
            this.mcGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLaporan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartLaporan)).BeginInit();
            this.pnlFooter.SuspendLayout();
            this.tlpFooterButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMainBackground
            // 
            this.pnlMainBackground.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.pnlMainBackground.Controls.Add(this.tlpMain);
            this.pnlMainBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainBackground.Location = new System.Drawing.Point(0, 0);
            this.pnlMainBackground.Margin = new System.Windows.Forms.Padding(4);
            this.pnlMainBackground.Name = "pnlMainBackground";
            this.pnlMainBackground.Padding = new System.Windows.Forms.Padding(11, 12, 11, 12);
            this.pnlMainBackground.Size = new System.Drawing.Size(1730, 982);
            this.pnlMainBackground.TabIndex = 0;
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.mcFilter, 0, 0);
            this.tlpMain.Controls.Add(this.pnlMetrics, 0, 1);
            this.tlpMain.Controls.Add(this.mcGrid, 0, 2);
            this.tlpMain.Controls.Add(this.pnlFooter, 0, 3);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(11, 12);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(4);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 4;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 166F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpMain.Size = new System.Drawing.Size(1708, 958);
            this.tlpMain.TabIndex = 0;
            // 
            // mcFilter
            // 
            this.mcFilter.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.mcFilter.Controls.Add(this.tlpFilter);
            this.mcFilter.Depth = 0;
            this.mcFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcFilter.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.mcFilter.Location = new System.Drawing.Point(19, 17);
            this.mcFilter.Margin = new System.Windows.Forms.Padding(19, 17, 19, 17);
            this.mcFilter.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcFilter.Name = "mcFilter";
            this.mcFilter.Padding = new System.Windows.Forms.Padding(11, 12, 11, 12);
            this.mcFilter.Size = new System.Drawing.Size(1670, 132);
            this.mcFilter.TabIndex = 0;
            // 
            // tlpFilter
            // 
            this.tlpFilter.ColumnCount = 3;
            this.tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 373F));
            this.tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 400F));
            this.tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFilter.Controls.Add(this.lblJudul, 0, 0);
            this.tlpFilter.Controls.Add(this.pnlTanggalContainer, 1, 0);
            this.tlpFilter.Controls.Add(this.pnlCari, 2, 0);
            this.tlpFilter.Controls.Add(this.pnlKasir, 1, 1);
            this.tlpFilter.Controls.Add(this.pnlJenisDanSub, 2, 1);
            this.tlpFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpFilter.Location = new System.Drawing.Point(11, 12);
            this.tlpFilter.Margin = new System.Windows.Forms.Padding(4);
            this.tlpFilter.Name = "tlpFilter";
            this.tlpFilter.RowCount = 2;
            this.tlpFilter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpFilter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpFilter.Size = new System.Drawing.Size(1648, 108);
            this.tlpFilter.TabIndex = 0;
            // 
            // lblJudul
            // 
            this.lblJudul.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblJudul.Font = new System.Drawing.Font("Segoe UI", 13.8F, System.Drawing.FontStyle.Bold);
            this.lblJudul.Location = new System.Drawing.Point(4, 0);
            this.lblJudul.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblJudul.Name = "lblJudul";
            this.tlpFilter.SetRowSpan(this.lblJudul, 2);
            this.lblJudul.Size = new System.Drawing.Size(365, 108);
            this.lblJudul.TabIndex = 0;
            this.lblJudul.Text = "          LAPORAN PENJUALAN";
            this.lblJudul.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlTanggalContainer
            // 
            this.pnlTanggalContainer.Controls.Add(this.tlpTanggalSub);
            this.pnlTanggalContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTanggalContainer.Location = new System.Drawing.Point(373, 0);
            this.pnlTanggalContainer.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTanggalContainer.Name = "pnlTanggalContainer";
            this.pnlTanggalContainer.Padding = new System.Windows.Forms.Padding(0, 12, 13, 0);
            this.pnlTanggalContainer.Size = new System.Drawing.Size(400, 54);
            this.pnlTanggalContainer.TabIndex = 1;
            // 
            // tlpTanggalSub
            // 
            this.tlpTanggalSub.ColumnCount = 3;
            this.tlpTanggalSub.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpTanggalSub.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpTanggalSub.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpTanggalSub.Controls.Add(this.dtpAwal, 0, 0);
            this.tlpTanggalSub.Controls.Add(this.lblSampai, 1, 0);
            this.tlpTanggalSub.Controls.Add(this.dtpAkhir, 2, 0);
            this.tlpTanggalSub.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTanggalSub.Location = new System.Drawing.Point(0, 12);
            this.tlpTanggalSub.Margin = new System.Windows.Forms.Padding(4);
            this.tlpTanggalSub.Name = "tlpTanggalSub";
            this.tlpTanggalSub.RowCount = 1;
            this.tlpTanggalSub.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTanggalSub.Size = new System.Drawing.Size(387, 42);
            this.tlpTanggalSub.TabIndex = 0;
            // 
            // dtpAwal
            // 
            this.dtpAwal.CustomFormat = "dd MMM yyyy";
            this.dtpAwal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpAwal.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.dtpAwal.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpAwal.Location = new System.Drawing.Point(4, 4);
            this.dtpAwal.Margin = new System.Windows.Forms.Padding(4);
            this.dtpAwal.Name = "dtpAwal";
            this.dtpAwal.Size = new System.Drawing.Size(172, 29);
            this.dtpAwal.TabIndex = 0;
            // 
            // lblSampai
            // 
            this.lblSampai.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSampai.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.lblSampai.Location = new System.Drawing.Point(184, 0);
            this.lblSampai.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSampai.Name = "lblSampai";
            this.lblSampai.Size = new System.Drawing.Size(19, 42);
            this.lblSampai.TabIndex = 1;
            this.lblSampai.Text = "-";
            this.lblSampai.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dtpAkhir
            // 
            this.dtpAkhir.CustomFormat = "dd MMM yyyy";
            this.dtpAkhir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpAkhir.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.dtpAkhir.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpAkhir.Location = new System.Drawing.Point(211, 4);
            this.dtpAkhir.Margin = new System.Windows.Forms.Padding(4);
            this.dtpAkhir.Name = "dtpAkhir";
            this.dtpAkhir.Size = new System.Drawing.Size(172, 29);
            this.dtpAkhir.TabIndex = 2;
            // 
            // pnlCari
            // 
            this.pnlCari.Controls.Add(this.txtCari);
            this.pnlCari.Controls.Add(this.lblCari);
            this.pnlCari.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCari.Location = new System.Drawing.Point(773, 0);
            this.pnlCari.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCari.Name = "pnlCari";
            this.pnlCari.Padding = new System.Windows.Forms.Padding(0, 12, 27, 0);
            this.pnlCari.Size = new System.Drawing.Size(875, 54);
            this.pnlCari.TabIndex = 2;
            // 
            // txtCari
            // 
            this.txtCari.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCari.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.txtCari.Location = new System.Drawing.Point(60, 12);
            this.txtCari.Margin = new System.Windows.Forms.Padding(4);
            this.txtCari.Name = "txtCari";
            this.txtCari.Size = new System.Drawing.Size(788, 29);
            this.txtCari.TabIndex = 0;
            // 
            // lblCari
            // 
            this.lblCari.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCari.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lblCari.ForeColor = System.Drawing.Color.DimGray;
            this.lblCari.Location = new System.Drawing.Point(0, 12);
            this.lblCari.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCari.Name = "lblCari";
            this.lblCari.Padding = new System.Windows.Forms.Padding(0, 0, 7, 0);
            this.lblCari.Size = new System.Drawing.Size(60, 42);
            this.lblCari.TabIndex = 1;
            this.lblCari.Text = "Cari";
            this.lblCari.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlKasir
            // 
            this.pnlKasir.Controls.Add(this.cmbKasir);
            this.pnlKasir.Controls.Add(this.lblKasir);
            this.pnlKasir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlKasir.Location = new System.Drawing.Point(373, 54);
            this.pnlKasir.Margin = new System.Windows.Forms.Padding(0);
            this.pnlKasir.Name = "pnlKasir";
            this.pnlKasir.Padding = new System.Windows.Forms.Padding(0, 18, 13, 0);
            this.pnlKasir.Size = new System.Drawing.Size(400, 54);
            this.pnlKasir.TabIndex = 4;
            // 
            // cmbKasir
            // 
            this.cmbKasir.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmbKasir.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKasir.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.cmbKasir.Location = new System.Drawing.Point(100, 18);
            this.cmbKasir.Margin = new System.Windows.Forms.Padding(4);
            this.cmbKasir.Name = "cmbKasir";
            this.cmbKasir.Size = new System.Drawing.Size(272, 29);
            this.cmbKasir.TabIndex = 0;
            // 
            // lblKasir
            // 
            this.lblKasir.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblKasir.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblKasir.ForeColor = System.Drawing.Color.DimGray;
            this.lblKasir.Location = new System.Drawing.Point(0, 18);
            this.lblKasir.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblKasir.Name = "lblKasir";
            this.lblKasir.Padding = new System.Windows.Forms.Padding(0, 0, 7, 0);
            this.lblKasir.Size = new System.Drawing.Size(100, 36);
            this.lblKasir.TabIndex = 1;
            this.lblKasir.Text = "Operator";
            this.lblKasir.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlJenisDanSub
            // 
            this.pnlJenisDanSub.Controls.Add(this.pnlSubFilter);
            this.pnlJenisDanSub.Controls.Add(this.cmbJenisLaporan);
            this.pnlJenisDanSub.Controls.Add(this.lblJenisLap);
            this.pnlJenisDanSub.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlJenisDanSub.Location = new System.Drawing.Point(773, 54);
            this.pnlJenisDanSub.Margin = new System.Windows.Forms.Padding(0);
            this.pnlJenisDanSub.Name = "pnlJenisDanSub";
            this.pnlJenisDanSub.Padding = new System.Windows.Forms.Padding(0, 18, 0, 0);
            this.pnlJenisDanSub.Size = new System.Drawing.Size(875, 54);
            this.pnlJenisDanSub.TabIndex = 3;
            // 
            // pnlSubFilter
            // 
            this.pnlSubFilter.Controls.Add(this.cmbSubFilter);
            this.pnlSubFilter.Controls.Add(this.lblSubFilter);
            this.pnlSubFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSubFilter.Location = new System.Drawing.Point(312, 18);
            this.pnlSubFilter.Margin = new System.Windows.Forms.Padding(4);
            this.pnlSubFilter.Name = "pnlSubFilter";
            this.pnlSubFilter.Padding = new System.Windows.Forms.Padding(13, 0, 27, 0);
            this.pnlSubFilter.Size = new System.Drawing.Size(563, 36);
            this.pnlSubFilter.TabIndex = 5;
            this.pnlSubFilter.Visible = false;
            // 
            // cmbSubFilter
            // 
            this.cmbSubFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbSubFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSubFilter.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.cmbSubFilter.Location = new System.Drawing.Point(126, 0);
            this.cmbSubFilter.Margin = new System.Windows.Forms.Padding(4);
            this.cmbSubFilter.Name = "cmbSubFilter";
            this.cmbSubFilter.Size = new System.Drawing.Size(410, 29);
            this.cmbSubFilter.TabIndex = 0;
            // 
            // lblSubFilter
            // 
            this.lblSubFilter.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSubFilter.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblSubFilter.ForeColor = System.Drawing.Color.DimGray;
            this.lblSubFilter.Location = new System.Drawing.Point(13, 0);
            this.lblSubFilter.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSubFilter.Name = "lblSubFilter";
            this.lblSubFilter.Padding = new System.Windows.Forms.Padding(13, 0, 7, 0);
            this.lblSubFilter.Size = new System.Drawing.Size(113, 36);
            this.lblSubFilter.TabIndex = 1;
            this.lblSubFilter.Text = "Filter";
            this.lblSubFilter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbJenisLaporan
            // 
            this.cmbJenisLaporan.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmbJenisLaporan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbJenisLaporan.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.cmbJenisLaporan.Location = new System.Drawing.Point(60, 18);
            this.cmbJenisLaporan.Margin = new System.Windows.Forms.Padding(4);
            this.cmbJenisLaporan.Name = "cmbJenisLaporan";
            this.cmbJenisLaporan.Size = new System.Drawing.Size(252, 29);
            this.cmbJenisLaporan.TabIndex = 6;
            // 
            // lblJenisLap
            // 
            this.lblJenisLap.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblJenisLap.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblJenisLap.ForeColor = System.Drawing.Color.DimGray;
            this.lblJenisLap.Location = new System.Drawing.Point(0, 18);
            this.lblJenisLap.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblJenisLap.Name = "lblJenisLap";
            this.lblJenisLap.Padding = new System.Windows.Forms.Padding(0, 0, 7, 0);
            this.lblJenisLap.Size = new System.Drawing.Size(60, 36);
            this.lblJenisLap.TabIndex = 7;
            this.lblJenisLap.Text = "Jenis";
            this.lblJenisLap.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlMetrics
            // 
            this.pnlMetrics.Controls.Add(this.tlpCards);
            this.pnlMetrics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMetrics.Location = new System.Drawing.Point(0, 166);
            this.pnlMetrics.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMetrics.Name = "pnlMetrics";
            this.pnlMetrics.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlMetrics.Size = new System.Drawing.Size(1708, 100);
            this.pnlMetrics.TabIndex = 1;
            // 
            // tlpCards
            // 
            this.tlpCards.ColumnCount = 5;
            this.tlpCards.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpCards.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpCards.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpCards.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpCards.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpCards.Controls.Add(this.pnlCard1_Container, 0, 0);
            this.tlpCards.Controls.Add(this.pnlCard2_Container, 1, 0);
            this.tlpCards.Controls.Add(this.pnlCard3_Container, 2, 0);
            this.tlpCards.Controls.Add(this.pnlCard4_Container, 3, 0);
            this.tlpCards.Controls.Add(this.pnlCard5_Container, 4, 0);
            this.tlpCards.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCards.Location = new System.Drawing.Point(4, 5);
            this.tlpCards.Margin = new System.Windows.Forms.Padding(4);
            this.tlpCards.Name = "tlpCards";
            this.tlpCards.RowCount = 1;
            this.tlpCards.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCards.Size = new System.Drawing.Size(1700, 90);
            this.tlpCards.TabIndex = 0;
            // 
            // pnlCard1_Container
            // 
            this.pnlCard1_Container.Controls.Add(this.mcCard1);
            this.pnlCard1_Container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCard1_Container.Location = new System.Drawing.Point(4, 4);
            this.pnlCard1_Container.Margin = new System.Windows.Forms.Padding(4);
            this.pnlCard1_Container.Name = "pnlCard1_Container";
            this.pnlCard1_Container.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlCard1_Container.Size = new System.Drawing.Size(332, 82);
            this.pnlCard1_Container.TabIndex = 0;
            // 
            // mcCard1
            // 
            this.mcCard1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.mcCard1.Controls.Add(this.lblVal1);
            this.mcCard1.Controls.Add(this.lblTit1);
            this.mcCard1.Depth = 0;
            this.mcCard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcCard1.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.mcCard1.Location = new System.Drawing.Point(3, 2);
            this.mcCard1.Margin = new System.Windows.Forms.Padding(19, 17, 19, 17);
            this.mcCard1.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcCard1.Name = "mcCard1";
            this.mcCard1.Padding = new System.Windows.Forms.Padding(5);
            this.mcCard1.Size = new System.Drawing.Size(326, 78);
            this.mcCard1.TabIndex = 0;
            // 
            // lblVal1
            // 
            this.lblVal1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVal1.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold);
            this.lblVal1.ForeColor = System.Drawing.Color.FromArgb(52, 152, 219);
            this.lblVal1.Location = new System.Drawing.Point(5, 33);
            this.lblVal1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVal1.Name = "lblVal1";
            this.lblVal1.Size = new System.Drawing.Size(316, 40);
            this.lblVal1.TabIndex = 0;
            this.lblVal1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblTit1
            // 
            this.lblTit1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTit1.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblTit1.ForeColor = System.Drawing.Color.DimGray;
            this.lblTit1.Location = new System.Drawing.Point(5, 5);
            this.lblTit1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTit1.Name = "lblTit1";
            this.lblTit1.Size = new System.Drawing.Size(316, 28);
            this.lblTit1.TabIndex = 1;
            this.lblTit1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // pnlCard2_Container
            // 
            this.pnlCard2_Container.Controls.Add(this.mcCard2);
            this.pnlCard2_Container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCard2_Container.Location = new System.Drawing.Point(344, 4);
            this.pnlCard2_Container.Margin = new System.Windows.Forms.Padding(4);
            this.pnlCard2_Container.Name = "pnlCard2_Container";
            this.pnlCard2_Container.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlCard2_Container.Size = new System.Drawing.Size(332, 82);
            this.pnlCard2_Container.TabIndex = 1;
            // 
            // mcCard2
            // 
            this.mcCard2.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.mcCard2.Controls.Add(this.lblVal2);
            this.mcCard2.Controls.Add(this.lblTit2);
            this.mcCard2.Depth = 0;
            this.mcCard2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcCard2.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.mcCard2.Location = new System.Drawing.Point(3, 2);
            this.mcCard2.Margin = new System.Windows.Forms.Padding(19, 17, 19, 17);
            this.mcCard2.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcCard2.Name = "mcCard2";
            this.mcCard2.Padding = new System.Windows.Forms.Padding(5);
            this.mcCard2.Size = new System.Drawing.Size(326, 78);
            this.mcCard2.TabIndex = 0;
            // 
            // lblVal2
            // 
            this.lblVal2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVal2.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold);
            this.lblVal2.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lblVal2.Location = new System.Drawing.Point(5, 33);
            this.lblVal2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVal2.Name = "lblVal2";
            this.lblVal2.Size = new System.Drawing.Size(316, 40);
            this.lblVal2.TabIndex = 0;
            this.lblVal2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblTit2
            // 
            this.lblTit2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTit2.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblTit2.ForeColor = System.Drawing.Color.DimGray;
            this.lblTit2.Location = new System.Drawing.Point(5, 5);
            this.lblTit2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTit2.Name = "lblTit2";
            this.lblTit2.Size = new System.Drawing.Size(316, 28);
            this.lblTit2.TabIndex = 1;
            this.lblTit2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // pnlCard3_Container
            // 
            this.pnlCard3_Container.Controls.Add(this.mcCard3);
            this.pnlCard3_Container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCard3_Container.Location = new System.Drawing.Point(684, 4);
            this.pnlCard3_Container.Margin = new System.Windows.Forms.Padding(4);
            this.pnlCard3_Container.Name = "pnlCard3_Container";
            this.pnlCard3_Container.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlCard3_Container.Size = new System.Drawing.Size(332, 82);
            this.pnlCard3_Container.TabIndex = 2;
            // 
            // mcCard3
            // 
            this.mcCard3.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.mcCard3.Controls.Add(this.lblVal3);
            this.mcCard3.Controls.Add(this.lblTit3);
            this.mcCard3.Depth = 0;
            this.mcCard3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcCard3.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.mcCard3.Location = new System.Drawing.Point(3, 2);
            this.mcCard3.Margin = new System.Windows.Forms.Padding(19, 17, 19, 17);
            this.mcCard3.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcCard3.Name = "mcCard3";
            this.mcCard3.Padding = new System.Windows.Forms.Padding(5);
            this.mcCard3.Size = new System.Drawing.Size(326, 78);
            this.mcCard3.TabIndex = 0;
            // 
            // lblVal3
            // 
            this.lblVal3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVal3.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold);
            this.lblVal3.ForeColor = System.Drawing.Color.FromArgb(231, 76, 60);
            this.lblVal3.Location = new System.Drawing.Point(5, 33);
            this.lblVal3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVal3.Name = "lblVal3";
            this.lblVal3.Size = new System.Drawing.Size(316, 40);
            this.lblVal3.TabIndex = 0;
            this.lblVal3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblTit3
            // 
            this.lblTit3.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTit3.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblTit3.ForeColor = System.Drawing.Color.DimGray;
            this.lblTit3.Location = new System.Drawing.Point(5, 5);
            this.lblTit3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTit3.Name = "lblTit3";
            this.lblTit3.Size = new System.Drawing.Size(316, 28);
            this.lblTit3.TabIndex = 1;
            this.lblTit3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // pnlCard4_Container
            // 
            this.pnlCard4_Container.Controls.Add(this.mcCard4);
            this.pnlCard4_Container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCard4_Container.Location = new System.Drawing.Point(1024, 4);
            this.pnlCard4_Container.Margin = new System.Windows.Forms.Padding(4);
            this.pnlCard4_Container.Name = "pnlCard4_Container";
            this.pnlCard4_Container.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlCard4_Container.Size = new System.Drawing.Size(332, 82);
            this.pnlCard4_Container.TabIndex = 3;
            // 
            // mcCard4
            // 
            this.mcCard4.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.mcCard4.Controls.Add(this.lblVal4);
            this.mcCard4.Controls.Add(this.lblTit4);
            this.mcCard4.Depth = 0;
            this.mcCard4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcCard4.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.mcCard4.Location = new System.Drawing.Point(3, 2);
            this.mcCard4.Margin = new System.Windows.Forms.Padding(19, 17, 19, 17);
            this.mcCard4.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcCard4.Name = "mcCard4";
            this.mcCard4.Padding = new System.Windows.Forms.Padding(5);
            this.mcCard4.Size = new System.Drawing.Size(326, 78);
            this.mcCard4.TabIndex = 0;
            // 
            // lblVal4
            // 
            this.lblVal4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVal4.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold);
            this.lblVal4.ForeColor = System.Drawing.Color.DimGray;
            this.lblVal4.Location = new System.Drawing.Point(5, 33);
            this.lblVal4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVal4.Name = "lblVal4";
            this.lblVal4.Size = new System.Drawing.Size(316, 40);
            this.lblVal4.TabIndex = 0;
            this.lblVal4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblTit4
            // 
            this.lblTit4.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTit4.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblTit4.ForeColor = System.Drawing.Color.DimGray;
            this.lblTit4.Location = new System.Drawing.Point(5, 5);
            this.lblTit4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTit4.Name = "lblTit4";
            this.lblTit4.Size = new System.Drawing.Size(316, 28);
            this.lblTit4.TabIndex = 1;
            this.lblTit4.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // pnlCard5_Container
            // 
            this.pnlCard5_Container.Controls.Add(this.mcCard5);
            this.pnlCard5_Container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCard5_Container.Location = new System.Drawing.Point(1364, 4);
            this.pnlCard5_Container.Margin = new System.Windows.Forms.Padding(4);
            this.pnlCard5_Container.Name = "pnlCard5_Container";
            this.pnlCard5_Container.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlCard5_Container.Size = new System.Drawing.Size(332, 82);
            this.pnlCard5_Container.TabIndex = 4;
            // 
            // mcCard5
            // 
            this.mcCard5.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.mcCard5.Controls.Add(this.lblVal5);
            this.mcCard5.Controls.Add(this.lblTit5);
            this.mcCard5.Depth = 0;
            this.mcCard5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcCard5.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.mcCard5.Location = new System.Drawing.Point(3, 2);
            this.mcCard5.Margin = new System.Windows.Forms.Padding(19, 17, 19, 17);
            this.mcCard5.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcCard5.Name = "mcCard5";
            this.mcCard5.Padding = new System.Windows.Forms.Padding(5);
            this.mcCard5.Size = new System.Drawing.Size(326, 78);
            this.mcCard5.TabIndex = 0;
            // 
            // lblVal5
            // 
            this.lblVal5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVal5.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold);
            this.lblVal5.ForeColor = System.Drawing.Color.FromArgb(46, 204, 113);
            this.lblVal5.Location = new System.Drawing.Point(5, 33);
            this.lblVal5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVal5.Name = "lblVal5";
            this.lblVal5.Size = new System.Drawing.Size(316, 40);
            this.lblVal5.TabIndex = 0;
            this.lblVal5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblTit5
            // 
            this.lblTit5.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTit5.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblTit5.ForeColor = System.Drawing.Color.DimGray;
            this.lblTit5.Location = new System.Drawing.Point(5, 5);
            this.lblTit5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTit5.Name = "lblTit5";
            this.lblTit5.Size = new System.Drawing.Size(316, 28);
            this.lblTit5.TabIndex = 1;
            this.lblTit5.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // mcGrid
            // 
            this.mcGrid.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.mcGrid.Controls.Add(this.dgvLaporan);
            this.mcGrid.Controls.Add(this.chartLaporan);
            this.mcGrid.Depth = 0;
            this.mcGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcGrid.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.mcGrid.Location = new System.Drawing.Point(19, 283);
            this.mcGrid.Margin = new System.Windows.Forms.Padding(19, 17, 19, 17);
            this.mcGrid.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcGrid.Name = "mcGrid";
            this.mcGrid.Padding = new System.Windows.Forms.Padding(11);
            this.mcGrid.Size = new System.Drawing.Size(1670, 578);
            this.mcGrid.TabIndex = 2;
            // 
            // dgvLaporan
            // 
            this.dgvLaporan.AllowUserToAddRows = false;
            this.dgvLaporan.AllowUserToDeleteRows = false;
            this.dgvLaporan.BackgroundColor = System.Drawing.Color.White;
            this.dgvLaporan.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvLaporan.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvLaporan.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(44, 51, 56);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(48, 63, 159);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvLaporan.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvLaporan.ColumnHeadersHeight = 50;
            this.dgvLaporan.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(227, 242, 253);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvLaporan.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvLaporan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLaporan.EnableHeadersVisualStyles = false;
            this.dgvLaporan.Location = new System.Drawing.Point(11, 11);
            this.dgvLaporan.Margin = new System.Windows.Forms.Padding(4);
            this.dgvLaporan.Name = "dgvLaporan";
            this.dgvLaporan.ReadOnly = true;
            this.dgvLaporan.RowHeadersVisible = false;
            this.dgvLaporan.RowHeadersWidth = 51;
            this.dgvLaporan.RowTemplate.Height = 38;
            this.dgvLaporan.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLaporan.Size = new System.Drawing.Size(1648, 556);
            this.dgvLaporan.TabIndex = 0;
            // 
            // chartLaporan
            // 
            chartArea1.AxisX.MajorGrid.Enabled = false;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea1.Name = "ChartArea1";
            this.chartLaporan.ChartAreas.Add(chartArea1);
            this.chartLaporan.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Name = "Legend1";
            this.chartLaporan.Legends.Add(legend1);
            this.chartLaporan.Location = new System.Drawing.Point(11, 11);
            this.chartLaporan.Margin = new System.Windows.Forms.Padding(4);
            this.chartLaporan.Name = "chartLaporan";
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.chartLaporan.Series.Add(series1);
            this.chartLaporan.Size = new System.Drawing.Size(1648, 556);
            this.chartLaporan.TabIndex = 1;
            this.chartLaporan.Visible = false;
            // 
            // pnlFooter
            // 
            this.pnlFooter.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlFooter.Controls.Add(this.tlpFooterButtons);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFooter.Location = new System.Drawing.Point(4, 882);
            this.pnlFooter.Margin = new System.Windows.Forms.Padding(4);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(1700, 72);
            this.pnlFooter.TabIndex = 3;
            // 
            // tlpFooterButtons
            // 
            this.tlpFooterButtons.ColumnCount = 6;
            this.tlpFooterButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFooterButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tlpFooterButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tlpFooterButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 213F));
            this.tlpFooterButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tlpFooterButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tlpFooterButtons.Controls.Add(this.btnCetak, 1, 0);
            this.tlpFooterButtons.Controls.Add(this.btnPreview, 2, 0);
            this.tlpFooterButtons.Controls.Add(this.btnExcel, 3, 0);
            this.tlpFooterButtons.Controls.Add(this.btnPDF, 4, 0);
            this.tlpFooterButtons.Controls.Add(this.btnWhatsApp, 5, 0);
            this.tlpFooterButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpFooterButtons.Location = new System.Drawing.Point(0, 0);
            this.tlpFooterButtons.Margin = new System.Windows.Forms.Padding(4);
            this.tlpFooterButtons.Name = "tlpFooterButtons";
            this.tlpFooterButtons.RowCount = 1;
            this.tlpFooterButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFooterButtons.Size = new System.Drawing.Size(1700, 72);
            this.tlpFooterButtons.TabIndex = 0;
            // 
            // btnCetak
            // 
            this.btnCetak.AutoSize = false;
            this.btnCetak.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCetak.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnCetak.Depth = 0;
            this.btnCetak.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCetak.HighEmphasis = true;
            this.btnCetak.Icon = null;
            this.btnCetak.Location = new System.Drawing.Point(772, 7);
            this.btnCetak.Margin = new System.Windows.Forms.Padding(5, 7, 5, 7);
            this.btnCetak.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnCetak.Name = "btnCetak";
            this.btnCetak.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnCetak.Size = new System.Drawing.Size(170, 58);
            this.btnCetak.TabIndex = 0;
            this.btnCetak.Text = "🖨\uFE0F CETAK";
            this.btnCetak.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnCetak.UseAccentColor = false;
            // 
            // btnPreview
            // 
            this.btnPreview.AutoSize = false;
            this.btnPreview.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnPreview.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnPreview.Depth = 0;
            this.btnPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPreview.HighEmphasis = true;
            this.btnPreview.Icon = null;
            this.btnPreview.Location = new System.Drawing.Point(952, 7);
            this.btnPreview.Margin = new System.Windows.Forms.Padding(5, 7, 5, 7);
            this.btnPreview.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnPreview.Size = new System.Drawing.Size(170, 58);
            this.btnPreview.TabIndex = 1;
            this.btnPreview.Text = "👁\uFE0F PREVIEW";
            this.btnPreview.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnPreview.UseAccentColor = false;
            // 
            // btnExcel
            // 
            this.btnExcel.AutoSize = false;
            this.btnExcel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnExcel.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnExcel.Depth = 0;
            this.btnExcel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExcel.HighEmphasis = true;
            this.btnExcel.Icon = null;
            this.btnExcel.Location = new System.Drawing.Point(1132, 7);
            this.btnExcel.Margin = new System.Windows.Forms.Padding(5, 7, 5, 7);
            this.btnExcel.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnExcel.Size = new System.Drawing.Size(203, 58);
            this.btnExcel.TabIndex = 2;
            this.btnExcel.Text = "📊 EXPORT EXCEL";
            this.btnExcel.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            this.btnExcel.UseAccentColor = false;
            // 
            // btnPDF
            // 
            this.btnPDF.AutoSize = false;
            this.btnPDF.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnPDF.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnPDF.Depth = 0;
            this.btnPDF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPDF.HighEmphasis = true;
            this.btnPDF.Icon = null;
            this.btnPDF.Location = new System.Drawing.Point(1345, 7);
            this.btnPDF.Margin = new System.Windows.Forms.Padding(5, 7, 5, 7);
            this.btnPDF.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnPDF.Name = "btnPDF";
            this.btnPDF.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnPDF.Size = new System.Drawing.Size(170, 58);
            this.btnPDF.TabIndex = 3;
            this.btnPDF.Text = "📄 SAVE PDF";
            this.btnPDF.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnPDF.UseAccentColor = false;
            // 
            // btnWhatsApp
            // 
            this.btnWhatsApp.AutoSize = false;
            this.btnWhatsApp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnWhatsApp.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnWhatsApp.Depth = 0;
            this.btnWhatsApp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnWhatsApp.HighEmphasis = true;
            this.btnWhatsApp.Icon = null;
            this.btnWhatsApp.Location = new System.Drawing.Point(1525, 7);
            this.btnWhatsApp.Margin = new System.Windows.Forms.Padding(5, 7, 5, 7);
            this.btnWhatsApp.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnWhatsApp.Name = "btnWhatsApp";
            this.btnWhatsApp.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnWhatsApp.Size = new System.Drawing.Size(170, 58);
            this.btnWhatsApp.TabIndex = 4;
            this.btnWhatsApp.Text = "🌐 KIRIM WA";
            this.btnWhatsApp.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            this.btnWhatsApp.UseAccentColor = false;
            // 
            // Frm_LaporanPenjualan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.ClientSize = new System.Drawing.Size(1730, 982);
            this.Controls.Add(this.pnlMainBackground);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Frm_LaporanPenjualan";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "Pusat Laporan Penjualan GalsaNo";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.pnlMainBackground.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.mcFilter.ResumeLayout(false);
            this.tlpFilter.ResumeLayout(false);
            this.pnlTanggalContainer.ResumeLayout(false);
            this.tlpTanggalSub.ResumeLayout(false);
            this.pnlCari.ResumeLayout(false);
            this.pnlCari.PerformLayout();
            this.pnlKasir.ResumeLayout(false);
            this.pnlJenisDanSub.ResumeLayout(false);
            this.pnlSubFilter.ResumeLayout(false);
            this.pnlMetrics.ResumeLayout(false);
            this.tlpCards.ResumeLayout(false);
            this.pnlCard1_Container.ResumeLayout(false);
            this.mcCard1.ResumeLayout(false);
            this.pnlCard2_Container.ResumeLayout(false);
            this.mcCard2.ResumeLayout(false);
            this.pnlCard3_Container.ResumeLayout(false);
            this.mcCard3.ResumeLayout(false);
            this.pnlCard4_Container.ResumeLayout(false);
            this.mcCard4.ResumeLayout(false);
            this.pnlCard5_Container.ResumeLayout(false);
            this.mcCard5.ResumeLayout(false);
            this.mcGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLaporan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartLaporan)).EndInit();
            this.pnlFooter.ResumeLayout(false);
            this.tlpFooterButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlMainBackground;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private MaterialSkin.Controls.MaterialCard mcFilter;
        private System.Windows.Forms.TableLayoutPanel tlpFilter;
        private System.Windows.Forms.Label lblJudul;
        private System.Windows.Forms.Panel pnlTanggalContainer;
        private System.Windows.Forms.TableLayoutPanel tlpTanggalSub;
        private System.Windows.Forms.DateTimePicker dtpAwal;
        private System.Windows.Forms.Label lblSampai;
        private System.Windows.Forms.DateTimePicker dtpAkhir;
        private System.Windows.Forms.Panel pnlCari;
        private System.Windows.Forms.Label lblCari;
        private System.Windows.Forms.TextBox txtCari;
        private System.Windows.Forms.Panel pnlKasir;
        private System.Windows.Forms.Label lblKasir;
        private System.Windows.Forms.ComboBox cmbKasir;
        private System.Windows.Forms.Panel pnlJenisDanSub;
        private System.Windows.Forms.Label lblJenisLap;
        private System.Windows.Forms.ComboBox cmbJenisLaporan;
        private System.Windows.Forms.Panel pnlSubFilter;
        private System.Windows.Forms.Label lblSubFilter;
        private System.Windows.Forms.ComboBox cmbSubFilter;
        private System.Windows.Forms.Panel pnlMetrics;
        private System.Windows.Forms.TableLayoutPanel tlpCards;
        private MaterialSkin.Controls.MaterialCard mcGrid;
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.TableLayoutPanel tlpFooterButtons;
        private System.Windows.Forms.Panel pnlCard1_Container;
        private System.Windows.Forms.Panel pnlCard2_Container;
        private System.Windows.Forms.Panel pnlCard3_Container;
        private System.Windows.Forms.Panel pnlCard4_Container;
        private System.Windows.Forms.Panel pnlCard5_Container;
        private MaterialSkin.Controls.MaterialCard mcCard1;
        private MaterialSkin.Controls.MaterialCard mcCard2;
        private MaterialSkin.Controls.MaterialCard mcCard3;
        private MaterialSkin.Controls.MaterialCard mcCard4;
        private MaterialSkin.Controls.MaterialCard mcCard5;
        private System.Windows.Forms.Label lblTit1;
        private System.Windows.Forms.Label lblTit2;
        private System.Windows.Forms.Label lblTit3;
        private System.Windows.Forms.Label lblTit4;
        private System.Windows.Forms.Label lblTit5;
        private System.Windows.Forms.Label lblVal1;
        private System.Windows.Forms.Label lblVal2;
        private System.Windows.Forms.Label lblVal3;
        private System.Windows.Forms.Label lblVal4;
        private System.Windows.Forms.Label lblVal5;
        private System.Windows.Forms.DataGridView dgvLaporan;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartLaporan;
        private MaterialSkin.Controls.MaterialButton btnWhatsApp;
        private MaterialSkin.Controls.MaterialButton btnExcel;
        private MaterialSkin.Controls.MaterialButton btnPDF;
        private MaterialSkin.Controls.MaterialButton btnPreview;
        private MaterialSkin.Controls.MaterialButton btnCetak;
    }
}
