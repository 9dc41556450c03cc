using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MaterialSkin;
using MaterialSkin.Controls;
using Npgsql;
using ClosedXML.Excel;

namespace GalsaNo
{
    public partial class Frm_Pembelian_Baru : MaterialForm
    {
        /// <summary>
        /// Both panels fill the same area; the entry panel starts hidden, so the history list shows
        /// first.
        /// </summary>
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
            this.btnTambahFaktur = new MaterialSkin.Controls.MaterialButton();
            this.tableLayoutPanelRiwayatHeader = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitleRiwayat = new System.Windows.Forms.Label();
            this.pnlFilterDate = new System.Windows.Forms.Panel();
            this.dtpFilterAwal = new System.Windows.Forms.DateTimePicker();
            this.lblSampai = new System.Windows.Forms.Label();
            this.dtpFilterAkhir = new System.Windows.Forms.DateTimePicker();
            this.btnFilterRiwayat = new MaterialSkin.Controls.MaterialButton();
            this.pnlInputFaktur = new System.Windows.Forms.Panel();
            this.cardGridKeranjang = new MaterialSkin.Controls.MaterialCard();
            this.dtpGridED = new System.Windows.Forms.DateTimePicker();
            this.dgvKeranjang = new System.Windows.Forms.DataGridView();
            this.pnlSummaryFooter = new System.Windows.Forms.Panel();
            this.wrapDiskonGlobal = new System.Windows.Forms.Panel();
            this.pnlBorderDiskonGlobal = new System.Windows.Forms.Panel();
            this.txtDiskonGlobal = new System.Windows.Forms.TextBox();
            this.lblDiskonGlobal = new System.Windows.Forms.Label();
            this.wrapLainLain = new System.Windows.Forms.Panel();
            this.pnlBorderLainLain = new System.Windows.Forms.Panel();
            this.txtLainLain = new System.Windows.Forms.TextBox();
            this.lblLainLain = new System.Windows.Forms.Label();
            this.wrapNoPajak = new System.Windows.Forms.Panel();
            this.pnlBorderNoPajak = new System.Windows.Forms.Panel();
            this.txtNoPajak = new System.Windows.Forms.TextBox();
            this.lblNoPajak = new System.Windows.Forms.Label();
            this.lblTotalPPN = new System.Windows.Forms.Label();
            this.lblGrandTotalTitle = new System.Windows.Forms.Label();
            this.lblGrandTotalValue = new System.Windows.Forms.Label();
            this.btnSimpanDraft = new MaterialSkin.Controls.MaterialButton();
            this.btnPostingFaktur = new MaterialSkin.Controls.MaterialButton();
            this.cardHeaderFaktur = new MaterialSkin.Controls.MaterialCard();
            this.wrapNoFaktur = new System.Windows.Forms.Panel();
            this.pnlBorderNoFaktur = new System.Windows.Forms.Panel();
            this.txtNoFaktur = new System.Windows.Forms.TextBox();
            this.lblNoFaktur = new System.Windows.Forms.Label();
            this.wrapTanggalFaktur = new System.Windows.Forms.Panel();
            this.pnlBorderTanggalFaktur = new System.Windows.Forms.Panel();
            this.dtpTanggalFaktur = new System.Windows.Forms.DateTimePicker();
            this.lblTglFaktur = new System.Windows.Forms.Label();
            this.wrapSupplier = new System.Windows.Forms.Panel();
            this.pnlBorderSupplier = new System.Windows.Forms.Panel();
            this.cmbSupplier = new System.Windows.Forms.ComboBox();
            this.lblSupplierTitle = new System.Windows.Forms.Label();
            this.btnTambahSupplier = new MaterialSkin.Controls.MaterialButton();
            this.wrapMetodeBayar = new System.Windows.Forms.Panel();
            this.pnlBorderMetodeBayar = new System.Windows.Forms.Panel();
            this.cmbMetodeBayar = new System.Windows.Forms.ComboBox();
            this.lblMetodeBayar = new System.Windows.Forms.Label();
            this.wrapLamaTempo = new System.Windows.Forms.Panel();
            this.pnlBorderLamaTempo = new System.Windows.Forms.Panel();
            this.cmbLamaTempo = new System.Windows.Forms.ComboBox();
            this.lblLamaTempo = new System.Windows.Forms.Label();
            this.pnlTglTempo = new System.Windows.Forms.Panel();
            this.lblTglTempo = new System.Windows.Forms.Label();
            this.pnlBorderTglTempo = new System.Windows.Forms.Panel();
            this.dtpTanggalTempo = new System.Windows.Forms.DateTimePicker();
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
            this.pnlInputFaktur.SuspendLayout();
            this.cardGridKeranjang.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKeranjang)).BeginInit();
            this.pnlSummaryFooter.SuspendLayout();
            this.wrapDiskonGlobal.SuspendLayout();
            this.pnlBorderDiskonGlobal.SuspendLayout();
            this.wrapLainLain.SuspendLayout();
            this.pnlBorderLainLain.SuspendLayout();
            this.wrapNoPajak.SuspendLayout();
            this.pnlBorderNoPajak.SuspendLayout();
            this.cardHeaderFaktur.SuspendLayout();
            this.wrapNoFaktur.SuspendLayout();
            this.pnlBorderNoFaktur.SuspendLayout();
            this.wrapTanggalFaktur.SuspendLayout();
            this.pnlBorderTanggalFaktur.SuspendLayout();
            this.wrapSupplier.SuspendLayout();
            this.pnlBorderSupplier.SuspendLayout();
            this.wrapMetodeBayar.SuspendLayout();
            this.pnlBorderMetodeBayar.SuspendLayout();
            this.wrapLamaTempo.SuspendLayout();
            this.pnlBorderLamaTempo.SuspendLayout();
            this.pnlTglTempo.SuspendLayout();
            this.pnlBorderTglTempo.SuspendLayout();
            this.wrapCariObat.SuspendLayout();
            this.pnlBorderCariObat.SuspendLayout();
            this.tableLayoutPanelEntryHeader.SuspendLayout();
            this.pnlEntryButtonWrap.SuspendLayout();
            this.SuspendLayout();

            // pnlMainBackground
            this.pnlMainBackground.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.pnlMainBackground.Controls.Add(this.pnlRiwayat);
            this.pnlMainBackground.Controls.Add(this.pnlInputFaktur);
            this.pnlMainBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainBackground.Location = new System.Drawing.Point(3, 64);
            this.pnlMainBackground.Name = "pnlMainBackground";
            this.pnlMainBackground.Size = new System.Drawing.Size(1244, 721);
            this.pnlMainBackground.TabIndex = 0;

            // pnlRiwayat
            this.pnlRiwayat.Controls.Add(this.cardGridRiwayat);
            this.pnlRiwayat.Controls.Add(this.pnlRiwayatSubHeader);
            this.pnlRiwayat.Controls.Add(this.tableLayoutPanelRiwayatHeader);
            this.pnlRiwayat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRiwayat.Location = new System.Drawing.Point(0, 0);
            this.pnlRiwayat.Name = "pnlRiwayat";
            this.pnlRiwayat.Padding = new System.Windows.Forms.Padding(20);
            this.pnlRiwayat.Size = new System.Drawing.Size(1244, 721);
            this.pnlRiwayat.TabIndex = 0;

            // cardGridRiwayat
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

            // dgvRiwayat
            this.dgvRiwayat.BackgroundColor = System.Drawing.Color.White;
            this.dgvRiwayat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvRiwayat.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRiwayat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRiwayat.Location = new System.Drawing.Point(14, 14);
            this.dgvRiwayat.Name = "dgvRiwayat";
            this.dgvRiwayat.RowHeadersWidth = 51;
            this.dgvRiwayat.Size = new System.Drawing.Size(1176, 523);
            this.dgvRiwayat.TabIndex = 0;

            // pnlRiwayatSubHeader
            this.pnlRiwayatSubHeader.Controls.Add(this.pnlWrapCariRiwayat);
            this.pnlRiwayatSubHeader.Controls.Add(this.pnlButtonWrapRiwayat);
            this.pnlRiwayatSubHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRiwayatSubHeader.Location = new System.Drawing.Point(20, 80);
            this.pnlRiwayatSubHeader.Name = "pnlRiwayatSubHeader";
            this.pnlRiwayatSubHeader.Size = new System.Drawing.Size(1204, 70);
            this.pnlRiwayatSubHeader.TabIndex = 2;

            // pnlWrapCariRiwayat
            this.pnlWrapCariRiwayat.Controls.Add(this.pnlBorderCariRiwayat);
            this.pnlWrapCariRiwayat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWrapCariRiwayat.Location = new System.Drawing.Point(0, 0);
            this.pnlWrapCariRiwayat.Name = "pnlWrapCariRiwayat";
            this.pnlWrapCariRiwayat.Padding = new System.Windows.Forms.Padding(0, 15, 10, 0);
            this.pnlWrapCariRiwayat.Size = new System.Drawing.Size(964, 70);
            this.pnlWrapCariRiwayat.TabIndex = 1;

            // pnlBorderCariRiwayat
            this.pnlBorderCariRiwayat.BackColor = System.Drawing.Color.White;
            this.pnlBorderCariRiwayat.Controls.Add(this.txtCariRiwayat);
            this.pnlBorderCariRiwayat.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBorderCariRiwayat.Location = new System.Drawing.Point(0, 15);
            this.pnlBorderCariRiwayat.Name = "pnlBorderCariRiwayat";
            this.pnlBorderCariRiwayat.Size = new System.Drawing.Size(954, 42);
            this.pnlBorderCariRiwayat.TabIndex = 0;

            // txtCariRiwayat
            this.txtCariRiwayat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCariRiwayat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCariRiwayat.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            this.txtCariRiwayat.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtCariRiwayat.Location = new System.Drawing.Point(12, 10);
            this.txtCariRiwayat.Name = "txtCariRiwayat";
            this.txtCariRiwayat.Size = new System.Drawing.Size(930, 21);
            this.txtCariRiwayat.TabIndex = 0;

            // pnlButtonWrapRiwayat
            this.pnlButtonWrapRiwayat.Controls.Add(this.btnTambahFaktur);
            this.pnlButtonWrapRiwayat.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlButtonWrapRiwayat.Location = new System.Drawing.Point(964, 0);
            this.pnlButtonWrapRiwayat.Margin = new System.Windows.Forms.Padding(0);
            this.pnlButtonWrapRiwayat.Name = "pnlButtonWrapRiwayat";
            this.pnlButtonWrapRiwayat.Size = new System.Drawing.Size(240, 70);
            this.pnlButtonWrapRiwayat.TabIndex = 2;

            // btnTambahFaktur
            this.btnTambahFaktur.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnTambahFaktur.AutoSize = false;
            this.btnTambahFaktur.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnTambahFaktur.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnTambahFaktur.Depth = 0;
            this.btnTambahFaktur.HighEmphasis = true;
            this.btnTambahFaktur.Icon = null;
            this.btnTambahFaktur.Location = new System.Drawing.Point(10, 15);
            this.btnTambahFaktur.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnTambahFaktur.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnTambahFaktur.Name = "btnTambahFaktur";
            this.btnTambahFaktur.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnTambahFaktur.Size = new System.Drawing.Size(220, 40);
            this.btnTambahFaktur.TabIndex = 0;
            this.btnTambahFaktur.Text = "➕ TAMBAH PEMBELIAN";
            this.btnTambahFaktur.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnTambahFaktur.UseAccentColor = false;

            // tableLayoutPanelRiwayatHeader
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

            // lblTitleRiwayat
            this.lblTitleRiwayat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitleRiwayat.Font = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblTitleRiwayat.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lblTitleRiwayat.Location = new System.Drawing.Point(3, 0);
            this.lblTitleRiwayat.Name = "lblTitleRiwayat";
            this.lblTitleRiwayat.Size = new System.Drawing.Size(748, 60);
            this.lblTitleRiwayat.TabIndex = 0;
            this.lblTitleRiwayat.Text = "         Riwayat Pembelian";
            this.lblTitleRiwayat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // pnlFilterDate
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

            // dtpFilterAwal
            this.dtpFilterAwal.CustomFormat = "";
            this.dtpFilterAwal.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.dtpFilterAwal.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFilterAwal.Location = new System.Drawing.Point(10, 15);
            this.dtpFilterAwal.Name = "dtpFilterAwal";
            this.dtpFilterAwal.Size = new System.Drawing.Size(140, 27);
            this.dtpFilterAwal.TabIndex = 0;

            // lblSampai
            this.lblSampai.AutoSize = true;
            this.lblSampai.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSampai.Location = new System.Drawing.Point(156, 19);
            this.lblSampai.Name = "lblSampai";
            this.lblSampai.Size = new System.Drawing.Size(33, 19);
            this.lblSampai.TabIndex = 1;
            this.lblSampai.Text = "s/d";

            // dtpFilterAkhir
            this.dtpFilterAkhir.CustomFormat = "";
            this.dtpFilterAkhir.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.dtpFilterAkhir.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFilterAkhir.Location = new System.Drawing.Point(195, 15);
            this.dtpFilterAkhir.Name = "dtpFilterAkhir";
            this.dtpFilterAkhir.Size = new System.Drawing.Size(140, 27);
            this.dtpFilterAkhir.TabIndex = 2;

            // btnFilterRiwayat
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

            // pnlInputFaktur
            this.pnlInputFaktur.Controls.Add(this.cardGridKeranjang);
            this.pnlInputFaktur.Controls.Add(this.cardHeaderFaktur);
            this.pnlInputFaktur.Controls.Add(this.tableLayoutPanelEntryHeader);
            this.pnlInputFaktur.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInputFaktur.Location = new System.Drawing.Point(0, 0);
            this.pnlInputFaktur.Name = "pnlInputFaktur";
            this.pnlInputFaktur.Padding = new System.Windows.Forms.Padding(20);
            this.pnlInputFaktur.Size = new System.Drawing.Size(1244, 721);
            this.pnlInputFaktur.TabIndex = 1;
            this.pnlInputFaktur.Visible = false;

            // cardGridKeranjang
            this.cardGridKeranjang.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.cardGridKeranjang.Controls.Add(this.dtpGridED);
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

            // dtpGridED
            this.dtpGridED.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.dtpGridED.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpGridED.Location = new System.Drawing.Point(0, 0);
            this.dtpGridED.Name = "dtpGridED";
            this.dtpGridED.Size = new System.Drawing.Size(200, 25);
            this.dtpGridED.TabIndex = 0;
            this.dtpGridED.Visible = false;

            // dgvKeranjang
            this.dgvKeranjang.BackgroundColor = System.Drawing.Color.White;
            this.dgvKeranjang.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvKeranjang.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvKeranjang.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvKeranjang.Location = new System.Drawing.Point(12, 12);
            this.dgvKeranjang.Name = "dgvKeranjang";
            this.dgvKeranjang.RowHeadersWidth = 51;
            this.dgvKeranjang.Size = new System.Drawing.Size(1180, 322);
            this.dgvKeranjang.TabIndex = 0;

            // pnlSummaryFooter
            this.pnlSummaryFooter.BackColor = System.Drawing.Color.FromArgb(248, 249, 250);
            this.pnlSummaryFooter.Controls.Add(this.wrapDiskonGlobal);
            this.pnlSummaryFooter.Controls.Add(this.wrapLainLain);
            this.pnlSummaryFooter.Controls.Add(this.wrapNoPajak);
            this.pnlSummaryFooter.Controls.Add(this.lblTotalPPN);
            this.pnlSummaryFooter.Controls.Add(this.lblGrandTotalTitle);
            this.pnlSummaryFooter.Controls.Add(this.lblGrandTotalValue);
            this.pnlSummaryFooter.Controls.Add(this.btnSimpanDraft);
            this.pnlSummaryFooter.Controls.Add(this.btnPostingFaktur);
            this.pnlSummaryFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSummaryFooter.Location = new System.Drawing.Point(12, 334);
            this.pnlSummaryFooter.Name = "pnlSummaryFooter";
            this.pnlSummaryFooter.Size = new System.Drawing.Size(1180, 150);
            this.pnlSummaryFooter.TabIndex = 1;

            // wrapDiskonGlobal
            this.wrapDiskonGlobal.Controls.Add(this.pnlBorderDiskonGlobal);
            this.wrapDiskonGlobal.Controls.Add(this.lblDiskonGlobal);
            this.wrapDiskonGlobal.Location = new System.Drawing.Point(15, 15);
            this.wrapDiskonGlobal.Name = "wrapDiskonGlobal";
            this.wrapDiskonGlobal.Size = new System.Drawing.Size(180, 60);
            this.wrapDiskonGlobal.TabIndex = 0;

            // pnlBorderDiskonGlobal
            this.pnlBorderDiskonGlobal.BackColor = System.Drawing.Color.White;
            this.pnlBorderDiskonGlobal.Controls.Add(this.txtDiskonGlobal);
            this.pnlBorderDiskonGlobal.Location = new System.Drawing.Point(0, 22);
            this.pnlBorderDiskonGlobal.Name = "pnlBorderDiskonGlobal";
            this.pnlBorderDiskonGlobal.Size = new System.Drawing.Size(180, 36);
            this.pnlBorderDiskonGlobal.TabIndex = 1;

            // txtDiskonGlobal
            this.txtDiskonGlobal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDiskonGlobal.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.txtDiskonGlobal.Location = new System.Drawing.Point(10, 8);
            this.txtDiskonGlobal.Name = "txtDiskonGlobal";
            this.txtDiskonGlobal.Size = new System.Drawing.Size(160, 19);
            this.txtDiskonGlobal.TabIndex = 0;

            // lblDiskonGlobal
            this.lblDiskonGlobal.AutoSize = true;
            this.lblDiskonGlobal.Font = new System.Drawing.Font("Segoe UI Semibold", 8.5F, System.Drawing.FontStyle.Bold);
            this.lblDiskonGlobal.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblDiskonGlobal.Location = new System.Drawing.Point(0, 0);
            this.lblDiskonGlobal.Name = "lblDiskonGlobal";
            this.lblDiskonGlobal.Size = new System.Drawing.Size(106, 15);
            this.lblDiskonGlobal.TabIndex = 0;
            this.lblDiskonGlobal.Text = "Diskon Global (Rp)";

            // wrapLainLain
            this.wrapLainLain.Controls.Add(this.pnlBorderLainLain);
            this.wrapLainLain.Controls.Add(this.lblLainLain);
            this.wrapLainLain.Location = new System.Drawing.Point(210, 15);
            this.wrapLainLain.Name = "wrapLainLain";
            this.wrapLainLain.Size = new System.Drawing.Size(180, 60);
            this.wrapLainLain.TabIndex = 1;

            // pnlBorderLainLain
            this.pnlBorderLainLain.BackColor = System.Drawing.Color.White;
            this.pnlBorderLainLain.Controls.Add(this.txtLainLain);
            this.pnlBorderLainLain.Location = new System.Drawing.Point(0, 22);
            this.pnlBorderLainLain.Name = "pnlBorderLainLain";
            this.pnlBorderLainLain.Size = new System.Drawing.Size(180, 36);
            this.pnlBorderLainLain.TabIndex = 1;

            // txtLainLain
            this.txtLainLain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLainLain.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.txtLainLain.Location = new System.Drawing.Point(10, 8);
            this.txtLainLain.Name = "txtLainLain";
            this.txtLainLain.Size = new System.Drawing.Size(160, 19);
            this.txtLainLain.TabIndex = 0;

            // lblLainLain
            this.lblLainLain.AutoSize = true;
            this.lblLainLain.Font = new System.Drawing.Font("Segoe UI Semibold", 8.5F, System.Drawing.FontStyle.Bold);
            this.lblLainLain.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblLainLain.Location = new System.Drawing.Point(0, 0);
            this.lblLainLain.Name = "lblLainLain";
            this.lblLainLain.Size = new System.Drawing.Size(99, 15);
            this.lblLainLain.TabIndex = 0;
            this.lblLainLain.Text = "Biaya Ongkir (Rp)";

            // wrapNoPajak
            this.wrapNoPajak.Controls.Add(this.pnlBorderNoPajak);
            this.wrapNoPajak.Controls.Add(this.lblNoPajak);
            this.wrapNoPajak.Location = new System.Drawing.Point(405, 15);
            this.wrapNoPajak.Name = "wrapNoPajak";
            this.wrapNoPajak.Size = new System.Drawing.Size(180, 60);
            this.wrapNoPajak.TabIndex = 7;

            // pnlBorderNoPajak
            this.pnlBorderNoPajak.BackColor = System.Drawing.Color.White;
            this.pnlBorderNoPajak.Controls.Add(this.txtNoPajak);
            this.pnlBorderNoPajak.Location = new System.Drawing.Point(0, 22);
            this.pnlBorderNoPajak.Name = "pnlBorderNoPajak";
            this.pnlBorderNoPajak.Size = new System.Drawing.Size(180, 36);
            this.pnlBorderNoPajak.TabIndex = 1;

            // txtNoPajak
            this.txtNoPajak.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNoPajak.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.txtNoPajak.Location = new System.Drawing.Point(10, 8);
            this.txtNoPajak.Name = "txtNoPajak";
            this.txtNoPajak.Size = new System.Drawing.Size(160, 19);
            this.txtNoPajak.TabIndex = 0;

            // lblNoPajak
            this.lblNoPajak.AutoSize = true;
            this.lblNoPajak.Font = new System.Drawing.Font("Segoe UI Semibold", 8.5F, System.Drawing.FontStyle.Bold);
            this.lblNoPajak.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblNoPajak.Location = new System.Drawing.Point(0, 0);
            this.lblNoPajak.Name = "lblNoPajak";
            this.lblNoPajak.Size = new System.Drawing.Size(113, 15);
            this.lblNoPajak.TabIndex = 0;
            this.lblNoPajak.Text = "No Seri Faktur Pajak";

            // lblTotalPPN
            this.lblTotalPPN.AutoSize = true;
            this.lblTotalPPN.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.lblTotalPPN.ForeColor = System.Drawing.Color.FromArgb(100, 116, 139);
            this.lblTotalPPN.Location = new System.Drawing.Point(15, 85);
            this.lblTotalPPN.Name = "lblTotalPPN";
            this.lblTotalPPN.Size = new System.Drawing.Size(139, 19);
            this.lblTotalPPN.TabIndex = 2;
            this.lblTotalPPN.Text = "Total PPN Item: Rp 0";
            this.lblTotalPPN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // lblGrandTotalTitle
            this.lblGrandTotalTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGrandTotalTitle.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblGrandTotalTitle.Location = new System.Drawing.Point(765, 15);
            this.lblGrandTotalTitle.Name = "lblGrandTotalTitle";
            this.lblGrandTotalTitle.Size = new System.Drawing.Size(400, 25);
            this.lblGrandTotalTitle.TabIndex = 3;
            this.lblGrandTotalTitle.Text = "TOTAL BERSIH";
            this.lblGrandTotalTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // lblGrandTotalValue
            this.lblGrandTotalValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGrandTotalValue.Font = new System.Drawing.Font("Segoe UI", 28F, System.Drawing.FontStyle.Bold);
            this.lblGrandTotalValue.ForeColor = System.Drawing.Color.FromArgb(46, 204, 113);
            this.lblGrandTotalValue.Location = new System.Drawing.Point(765, 40);
            this.lblGrandTotalValue.Name = "lblGrandTotalValue";
            this.lblGrandTotalValue.Size = new System.Drawing.Size(400, 50);
            this.lblGrandTotalValue.TabIndex = 4;
            this.lblGrandTotalValue.Text = "Rp 0";
            this.lblGrandTotalValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // btnSimpanDraft
            this.btnSimpanDraft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSimpanDraft.AutoSize = false;
            this.btnSimpanDraft.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSimpanDraft.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnSimpanDraft.Depth = 0;
            this.btnSimpanDraft.HighEmphasis = true;
            this.btnSimpanDraft.Icon = null;
            this.btnSimpanDraft.Location = new System.Drawing.Point(825, 90);
            this.btnSimpanDraft.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnSimpanDraft.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnSimpanDraft.Name = "btnSimpanDraft";
            this.btnSimpanDraft.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnSimpanDraft.Size = new System.Drawing.Size(160, 45);
            this.btnSimpanDraft.TabIndex = 5;
            this.btnSimpanDraft.Text = "📝 SIMPAN DRAFT";
            this.btnSimpanDraft.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            this.btnSimpanDraft.UseAccentColor = false;

            // btnPostingFaktur
            this.btnPostingFaktur.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPostingFaktur.AutoSize = false;
            this.btnPostingFaktur.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnPostingFaktur.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnPostingFaktur.Depth = 0;
            this.btnPostingFaktur.HighEmphasis = true;
            this.btnPostingFaktur.Icon = null;
            this.btnPostingFaktur.Location = new System.Drawing.Point(995, 90);
            this.btnPostingFaktur.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnPostingFaktur.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnPostingFaktur.Name = "btnPostingFaktur";
            this.btnPostingFaktur.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnPostingFaktur.Size = new System.Drawing.Size(170, 45);
            this.btnPostingFaktur.TabIndex = 6;
            this.btnPostingFaktur.Text = "💾 POSTING FINAL";
            this.btnPostingFaktur.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnPostingFaktur.UseAccentColor = false;

            // cardHeaderFaktur
            this.cardHeaderFaktur.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.cardHeaderFaktur.Controls.Add(this.wrapNoFaktur);
            this.cardHeaderFaktur.Controls.Add(this.wrapTanggalFaktur);
            this.cardHeaderFaktur.Controls.Add(this.wrapSupplier);
            this.cardHeaderFaktur.Controls.Add(this.btnTambahSupplier);
            this.cardHeaderFaktur.Controls.Add(this.wrapMetodeBayar);
            this.cardHeaderFaktur.Controls.Add(this.wrapLamaTempo);
            this.cardHeaderFaktur.Controls.Add(this.pnlTglTempo);
            this.cardHeaderFaktur.Controls.Add(this.wrapCariObat);
            this.cardHeaderFaktur.Controls.Add(this.btnCariObatF1);
            this.cardHeaderFaktur.Depth = 0;
            this.cardHeaderFaktur.Dock = System.Windows.Forms.DockStyle.Top;
            this.cardHeaderFaktur.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.cardHeaderFaktur.Location = new System.Drawing.Point(20, 70);
            this.cardHeaderFaktur.Margin = new System.Windows.Forms.Padding(14);
            this.cardHeaderFaktur.MouseState = MaterialSkin.MouseState.HOVER;
            this.cardHeaderFaktur.Name = "cardHeaderFaktur";
            this.cardHeaderFaktur.Padding = new System.Windows.Forms.Padding(14);
            this.cardHeaderFaktur.Size = new System.Drawing.Size(1204, 135);
            this.cardHeaderFaktur.TabIndex = 1;

            // wrapNoFaktur
            this.wrapNoFaktur.Controls.Add(this.pnlBorderNoFaktur);
            this.wrapNoFaktur.Controls.Add(this.lblNoFaktur);
            this.wrapNoFaktur.Location = new System.Drawing.Point(15, 10);
            this.wrapNoFaktur.Name = "wrapNoFaktur";
            this.wrapNoFaktur.Size = new System.Drawing.Size(160, 60);
            this.wrapNoFaktur.TabIndex = 0;

            // pnlBorderNoFaktur
            this.pnlBorderNoFaktur.BackColor = System.Drawing.Color.White;
            this.pnlBorderNoFaktur.Controls.Add(this.txtNoFaktur);
            this.pnlBorderNoFaktur.Location = new System.Drawing.Point(0, 22);
            this.pnlBorderNoFaktur.Name = "pnlBorderNoFaktur";
            this.pnlBorderNoFaktur.Size = new System.Drawing.Size(160, 36);
            this.pnlBorderNoFaktur.TabIndex = 1;

            // txtNoFaktur
            this.txtNoFaktur.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNoFaktur.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.txtNoFaktur.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtNoFaktur.Location = new System.Drawing.Point(10, 8);
            this.txtNoFaktur.Name = "txtNoFaktur";
            this.txtNoFaktur.Size = new System.Drawing.Size(140, 19);
            this.txtNoFaktur.TabIndex = 0;

            // lblNoFaktur
            this.lblNoFaktur.AutoSize = true;
            this.lblNoFaktur.Font = new System.Drawing.Font("Segoe UI Semibold", 8.5F, System.Drawing.FontStyle.Bold);
            this.lblNoFaktur.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblNoFaktur.Location = new System.Drawing.Point(0, 0);
            this.lblNoFaktur.Name = "lblNoFaktur";
            this.lblNoFaktur.Size = new System.Drawing.Size(98, 15);
            this.lblNoFaktur.TabIndex = 0;
            this.lblNoFaktur.Text = "No Faktur PBF (*)";

            // wrapTanggalFaktur
            this.wrapTanggalFaktur.Controls.Add(this.pnlBorderTanggalFaktur);
            this.wrapTanggalFaktur.Controls.Add(this.lblTglFaktur);
            this.wrapTanggalFaktur.Location = new System.Drawing.Point(185, 10);
            this.wrapTanggalFaktur.Name = "wrapTanggalFaktur";
            this.wrapTanggalFaktur.Size = new System.Drawing.Size(140, 60);
            this.wrapTanggalFaktur.TabIndex = 1;

            // pnlBorderTanggalFaktur
            this.pnlBorderTanggalFaktur.BackColor = System.Drawing.Color.White;
            this.pnlBorderTanggalFaktur.Controls.Add(this.dtpTanggalFaktur);
            this.pnlBorderTanggalFaktur.Location = new System.Drawing.Point(0, 22);
            this.pnlBorderTanggalFaktur.Name = "pnlBorderTanggalFaktur";
            this.pnlBorderTanggalFaktur.Size = new System.Drawing.Size(140, 36);
            this.pnlBorderTanggalFaktur.TabIndex = 1;

            // dtpTanggalFaktur
            this.dtpTanggalFaktur.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.dtpTanggalFaktur.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTanggalFaktur.Location = new System.Drawing.Point(8, 4);
            this.dtpTanggalFaktur.Name = "dtpTanggalFaktur";
            this.dtpTanggalFaktur.Size = new System.Drawing.Size(124, 26);
            this.dtpTanggalFaktur.TabIndex = 0;

            // lblTglFaktur
            this.lblTglFaktur.AutoSize = true;
            this.lblTglFaktur.Font = new System.Drawing.Font("Segoe UI Semibold", 8.5F, System.Drawing.FontStyle.Bold);
            this.lblTglFaktur.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblTglFaktur.Location = new System.Drawing.Point(0, 0);
            this.lblTglFaktur.Name = "lblTglFaktur";
            this.lblTglFaktur.Size = new System.Drawing.Size(85, 15);
            this.lblTglFaktur.TabIndex = 0;
            this.lblTglFaktur.Text = "Tanggal Faktur";

            // wrapSupplier
            this.wrapSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.wrapSupplier.Controls.Add(this.pnlBorderSupplier);
            this.wrapSupplier.Controls.Add(this.lblSupplierTitle);
            this.wrapSupplier.Location = new System.Drawing.Point(335, 10);
            this.wrapSupplier.Name = "wrapSupplier";
            this.wrapSupplier.Size = new System.Drawing.Size(369, 60);
            this.wrapSupplier.TabIndex = 2;

            // pnlBorderSupplier
            this.pnlBorderSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBorderSupplier.BackColor = System.Drawing.Color.White;
            this.pnlBorderSupplier.Controls.Add(this.cmbSupplier);
            this.pnlBorderSupplier.Location = new System.Drawing.Point(0, 22);
            this.pnlBorderSupplier.Name = "pnlBorderSupplier";
            this.pnlBorderSupplier.Size = new System.Drawing.Size(369, 36);
            this.pnlBorderSupplier.TabIndex = 1;

            // cmbSupplier
            this.cmbSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSupplier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSupplier.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbSupplier.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cmbSupplier.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.cmbSupplier.Location = new System.Drawing.Point(8, 4);
            this.cmbSupplier.Name = "cmbSupplier";
            this.cmbSupplier.Size = new System.Drawing.Size(353, 27);
            this.cmbSupplier.TabIndex = 0;

            // lblSupplierTitle
            this.lblSupplierTitle.AutoSize = true;
            this.lblSupplierTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 8.5F, System.Drawing.FontStyle.Bold);
            this.lblSupplierTitle.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblSupplierTitle.Location = new System.Drawing.Point(0, 0);
            this.lblSupplierTitle.Name = "lblSupplierTitle";
            this.lblSupplierTitle.Size = new System.Drawing.Size(69, 15);
            this.lblSupplierTitle.TabIndex = 0;
            this.lblSupplierTitle.Text = "Pilih PBF (*)";

            // btnTambahSupplier
            this.btnTambahSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTambahSupplier.AutoSize = false;
            this.btnTambahSupplier.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnTambahSupplier.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnTambahSupplier.Depth = 0;
            this.btnTambahSupplier.HighEmphasis = true;
            this.btnTambahSupplier.Icon = null;
            this.btnTambahSupplier.Location = new System.Drawing.Point(709, 32);
            this.btnTambahSupplier.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnTambahSupplier.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnTambahSupplier.Name = "btnTambahSupplier";
            this.btnTambahSupplier.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnTambahSupplier.Size = new System.Drawing.Size(40, 36);
            this.btnTambahSupplier.TabIndex = 3;
            this.btnTambahSupplier.Text = "+";
            this.btnTambahSupplier.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            this.btnTambahSupplier.UseAccentColor = false;

            // wrapMetodeBayar
            this.wrapMetodeBayar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.wrapMetodeBayar.Controls.Add(this.pnlBorderMetodeBayar);
            this.wrapMetodeBayar.Controls.Add(this.lblMetodeBayar);
            this.wrapMetodeBayar.Location = new System.Drawing.Point(759, 10);
            this.wrapMetodeBayar.Name = "wrapMetodeBayar";
            this.wrapMetodeBayar.Size = new System.Drawing.Size(150, 60);
            this.wrapMetodeBayar.TabIndex = 4;

            // pnlBorderMetodeBayar
            this.pnlBorderMetodeBayar.BackColor = System.Drawing.Color.White;
            this.pnlBorderMetodeBayar.Controls.Add(this.cmbMetodeBayar);
            this.pnlBorderMetodeBayar.Location = new System.Drawing.Point(0, 22);
            this.pnlBorderMetodeBayar.Name = "pnlBorderMetodeBayar";
            this.pnlBorderMetodeBayar.Size = new System.Drawing.Size(150, 36);
            this.pnlBorderMetodeBayar.TabIndex = 1;

            // cmbMetodeBayar
            this.cmbMetodeBayar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMetodeBayar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbMetodeBayar.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cmbMetodeBayar.Items.AddRange(new object[] { "KREDIT", "CASH" });
            this.cmbMetodeBayar.Location = new System.Drawing.Point(8, 4);
            this.cmbMetodeBayar.Name = "cmbMetodeBayar";
            this.cmbMetodeBayar.Size = new System.Drawing.Size(134, 27);
            this.cmbMetodeBayar.TabIndex = 0;

            // lblMetodeBayar
            this.lblMetodeBayar.AutoSize = true;
            this.lblMetodeBayar.Font = new System.Drawing.Font("Segoe UI Semibold", 8.5F, System.Drawing.FontStyle.Bold);
            this.lblMetodeBayar.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblMetodeBayar.Location = new System.Drawing.Point(0, 0);
            this.lblMetodeBayar.Name = "lblMetodeBayar";
            this.lblMetodeBayar.Size = new System.Drawing.Size(117, 15);
            this.lblMetodeBayar.TabIndex = 0;
            this.lblMetodeBayar.Text = "Metode Pembayaran";

            // wrapLamaTempo
            this.wrapLamaTempo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.wrapLamaTempo.Controls.Add(this.pnlBorderLamaTempo);
            this.wrapLamaTempo.Controls.Add(this.lblLamaTempo);
            this.wrapLamaTempo.Location = new System.Drawing.Point(919, 10);
            this.wrapLamaTempo.Name = "wrapLamaTempo";
            this.wrapLamaTempo.Size = new System.Drawing.Size(120, 60);
            this.wrapLamaTempo.TabIndex = 8;

            // pnlBorderLamaTempo
            this.pnlBorderLamaTempo.BackColor = System.Drawing.Color.White;
            this.pnlBorderLamaTempo.Controls.Add(this.cmbLamaTempo);
            this.pnlBorderLamaTempo.Location = new System.Drawing.Point(0, 22);
            this.pnlBorderLamaTempo.Name = "pnlBorderLamaTempo";
            this.pnlBorderLamaTempo.Size = new System.Drawing.Size(120, 36);
            this.pnlBorderLamaTempo.TabIndex = 1;

            // cmbLamaTempo
            this.cmbLamaTempo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLamaTempo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbLamaTempo.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cmbLamaTempo.Location = new System.Drawing.Point(8, 4);
            this.cmbLamaTempo.Name = "cmbLamaTempo";
            this.cmbLamaTempo.Size = new System.Drawing.Size(104, 27);
            this.cmbLamaTempo.TabIndex = 0;

            // lblLamaTempo
            this.lblLamaTempo.AutoSize = true;
            this.lblLamaTempo.Font = new System.Drawing.Font("Segoe UI Semibold", 8.5F, System.Drawing.FontStyle.Bold);
            this.lblLamaTempo.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblLamaTempo.Location = new System.Drawing.Point(0, 0);
            this.lblLamaTempo.Name = "lblLamaTempo";
            this.lblLamaTempo.Size = new System.Drawing.Size(76, 15);
            this.lblLamaTempo.TabIndex = 0;
            this.lblLamaTempo.Text = "Lama Tempo";

            // pnlTglTempo
            this.pnlTglTempo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTglTempo.Controls.Add(this.lblTglTempo);
            this.pnlTglTempo.Controls.Add(this.pnlBorderTglTempo);
            this.pnlTglTempo.Location = new System.Drawing.Point(1049, 10);
            this.pnlTglTempo.Name = "pnlTglTempo";
            this.pnlTglTempo.Size = new System.Drawing.Size(140, 60);
            this.pnlTglTempo.TabIndex = 9;

            // lblTglTempo
            this.lblTglTempo.AutoSize = true;
            this.lblTglTempo.Font = new System.Drawing.Font("Segoe UI Semibold", 8.5F, System.Drawing.FontStyle.Bold);
            this.lblTglTempo.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblTglTempo.Location = new System.Drawing.Point(0, 0);
            this.lblTglTempo.Name = "lblTglTempo";
            this.lblTglTempo.Size = new System.Drawing.Size(118, 15);
            this.lblTglTempo.TabIndex = 0;
            this.lblTglTempo.Text = "Jatuh Tempo (Kredit)";

            // pnlBorderTglTempo
            this.pnlBorderTglTempo.BackColor = System.Drawing.Color.White;
            this.pnlBorderTglTempo.Controls.Add(this.dtpTanggalTempo);
            this.pnlBorderTglTempo.Location = new System.Drawing.Point(0, 22);
            this.pnlBorderTglTempo.Name = "pnlBorderTglTempo";
            this.pnlBorderTglTempo.Size = new System.Drawing.Size(140, 36);
            this.pnlBorderTglTempo.TabIndex = 1;

            // dtpTanggalTempo
            this.dtpTanggalTempo.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.dtpTanggalTempo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTanggalTempo.Location = new System.Drawing.Point(8, 4);
            this.dtpTanggalTempo.Name = "dtpTanggalTempo";
            this.dtpTanggalTempo.Size = new System.Drawing.Size(124, 26);
            this.dtpTanggalTempo.TabIndex = 0;

            // wrapCariObat
            this.wrapCariObat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.wrapCariObat.Controls.Add(this.pnlBorderCariObat);
            this.wrapCariObat.Controls.Add(this.lblCariObat);
            this.wrapCariObat.Location = new System.Drawing.Point(15, 80);
            this.wrapCariObat.Name = "wrapCariObat";
            this.wrapCariObat.Size = new System.Drawing.Size(1104, 60);
            this.wrapCariObat.TabIndex = 5;

            // pnlBorderCariObat
            this.pnlBorderCariObat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBorderCariObat.BackColor = System.Drawing.Color.White;
            this.pnlBorderCariObat.Controls.Add(this.txtCariObat);
            this.pnlBorderCariObat.Location = new System.Drawing.Point(0, 22);
            this.pnlBorderCariObat.Name = "pnlBorderCariObat";
            this.pnlBorderCariObat.Size = new System.Drawing.Size(1104, 33);
            this.pnlBorderCariObat.TabIndex = 1;

            // txtCariObat
            this.txtCariObat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCariObat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCariObat.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.txtCariObat.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtCariObat.Location = new System.Drawing.Point(10, 8);
            this.txtCariObat.Name = "txtCariObat";
            this.txtCariObat.Size = new System.Drawing.Size(1084, 19);
            this.txtCariObat.TabIndex = 0;

            // lblCariObat
            this.lblCariObat.AutoSize = true;
            this.lblCariObat.Font = new System.Drawing.Font("Segoe UI Semibold", 8.5F, System.Drawing.FontStyle.Bold);
            this.lblCariObat.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblCariObat.Location = new System.Drawing.Point(0, 0);
            this.lblCariObat.Name = "lblCariObat";
            this.lblCariObat.Size = new System.Drawing.Size(161, 15);
            this.lblCariObat.TabIndex = 0;
            this.lblCariObat.Text = "Scan Barcode / Cari Obat (F1)";

            // btnCariObatF1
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

            // tableLayoutPanelEntryHeader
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

            // lblTitleEntry
            this.lblTitleEntry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitleEntry.Font = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
            this.lblTitleEntry.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lblTitleEntry.Location = new System.Drawing.Point(3, 0);
            this.lblTitleEntry.Name = "lblTitleEntry";
            this.lblTitleEntry.Size = new System.Drawing.Size(394, 50);
            this.lblTitleEntry.TabIndex = 0;
            this.lblTitleEntry.Text = "         Entry Pembelian PBF";
            this.lblTitleEntry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // pnlEntrySpacer
            this.pnlEntrySpacer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEntrySpacer.Location = new System.Drawing.Point(403, 3);
            this.pnlEntrySpacer.Name = "pnlEntrySpacer";
            this.pnlEntrySpacer.Size = new System.Drawing.Size(648, 44);
            this.pnlEntrySpacer.TabIndex = 1;

            // pnlEntryButtonWrap
            this.pnlEntryButtonWrap.Controls.Add(this.btnKembaliRiwayat);
            this.pnlEntryButtonWrap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEntryButtonWrap.Location = new System.Drawing.Point(1057, 3);
            this.pnlEntryButtonWrap.Name = "pnlEntryButtonWrap";
            this.pnlEntryButtonWrap.Size = new System.Drawing.Size(144, 44);
            this.pnlEntryButtonWrap.TabIndex = 2;

            // btnKembaliRiwayat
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

            // Frm_Pembelian_Baru
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1250, 788);
            this.Controls.Add(this.pnlMainBackground);
            this.Name = "Frm_Pembelian_Baru";
            this.Text = "Modul Pembelian & FEFO PBF (Modern)";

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
            this.pnlInputFaktur.ResumeLayout(false);
            this.cardGridKeranjang.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvKeranjang)).EndInit();
            this.pnlSummaryFooter.ResumeLayout(false);
            this.pnlSummaryFooter.PerformLayout();
            this.wrapDiskonGlobal.ResumeLayout(false);
            this.wrapDiskonGlobal.PerformLayout();
            this.pnlBorderDiskonGlobal.ResumeLayout(false);
            this.pnlBorderDiskonGlobal.PerformLayout();
            this.wrapLainLain.ResumeLayout(false);
            this.wrapLainLain.PerformLayout();
            this.pnlBorderLainLain.ResumeLayout(false);
            this.pnlBorderLainLain.PerformLayout();
            this.wrapNoPajak.ResumeLayout(false);
            this.wrapNoPajak.PerformLayout();
            this.pnlBorderNoPajak.ResumeLayout(false);
            this.pnlBorderNoPajak.PerformLayout();
            this.cardHeaderFaktur.ResumeLayout(false);
            this.wrapNoFaktur.ResumeLayout(false);
            this.wrapNoFaktur.PerformLayout();
            this.pnlBorderNoFaktur.ResumeLayout(false);
            this.pnlBorderNoFaktur.PerformLayout();
            this.wrapTanggalFaktur.ResumeLayout(false);
            this.wrapTanggalFaktur.PerformLayout();
            this.pnlBorderTanggalFaktur.ResumeLayout(false);
            this.wrapSupplier.ResumeLayout(false);
            this.wrapSupplier.PerformLayout();
            this.pnlBorderSupplier.ResumeLayout(false);
            this.wrapMetodeBayar.ResumeLayout(false);
            this.wrapMetodeBayar.PerformLayout();
            this.pnlBorderMetodeBayar.ResumeLayout(false);
            this.wrapLamaTempo.ResumeLayout(false);
            this.wrapLamaTempo.PerformLayout();
            this.pnlBorderLamaTempo.ResumeLayout(false);
            this.pnlTglTempo.ResumeLayout(false);
            this.pnlTglTempo.PerformLayout();
            this.pnlBorderTglTempo.ResumeLayout(false);
            this.wrapCariObat.ResumeLayout(false);
            this.wrapCariObat.PerformLayout();
            this.pnlBorderCariObat.ResumeLayout(false);
            this.pnlBorderCariObat.PerformLayout();
            this.tableLayoutPanelEntryHeader.ResumeLayout(false);
            this.pnlEntryButtonWrap.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
