using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ClosedXML.Excel;
using MaterialSkin;
using MaterialSkin.Controls;
using Npgsql;
using iTextSharp.text;
using iTextSharp.text.pdf;
using ZXing;
using ZXing.Common;
using Color = System.Drawing.Color;
using Font = System.Drawing.Font;

namespace GalsaNo
{
    public partial class Frm_Penjualan : MaterialForm
    {
        /// <summary>
        /// Builds the cashier layout with a fixed 280-pixel sidebar and no DPI auto-scaling; layout
        /// stays suspended until every control is configured.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlMainBackground = new System.Windows.Forms.Panel();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.pnlLeftMain = new System.Windows.Forms.Panel();
            this.tlpLeftLayout = new System.Windows.Forms.TableLayoutPanel();
            this.pnlTopHeader = new System.Windows.Forms.Panel();
            this.cardInvoice = new System.Windows.Forms.Panel();
            this.lblInvoiceTitle = new System.Windows.Forms.Label();
            this.lblInvoice = new System.Windows.Forms.Label();
            this.tlpResep = new System.Windows.Forms.TableLayoutPanel();
            this.txtNoResep = new System.Windows.Forms.Label();
            this.lblSep1 = new System.Windows.Forms.Label();
            this.txtNamaDokter = new System.Windows.Forms.Label();
            this.lblSep2 = new System.Windows.Forms.Label();
            this.txtNamaPasien = new System.Windows.Forms.Label();
            this.txtBarcode = new MaterialSkin.Controls.MaterialTextBox2();
            this.pnlGridArea = new System.Windows.Forms.Panel();
            this.dgvCart = new System.Windows.Forms.DataGridView();
            this.pnlBottomCalc = new System.Windows.Forms.Panel();
            this.tlpCalc = new System.Windows.Forms.TableLayoutPanel();
            this.cardCalc1 = new System.Windows.Forms.Panel();
            this.lblTitleSub = new System.Windows.Forms.Label();
            this.lblSubTotal = new System.Windows.Forms.Label();
            this.cardCalc2 = new System.Windows.Forms.Panel();
            this.lblDiskonItemTitle = new System.Windows.Forms.Label();
            this.lblTotalDiskonItem = new System.Windows.Forms.Label();
            this.cardCalc3 = new System.Windows.Forms.Panel();
            this.lblDiskonGlobal = new System.Windows.Forms.Label();
            this.cmbJenisDiskon = new System.Windows.Forms.ComboBox();
            this.pnlBorderDiskonGlobal = new System.Windows.Forms.Panel();
            this.txtDiskonGlobal = new System.Windows.Forms.TextBox();
            this.cardCalc4 = new System.Windows.Forms.Panel();
            this.lblPPNTitle = new System.Windows.Forms.Label();
            this.lblTotalPPN = new System.Windows.Forms.Label();
            this.lblPembulatanTitle = new System.Windows.Forms.Label();
            this.lblPembulatan = new System.Windows.Forms.Label();
            this.cardCalc5 = new System.Windows.Forms.Panel();
            this.lblTuslah = new System.Windows.Forms.Label();
            this.pnlBorderTuslah = new System.Windows.Forms.Panel();
            this.txtTuslah = new System.Windows.Forms.TextBox();
            this.lblEmbalase = new System.Windows.Forms.Label();
            this.pnlBorderEmbalase = new System.Windows.Forms.Panel();
            this.txtEmbalase = new System.Windows.Forms.TextBox();
            this.pnlRightSidebar = new System.Windows.Forms.Panel();
            this.pnlTotalArea = new System.Windows.Forms.Panel();
            this.lblTitleTotal = new System.Windows.Forms.Label();
            this.lblTotalBig = new System.Windows.Forms.Label();
            this.pnlSwitches = new System.Windows.Forms.Panel();
            this.lblModeResep = new System.Windows.Forms.Label();
            this.chkModeResep = new MaterialSkin.Controls.MaterialSwitch();
            this.lblAutoPPN = new System.Windows.Forms.Label();
            this.chkAutoPPN = new MaterialSkin.Controls.MaterialSwitch();
            this.lblAutoPembulatan = new System.Windows.Forms.Label();
            this.btnSettingPembulatan = new System.Windows.Forms.Button();
            this.chkAutoPembulatan = new MaterialSkin.Controls.MaterialSwitch();
            this.pnlCustomer = new System.Windows.Forms.Panel();
            this.lblCustomerTitle = new System.Windows.Forms.Label();
            this.txtMember = new System.Windows.Forms.TextBox();
            this.btnTambahMember = new MaterialSkin.Controls.MaterialButton();
            this.lblInfo = new System.Windows.Forms.Label();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnBayar = new MaterialSkin.Controls.MaterialButton();
            this.btnHold = new MaterialSkin.Controls.MaterialButton();
            this.btnRecall = new MaterialSkin.Controls.MaterialButton();
            this.btnBatal = new MaterialSkin.Controls.MaterialButton();
            this.pnlMainBackground.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.pnlLeftMain.SuspendLayout();
            this.tlpLeftLayout.SuspendLayout();
            this.pnlTopHeader.SuspendLayout();
            this.cardInvoice.SuspendLayout();
            this.tlpResep.SuspendLayout();
            this.pnlGridArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCart)).BeginInit();
            this.pnlBottomCalc.SuspendLayout();
            this.tlpCalc.SuspendLayout();
            this.cardCalc1.SuspendLayout();
            this.cardCalc2.SuspendLayout();
            this.cardCalc3.SuspendLayout();
            this.pnlBorderDiskonGlobal.SuspendLayout();
            this.cardCalc4.SuspendLayout();
            this.cardCalc5.SuspendLayout();
            this.pnlBorderTuslah.SuspendLayout();
            this.pnlBorderEmbalase.SuspendLayout();
            this.pnlRightSidebar.SuspendLayout();
            this.pnlTotalArea.SuspendLayout();
            this.pnlSwitches.SuspendLayout();
            this.pnlCustomer.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMainBackground
            // 
            this.pnlMainBackground.BackColor = System.Drawing.Color.FromArgb(238, 242, 246);
            this.pnlMainBackground.Controls.Add(this.tlpMain);
            this.pnlMainBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainBackground.Location = new System.Drawing.Point(3, 64);
            this.pnlMainBackground.Name = "pnlMainBackground";
            this.pnlMainBackground.Size = new System.Drawing.Size(1360, 701);
            this.pnlMainBackground.TabIndex = 0;
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 280F));
            this.tlpMain.Controls.Add(this.pnlLeftMain, 0, 0);
            this.tlpMain.Controls.Add(this.pnlRightSidebar, 1, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 1;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Size = new System.Drawing.Size(1360, 701);
            this.tlpMain.TabIndex = 0;
            // 
            // pnlLeftMain
            // 
            this.pnlLeftMain.Controls.Add(this.tlpLeftLayout);
            this.pnlLeftMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeftMain.Location = new System.Drawing.Point(0, 0);
            this.pnlLeftMain.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLeftMain.Name = "pnlLeftMain";
            this.pnlLeftMain.Padding = new System.Windows.Forms.Padding(10);
            this.pnlLeftMain.Size = new System.Drawing.Size(1080, 701);
            this.pnlLeftMain.TabIndex = 0;
            // 
            // tlpLeftLayout
            // 
            this.tlpLeftLayout.ColumnCount = 1;
            this.tlpLeftLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLeftLayout.Controls.Add(this.pnlTopHeader, 0, 0);
            this.tlpLeftLayout.Controls.Add(this.pnlGridArea, 0, 1);
            this.tlpLeftLayout.Controls.Add(this.pnlBottomCalc, 0, 2);
            this.tlpLeftLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpLeftLayout.Location = new System.Drawing.Point(10, 10);
            this.tlpLeftLayout.Name = "tlpLeftLayout";
            this.tlpLeftLayout.RowCount = 3;
            this.tlpLeftLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tlpLeftLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLeftLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tlpLeftLayout.Size = new System.Drawing.Size(1060, 681);
            this.tlpLeftLayout.TabIndex = 0;
            // 
            // pnlTopHeader
            // 
            this.pnlTopHeader.BackColor = System.Drawing.Color.Transparent;
            this.pnlTopHeader.Controls.Add(this.cardInvoice);
            this.pnlTopHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTopHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlTopHeader.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTopHeader.Name = "pnlTopHeader";
            this.pnlTopHeader.Size = new System.Drawing.Size(1060, 130);
            this.pnlTopHeader.TabIndex = 0;
            // 
            // cardInvoice
            // 
            this.cardInvoice.BackColor = System.Drawing.Color.White;
            this.cardInvoice.Controls.Add(this.lblInvoiceTitle);
            this.cardInvoice.Controls.Add(this.lblInvoice);
            this.cardInvoice.Controls.Add(this.tlpResep);
            this.cardInvoice.Controls.Add(this.txtBarcode);
            this.cardInvoice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cardInvoice.Location = new System.Drawing.Point(0, 0);
            this.cardInvoice.Name = "cardInvoice";
            this.cardInvoice.Padding = new System.Windows.Forms.Padding(15);
            this.cardInvoice.Size = new System.Drawing.Size(1060, 130);
            this.cardInvoice.TabIndex = 0;
            // 
            // lblInvoiceTitle
            // 
            this.lblInvoiceTitle.AutoSize = true;
            this.lblInvoiceTitle.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.lblInvoiceTitle.ForeColor = System.Drawing.Color.DimGray;
            this.lblInvoiceTitle.Location = new System.Drawing.Point(15, 12);
            this.lblInvoiceTitle.Name = "lblInvoiceTitle";
            this.lblInvoiceTitle.Size = new System.Drawing.Size(99, 20);
            this.lblInvoiceTitle.TabIndex = 0;
            this.lblInvoiceTitle.Text = "NO. INVOICE";
            // 
            // lblInvoice
            // 
            this.lblInvoice.AutoSize = true;
            this.lblInvoice.Font = new System.Drawing.Font("Roboto", 24F, System.Drawing.FontStyle.Bold);
            this.lblInvoice.ForeColor = System.Drawing.Color.FromArgb(41, 128, 185);
            this.lblInvoice.Location = new System.Drawing.Point(130, 3);
            this.lblInvoice.Name = "lblInvoice";
            this.lblInvoice.Size = new System.Drawing.Size(260, 38);
            this.lblInvoice.TabIndex = 1;
            this.lblInvoice.Text = "INV-2606240001";
            // 
            // tlpResep
            // 
            this.tlpResep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpResep.AutoSize = true;
            this.tlpResep.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpResep.ColumnCount = 5;
            this.tlpResep.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpResep.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpResep.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpResep.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpResep.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpResep.Controls.Add(this.txtNoResep, 0, 0);
            this.tlpResep.Controls.Add(this.lblSep1, 1, 0);
            this.tlpResep.Controls.Add(this.txtNamaDokter, 2, 0);
            this.tlpResep.Controls.Add(this.lblSep2, 3, 0);
            this.tlpResep.Controls.Add(this.txtNamaPasien, 4, 0);
            this.tlpResep.Location = new System.Drawing.Point(1007, 15);
            this.tlpResep.Name = "tlpResep";
            this.tlpResep.RowCount = 1;
            this.tlpResep.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpResep.Size = new System.Drawing.Size(38, 19);
            this.tlpResep.TabIndex = 2;
            // 
            // txtNoResep
            // 
            this.txtNoResep.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.txtNoResep.AutoSize = true;
            this.txtNoResep.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.txtNoResep.ForeColor = System.Drawing.Color.DimGray;
            this.txtNoResep.Location = new System.Drawing.Point(1, 0);
            this.txtNoResep.Margin = new System.Windows.Forms.Padding(0);
            this.txtNoResep.Name = "txtNoResep";
            this.txtNoResep.Size = new System.Drawing.Size(0, 19);
            this.txtNoResep.TabIndex = 2;
            // 
            // lblSep1
            // 
            this.lblSep1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblSep1.AutoSize = true;
            this.lblSep1.ForeColor = System.Drawing.Color.Silver;
            this.lblSep1.Location = new System.Drawing.Point(5, 3);
            this.lblSep1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblSep1.Name = "lblSep1";
            this.lblSep1.Size = new System.Drawing.Size(9, 13);
            this.lblSep1.TabIndex = 3;
            this.lblSep1.Text = "|";
            this.lblSep1.Visible = false;
            // 
            // txtNamaDokter
            // 
            this.txtNamaDokter.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.txtNamaDokter.AutoSize = true;
            this.txtNamaDokter.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.txtNamaDokter.ForeColor = System.Drawing.Color.DimGray;
            this.txtNamaDokter.Location = new System.Drawing.Point(20, 0);
            this.txtNamaDokter.Margin = new System.Windows.Forms.Padding(0);
            this.txtNamaDokter.Name = "txtNamaDokter";
            this.txtNamaDokter.Size = new System.Drawing.Size(0, 19);
            this.txtNamaDokter.TabIndex = 4;
            // 
            // lblSep2
            // 
            this.lblSep2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblSep2.AutoSize = true;
            this.lblSep2.ForeColor = System.Drawing.Color.Silver;
            this.lblSep2.Location = new System.Drawing.Point(24, 3);
            this.lblSep2.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblSep2.Name = "lblSep2";
            this.lblSep2.Size = new System.Drawing.Size(9, 13);
            this.lblSep2.TabIndex = 5;
            this.lblSep2.Text = "|";
            this.lblSep2.Visible = false;
            // 
            // txtNamaPasien
            // 
            this.txtNamaPasien.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.txtNamaPasien.AutoSize = true;
            this.txtNamaPasien.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.txtNamaPasien.ForeColor = System.Drawing.Color.DimGray;
            this.txtNamaPasien.Location = new System.Drawing.Point(39, 0);
            this.txtNamaPasien.Margin = new System.Windows.Forms.Padding(0);
            this.txtNamaPasien.Name = "txtNamaPasien";
            this.txtNamaPasien.Size = new System.Drawing.Size(0, 19);
            this.txtNamaPasien.TabIndex = 6;
            // 
            // txtBarcode
            // 
            this.txtBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBarcode.AnimateReadOnly = false;
            this.txtBarcode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.txtBarcode.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtBarcode.Depth = 0;
            this.txtBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBarcode.HideSelection = true;
            this.txtBarcode.Hint = "🔍 Scan Barcode atau Ketik Nama Obat di sini (F1)...";
            this.txtBarcode.LeadingIcon = null;
            this.txtBarcode.Location = new System.Drawing.Point(15, 65);
            this.txtBarcode.MaxLength = 32767;
            this.txtBarcode.MouseState = MaterialSkin.MouseState.OUT;
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.PasswordChar = '\0';
            this.txtBarcode.PrefixSuffixText = null;
            this.txtBarcode.ReadOnly = false;
            this.txtBarcode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtBarcode.SelectedText = "";
            this.txtBarcode.SelectionLength = 0;
            this.txtBarcode.SelectionStart = 0;
            this.txtBarcode.ShortcutsEnabled = true;
            this.txtBarcode.Size = new System.Drawing.Size(1030, 48);
            this.txtBarcode.TabIndex = 0;
            this.txtBarcode.TabStop = false;
            this.txtBarcode.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtBarcode.TrailingIcon = null;
            this.txtBarcode.UseSystemPasswordChar = false;
            // 
            // pnlGridArea
            // 
            this.pnlGridArea.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.pnlGridArea.Controls.Add(this.dgvCart);
            this.pnlGridArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGridArea.Location = new System.Drawing.Point(0, 140);
            this.pnlGridArea.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.pnlGridArea.Name = "pnlGridArea";
            this.pnlGridArea.Padding = new System.Windows.Forms.Padding(5);
            this.pnlGridArea.Size = new System.Drawing.Size(1060, 431);
            this.pnlGridArea.TabIndex = 2;
            // 
            // dgvCart
            // 
            this.dgvCart.BackgroundColor = Color.White;
            this.dgvCart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(41, 128, 185);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCart.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCart.ColumnHeadersHeight = 50;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(230, 240, 250);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCart.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvCart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCart.EnableHeadersVisualStyles = false;
            this.dgvCart.Location = new System.Drawing.Point(5, 5);
            this.dgvCart.Name = "dgvCart";
            this.dgvCart.RowHeadersVisible = false;
            this.dgvCart.RowHeadersWidth = 51;
            this.dgvCart.Size = new System.Drawing.Size(1050, 421);
            this.dgvCart.TabIndex = 0;
            // 
            // pnlBottomCalc
            // 
            this.pnlBottomCalc.BackColor = System.Drawing.Color.Transparent;
            this.pnlBottomCalc.Controls.Add(this.tlpCalc);
            this.pnlBottomCalc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBottomCalc.Location = new System.Drawing.Point(0, 571);
            this.pnlBottomCalc.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBottomCalc.Name = "pnlBottomCalc";
            this.pnlBottomCalc.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.pnlBottomCalc.Size = new System.Drawing.Size(1060, 110);
            this.pnlBottomCalc.TabIndex = 3;
            // 
            // tlpCalc
            // 
            this.tlpCalc.ColumnCount = 5;
            this.tlpCalc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.9F));
            this.tlpCalc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.5F));
            this.tlpCalc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.5F));
            this.tlpCalc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tlpCalc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tlpCalc.Controls.Add(this.cardCalc1, 0, 0);
            this.tlpCalc.Controls.Add(this.cardCalc2, 1, 0);
            this.tlpCalc.Controls.Add(this.cardCalc3, 2, 0);
            this.tlpCalc.Controls.Add(this.cardCalc4, 3, 0);
            this.tlpCalc.Controls.Add(this.cardCalc5, 4, 0);
            this.tlpCalc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCalc.Location = new System.Drawing.Point(0, 10);
            this.tlpCalc.Name = "tlpCalc";
            this.tlpCalc.RowCount = 1;
            this.tlpCalc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCalc.Size = new System.Drawing.Size(1060, 90);
            this.tlpCalc.TabIndex = 0;
            // 
            // cardCalc1
            // 
            this.cardCalc1.BackColor = System.Drawing.Color.White;
            this.cardCalc1.Controls.Add(this.lblTitleSub);
            this.cardCalc1.Controls.Add(this.lblSubTotal);
            this.cardCalc1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cardCalc1.Location = new System.Drawing.Point(0, 0);
            this.cardCalc1.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.cardCalc1.Name = "cardCalc1";
            this.cardCalc1.Size = new System.Drawing.Size(206, 90);
            this.cardCalc1.TabIndex = 0;
            // 
            // lblTitleSub
            // 
            this.lblTitleSub.AutoSize = true;
            this.lblTitleSub.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.lblTitleSub.ForeColor = System.Drawing.Color.DimGray;
            this.lblTitleSub.Location = new System.Drawing.Point(10, 10);
            this.lblTitleSub.Name = "lblTitleSub";
            this.lblTitleSub.Size = new System.Drawing.Size(116, 19);
            this.lblTitleSub.TabIndex = 2;
            this.lblTitleSub.Text = "Subtotal Barang :";
            // 
            // lblSubTotal
            // 
            this.lblSubTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSubTotal.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.lblSubTotal.ForeColor = System.Drawing.Color.Black;
            this.lblSubTotal.Location = new System.Drawing.Point(10, 45);
            this.lblSubTotal.Name = "lblSubTotal";
            this.lblSubTotal.Size = new System.Drawing.Size(186, 30);
            this.lblSubTotal.TabIndex = 3;
            this.lblSubTotal.Text = "Rp 0";
            this.lblSubTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cardCalc2
            // 
            this.cardCalc2.BackColor = System.Drawing.Color.White;
            this.cardCalc2.Controls.Add(this.lblDiskonItemTitle);
            this.cardCalc2.Controls.Add(this.lblTotalDiskonItem);
            this.cardCalc2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cardCalc2.Location = new System.Drawing.Point(216, 0);
            this.cardCalc2.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.cardCalc2.Name = "cardCalc2";
            this.cardCalc2.Size = new System.Drawing.Size(196, 90);
            this.cardCalc2.TabIndex = 1;
            // 
            // lblDiskonItemTitle
            // 
            this.lblDiskonItemTitle.AutoSize = true;
            this.lblDiskonItemTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.lblDiskonItemTitle.ForeColor = System.Drawing.Color.DimGray;
            this.lblDiskonItemTitle.Location = new System.Drawing.Point(10, 10);
            this.lblDiskonItemTitle.Name = "lblDiskonItemTitle";
            this.lblDiskonItemTitle.Size = new System.Drawing.Size(91, 19);
            this.lblDiskonItemTitle.TabIndex = 4;
            this.lblDiskonItemTitle.Text = "Diskon Item :";
            // 
            // lblTotalDiskonItem
            // 
            this.lblTotalDiskonItem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalDiskonItem.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.lblTotalDiskonItem.ForeColor = System.Drawing.Color.Red;
            this.lblTotalDiskonItem.Location = new System.Drawing.Point(10, 45);
            this.lblTotalDiskonItem.Name = "lblTotalDiskonItem";
            this.lblTotalDiskonItem.Size = new System.Drawing.Size(176, 30);
            this.lblTotalDiskonItem.TabIndex = 5;
            this.lblTotalDiskonItem.Text = "- Rp 0";
            this.lblTotalDiskonItem.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cardCalc3
            // 
            this.cardCalc3.BackColor = System.Drawing.Color.White;
            this.cardCalc3.Controls.Add(this.lblDiskonGlobal);
            this.cardCalc3.Controls.Add(this.cmbJenisDiskon);
            this.cardCalc3.Controls.Add(this.pnlBorderDiskonGlobal);
            this.cardCalc3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cardCalc3.Location = new System.Drawing.Point(422, 0);
            this.cardCalc3.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.cardCalc3.Name = "cardCalc3";
            this.cardCalc3.Size = new System.Drawing.Size(249, 90);
            this.cardCalc3.TabIndex = 2;
            // 
            // lblDiskonGlobal
            // 
            this.lblDiskonGlobal.AutoSize = true;
            this.lblDiskonGlobal.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.lblDiskonGlobal.ForeColor = System.Drawing.Color.DimGray;
            this.lblDiskonGlobal.Location = new System.Drawing.Point(10, 10);
            this.lblDiskonGlobal.Name = "lblDiskonGlobal";
            this.lblDiskonGlobal.Size = new System.Drawing.Size(104, 19);
            this.lblDiskonGlobal.TabIndex = 10;
            this.lblDiskonGlobal.Text = "Diskon (Nota) :";
            // 
            // cmbJenisDiskon
            // 
            this.cmbJenisDiskon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbJenisDiskon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbJenisDiskon.Font = new System.Drawing.Font("Segoe UI", 11.5F, System.Drawing.FontStyle.Bold);
            this.cmbJenisDiskon.Items.AddRange(new object[] {
            "Rp",
            "%"});
            this.cmbJenisDiskon.Location = new System.Drawing.Point(14, 45);
            this.cmbJenisDiskon.Name = "cmbJenisDiskon";
            this.cmbJenisDiskon.Size = new System.Drawing.Size(55, 28);
            this.cmbJenisDiskon.TabIndex = 11;
            // 
            // pnlBorderDiskonGlobal
            // 
            this.pnlBorderDiskonGlobal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBorderDiskonGlobal.BackColor = System.Drawing.Color.White;
            this.pnlBorderDiskonGlobal.Controls.Add(this.txtDiskonGlobal);
            this.pnlBorderDiskonGlobal.Location = new System.Drawing.Point(75, 40);
            this.pnlBorderDiskonGlobal.Name = "pnlBorderDiskonGlobal";
            this.pnlBorderDiskonGlobal.Size = new System.Drawing.Size(164, 38);
            this.pnlBorderDiskonGlobal.TabIndex = 12;
            // 
            // txtDiskonGlobal
            // 
            this.txtDiskonGlobal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDiskonGlobal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDiskonGlobal.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.txtDiskonGlobal.Location = new System.Drawing.Point(5, 8);
            this.txtDiskonGlobal.Name = "txtDiskonGlobal";
            this.txtDiskonGlobal.Size = new System.Drawing.Size(154, 22);
            this.txtDiskonGlobal.TabIndex = 0;
            this.txtDiskonGlobal.Text = "0";
            this.txtDiskonGlobal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cardCalc4
            // 
            this.cardCalc4.BackColor = System.Drawing.Color.White;
            this.cardCalc4.Controls.Add(this.lblPPNTitle);
            this.cardCalc4.Controls.Add(this.lblTotalPPN);
            this.cardCalc4.Controls.Add(this.lblPembulatanTitle);
            this.cardCalc4.Controls.Add(this.lblPembulatan);
            this.cardCalc4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cardCalc4.Location = new System.Drawing.Point(681, 0);
            this.cardCalc4.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.cardCalc4.Name = "cardCalc4";
            this.cardCalc4.Size = new System.Drawing.Size(180, 90);
            this.cardCalc4.TabIndex = 3;
            // 
            // lblPPNTitle
            // 
            this.lblPPNTitle.AutoSize = true;
            this.lblPPNTitle.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblPPNTitle.ForeColor = System.Drawing.Color.DimGray;
            this.lblPPNTitle.Location = new System.Drawing.Point(10, 15);
            this.lblPPNTitle.Name = "lblPPNTitle";
            this.lblPPNTitle.Size = new System.Drawing.Size(59, 15);
            this.lblPPNTitle.TabIndex = 6;
            this.lblPPNTitle.Text = "Total PPN";
            // 
            // lblTotalPPN
            // 
            this.lblTotalPPN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalPPN.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblTotalPPN.ForeColor = System.Drawing.Color.Black;
            this.lblTotalPPN.Location = new System.Drawing.Point(85, 15);
            this.lblTotalPPN.Name = "lblTotalPPN";
            this.lblTotalPPN.Size = new System.Drawing.Size(85, 25);
            this.lblTotalPPN.TabIndex = 7;
            this.lblTotalPPN.Text = "Rp 0";
            this.lblTotalPPN.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPembulatanTitle
            // 
            this.lblPembulatanTitle.AutoSize = true;
            this.lblPembulatanTitle.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblPembulatanTitle.ForeColor = System.Drawing.Color.DimGray;
            this.lblPembulatanTitle.Location = new System.Drawing.Point(10, 45);
            this.lblPembulatanTitle.Name = "lblPembulatanTitle";
            this.lblPembulatanTitle.Size = new System.Drawing.Size(71, 15);
            this.lblPembulatanTitle.TabIndex = 8;
            this.lblPembulatanTitle.Text = "Pembulatan";
            // 
            // lblPembulatan
            // 
            this.lblPembulatan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPembulatan.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblPembulatan.ForeColor = System.Drawing.Color.Red;
            this.lblPembulatan.Location = new System.Drawing.Point(85, 45);
            this.lblPembulatan.Name = "lblPembulatan";
            this.lblPembulatan.Size = new System.Drawing.Size(85, 26);
            this.lblPembulatan.TabIndex = 9;
            this.lblPembulatan.Text = "- Rp 0";
            this.lblPembulatan.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cardCalc5
            // 
            this.cardCalc5.BackColor = System.Drawing.Color.White;
            this.cardCalc5.Controls.Add(this.lblTuslah);
            this.cardCalc5.Controls.Add(this.pnlBorderTuslah);
            this.cardCalc5.Controls.Add(this.lblEmbalase);
            this.cardCalc5.Controls.Add(this.pnlBorderEmbalase);
            this.cardCalc5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cardCalc5.Location = new System.Drawing.Point(871, 0);
            this.cardCalc5.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.cardCalc5.Name = "cardCalc5";
            this.cardCalc5.Size = new System.Drawing.Size(189, 90);
            this.cardCalc5.TabIndex = 4;
            // 
            // lblTuslah
            // 
            this.lblTuslah.AutoSize = true;
            this.lblTuslah.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblTuslah.ForeColor = System.Drawing.Color.DimGray;
            this.lblTuslah.Location = new System.Drawing.Point(10, 18);
            this.lblTuslah.Name = "lblTuslah";
            this.lblTuslah.Size = new System.Drawing.Size(42, 15);
            this.lblTuslah.TabIndex = 13;
            this.lblTuslah.Text = "Tuslah";
            // 
            // pnlBorderTuslah
            // 
            this.pnlBorderTuslah.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBorderTuslah.BackColor = System.Drawing.Color.White;
            this.pnlBorderTuslah.Controls.Add(this.txtTuslah);
            this.pnlBorderTuslah.Location = new System.Drawing.Point(75, 12);
            this.pnlBorderTuslah.Name = "pnlBorderTuslah";
            this.pnlBorderTuslah.Size = new System.Drawing.Size(104, 30);
            this.pnlBorderTuslah.TabIndex = 14;
            // 
            // txtTuslah
            // 
            this.txtTuslah.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTuslah.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTuslah.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.txtTuslah.Location = new System.Drawing.Point(5, 6);
            this.txtTuslah.Name = "txtTuslah";
            this.txtTuslah.Size = new System.Drawing.Size(94, 17);
            this.txtTuslah.TabIndex = 0;
            this.txtTuslah.Text = "0";
            this.txtTuslah.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblEmbalase
            // 
            this.lblEmbalase.AutoSize = true;
            this.lblEmbalase.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblEmbalase.ForeColor = System.Drawing.Color.DimGray;
            this.lblEmbalase.Location = new System.Drawing.Point(10, 56);
            this.lblEmbalase.Name = "lblEmbalase";
            this.lblEmbalase.Size = new System.Drawing.Size(57, 15);
            this.lblEmbalase.TabIndex = 15;
            this.lblEmbalase.Text = "Embalase";
            // 
            // pnlBorderEmbalase
            // 
            this.pnlBorderEmbalase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBorderEmbalase.BackColor = System.Drawing.Color.White;
            this.pnlBorderEmbalase.Controls.Add(this.txtEmbalase);
            this.pnlBorderEmbalase.Location = new System.Drawing.Point(75, 50);
            this.pnlBorderEmbalase.Name = "pnlBorderEmbalase";
            this.pnlBorderEmbalase.Size = new System.Drawing.Size(104, 30);
            this.pnlBorderEmbalase.TabIndex = 16;
            // 
            // txtEmbalase
            // 
            this.txtEmbalase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEmbalase.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtEmbalase.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.txtEmbalase.Location = new System.Drawing.Point(5, 6);
            this.txtEmbalase.Name = "txtEmbalase";
            this.txtEmbalase.Size = new System.Drawing.Size(94, 17);
            this.txtEmbalase.TabIndex = 0;
            this.txtEmbalase.Text = "0";
            this.txtEmbalase.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pnlRightSidebar
            // 
            this.pnlRightSidebar.BackColor = System.Drawing.Color.FromArgb(40, 53, 147);
            this.pnlRightSidebar.Controls.Add(this.pnlTotalArea);
            this.pnlRightSidebar.Controls.Add(this.pnlSwitches);
            this.pnlRightSidebar.Controls.Add(this.pnlCustomer);
            this.pnlRightSidebar.Controls.Add(this.lblInfo);
            this.pnlRightSidebar.Controls.Add(this.pnlButtons);
            this.pnlRightSidebar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRightSidebar.Location = new System.Drawing.Point(1080, 0);
            this.pnlRightSidebar.Margin = new System.Windows.Forms.Padding(0);
            this.pnlRightSidebar.Name = "pnlRightSidebar";
            this.pnlRightSidebar.Padding = new System.Windows.Forms.Padding(15);
            this.pnlRightSidebar.Size = new System.Drawing.Size(280, 701);
            this.pnlRightSidebar.TabIndex = 1;
            // 
            // pnlTotalArea
            // 
            this.pnlTotalArea.Controls.Add(this.lblTitleTotal);
            this.pnlTotalArea.Controls.Add(this.lblTotalBig);
            this.pnlTotalArea.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTotalArea.Location = new System.Drawing.Point(15, 210);
            this.pnlTotalArea.Name = "pnlTotalArea";
            this.pnlTotalArea.Size = new System.Drawing.Size(250, 100);
            this.pnlTotalArea.TabIndex = 2;
            // 
            // lblTitleTotal
            // 
            this.lblTitleTotal.AutoSize = true;
            this.lblTitleTotal.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblTitleTotal.ForeColor = System.Drawing.Color.White;
            this.lblTitleTotal.Location = new System.Drawing.Point(0, 5);
            this.lblTitleTotal.Name = "lblTitleTotal";
            this.lblTitleTotal.Size = new System.Drawing.Size(129, 21);
            this.lblTitleTotal.TabIndex = 17;
            this.lblTitleTotal.Text = "TOTAL BELANJA";
            // 
            // lblTotalBig
            // 
            this.lblTotalBig.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblTotalBig.Font = new System.Drawing.Font("Consolas", 24F, System.Drawing.FontStyle.Bold);
            this.lblTotalBig.ForeColor = System.Drawing.Color.FromArgb(105, 240, 174);
            this.lblTotalBig.Location = new System.Drawing.Point(0, 30);
            this.lblTotalBig.Name = "lblTotalBig";
            this.lblTotalBig.Size = new System.Drawing.Size(250, 70);
            this.lblTotalBig.TabIndex = 18;
            this.lblTotalBig.Text = "Rp 0";
            this.lblTotalBig.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlSwitches
            // 
            this.pnlSwitches.Controls.Add(this.lblModeResep);
            this.pnlSwitches.Controls.Add(this.chkModeResep);
            this.pnlSwitches.Controls.Add(this.lblAutoPPN);
            this.pnlSwitches.Controls.Add(this.chkAutoPPN);
            this.pnlSwitches.Controls.Add(this.lblAutoPembulatan);
            this.pnlSwitches.Controls.Add(this.btnSettingPembulatan);
            this.pnlSwitches.Controls.Add(this.chkAutoPembulatan);
            this.pnlSwitches.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSwitches.Location = new System.Drawing.Point(15, 90);
            this.pnlSwitches.Name = "pnlSwitches";
            this.pnlSwitches.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.pnlSwitches.Size = new System.Drawing.Size(250, 120);
            this.pnlSwitches.TabIndex = 1;
            // 
            // lblModeResep
            // 
            this.lblModeResep.AutoSize = true;
            this.lblModeResep.Font = new System.Drawing.Font("Segoe UI", 10.2F);
            this.lblModeResep.ForeColor = System.Drawing.Color.White;
            this.lblModeResep.Location = new System.Drawing.Point(60, 13);
            this.lblModeResep.Name = "lblModeResep";
            this.lblModeResep.Size = new System.Drawing.Size(129, 19);
            this.lblModeResep.TabIndex = 1;
            this.lblModeResep.Text = "Mode Resep (Etikal)";
            // 
            // chkModeResep
            // 
            this.chkModeResep.AutoSize = true;
            this.chkModeResep.Depth = 0;
            this.chkModeResep.Location = new System.Drawing.Point(0, 5);
            this.chkModeResep.Margin = new System.Windows.Forms.Padding(0);
            this.chkModeResep.MouseLocation = new System.Drawing.Point(-1, -1);
            this.chkModeResep.MouseState = MaterialSkin.MouseState.HOVER;
            this.chkModeResep.Name = "chkModeResep";
            this.chkModeResep.Ripple = true;
            this.chkModeResep.Size = new System.Drawing.Size(58, 37);
            this.chkModeResep.TabIndex = 0;
            this.chkModeResep.UseVisualStyleBackColor = true;
            // 
            // lblAutoPPN
            // 
            this.lblAutoPPN.AutoSize = true;
            this.lblAutoPPN.Font = new System.Drawing.Font("Segoe UI", 10.2F);
            this.lblAutoPPN.ForeColor = System.Drawing.Color.White;
            this.lblAutoPPN.Location = new System.Drawing.Point(60, 50);
            this.lblAutoPPN.Name = "lblAutoPPN";
            this.lblAutoPPN.Size = new System.Drawing.Size(100, 19);
            this.lblAutoPPN.TabIndex = 3;
            this.lblAutoPPN.Text = "Auto PPN 11%";
            // 
            // chkAutoPPN
            // 
            this.chkAutoPPN.AutoSize = true;
            this.chkAutoPPN.Depth = 0;
            this.chkAutoPPN.Location = new System.Drawing.Point(0, 42);
            this.chkAutoPPN.Margin = new System.Windows.Forms.Padding(0);
            this.chkAutoPPN.MouseLocation = new System.Drawing.Point(-1, -1);
            this.chkAutoPPN.MouseState = MaterialSkin.MouseState.HOVER;
            this.chkAutoPPN.Name = "chkAutoPPN";
            this.chkAutoPPN.Ripple = true;
            this.chkAutoPPN.Size = new System.Drawing.Size(58, 37);
            this.chkAutoPPN.TabIndex = 2;
            this.chkAutoPPN.UseVisualStyleBackColor = true;
            // 
            // lblAutoPembulatan
            // 
            this.lblAutoPembulatan.AutoSize = true;
            this.lblAutoPembulatan.Font = new System.Drawing.Font("Segoe UI", 10.2F);
            this.lblAutoPembulatan.ForeColor = System.Drawing.Color.White;
            this.lblAutoPembulatan.Location = new System.Drawing.Point(60, 87);
            this.lblAutoPembulatan.Name = "lblAutoPembulatan";
            this.lblAutoPembulatan.Size = new System.Drawing.Size(112, 19);
            this.lblAutoPembulatan.TabIndex = 5;
            this.lblAutoPembulatan.Text = "Bulatkan Tagihan";
            // 
            // btnSettingPembulatan
            // 
            this.btnSettingPembulatan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSettingPembulatan.FlatAppearance.BorderSize = 0;
            this.btnSettingPembulatan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSettingPembulatan.Font = new System.Drawing.Font("Segoe UI Emoji", 9.5F);
            this.btnSettingPembulatan.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSettingPembulatan.Location = new System.Drawing.Point(180, 84);
            this.btnSettingPembulatan.Name = "btnSettingPembulatan";
            this.btnSettingPembulatan.Size = new System.Drawing.Size(24, 24);
            this.btnSettingPembulatan.TabIndex = 6;
            this.btnSettingPembulatan.Text = "⚙\uFE0F";
            this.btnSettingPembulatan.UseVisualStyleBackColor = true;
            // 
            // chkAutoPembulatan
            // 
            this.chkAutoPembulatan.AutoSize = true;
            this.chkAutoPembulatan.Depth = 0;
            this.chkAutoPembulatan.Location = new System.Drawing.Point(0, 79);
            this.chkAutoPembulatan.Margin = new System.Windows.Forms.Padding(0);
            this.chkAutoPembulatan.MouseLocation = new System.Drawing.Point(-1, -1);
            this.chkAutoPembulatan.MouseState = MaterialSkin.MouseState.HOVER;
            this.chkAutoPembulatan.Name = "chkAutoPembulatan";
            this.chkAutoPembulatan.Ripple = true;
            this.chkAutoPembulatan.Size = new System.Drawing.Size(58, 37);
            this.chkAutoPembulatan.TabIndex = 4;
            this.chkAutoPembulatan.UseVisualStyleBackColor = true;
            // 
            // pnlCustomer
            // 
            this.pnlCustomer.Controls.Add(this.lblCustomerTitle);
            this.pnlCustomer.Controls.Add(this.txtMember);
            this.pnlCustomer.Controls.Add(this.btnTambahMember);
            this.pnlCustomer.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCustomer.Location = new System.Drawing.Point(15, 15);
            this.pnlCustomer.Name = "pnlCustomer";
            this.pnlCustomer.Size = new System.Drawing.Size(250, 75);
            this.pnlCustomer.TabIndex = 0;
            // 
            // lblCustomerTitle
            // 
            this.lblCustomerTitle.AutoSize = true;
            this.lblCustomerTitle.Font = new System.Drawing.Font("Segoe UI", 8.5F);
            this.lblCustomerTitle.ForeColor = System.Drawing.Color.White;
            this.lblCustomerTitle.Location = new System.Drawing.Point(0, 0);
            this.lblCustomerTitle.Name = "lblCustomerTitle";
            this.lblCustomerTitle.Size = new System.Drawing.Size(142, 15);
            this.lblCustomerTitle.TabIndex = 6;
            this.lblCustomerTitle.Text = "Pelanggan / Member (F3)";
            // 
            // txtMember
            // 
            this.txtMember.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMember.BackColor = System.Drawing.Color.FromArgb(40, 53, 147);
            this.txtMember.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMember.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.txtMember.ForeColor = System.Drawing.Color.White;
            this.txtMember.Location = new System.Drawing.Point(0, 25);
            this.txtMember.Name = "txtMember";
            this.txtMember.ReadOnly = true;
            this.txtMember.Size = new System.Drawing.Size(190, 29);
            this.txtMember.TabIndex = 7;
            this.txtMember.Text = "UMUM (CASH)";
            // 
            // btnTambahMember
            // 
            this.btnTambahMember.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTambahMember.AutoSize = false;
            this.btnTambahMember.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnTambahMember.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnTambahMember.Depth = 0;
            this.btnTambahMember.HighEmphasis = true;
            this.btnTambahMember.Icon = null;
            this.btnTambahMember.Location = new System.Drawing.Point(195, 23);
            this.btnTambahMember.Margin = new System.Windows.Forms.Padding(0);
            this.btnTambahMember.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnTambahMember.Name = "btnTambahMember";
            this.btnTambahMember.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnTambahMember.Size = new System.Drawing.Size(55, 33);
            this.btnTambahMember.TabIndex = 1;
            this.btnTambahMember.Text = "F3";
            this.btnTambahMember.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnTambahMember.UseAccentColor = false;
            // 
            // lblInfo
            // 
            this.lblInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblInfo.Font = new System.Drawing.Font("Segoe UI", 8.5F);
            this.lblInfo.ForeColor = System.Drawing.Color.White;
            this.lblInfo.Location = new System.Drawing.Point(15, 396);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(250, 85);
            this.lblInfo.TabIndex = 23;
            this.lblInfo.Text = "SHORTCUT: [F1]/[ENTER] = Cari Obat | [F3] = Pilih Member | [F4] = Retur Penjualan | [F5] = Histori Invoice | [F12] = Bayar | [F9] = Hold | [F8] = Recall | [F10] = Batal";
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnBayar);
            this.pnlButtons.Controls.Add(this.btnHold);
            this.pnlButtons.Controls.Add(this.btnRecall);
            this.pnlButtons.Controls.Add(this.btnBatal);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(15, 481);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(250, 205);
            this.pnlButtons.TabIndex = 3;
            // 
            // btnBayar
            // 
            this.btnBayar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBayar.AutoSize = false;
            this.btnBayar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnBayar.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnBayar.Depth = 0;
            this.btnBayar.HighEmphasis = true;
            this.btnBayar.Icon = null;
            this.btnBayar.Location = new System.Drawing.Point(0, 10);
            this.btnBayar.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnBayar.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnBayar.Name = "btnBayar";
            this.btnBayar.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnBayar.Size = new System.Drawing.Size(250, 65);
            this.btnBayar.TabIndex = 19;
            this.btnBayar.Text = "BAYAR SEKARANG (F12)";
            this.btnBayar.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnBayar.UseAccentColor = false;
            // 
            // btnHold
            // 
            this.btnHold.AutoSize = false;
            this.btnHold.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnHold.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnHold.Depth = 0;
            this.btnHold.HighEmphasis = true;
            this.btnHold.Icon = null;
            this.btnHold.Location = new System.Drawing.Point(0, 85);
            this.btnHold.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnHold.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnHold.Name = "btnHold";
            this.btnHold.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnHold.Size = new System.Drawing.Size(120, 50);
            this.btnHold.TabIndex = 20;
            this.btnHold.Text = "HOLD (F9)";
            this.btnHold.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnHold.UseAccentColor = true;
            // 
            // btnRecall
            // 
            this.btnRecall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRecall.AutoSize = false;
            this.btnRecall.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnRecall.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnRecall.Depth = 0;
            this.btnRecall.HighEmphasis = true;
            this.btnRecall.Icon = null;
            this.btnRecall.Location = new System.Drawing.Point(130, 85);
            this.btnRecall.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnRecall.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnRecall.Name = "btnRecall";
            this.btnRecall.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnRecall.Size = new System.Drawing.Size(120, 50);
            this.btnRecall.TabIndex = 21;
            this.btnRecall.Text = "RECALL (F8)";
            this.btnRecall.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnRecall.UseAccentColor = false;
            // 
            // btnBatal
            // 
            this.btnBatal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBatal.AutoSize = false;
            this.btnBatal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnBatal.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnBatal.Depth = 0;
            this.btnBatal.HighEmphasis = true;
            this.btnBatal.Icon = null;
            this.btnBatal.Location = new System.Drawing.Point(0, 145);
            this.btnBatal.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnBatal.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnBatal.Name = "btnBatal";
            this.btnBatal.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnBatal.Size = new System.Drawing.Size(250, 50);
            this.btnBatal.TabIndex = 22;
            this.btnBatal.Text = "BATAL TRANSAKSI (F10)";
            this.btnBatal.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            this.btnBatal.UseAccentColor = true;
            // 
            // Frm_Penjualan
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1366, 768);
            this.Controls.Add(this.pnlMainBackground);
            this.Name = "Frm_Penjualan";
            this.Text = "Penjualan Kasir POS";
            this.pnlMainBackground.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.pnlLeftMain.ResumeLayout(false);
            this.tlpLeftLayout.ResumeLayout(false);
            this.pnlTopHeader.ResumeLayout(false);
            this.cardInvoice.ResumeLayout(false);
            this.cardInvoice.PerformLayout();
            this.tlpResep.ResumeLayout(false);
            this.tlpResep.PerformLayout();
            this.pnlGridArea.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCart)).EndInit();
            this.pnlBottomCalc.ResumeLayout(false);
            this.tlpCalc.ResumeLayout(false);
            this.cardCalc1.ResumeLayout(false);
            this.cardCalc1.PerformLayout();
            this.cardCalc2.ResumeLayout(false);
            this.cardCalc2.PerformLayout();
            this.cardCalc3.ResumeLayout(false);
            this.cardCalc3.PerformLayout();
            this.pnlBorderDiskonGlobal.ResumeLayout(false);
            this.pnlBorderDiskonGlobal.PerformLayout();
            this.cardCalc4.ResumeLayout(false);
            this.cardCalc4.PerformLayout();
            this.cardCalc5.ResumeLayout(false);
            this.cardCalc5.PerformLayout();
            this.pnlBorderTuslah.ResumeLayout(false);
            this.pnlBorderTuslah.PerformLayout();
            this.pnlBorderEmbalase.ResumeLayout(false);
            this.pnlBorderEmbalase.PerformLayout();
            this.pnlRightSidebar.ResumeLayout(false);
            this.pnlTotalArea.ResumeLayout(false);
            this.pnlTotalArea.PerformLayout();
            this.pnlSwitches.ResumeLayout(false);
            this.pnlSwitches.PerformLayout();
            this.pnlCustomer.ResumeLayout(false);
            this.pnlCustomer.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
