using System;
using System.Drawing;
using System.Windows.Forms;
using MaterialSkin;
using MaterialSkin.Controls;

namespace GalsaNo
{
    partial class Frm_LaporanBukuBesar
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
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.mcFilter = new MaterialSkin.Controls.MaterialCard();
            this.tlpFilter = new System.Windows.Forms.TableLayoutPanel();
            this.lblJudul = new System.Windows.Forms.Label();
            this.pnlTanggalContainer = new System.Windows.Forms.Panel();
            this.tlpTanggalSub = new System.Windows.Forms.TableLayoutPanel();
            this.dtpAwal = new System.Windows.Forms.DateTimePicker();
            this.lblSampai = new System.Windows.Forms.Label();
            this.dtpAkhir = new System.Windows.Forms.DateTimePicker();
            this.cmbAkun = new System.Windows.Forms.ComboBox();
            this.txtCari = new System.Windows.Forms.TextBox();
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
            this.pnlMainBackground.Margin = new System.Windows.Forms.Padding(2);
            this.pnlMainBackground.Name = "pnlMainBackground";
            this.pnlMainBackground.Padding = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.pnlMainBackground.Size = new System.Drawing.Size(1350, 850);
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
            this.tlpMain.Location = new System.Drawing.Point(8, 10);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(2);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 4;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tlpMain.Size = new System.Drawing.Size(1334, 830);
            this.tlpMain.TabIndex = 0;

            // 
            // mcFilter
            // 
            this.mcFilter.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.mcFilter.Controls.Add(this.tlpFilter);
            this.mcFilter.Depth = 0;
            this.mcFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcFilter.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.mcFilter.Location = new System.Drawing.Point(14, 14);
            this.mcFilter.Margin = new System.Windows.Forms.Padding(14);
            this.mcFilter.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcFilter.Name = "mcFilter";
            this.mcFilter.Padding = new System.Windows.Forms.Padding(8, 9, 8, 9);
            this.mcFilter.Size = new System.Drawing.Size(1306, 72);
            this.mcFilter.TabIndex = 0;

