/*
 * Maintains the Items master table through a WinForms screen: a paged, searchable grid, a popup
 * form for adding and editing one item, an Excel template export and an Excel bulk import. Grid
 * reads flow from the search box and paging controls through TarikSemuaDataTabel, which counts
 * matches and fetches one page into dtLengkap, to TampilkanHalaman, which draws it. currentPage,
 * pageSize and totalRecords are shared by those two methods and the paging handlers. Saving a new
 * item with opening stock, and importing rows with an opening quantity, also write to SaldoAwal,
 * SaldoAwalDetail, Item_Batches, KartuStok, BukuBesar and COA inside the same transaction as
 * Items. editItemID decides whether the popup inserts or updates, and KunciWarnaHeader is re-run
 * after most actions to restore the screen's colours, title and icon.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;
using Npgsql;
using NpgsqlTypes;
using System.IO;
using ClosedXML.Excel;
using System.Globalization;
using System.Collections.Generic;
using MaterialSkin.Controls;
using GalsaNo.Helpers;

namespace GalsaNo
{
    /// <summary>
    /// Holds all of the screen's state. The Wrap, Border, txt, cmb and lbl fields for the popup
    /// inputs are built in code by CreateSaaSInput and CreateSaaSComboBox; the other controls come
    /// from InitializeComponent.
    /// </summary>
    public class Frm_MasterBarang : MaterialForm
    {
        /// <summary>
        /// Stays 0 while the popup is in add mode. The grid's click handler sets it to the clicked
        /// row's ItemID, and ResetForm sets it back to 0. BtnSimpan_Click and CekKodeBarangDuplikat
        /// branch on it to choose insert or update and to leave the item itself out of duplicate
        /// checks.
        /// </summary>
        int editItemID = 0;
        /// <summary>
        /// Debounce timer for the search box: every text change restarts it, and SearchTimer_Tick
        /// runs a single query 300 ms after the last keystroke.
        /// </summary>
        private System.Windows.Forms.Timer searchTimer;

        /// <summary>
        /// currentPage counts from 1. pageSize is recomputed from the grid height by
        /// HitungUkuranPaginasi, so the value 15 only holds until the first layout. totalRecords is
        /// the number of rows that match the current search.
        /// </summary>
        int currentPage = 1;
        int pageSize = 15;
        int totalRecords = 0;
        /// <summary>
        /// Holds only the current page of rows, not the whole table. TampilkanHalaman reads it, and
        /// the resize handler treats null as "no page loaded yet".
        /// </summary>
        DataTable dtLengkap;

        private System.ComponentModel.IContainer components;
        private Panel pnlMainBackground;
        private TableLayoutPanel tableLayoutPanelHeader;
        private Label lblTitle;
        private Panel pnlSearchWrapper;
        private Panel pnlButtonWrapper;
        private MaterialButton btnTambahBarang;
        private MaterialButton btnImportObat;
        private MaterialButton btnDownloadTemplate;
        private ToolTip toolTipHint;
        private Panel pnlHeaderSpacer;
        private MaterialCard pnlGridContainer;
        private DataGridView dgvData;
        private Panel pnlGridFooter;
        private Label lblPaginationInfo;
        private Panel pnlPagingControls;
        private Button btnNext;
        private Button btnPrev;
        private Label lblDari;
        private TextBox txtHalaman;
        private Label lblHalaman;
        private Panel pnlPopupContainer;
        private Panel pnlPopupHeader;
        private Label lblPopupTitle;
        private Panel pnlPopupBody;
        private Panel pnlWrapCariHeader;
        private Panel pnlBorderCariHeader;
        private TextBox txtCari;
        private Label lblCariDummy;
        private Panel pnlWrapKodeBarang;
        private Panel pnlBorderKodeBarang;
        private TextBox txtKodeBarang;
        private Label lblKodeBarang;
        private Panel pnlWrapNamaBarang;
        private Panel pnlBorderNamaBarang;
        private TextBox txtNamaBarang;
        private Label lblNamaBarang;
        private Panel pnlWrapPabrikan;
        private Panel pnlBorderPabrikan;
        private ComboBox cmbPabrikan;
        private Label lblPabrikan;
        private Panel pnlWrapGenerik;
        private Panel pnlBorderGenerik;
        private TextBox txtGenerik;
        private Label lblGenerik;
        private Panel pnlWrapDosis;
        private Panel pnlBorderDosis;
        private TextBox txtDosis;
        private Label lblDosis;
        private Panel pnlWrapSediaan;
        private Panel pnlBorderSediaan;
        private ComboBox cmbSediaan;
        private Label lblSediaan;
        private Panel pnlWrapKategori;
        private Panel pnlBorderKategori;
        private ComboBox cmbKategori;
        private Label lblKategori;
        private Panel pnlWrapGolongan;
        private Panel pnlBorderGolongan;
        private ComboBox cmbGolongan;
        private Label lblGolongan;
        private Panel pnlWrapRak;
        private Panel pnlBorderRak;
        private TextBox txtRak;
        private Label lblRak;
        private Panel pnlWrapSKU;
        private Panel pnlBorderSKU;
        private TextBox txtSKU;
        private Label lblSKU;
        private Panel pnlWrapBeli;
        private Panel pnlBorderBeli;
        private ComboBox cmbBeli;
        private Label lblBeli;
        private Panel pnlWrapJual;
        private Panel pnlBorderJual;
        private ComboBox cmbJual;
        private Label lblJual;
        private Panel pnlWrapKonversi;
        private Panel pnlBorderKonversi;
        private TextBox txtKonversi;
        private Label lblKonversi;
        private Panel pnlWrapStokMinimal;
        private Panel pnlBorderStokMinimal;
        private TextBox txtStokMinimal;
        private Label lblStokMinimal;
        private Panel pnlWrapStokAwal;
        private Panel pnlBorderStokAwal;
        private TextBox txtStokAwal;
        private Label lblStokAwal;
        private Panel pnlWrapHargaModal;
        private Panel pnlBorderHargaModal;
        private TextBox txtHargaModal;
        private Label lblHargaModal;
        private Panel pnlWrapEcer;
        private Panel pnlBorderEcer;
        private TextBox txtEcer;
        private Label lblEcer;
        private Panel pnlWrapHargaBesar;
        private Panel pnlBorderHargaBesar;
        private TextBox txtHargaBesar;
        private Label lblHargaBesar;
        private Panel pnlWrapHargaResep;
        private Panel pnlBorderHargaResep;
        private TextBox txtHargaResep;
        private Label lblHargaResep;
        private Panel pnlWrapBatch;
        private Panel pnlBorderBatch;
        private TextBox txtBatch;
        private Label lblBatch;
        private DateTimePicker dtpExpired;
        private Label lblLabelExpired;
        private MaterialCheckbox chkAktif;
        private MaterialCheckbox chkKonsinyasi;
        private Panel pnlPopupFooter;
        private MaterialButton btnBarcode;
        private MaterialButton btnBatal;
        private MaterialButton btnSimpan;
        private MaterialProgressBar progressBarSave;
        private MaterialButton btnTambahPabrikan;
        private MaterialButton btnTambahSediaan;
        private MaterialButton btnTambahKategori;
        private MaterialButton btnTambahGolongan;
        private MaterialButton btnTambahBeli;
        private MaterialButton btnTambahJual;

        /// <summary>
        /// GDI functions that PosisiPopupTengah uses to clip the popup panel to rounded corners.
        /// The region handle from CreateRoundRectRgn is freed with DeleteObject once a Region has
        /// been built from it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        private static extern IntPtr CreateRoundRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);

        [System.Runtime.InteropServices.DllImport("Gdi32.dll", EntryPoint = "DeleteObject")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Order matters here. InitializeComponent must create the designer panels before the
        /// code-built inputs are added to them, and every event is wired before Load fills the
        /// combos and the grid.
        /// </summary>
        public Frm_MasterBarang()
        {
            InitializeComponent();

            // The search box is built as a header input: no label is added, its border docks to
            // the top, and its wrapper fills pnlSearchWrapper. The other inputs get tab indices 1
            // to 20 in the order they are created, which sets the keyboard order through the
            // popup.
            CreateSaaSInput(out pnlWrapCariHeader, out pnlBorderCariHeader, out txtCari, out lblCariDummy, "", 0, true);
            CreateSaaSInput(out pnlWrapKodeBarang, out pnlBorderKodeBarang, out txtKodeBarang, out lblKodeBarang, "Kode Obat (*)", 1);
            CreateSaaSInput(out pnlWrapNamaBarang, out pnlBorderNamaBarang, out txtNamaBarang, out lblNamaBarang, "Nama Obat (*)", 2);
            CreateSaaSComboBox(out pnlWrapPabrikan, out pnlBorderPabrikan, out cmbPabrikan, out lblPabrikan, "Pabrikan(*)", 3);
            CreateSaaSInput(out pnlWrapGenerik, out pnlBorderGenerik, out txtGenerik, out lblGenerik, "Nama Generik", 4);
            CreateSaaSInput(out pnlWrapDosis, out pnlBorderDosis, out txtDosis, out lblDosis, "Dosis (Misal: 0.5 mg)", 5);
            CreateSaaSComboBox(out pnlWrapSediaan, out pnlBorderSediaan, out cmbSediaan, out lblSediaan, "Bentuk / Sediaan", 6);
            CreateSaaSComboBox(out pnlWrapKategori, out pnlBorderKategori, out cmbKategori, out lblKategori, "Kategori / Jenis", 7);
            CreateSaaSComboBox(out pnlWrapGolongan, out pnlBorderGolongan, out cmbGolongan, out lblGolongan, "Golongan Obat (*)", 8);
            CreateSaaSInput(out pnlWrapRak, out pnlBorderRak, out txtRak, out lblRak, "Lokasi Rak (Etalase)", 9);
            CreateSaaSInput(out pnlWrapSKU, out pnlBorderSKU, out txtSKU, out lblSKU, "SKU / Barcode Pabrik", 10);
            CreateSaaSComboBox(out pnlWrapBeli, out pnlBorderBeli, out cmbBeli, out lblBeli, "Satuan Besar (Beli) (*)", 11);
            CreateSaaSComboBox(out pnlWrapJual, out pnlBorderJual, out cmbJual, out lblJual, "Satuan Kecil (Jual) (*)", 12);
            CreateSaaSInput(out pnlWrapKonversi, out pnlBorderKonversi, out txtKonversi, out lblKonversi, "Isi per Satuan Besar (Konversi)", 13);
            CreateSaaSInput(out pnlWrapStokMinimal, out pnlBorderStokMinimal, out txtStokMinimal, out lblStokMinimal, "Batas Stok Minimal (Warning)", 14);
            CreateSaaSInput(out pnlWrapHargaModal, out pnlBorderHargaModal, out txtHargaModal, out lblHargaModal, "Harga Beli Faktur (Per Satuan Besar)", 15);
            CreateSaaSInput(out pnlWrapHargaBesar, out pnlBorderHargaBesar, out txtHargaBesar, out lblHargaBesar, "Harga Jual Kemasan Besar", 16);
            CreateSaaSInput(out pnlWrapEcer, out pnlBorderEcer, out txtEcer, out lblEcer, "Harga Jual Ecer / Umum", 17);
            CreateSaaSInput(out pnlWrapHargaResep, out pnlBorderHargaResep, out txtHargaResep, out lblHargaResep, "Harga Resep / Instansi Mitra", 18);
            CreateSaaSInput(out pnlWrapStokAwal, out pnlBorderStokAwal, out txtStokAwal, out lblStokAwal, "Stok Awal Fisik", 19);
            CreateSaaSInput(out pnlWrapBatch, out pnlBorderBatch, out txtBatch, out lblBatch, "No. Batch (Opsional)", 20);

            // The wrappers are created detached, so each one must be added to a parent here before
            // SetLocationAndSize positions it inside pnlPopupBody.
            pnlSearchWrapper.Controls.Add(pnlWrapCariHeader);
            pnlPopupBody.Controls.Add(pnlWrapKodeBarang); pnlPopupBody.Controls.Add(pnlWrapNamaBarang);
            pnlPopupBody.Controls.Add(pnlWrapPabrikan); pnlPopupBody.Controls.Add(pnlWrapGenerik); pnlPopupBody.Controls.Add(pnlWrapDosis);
            pnlPopupBody.Controls.Add(pnlWrapSediaan); pnlPopupBody.Controls.Add(pnlWrapKategori); pnlPopupBody.Controls.Add(pnlWrapGolongan);
            pnlPopupBody.Controls.Add(pnlWrapRak); pnlPopupBody.Controls.Add(pnlWrapSKU);
            pnlPopupBody.Controls.Add(pnlWrapBeli); pnlPopupBody.Controls.Add(pnlWrapJual); pnlPopupBody.Controls.Add(pnlWrapKonversi);
            pnlPopupBody.Controls.Add(pnlWrapStokMinimal); pnlPopupBody.Controls.Add(pnlWrapHargaModal); pnlPopupBody.Controls.Add(pnlWrapHargaBesar);
            pnlPopupBody.Controls.Add(pnlWrapEcer); pnlPopupBody.Controls.Add(pnlWrapHargaResep); pnlPopupBody.Controls.Add(pnlWrapStokAwal); pnlPopupBody.Controls.Add(pnlWrapBatch);

            // Two-column layout: the left column sits at x 30 and the right at x 410, with rows 85
            // px apart from y 70 down to y 835. Combo wrappers are 300 px wide instead of 350, so
            // the designer's 40 px quick-add buttons at x 340 and x 720 fit beside them. The batch
            // field is 170 px wide to leave room for the expiry picker at x 590.
            SetLocationAndSize(pnlWrapKodeBarang, 30, 70, 350, 70);    SetLocationAndSize(pnlWrapNamaBarang, 410, 70, 350, 70);
            SetLocationAndSize(pnlWrapPabrikan, 30, 155, 300, 70);     SetLocationAndSize(pnlWrapGenerik, 410, 155, 350, 70);
            SetLocationAndSize(pnlWrapDosis, 30, 240, 350, 70);        SetLocationAndSize(pnlWrapSediaan, 410, 240, 300, 70);
            SetLocationAndSize(pnlWrapKategori, 30, 325, 300, 70);     SetLocationAndSize(pnlWrapGolongan, 410, 325, 300, 70);
            SetLocationAndSize(pnlWrapRak, 30, 410, 350, 70);          SetLocationAndSize(pnlWrapSKU, 410, 410, 350, 70);
            SetLocationAndSize(pnlWrapBeli, 30, 495, 300, 70);         SetLocationAndSize(pnlWrapJual, 410, 495, 300, 70);
            SetLocationAndSize(pnlWrapKonversi, 30, 580, 350, 70);     SetLocationAndSize(pnlWrapStokMinimal, 410, 580, 350, 70);
            SetLocationAndSize(pnlWrapHargaModal, 30, 665, 350, 70);   SetLocationAndSize(pnlWrapHargaBesar, 410, 665, 350, 70);
            SetLocationAndSize(pnlWrapEcer, 30, 750, 350, 70);         SetLocationAndSize(pnlWrapHargaResep, 410, 750, 350, 70);
            SetLocationAndSize(pnlWrapStokAwal, 30, 835, 350, 70);     SetLocationAndSize(pnlWrapBatch, 410, 835, 170, 70);

            // PENGUNCI FONT JUDUL AGAR TIDAK BERUBAH
            Font fontJudulTetap = new Font("Roboto", 18f, FontStyle.Bold);
            lblTitle.Font = fontJudulTetap;
            // Whenever the size or style drifts from 18 pt bold, the fixed font is put back. That
            // assignment raises FontChanged once more, but the check is then false, so the handler
            // does not loop.
            lblTitle.FontChanged += (s, e) => {
                if (lblTitle.Font.Size != 18f || lblTitle.Font.Style != FontStyle.Bold)
                {
                    lblTitle.Font = fontJudulTetap;
                }
            };

            FormStyle = FormStyles.StatusAndActionBar_None;
            this.Padding = new Padding(0);

            // KunciWarnaHeader is re-run when the form becomes visible, is activated or is
            // deactivated, so the fixed colours, title and icon are reapplied after each of these
            // changes.
            this.VisibleChanged += (s, e) => { if (this.Visible) KunciWarnaHeader(); };
            this.Activated += (s, e) => KunciWarnaHeader();
            this.Deactivate += (s, e) => KunciWarnaHeader();

            // On resize the page size is recalculated from the new grid height, and once a page
            // has been loaded the current search is re-run with it. Before Load, dtLengkap is
            // null, so no query runs against a grid that has no columns yet.
            this.SizeChanged += (s, e) => {
                HitungUkuranPaginasi();
                if (dtLengkap != null) TarikSemuaDataTabel(txtCari.Text);
                PosisiPopupTengah();
                KunciWarnaHeader();
            };

            toolTipHint.SetToolTip(btnImportObat, "Impor Data Barang (Excel)");
            toolTipHint.SetToolTip(btnDownloadTemplate, "Download Template Excel");

            // Tanggal tampil saat dipilih, dikosongkan lagi dengan Delete/Backspace
            dtpExpired.ValueChanged += (s, e) => {
                // Picking a date switches the picker to the short format. BtnSimpan_Click treats
                // any format other than Custom as "a date was chosen" and then reads the picker's
                // value.
                dtpExpired.Format = DateTimePickerFormat.Short;
            };
            // The blank custom format set here is what BtnSimpan_Click reads as "no expiry", and
            // it then uses its fixed default date instead.
            dtpExpired.KeyDown += (s, e) => {
                if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
                {
                    dtpExpired.Format = DateTimePickerFormat.Custom;
                    dtpExpired.CustomFormat = " ";
                }
            };

            // =========================================================================
            // EVENT: BUAT TEMPLATE IMPOR EXCEL (FULL DATA)
            // =========================================================================
            btnDownloadTemplate.Click += (s, e) => {
                // The dialog is disposed by the using block below. The workbook is built only
                // after the user confirms a file name.
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "Excel Workbook|*.xlsx";
                sfd.FileName = "Template_Import_Barang.xlsx";

                using (sfd)
                {
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            using (XLWorkbook wb = new XLWorkbook())
                            {
                                var ws = wb.Worksheets.Add("DataBarang");

                                // The header order is the contract with the import handler, which
                                // reads cells 1 to 23 by position. Moving or inserting a column
                                // here needs the same change in the import's row.Cell indices.
                                string[] headers = { 
                                    "Kode Barang (*)", "SKU/Barcode", "Nama Barang (*)", "Kategori", "Golongan (*)", 
                                    "Lokasi Rak", "Pabrikan", "Generik", "Dosis", "Sediaan", 
                                    "Satuan Beli (*)", "Satuan Jual (*)", "Isi/Konversi", "Stok Minimal", 
                                    "Harga Beli", "Harga Ecer", "Harga Besar", "Harga Resep", 
                                    "Titipan/Konsinyasi (0=Tidak, 1=Ya)",
                                    "Qty Saldo Awal", "HPP Saldo Awal", "No Batch", "Exp Date (YYYY-MM-DD)" 
                                };

                                for (int i = 0; i < headers.Length; i++)
                                {
                                    ws.Cell(1, i + 1).Value = headers[i];
                                    ws.Cell(1, i + 1).Style.Font.Bold = true; 
                                    ws.Cell(1, i + 1).Style.Fill.BackgroundColor = XLColor.FromArgb(44, 51, 56); 
                                    ws.Cell(1, i + 1).Style.Font.FontColor = XLColor.White;
                                    
                                    // Kolom 20 sampai 23 khusus Saldo Awal diberi warna biru elegan
                                    if (i >= 19) {
                                        ws.Cell(1, i + 1).Style.Fill.BackgroundColor = XLColor.FromArgb(52, 152, 219);
                                    }
                                }

                                // TARIK SEMUA DATA BARANG DARI DATABASE UNTUK JADI CONTOH DI EXCEL
                                DataTable dtItems = DatabaseHelper.ExecuteQuery(@"SELECT Kode_Barang, Barcode_SKU, Nama_Barang, Kategori, Golongan_Obat, Lokasi_Rak, 
                                                     Pabrikan, Nama_Generik, Dosis, Bentuk_Sediaan, Kemasan_Beli, Kemasan_Jual, 
                                                     Konversi, Stok_Minimal, Harga_Modal_Average, Harga_Jual_Ecer, Harga_Jual_Besar, 
                                                     Harga_Jual_Resep, COALESCE(Is_Konsinyasi, 0) AS Is_Konsinyasi 
                                                     FROM Items ORDER BY Nama_Barang ASC");

                                // Each stored item becomes one row from row 2 onward, sorted by
                                // name, so the file can be edited and imported again. Null numeric
                                // columns fall back to 1 for konversi and to 0 everywhere else.
                                int row = 2;
                                foreach (DataRow r in dtItems.Rows)
                                {
                                    ws.Cell(row, 1).Value = r["Kode_Barang"].ToString();
                                    ws.Cell(row, 2).Value = r["Barcode_SKU"].ToString();
                                    ws.Cell(row, 3).Value = r["Nama_Barang"].ToString();
                                    ws.Cell(row, 4).Value = r["Kategori"].ToString();
                                    ws.Cell(row, 5).Value = r["Golongan_Obat"].ToString();
                                    ws.Cell(row, 6).Value = r["Lokasi_Rak"].ToString();
                                    ws.Cell(row, 7).Value = r["Pabrikan"].ToString();
                                    ws.Cell(row, 8).Value = r["Nama_Generik"].ToString();
                                    ws.Cell(row, 9).Value = r["Dosis"].ToString();
                                    ws.Cell(row, 10).Value = r["Bentuk_Sediaan"].ToString();
                                    ws.Cell(row, 11).Value = r["Kemasan_Beli"].ToString();
                                    ws.Cell(row, 12).Value = r["Kemasan_Jual"].ToString();
                                    ws.Cell(row, 13).Value = r["Konversi"] != DBNull.Value ? Convert.ToDouble(r["Konversi"]) : 1;
                                    ws.Cell(row, 14).Value = r["Stok_Minimal"] != DBNull.Value ? Convert.ToDouble(r["Stok_Minimal"]) : 0;
                                    // Items stores the average cost per small unit, but the Harga
                                    // Beli column is per large unit. The cost is therefore
                                    // multiplied by the konversi just written to column 13: an
                                    // average of 2,000 with konversi 10 exports as 20,000, and the
                                    // import divides it back to 2,000.
                                    ws.Cell(row, 15).Value = r["Harga_Modal_Average"] != DBNull.Value ? Convert.ToDouble(r["Harga_Modal_Average"]) * ws.Cell(row, 13).GetDouble() : 0;
                                    ws.Cell(row, 16).Value = r["Harga_Jual_Ecer"] != DBNull.Value ? Convert.ToDouble(r["Harga_Jual_Ecer"]) : 0;
                                    ws.Cell(row, 17).Value = r["Harga_Jual_Besar"] != DBNull.Value ? Convert.ToDouble(r["Harga_Jual_Besar"]) : 0;
                                    ws.Cell(row, 18).Value = r["Harga_Jual_Resep"] != DBNull.Value ? Convert.ToDouble(r["Harga_Jual_Resep"]) : 0;
                                    // The query's COALESCE turns a null flag into 0, so this
                                    // conversion always receives a value.
                                    ws.Cell(row, 19).Value = Convert.ToInt32(r["Is_Konsinyasi"]);
                                    
                                    // Kolom Saldo Awal dikosongkan 0 (Agar user bisa mengisi kalau mau update stok massal)
                                    ws.Cell(row, 20).Value = 0;
                                    ws.Cell(row, 21).Value = 0;
                                    ws.Cell(row, 22).Value = "";
                                    ws.Cell(row, 23).Value = "";
                                    
                                    row++;
                                }

                                // Jika database masih kosong, tambahkan 1 baris contoh
                                if (dtItems.Rows.Count == 0) {
                                    // The sample row holds one value per header, 23 in all, so
                                    // exData and headers must keep the same length for the loop
                                    // below.
                                    object[] exData = { "OBT-0001", "899123456001", "Paracetamol 500mg", "Obat Dalam", "Obat Bebas", "Rak A1",
                                        "Kimia Farma", "Paracetamol", "500mg", "Tablet", "Box", "Strip",
                                        10, 5, 20000, 3000, 2500, 2800, 0, 100, 2000, "BCH-001", "2028-12-31" };
                                    // XLCellValue.FromObject chooses the cell type from each
                                    // value, so numbers are stored as numbers and codes and date
                                    // strings as text.
                                    for (int i = 0; i < headers.Length; i++) ws.Cell(2, i + 1).Value = XLCellValue.FromObject(exData[i]);
                                }

                                // Column widths are fitted after all rows are written. SaveAs
                                // writes to the chosen path, and any failure, such as the file
                                // being open elsewhere, lands in the catch below.
                                ws.Columns().AdjustToContents();
                                wb.SaveAs(sfd.FileName);
                                MessageBox.Show("Template berhasil diunduh dan seluruh data master barang sudah dimasukkan!\nAnda bisa menggunakan file ini untuk merubah harga secara massal.", "Sukses", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        catch (Exception ex) { MessageBox.Show("Gagal membuat template: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                    }
                }
            };

            // =========================================================================
            // EVENT: IMPOR EXCEL + OTOMATIS CATAT SALDO AWAL + PEMBENTUKAN JURNAL
            // =========================================================================
            btnImportObat.Click += async (s, e) => {
                // The dialog is disposed in the finally at the end of this handler, after the
                // background work has finished using its FileName.
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "Excel Workbook|*.xlsx";
                ofd.Title = "Pilih File Excel Barang";

                try
                {
                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        if (MessageBox.Show("Mulai mengimpor data barang beserta Saldo Awal dari Excel?\nPastikan Anda tidak sedang membuka file Excel tersebut.", "Konfirmasi Impor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // The counters are declared here so the background lambda can fill
                            // them and the UI-thread code after the await can read them. barisKe
                            // starts at 1 to stand for the header row.
                            progressBarSave.Visible = true; btnImportObat.Enabled = false;
                            int totalImport = 0; int totalSaldoAwal = 0; int barisKe = 1;

                            // Reading the workbook and every database write run on a thread-pool
                            // thread, which keeps the form responsive. The await resumes on the UI
                            // thread for the control updates below.
                            await Task.Run(() => {
                                try
                                {
                                    using (var workbook = new XLWorkbook(ofd.FileName))
                                    {
                                        // Only the first worksheet is read. RowsUsed yields the
                                        // used rows of its used range, and Skip(1) drops the
                                        // header row.
                                        var rows = workbook.Worksheet(1).RangeUsed().RowsUsed().Skip(1); 
                                        using (var conn = DatabaseHelper.CreateConnection())
                                        {
                                            // The connection is opened only if the helper handed
                                            // it back closed.
                                            if (conn.State == ConnectionState.Closed) conn.Open();

                                            // PASTIKAN TABEL SALDO AWAL ADA
                                            using (var cmdCreate = new NpgsqlCommand(@"
                                                CREATE TABLE IF NOT EXISTS SaldoAwal (
                                                    SAID SERIAL PRIMARY KEY, NoBukti VARCHAR(100) UNIQUE,
                                                    Tanggal TIMESTAMP, TotalAset NUMERIC, UserID INTEGER DEFAULT 1
                                                );
                                                CREATE TABLE IF NOT EXISTS SaldoAwalDetail (
                                                    SADetailID SERIAL PRIMARY KEY, NoBukti VARCHAR(100), ItemID INTEGER,
                                                    No_Batch VARCHAR(100), Tanggal_Expired DATE, Qty NUMERIC,
                                                    HPP_Satuan NUMERIC, Subtotal NUMERIC
                                                );
                                            ", conn)) { cmdCreate.ExecuteNonQuery(); }

                                            // AMBIL AKUN COA OTOMATIS
                                            string akunPersediaan = "1104"; 
                                            // These are fallback account codes. The Setting_Akun
                                            // lookup below replaces either one when a row with the
                                            // matching Jenis_Transaksi exists.
                                            string akunModal = "3101";
                                            // The lookup runs once per import, before the
                                            // transaction opens, and the two codes it settles are
                                            // used for the file's single pair of ledger lines.
                                            using (NpgsqlCommand cmdCoa = new NpgsqlCommand("SELECT Jenis_Transaksi, Kode_Akun FROM Setting_Akun WHERE Jenis_Transaksi IN ('PERSEDIAAN_OBAT', 'AKUN_MODAL_AWAL')", conn)) {
                                                using (var readerCoa = cmdCoa.ExecuteReader()) {
                                                    while (readerCoa.Read()) {
                                                        if (readerCoa["Jenis_Transaksi"].ToString() == "PERSEDIAAN_OBAT") akunPersediaan = readerCoa["Kode_Akun"].ToString();
                                                        if (readerCoa["Jenis_Transaksi"].ToString() == "AKUN_MODAL_AWAL") akunModal = readerCoa["Kode_Akun"].ToString();
                                                    }
                                                }
                                            }

                                            // One evidence number ties together every
                                            // SaldoAwalDetail row, the SaldoAwal header and both
                                            // ledger lines of this import. It is stamped to the
                                            // minute: day, month, two-digit year, hour and minute.
                                            string noBuktiSAImport = "SA-IMP-" + DateTime.Now.ToString("ddMMyyHHmm");
                                            // Running sum of quantity times unit cost over the
                                            // rows that carry opening stock. After the loop it
                                            // becomes the single debit and credit amount.
                                            double totalAsetImport = 0;

                                            // All rows share one transaction, so a single failing
                                            // row rolls back every item, batch, stock card and
                                            // ledger write from the file.
                                            using (var trx = conn.BeginTransaction())
                                            {
                                                try
                                                {
                                                    foreach (var row in rows)
                                                    {
                                                        // The counter is raised before the skip test, so
                                                        // skipped rows are still counted. The error message
                                                        // therefore names the position of the row being
                                                        // processed among the used rows.
                                                        barisKe++;
                                                        // Columns 1, 3 and 5 hold the code, name and
                                                        // golongan, matching the template headers marked
                                                        // (*).
                                                        string kode = row.Cell(1).GetString().Trim(); string nama = row.Cell(3).GetString().Trim(); string grup = row.Cell(5).GetString().Trim();
                                                        // A row missing any of these three values is skipped
                                                        // without an error and is not counted in
                                                        // totalImport.
                                                        if (string.IsNullOrEmpty(kode) || string.IsNullOrEmpty(nama) || string.IsNullOrEmpty(grup)) { continue; }

                                                        string sku = row.Cell(2).GetString().Trim(); string kat = row.Cell(4).GetString().Trim(); string rak = row.Cell(6).GetString().Trim();
                                                        string pabrikan = row.Cell(7).GetString().Trim(); string generik = row.Cell(8).GetString().Trim(); string dosis = row.Cell(9).GetString().Trim();
                                                        string sediaan = row.Cell(10).GetString().Trim(); string beli = row.Cell(11).GetString().Trim(); string jual = row.Cell(12).GetString().Trim();
                                                        // Numeric cells that can't be read as the target
                                                        // type fall back to defaults: konversi 1,
                                                        // consignment flag 0, and 0 for the stock minimum
                                                        // and prices.
                                                        int konv = row.Cell(13).TryGetValue(out int konval) ? konval : 1; 
                                                        double stokMin = row.Cell(14).TryGetValue(out double stokmin) ? stokmin : 0;
                                                        double hpp = row.Cell(15).TryGetValue(out double valHpp) ? valHpp : 0; 
                                                        double ecer = row.Cell(16).TryGetValue(out double valEcer) ? valEcer : 0;
                                                        double hargaBesar = row.Cell(17).TryGetValue(out double valBesar) ? valBesar : 0;
                                                        double resep = row.Cell(18).TryGetValue(out double valResep) ? valResep : 0; 
                                                        int isKonsinyasi = row.Cell(19).TryGetValue(out int valKons) ? valKons : 0;

                                                        // AMBIL DATA SALDO AWAL DARI EXCEL
                                                        double qtySaldoAwal = row.Cell(20).TryGetValue(out double valSAQty) ? valSAQty : 0;
                                                        // The opening-stock unit cost comes from column 21
                                                        // whenever that cell reads as a number. Only
                                                        // otherwise is the per-small-unit price hpp / konv
                                                        // used, so a 0 written by the template is taken as
                                                        // 0.
                                                        double hppSaldoAwal = row.Cell(21).TryGetValue(out double valSAHpp) ? valSAHpp : hpp / konv;
                                                        string batchSA = row.Cell(22).GetString().Trim();
                                                        string expSA = row.Cell(23).GetString().Trim();

                                                        // Each non-empty lookup name is inserted into its
                                                        // master table with ON CONFLICT DO NOTHING, so names
                                                        // already in the database or in earlier rows add
                                                        // nothing. Golongan is inserted without a test
                                                        // because rows without it were skipped above.
                                                        // Purchase and sale units both go into Kemasan.
                                                        if (!string.IsNullOrEmpty(pabrikan)) { using (NpgsqlCommand cPab = new NpgsqlCommand("INSERT INTO Pabrikan (Nama_Pabrikan) VALUES (@p) ON CONFLICT (Nama_Pabrikan) DO NOTHING", conn, trx)) { cPab.Parameters.AddWithValue("@p", pabrikan); cPab.ExecuteNonQuery(); } }
                                                        if (!string.IsNullOrEmpty(kat)) { using (NpgsqlCommand cKat = new NpgsqlCommand("INSERT INTO Kategori (Nama_Kategori) VALUES (@k) ON CONFLICT DO NOTHING", conn, trx)) { cKat.Parameters.AddWithValue("@k", kat); cKat.ExecuteNonQuery(); } }
                                                        using (NpgsqlCommand cGab = new NpgsqlCommand("INSERT INTO Golongan (Nama_Golongan) VALUES (@g) ON CONFLICT DO NOTHING", conn, trx)) { cGab.Parameters.AddWithValue("@g", grup); cGab.ExecuteNonQuery(); }
                                                        if (!string.IsNullOrEmpty(sediaan)) { using (NpgsqlCommand cBen = new NpgsqlCommand("INSERT INTO Sediaan (Nama_Sediaan) VALUES (@s) ON CONFLICT DO NOTHING", conn, trx)) { cBen.Parameters.AddWithValue("@s", sediaan); cBen.ExecuteNonQuery(); } }
                                                        if (!string.IsNullOrEmpty(beli)) { using (NpgsqlCommand cKemB = new NpgsqlCommand("INSERT INTO Kemasan (Nama_Kemasan) VALUES (@kb) ON CONFLICT DO NOTHING", conn, trx)) { cKemB.Parameters.AddWithValue("@kb", beli); cKemB.ExecuteNonQuery(); } }
                                                        if (!string.IsNullOrEmpty(jual)) { using (NpgsqlCommand cKemJ = new NpgsqlCommand("INSERT INTO Kemasan (Nama_Kemasan) VALUES (@kj) ON CONFLICT DO NOTHING", conn, trx)) { cKemJ.Parameters.AddWithValue("@kj", jual); cKemJ.ExecuteNonQuery(); } }

                                                        // Upsert keyed on Kode_Barang. A new code is
                                                        // inserted as active with Stok_Total 0. For an
                                                        // existing code only the name, average cost and
                                                        // three sale prices are replaced; its SKU, category,
                                                        // units, konversi, stock and flags keep their stored
                                                        // values.
                                                        string queryCmd = @"INSERT INTO Items (Kode_Barang, Barcode_SKU, Nama_Barang, Kategori, Golongan_Obat, Lokasi_Rak, 
                                                                            Pabrikan, Nama_Generik, Dosis, Bentuk_Sediaan, Kemasan_Beli, Kemasan_Jual, Konversi, 
                                                                            Stok_Minimal, Harga_Modal_Average, Harga_Jual_Ecer, Harga_Jual_Besar, Harga_Jual_Resep, 
                                                                            Is_Active, Stok_Total, Is_Konsinyasi) 
                                                                            VALUES (@kode, @sku, @nama, @kat, @golongan, @rak, @pabrikan, @generik, @dosis, @sediaan, 
                                                                            @beli, @jual, @konv, @stokmin, @hpp, @ecer, @hbesar, @resep, 1, 0, @konsinyasi)
                                                                            ON CONFLICT (Kode_Barang) DO UPDATE SET 
                                                                            Nama_Barang=EXCLUDED.Nama_Barang, Harga_Jual_Ecer=EXCLUDED.Harga_Jual_Ecer, Harga_Modal_Average=EXCLUDED.Harga_Modal_Average,
                                                                            Harga_Jual_Besar=EXCLUDED.Harga_Jual_Besar, Harga_Jual_Resep=EXCLUDED.Harga_Jual_Resep";

                                                        using (NpgsqlCommand cmd = new NpgsqlCommand(queryCmd, conn, trx))
                                                        {
                                                            cmd.Parameters.AddWithValue("@kode", kode); cmd.Parameters.AddWithValue("@sku", string.IsNullOrEmpty(sku) ? (object)DBNull.Value : sku);
                                                            cmd.Parameters.AddWithValue("@nama", nama); cmd.Parameters.AddWithValue("@kat", kat); 
                                                            cmd.Parameters.AddWithValue("@golongan", grup); cmd.Parameters.AddWithValue("@rak", rak); 
                                                            cmd.Parameters.AddWithValue("@pabrikan", pabrikan); cmd.Parameters.AddWithValue("@generik", generik);
                                                            cmd.Parameters.AddWithValue("@dosis", dosis); cmd.Parameters.AddWithValue("@sediaan", sediaan);
                                                            cmd.Parameters.AddWithValue("@beli", beli); cmd.Parameters.AddWithValue("@jual", jual); 
                                                            cmd.Parameters.AddWithValue("@konv", konv); cmd.Parameters.AddWithValue("@stokmin", stokMin);
                                                            // Excel prices are per large unit, while storage is
                                                            // per small unit: 20,000 with konv 10 is saved as
                                                            // 2,000.
                                                            cmd.Parameters.AddWithValue("@hpp", hpp / konv); cmd.Parameters.AddWithValue("@ecer", ecer); 
                                                            cmd.Parameters.AddWithValue("@hbesar", hargaBesar); cmd.Parameters.AddWithValue("@resep", resep); 
                                                            cmd.Parameters.AddWithValue("@konsinyasi", isKonsinyasi); 
                                                            cmd.ExecuteNonQuery(); totalImport++;
                                                        }

                                                        // =========================================================
                                                        // EKSEKUSI PENCATATAN SALDO AWAL KE DALAM TABEL & JURNAL KEUANGAN
                                                        // =========================================================
                                                        if (qtySaldoAwal > 0)
                                                        {
                                                            // The id is read back by code after the upsert, so
                                                            // the same lookup works whether the row was just
                                                            // inserted or already existed.
                                                            long itemId = 0;
                                                            using (NpgsqlCommand cmdId = new NpgsqlCommand("SELECT ItemID FROM Items WHERE Kode_Barang = @kode", conn, trx)) {
                                                                cmdId.Parameters.AddWithValue("@kode", kode);
                                                                itemId = Convert.ToInt64(cmdId.ExecuteScalar());
                                                            }

                                                            if (itemId > 0) 
                                                            {
                                                                // Example: a quantity of 100 at 2,000 each gives
                                                                // 200,000, which is added to totalAsetImport.
                                                                double nominalSA = qtySaldoAwal * hppSaldoAwal;
                                                                totalAsetImport += nominalSA;

                                                                // An empty batch becomes "-". An expiry that
                                                                // DateTime.TryParse can't read under the current
                                                                // culture keeps the fixed default date, and a parsed
                                                                // value is cut to its date part.
                                                                if (string.IsNullOrWhiteSpace(batchSA)) batchSA = "-"; 
                                                                DateTime edDateSA = new DateTime(2099, 12, 31); 
                                                                if (DateTime.TryParse(expSA, out DateTime parsedSA)) edDateSA = parsedSA.Date;

                                                                // 1. Simpan Detail Saldo Awal
                                                                using (NpgsqlCommand cSAD = new NpgsqlCommand(@"INSERT INTO SaldoAwalDetail (NoBukti, ItemID, No_Batch, Tanggal_Expired, Qty, HPP_Satuan, Subtotal) 
                                                                                                            VALUES (@dno, @diid, @dbat, @ded, @dqty, @dhpp, @dsub)", conn, trx)) {
                                                                    cSAD.Parameters.AddWithValue("@dno", noBuktiSAImport); cSAD.Parameters.AddWithValue("@diid", itemId);
                                                                    cSAD.Parameters.AddWithValue("@dbat", batchSA); cSAD.Parameters.AddWithValue("@ded", NpgsqlDbType.Date, edDateSA);
                                                                    cSAD.Parameters.AddWithValue("@dqty", qtySaldoAwal); cSAD.Parameters.AddWithValue("@dhpp", hppSaldoAwal); cSAD.Parameters.AddWithValue("@dsub", nominalSA);
                                                                    cSAD.ExecuteNonQuery();
                                                                }

                                                                // 2. Masukkan ke Item_Batches
                                                                using (NpgsqlCommand cBat = new NpgsqlCommand(@"INSERT INTO Item_Batches (ItemID, No_Batch, Tanggal_Expired, Stok_Sisa_Batch, Harga_Beli_Faktur) 
                                                                                                                VALUES (@iid, @bat, @ed, @qty, @hpp) ON CONFLICT (ItemID, No_Batch) DO UPDATE SET Stok_Sisa_Batch = Item_Batches.Stok_Sisa_Batch + @qty, Tanggal_Expired = @ed, Harga_Beli_Faktur = @hpp", conn, trx)) {
                                                                    // When the same item and batch already exist, the
                                                                    // upsert adds the quantity to Stok_Sisa_Batch and
                                                                    // overwrites the expiry and cost with this row's
                                                                    // values.
                                                                    cBat.Parameters.AddWithValue("@iid", itemId); cBat.Parameters.AddWithValue("@bat", batchSA); cBat.Parameters.AddWithValue("@ed", NpgsqlDbType.Date, edDateSA);
                                                                    cBat.Parameters.AddWithValue("@qty", qtySaldoAwal); cBat.Parameters.AddWithValue("@hpp", hppSaldoAwal);
                                                                    cBat.ExecuteNonQuery();
                                                                }

                                                                // 3. Update Stok Induk
                                                                using (NpgsqlCommand cStok = new NpgsqlCommand($"UPDATE Items SET Stok_Total = Stok_Total + {qtySaldoAwal.ToString(CultureInfo.InvariantCulture)} WHERE ItemID = {itemId}", conn, trx)) { cStok.ExecuteNonQuery(); }

                                                                // 4. Catat Kartu Stok Masuk
                                                                using (NpgsqlCommand cKart = new NpgsqlCommand($"INSERT INTO KartuStok (ItemID, Tipe_Mutasi, Qty_Masuk, Qty_Keluar, Qty_Jual, Keterangan, UserID) VALUES ({itemId}, 'AWAL', {qtySaldoAwal.ToString(CultureInfo.InvariantCulture)}, 0, 0, 'Import Massal Saldo Awal', 1)", conn, trx)) { cKart.ExecuteNonQuery(); }

                                                                // Counts items that have a positive opening quantity
                                                                // and a found id. The stock total above was raised
                                                                // by the quantity, with InvariantCulture keeping "."
                                                                // as the decimal separator inside the SQL text.
                                                                totalSaldoAwal++;
                                                            }
                                                        }
                                                    }

                                                    // 5. CATAT FINAL KE BUKU BESAR KEUANGAN
                                                    if (totalAsetImport > 0)
                                                    {
                                                        // Runs once per import, after the loop, and only
                                                        // when at least one row added value. It writes one
                                                        // SaldoAwal header and one balanced pair of ledger
                                                        // lines for the whole file total, not one pair per
                                                        // item.
                                                        using (NpgsqlCommand cmdSAHead = new NpgsqlCommand("INSERT INTO SaldoAwal (NoBukti, Tanggal, TotalAset, UserID) VALUES (@no, @tgl, @tot, 1)", conn, trx)) {
                                                            cmdSAHead.Parameters.AddWithValue("@no", noBuktiSAImport); cmdSAHead.Parameters.AddWithValue("@tgl", DateTime.Now); cmdSAHead.Parameters.AddWithValue("@tot", totalAsetImport);
                                                            cmdSAHead.ExecuteNonQuery();
                                                        }

                                                        // The same description text goes on both ledger
                                                        // lines, so they can be matched by text as well as
                                                        // by evidence number.
                                                        string ketSA = "Import Saldo Awal Persediaan (" + noBuktiSAImport + ")";

                                                        // Jurnal Debit
                                                        using (NpgsqlCommand cmdBukuDebit = new NpgsqlCommand("INSERT INTO BukuBesar (Tanggal, NoBukti, Kode_Akun, Debit, Kredit, Keterangan) VALUES (@tgl, @nobukti, @akun, @debit, 0, @ket)", conn, trx)) {
                                                            // The debit goes to the inventory account and the
                                                            // credit below goes to the capital account, both for
                                                            // totalAsetImport, so the two entries balance.
                                                            cmdBukuDebit.Parameters.AddWithValue("@tgl", NpgsqlDbType.Timestamp, DateTime.Now); cmdBukuDebit.Parameters.AddWithValue("@nobukti", noBuktiSAImport);
                                                            cmdBukuDebit.Parameters.AddWithValue("@akun", akunPersediaan); cmdBukuDebit.Parameters.AddWithValue("@debit", totalAsetImport); cmdBukuDebit.Parameters.AddWithValue("@ket", ketSA);
                                                            cmdBukuDebit.ExecuteNonQuery();
                                                        }

                                                        // Jurnal Kredit
                                                        using (NpgsqlCommand cmdBukuKredit = new NpgsqlCommand("INSERT INTO BukuBesar (Tanggal, NoBukti, Kode_Akun, Debit, Kredit, Keterangan) VALUES (@tgl, @nobukti, @akun, 0, @kredit, @ket)", conn, trx)) {
                                                            cmdBukuKredit.Parameters.AddWithValue("@tgl", NpgsqlDbType.Timestamp, DateTime.Now); cmdBukuKredit.Parameters.AddWithValue("@nobukti", noBuktiSAImport);
                                                            cmdBukuKredit.Parameters.AddWithValue("@akun", akunModal); cmdBukuKredit.Parameters.AddWithValue("@kredit", totalAsetImport); cmdBukuKredit.Parameters.AddWithValue("@ket", ketSA);
                                                            cmdBukuKredit.ExecuteNonQuery();
                                                        }

                                                        // Update Master COA Debit & Kredit
                                                        using (NpgsqlCommand cmdUpdateCOADebit = new NpgsqlCommand("UPDATE COA SET Saldo_Current = Saldo_Current + @nom WHERE Kode_Akun = @akun", conn, trx)) { cmdUpdateCOADebit.Parameters.AddWithValue("@nom", totalAsetImport); cmdUpdateCOADebit.Parameters.AddWithValue("@akun", akunPersediaan); cmdUpdateCOADebit.ExecuteNonQuery(); }
                                                        // The capital account's Saldo_Current is raised by
                                                        // the total, as the item form does.
                                                        using (NpgsqlCommand cmdUpdateCOAKredit = new NpgsqlCommand("UPDATE COA SET Saldo_Current = Saldo_Current + @nom WHERE Kode_Akun = @akun", conn, trx)) { cmdUpdateCOAKredit.Parameters.AddWithValue("@nom", totalAsetImport); cmdUpdateCOAKredit.Parameters.AddWithValue("@akun", akunModal); cmdUpdateCOAKredit.ExecuteNonQuery(); }
                                                    }

                                                    // The commit is reached only after every row and
                                                    // both ledger entries have succeeded. The catch
                                                    // below rolls back and rethrows with the same
                                                    // message for the outer handler to show.
                                                    trx.Commit();
                                                }
                                                // Nothing of this file is saved after the rollback, so the
                                                // counters are cleared and only the error is shown.
                                                catch (Exception exLoop) { totalImport = 0; totalSaldoAwal = 0; trx.Rollback(); throw new Exception(exLoop.Message); }
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex) { MessageBox.Show($"Gagal memproses baris ke-{barisKe}.\nPastikan file Excel tidak sedang dibuka di aplikasi lain.\n\nDetail: {ex.Message}", "Error Import", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                            });

                            // Runs on the UI thread whether the import succeeded or failed, so the
                            // progress bar is always hidden and the button always re-enabled.
                            progressBarSave.Visible = false; btnImportObat.Enabled = true;
                            // Sequence resync, logging and reload run only after a committed
                            // import of at least one row.
                            if (totalImport > 0)
                            {
                                try {
                                    using (var cResync = DatabaseHelper.CreateConnection()) { 
                                        // An anonymous PL/pgSQL block loops over table:column
                                        // pairs. For each pair it finds the column's serial
                                        // sequence and, if one exists, sets it to the column's
                                        // current maximum (or 1 for an empty table), so the next
                                        // generated id follows the highest existing key. Errors
                                        // here are swallowed, so they cannot stop the success
                                        // message.
                                        using (NpgsqlCommand cmdResync = new NpgsqlCommand(@"
                                        DO $$
                                        DECLARE
                                            t text; c text; seq text;
                                        BEGIN
                                            FOREACH t IN ARRAY ARRAY[
                                                'items:itemid', 'saldoawal:said', 'saldoawaldetail:sadetailid', 
                                                'kartustok:kartustokid', 'bukubesar:id', 'systemlogs:logid',
                                                'kategori:kategoriid', 'kemasan:kemasanid', 'golongan:golonganid',
                                                'sediaan:sediaanid', 'pabrikan:pabrikanid'
                                            ] LOOP
                                                c := split_part(t, ':', 2); t := split_part(t, ':', 1);
                                                seq := pg_get_serial_sequence(t, c);
                                                IF seq IS NOT NULL THEN
                                                    EXECUTE format('SELECT setval(''%s'', COALESCE((SELECT MAX(%I) FROM %I), 1))', seq, c, t);
                                                END IF;
                                            END LOOP;
                                        END $$;", cResync)) {
                                            cmdResync.ExecuteNonQuery(); 
                                        }
                                    }
                                } catch { }
                                DatabaseHelper.CatatLog("TAMBAH", "MASTER BARANG", $"Impor Massal: {totalImport} Barang, {totalSaldoAwal} Saldo Awal.");
                                MessageBox.Show($"Mantap! Berhasil mengimpor {totalImport} data barang.\n{totalSaldoAwal} Barang otomatis tercatat Saldo Awalnya dan Jurnal telah terbentuk.", "Impor Sukses", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // The combos are reloaded because the import may have added new
                                // lookup names. The grid reloads with the current search text.
                                LoadComboBoxes(); TarikSemuaDataTabel(txtCari.Text);
                            }
                        }
                    }
                } finally { if (ofd != null) ofd.Dispose(); }
            };

            // These seven fields hold whole numbers with thousands separators. On focus they are
            // stripped to digits for editing ("12,500" becomes "12500"), and on leaving they are
            // formatted back with InvariantCulture ("12500" becomes "12,500"). A blank field
            // becomes "0" either way.
            foreach (TextBox tb in new TextBox[] { txtKonversi, txtStokMinimal, txtHargaModal, txtEcer, txtHargaBesar, txtHargaResep, txtStokAwal })
            {
                tb.GotFocus += (s, e) => { TextBox t = s as TextBox; if (t != null) { string c = new string(t.Text.Where(char.IsDigit).ToArray()); t.Text = string.IsNullOrEmpty(c) ? "0" : c; } };
                tb.Click += (s, e) => { TextBox t = s as TextBox; if (t != null) t.SelectAll(); };
                tb.LostFocus += (s, e) => { TextBox t = s as TextBox; if (t != null) { string c = new string(t.Text.Where(char.IsDigit).ToArray()); if (string.IsNullOrEmpty(c)) c = "0"; t.Text = Convert.ToDouble(c).ToString("#,##0", CultureInfo.InvariantCulture); } };
                // While typing, only digits and control keys such as Backspace are accepted.
                tb.KeyPress += (s, e) => { if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) e.Handled = true; };
                tb.Text = "0";
            }
            // Konversi starts at 1 rather than the 0 set by the loop above.
            txtKonversi.Text = "1";
            txtEcer.ReadOnly = false; txtHargaResep.ReadOnly = false;

            // Ticking consignment relabels the cost field for the consignment price and forces the
            // stock minimum to 0 and disabled. Unticking re-enables the field but leaves the 0 in
            // place.
            chkKonsinyasi.CheckedChanged += (s, e) => {
                if (chkKonsinyasi.Checked) { lblHargaModal.Text = "Harga Setor Konsinyasi (Fixed)"; txtStokMinimal.Text = "0"; txtStokMinimal.Enabled = false; } 
                else { lblHargaModal.Text = "Harga Beli Faktur (Per Satuan Besar)"; txtStokMinimal.Enabled = true; }
            };

            // Any change to cost, konversi or golongan recomputes the three sale prices and
            // overwrites any prices typed by hand. Stored prices must therefore be written after
            // these fields, as BukaPopupEdit does.
            txtHargaModal.TextChanged += (s, e) => KalkulasiHargaOtomatis();
            txtKonversi.TextChanged += (s, e) => KalkulasiHargaOtomatis();
            cmbGolongan.SelectedIndexChanged += (s, e) => KalkulasiHargaOtomatis();

            // Choosing a purchase unit copies it into the sale unit while the sale unit is still
            // unset. SyncKonversiOtomatis then sets konversi from the pair.
            cmbBeli.SelectedIndexChanged += (s, e) => {
                if (cmbJual.SelectedIndex == -1) { cmbJual.SelectedItem = cmbBeli.SelectedItem; cmbJual.Invalidate(); cmbJual.Refresh(); }
                SyncKonversiOtomatis();
            };
            cmbJual.SelectedIndexChanged += (s, e) => SyncKonversiOtomatis();
            // Leaving the code field only warns through a snackbar. The blocking check is repeated
            // in BtnSimpan_Click.
            txtKodeBarang.Leave += (s, e) => { if (!string.IsNullOrWhiteSpace(txtKodeBarang.Text)) CekKodeBarangDuplikat(); };

            // Each quick-add button passes its own table, column and combo. These six fixed pairs
            // are the only table and column names TambahKeComboBox receives.
            btnTambahPabrikan.Click += (s, e) => TambahKeComboBox("Pabrikan", "Nama_Pabrikan", cmbPabrikan);
            btnTambahKategori.Click += (s, e) => TambahKeComboBox("Kategori", "Nama_Kategori", cmbKategori);
            btnTambahGolongan.Click += (s, e) => TambahKeComboBox("Golongan", "Nama_Golongan", cmbGolongan);
            btnTambahSediaan.Click += (s, e) => TambahKeComboBox("Sediaan", "Nama_Sediaan", cmbSediaan);
            btnTambahBeli.Click += (s, e) => TambahKeComboBox("Kemasan", "Nama_Kemasan", cmbBeli);
            btnTambahJual.Click += (s, e) => TambahKeComboBox("Kemasan", "Nama_Kemasan", cmbJual);

            btnTambahBarang.Click += BtnTambahBarang_Click;
            btnSimpan.Click += BtnSimpan_Click;
            btnBatal.Click += BtnBatal_Click;

            // EVENT BARCODE
            btnBarcode.Click += async (s, e) => {
                // When the SKU is filled in, it is used as the barcode value in preference to the
                // item code.
                string targetKode = !string.IsNullOrWhiteSpace(txtSKU.Text) ? txtSKU.Text.Trim() : txtKodeBarang.Text.Trim();
                string namaObat = txtNamaBarang.Text.Trim();
                string hargaObat = txtEcer.Text.Trim(); 

                if (string.IsNullOrEmpty(targetKode)) { new MaterialSnackBar("Kode Barang atau SKU masih kosong!", "OK").Show(this); return; }
                // The barcode form is resolved by name at run time. The code first tries a
                // constructor taking code, name and price, then one taking the code alone. If the
                // type is missing or neither constructor fits, the exception is caught and the
                // values are shown in a message box instead.
                try { Form frmBarcode = (Form)Activator.CreateInstance(Type.GetType("GalsaNo.Frm_BarcodeGenerator"), new object[] { targetKode, namaObat, hargaObat }); frmBarcode.ShowDialog(this); } 
                catch { 
                    try { Form frmBarcode = (Form)Activator.CreateInstance(Type.GetType("GalsaNo.Frm_BarcodeGenerator"), new object[] { targetKode }); frmBarcode.ShowDialog(this); }
                    catch { MessageBox.Show("Barcode Value: " + targetKode + " | Harga: Rp " + hargaObat, "Barcode Generator Info"); }
                }
                
                // After the modal dialog closes, a short delay lets pending messages run before
                // the form repaints and its styling is reapplied.
                await System.Threading.Tasks.Task.Delay(50);
                this.Refresh();
                KunciWarnaHeader();
            };

            btnNext.Click += (s, e) => {
                // Example: 23 records with pageSize 10 give maxPages 3, so Next stops at page 3.
                int maxPages = (int)Math.Ceiling((double)totalRecords / pageSize);
                if (currentPage < maxPages) { currentPage++; TarikSemuaDataTabel(txtCari.Text); }
            };
            btnPrev.Click += (s, e) => { if (currentPage > 1) { currentPage--; TarikSemuaDataTabel(txtCari.Text); } };
            txtHalaman.KeyDown += (s, e) => {
                // Pressing Enter with a number jumps to that page if it lies within 1..maxPages.
                // Any other number puts the current page back in the box, and non-numeric text is
                // left as typed.
                if (e.KeyCode == Keys.Enter && int.TryParse(txtHalaman.Text, out int inputPage))
                {
                    int maxPages = (int)Math.Ceiling((double)totalRecords / pageSize);
                    if (inputPage >= 1 && inputPage <= maxPages) { currentPage = inputPage; TarikSemuaDataTabel(txtCari.Text); } 
                    else txtHalaman.Text = currentPage.ToString();
                }
            };

            this.Load += Frm_MasterBarang_Load;

            // SearchTimer_Tick stops the timer before querying, so one pause in typing causes
            // exactly one search.
            searchTimer = new System.Windows.Forms.Timer(); searchTimer.Interval = 300; searchTimer.Tick += SearchTimer_Tick;
            this.Disposed += delegate { searchTimer.Dispose(); }; // Mono: the search box rewritten as the form closes must not start a search on a disposed grid.

            // The placeholder text also works as a marker: the focus handlers swap it in and out,
            // TextChanged ignores it, and TarikSemuaDataTabel treats it as an empty keyword.
            txtCari.Text = "🔍 Cari Kode, Nama Obat...";
            txtCari.ForeColor = Color.Gray;
            txtCari.GotFocus += (s, e) => { if (txtCari.Text == "🔍 Cari Kode, Nama Obat...") { txtCari.Text = ""; txtCari.ForeColor = Color.FromArgb(31, 41, 55); } };
            txtCari.LostFocus += (s, e) => { if (string.IsNullOrWhiteSpace(txtCari.Text)) { txtCari.Text = "🔍 Cari Kode, Nama Obat..."; txtCari.ForeColor = Color.Gray; } };
            // Each real change restarts the timer, so typing "para" quickly sends one query after
            // the last key instead of four.
            txtCari.TextChanged += (s, e) => { if (txtCari.Text != "🔍 Cari Kode, Nama Obat...") { searchTimer.Stop(); searchTimer.Start(); } };

            dgvData.CellContentClick += dgvData_CellContentClick;
        }

        /// <summary>
        /// Runs a query on a fresh connection and loads the full result into a DataTable. The
        /// parameters are passed in as given, and the connection is disposed before returning.
        /// </summary>
        private DataTable AmbilData(string query, params NpgsqlParameter[] parameter)
        {
            DataTable dt = new DataTable();
            using (var conn = DatabaseHelper.CreateConnection())
            {
                if (conn.State == ConnectionState.Closed) conn.Open();
                using (NpgsqlCommand cmd = new NpgsqlCommand(query, conn))
                {
                    cmd.Parameters.AddRange(parameter);
                    using (var reader = cmd.ExecuteReader()) { dt.Load(reader); }
                }
            }
            return dt;
        }

        /// <summary>
        /// Uses the same connection pattern as AmbilData, for statements that return no rows. It
        /// runs outside any transaction.
        /// </summary>
        private void JalankanPerintah(string query, params NpgsqlParameter[] parameter)
        {
            using (var conn = DatabaseHelper.CreateConnection())
            {
                if (conn.State == ConnectionState.Closed) conn.Open();
                using (NpgsqlCommand cmd = new NpgsqlCommand(query, conn))
                {
                    cmd.Parameters.AddRange(parameter);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Does nothing when the panel is null.
        /// </summary>
        private void SetLocationAndSize(Panel pnl, int x, int y, int w, int h)
        {
            if (pnl != null) { pnl.Location = new Point(x, y); pnl.Size = new Size(w, h); }
        }

        /// <summary>
        /// Builds a labelled text input from a wrapper panel, a white border panel that holds the
        /// TextBox 8 px in, and a label above it. The TextBox width follows the border through
        /// Resize (border width minus 16, so 350 gives 334), which means it updates only when the
        /// border's size changes. All four parts are returned through out parameters.
        /// </summary>
        private void CreateSaaSInput(out Panel outWrap, out Panel outBorder, out TextBox outTxt, out Label outLbl, string labelText, int tabIndex, bool isHeader = false)
        {
            Panel wrap = new Panel(); Panel borderPanel = new Panel(); TextBox txt = new TextBox(); Label lblHead = new Label();

            // Non-header inputs place the label at the top and the 40 px border 22 px below it,
            // which is why each wrapper is 70 px tall.
            if (!isHeader)
            {
                lblHead.Text = labelText; lblHead.AutoSize = true; lblHead.Location = new Point(0, 0);
                lblHead.Font = new Font("Segoe UI Semibold", 9.5f, FontStyle.Bold); lblHead.ForeColor = Color.FromArgb(80, 80, 80);
                borderPanel.Location = new Point(0, 22); borderPanel.Height = 40; wrap.Controls.Add(lblHead);
            }
            else { borderPanel.Dock = DockStyle.Top; borderPanel.Height = 40; }

            borderPanel.BackColor = Color.White; borderPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right; borderPanel.Cursor = Cursors.IBeam;
            txt.BorderStyle = BorderStyle.None; txt.Font = new Font("Segoe UI", 11.5f); txt.ForeColor = Color.FromArgb(31, 41, 55);
            txt.Location = new Point(8, 8); txt.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right; txt.TabIndex = tabIndex;
            borderPanel.Controls.Add(txt); wrap.Controls.Add(borderPanel);

            // The header wrapper also fills its parent, so the docked border stretches with the
            // search area.
            if (!isHeader) { borderPanel.Resize += (s, e) => { txt.Width = borderPanel.Width - 16; }; } 
            else { wrap.Dock = DockStyle.Fill; borderPanel.Resize += (s, e) => { txt.Width = borderPanel.Width - 16; }; }

            outWrap = wrap; outBorder = borderPanel; outTxt = txt; outLbl = lblHead;
        }

        /// <summary>
        /// Same structure as CreateSaaSInput, but with a drop-down-list ComboBox so the user can
        /// only pick listed entries, and the label is always added.
        /// </summary>
        private void CreateSaaSComboBox(out Panel outWrap, out Panel outBorder, out ComboBox outCmb, out Label outLbl, string labelText, int tabIndex)
        {
            Panel wrap = new Panel(); Panel borderPanel = new Panel(); ComboBox cmb = new ComboBox(); Label lblHead = new Label();
            lblHead.Text = labelText; lblHead.AutoSize = true; lblHead.Location = new Point(0, 0);
            lblHead.Font = new Font("Segoe UI Semibold", 9.5f, FontStyle.Bold); lblHead.ForeColor = Color.FromArgb(80, 80, 80);
            borderPanel.BackColor = Color.White; borderPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            borderPanel.Location = new Point(0, 22); borderPanel.Height = 40; borderPanel.Cursor = Cursors.Hand;
            cmb.DropDownStyle = ComboBoxStyle.DropDownList; cmb.FlatStyle = FlatStyle.Flat; cmb.Font = new Font("Segoe UI", 11.5f);
            cmb.ForeColor = Color.FromArgb(31, 41, 55); cmb.Location = new Point(8, 6); cmb.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right; cmb.TabIndex = tabIndex;
            borderPanel.Controls.Add(cmb); wrap.Controls.Add(lblHead); wrap.Controls.Add(borderPanel);
            borderPanel.Resize += (s, e) => { cmb.Width = borderPanel.Width - 16; };
            outWrap = wrap; outBorder = borderPanel; outCmb = cmb; outLbl = lblHead;
        }

        /// <summary>
        /// Runs once when the form loads and brings the screen to its first usable state.
        /// </summary>
        private void Frm_MasterBarang_Load(object sender, EventArgs e)
        {
            // Pabrikan is created here if it is missing, ignoring any error, because
            // LoadComboBoxes reads from it.
            try { DatabaseHelper.ExecuteNonQuery(@"CREATE TABLE IF NOT EXISTS Pabrikan (
                        PabrikanID SERIAL PRIMARY KEY,
                        Nama_Pabrikan VARCHAR(255) UNIQUE NOT NULL
                      );"); } catch { }

            // The grid columns must exist before TarikSemuaDataTabel adds rows by column name, and
            // the 45 px header height set in SetupGridAesthetic feeds HitungUkuranPaginasi, so
            // this order has to hold.
            SetupModernPanels(); SetupGridAesthetic(); LoadComboBoxes(); HitungUkuranPaginasi(); TarikSemuaDataTabel(); KunciWarnaHeader(); PosisiPopupTengah();
        }

        /// <summary>
        /// Fits as many 42 px rows as the area below the header can show: a 502 px grid with a 45
        /// px header leaves 457 px, which gives 10 rows. If the area is no taller than one row, the
        /// previous pageSize is kept.
        /// </summary>
        private void HitungUkuranPaginasi()
        {
            int tinggiArea = dgvData.Height - dgvData.ColumnHeadersHeight; int tinggiBaris = 42;
            if (tinggiArea > tinggiBaris) { pageSize = tinggiArea / tinggiBaris; if (pageSize < 1) pageSize = 1; }
        }

        /// <summary>
        /// Counts the matching rows, clamps currentPage to the resulting page range, then fetches
        /// only that page into dtLengkap and hands it to TampilkanHalaman.
        /// </summary>
        private void TarikSemuaDataTabel(string keyword = "")
        {
            if (keyword == "🔍 Cari Kode, Nama Obat...") keyword = "";
            string whereClause = "1=1";
            // Matching ignores case: the code must start with the keyword, the name or golongan
            // may contain it anywhere, and the SKU must equal it exactly. The keyword is bound as
            // @kw in both queries; an empty keyword leaves only 1=1.
            if (!string.IsNullOrEmpty(keyword)) whereClause += " AND (Kode_Barang ILIKE @kw || '%' OR Nama_Barang ILIKE '%' || @kw || '%' OR Golongan_Obat ILIKE '%' || @kw || '%' OR Barcode_SKU = @kw)";

            string queryCount = $"SELECT COUNT(*) FROM Items WHERE {whereClause}";
            // COUNT(*) always returns one row, so Rows[0][0] is always present.
            DataTable dtCount = AmbilData(queryCount, new NpgsqlParameter("@kw", keyword)); totalRecords = Convert.ToInt32(dtCount.Rows[0][0]);

            // pageSize is refreshed before the page count, so a resize is reflected in both.
            HitungUkuranPaginasi();
            int maxPages = (int)Math.Ceiling((double)totalRecords / pageSize);
            // Example: on page 5, a narrower search that leaves 12 rows with pageSize 10 gives
            // maxPages 2, so the view moves to page 2. With no rows maxPages is 0 and the page
            // drops to 1.
            if (currentPage > maxPages && maxPages > 0) currentPage = maxPages;
            if (currentPage < 1) currentPage = 1;
            int offset = (currentPage - 1) * pageSize; if (offset < 0) offset = 0;

            // Only pageSize and offset are inlined, and both are integers computed here. Rows are
            // ordered by code, descending.
            string query = $@"SELECT ItemID, Kode_Barang, Nama_Barang, Golongan_Obat, Lokasi_Rak, Kemasan_Jual, Stok_Minimal, Stok_Total, Harga_Jual_Ecer, Harga_Jual_Besar, Harga_Jual_Resep, Is_Active, COALESCE(Is_Konsinyasi, 0) AS Is_Konsinyasi FROM Items WHERE {whereClause} ORDER BY Kode_Barang DESC LIMIT {pageSize} OFFSET {offset}";
            dtLengkap = AmbilData(query, new NpgsqlParameter("@kw", keyword));
            TampilkanHalaman();
        }

        /// <summary>
        /// Rebuilds the grid rows from dtLengkap and updates the page box and the "showing x-y of
        /// n" label.
        /// </summary>
        private void TampilkanHalaman()
        {
            dgvData.Rows.Clear();
            // With no matching rows, the grid stays empty and the footer shows page 1 of 1.
            if (totalRecords == 0)
            {
                lblDari.Text = "dari 1"; txtHalaman.Text = "1"; lblPaginationInfo.Text = "Menampilkan 0 barang"; return;
            }

            int totalPages = (int)Math.Ceiling((double)totalRecords / pageSize);
            int offset = (currentPage - 1) * pageSize;
            // Example: page 3 with pageSize 10 and 3 rows fetched gives offset 20 and displayedEnd
            // 23, shown as 21-23.
            int displayedEnd = offset + dtLengkap.Rows.Count;

            for (int i = 0; i < dtLengkap.Rows.Count; i++)
            {
                DataRow row = dtLengkap.Rows[i];
                string namaObat = row["Nama_Barang"].ToString();
                // Is_Konsinyasi and Is_Active are compared as text, so only a stored value that
                // prints as "1" counts as set.
                bool isKonsinyasi = row["Is_Konsinyasi"].ToString() == "1";
                
                if (isKonsinyasi) namaObat = "[TITIPAN] " + namaObat;

                // Values are added by position, so this order must match the columns added in
                // SetupGridAesthetic: code, name, golongan, rack, sale unit, minimum, stock,
                // retail, prescription and the hidden ItemID. The Edit and Delete cells are left
                // empty and painted by DgvData_CellPainting.
                int idx = dgvData.Rows.Add(row["Kode_Barang"].ToString(), namaObat, row["Golongan_Obat"].ToString(), row["Lokasi_Rak"].ToString(), row["Kemasan_Jual"].ToString(), FormatRibuan(row["Stok_Minimal"]), FormatRibuan(row["Stok_Total"]), FormatRibuan(row["Harga_Jual_Ecer"]), FormatRibuan(row["Harga_Jual_Resep"]), row["ItemID"].ToString());

                if (row["Is_Active"].ToString() == "0")
                {
                    // Inactive rows turn red and get a prefix in front of the name, which may
                    // already carry the consignment prefix.
                    dgvData.Rows[idx].DefaultCellStyle.ForeColor = Color.Red; dgvData.Rows[idx].Cells["NAMA"].Value = "(NON-AKTIF) " + namaObat;
                }
                else if (isKonsinyasi)
                {
                    dgvData.Rows[idx].Cells["NAMA"].Style.ForeColor = Color.FromArgb(34, 113, 177);
                    dgvData.Rows[idx].Cells["NAMA"].Style.Font = new Font("Segoe UI", 9.5f, FontStyle.Bold);
                }

                double currentStock = Convert.ToDouble(row["Stok_Total"]); double minStock = Convert.ToDouble(row["Stok_Minimal"]);
                // Highlights low stock for active, non-consignment items at or below their
                // minimum: stock 5 with a minimum of 5 turns orange, while stock 6 does not.
                if (currentStock <= minStock && row["Is_Active"].ToString() == "1" && !isKonsinyasi)
                {
                    dgvData.Rows[idx].Cells["STOK"].Style.ForeColor = Color.DarkOrange; dgvData.Rows[idx].Cells["STOK"].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                }

                // Alternate rows are shaded by their position on the page.
                if (i % 2 == 0) dgvData.Rows[idx].DefaultCellStyle.BackColor = Color.FromArgb(245, 245, 245);
                else dgvData.Rows[idx].DefaultCellStyle.BackColor = Color.White;
            }

            txtHalaman.Text = currentPage.ToString(); lblDari.Text = "dari " + totalPages.ToString(); 
            lblPaginationInfo.Text = $"Menampilkan {offset + 1}-{displayedEnd} dari {totalRecords} barang";
        }

        /// <summary>
        /// Hides the popup and re-enables the grid and header. editItemID is not reset here;
        /// ResetForm does that when the next add starts.
        /// </summary>
        private void BtnBatal_Click(object sender, EventArgs e)
        {
            pnlPopupContainer.Visible = false; pnlGridContainer.Enabled = true; tableLayoutPanelHeader.Enabled = true; KunciWarnaHeader();
        }

        /// <summary>
        /// Acts only once both units are chosen. The same unit gives konversi 1, and different
        /// units clear the field so the user must type the count. KalkulasiHargaOtomatis and the
        /// save both treat an empty konversi as 1.
        /// </summary>
        private void SyncKonversiOtomatis()
        {
            if (cmbBeli.SelectedIndex != -1 && cmbJual.SelectedIndex != -1)
                txtKonversi.Text = cmbBeli.SelectedItem.ToString() != cmbJual.SelectedItem.ToString() ? "" : "1";
        }

        /// <summary>
        /// Derives the retail, prescription and large-pack prices from the cost and the margins
        /// stored in Setting_Harga for the chosen golongan. Without a golongan or a matching
        /// settings row, the price fields are left unchanged, and any error is ignored.
        /// </summary>
        private void KalkulasiHargaOtomatis()
        {
            if (string.IsNullOrEmpty(cmbGolongan.Text)) return;
            // Konversi below 1 is raised to 1, which also keeps the division below from dividing
            // by zero.
            int konv = string.IsNullOrEmpty(txtKonversi.Text) ? 1 : (int)CleanToDouble(txtKonversi.Text); if (konv < 1) konv = 1;
            double modal = CleanToDouble(txtHargaModal.Text); double hppSatuanTerkecil = modal / konv;

            try
            {
                string q = "SELECT Margin_Ecer, Margin_Resep FROM Setting_Harga WHERE Golongan_Obat = @gol";
                DataTable dt = AmbilData(q, new NpgsqlParameter("@gol", cmbGolongan.Text));
                if (dt.Rows.Count > 0)
                {
                    DataRow row = dt.Rows[0]; double m1 = Convert.ToDouble(row["Margin_Ecer"]); double m2 = Convert.ToDouble(row["Margin_Resep"]);
                    // Example: a cost of 120,000 per box with konversi 10 gives 12,000 per unit. A
                    // retail margin of 20 gives 14,400, a prescription margin of 25 gives 15,000,
                    // and the large-pack price is 120,000 plus 20 percent, or 144,000.
                    double ecer = hppSatuanTerkecil + (hppSatuanTerkecil * (m1 / 100)); 
                    double resep = hppSatuanTerkecil + (hppSatuanTerkecil * (m2 / 100));
                    double bes = modal + (modal * (m1 / 100));
                    txtEcer.Text = FormatRibuan(ecer); txtHargaResep.Text = FormatRibuan(resep); txtHargaBesar.Text = FormatRibuan(bes);
                }
            }
            catch { }
        }

        /// <summary>
        /// Defines the grid's columns and appearance in code, clearing any existing columns first.
        /// </summary>
        private void SetupGridAesthetic()
        {
            dgvData.Columns.Clear(); dgvData.AutoGenerateColumns = false; dgvData.AllowUserToAddRows = false; dgvData.ReadOnly = true;
            // The column names KODE, NAMA, STOK, ECER, RESEP, ID, EDIT and HAPUS are looked up by
            // string in TampilkanHalaman, DgvData_CellPainting and dgvData_CellContentClick, so
            // renaming one means changing those lookups too.
            dgvData.Columns.Add("KODE", "Kode Barang"); dgvData.Columns["KODE"].Width = 120; dgvData.Columns.Add("NAMA", "Nama Barang");
            dgvData.Columns.Add("GOLONGAN", "Golongan"); dgvData.Columns.Add("RAK", "Rak"); dgvData.Columns.Add("KEMASAN", "Satuan"); dgvData.Columns.Add("STOKMIN", "Min");
            dgvData.Columns.Add("STOK", "Stok"); dgvData.Columns.Add("ECER", "Ecer (Rp)");
            dgvData.Columns.Add("RESEP", "Resep (Rp)"); dgvData.Columns.Add("ID", "ItemID");

            // The button columns are added last, so the ten values passed per row in
            // TampilkanHalaman fill only the data columns.
            DataGridViewButtonColumn btnEdit = new DataGridViewButtonColumn(); btnEdit.Name = "EDIT"; btnEdit.HeaderText = "Edit"; btnEdit.Width = 55; dgvData.Columns.Add(btnEdit);
            DataGridViewButtonColumn btnHapus = new DataGridViewButtonColumn(); btnHapus.Name = "HAPUS"; btnHapus.HeaderText = "Hapus"; btnHapus.Width = 55; dgvData.Columns.Add(btnHapus);

            dgvData.Columns["NAMA"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill; dgvData.Columns["NAMA"].MinimumWidth = 150;
            dgvData.Columns["GOLONGAN"].Width = 110; dgvData.Columns["RAK"].Width = 80; dgvData.Columns["KEMASAN"].Width = 80;
            dgvData.Columns["STOKMIN"].Width = 55; dgvData.Columns["STOK"].Width = 65; 
            dgvData.Columns["ECER"].Width = 110; dgvData.Columns["RESEP"].Width = 110; dgvData.Columns["ID"].Visible = false;

            dgvData.Columns["STOKMIN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvData.Columns["STOK"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvData.BorderStyle = BorderStyle.None; dgvData.BackgroundColor = Color.White; dgvData.EnableHeadersVisualStyles = false;
            dgvData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvData.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            dgvData.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvData.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56); 
            dgvData.ColumnHeadersDefaultCellStyle.ForeColor = Color.White; dgvData.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 10f, FontStyle.Bold); dgvData.ColumnHeadersHeight = 45;
            
            dgvData.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal; 
            dgvData.DefaultCellStyle.SelectionBackColor = Color.FromArgb(230, 240, 250);
            // The row height of 42 matches the row height HitungUkuranPaginasi assumes. Changing
            // one without the other makes the page size disagree with what actually fits.
            dgvData.DefaultCellStyle.SelectionForeColor = Color.Black; dgvData.DefaultCellStyle.Font = new Font("Segoe UI", 9.5f); dgvData.RowTemplate.Height = 42;
            dgvData.RowHeadersVisible = false; dgvData.GridColor = Color.FromArgb(220, 225, 230);

            // Unsubscribing first keeps the painter from being attached twice if this method runs
            // again.
            dgvData.CellPainting -= DgvData_CellPainting; dgvData.CellPainting += DgvData_CellPainting;
        }

        /// <summary>
        /// Custom painting covers three cases: column headers get a thin divider, price cells get
        /// an "Rp" prefix with a right-aligned amount, and the Edit and Delete cells are drawn as
        /// rounded coloured buttons. Any cell not marked Handled is painted by the grid as usual.
        /// </summary>
        private void DgvData_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // 1. PROSES HEADER (AMAN DAN STABIL)
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                // The header is painted normally first, and then only the divider is drawn over
                // it.
                e.PaintBackground(e.CellBounds, true);
                e.PaintContent(e.CellBounds);

                // Cukup gambar garis batas kolom TANPA mencampuri teks tengahnya
                if (e.ColumnIndex < dgvData.Columns.Count - 1)
                {
                    // The divider is a semi-transparent white line on the right edge of every
                    // header except the last, inset 10 px from the top and bottom.
                    using (Pen borderPen = new Pen(Color.FromArgb(150, 255, 255, 255), 1f))
                    {
                        int rightX = e.CellBounds.Right - 1;
                        int topY = e.CellBounds.Top + 10;
                        int bottomY = e.CellBounds.Bottom - 10;
                        e.Graphics.DrawLine(borderPen, rightX, topY, rightX, bottomY);
                    }
                }

                e.Handled = true;
                return;
            }

            // Cells with a negative row index that are not column headers fall through to default
            // painting.
            if (e.RowIndex < 0) return;

            if (e.ColumnIndex == dgvData.Columns["ECER"].Index || e.ColumnIndex == dgvData.Columns["RESEP"].Index)
            {
                e.PaintBackground(e.CellBounds, true);
                // The cell text was formatted with thousands separators, so commas and dots are
                // stripped before parsing: "14,400" becomes 14400. Text that still doesn't parse
                // is left to default painting.
                if (e.Value != null && double.TryParse(e.Value.ToString().Trim().Replace(",", "").Replace(".", ""), out double val))
                {
                    // Selected cells use the selection text colour so the amount stays readable on
                    // the highlighted background.
                    Color txtColor = (e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected ? e.CellStyle.SelectionForeColor : Color.FromArgb(60, 60, 60);
                    Rectangle textRect = new Rectangle(e.CellBounds.X + 6, e.CellBounds.Y, e.CellBounds.Width - 12, e.CellBounds.Height);
                    TextRenderer.DrawText(e.Graphics, "Rp", e.CellStyle.Font, textRect, txtColor, TextFormatFlags.VerticalCenter);
                    // "Rp" is drawn at the left and the amount, reformatted with N0 under the
                    // current culture, at the right of the same rectangle, inset 6 px on each
                    // side.
                    TextRenderer.DrawText(e.Graphics, val.ToString("N0"), e.CellStyle.Font, textRect, txtColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                    e.Paint(e.CellBounds, DataGridViewPaintParts.Border); e.Handled = true;
                }
            }

            if (e.ColumnIndex == dgvData.Columns["EDIT"].Index || e.ColumnIndex == dgvData.Columns["HAPUS"].Index)
            {
                e.PaintBackground(e.CellBounds, true);
                // The button shape is inset 4 px at the sides and 9 px at the top and bottom. Blue
                // marks Edit and red marks Delete.
                Rectangle btnRect = new Rectangle(e.CellBounds.X + 4, e.CellBounds.Y + 9, e.CellBounds.Width - 8, e.CellBounds.Height - 18);
                Color bgColor = e.ColumnIndex == dgvData.Columns["EDIT"].Index ? Color.FromArgb(33, 150, 243) : Color.FromArgb(220, 53, 69);
                string txt = e.ColumnIndex == dgvData.Columns["EDIT"].Index ? "✏\uFE0F" : "🗑\uFE0F";

                using (GraphicsPath path = new GraphicsPath()) {
                    // r is used as the size of each arc's bounding box, so every corner is an arc
                    // of a 4 px ellipse.
                    int r = 4; path.AddArc(btnRect.X, btnRect.Y, r, r, 180, 90); path.AddArc(btnRect.Right - r, btnRect.Y, r, r, 270, 90);
                    path.AddArc(btnRect.Right - r, btnRect.Bottom - r, r, r, 0, 90); path.AddArc(btnRect.X, btnRect.Bottom - r, r, r, 90, 90); path.CloseFigure();
                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    using (SolidBrush b = new SolidBrush(bgColor)) { e.Graphics.FillPath(b, path); }
                }

                TextRenderer.DrawText(e.Graphics, txt, new Font("Segoe UI Emoji", 9), btnRect, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                e.Paint(e.CellBounds, DataGridViewPaintParts.Border); e.Handled = true;
            }
        }

        /// <summary>
        /// Reads the hidden ID column of the clicked row into editItemID before checking which
        /// button was hit, so Edit and Delete both act on that id.
        /// </summary>
        private void dgvData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row are ignored.
            if (e.RowIndex < 0) return;
            editItemID = int.Parse(dgvData.Rows[e.RowIndex].Cells["ID"].Value.ToString());

            if (e.ColumnIndex == dgvData.Columns["EDIT"].Index) BukaPopupEdit(editItemID);
            else if (e.ColumnIndex == dgvData.Columns["HAPUS"].Index)
            {
                // Deletion is permanent and happens only after a Yes. The log records the name and
                // code as shown in the grid, prefixes included.
                if (MessageBox.Show("Hapus PERMANEN data barang ini dari sistem?", "Konfirmasi Hapus", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    string namaObat = dgvData.Rows[e.RowIndex].Cells["NAMA"].Value.ToString();
                    string kodeObat = dgvData.Rows[e.RowIndex].Cells["KODE"].Value.ToString();

                    DatabaseHelper.ExecuteNonQuery($"DELETE FROM Items WHERE ItemID = {editItemID}");
                    DatabaseHelper.CatatLog("HAPUS", "MASTER BARANG", $"Menghapus permanen barang: {namaObat} (Kode: {kodeObat})");

                    new MaterialSnackBar("Data Barang Berhasil Dihapus!", "OK").Show(this);
                    // The page is reloaded with the current search. TarikSemuaDataTabel pulls
                    // currentPage back if the deletion emptied the last page.
                    TarikSemuaDataTabel(txtCari.Text); KunciWarnaHeader();
                }
                else { KunciWarnaHeader(); }
            }
        }

        /// <summary>
        /// Centres the popup in the form and clips it to rounded corners. It does nothing until the
        /// form has a size.
        /// </summary>
        private void PosisiPopupTengah()
        {
            if (pnlPopupContainer != null && this.Width > 0 && this.Height > 0)
            {
                // The popup is shortened to leave at least 60 px of form height. It is never grown
                // back here.
                if (pnlPopupContainer.Height > this.Height - 60) pnlPopupContainer.Height = this.Height - 60;
                // Example: a form 1280 wide and 768 high with an 820 x 650 popup gives Left 230
                // and Top 59.
                pnlPopupContainer.Left = (this.Width - pnlPopupContainer.Width) / 2;
                pnlPopupContainer.Top = (this.Height - pnlPopupContainer.Height) / 2;
                // The region is one pixel larger than the panel on each axis, with 15 px corner
                // ellipses. Region.FromHrgn makes its own copy, so the GDI handle is deleted right
                // after.
                IntPtr hRgn = CreateRoundRectRgn(0, 0, pnlPopupContainer.Width + 1, pnlPopupContainer.Height + 1, 15, 15);
                pnlPopupContainer.Region = Region.FromHrgn(hRgn);
                DeleteObject(hRgn);
            }
        }

        /// <summary>
        /// Opens the popup in add mode. ResetForm clears the fields and sets editItemID to 0, and
        /// the grid and header stay disabled until the popup closes.
        /// </summary>
        private void BtnTambahBarang_Click(object sender, EventArgs e)
        {
            ResetForm(); lblPopupTitle.Text = "Tambah Barang Baru"; lblPopupTitle.ForeColor = System.Drawing.Color.White; 
            pnlGridContainer.Enabled = false; tableLayoutPanelHeader.Enabled = false;
            PosisiPopupTengah(); pnlPopupContainer.Visible = true; pnlPopupContainer.BringToFront(); txtNamaBarang.Focus();
        }

        /// <summary>
        /// Fills the popup from the stored row and opens it in edit mode. The order of assignments
        /// matters, because setting golongan, the units, konversi and cost fires handlers that
        /// rewrite konversi and the prices; the stored values are written after those fields so
        /// that they win.
        /// </summary>
        private void BukaPopupEdit(int itemID)
        {
            try
            {
                // A missing row leaves the popup closed without any message.
                DataTable dt = DatabaseHelper.ExecuteQuery($"SELECT * FROM Items WHERE ItemID = {itemID}");
                if (dt.Rows.Count > 0)
                {
                    DataRow r = dt.Rows[0];
                    txtKodeBarang.Text = r["Kode_Barang"].ToString(); txtNamaBarang.Text = r["Nama_Barang"].ToString();
                    chkAktif.Checked = r["Is_Active"].ToString() == "1";
                    
                    // A missing or null column shows the item as not on consignment. Setting the
                    // checkbox fires the consignment handler, which writes 0 to the stock minimum
                    // before the stored minimum below replaces it.
                    if (dt.Columns.Contains("Is_Konsinyasi") && r["Is_Konsinyasi"] != DBNull.Value) chkKonsinyasi.Checked = r["Is_Konsinyasi"].ToString() == "1";
                    else chkKonsinyasi.Checked = false;

                    SetComboAntiGhosting(cmbKategori, r["Kategori"].ToString()); SetComboAntiGhosting(cmbGolongan, r["Golongan_Obat"].ToString());
                    txtRak.Text = r["Lokasi_Rak"].ToString(); txtSKU.Text = r["Barcode_SKU"].ToString();
                    
                    string pabrikan = r["Pabrikan"].ToString();
                    // A manufacturer that is not in the list clears the selection rather than
                    // keeping the previous one.
                    int indexPabrikan = cmbPabrikan.FindStringExact(pabrikan);
                    if (indexPabrikan >= 0) { cmbPabrikan.SelectedIndex = indexPabrikan; }
                    else { cmbPabrikan.SelectedIndex = -1; cmbPabrikan.Text = ""; }

                    txtGenerik.Text = r["Nama_Generik"].ToString(); txtDosis.Text = r["Dosis"].ToString();
                    SetComboAntiGhosting(cmbSediaan, r["Bentuk_Sediaan"].ToString());
                    // Setting the units triggers SyncKonversiOtomatis, which may blank konversi;
                    // the stored konversi is written just after.
                    SetComboAntiGhosting(cmbBeli, r["Kemasan_Beli"].ToString()); SetComboAntiGhosting(cmbJual, r["Kemasan_Jual"].ToString());

                    // An empty Konversi is shown as 1.
                    int konv = string.IsNullOrEmpty(r["Konversi"].ToString()) ? 1 : int.Parse(r["Konversi"].ToString());
                    txtKonversi.Text = konv.ToString(); 
                    txtStokMinimal.Text = FormatRibuan(r["Stok_Minimal"]);
                    
                    // Cost is stored per small unit but edited per large unit, so it is multiplied
                    // back: 2,000 with konversi 10 shows as 20,000.
                    txtHargaModal.Text = FormatRibuan(Convert.ToDouble(r["Harga_Modal_Average"]) * konv);
                    // These are written after cost, konversi and golongan, so the stored prices
                    // replace the ones KalkulasiHargaOtomatis just computed.
                    txtEcer.Text = FormatRibuan(r["Harga_Jual_Ecer"]); txtHargaBesar.Text = FormatRibuan(r["Harga_Jual_Besar"]); txtHargaResep.Text = FormatRibuan(r["Harga_Jual_Resep"]);
                    
                    // In edit mode the stock field shows the running total and is locked, and the
                    // batch and expiry fields are locked and blank. The save path ignores opening
                    // stock whenever editItemID is set.
                    txtStokAwal.Enabled = false; txtStokAwal.Text = FormatRibuan(r["Stok_Total"]); lblStokAwal.Text = "Saldo Berjalan (Read-Only)";
                    txtBatch.Enabled = false; txtBatch.Text = "-"; dtpExpired.Enabled = false;
                    dtpExpired.Format = DateTimePickerFormat.Custom; dtpExpired.CustomFormat = " ";

                    lblPopupTitle.Text = "Edit Detail Informasi Barang"; lblPopupTitle.ForeColor = System.Drawing.Color.White;
                    btnSimpan.Text = "🔄 UPDATE"; 
                    pnlGridContainer.Enabled = false; tableLayoutPanelHeader.Enabled = false;
                    PosisiPopupTengah(); pnlPopupContainer.Visible = true; pnlPopupContainer.BringToFront();
                }
            }
            catch (Exception ex) { MessageBox.Show("Error Load Edit: " + ex.Message); }
        }

        /// <summary>
        /// Warns, without blocking, when another item already uses the typed code. In edit mode the
        /// item itself is excluded.
        /// </summary>
        private void CekKodeBarangDuplikat()
        {
            string targetKode = txtKodeBarang.Text.Trim(); if (string.IsNullOrEmpty(targetKode)) return;
            string query = editItemID == 0 ? "SELECT Nama_Barang FROM Items WHERE Kode_Barang = @kode" : $"SELECT Nama_Barang FROM Items WHERE Kode_Barang = @kode AND ItemID != {editItemID}";
            if (AmbilData(query, new NpgsqlParameter("@kode", targetKode)).Rows.Count > 0) new MaterialSnackBar("Kode Barang sudah terdaftar di sistem!", "OK").Show(this);
        }

        /// <summary>
        /// Stopping first makes the timer fire once per pause in typing.
        /// </summary>
        private void SearchTimer_Tick(object sender, EventArgs e) { searchTimer.Stop(); TarikSemuaDataTabel(txtCari.Text); }

        /// <summary>
        /// Clears and refills all six lookup combos. Each source is read in its own try, so a
        /// failing table leaves only its own combo empty. The unit list feeds both the purchase and
        /// sale combos, and only the manufacturer list is sorted.
        /// </summary>
        private void LoadComboBoxes()
        {
            // Clearing drops the current selections, so callers that need them must save and
            // restore them, as TambahKeComboBox does.
            cmbKategori.Items.Clear(); cmbGolongan.Items.Clear(); cmbBeli.Items.Clear(); cmbJual.Items.Clear(); cmbSediaan.Items.Clear(); cmbPabrikan.Items.Clear();
            try { foreach (DataRow r in DatabaseHelper.ExecuteQuery("SELECT Nama_Kategori FROM Kategori").Rows) cmbKategori.Items.Add(r[0].ToString()); } catch { }
            try { foreach (DataRow r in DatabaseHelper.ExecuteQuery("SELECT Nama_Golongan FROM Golongan").Rows) cmbGolongan.Items.Add(r[0].ToString()); } catch { }
            try { foreach (DataRow r in DatabaseHelper.ExecuteQuery("SELECT Nama_Sediaan FROM Sediaan").Rows) cmbSediaan.Items.Add(r[0].ToString()); } catch { }
            
            try { 
                DataTable dtKemasan = DatabaseHelper.ExecuteQuery("SELECT Nama_Kemasan FROM Kemasan"); 
                foreach (DataRow r in dtKemasan.Rows) { cmbBeli.Items.Add(r[0].ToString()); cmbJual.Items.Add(r[0].ToString()); } 
            } catch { }

            try { foreach (DataRow r in DatabaseHelper.ExecuteQuery("SELECT Nama_Pabrikan FROM Pabrikan ORDER BY Nama_Pabrikan ASC").Rows) cmbPabrikan.Items.Add(r[0].ToString()); } catch { }
        }

        /// <summary>
        /// Quick-add for a lookup table: a small modal asks for a name. A name that already exists
        /// (matched without regard to case) is reused in its stored spelling; otherwise it is
        /// inserted and logged. The lists are then reloaded and the value selected.
        /// </summary>
        private void TambahKeComboBox(string tabel, string kolom, ComboBox cmbTarget)
        {
            Form f = new Form() { Width = 300, Height = 150, FormBorderStyle = FormBorderStyle.FixedDialog, Text = "Tambah " + tabel, StartPosition = FormStartPosition.CenterScreen };
            TextBox txt = new TextBox() { Left = 20, Top = 20, Width = 240 };
            Button btn = new Button() { Text = "Simpan", Left = 160, Top = 60, Width = 100, DialogResult = DialogResult.OK };
            f.Controls.Add(txt); f.Controls.Add(btn); f.AcceptButton = btn; 
            // Closing the dialog without pressing Simpan, or entering a blank name, adds nothing.
            if (f.ShowDialog() == DialogResult.OK && !string.IsNullOrWhiteSpace(txt.Text))
            {
                string val = txt.Text.Trim();
                // All six current selections are saved because LoadComboBoxes clears every combo,
                // not just the target.
                string pilihKategori = cmbKategori.Text;
                string pilihGolongan = cmbGolongan.Text;
                string pilihSediaan = cmbSediaan.Text;
                string pilihKemasanBeli = cmbBeli.Text;
                string pilihKemasanJual = cmbJual.Text;
                string pilihPabrikan = cmbPabrikan.Text;

                try
                {
                    // tabel and kolom are placed into the SQL text, which is why they come only
                    // from the fixed quick-add handlers. The typed name itself is bound as @val.
                    DataTable dtCek = AmbilData($"SELECT {kolom} FROM {tabel} WHERE {kolom} ILIKE @val", new NpgsqlParameter("@val", val));
                    if (dtCek.Rows.Count > 0)
                    {
                        string namaSudahAda = dtCek.Rows[0][0].ToString();
                        MessageBox.Show($"Data '{val}' sudah ada di database sebagai '{namaSudahAda}'.\nSilakan pilih dari daftar (Dropdown).", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Example: typing "tablet" when "Tablet" exists selects "Tablet" instead
                        // of adding a second entry.
                        val = namaSudahAda;
                    }
                    else
                    {
                        JalankanPerintah($"INSERT INTO {tabel} ({kolom}) VALUES (@val)", new NpgsqlParameter("@val", val)); 
                        DatabaseHelper.CatatLog("TAMBAH", "MASTER " + tabel.ToUpper(), $"Menambah {tabel} baru (Quick Add): {val}");
                    }

                    // The reload is what makes a newly inserted name appear in the combos.
                    LoadComboBoxes();
                    
                    SetComboAntiGhosting(cmbKategori, pilihKategori);
                    SetComboAntiGhosting(cmbGolongan, pilihGolongan);
                    SetComboAntiGhosting(cmbSediaan, pilihSediaan);
                    SetComboAntiGhosting(cmbBeli, pilihKemasanBeli);
                    SetComboAntiGhosting(cmbJual, pilihKemasanJual);
                    SetComboAntiGhosting(cmbPabrikan, pilihPabrikan);

                    // The target is set last, so the new or matched value overrides the selection
                    // restored just above.
                    SetComboAntiGhosting(cmbTarget, val); 
                } 
                catch(Exception ex) 
                { 
                    MessageBox.Show("Terjadi masalah sistem:\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Runs whether or not anything was added.
            KunciWarnaHeader();
        }
        
        /// <summary>
        /// Selects the entry whose text matches value; with no match it assigns Text instead. It
        /// then forces a repaint.
        /// </summary>
        private void SetComboAntiGhosting(ComboBox cmb, string value)
        {
            // FindStringExact ignores case, so "box" selects "Box".
            int index = cmb.FindStringExact(value);
            if (index >= 0) { cmb.SelectedIndex = index; }
            else { cmb.Text = value; }
            cmb.Invalidate(); cmb.Update();
        }

        /// <summary>
        /// Keeps only the digits of the text, so separators, decimal points and signs are all
        /// dropped: "12,500" gives 12500, "1.5" gives 15 and "-3" gives 3. Blank or digit-free text
        /// gives 0.
        /// </summary>
        private double CleanToDouble(string teks)
        {
            if (string.IsNullOrWhiteSpace(teks)) return 0; string numbersOnly = new string(teks.Where(char.IsDigit).ToArray());
            if (!string.IsNullOrEmpty(numbersOnly)) return Convert.ToDouble(numbersOnly); return 0;
        }

        /// <summary>
        /// Gives each input's border panel a rounded outline that is blue and 2 px while its
        /// control has focus, and grey and 1 px otherwise. A click on the panel moves focus into
        /// the control.
        /// </summary>
        private void SetupModernPanels()
        {
            Panel[] allWrappedBorders = { pnlBorderCariHeader, pnlBorderKodeBarang, pnlBorderNamaBarang, pnlBorderPabrikan, pnlBorderGenerik, pnlBorderDosis, pnlBorderSediaan, pnlBorderKategori, pnlBorderGolongan, pnlBorderRak, pnlBorderSKU, pnlBorderBeli, pnlBorderJual, pnlBorderKonversi, pnlBorderStokMinimal, pnlBorderStokAwal, pnlBorderHargaModal, pnlBorderEcer, pnlBorderHargaBesar, pnlBorderHargaResep, pnlBorderBatch };
            foreach (Panel pnl in allWrappedBorders)
            {
                // Each border panel holds either a TextBox or a ComboBox; a panel holding neither
                // gets no painter.
                TextBox inputTxt = pnl.Controls.OfType<TextBox>().FirstOrDefault(); ComboBox inputCmb = pnl.Controls.OfType<ComboBox>().FirstOrDefault();
                Control inputCtrl = inputTxt != null ? (Control)inputTxt : (Control)inputCmb;

                if (inputCtrl != null)
                {
                    pnl.Paint += (s, e) => {
                        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias; e.Graphics.Clear(Color.White);
                        Color borderColor = inputCtrl.Focused ? Color.FromArgb(41, 128, 185) : Color.FromArgb(204, 204, 204);
                        // The outline is drawn in a rectangle starting 1 px in and 4 px smaller
                        // than the panel, with 8 px corner arcs.
                        int borderThickness = inputCtrl.Focused ? 2 : 1; int r = 8; Rectangle rect = new Rectangle(1, 1, pnl.Width - 4, pnl.Height - 4);
                        using (GraphicsPath path = new GraphicsPath()) {
                            path.AddArc(rect.X, rect.Y, r, r, 180, 90); path.AddArc(rect.Right - r, rect.Y, r, r, 270, 90);
                            path.AddArc(rect.Right - r, rect.Bottom - r, r, r, 0, 90); path.AddArc(rect.X, rect.Bottom - r, r, r, 90, 90);
                            path.CloseFigure();
                            using (Pen p = new Pen(borderColor, borderThickness)) { e.Graphics.DrawPath(p, path); }
                        }
                    };
                    // Focus changes invalidate the panel so the outline colour is repainted.
                    inputCtrl.GotFocus += (s, e) => { pnl.Invalidate(); }; inputCtrl.LostFocus += (s, e) => { pnl.Invalidate(); };
                    pnl.Click += (s, e) => { inputCtrl.Focus(); };
                }
            }
        }

        /// <summary>
        /// Formats a value as a whole number with comma thousands separators for display. Used for
        /// grid cells and price fields.
        /// </summary>
        private string FormatRibuan(object val)
        {
            // Null or blank shows "0". Numbers are formatted directly; text passes through
            // CleanToDouble, so only its digits are kept.
            if (val == null || string.IsNullOrWhiteSpace(val.ToString())) return "0";
            // Example: 12500.4 becomes "12,500" and 12500.6 becomes "12,501".
            if (val is IConvertible && !(val is string)) return Convert.ToDouble(val).ToString("#,##0", CultureInfo.InvariantCulture);
            // Text such as "12,500" is first reduced to 12500, so it formats back to "12,500".
            double num = CleanToDouble(val.ToString()); return num.ToString("#,##0", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns the popup to add mode with a freshly generated code from
        /// DatabaseHelper.GenerateKodeBarang and default values. Clearing the combos and setting
        /// the cost to "0" fires the price handler, which returns early because no golongan is
        /// chosen.
        /// </summary>
        private void ResetForm()
        {
            // An editItemID of 0 is what makes the next save an insert.
            editItemID = 0; txtKodeBarang.Text = DatabaseHelper.GenerateKodeBarang(); txtNamaBarang.Clear(); ;
            cmbKategori.SelectedIndex = -1; cmbGolongan.SelectedIndex = -1; cmbBeli.SelectedIndex = -1; cmbJual.SelectedIndex = -1;
            txtRak.Clear(); txtSKU.Clear(); txtKonversi.Text = "1"; txtStokMinimal.Text = "0"; chkAktif.Checked = true;
            chkKonsinyasi.Checked = false; txtHargaModal.Text = "0"; txtEcer.Text = "0"; txtHargaResep.Text = "0"; txtHargaBesar.Text = "0";
            cmbPabrikan.SelectedIndex = -1; cmbPabrikan.Text = "";
            txtGenerik.Clear(); txtDosis.Clear(); cmbSediaan.SelectedIndex = -1; cmbSediaan.Text = "";
            // Restores the stock, batch and expiry fields that BukaPopupEdit locks and relabels.
            txtStokAwal.Enabled = true; txtStokAwal.Text = "0"; lblStokAwal.Text = "Stok Awal Fisik"; txtBatch.Enabled = true; txtBatch.Clear(); dtpExpired.Enabled = true;
            // The blank custom format is what the save reads as "no expiry chosen".
            dtpExpired.Format = DateTimePickerFormat.Custom; dtpExpired.CustomFormat = " ";
            btnSimpan.Text = "💾 SIMPAN";
        }

        /// <summary>
        /// Validates the form, rejects duplicate codes and SKUs, then inserts or updates the item
        /// in one transaction. For a new item with opening stock, that same transaction also writes
        /// the opening balance, batch, stock card, ledger lines and account balances.
        /// </summary>
        private async void BtnSimpan_Click(object sender, EventArgs e)
        {
            // A save already in progress ignores further clicks until it finishes.
            if (progressBarSave.Visible) return;
            // Code, name and golongan are required; every other field may be empty.
            if (string.IsNullOrEmpty(txtKodeBarang.Text) || string.IsNullOrEmpty(txtNamaBarang.Text) || string.IsNullOrEmpty(cmbGolongan.Text))
            { new MaterialSnackBar("Kode, Nama, dan Golongan Obat wajib diisi!", "OK").Show(this); return; }

            string targetKodeBarang = txtKodeBarang.Text.Trim();
            string targetSKU = txtSKU.Text.Trim();

            // When editing, the item's own row is excluded, so keeping its current code or SKU
            // passes the check.
            string queryKode = editItemID == 0 ? "SELECT Nama_Barang FROM Items WHERE Kode_Barang = @kode" : $"SELECT Nama_Barang FROM Items WHERE Kode_Barang = @kode AND ItemID != {editItemID}";
            if (AmbilData(queryKode, new NpgsqlParameter("@kode", targetKodeBarang)).Rows.Count > 0) { MessageBox.Show("Kode Barang sudah terpakai oleh item lain!", "Gagal", MessageBoxButtons.OK, MessageBoxIcon.Error); KunciWarnaHeader(); return; }
            
            // An empty SKU is not checked and is stored as NULL.
            if (!string.IsNullOrEmpty(targetSKU))
            {
                string querySKU = editItemID == 0 ? "SELECT Nama_Barang FROM Items WHERE Barcode_SKU = @sku" : $"SELECT Nama_Barang FROM Items WHERE Barcode_SKU = @sku AND ItemID != {editItemID}";
                if (AmbilData(querySKU, new NpgsqlParameter("@sku", targetSKU)).Rows.Count > 0) { MessageBox.Show("SKU/Barcode Pabrik sudah terpakai!", "Gagal", MessageBoxButtons.OK, MessageBoxIcon.Error); KunciWarnaHeader(); return; }
            }

            // An empty konversi or one below 1 is saved as 1.
            int konversi = string.IsNullOrEmpty(txtKonversi.Text) ? 1 : (int)CleanToDouble(txtKonversi.Text); if (konversi < 1) konversi = 1;
            // Cost is typed per large unit and stored per small unit: 20,000 with konversi 10 is
            // saved as 2,000.
            double inputHargaModal = CleanToDouble(txtHargaModal.Text); double hppPerSatuanTerkecil = inputHargaModal / konversi;

            // The price fields are saved as shown, whether KalkulasiHargaOtomatis filled them or
            // the user typed them.
            double hargaJualEcerOtomatis = CleanToDouble(txtEcer.Text);
            double hargaJualResepOtomatis = CleanToDouble(txtHargaResep.Text);
            double hargaJualBesarOtomatis = CleanToDouble(txtHargaBesar.Text);

            // Both flags are stored as the integers 1 or 0.
            int isAktif = chkAktif.Checked ? 1 : 0; int isKonsinyasi = chkKonsinyasi.Checked ? 1 : 0;
            
            // Opening stock applies only to a new item; edits pass 0 and never change stock.
            double stokAwal = editItemID == 0 ? CleanToDouble(txtStokAwal.Text) : 0;
            
            // Jika kosong tulis "-"
            string batch = string.IsNullOrWhiteSpace(txtBatch.Text) ? "-" : txtBatch.Text.Trim();
            // A blank picker (Custom format) keeps the fixed default expiry. Once a date is picked
            // the format is Short, and its date part is used.
            DateTime edDate = new DateTime(2099, 12, 31); 
            if (dtpExpired.Format != DateTimePickerFormat.Custom) { edDate = dtpExpired.Value.Date; }

            // TAMPILKAN PROGRESS BAR DAN JEDA WAKTU
            progressBarSave.Visible = true;
            // Showing the bar is what arms the guard at the top of this method for the rest of the
            // save. The await lets the bar paint before the synchronous database work below.
            await Task.Delay(300); // Jeda Asinkron

            try
            {
                // One parameter set serves both the insert and the update: @id carries editItemID
                // and @sawal the opening stock.
                NpgsqlParameter[] param = new NpgsqlParameter[] { 
                    new NpgsqlParameter("@kode", targetKodeBarang), 
                    new NpgsqlParameter("@sku", string.IsNullOrEmpty(targetSKU) ? (object)DBNull.Value : targetSKU),
                    new NpgsqlParameter("@nama", txtNamaBarang.Text.Trim()), 
                    new NpgsqlParameter("@kat", cmbKategori.Text), 
                    new NpgsqlParameter("@golongan", cmbGolongan.Text), 
                    new NpgsqlParameter("@rak", txtRak.Text.Trim()), 
                    new NpgsqlParameter("@pabrikan", cmbPabrikan.Text), 
                    new NpgsqlParameter("@generik", txtGenerik.Text.Trim()),
                    new NpgsqlParameter("@dosis", txtDosis.Text.Trim()), 
                    new NpgsqlParameter("@sediaan", cmbSediaan.Text), 
                    new NpgsqlParameter("@beli", cmbBeli.Text), 
                    new NpgsqlParameter("@jual", cmbJual.Text), 
                    new NpgsqlParameter("@konv", konversi), 
                    new NpgsqlParameter("@stokmin", CleanToDouble(txtStokMinimal.Text)), 
                    new NpgsqlParameter("@hpp", hppPerSatuanTerkecil), 
                    new NpgsqlParameter("@ecer", hargaJualEcerOtomatis), 
                    new NpgsqlParameter("@resep", hargaJualResepOtomatis), 
                    new NpgsqlParameter("@aktif", isAktif), 
                    new NpgsqlParameter("@id", editItemID), 
                    new NpgsqlParameter("@hbesar", hargaJualBesarOtomatis),
                    new NpgsqlParameter("@konsinyasi", isKonsinyasi),
                    new NpgsqlParameter("@sawal", stokAwal)
                };

                // Filled inside the branch below and written to the log only after the commit.
                string logAction = ""; string logDetail = "";

                // One connection and one transaction cover every write of this save, so a failure
                // leaves nothing stored.
                using (var conn = DatabaseHelper.CreateConnection())
                {
                    using (var trx = conn.BeginTransaction())
                    {
                        // An editItemID of 0 means insert; otherwise the row with that id is
                        // updated.
                        if (editItemID == 0)
                        {
                            // INSERT ITEM + STOK SAWAL SEMUA JADI SATU QUERY
                            string q = @"INSERT INTO Items (Kode_Barang, Barcode_SKU, Nama_Barang, Kategori, Golongan_Obat, Lokasi_Rak, 
                               Pabrikan, Nama_Generik, Dosis, Bentuk_Sediaan,
                               Kemasan_Beli, Kemasan_Jual, Konversi, Stok_Minimal, Harga_Modal_Average, 
                               Harga_Jual_Ecer, Harga_Jual_Besar, Harga_Jual_Resep, Is_Active, Stok_Total, Is_Konsinyasi) 
                               VALUES (@kode, @sku, @nama, @kat, @golongan, @rak, @pabrikan, @generik, @dosis, @sediaan, @beli, @jual, @konv, @stokmin, @hpp, @ecer, @hbesar, @resep, @aktif, @sawal, @konsinyasi) RETURNING ItemID";
                            
                            // ExecuteScalar returns the ItemID produced by RETURNING, which links
                            // the opening-stock rows below. Stok_Total is set to the opening stock
                            // directly in the insert.
                            long newId = 0;
                            using (NpgsqlCommand cmd = new NpgsqlCommand(q, conn, trx)) 
                            { 
                                cmd.Parameters.AddRange(param); 
                                newId = Convert.ToInt64(cmd.ExecuteScalar()); 
                            }
                            
                            logAction = "TAMBAH"; 
                            logDetail = $"Menambah data barang baru: {txtNamaBarang.Text.Trim()} (Kode: {targetKodeBarang}, Golongan: {cmbGolongan.Text})";

                            // PENCATATAN KE TABEL SALDO AWAL & KARTU STOK JIKA ADA STOK
                            if (stokAwal > 0 && newId > 0)
                            {
                                // Same fallback-and-override account lookup as the import, but
                                // here it runs inside the transaction.
                                string akunPersediaan = "1104";
                                string akunModal = "3101";
                                using (NpgsqlCommand cmdCoa = new NpgsqlCommand("SELECT Jenis_Transaksi, Kode_Akun FROM Setting_Akun WHERE Jenis_Transaksi IN ('PERSEDIAAN_OBAT', 'AKUN_MODAL_AWAL')", conn, trx)) {
                                    using (var readerCoa = cmdCoa.ExecuteReader()) {
                                        while (readerCoa.Read()) {
                                            if (readerCoa["Jenis_Transaksi"].ToString() == "PERSEDIAAN_OBAT") akunPersediaan = readerCoa["Kode_Akun"].ToString();
                                            if (readerCoa["Jenis_Transaksi"].ToString() == "AKUN_MODAL_AWAL") akunModal = readerCoa["Kode_Akun"].ToString();
                                        }
                                    }
                                }

                                // Stamped to the second with its own prefix, so these entries
                                // differ from those of the import path.
                                string noBuktiSA = "SA-MST-" + DateTime.Now.ToString("yyMMddHHmmss");
                                // Example: 50 units at 2,000 each give 100,000 for the header, the
                                // detail row and both ledger lines.
                                double totalSA = (stokAwal * hppPerSatuanTerkecil);

                                // 1. Simpan SaldoAwal Header
                                using (NpgsqlCommand cmdSA = new NpgsqlCommand("INSERT INTO SaldoAwal (NoBukti, Tanggal, TotalAset, UserID) VALUES (@no, @tgl, @tot, 1)", conn, trx))
                                {
                                    cmdSA.Parameters.AddWithValue("@no", noBuktiSA); cmdSA.Parameters.AddWithValue("@tgl", DateTime.Now); cmdSA.Parameters.AddWithValue("@tot", totalSA);
                                    cmdSA.ExecuteNonQuery();
                                }

                                // 2. Simpan SaldoAwalDetail
                                using (NpgsqlCommand cmdSAD = new NpgsqlCommand("INSERT INTO SaldoAwalDetail (NoBukti, ItemID, No_Batch, Tanggal_Expired, Qty, HPP_Satuan, Subtotal) VALUES (@no, @id, @bat, @ed, @qty, @hpp, @sub)", conn, trx))
                                {
                                    // The detail row is keyed by the same evidence number as the
                                    // header, with batch "-" when none was typed.
                                    cmdSAD.Parameters.AddWithValue("@no", noBuktiSA); cmdSAD.Parameters.AddWithValue("@id", newId); cmdSAD.Parameters.AddWithValue("@bat", batch); 
                                    cmdSAD.Parameters.AddWithValue("@ed", NpgsqlDbType.Date, edDate);
                                    cmdSAD.Parameters.AddWithValue("@qty", stokAwal); cmdSAD.Parameters.AddWithValue("@hpp", hppPerSatuanTerkecil); cmdSAD.Parameters.AddWithValue("@sub", totalSA);
                                    cmdSAD.ExecuteNonQuery();
                                }

                                // 3. Simpan Item_Batches
                                using (NpgsqlCommand cmdBat = new NpgsqlCommand(@"INSERT INTO Item_Batches (ItemID, No_Batch, Tanggal_Expired, Stok_Sisa_Batch, Harga_Beli_Faktur) 
                                                                                VALUES (@id, @bat, @ed, @qty, @hpp) ON CONFLICT (ItemID, No_Batch) DO UPDATE SET Stok_Sisa_Batch = Item_Batches.Stok_Sisa_Batch + @qty, Tanggal_Expired = @ed, Harga_Beli_Faktur = @hpp", conn, trx))
                                {
                                    // Same upsert as the import: a repeated item and batch adds to
                                    // the remaining batch stock.
                                    cmdBat.Parameters.AddWithValue("@id", newId); cmdBat.Parameters.AddWithValue("@bat", batch); 
                                    cmdBat.Parameters.AddWithValue("@ed", NpgsqlDbType.Date, edDate);
                                    cmdBat.Parameters.AddWithValue("@qty", stokAwal); cmdBat.Parameters.AddWithValue("@hpp", hppPerSatuanTerkecil);
                                    cmdBat.ExecuteNonQuery();
                                }

                                // 4. Catat Histori Kartu Stok
                                using (NpgsqlCommand cmdKartu = new NpgsqlCommand("INSERT INTO KartuStok (ItemID, Tipe_Mutasi, Qty_Masuk, Qty_Keluar, Qty_Jual, Keterangan, UserID) VALUES (@id, 'AWAL', @qty, 0, 0, 'Input Master + Saldo Awal', 1)", conn, trx))
                                {
                                    // The stock card records the opening quantity as an incoming
                                    // 'AWAL' movement.
                                    cmdKartu.Parameters.AddWithValue("@id", newId); cmdKartu.Parameters.AddWithValue("@qty", stokAwal);
                                    cmdKartu.ExecuteNonQuery();
                                }

                                // 5. Catat ke Buku Besar Keuangan (Debit Persediaan / Kredit Modal)
                                using (NpgsqlCommand cmdB1 = new NpgsqlCommand("INSERT INTO BukuBesar (Tanggal, NoBukti, Kode_Akun, Debit, Kredit, Keterangan) VALUES (@tgl, @no, @akun, @nom, 0, @ket)", conn, trx)) {
                                    // Debit to the inventory account and credit to the capital
                                    // account for the same total, each followed by an update of
                                    // that account's Saldo_Current in COA.
                                    cmdB1.Parameters.AddWithValue("@tgl", DateTime.Now); cmdB1.Parameters.AddWithValue("@no", noBuktiSA); 
                                    cmdB1.Parameters.AddWithValue("@akun", akunPersediaan); cmdB1.Parameters.AddWithValue("@nom", totalSA); cmdB1.Parameters.AddWithValue("@ket", "Modal Obat: " + targetKodeBarang);
                                    cmdB1.ExecuteNonQuery();
                                }
                                using (NpgsqlCommand cmdC1 = new NpgsqlCommand("UPDATE COA SET Saldo_Current = Saldo_Current + @nom WHERE Kode_Akun = @akun", conn, trx)) { cmdC1.Parameters.AddWithValue("@nom", totalSA); cmdC1.Parameters.AddWithValue("@akun", akunPersediaan); cmdC1.ExecuteNonQuery(); }

                                using (NpgsqlCommand cmdB2 = new NpgsqlCommand("INSERT INTO BukuBesar (Tanggal, NoBukti, Kode_Akun, Debit, Kredit, Keterangan) VALUES (@tgl, @no, @akun, 0, @nom, @ket)", conn, trx)) {
                                    cmdB2.Parameters.AddWithValue("@tgl", DateTime.Now); cmdB2.Parameters.AddWithValue("@no", noBuktiSA); 
                                    cmdB2.Parameters.AddWithValue("@akun", akunModal); cmdB2.Parameters.AddWithValue("@nom", totalSA); cmdB2.Parameters.AddWithValue("@ket", "Modal Obat: " + targetKodeBarang);
                                    cmdB2.ExecuteNonQuery();
                                }
                                using (NpgsqlCommand cmdC2 = new NpgsqlCommand("UPDATE COA SET Saldo_Current = Saldo_Current + @nom WHERE Kode_Akun = @akun", conn, trx)) { cmdC2.Parameters.AddWithValue("@nom", totalSA); cmdC2.Parameters.AddWithValue("@akun", akunModal); cmdC2.ExecuteNonQuery(); }
                            }
                        }
                        else 
                        { 
                            // EDIT MASTER ITEM (STOK SAWAL TIDAK BERUBAH DI SINI)
                            DataTable oldData = new DataTable();
                            // The stored row is read before the update so the log can list what
                            // changed.
                            using (NpgsqlCommand cmdGet = new NpgsqlCommand($"SELECT * FROM Items WHERE ItemID = {editItemID}", conn, trx)) {
                                using (var readerOld = cmdGet.ExecuteReader()) { oldData.Load(readerOld); }
                            }

                            // Collects labels such as "Rak (A1 ➔ B2), " for the log detail.
                            string perubahan = "";
                            // Only the name, category, golongan, rack, both units and the retail
                            // price are compared; other edited fields are saved without appearing
                            // in the log text.
                            if (oldData.Rows.Count > 0) {
                                DataRow old = oldData.Rows[0];
                                if (old["Nama_Barang"].ToString() != txtNamaBarang.Text.Trim()) perubahan += "Nama, ";
                                if (old["Kategori"].ToString() != cmbKategori.Text) perubahan += $"Kategori ({old["Kategori"]} ➔ {cmbKategori.Text}), ";
                                if (old["Golongan_Obat"].ToString() != cmbGolongan.Text) perubahan += $"Golongan ({old["Golongan_Obat"]} ➔ {cmbGolongan.Text}), ";
                                if (old["Lokasi_Rak"].ToString() != txtRak.Text.Trim()) perubahan += $"Rak ({old["Lokasi_Rak"]} ➔ {txtRak.Text.Trim()}), ";
                                if (old["Kemasan_Beli"].ToString() != cmbBeli.Text) perubahan += "Kmsn Beli, ";
                                if (old["Kemasan_Jual"].ToString() != cmbJual.Text) perubahan += "Kmsn Jual, ";
                                
                                // A null stored retail price is compared as 0.
                                double ecOld = old["Harga_Jual_Ecer"] != DBNull.Value ? Convert.ToDouble(old["Harga_Jual_Ecer"]) : 0;
                                if (ecOld != hargaJualEcerOtomatis) perubahan += "Hrg Ecer, ";
                            }

                            logAction = "EDIT"; 
                            logDetail = $"Mengedit data barang: {txtNamaBarang.Text.Trim()} (Kode: {targetKodeBarang}).";
                            // The trailing ", " left by the last appended change is trimmed.
                            if (!string.IsNullOrEmpty(perubahan)) logDetail += " Perubahan: " + perubahan.TrimEnd(',', ' ');

                            // Stok_Total is not in the SET list, so edits never change stock.
                            string q = @"UPDATE Items SET 
                                    Kode_Barang=@kode, Barcode_SKU=@sku, Nama_Barang=@nama, Kategori=@kat, Golongan_Obat=@golongan, Lokasi_Rak=@rak,
                                    Pabrikan=@pabrikan, Nama_Generik=@generik, Dosis=@dosis, Bentuk_Sediaan=@sediaan,
                                    Kemasan_Beli=@beli, Kemasan_Jual=@jual, Konversi=@konv, Stok_Minimal=@stokmin, Harga_Modal_Average=@hpp, 
                                    Harga_Jual_Ecer=@ecer, Harga_Jual_Besar=@hbesar, Harga_Jual_Resep=@resep, Is_Active=@aktif, Is_Konsinyasi=@konsinyasi 
                                    WHERE ItemID=@id";

                            // Reuses the shared parameter array, with @id pointing at the edited
                            // row.
                            using (NpgsqlCommand cmd = new NpgsqlCommand(q, conn, trx)) { cmd.Parameters.AddRange(param); cmd.ExecuteNonQuery(); }
                        }
                        // Reached only if every command succeeded. An exception skips this line,
                        // and the transaction is disposed uncommitted when its using block ends.
                        trx.Commit();
                    }
                }

                // Logging runs after the commit, outside the transaction.
                DatabaseHelper.CatatLog(logAction, "MASTER BARANG", logDetail);
                new MaterialSnackBar("Informasi Master Barang Berhasil Disimpan!", "OK").Show(this);
                
                // TUTUP POPUP
                btnBatal.PerformClick(); 
                
                // Reloads the current page with the current search so the saved item shows.
                TarikSemuaDataTabel(txtCari.Text);
            }
            catch (Exception ex) { MessageBox.Show("Error saat menyimpan data: " + ex.Message); }
            finally 
            { 
                // Runs on both success and failure, clearing the busy flag so the next save is
                // allowed.
                progressBarSave.Visible = false;
                KunciWarnaHeader(); 
            }
        }

        /// <summary>
        /// Reapplies the screen's fixed colours, title text, font, icon, popup styling and button
        /// types. It is public and called after most dialogs and state changes, so anything that
        /// changed them in between is overwritten.
        /// </summary>
        public void KunciWarnaHeader()
        {
            this.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            pnlMainBackground.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            tableLayoutPanelHeader.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            pnlSearchWrapper.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            pnlButtonWrapper.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            pnlHeaderSpacer.BackColor = System.Drawing.Color.Transparent;
            pnlGridContainer.BackColor = System.Drawing.Color.White; pnlGridFooter.BackColor = System.Drawing.Color.White;
            pnlPagingControls.BackColor = System.Drawing.Color.White; dgvData.BackgroundColor = System.Drawing.Color.White;
            lblPaginationInfo.BackColor = System.Drawing.Color.White;
            // The title's leading spaces leave room for the 48 px icon, since the text and the
            // image are both aligned middle-left.
            lblTitle.BackColor = System.Drawing.Color.Transparent; lblTitle.Text = "        Data Barang"; lblTitle.Font = new System.Drawing.Font("Roboto", 18f, System.Drawing.FontStyle.Bold); lblTitle.TextAlign = ContentAlignment.MiddleLeft; lblTitle.ImageAlign = ContentAlignment.MiddleLeft;
            try
            {
                // The icon is loaded from an Icons folder beside the executable. If it is missing
                // or fails to load, the current image stays.
                string iconPath = System.IO.Path.Combine(System.IO.Path.Combine(Application.StartupPath, "Icons"), "icon_masterbarang.png");
                if (System.IO.File.Exists(iconPath))
                    using (Image sumberIcon = Image.FromFile(iconPath))
                    {
                        // The new 48 x 48 bitmap is a separate copy, so the file image can be
                        // disposed by the using block. The previous title image is disposed after
                        // it has been replaced.
                        Image iconLama = lblTitle.Image;
                        lblTitle.Image = new Bitmap(sumberIcon, new Size(48, 48));
                        if (iconLama != null) iconLama.Dispose();
                    }
            }
            catch { }

            // The popup header colour set here replaces the dark colour given in the designer.
            pnlPopupContainer.BackColor = System.Drawing.Color.White; pnlPopupHeader.BackColor = System.Drawing.Color.FromArgb(34, 113, 177);
            lblPopupTitle.ForeColor = System.Drawing.Color.White; lblPopupTitle.BackColor = System.Drawing.Color.Transparent;
            lblPopupTitle.Font = new System.Drawing.Font("Segoe UI", 16f, System.Drawing.FontStyle.Bold);
            pnlPopupBody.BackColor = System.Drawing.Color.White; pnlPopupFooter.BackColor = System.Drawing.Color.FromArgb(248, 249, 250);

            // Every popup input border is reset to white on each call.
            Panel[] allBorders = { pnlBorderKodeBarang, pnlBorderNamaBarang, pnlBorderPabrikan, pnlBorderGenerik, pnlBorderDosis, pnlBorderSediaan, pnlBorderKategori, pnlBorderGolongan, pnlBorderRak, pnlBorderSKU, pnlBorderBeli, pnlBorderJual, pnlBorderKonversi, pnlBorderStokMinimal, pnlBorderStokAwal, pnlBorderHargaModal, pnlBorderEcer, pnlBorderHargaBesar, pnlBorderHargaResep, pnlBorderBatch };
            foreach (Panel pnl in allBorders) { if (pnl != null) pnl.BackColor = Color.White; }
            if (pnlWrapCariHeader != null) pnlWrapCariHeader.BackColor = Color.FromArgb(243, 244, 246);

            btnTambahBarang.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained; btnImportObat.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined; btnDownloadTemplate.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            btnSimpan.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained; btnBatal.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined; btnBarcode.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;

            // The quick-add buttons are fixed at 40 x 36 with AutoSize turned off.
            MaterialSkin.Controls.MaterialButton[] quickAddBtns = { btnTambahKategori, btnTambahGolongan, btnTambahBeli, btnTambahJual, btnTambahSediaan, btnTambahPabrikan };
            foreach (MaterialSkin.Controls.MaterialButton btn in quickAddBtns) { btn.AutoSize = false; btn.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined; btn.Size = new System.Drawing.Size(40, 36); }
        }

        /// <summary>
        /// Disposes the designer container, which owns the tooltip. The search timer is disposed by
        /// the Disposed handler set in the constructor.
        /// </summary>
        protected override void Dispose(bool disposing) { if (disposing && components != null) { components.Dispose(); } base.Dispose(disposing); }

        /// <summary>
        /// Designer layout of the fixed controls: a background panel holds the three-column header
        /// (title sized to content, search filling, 400 px for buttons), a spacer, the grid card
        /// with its paging footer, and the hidden popup with a header, a scrolling body and a
        /// footer. The body's checkboxes, quick-add buttons and expiry picker line up with the
        /// positions SetLocationAndSize sets in the constructor; for example, the manufacturer's +
        /// button at x 340 sits beside its 300 px combo starting at x 30.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTipHint = new System.Windows.Forms.ToolTip(this.components);
            this.pnlMainBackground = new System.Windows.Forms.Panel();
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
            this.pnlButtonWrapper = new System.Windows.Forms.Panel();
            this.btnDownloadTemplate = new MaterialSkin.Controls.MaterialButton();
            this.btnImportObat = new MaterialSkin.Controls.MaterialButton();
            this.btnTambahBarang = new MaterialSkin.Controls.MaterialButton();
            this.pnlPopupContainer = new System.Windows.Forms.Panel();
            this.pnlPopupBody = new System.Windows.Forms.Panel();
            this.chkKonsinyasi = new MaterialSkin.Controls.MaterialCheckbox();
            this.chkAktif = new MaterialSkin.Controls.MaterialCheckbox();
            this.btnTambahPabrikan = new MaterialSkin.Controls.MaterialButton();
            this.btnTambahSediaan = new MaterialSkin.Controls.MaterialButton();
            this.btnTambahKategori = new MaterialSkin.Controls.MaterialButton();
            this.btnTambahGolongan = new MaterialSkin.Controls.MaterialButton();
            this.btnTambahBeli = new MaterialSkin.Controls.MaterialButton();
            this.btnTambahJual = new MaterialSkin.Controls.MaterialButton();
            this.lblLabelExpired = new System.Windows.Forms.Label();
            this.dtpExpired = new System.Windows.Forms.DateTimePicker();
            this.pnlPopupFooter = new System.Windows.Forms.Panel();
            this.btnBarcode = new MaterialSkin.Controls.MaterialButton();
            this.btnBatal = new MaterialSkin.Controls.MaterialButton();
            this.btnSimpan = new MaterialSkin.Controls.MaterialButton();
            this.progressBarSave = new MaterialSkin.Controls.MaterialProgressBar();
            this.pnlPopupHeader = new System.Windows.Forms.Panel();
            this.lblPopupTitle = new System.Windows.Forms.Label();
            this.pnlMainBackground.SuspendLayout();
            this.pnlGridContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.pnlGridFooter.SuspendLayout();
            this.pnlPagingControls.SuspendLayout();
            this.tableLayoutPanelHeader.SuspendLayout();
            this.pnlButtonWrapper.SuspendLayout();
            this.pnlPopupContainer.SuspendLayout();
            this.pnlPopupBody.SuspendLayout();
            this.pnlPopupFooter.SuspendLayout();
            this.pnlPopupHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMainBackground
            // 
            this.pnlMainBackground.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.pnlMainBackground.Controls.Add(this.pnlGridContainer);
            this.pnlMainBackground.Controls.Add(this.pnlHeaderSpacer);
            this.pnlMainBackground.Controls.Add(this.tableLayoutPanelHeader);
            this.pnlMainBackground.Controls.Add(this.pnlPopupContainer);
            this.pnlMainBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainBackground.Location = new System.Drawing.Point(3, 64);
            this.pnlMainBackground.Name = "pnlMainBackground";
            this.pnlMainBackground.Padding = new System.Windows.Forms.Padding(20);
            this.pnlMainBackground.Size = new System.Drawing.Size(1274, 701);
            this.pnlMainBackground.TabIndex = 0;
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
            this.pnlGridContainer.Size = new System.Drawing.Size(1234, 576);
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
            this.dgvData.Size = new System.Drawing.Size(1210, 502);
            this.dgvData.TabIndex = 0;
            // 
            // pnlGridFooter
            // 
            this.pnlGridFooter.Controls.Add(this.lblPaginationInfo);
            this.pnlGridFooter.Controls.Add(this.pnlPagingControls);
            this.pnlGridFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlGridFooter.Location = new System.Drawing.Point(12, 514);
            this.pnlGridFooter.Name = "pnlGridFooter";
            this.pnlGridFooter.Size = new System.Drawing.Size(1210, 50);
            this.pnlGridFooter.TabIndex = 1;
            // 
            // lblPaginationInfo
            // 
            this.lblPaginationInfo.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblPaginationInfo.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblPaginationInfo.ForeColor = System.Drawing.Color.Gray;
            this.lblPaginationInfo.Location = new System.Drawing.Point(810, 0);
            this.lblPaginationInfo.Name = "lblPaginationInfo";
            this.lblPaginationInfo.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.lblPaginationInfo.Size = new System.Drawing.Size(400, 50);
            this.lblPaginationInfo.TabIndex = 1;
            this.lblPaginationInfo.Text = "Menampilkan 1-15 dari 150 obat";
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
            // pnlHeaderSpacer
            // 
            this.pnlHeaderSpacer.BackColor = System.Drawing.Color.Transparent;
            this.pnlHeaderSpacer.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeaderSpacer.Location = new System.Drawing.Point(20, 90);
            this.pnlHeaderSpacer.Name = "pnlHeaderSpacer";
            this.pnlHeaderSpacer.Size = new System.Drawing.Size(1234, 15);
            this.pnlHeaderSpacer.TabIndex = 3;
            // 
            // tableLayoutPanelHeader
            // 
            this.tableLayoutPanelHeader.ColumnCount = 3;
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 400F));
            this.tableLayoutPanelHeader.Controls.Add(this.lblTitle, 0, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.pnlSearchWrapper, 1, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.pnlButtonWrapper, 2, 0);
            this.tableLayoutPanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelHeader.Location = new System.Drawing.Point(20, 20);
            this.tableLayoutPanelHeader.Name = "tableLayoutPanelHeader";
            this.tableLayoutPanelHeader.RowCount = 1;
            this.tableLayoutPanelHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelHeader.Size = new System.Drawing.Size(1234, 70);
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
            this.lblTitle.Size = new System.Drawing.Size(215, 70);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "         Data Barang";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlSearchWrapper
            // 
            this.pnlSearchWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSearchWrapper.Location = new System.Drawing.Point(224, 3);
            this.pnlSearchWrapper.Name = "pnlSearchWrapper";
            this.pnlSearchWrapper.Padding = new System.Windows.Forms.Padding(10, 15, 20, 10);
            this.pnlSearchWrapper.Size = new System.Drawing.Size(607, 64);
            this.pnlSearchWrapper.TabIndex = 1;
            // 
            // pnlButtonWrapper
            // 
            this.pnlButtonWrapper.Controls.Add(this.btnDownloadTemplate);
            this.pnlButtonWrapper.Controls.Add(this.btnImportObat);
            this.pnlButtonWrapper.Controls.Add(this.btnTambahBarang);
            this.pnlButtonWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlButtonWrapper.Location = new System.Drawing.Point(837, 3);
            this.pnlButtonWrapper.Name = "pnlButtonWrapper";
            this.pnlButtonWrapper.Size = new System.Drawing.Size(394, 64);
            this.pnlButtonWrapper.TabIndex = 2;
            // 
            // btnDownloadTemplate
            // 
            this.btnDownloadTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDownloadTemplate.AutoSize = false;
            this.btnDownloadTemplate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnDownloadTemplate.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnDownloadTemplate.Depth = 0;
            this.btnDownloadTemplate.HighEmphasis = true;
            this.btnDownloadTemplate.Icon = null;
            this.btnDownloadTemplate.Location = new System.Drawing.Point(5, 14);
            this.btnDownloadTemplate.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnDownloadTemplate.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnDownloadTemplate.Name = "btnDownloadTemplate";
            this.btnDownloadTemplate.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnDownloadTemplate.Size = new System.Drawing.Size(45, 39);
            this.btnDownloadTemplate.TabIndex = 4;
            this.btnDownloadTemplate.Text = "📥";
            this.btnDownloadTemplate.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            this.btnDownloadTemplate.UseAccentColor = false;
            // 
            // btnImportObat
            // 
            this.btnImportObat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImportObat.AutoSize = false;
            this.btnImportObat.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnImportObat.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnImportObat.Depth = 0;
            this.btnImportObat.HighEmphasis = true;
            this.btnImportObat.Icon = null;
            this.btnImportObat.Location = new System.Drawing.Point(58, 14);
            this.btnImportObat.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnImportObat.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnImportObat.Name = "btnImportObat";
            this.btnImportObat.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnImportObat.Size = new System.Drawing.Size(45, 39);
            this.btnImportObat.TabIndex = 3;
            this.btnImportObat.Text = "📤";
            this.btnImportObat.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            this.btnImportObat.UseAccentColor = false;
            // 
            // btnTambahBarang
            // 
            this.btnTambahBarang.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTambahBarang.AutoSize = false;
            this.btnTambahBarang.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnTambahBarang.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnTambahBarang.Depth = 0;
            this.btnTambahBarang.HighEmphasis = true;
            this.btnTambahBarang.Icon = null;
            this.btnTambahBarang.Location = new System.Drawing.Point(111, 14);
            this.btnTambahBarang.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnTambahBarang.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnTambahBarang.Name = "btnTambahBarang";
            this.btnTambahBarang.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnTambahBarang.Size = new System.Drawing.Size(274, 39);
            this.btnTambahBarang.TabIndex = 2;
            this.btnTambahBarang.Text = "➕ Tambah Barang Baru";
            this.btnTambahBarang.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnTambahBarang.UseAccentColor = false;
            // 
            // pnlPopupContainer
            // 
            this.pnlPopupContainer.BackColor = System.Drawing.Color.White;
            this.pnlPopupContainer.Controls.Add(this.pnlPopupBody);
            this.pnlPopupContainer.Controls.Add(this.pnlPopupFooter);
            this.pnlPopupContainer.Controls.Add(this.pnlPopupHeader);
            this.pnlPopupContainer.Location = new System.Drawing.Point(140, 10);
            this.pnlPopupContainer.Name = "pnlPopupContainer";
            this.pnlPopupContainer.Size = new System.Drawing.Size(820, 650);
            this.pnlPopupContainer.TabIndex = 2;
            this.pnlPopupContainer.Visible = false;
            // 
            // pnlPopupBody
            // 
            this.pnlPopupBody.AutoScroll = true;
            this.pnlPopupBody.Controls.Add(this.chkKonsinyasi);
            this.pnlPopupBody.Controls.Add(this.chkAktif);
            this.pnlPopupBody.Controls.Add(this.btnTambahPabrikan);
            this.pnlPopupBody.Controls.Add(this.btnTambahSediaan);
            this.pnlPopupBody.Controls.Add(this.btnTambahKategori);
            this.pnlPopupBody.Controls.Add(this.btnTambahGolongan);
            this.pnlPopupBody.Controls.Add(this.btnTambahBeli);
            this.pnlPopupBody.Controls.Add(this.btnTambahJual);
            this.pnlPopupBody.Controls.Add(this.lblLabelExpired);
            this.pnlPopupBody.Controls.Add(this.dtpExpired);
            this.pnlPopupBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPopupBody.Location = new System.Drawing.Point(0, 60);
            this.pnlPopupBody.Name = "pnlPopupBody";
            this.pnlPopupBody.Padding = new System.Windows.Forms.Padding(30);
            this.pnlPopupBody.Size = new System.Drawing.Size(820, 520);
            this.pnlPopupBody.TabIndex = 1;
            // 
            // chkKonsinyasi
            // 
            this.chkKonsinyasi.AutoSize = true;
            this.chkKonsinyasi.Depth = 0;
            this.chkKonsinyasi.Location = new System.Drawing.Point(30, 20);
            this.chkKonsinyasi.Margin = new System.Windows.Forms.Padding(0);
            this.chkKonsinyasi.MouseLocation = new System.Drawing.Point(-1, -1);
            this.chkKonsinyasi.MouseState = MaterialSkin.MouseState.HOVER;
            this.chkKonsinyasi.Name = "chkKonsinyasi";
            this.chkKonsinyasi.ReadOnly = false;
            this.chkKonsinyasi.Ripple = true;
            this.chkKonsinyasi.Size = new System.Drawing.Size(233, 37);
            this.chkKonsinyasi.TabIndex = 24;
            this.chkKonsinyasi.Text = "Barang Titipan / Konsinyasi";
            // 
            // chkAktif
            // 
            this.chkAktif.AutoSize = true;
            this.chkAktif.Checked = true;
            this.chkAktif.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAktif.Depth = 0;
            this.chkAktif.Location = new System.Drawing.Point(692, 20);
            this.chkAktif.Margin = new System.Windows.Forms.Padding(0);
            this.chkAktif.MouseLocation = new System.Drawing.Point(-1, -1);
            this.chkAktif.MouseState = MaterialSkin.MouseState.HOVER;
            this.chkAktif.Name = "chkAktif";
            this.chkAktif.ReadOnly = false;
            this.chkAktif.Ripple = true;
            this.chkAktif.Size = new System.Drawing.Size(68, 37);
            this.chkAktif.TabIndex = 23;
            this.chkAktif.Text = "Aktif";
            // 
            // btnTambahPabrikan
            // 
            this.btnTambahPabrikan.AutoSize = false;
            this.btnTambahPabrikan.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnTambahPabrikan.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Dense;
            this.btnTambahPabrikan.Depth = 0;
            this.btnTambahPabrikan.HighEmphasis = true;
            this.btnTambahPabrikan.Icon = null;
            this.btnTambahPabrikan.Location = new System.Drawing.Point(340, 175);
            this.btnTambahPabrikan.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnTambahPabrikan.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnTambahPabrikan.Name = "btnTambahPabrikan";
            this.btnTambahPabrikan.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnTambahPabrikan.Size = new System.Drawing.Size(40, 40);
            this.btnTambahPabrikan.TabIndex = 0;
            this.btnTambahPabrikan.Text = "+";
            this.btnTambahPabrikan.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            this.btnTambahPabrikan.UseAccentColor = false;
            // 
            // btnTambahSediaan
            // 
            this.btnTambahSediaan.AutoSize = false;
            this.btnTambahSediaan.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnTambahSediaan.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Dense;
            this.btnTambahSediaan.Depth = 0;
            this.btnTambahSediaan.HighEmphasis = true;
            this.btnTambahSediaan.Icon = null;
            this.btnTambahSediaan.Location = new System.Drawing.Point(720, 260);
            this.btnTambahSediaan.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnTambahSediaan.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnTambahSediaan.Name = "btnTambahSediaan";
            this.btnTambahSediaan.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnTambahSediaan.Size = new System.Drawing.Size(40, 40);
            this.btnTambahSediaan.TabIndex = 0;
            this.btnTambahSediaan.Text = "+";
            this.btnTambahSediaan.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            this.btnTambahSediaan.UseAccentColor = false;
            // 
            // btnTambahKategori
            // 
            this.btnTambahKategori.AutoSize = false;
            this.btnTambahKategori.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnTambahKategori.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Dense;
            this.btnTambahKategori.Depth = 0;
            this.btnTambahKategori.HighEmphasis = true;
            this.btnTambahKategori.Icon = null;
            this.btnTambahKategori.Location = new System.Drawing.Point(340, 345);
            this.btnTambahKategori.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnTambahKategori.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnTambahKategori.Name = "btnTambahKategori";
            this.btnTambahKategori.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnTambahKategori.Size = new System.Drawing.Size(40, 40);
            this.btnTambahKategori.TabIndex = 0;
            this.btnTambahKategori.Text = "+";
            this.btnTambahKategori.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            this.btnTambahKategori.UseAccentColor = false;
            // 
            // btnTambahGolongan
            // 
            this.btnTambahGolongan.AutoSize = false;
            this.btnTambahGolongan.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnTambahGolongan.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Dense;
            this.btnTambahGolongan.Depth = 0;
            this.btnTambahGolongan.HighEmphasis = true;
            this.btnTambahGolongan.Icon = null;
            this.btnTambahGolongan.Location = new System.Drawing.Point(720, 345);
            this.btnTambahGolongan.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnTambahGolongan.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnTambahGolongan.Name = "btnTambahGolongan";
            this.btnTambahGolongan.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnTambahGolongan.Size = new System.Drawing.Size(40, 40);
            this.btnTambahGolongan.TabIndex = 0;
            this.btnTambahGolongan.Text = "+";
            this.btnTambahGolongan.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            this.btnTambahGolongan.UseAccentColor = false;
            // 
            // btnTambahBeli
            // 
            this.btnTambahBeli.AutoSize = false;
            this.btnTambahBeli.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnTambahBeli.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Dense;
            this.btnTambahBeli.Depth = 0;
            this.btnTambahBeli.HighEmphasis = true;
            this.btnTambahBeli.Icon = null;
            this.btnTambahBeli.Location = new System.Drawing.Point(340, 515);
            this.btnTambahBeli.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnTambahBeli.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnTambahBeli.Name = "btnTambahBeli";
            this.btnTambahBeli.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnTambahBeli.Size = new System.Drawing.Size(40, 40);
            this.btnTambahBeli.TabIndex = 0;
            this.btnTambahBeli.Text = "+";
            this.btnTambahBeli.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            this.btnTambahBeli.UseAccentColor = false;
            // 
            // btnTambahJual
            // 
            this.btnTambahJual.AutoSize = false;
            this.btnTambahJual.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnTambahJual.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Dense;
            this.btnTambahJual.Depth = 0;
            this.btnTambahJual.HighEmphasis = true;
            this.btnTambahJual.Icon = null;
            this.btnTambahJual.Location = new System.Drawing.Point(720, 515);
            this.btnTambahJual.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnTambahJual.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnTambahJual.Name = "btnTambahJual";
            this.btnTambahJual.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnTambahJual.Size = new System.Drawing.Size(40, 40);
            this.btnTambahJual.TabIndex = 0;
            this.btnTambahJual.Text = "+";
            this.btnTambahJual.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            this.btnTambahJual.UseAccentColor = false;
            // 
            // lblLabelExpired
            // 
            this.lblLabelExpired.AutoSize = true;
            this.lblLabelExpired.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblLabelExpired.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblLabelExpired.Location = new System.Drawing.Point(587, 835);
            this.lblLabelExpired.Name = "lblLabelExpired";
            this.lblLabelExpired.Size = new System.Drawing.Size(118, 17);
            this.lblLabelExpired.TabIndex = 28;
            this.lblLabelExpired.Text = "Expired (Opsional)";
            // 
            // dtpExpired
            // 
            this.dtpExpired.CustomFormat = " ";
            this.dtpExpired.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.dtpExpired.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpExpired.Location = new System.Drawing.Point(590, 858);
            this.dtpExpired.Name = "dtpExpired";
            this.dtpExpired.Size = new System.Drawing.Size(170, 29);
            this.dtpExpired.TabIndex = 27;
            // 
            // pnlPopupFooter
            // 
            this.pnlPopupFooter.BackColor = System.Drawing.Color.FromArgb(248, 249, 250);
            this.pnlPopupFooter.Controls.Add(this.btnBarcode);
            this.pnlPopupFooter.Controls.Add(this.btnBatal);
            this.pnlPopupFooter.Controls.Add(this.btnSimpan);
            this.pnlPopupFooter.Controls.Add(this.progressBarSave);
            this.pnlPopupFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPopupFooter.Location = new System.Drawing.Point(0, 580);
            this.pnlPopupFooter.Name = "pnlPopupFooter";
            this.pnlPopupFooter.Size = new System.Drawing.Size(820, 70);
            this.pnlPopupFooter.TabIndex = 2;
            // 
            // btnBarcode
            // 
            this.btnBarcode.AutoSize = false;
            this.btnBarcode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnBarcode.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnBarcode.Depth = 0;
            this.btnBarcode.HighEmphasis = true;
            this.btnBarcode.Icon = null;
            this.btnBarcode.Location = new System.Drawing.Point(30, 15);
            this.btnBarcode.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnBarcode.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnBarcode.Name = "btnBarcode";
            this.btnBarcode.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnBarcode.Size = new System.Drawing.Size(182, 36);
            this.btnBarcode.TabIndex = 0;
            this.btnBarcode.Text = "BUAT BARCODE";
            this.btnBarcode.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            this.btnBarcode.UseAccentColor = false;
            // 
            // btnBatal
            // 
            this.btnBatal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBatal.AutoSize = false;
            this.btnBatal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnBatal.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnBatal.Depth = 0;
            this.btnBatal.HighEmphasis = true;
            this.btnBatal.Icon = null;
            this.btnBatal.Location = new System.Drawing.Point(525, 15);
            this.btnBatal.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnBatal.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnBatal.Name = "btnBatal";
            this.btnBatal.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnBatal.Size = new System.Drawing.Size(116, 36);
            this.btnBatal.TabIndex = 1;
            this.btnBatal.Text = "BATAL";
            this.btnBatal.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            this.btnBatal.UseAccentColor = false;
            // 
            // btnSimpan
            // 
            this.btnSimpan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSimpan.AutoSize = false;
            this.btnSimpan.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSimpan.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnSimpan.Depth = 0;
            this.btnSimpan.HighEmphasis = true;
            this.btnSimpan.Icon = null;
            this.btnSimpan.Location = new System.Drawing.Point(647, 15);
            this.btnSimpan.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnSimpan.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnSimpan.Name = "btnSimpan";
            this.btnSimpan.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnSimpan.Size = new System.Drawing.Size(140, 36);
            this.btnSimpan.TabIndex = 2;
            this.btnSimpan.Text = "💾 SIMPAN DB";
            this.btnSimpan.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnSimpan.UseAccentColor = true;
            // 
            // progressBarSave
            // 
            this.progressBarSave.Depth = 0;
            this.progressBarSave.Dock = System.Windows.Forms.DockStyle.Top;
            this.progressBarSave.Location = new System.Drawing.Point(0, 0);
            this.progressBarSave.MouseState = MaterialSkin.MouseState.HOVER;
            this.progressBarSave.Name = "progressBarSave";
            this.progressBarSave.Size = new System.Drawing.Size(820, 5);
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
            this.pnlPopupHeader.Size = new System.Drawing.Size(820, 60);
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
            this.lblPopupTitle.Size = new System.Drawing.Size(820, 60);
            this.lblPopupTitle.TabIndex = 0;
            this.lblPopupTitle.Text = "Tambah Barang Baru";
            this.lblPopupTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Frm_MasterBarang
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.ClientSize = new System.Drawing.Size(1280, 768);
            this.Controls.Add(this.pnlMainBackground);
            this.Name = "Frm_MasterBarang";
            this.Text = "Master Data Barang";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.pnlMainBackground.ResumeLayout(false);
            this.pnlGridContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.pnlGridFooter.ResumeLayout(false);
            this.pnlPagingControls.ResumeLayout(false);
            this.pnlPagingControls.PerformLayout();
            this.tableLayoutPanelHeader.ResumeLayout(false);
            this.tableLayoutPanelHeader.PerformLayout();
            this.pnlButtonWrapper.ResumeLayout(false);
            this.pnlPopupContainer.ResumeLayout(false);
            this.pnlPopupBody.ResumeLayout(false);
            this.pnlPopupBody.PerformLayout();
            this.pnlPopupFooter.ResumeLayout(false);
            this.pnlPopupHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