            // 
            // tlpFilter
            // 
            this.tlpFilter.ColumnCount = 4;
            this.tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 280F));
            this.tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 350F));
            this.tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFilter.Controls.Add(this.lblJudul, 0, 0);
            this.tlpFilter.Controls.Add(this.pnlTanggalContainer, 1, 0);
            this.tlpFilter.Controls.Add(this.cmbAkun, 2, 0);
            this.tlpFilter.Controls.Add(this.txtCari, 3, 0);
            this.tlpFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpFilter.Location = new System.Drawing.Point(8, 9);
            this.tlpFilter.Margin = new System.Windows.Forms.Padding(2);
            this.tlpFilter.Name = "tlpFilter";
            this.tlpFilter.RowCount = 1;
            this.tlpFilter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFilter.Size = new System.Drawing.Size(1290, 54);
            this.tlpFilter.TabIndex = 0;

            // 
            // lblJudul
            // 
            this.lblJudul.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblJudul.Font = new System.Drawing.Font("Roboto", 13.8F, System.Drawing.FontStyle.Bold);
            this.lblJudul.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lblJudul.Location = new System.Drawing.Point(15, 0);
            this.lblJudul.Margin = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.lblJudul.Name = "lblJudul";
            this.lblJudul.Size = new System.Drawing.Size(265, 54);
            this.lblJudul.TabIndex = 0;
            this.lblJudul.Text = "            BUKU BESAR";
            this.lblJudul.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 
            // pnlTanggalContainer
            // 
            this.pnlTanggalContainer.Controls.Add(this.tlpTanggalSub);
            this.pnlTanggalContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTanggalContainer.Location = new System.Drawing.Point(280, 0);
            this.pnlTanggalContainer.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTanggalContainer.Name = "pnlTanggalContainer";
            this.pnlTanggalContainer.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.pnlTanggalContainer.Size = new System.Drawing.Size(350, 54);
            this.pnlTanggalContainer.TabIndex = 1;

            // 
            // tlpTanggalSub
            // 
            this.tlpTanggalSub.ColumnCount = 3;
            this.tlpTanggalSub.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpTanggalSub.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpTanggalSub.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpTanggalSub.Controls.Add(this.dtpAwal, 0, 0);
            this.tlpTanggalSub.Controls.Add(this.lblSampai, 1, 0);
            this.tlpTanggalSub.Controls.Add(this.dtpAkhir, 2, 0);
            this.tlpTanggalSub.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTanggalSub.Location = new System.Drawing.Point(4, 0);
            this.tlpTanggalSub.Margin = new System.Windows.Forms.Padding(2);
            this.tlpTanggalSub.Name = "tlpTanggalSub";
            this.tlpTanggalSub.RowCount = 1;
            this.tlpTanggalSub.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTanggalSub.Size = new System.Drawing.Size(342, 54);
            this.tlpTanggalSub.TabIndex = 0;

            // 
            // dtpAwal
            // 
            this.dtpAwal.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dtpAwal.CalendarFont = new System.Drawing.Font("Segoe UI", 10F);
            this.dtpAwal.CustomFormat = "dd MMM yyyy";
            this.dtpAwal.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.dtpAwal.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpAwal.Location = new System.Drawing.Point(2, 14);
            this.dtpAwal.Margin = new System.Windows.Forms.Padding(2);
            this.dtpAwal.Name = "dtpAwal";
            this.dtpAwal.Size = new System.Drawing.Size(159, 25);
            this.dtpAwal.TabIndex = 0;

            // 
            // lblSampai
            // 
            this.lblSampai.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSampai.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.lblSampai.Location = new System.Drawing.Point(165, 0);
            this.lblSampai.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSampai.Name = "lblSampai";
            this.lblSampai.Size = new System.Drawing.Size(11, 54);
            this.lblSampai.TabIndex = 1;
            this.lblSampai.Text = "-";
            this.lblSampai.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // 
            // dtpAkhir
            // 
            this.dtpAkhir.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dtpAkhir.CalendarFont = new System.Drawing.Font("Segoe UI", 10F);
            this.dtpAkhir.CustomFormat = "dd MMM yyyy";
            this.dtpAkhir.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.dtpAkhir.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpAkhir.Location = new System.Drawing.Point(180, 14);
            this.dtpAkhir.Margin = new System.Windows.Forms.Padding(2);
            this.dtpAkhir.Name = "dtpAkhir";
            this.dtpAkhir.Size = new System.Drawing.Size(160, 25);
            this.dtpAkhir.TabIndex = 2;

            // 
            // cmbAkun
            // 
            this.cmbAkun.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cmbAkun.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAkun.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cmbAkun.FormattingEnabled = true;
            this.cmbAkun.Location = new System.Drawing.Point(645, 14);
            this.cmbAkun.Margin = new System.Windows.Forms.Padding(15, 0, 15, 0);
            this.cmbAkun.Name = "cmbAkun";
            this.cmbAkun.Size = new System.Drawing.Size(270, 27);
            this.cmbAkun.TabIndex = 3;

            // 
            // txtCari
            // 
            this.txtCari.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtCari.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.txtCari.Location = new System.Drawing.Point(945, 14);
            this.txtCari.Margin = new System.Windows.Forms.Padding(15, 0, 20, 0);
            this.txtCari.Name = "txtCari";
            this.txtCari.Size = new System.Drawing.Size(325, 26);
            this.txtCari.TabIndex = 4;

            // 
            // pnlMetrics
            // 
            this.pnlMetrics.Controls.Add(this.tlpCards);
            this.pnlMetrics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMetrics.Location = new System.Drawing.Point(0, 100);
            this.pnlMetrics.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMetrics.Name = "pnlMetrics";
            this.pnlMetrics.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlMetrics.Size = new System.Drawing.Size(1334, 81);
            this.pnlMetrics.TabIndex = 1;

            // 
            // tlpCards & Card 1 - 5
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
            this.tlpCards.Location = new System.Drawing.Point(3, 4);
            this.tlpCards.Margin = new System.Windows.Forms.Padding(0);
            this.tlpCards.Name = "tlpCards";
            this.tlpCards.RowCount = 1;
            this.tlpCards.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCards.Size = new System.Drawing.Size(1328, 73);
            this.tlpCards.TabIndex = 0;

            this.pnlCard1_Container.Controls.Add(this.mcCard1);
            this.pnlCard1_Container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCard1_Container.Location = new System.Drawing.Point(2, 2);
            this.pnlCard1_Container.Margin = new System.Windows.Forms.Padding(2);
            this.pnlCard1_Container.Name = "pnlCard1_Container";
            this.pnlCard1_Container.Padding = new System.Windows.Forms.Padding(2);
            this.pnlCard1_Container.Size = new System.Drawing.Size(261, 69);
            this.pnlCard1_Container.TabIndex = 0;
            this.mcCard1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.mcCard1.Controls.Add(this.lblVal1);
            this.mcCard1.Controls.Add(this.lblTit1);
            this.mcCard1.Depth = 0;
            this.mcCard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcCard1.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.mcCard1.Location = new System.Drawing.Point(2, 2);
            this.mcCard1.Margin = new System.Windows.Forms.Padding(4);
            this.mcCard1.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcCard1.Name = "mcCard1";
            this.mcCard1.Padding = new System.Windows.Forms.Padding(4);
            this.mcCard1.Size = new System.Drawing.Size(257, 65);
            this.mcCard1.TabIndex = 0;
            this.lblVal1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVal1.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold);
            this.lblVal1.ForeColor = System.Drawing.Color.FromArgb(52, 152, 219);
            this.lblVal1.Location = new System.Drawing.Point(4, 27);
            this.lblVal1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblVal1.Name = "lblVal1";
            this.lblVal1.Size = new System.Drawing.Size(249, 34);
            this.lblVal1.TabIndex = 1;
            this.lblVal1.Text = "Rp 0";
            this.lblVal1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblTit1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTit1.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblTit1.ForeColor = System.Drawing.Color.DimGray;
            this.lblTit1.Location = new System.Drawing.Point(4, 4);
            this.lblTit1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTit1.Name = "lblTit1";
            this.lblTit1.Size = new System.Drawing.Size(249, 23);
            this.lblTit1.TabIndex = 0;
            this.lblTit1.Text = "SALDO AWAL (Rp)";
            this.lblTit1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;

            this.pnlCard2_Container.Controls.Add(this.mcCard2);
            this.pnlCard2_Container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCard2_Container.Location = new System.Drawing.Point(267, 2);
            this.pnlCard2_Container.Margin = new System.Windows.Forms.Padding(2);
            this.pnlCard2_Container.Name = "pnlCard2_Container";
            this.pnlCard2_Container.Padding = new System.Windows.Forms.Padding(2);
            this.pnlCard2_Container.Size = new System.Drawing.Size(261, 69);
            this.pnlCard2_Container.TabIndex = 1;
            this.mcCard2.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.mcCard2.Controls.Add(this.lblVal2);
            this.mcCard2.Controls.Add(this.lblTit2);
            this.mcCard2.Depth = 0;
            this.mcCard2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcCard2.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.mcCard2.Location = new System.Drawing.Point(2, 2);
            this.mcCard2.Margin = new System.Windows.Forms.Padding(4);
            this.mcCard2.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcCard2.Name = "mcCard2";
            this.mcCard2.Padding = new System.Windows.Forms.Padding(4);
            this.mcCard2.Size = new System.Drawing.Size(257, 65);
            this.mcCard2.TabIndex = 0;
            this.lblVal2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVal2.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold);
            this.lblVal2.ForeColor = System.Drawing.Color.FromArgb(46, 204, 113);
            this.lblVal2.Location = new System.Drawing.Point(4, 27);
            this.lblVal2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblVal2.Name = "lblVal2";
            this.lblVal2.Size = new System.Drawing.Size(249, 34);
            this.lblVal2.TabIndex = 1;
            this.lblVal2.Text = "Rp 0";
            this.lblVal2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblTit2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTit2.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblTit2.ForeColor = System.Drawing.Color.DimGray;
            this.lblTit2.Location = new System.Drawing.Point(4, 4);
            this.lblTit2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTit2.Name = "lblTit2";
            this.lblTit2.Size = new System.Drawing.Size(249, 23);
            this.lblTit2.TabIndex = 0;
            this.lblTit2.Text = "TOTAL DEBIT (+)";
            this.lblTit2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;

            this.pnlCard3_Container.Controls.Add(this.mcCard3);
            this.pnlCard3_Container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCard3_Container.Location = new System.Drawing.Point(532, 2);
            this.pnlCard3_Container.Margin = new System.Windows.Forms.Padding(2);
            this.pnlCard3_Container.Name = "pnlCard3_Container";
            this.pnlCard3_Container.Padding = new System.Windows.Forms.Padding(2);
            this.pnlCard3_Container.Size = new System.Drawing.Size(261, 69);
            this.pnlCard3_Container.TabIndex = 2;
            this.mcCard3.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.mcCard3.Controls.Add(this.lblVal3);
            this.mcCard3.Controls.Add(this.lblTit3);
            this.mcCard3.Depth = 0;
            this.mcCard3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcCard3.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.mcCard3.Location = new System.Drawing.Point(2, 2);
            this.mcCard3.Margin = new System.Windows.Forms.Padding(4);
            this.mcCard3.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcCard3.Name = "mcCard3";
            this.mcCard3.Padding = new System.Windows.Forms.Padding(4);
            this.mcCard3.Size = new System.Drawing.Size(257, 65);
            this.mcCard3.TabIndex = 0;
            this.lblVal3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVal3.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold);
            this.lblVal3.ForeColor = System.Drawing.Color.FromArgb(231, 76, 60);
            this.lblVal3.Location = new System.Drawing.Point(4, 27);
            this.lblVal3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblVal3.Name = "lblVal3";
            this.lblVal3.Size = new System.Drawing.Size(249, 34);
            this.lblVal3.TabIndex = 1;
            this.lblVal3.Text = "Rp 0";
            this.lblVal3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblTit3.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTit3.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblTit3.ForeColor = System.Drawing.Color.DimGray;
            this.lblTit3.Location = new System.Drawing.Point(4, 4);
            this.lblTit3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTit3.Name = "lblTit3";
            this.lblTit3.Size = new System.Drawing.Size(249, 23);
            this.lblTit3.TabIndex = 0;
            this.lblTit3.Text = "TOTAL KREDIT (-)";
            this.lblTit3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;

            this.pnlCard4_Container.Controls.Add(this.mcCard4);
            this.pnlCard4_Container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCard4_Container.Location = new System.Drawing.Point(797, 2);
            this.pnlCard4_Container.Margin = new System.Windows.Forms.Padding(2);
            this.pnlCard4_Container.Name = "pnlCard4_Container";
            this.pnlCard4_Container.Padding = new System.Windows.Forms.Padding(2);
            this.pnlCard4_Container.Size = new System.Drawing.Size(261, 69);
            this.pnlCard4_Container.TabIndex = 3;
            this.mcCard4.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.mcCard4.Controls.Add(this.lblVal4);
            this.mcCard4.Controls.Add(this.lblTit4);
            this.mcCard4.Depth = 0;
            this.mcCard4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcCard4.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.mcCard4.Location = new System.Drawing.Point(2, 2);
            this.mcCard4.Margin = new System.Windows.Forms.Padding(4);
            this.mcCard4.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcCard4.Name = "mcCard4";
            this.mcCard4.Padding = new System.Windows.Forms.Padding(4);
            this.mcCard4.Size = new System.Drawing.Size(257, 65);
            this.mcCard4.TabIndex = 0;
            this.lblVal4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVal4.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold);
            this.lblVal4.ForeColor = System.Drawing.Color.FromArgb(243, 156, 18);
            this.lblVal4.Location = new System.Drawing.Point(4, 27);
            this.lblVal4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblVal4.Name = "lblVal4";
            this.lblVal4.Size = new System.Drawing.Size(249, 34);
            this.lblVal4.TabIndex = 1;
            this.lblVal4.Text = "Rp 0";
            this.lblVal4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblTit4.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTit4.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblTit4.ForeColor = System.Drawing.Color.DimGray;
            this.lblTit4.Location = new System.Drawing.Point(4, 4);
            this.lblTit4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTit4.Name = "lblTit4";
            this.lblTit4.Size = new System.Drawing.Size(249, 23);
            this.lblTit4.TabIndex = 0;
            this.lblTit4.Text = "MUTASI BERSIH (+/-)";
            this.lblTit4.TextAlign = System.Drawing.ContentAlignment.BottomCenter;

            this.pnlCard5_Container.Controls.Add(this.mcCard5);
            this.pnlCard5_Container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCard5_Container.Location = new System.Drawing.Point(1062, 2);
            this.pnlCard5_Container.Margin = new System.Windows.Forms.Padding(2);
            this.pnlCard5_Container.Name = "pnlCard5_Container";
            this.pnlCard5_Container.Padding = new System.Windows.Forms.Padding(2);
            this.pnlCard5_Container.Size = new System.Drawing.Size(264, 69);
            this.pnlCard5_Container.TabIndex = 4;
            this.mcCard5.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.mcCard5.Controls.Add(this.lblVal5);
            this.mcCard5.Controls.Add(this.lblTit5);
            this.mcCard5.Depth = 0;
            this.mcCard5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcCard5.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.mcCard5.Location = new System.Drawing.Point(2, 2);
            this.mcCard5.Margin = new System.Windows.Forms.Padding(4);
            this.mcCard5.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcCard5.Name = "mcCard5";
            this.mcCard5.Padding = new System.Windows.Forms.Padding(4);
            this.mcCard5.Size = new System.Drawing.Size(260, 65);
            this.mcCard5.TabIndex = 0;
            this.lblVal5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVal5.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold);
            this.lblVal5.ForeColor = System.Drawing.Color.FromArgb(41, 128, 185);
            this.lblVal5.Location = new System.Drawing.Point(4, 27);
            this.lblVal5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblVal5.Name = "lblVal5";
            this.lblVal5.Size = new System.Drawing.Size(252, 34);
            this.lblVal5.TabIndex = 1;
            this.lblVal5.Text = "Rp 0";
            this.lblVal5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblTit5.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTit5.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblTit5.ForeColor = System.Drawing.Color.DimGray;
            this.lblTit5.Location = new System.Drawing.Point(4, 4);
            this.lblTit5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTit5.Name = "lblTit5";
            this.lblTit5.Size = new System.Drawing.Size(252, 23);
            this.lblTit5.TabIndex = 0;
            this.lblTit5.Text = "SALDO AKHIR PERIODE";
            this.lblTit5.TextAlign = System.Drawing.ContentAlignment.BottomCenter;

            // 
            // mcGrid & dgvLaporan
            // 
            this.mcGrid.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.mcGrid.Controls.Add(this.dgvLaporan);
            this.mcGrid.Depth = 0;
            this.mcGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcGrid.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.mcGrid.Location = new System.Drawing.Point(14, 195);
            this.mcGrid.Margin = new System.Windows.Forms.Padding(14);
            this.mcGrid.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcGrid.Name = "mcGrid";
            this.mcGrid.Padding = new System.Windows.Forms.Padding(8, 9, 8, 9);
            this.mcGrid.Size = new System.Drawing.Size(1306, 556);
            this.mcGrid.TabIndex = 2;
            this.dgvLaporan.AllowUserToAddRows = false;
            this.dgvLaporan.AllowUserToDeleteRows = false;
            this.dgvLaporan.BackgroundColor = System.Drawing.Color.White;
            this.dgvLaporan.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvLaporan.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvLaporan.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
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
            
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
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
            this.dgvLaporan.Location = new System.Drawing.Point(8, 9);
            this.dgvLaporan.Margin = new System.Windows.Forms.Padding(2);
            this.dgvLaporan.ReadOnly = true;
            this.dgvLaporan.RowHeadersVisible = false;
            this.dgvLaporan.RowHeadersWidth = 51;
            this.dgvLaporan.RowTemplate.Height = 38;
            this.dgvLaporan.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLaporan.Name = "dgvLaporan";
            this.dgvLaporan.Size = new System.Drawing.Size(1290, 538);
            this.dgvLaporan.TabIndex = 0;

            // 
            // pnlFooter & Footer table layout
            // 
            this.pnlFooter.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlFooter.Controls.Add(this.tlpFooterButtons);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFooter.Location = new System.Drawing.Point(3, 768);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(1328, 59);
            this.pnlFooter.TabIndex = 3;
            
            this.tlpFooterButtons.ColumnCount = 6;
            this.tlpFooterButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFooterButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.tlpFooterButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.tlpFooterButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.tlpFooterButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.tlpFooterButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.tlpFooterButtons.Controls.Add(this.btnCetak, 1, 0);
            this.tlpFooterButtons.Controls.Add(this.btnPreview, 2, 0);
            this.tlpFooterButtons.Controls.Add(this.btnExcel, 3, 0);
            this.tlpFooterButtons.Controls.Add(this.btnPDF, 4, 0);
            this.tlpFooterButtons.Controls.Add(this.btnWhatsApp, 5, 0);
            this.tlpFooterButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpFooterButtons.Location = new System.Drawing.Point(0, 0);
            this.tlpFooterButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tlpFooterButtons.Name = "tlpFooterButtons";
            this.tlpFooterButtons.RowCount = 1;
            this.tlpFooterButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFooterButtons.Size = new System.Drawing.Size(1328, 59);
            this.tlpFooterButtons.TabIndex = 0;

            // BUTTONS
            this.btnCetak.AutoSize = false;
            this.btnCetak.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCetak.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnCetak.Depth = 0;
            this.btnCetak.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCetak.HighEmphasis = true;
            this.btnCetak.Icon = null;
            this.btnCetak.Location = new System.Drawing.Point(657, 8);
            this.btnCetak.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.btnCetak.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnCetak.Name = "btnCetak";
            this.btnCetak.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnCetak.Size = new System.Drawing.Size(127, 43);
            this.btnCetak.TabIndex = 0;
            this.btnCetak.Text = "🖨️ CETAK";
            this.btnCetak.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnCetak.UseAccentColor = false;
            this.btnCetak.UseVisualStyleBackColor = true;
            
            this.btnPreview.AutoSize = false;
            this.btnPreview.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnPreview.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnPreview.Depth = 0;
            this.btnPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPreview.HighEmphasis = true;
            this.btnPreview.Icon = null;
            this.btnPreview.Location = new System.Drawing.Point(792, 8);
            this.btnPreview.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.btnPreview.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnPreview.Size = new System.Drawing.Size(127, 43);
            this.btnPreview.TabIndex = 1;
            this.btnPreview.Text = "👁️ PREVIEW";
            this.btnPreview.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnPreview.UseAccentColor = false;
            this.btnPreview.UseVisualStyleBackColor = true;

            this.btnExcel.AutoSize = false;
            this.btnExcel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnExcel.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnExcel.Depth = 0;
            this.btnExcel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExcel.HighEmphasis = true;
            this.btnExcel.Icon = null;
            this.btnExcel.Location = new System.Drawing.Point(927, 8);
            this.btnExcel.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.btnExcel.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnExcel.Size = new System.Drawing.Size(127, 43);
            this.btnExcel.TabIndex = 2;
            this.btnExcel.Text = "📊 EXPORT EXCEL";
            this.btnExcel.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            this.btnExcel.UseAccentColor = false;
            this.btnExcel.UseVisualStyleBackColor = true;

            this.btnPDF.AutoSize = false;
            this.btnPDF.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnPDF.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnPDF.Depth = 0;
            this.btnPDF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPDF.HighEmphasis = true;
            this.btnPDF.Icon = null;
            this.btnPDF.Location = new System.Drawing.Point(1062, 8);
            this.btnPDF.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.btnPDF.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnPDF.Name = "btnPDF";
            this.btnPDF.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnPDF.Size = new System.Drawing.Size(127, 43);
            this.btnPDF.TabIndex = 3;
            this.btnPDF.Text = "📄 SAVE PDF";
            this.btnPDF.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnPDF.UseAccentColor = false;
            this.btnPDF.UseVisualStyleBackColor = true;

            this.btnWhatsApp.AutoSize = false;
            this.btnWhatsApp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnWhatsApp.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnWhatsApp.Depth = 0;
            this.btnWhatsApp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnWhatsApp.HighEmphasis = true;
            this.btnWhatsApp.Icon = null;
            this.btnWhatsApp.Location = new System.Drawing.Point(1197, 8);
            this.btnWhatsApp.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.btnWhatsApp.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnWhatsApp.Name = "btnWhatsApp";
            this.btnWhatsApp.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnWhatsApp.Size = new System.Drawing.Size(127, 43);
            this.btnWhatsApp.TabIndex = 4;
            this.btnWhatsApp.Text = "🟢 KIRIM WA";
            this.btnWhatsApp.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            this.btnWhatsApp.UseAccentColor = false;
            this.btnWhatsApp.UseVisualStyleBackColor = true;

            // 
            // Frm_LaporanBukuBesar Form Base
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.ClientSize = new System.Drawing.Size(1350, 850);
            this.Controls.Add(this.pnlMainBackground);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "Frm_LaporanBukuBesar";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "Laporan Buku Besar GalsaNo";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;

            this.pnlMainBackground.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.mcFilter.ResumeLayout(false);
            this.tlpFilter.ResumeLayout(false);
            this.pnlTanggalContainer.ResumeLayout(false);
            this.tlpTanggalSub.ResumeLayout(false);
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
            this.pnlFooter.ResumeLayout(false);
            this.tlpFooterButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        // Declarations
        private Panel pnlMainBackground;
        private TableLayoutPanel tlpMain;
        
        private MaterialCard mcFilter;
        private TableLayoutPanel tlpFilter;
        private Label lblJudul;
        private Panel pnlTanggalContainer;
        private TableLayoutPanel tlpTanggalSub;
        private DateTimePicker dtpAwal;
        private Label lblSampai;
        private DateTimePicker dtpAkhir;
        private ComboBox cmbAkun;
        private TextBox txtCari;
        
        private Panel pnlMetrics;
        private TableLayoutPanel tlpCards;
        private Panel pnlCard1_Container, pnlCard2_Container, pnlCard3_Container, pnlCard4_Container, pnlCard5_Container;
        private MaterialCard mcCard1, mcCard2, mcCard3, mcCard4, mcCard5;
        private Label lblTit1, lblTit2, lblTit3, lblTit4, lblTit5;
        private Label lblVal1, lblVal2, lblVal3, lblVal4, lblVal5;
        
        private MaterialCard mcGrid;
        private DataGridView dgvLaporan;
        
        private Panel pnlFooter;
        private TableLayoutPanel tlpFooterButtons;
        private MaterialButton btnCetak;
        private MaterialButton btnPreview;
        private MaterialButton btnExcel;
        private MaterialButton btnPDF;
        private MaterialButton btnWhatsApp;
    }
}
