/*
 * Shows a purchase report window. It reads posted purchase invoices from a PostgreSQL database
 * through DatabaseHelper and, depending on the chosen report type, fills a grid or a column chart
 * and sums five metric cards. The date pickers, supplier box, sub-filter box and search box each
 * call LoadDataDinamis again. The search box waits for a 300 ms pause in typing before it does.
 * The report type's index drives both the column layout built by SetupGridDinamis and the query
 * branch in LoadDataDinamis, so the two must stay matched by index. The Excel, print, PDF and
 * share handlers read what is already in the grid and the cards rather than querying again.
 * Printing keeps its page state in fields that ResetPrintEngine clears at the start of each print
 * job.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using Npgsql;
using System.Data;
using System.IO;
using MaterialSkin;
using MaterialSkin.Controls;
using ClosedXML.Excel;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Diagnostics;
using System.Globalization;
using Font = System.Drawing.Font;
using Rectangle = System.Drawing.Rectangle;
using Image = System.Drawing.Image;

// Tambahkan using Helper
using GalsaNo.Helpers;

namespace GalsaNo
{
    public class Frm_LaporanPembelian_Baru : MaterialForm
    {
        /// <summary>
        /// Index of the next grid row to print. It survives between PrintPage calls, so each page
        /// carries on from the row where the previous page stopped.
        /// </summary>
        private int printCurrentRowIndex = 0;
        /// <summary>
        /// Page number drawn in the footer. It goes up each time a page ends with more rows still
        /// to print.
        /// </summary>
        private int printPageNumber = 1;
        /// <summary>
        /// Zero means the page count is not yet known. The first PrintPage call of a job simulates
        /// the row layout to fill it in, and ResetPrintEngine sets it back to zero.
        /// </summary>
        private int printTotalPages = 0;
        private bool isSummaryPrinted = false;
        /// <summary>
        /// Store name used in the print, PDF and share headings. It keeps this default unless
        /// AmbilNamaToko reads a row from SettingToko, which replaces it in upper case.
        /// </summary>
        private string namaTokoDinamis = "GALSANO APOTEK";

        private System.ComponentModel.IContainer components = null;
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
        private Panel pnlCari;
        private Label lblCari;
        private TextBox txtCari;
        private Panel pnlSupplier;
        private Label lblFilterSupplier;
        private ComboBox cmbSupplier;
        private Panel pnlJenisDanSub;
        private Label lblJenisLap;
        private ComboBox cmbJenisLaporan;
        private Panel pnlSubFilter;
        private Label lblSubFilter;
        private ComboBox cmbSubFilter;
        private Panel pnlMetrics;
        private TableLayoutPanel tlpCards;
        private MaterialCard mcGrid;
        private Panel pnlFooter;
        private TableLayoutPanel tlpFooterButtons;
        private Panel pnlCard1_Container;
        private Panel pnlCard2_Container;
        private Panel pnlCard3_Container;
        private Panel pnlCard4_Container;
        private Panel pnlCard5_Container;
        private MaterialCard mcCard1;
        private MaterialCard mcCard2;
        private MaterialCard mcCard3;
        private MaterialCard mcCard4;
        private MaterialCard mcCard5;
        private Label lblTit1;
        private Label lblTit2;
        private Label lblTit3;
        private Label lblTit4;
        private Label lblTit5;
        private Label lblVal1;
        private Label lblVal2;
        private Label lblVal3;
        private Label lblVal4;
        private Label lblVal5;
        private DataGridView dgvLaporan;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartLaporan;
        private MaterialButton btnWhatsApp;
        private MaterialButton btnExcel;
        private MaterialButton btnPDF;
        private MaterialButton btnPreview;
        private MaterialButton btnCetak;

        public Frm_LaporanPembelian_Baru()
        {
            InitializeComponent();
            // Hides the MaterialSkin status and action bar and removes form padding, so the docked
            // background panel covers the whole client area.
            this.FormStyle = MaterialForm.FormStyles.StatusAndActionBar_None;
            this.Padding = new Padding(0);

            // Applies the header colours, title and icon again every time the form becomes visible
            // or is activated, not just once at load.
            this.VisibleChanged += (s, e) => { if (this.Visible) { KunciWarnaHeader(); } };
            this.Activated += (s, e) => { KunciWarnaHeader(); };

            this.Load += Frm_LaporanPembelian_Baru_Load;

            // Event Filter Interaktif (Memicu Load Data Instan)
            dtpAwal.ValueChanged += (s, e) => { LoadDataDinamis(); };
            dtpAkhir.ValueChanged += (s, e) => { LoadDataDinamis(); };
            cmbSupplier.SelectedIndexChanged += (s, e) => { LoadDataDinamis(); };
            cmbSubFilter.SelectedIndexChanged += (s, e) => { LoadDataDinamis(); };
            // Changing the report type does not reload directly. Its handler rebuilds the
            // sub-filter list and sets its index to 0, and that sub-filter change fires the
            // reload.
            cmbJenisLaporan.SelectedIndexChanged += CmbJenisLaporan_SelectedIndexChanged;

            // Debounce for the search box. Each keystroke restarts the 300 ms timer, so typing
            // three letters in quick succession runs one query once the typing pauses.
            System.Windows.Forms.Timer tmr = new System.Windows.Forms.Timer { Interval = 300 };
            tmr.Tick += (s, e) => { tmr.Stop(); LoadDataDinamis(); };
            txtCari.TextChanged += (s, e) => { tmr.Stop(); tmr.Start(); };
            // Enter skips the wait. It stops the pending timer so the same search is not run a
            // second time when the timer would have fired.
            txtCari.KeyDown += (s, e) => { if (e.KeyCode == Keys.Return) { e.Handled = true; tmr.Stop(); LoadDataDinamis(); } };

            this.btnExcel.Click += new EventHandler(BtnExcel_Click);
            this.btnPreview.Click += new EventHandler(BtnPreview_Click);
            this.btnCetak.Click += new EventHandler(BtnCetak_Click);
            this.btnPDF.Click += new EventHandler(BtnPdf_Click);
            this.btnWhatsApp.Click += new EventHandler(BtnWhatsApp_Click);
            // Custom painting for the currency and status cells is hooked here; see
            // DgvLaporan_CellPainting.
            this.dgvLaporan.CellPainting += new DataGridViewCellPaintingEventHandler(DgvLaporan_CellPainting);
        }

        /// <summary>
        /// Sets the light app background, white cards, footer tint and title style, then loads the
        /// title icon. It is safe to call repeatedly because the previous icon image is disposed
        /// each time it is replaced.
        /// </summary>
        public void KunciWarnaHeader()
        {
            Color backgroundApp = Color.FromArgb(243, 244, 246);
            this.BackColor = backgroundApp;
            pnlMainBackground.BackColor = backgroundApp;

            mcFilter.BackColor = Color.White;
            mcGrid.BackColor = Color.White;
            pnlFooter.BackColor = Color.FromArgb(248, 249, 250);
            dgvLaporan.BackgroundColor = Color.White;

            Panel[] cards = { pnlCard1_Container, pnlCard2_Container, pnlCard3_Container, pnlCard4_Container, pnlCard5_Container };
            foreach (var c in cards) { c.BackColor = backgroundApp; }

            lblJudul.BackColor = Color.Transparent;
            lblJudul.ForeColor = Color.FromArgb(31, 41, 55);
            lblJudul.Font = new Font("Roboto", 13.8f, FontStyle.Bold);
            lblJudul.TextAlign = ContentAlignment.MiddleLeft;
            lblJudul.ImageAlign = ContentAlignment.MiddleLeft;
            lblJudul.Padding = new Padding(0);
            // The leading spaces push the text to the right so it does not overlap the 48×48 icon.
            // Both the icon and the text are aligned MiddleLeft.
            lblJudul.Text = "          LAPORAN PEMBELIAN";

            try
            {
                // 🔥 PATH ICON BARU DIARAHKAN KE ICONS/ICON_LAPPEMBELIAN.PNG 🔥
                string iconPath = Path.Combine(Application.StartupPath, "Icons", "icon_lappembelian.png");
                // If the icon file is missing, the title shows text only. Any error while loading
                // the image is swallowed by the empty catch.
                if (File.Exists(iconPath))
                {
                    // The file-backed source image is disposed when the using block ends. The
                    // label keeps its own resized 48×48 Bitmap copy.
                    using (Image sumberIcon = Image.FromFile(iconPath))
                    {
                        // The old icon is saved first and disposed only after the new one is
                        // assigned, so the label never points at a disposed image. Each activation
                        // would otherwise leave one undisposed bitmap behind.
                        Image iconLama = lblJudul.Image;
                        lblJudul.Image = new Bitmap(sumberIcon, new Size(48, 48));
                        if (iconLama != null) iconLama.Dispose();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// The order of steps matters here. The store name and supplier list load first, then the
        /// report types, then the date range. Setting the report index last is what triggers the
        /// first data load.
        /// </summary>
        private void Frm_LaporanPembelian_Baru_Load(object sender, EventArgs e)
        {
            AmbilNamaToko();
            LoadComboSupplier();

            // The position of each item is the report index 0–7 that SetupGridDinamis,
            // CmbJenisLaporan_SelectedIndexChanged and LoadDataDinamis all branch on. Inserting or
            // reordering items changes which layout and query each name gets.
            cmbJenisLaporan.Items.Clear();
            cmbJenisLaporan.Items.Add("Rekapitulasi Umum (Faktur)");
            cmbJenisLaporan.Items.Add("Detail Pembelian Per Barang");
            cmbJenisLaporan.Items.Add("Rekapitulasi Per Kategori");
            cmbJenisLaporan.Items.Add("Rekapitulasi Per Golongan");
            cmbJenisLaporan.Items.Add("Laporan Metode Bayar");
            cmbJenisLaporan.Items.Add("Laporan Pembelian Pajak");
            cmbJenisLaporan.Items.Add("Laporan Jatuh Tempo (Hutang)");
            cmbJenisLaporan.Items.Add("Grafik Tren Pembelian");

            // Range tanggal: awal bulan berjalan sampai hari ini
            dtpAwal.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            // Setting the date pickers fires ValueChanged, which calls LoadDataDinamis. No report
            // type is selected yet, so the call returns at once without querying.
            dtpAkhir.Value = DateTime.Now.Date;

            // Selecting the first report type runs the type handler, which resets the sub-filter.
            // That sub-filter change performs the first real data load.
            cmbJenisLaporan.SelectedIndex = 0;
            KunciWarnaHeader();
        }

        /// <summary>
        /// Reads one row from SettingToko. If there are no rows or the query throws,
        /// namaTokoDinamis keeps its default value.
        /// </summary>
        private void AmbilNamaToko()
        {
            try
            {
                System.Data.DataTable dt = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery("SELECT NamaToko FROM SettingToko LIMIT 1", null);
                if (dt.Rows.Count > 0) { namaTokoDinamis = dt.Rows[0]["NamaToko"].ToString().ToUpper(); }
            }
            catch { }
        }

        /// <summary>
        /// Fills the supplier box from the distinct supplier names already present in Purchases, in
        /// alphabetical order. "SEMUA SUPPLIER" sits at index 0, and LoadDataDinamis adds a
        /// supplier condition only when the index is above 0.
        /// </summary>
        private void LoadComboSupplier()
        {
            cmbSupplier.Items.Clear(); cmbSupplier.Items.Add("SEMUA SUPPLIER");
            try
            {
                DataTable dt = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery("SELECT DISTINCT Supplier_Nama FROM Purchases ORDER BY Supplier_Nama ASC", null);
                foreach (DataRow r in dt.Rows) cmbSupplier.Items.Add(r["Supplier_Nama"].ToString());
            }
            catch { }
            // This runs even when the query fails, leaving only "SEMUA SUPPLIER". During Load it
            // also fires a reload that returns early, because no report type is selected yet.
            cmbSupplier.SelectedIndex = 0;
        }

        /// <summary>
        /// Rebuilds the sub-filter choices for the selected report type. "SEMUA" at index 0 always
        /// means no sub-filter. The panel is shown only for types 2–6.
        /// </summary>
        private void CmbJenisLaporan_SelectedIndexChanged(object sender, EventArgs e)
        {
            int jenis = cmbJenisLaporan.SelectedIndex;

            cmbSubFilter.Items.Clear();
            cmbSubFilter.Items.Add("SEMUA");

            // Category and golongan choices come from their lookup tables. LoadDataDinamis
            // compares the chosen text for equality against the same label expression that the
            // report groups by.
            if (jenis == 2) // Kategori
            {
                pnlSubFilter.Visible = true; lblSubFilter.Text = "Kategori";
                try
                {
                    DataTable dt = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery("SELECT Nama_Kategori FROM Kategori", null);
                    foreach (DataRow r in dt.Rows) cmbSubFilter.Items.Add(r[0].ToString());
                }
                catch { }
            }
            else if (jenis == 3) // Golongan
            {
                pnlSubFilter.Visible = true; lblSubFilter.Text = "Golongan";
                try
                {
                    DataTable dt = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery("SELECT Nama_Golongan FROM Golongan", null);
                    foreach (DataRow r in dt.Rows) cmbSubFilter.Items.Add(r[0].ToString());
                }
                catch { }
            }
            else if (jenis == 4) // Metode
            {
                pnlSubFilter.Visible = true; lblSubFilter.Text = "Metode";
                // The method filter in LoadDataDinamis matches these words as a case-insensitive
                // substring of Metode_Bayar.
                cmbSubFilter.Items.AddRange(new object[] { "TUNAI", "KREDIT" });
            }
            else if (jenis == 5) // Pajak
            {
                pnlSubFilter.Visible = true; lblSubFilter.Text = "Pajak";
                cmbSubFilter.Items.AddRange(new object[] { "DENGAN PPN", "NON PPN" });
            }
            else if (jenis == 6) // Jatuh Tempo
            {
                pnlSubFilter.Visible = true; lblSubFilter.Text = "Status";
                // For the due-date report only the first word of the choice is sent as the status
                // parameter, so "BELUM LUNAS" becomes "BELUM" and "LUNAS" stays "LUNAS".
                cmbSubFilter.Items.AddRange(new object[] { "LUNAS", "BELUM LUNAS" });
            }
            else { pnlSubFilter.Visible = false; }
            // Items.Clear leaves the index at -1, so this assignment always changes it and raises
            // SelectedIndexChanged. That event is how every report-type change, including types
            // with the panel hidden, reloads the data.
            cmbSubFilter.SelectedIndex = 0;
        }

        /// <summary>
        /// Clears and recreates the grid columns on every load, so old rows go too. The column
        /// Name, not the header text, matters downstream: the painter, the Excel, print and PDF
        /// exports treat any name containing "Total", "Diskon" or "Grand" as money, and the print
        /// and PDF exports right-align any name containing "Qty". For example, Total in report 1 is
        /// shown as money while Qty is only right-aligned, and Trx in report 4 is plain text.
        /// </summary>
        private void SetupGridDinamis(int jenis)
        {
            dgvLaporan.Columns.Clear();
            dgvLaporan.AutoGenerateColumns = false;
            dgvLaporan.AllowUserToAddRows = false;
            dgvLaporan.ReadOnly = true;
            dgvLaporan.RowHeadersVisible = false;
            dgvLaporan.RowTemplate.Height = 40;

            dgvLaporan.EnableHeadersVisualStyles = false;
            dgvLaporan.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvLaporan.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56);
            dgvLaporan.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgvLaporan.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Bold);
            dgvLaporan.ColumnHeadersHeight = 50;

            // In chart mode the grid is hidden and has no columns or rows. The export and print
            // handlers rely on that state through chartLaporan.Visible and the row count.
            if (jenis == 7) // Grafik
            {
                dgvLaporan.Visible = false; chartLaporan.Visible = true;
            }
            else
            {
                dgvLaporan.Visible = true; chartLaporan.Visible = false;

                // Reports 0 and 5 share this invoice layout. They differ only in the PPN condition
                // added in LoadDataDinamis. The value order passed to Rows.Add there must match
                // these seven columns.
                if (jenis == 0 || jenis == 5)
                {
                    dgvLaporan.Columns.Add("Tanggal", "Tanggal"); dgvLaporan.Columns[0].Width = 110;
                    dgvLaporan.Columns.Add("Invoice", "No Faktur"); dgvLaporan.Columns[1].Width = 140;
                    dgvLaporan.Columns.Add("Supplier", "Supplier (PBF)"); dgvLaporan.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    dgvLaporan.Columns.Add("Metode", "Metode"); dgvLaporan.Columns[3].Width = 100;
                    dgvLaporan.Columns.Add("Status", "Status Lunas"); dgvLaporan.Columns[4].Width = 120;
                    dgvLaporan.Columns.Add("Diskon", "Total Diskon"); dgvLaporan.Columns[5].Width = 120;
                    dgvLaporan.Columns.Add("GrandTotal", "Grand Total"); dgvLaporan.Columns[6].Width = 130;

                    dgvLaporan.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgvLaporan.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else if (jenis == 1)
                {
                    dgvLaporan.Columns.Add("Kode", "Kode Barang"); dgvLaporan.Columns[0].Width = 130;
                    dgvLaporan.Columns.Add("Nama", "Nama Obat/Barang"); dgvLaporan.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    dgvLaporan.Columns.Add("Kategori", "Kategori"); dgvLaporan.Columns[2].Width = 150;
                    dgvLaporan.Columns.Add("Qty", "Total Qty Box"); dgvLaporan.Columns[3].Width = 120;
                    dgvLaporan.Columns.Add("Total", "Nilai Pembelian"); dgvLaporan.Columns[4].Width = 150;

                    dgvLaporan.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgvLaporan.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else if (jenis == 2 || jenis == 3)
                {
                    // One layout serves both the category and golongan summaries. Only the header
                    // of the first column changes.
                    dgvLaporan.Columns.Add("Grup", jenis == 2 ? "Nama Kategori" : "Nama Golongan"); dgvLaporan.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    dgvLaporan.Columns.Add("JmlItem", "Total Item Dibeli"); dgvLaporan.Columns[1].Width = 180;
                    dgvLaporan.Columns.Add("Total", "Total Pembelian"); dgvLaporan.Columns[2].Width = 180;

                    dgvLaporan.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgvLaporan.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else if (jenis == 4)
                {
                    dgvLaporan.Columns.Add("Metode", "Metode Pembayaran"); dgvLaporan.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    dgvLaporan.Columns.Add("Trx", "Jumlah Faktur"); dgvLaporan.Columns[1].Width = 200;
                    dgvLaporan.Columns.Add("Total", "Total Nominal (Rp)"); dgvLaporan.Columns[2].Width = 200;

                    dgvLaporan.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgvLaporan.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else if (jenis == 6)
                {
                    // Layout for the due-date report. The Status cell receives "LUNAS" or "BELUM
                    // LUNAS" and is drawn red when it contains "BELUM".
                    dgvLaporan.Columns.Add("Tanggal", "Tanggal Faktur"); dgvLaporan.Columns[0].Width = 120;
                    dgvLaporan.Columns.Add("Invoice", "No Faktur"); dgvLaporan.Columns[1].Width = 140;
                    dgvLaporan.Columns.Add("Supplier", "Supplier (PBF)"); dgvLaporan.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    dgvLaporan.Columns.Add("JatuhTempo", "Tgl Jatuh Tempo"); dgvLaporan.Columns[3].Width = 130;
                    dgvLaporan.Columns.Add("Status", "Status Lunas"); dgvLaporan.Columns[4].Width = 120;
                    dgvLaporan.Columns.Add("GrandTotal", "Tagihan"); dgvLaporan.Columns[5].Width = 130;

                    dgvLaporan.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
            }
        }

        /// <summary>
        /// Builds the SQL for the selected report, fills the grid or chart, and writes titles and
        /// values into the five cards. Every filter control calls it, and the timer calls it for
        /// the search box. Any exception shows a message box and leaves whatever rows were added
        /// before the error.
        /// </summary>
        private void LoadDataDinamis()
        {
            // Guards against reloads fired while Load is still setting up the controls, before any
            // report type is selected.
            if (cmbJenisLaporan.SelectedIndex < 0) return;

            int jenis = cmbJenisLaporan.SelectedIndex;
            string key = txtCari.Text.Trim();
            // Empty when the sub-filter panel is hidden or "SEMUA" is chosen, so each branch
            // checks IsNullOrEmpty before adding its sub-filter condition.
            string subFilter = pnlSubFilter.Visible && cmbSubFilter.SelectedIndex > 0 ? cmbSubFilter.SelectedItem.ToString() : "";

            SetupGridDinamis(jenis);

            List<NpgsqlParameter> parameters = new List<NpgsqlParameter>();
            // Both bounds are passed as date values with the time part removed, and BETWEEN
            // includes both ends.
            parameters.Add(new NpgsqlParameter("@awal", NpgsqlTypes.NpgsqlDbType.Date) { Value = dtpAwal.Value.Date });
            parameters.Add(new NpgsqlParameter("@akhir", NpgsqlTypes.NpgsqlDbType.Date) { Value = dtpAkhir.Value.Date });

            // Every branch shares this base condition: the date range plus only POSTED invoices.
            // Branches either append to whereClause before building sql, or append to sql right
            // after it. Either way the extra conditions land before the GROUP BY and ORDER BY,
            // which are always added last.
            string whereClause = " WHERE t.Tanggal_Faktur BETWEEN @awal AND @akhir AND t.Status_Faktur = 'POSTED' ";
            if (cmbSupplier.SelectedIndex > 0) { whereClause += " AND t.Supplier_Nama = @sup "; parameters.Add(new NpgsqlParameter("@sup", cmbSupplier.SelectedItem.ToString())); }

            try
            {
                string sql = ""; DataTable dt = new DataTable();
                // These five sums feed lblVal1–lblVal5. omzetTotal counts result rows. grossTotal
                // holds the DPP sum, a quantity sum or an invoice count, depending on the report
                // type.
                double omzetTotal = 0; double grossTotal = 0; double diskonTotal = 0; double ppnTotal = 0; double grandTotal = 0;

                // Default card titles. The branches overwrite some or all of them.
                lblTit1.Text = "TOTAL DATA"; lblTit2.Text = "GROSS (TOTAL KOTOR)"; lblTit3.Text = "TOTAL DISKON"; lblTit4.Text = "TOTAL PPN"; lblTit5.Text = "GRAND TOTAL";

                if (jenis == 0 || jenis == 5)
                {
                    if (jenis == 5)
                    {
                        // "DENGAN PPN" needs a positive PPN amount. "NON PPN" counts a null PPN as
                        // zero, so invoices without a PPN value fall into the non-PPN list.
                        if (subFilter == "DENGAN PPN") whereClause += " AND t.PPN_Nominal > 0 ";
                        else if (subFilter == "NON PPN") whereClause += " AND COALESCE(t.PPN_Nominal, 0) <= 0 ";
                    }

                    sql = @"SELECT t.Tanggal_Faktur, t.No_Faktur, t.Supplier_Nama, t.Metode_Bayar, t.Status_Lunas, t.Diskon_Global, 
                            t.PPN_Nominal, t.Grand_Total, t.Subtotal_DPP
                            FROM Purchases t " + whereClause;
                    // The search wraps the text in % so it matches any part of the invoice number
                    // or supplier name, ignoring case.
                    if (!string.IsNullOrEmpty(key)) { sql += " AND (t.No_Faktur ILIKE @key OR t.Supplier_Nama ILIKE @key) "; parameters.Add(new NpgsqlParameter("@key", "%" + key + "%")); }
                    sql += " ORDER BY t.Tanggal_Faktur ASC";

                    dt = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery(sql, parameters.ToArray());
                    foreach (DataRow r in dt.Rows)
                    {
                        dgvLaporan.Rows.Add(
                            Convert.ToDateTime(r["Tanggal_Faktur"]).ToString("dd-MMM-yy"),
                            r["No_Faktur"],
                            r["Supplier_Nama"],
                            r["Metode_Bayar"],
                            r["Status_Lunas"],
                            Convert.ToDouble(r["Diskon_Global"]),
                            Convert.ToDouble(r["Grand_Total"])
                        );
                        // Card 2 sums Subtotal_DPP, which the grid does not show. For example, two
                        // invoices with DPP 100,000 and 50,000 and discounts 5,000 and 0 give card
                        // 2 "Rp 150,000" and card 3 "Rp -5,000". A null PPN adds 0.
                        omzetTotal += 1; grossTotal += Convert.ToDouble(r["Subtotal_DPP"]); diskonTotal += Convert.ToDouble(r["Diskon_Global"]); ppnTotal += r["PPN_Nominal"] != DBNull.Value ? Convert.ToDouble(r["PPN_Nominal"]) : 0; grandTotal += Convert.ToDouble(r["Grand_Total"]);
                    }
                    lblTit1.Text = "TOTAL FAKTUR";
                }
                else if (jenis == 1)
                {
                    // Sums the detail rows per item. An empty or null category is shown as 'Tanpa
                    // Kategori', and a null box quantity counts as 0.
                    sql = @"SELECT i.Kode_Barang, i.Nama_Barang, COALESCE(NULLIF(i.Kategori, ''), 'Tanpa Kategori') as Kategori, 
                            SUM(COALESCE(d.Qty_Box, 0)) as TotalQty, 
                            SUM(d.Netto_Item) as TotalOmzet
                            FROM PurchaseDetails d JOIN Purchases t ON d.FakturID = t.FakturID JOIN Items i ON d.ItemID = i.ItemID " + whereClause;
                    if (!string.IsNullOrEmpty(key)) { sql += " AND (i.Nama_Barang ILIKE @key OR i.Kode_Barang ILIKE @key) "; parameters.Add(new NpgsqlParameter("@key", "%" + key + "%")); }
                    // Grouping uses the raw Kategori column, and the item with the highest
                    // purchase value comes first.
                    sql += " GROUP BY i.Kode_Barang, i.Nama_Barang, i.Kategori ORDER BY TotalOmzet DESC";

                    dt = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery(sql, parameters.ToArray());
                    foreach (DataRow r in dt.Rows)
                    {
                        dgvLaporan.Rows.Add(r["Kode_Barang"], r["Nama_Barang"], r["Kategori"], r["TotalQty"], Convert.ToDouble(r["TotalOmzet"]));
                        omzetTotal += 1; grossTotal += Convert.ToDouble(r["TotalQty"]); grandTotal += Convert.ToDouble(r["TotalOmzet"]);
                    }
                    lblTit1.Text = "MACAM OBAT DIBELI"; lblTit2.Text = "TOTAL QTY FISIK (BOX)"; lblTit3.Text = "-"; lblTit4.Text = "-"; lblTit5.Text = "TOTAL NILAI BELI";
                }
                else if (jenis == 2 || jenis == 3)
                {
                    // The same label expression is used in SELECT, the sub-filter test, the search
                    // and GROUP BY. A sub-filter or search therefore tests the label as displayed;
                    // for example, items with an empty category only match 'Lain-lain'.
                    string groupCol = jenis == 2 ? "COALESCE(NULLIF(i.Kategori, ''), 'Lain-lain')" : "COALESCE(NULLIF(i.Golongan_Obat, ''), 'Lain-lain')";
                    sql = @"SELECT " + groupCol + @" as GrupLabel, SUM(COALESCE(d.Qty_Box, 0)) as TotalQty, SUM(d.Netto_Item) as TotalOmzet
                             FROM PurchaseDetails d JOIN Purchases t ON d.FakturID = t.FakturID JOIN Items i ON d.ItemID = i.ItemID " + whereClause;
                    if (!string.IsNullOrEmpty(subFilter)) { sql += " AND " + groupCol + " = @sub "; parameters.Add(new NpgsqlParameter("@sub", subFilter)); }
                    if (!string.IsNullOrEmpty(key)) { sql += " AND " + groupCol + " ILIKE @key "; parameters.Add(new NpgsqlParameter("@key", "%" + key + "%")); }
                    sql += " GROUP BY " + groupCol + " ORDER BY TotalOmzet DESC";

                    dt = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery(sql, parameters.ToArray());
                    foreach (DataRow r in dt.Rows)
                    {
                        dgvLaporan.Rows.Add(r["GrupLabel"], r["TotalQty"], Convert.ToDouble(r["TotalOmzet"]));
                        omzetTotal += 1; grossTotal += Convert.ToDouble(r["TotalQty"]); grandTotal += Convert.ToDouble(r["TotalOmzet"]);
                    }
                    lblTit1.Text = jenis == 2 ? "TOTAL KATEGORI" : "TOTAL GOLONGAN"; lblTit2.Text = "TOTAL QTY FISIK (BOX)"; lblTit3.Text = "-"; lblTit4.Text = "-"; lblTit5.Text = "TOTAL PEMBELIAN GRUP";
                }
                else if (jenis == 4)
                {
                    // The chosen method is matched as a case-insensitive substring, so "KREDIT"
                    // matches any Metode_Bayar containing that word.
                    if (!string.IsNullOrEmpty(subFilter)) { whereClause += " AND t.Metode_Bayar ILIKE @sub "; parameters.Add(new NpgsqlParameter("@sub", "%" + subFilter + "%")); }

                    sql = @"SELECT t.Metode_Bayar, COUNT(t.FakturID) as JmlTrx, SUM(t.Grand_Total) as TotalUang 
                            FROM Purchases t " + whereClause;
                    if (!string.IsNullOrEmpty(key)) { sql += " AND t.Metode_Bayar ILIKE @key "; parameters.Add(new NpgsqlParameter("@key", "%" + key + "%")); }
                    sql += " GROUP BY t.Metode_Bayar ORDER BY TotalUang DESC";

                    dt = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery(sql, parameters.ToArray());
                    foreach (DataRow r in dt.Rows)
                    {
                        dgvLaporan.Rows.Add(r["Metode_Bayar"], r["JmlTrx"], Convert.ToDouble(r["TotalUang"]));
                        // Card 2 becomes the total number of invoices across all method groups.
                        omzetTotal += 1; grossTotal += Convert.ToDouble(r["JmlTrx"]); grandTotal += Convert.ToDouble(r["TotalUang"]);
                    }
                    lblTit1.Text = "MACAM METODE"; lblTit2.Text = "TOTAL FAKTUR"; lblTit3.Text = "-"; lblTit4.Text = "-"; lblTit5.Text = "TOTAL PENGELUARAN";
                }
                else if (jenis == 6)
                {
                    // The due-date report always keeps only invoices whose payment method contains
                    // KREDIT, whatever sub-filter is chosen.
                    whereClause += " AND t.Metode_Bayar ILIKE '%KREDIT%' ";
                    if (!string.IsNullOrEmpty(subFilter)) { whereClause += " AND t.Status_Lunas = @sub "; parameters.Add(new NpgsqlParameter("@sub", subFilter.Split(' ')[0])); }

                    sql = @"SELECT t.Tanggal_Faktur, t.No_Faktur, t.Supplier_Nama, t.Jatuh_Tempo, t.Status_Lunas, t.Grand_Total 
                            FROM Purchases t " + whereClause;
                    if (!string.IsNullOrEmpty(key)) { sql += " AND (t.No_Faktur ILIKE @key OR t.Supplier_Nama ILIKE @key) "; parameters.Add(new NpgsqlParameter("@key", "%" + key + "%")); }
                    // Sorted by earliest due date first. Invoices with no due date go to the end.
                    sql += " ORDER BY t.Jatuh_Tempo ASC NULLS LAST";

                    dt = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery(sql, parameters.ToArray());
                    foreach (DataRow r in dt.Rows)
                    {
                        // A null due date is shown as "-".
                        string jt = r["Jatuh_Tempo"] != DBNull.Value ? Convert.ToDateTime(r["Jatuh_Tempo"]).ToString("dd-MMM-yy") : "-";
                        // Only a status of exactly "BELUM" is shown as "BELUM LUNAS". Any other
                        // stored value is shown as "LUNAS".
                        dgvLaporan.Rows.Add(Convert.ToDateTime(r["Tanggal_Faktur"]).ToString("dd-MMM-yy"), r["No_Faktur"], r["Supplier_Nama"], jt, r["Status_Lunas"].ToString() == "BELUM" ? "BELUM LUNAS" : "LUNAS", Convert.ToDouble(r["Grand_Total"]));
                        omzetTotal += 1; grandTotal += Convert.ToDouble(r["Grand_Total"]);
                    }
                    lblTit1.Text = "TOTAL FAKTUR TEMPO"; lblTit2.Text = "-"; lblTit3.Text = "-"; lblTit4.Text = "-"; lblTit5.Text = "TOTAL TAGIHAN PBF";
                }
                else if (jenis == 7)
                {
                    // The chart query uses only the base date, POSTED and supplier conditions; the
                    // search text and sub-filter do not apply. It gives one bar per invoice date
                    // with the summed Grand_Total, and days with no purchases get no bar.
                    string sqlChart = @"SELECT t.Tanggal_Faktur as Tgl, SUM(t.Grand_Total) as TotalOmzet 
                            FROM Purchases t " + whereClause;
                    sqlChart += " GROUP BY t.Tanggal_Faktur ORDER BY Tgl ASC";

                    dt = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery(sqlChart, parameters.ToArray());
                    chartLaporan.Titles.Clear();
                    chartLaporan.Titles.Add(new System.Windows.Forms.DataVisualization.Charting.Title("Tren Pembelian PBF (" + dtpAwal.Value.ToString("dd MMM") + " - " + dtpAkhir.Value.ToString("dd MMM") + ")", System.Windows.Forms.DataVisualization.Charting.Docking.Top, new Font("Segoe UI Semibold", 14, FontStyle.Bold), Color.FromArgb(64, 64, 64)));
                    // Series[0] is the only column series created in InitializeComponent. It is
                    // cleared before refilling so bars from an earlier load do not pile up.
                    chartLaporan.Series[0].Points.Clear();
                    chartLaporan.Series[0].IsValueShownAsLabel = true;
                    chartLaporan.Series[0].LabelFormat = "N0";
                    chartLaporan.Series[0].Color = Color.FromArgb(52, 152, 219);

                    foreach (DataRow r in dt.Rows)
                    {
                        chartLaporan.Series[0].Points.AddXY(Convert.ToDateTime(r["Tgl"]).ToString("dd MMM"), Convert.ToDouble(r["TotalOmzet"]));
                        // Card 1 counts the distinct dates that have at least one posted invoice.
                        omzetTotal += 1; grandTotal += Convert.ToDouble(r["TotalOmzet"]);
                    }
                    lblTit1.Text = "HARI EFEKTIF BELI"; lblTit2.Text = "-"; lblTit3.Text = "-"; lblTit4.Text = "-"; lblTit5.Text = "TOTAL PEMBELIAN PERIODE";
                }

                // Numbers are formatted with N0, using the current culture's thousands separator
                // and no decimals.
                lblVal1.Text = omzetTotal.ToString("N0");
                // Card 2 gets an "Rp" prefix unless it is zero or the report is type 1, whose card
                // 2 is a box quantity.
                lblVal2.Text = grossTotal > 0 && jenis != 1 ? "Rp " + grossTotal.ToString("N0") : grossTotal.ToString("N0");
                // Discount is shown as a negative amount, and a zero total shows "-".
                lblVal3.Text = diskonTotal > 0 ? "Rp -" + diskonTotal.ToString("N0") : "-";
                lblVal4.Text = ppnTotal > 0 ? "Rp " + ppnTotal.ToString("N0") : "-";
                lblVal5.Text = "Rp " + grandTotal.ToString("N0");

                // For types 1–4 and 6 the discount and PPN cards are always "-". For type 7 they
                // show "-" anyway, because those two sums stay zero.
                if (jenis > 0 && jenis < 7 && jenis != 5) { lblVal3.Text = "-"; lblVal4.Text = "-"; }
            }
            catch (Exception ex) { MessageBox.Show("Gagal memuat Data: " + ex.Message); }
        }

        /// <summary>
        /// Draws money cells itself: "Rp" in a 30-pixel box at the left, and the bold N0 number
        /// right-aligned 10 pixels in from the right edge. Setting Handled stops the default
        /// drawing for those cells.
        /// </summary>
        private void DgvLaporan_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Header cells and the row-header column have negative indexes and keep the default
            // painting.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            string colName = dgvLaporan.Columns[e.ColumnIndex].Name;
            if (colName.Contains("Total") || colName.Contains("Diskon") || colName.Contains("Grand"))
            {
                // Money cells with no value fall through to normal painting.
                if (e.Value != null)
                {
                    e.PaintBackground(e.CellBounds, true);
                    string rpText = Convert.ToDouble(e.Value).ToString("N0");
                    Rectangle wRect = new Rectangle(e.CellBounds.X + 5, e.CellBounds.Y, 30, e.CellBounds.Height);
                    Rectangle nRect = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 10, e.CellBounds.Height);
                    // A discount above zero is drawn in red; every other money value is drawn in
                    // black.
                    Color teksColor = colName.Contains("Diskon") && Convert.ToDouble(e.Value) > 0 ? Color.Red : Color.Black;

                    TextRenderer.DrawText(e.Graphics, "Rp", e.CellStyle.Font, wRect, teksColor, TextFormatFlags.VerticalCenter);
                    TextRenderer.DrawText(e.Graphics, rpText, new Font(e.CellStyle.Font, FontStyle.Bold), nRect, teksColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                    // Handled suppresses all default painting, so the border is drawn again here
                    // to keep the row lines.
                    e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                    e.Handled = true;
                }
            }
            // Unpaid status cells only get a red ForeColor, then the grid paints them normally.
            if (colName == "Status" && e.Value != null && e.Value.ToString().Contains("BELUM"))
            {
                e.CellStyle.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Builds the period line from both pickers in "dd MMM yyyy" format, upper-cased. Excel,
        /// print, PDF and the share message all use it.
        /// </summary>
        private string GetPeriodeText() { return "PERIODE : " + dtpAwal.Value.ToString("dd MMM yyyy").ToUpper() + " s/d " + dtpAkhir.Value.ToString("dd MMM yyyy").ToUpper(); }

        /// <summary>
        /// Writes the visible grid to an .xlsx file. The title goes in row 1 and the period in row
        /// 2, both merged across all grid columns. Headers go in row 4 and data starts at row 5.
        /// </summary>
        private void BtnExcel_Click(object sender, EventArgs e)
        {
            if (dgvLaporan.Rows.Count == 0 && !chartLaporan.Visible) { MessageBox.Show("Tidak ada data untuk diexport!"); return; }
            // The grid is empty in chart mode, so this case is refused with its own message.
            if (chartLaporan.Visible) { MessageBox.Show("Mode Grafik tidak dapat diekspor. Silakan ubah ke mode tabel."); return; }

            using (SaveFileDialog sfd = new SaveFileDialog { Filter = "Excel Workbook|*.xlsx", FileName = "Lap_Pembelian_" + dtpAwal.Value.ToString("ddMMyy") + ".xlsx" })
            {
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        using (var wb = new ClosedXML.Excel.XLWorkbook())
                        {
                            var ws = wb.Worksheets.Add("Laporan");
                            ws.Cell(1, 1).Value = "LAPORAN " + cmbJenisLaporan.Text.ToUpper();
                            ws.Cell(2, 1).Value = GetPeriodeText();
                            ws.Range(1, 1, 1, dgvLaporan.Columns.Count).Merge().Style.Font.SetBold().Alignment.SetHorizontal(ClosedXML.Excel.XLAlignmentHorizontalValues.Center);
                            ws.Range(2, 1, 2, dgvLaporan.Columns.Count).Merge().Style.Font.SetBold().Alignment.SetHorizontal(ClosedXML.Excel.XLAlignmentHorizontalValues.Center);

                            for (int i = 0; i < dgvLaporan.Columns.Count; i++)
                            {
                                ws.Cell(4, i + 1).Value = dgvLaporan.Columns[i].HeaderText;
                                ws.Cell(4, i + 1).Style.Font.SetBold().Fill.SetBackgroundColor(XLColor.LightGray);
                            }

                            for (int r = 0; r < dgvLaporan.Rows.Count; r++)
                            {
                                for (int c = 0; c < dgvLaporan.Columns.Count; c++)
                                {
                                    var val = dgvLaporan.Rows[r].Cells[c].Value;
                                    string colName = dgvLaporan.Columns[c].Name;
                                    // Money columns follow the same name rule as the grid painter.
                                    // They are written as real numbers with an accounting "Rp"
                                    // format, so the sheet can still calculate with them.
                                    bool isNumeric = colName.Contains("Total") || colName.Contains("Diskon") || colName.Contains("Grand");
                                    if (isNumeric)
                                    {
                                        ws.Cell(r + 5, c + 1).Value = Convert.ToDouble(val);
                                        ws.Cell(r + 5, c + 1).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-";
                                    }
                                    else
                                    {
                                        ws.Cell(r + 5, c + 1).Value = val != null ? val.ToString() : "";
                                    }
                                }
                            }
                            // Column widths are fitted after all cells are filled, so both headers
                            // and values are measured.
                            ws.Columns().AdjustToContents();
                            wb.SaveAs(sfd.FileName);
                        }
                        // The saved workbook is opened with the application registered for .xlsx
                        // files.
                        MessageBox.Show("Export Sukses!"); Process.Start(sfd.FileName);
                    }
                    catch (Exception ex) { MessageBox.Show("Error: " + ex.Message); }
                }
            }
        }

        /// <summary>
        /// PrintPage handler, called once for each page. Each call draws the title, period and
        /// column header, then draws 25-pixel rows from printCurrentRowIndex until the page is
        /// full. It sets HasMorePages to ask for another call.
        /// </summary>
        private void FormatKertasPrintDinamis(object sender, PrintPageEventArgs e)
        {
            Graphics graphics = e.Graphics;
            Font fontTitle = new Font("Segoe UI", 12, FontStyle.Bold);
            Font fontHeader = new Font("Segoe UI", 8, FontStyle.Bold);
            Font fontBody = new Font("Segoe UI", 8, FontStyle.Regular);

            StringFormat sfCenter = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };
            StringFormat sfLeft = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };
            StringFormat sfRight = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };

            int totalColumns = dgvLaporan.Columns.Count;
            int pageWidth = e.PageBounds.Width - 100;
            int[] colWidths = new int[totalColumns];
            // All columns get an equal share of the page width less 100 pixels, leaving 50 pixels
            // on each side whatever each column's screen width is.
            for (int i = 0; i < totalColumns; i++) colWidths[i] = pageWidth / totalColumns;

            int x = 50, y = 40;

            // Runs only on the first page of a job. It counts pages by stepping 25 pixels per row
            // from 135 and starting a new page once the row passes the bottom margin minus 40. For
            // example, with a bottom margin at 750 the limit is 710, and a page fills after 24
            // rows (135 + 600 = 735).
            if (printTotalPages == 0)
            {
                int simulationY = 135;
                printTotalPages = 1;
                for (int i = 0; i < dgvLaporan.Rows.Count; i++)
                {
                    simulationY += 25;
                    // The i < Count - 1 check stops the count from adding an extra empty page when
                    // the last row is exactly the one that reaches the limit.
                    if (simulationY > e.MarginBounds.Bottom - 40 && i < dgvLaporan.Rows.Count - 1) { printTotalPages++; simulationY = 135; }
                }
            }

            // The title and period are drawn centred on the page's horizontal midpoint.
            graphics.DrawString($"LAPORAN PEMBELIAN PBF ({namaTokoDinamis}) - {cmbJenisLaporan.Text}", fontTitle, Brushes.Black, e.PageBounds.Width / 2, y, sfCenter);
            graphics.DrawString(GetPeriodeText(), fontTitle, Brushes.Black, e.PageBounds.Width / 2, y + 25, sfCenter);

            y += 60;
            // Header row: a gray 30-pixel band with one outlined cell per column.
            graphics.FillRectangle(Brushes.LightGray, x, y, pageWidth, 30);
            int currentX = x;
            for (int i = 0; i < totalColumns; i++)
            {
                graphics.DrawRectangle(Pens.Black, currentX, y, colWidths[i], 30);
                graphics.DrawString(dgvLaporan.Columns[i].HeaderText, fontHeader, Brushes.Black, new RectangleF(currentX, y, colWidths[i], 30), sfCenter);
                currentX += colWidths[i];
            }
            y += 30;

            while (printCurrentRowIndex < dgvLaporan.Rows.Count)
            {
                currentX = x;
                for (int i = 0; i < totalColumns; i++)
                {
                    string txtVal = "";
                    var val = dgvLaporan.Rows[printCurrentRowIndex].Cells[i].Value;
                    string colName = dgvLaporan.Columns[i].Name;
                    bool isCurrency = colName.Contains("Total") || colName.Contains("Diskon") || colName.Contains("Grand");
                    // Money values are printed as N0 without the "Rp" prefix.
                    if (isCurrency && val != null) txtVal = Convert.ToDouble(val).ToString("N0");
                    else txtVal = val != null ? val.ToString() : "";

                    graphics.DrawRectangle(Pens.Black, currentX, y, colWidths[i], 25);
                    StringFormat formatToUse = sfLeft;
                    // Money and Qty columns are right-aligned. Everything else is left-aligned and
                    // cut with an ellipsis if too long.
                    if (isCurrency || colName.Contains("Qty")) formatToUse = sfRight;

                    graphics.DrawString(txtVal, fontBody, Brushes.Black, new RectangleF(currentX + 3, y, colWidths[i] - 6, 25), formatToUse);
                    currentX += colWidths[i];
                }
                printCurrentRowIndex++; y += 25;

                // When the page is full and rows remain, it draws the footer with the print time
                // in id-ID format and "Page n of m", sets HasMorePages and returns. The next call
                // starts again with the title and column header.
                if (y > e.MarginBounds.Bottom - 40 && printCurrentRowIndex < dgvLaporan.Rows.Count)
                {
                    graphics.DrawString($"Dicetak tanggal: {DateTime.Now.ToString("dd MMMM yyyy HH:mm", new System.Globalization.CultureInfo("id-ID"))}", fontBody, Brushes.Gray, x, e.PageBounds.Height - 30);
                    graphics.DrawString($"Page {printPageNumber} of {printTotalPages}", fontBody, Brushes.Gray, new RectangleF(x, e.PageBounds.Height - 30, pageWidth, 20), new StringFormat { Alignment = StringAlignment.Far });
                    printPageNumber++; e.HasMorePages = true; return;
                }
            }
            // Last page: the same footer is drawn and HasMorePages is cleared, which ends the job.
            if (printCurrentRowIndex >= dgvLaporan.Rows.Count)
            {
                graphics.DrawString($"Dicetak tanggal: {DateTime.Now.ToString("dd MMMM yyyy HH:mm", new System.Globalization.CultureInfo("id-ID"))}", fontBody, Brushes.Gray, x, e.PageBounds.Height - 30);
                graphics.DrawString($"Page {printPageNumber} of {printTotalPages}", fontBody, Brushes.Gray, new RectangleF(x, e.PageBounds.Height - 30, pageWidth, 20), new StringFormat { Alignment = StringAlignment.Far });
                e.HasMorePages = false;
            }
        }

        /// <summary>
        /// Hooked to BeginPrint so every job starts at row 0 and page 1 and counts pages again.
        /// This covers printing from inside the preview after it has been rendered.
        /// </summary>
        private void ResetPrintEngine(object sender, PrintEventArgs e) { printCurrentRowIndex = 0; printPageNumber = 1; printTotalPages = 0; isSummaryPrinted = false; }

        private void BtnPreview_Click(object sender, EventArgs e)
        {
            if (chartLaporan.Visible) { MessageBox.Show("Mode Grafik tidak dapat dicetak."); return; }
            if (dgvLaporan.Rows.Count == 0) return;
            // Builds a landscape document wired to ResetPrintEngine and the page renderer. The
            // preview dialog renders it by calling those handlers.
            PrintDocument pd = new PrintDocument(); pd.DefaultPageSettings.Landscape = true; pd.BeginPrint += new PrintEventHandler(ResetPrintEngine); pd.PrintPage += new PrintPageEventHandler(FormatKertasPrintDinamis);
            PrintPreviewDialog ppd = new PrintPreviewDialog { Document = pd, WindowState = FormWindowState.Maximized }; ppd.ShowDialog();
        }

        private void BtnCetak_Click(object sender, EventArgs e)
        {
            // Unlike preview, printing returns silently in chart mode or when the grid is empty.
            if (chartLaporan.Visible || dgvLaporan.Rows.Count == 0) return;
            PrintDocument pd = new PrintDocument(); pd.DefaultPageSettings.Landscape = true; pd.BeginPrint += new PrintEventHandler(ResetPrintEngine); pd.PrintPage += new PrintPageEventHandler(FormatKertasPrintDinamis);
            PrintDialog pd2 = new PrintDialog { Document = pd };
            // Printing starts only if the user confirms the print dialog.
            if (pd2.ShowDialog() == DialogResult.OK) { pd.Print(); }
        }

        /// <summary>
        /// Writes the grid to an A4 landscape PDF with margins of 20 points at the sides and 30
        /// points at the top and bottom. It uses the same equal-width columns and the same money
        /// and Qty alignment rules as the printout.
        /// </summary>
        private void BtnPdf_Click(object sender, EventArgs e)
        {
            if (chartLaporan.Visible || dgvLaporan.Rows.Count == 0) { MessageBox.Show("Data tidak bisa diekspor dalam mode ini."); return; }

            using (SaveFileDialog sfd = new SaveFileDialog { Filter = "PDF Document|*.pdf", FileName = "Lap_Pembelian_" + dtpAwal.Value.ToString("ddMMyy") + ".pdf" })
            {
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        Document pdfDoc = new Document(PageSize.A4.Rotate(), 20f, 20f, 30f, 30f);
                        // FileMode.Create creates the chosen file, or overwrites it if it already
                        // exists.
                        PdfWriter.GetInstance(pdfDoc, new FileStream(sfd.FileName, FileMode.Create));
                        pdfDoc.Open();

                        var pJudul = new Paragraph("LAPORAN PEMBELIAN (" + namaTokoDinamis + ") - " + cmbJenisLaporan.Text, FontFactory.GetFont("Helvetica-Bold", 14)) { Alignment = Element.ALIGN_CENTER };
                        pdfDoc.Add(pJudul);

                        var pPeriode = new Paragraph(GetPeriodeText() + "\n\n", FontFactory.GetFont("Helvetica-Bold", 12)) { Alignment = Element.ALIGN_CENTER };
                        pdfDoc.Add(pPeriode);

                        PdfPTable table = new PdfPTable(dgvLaporan.Columns.Count) { WidthPercentage = 100 };
                        iTextSharp.text.Font fHdr = FontFactory.GetFont("Helvetica-Bold", 9);
                        iTextSharp.text.Font fBody = FontFactory.GetFont("Helvetica", 8);

                        for (int i = 0; i < dgvLaporan.Columns.Count; i++)
                        {
                            table.AddCell(new PdfPCell(new Phrase(dgvLaporan.Columns[i].HeaderText, fHdr)) { BackgroundColor = BaseColor.LIGHT_GRAY, HorizontalAlignment = Element.ALIGN_CENTER, Padding = 5f });
                        }

                        for (int r = 0; r < dgvLaporan.Rows.Count; r++)
                        {
                            for (int c = 0; c < dgvLaporan.Columns.Count; c++)
                            {
                                var cellVal = dgvLaporan.Rows[r].Cells[c].Value;
                                string colName = dgvLaporan.Columns[c].Name;
                                string parsedVal = ""; int alignType = Element.ALIGN_LEFT;

                                if ((colName.Contains("Total") || colName.Contains("Diskon") || colName.Contains("Grand")) && cellVal != null)
                                {
                                    parsedVal = Convert.ToDouble(cellVal).ToString("N0"); alignType = Element.ALIGN_RIGHT;
                                }
                                else { parsedVal = cellVal != null ? cellVal.ToString() : ""; if (colName.Contains("Qty")) alignType = Element.ALIGN_RIGHT; }
                                table.AddCell(new PdfPCell(new Phrase(parsedVal.ToString(), fBody)) { HorizontalAlignment = alignType, Padding = 4f });
                            }
                        }
                        pdfDoc.Add(table);
                        // Close finishes the document and writes it to the file, which the next
                        // line opens with the default PDF viewer.
                        pdfDoc.Close();
                        Process.Start(sfd.FileName);
                    }
                    catch (Exception ex) { MessageBox.Show("Error PDF: " + ex.Message); }
                }
            }
        }

        /// <summary>
        /// Shares a short summary: report type, store name, period and card 5's grand total. It
        /// builds a WhatsApp share link with the text percent-escaped and opens it through the
        /// shell. The asterisks are WhatsApp's bold markers.
        /// </summary>
        private void BtnWhatsApp_Click(object sender, EventArgs e)
        {
            // In chart mode the grid has no rows, so sharing does nothing there.
            if (dgvLaporan.Rows.Count == 0) return;
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("*LAPORAN " + cmbJenisLaporan.Text.ToUpper() + " - " + namaTokoDinamis + "*");
            sb.AppendLine(GetPeriodeText());
            sb.AppendLine("-----------------------------------");
            sb.AppendLine("*GRAND TOTAL BELI: " + lblVal5.Text + "*");
            sb.AppendLine("-----------------------------------");
            Process.Start(new ProcessStartInfo("https://wa.me/?text=" + Uri.EscapeDataString(sb.ToString())) { UseShellExecute = true });
        }

        /// <summary>
        /// Disposes the components container when one exists, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. tlpMain stacks four rows: the filter card at 135 px, the five
        /// metric cards at 81 px, the grid and chart sharing a row that takes the remaining height,
        /// and the button footer at 65 px. The grid and chart overlap in the same card, and
        /// SetupGridDinamis switches which one is visible.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.pnlMainBackground = new Panel();
            this.tlpMain = new TableLayoutPanel();
            this.mcFilter = new MaterialCard();
            this.tlpFilter = new TableLayoutPanel();
            this.lblJudul = new Label();
            this.pnlTanggalContainer = new Panel();
            this.tlpTanggalSub = new TableLayoutPanel();
            this.dtpAwal = new DateTimePicker();
            this.lblSampai = new Label();
            this.dtpAkhir = new DateTimePicker();
            this.pnlCari = new Panel();
            this.lblCari = new Label();
            this.txtCari = new TextBox();
            this.pnlSupplier = new Panel();
            this.lblFilterSupplier = new Label();
            this.cmbSupplier = new ComboBox();
            this.pnlJenisDanSub = new Panel();
            this.lblJenisLap = new Label();
            this.cmbJenisLaporan = new ComboBox();
            this.pnlSubFilter = new Panel();
            this.lblSubFilter = new Label();
            this.cmbSubFilter = new ComboBox();
            this.pnlMetrics = new Panel();
            this.tlpCards = new TableLayoutPanel();
            this.pnlCard1_Container = new Panel();
            this.mcCard1 = new MaterialCard();
            this.lblVal1 = new Label();
            this.lblTit1 = new Label();
            this.pnlCard2_Container = new Panel();
            this.mcCard2 = new MaterialCard();
            this.lblVal2 = new Label();
            this.lblTit2 = new Label();
            this.pnlCard3_Container = new Panel();
            this.mcCard3 = new MaterialCard();
            this.lblVal3 = new Label();
            this.lblTit3 = new Label();
            this.pnlCard4_Container = new Panel();
            this.mcCard4 = new MaterialCard();
            this.lblVal4 = new Label();
            this.lblTit4 = new Label();
            this.pnlCard5_Container = new Panel();
            this.mcCard5 = new MaterialCard();
            this.lblVal5 = new Label();
            this.lblTit5 = new Label();
            this.mcGrid = new MaterialCard();
            this.dgvLaporan = new DataGridView();
            this.chartLaporan = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.pnlFooter = new Panel();
            this.tlpFooterButtons = new TableLayoutPanel();
            this.btnCetak = new MaterialButton();
            this.btnPreview = new MaterialButton();
            this.btnExcel = new MaterialButton();
            this.btnPDF = new MaterialButton();
            this.btnWhatsApp = new MaterialButton();
            this.pnlMainBackground.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.mcFilter.SuspendLayout();
            this.tlpFilter.SuspendLayout();
            this.pnlTanggalContainer.SuspendLayout();
            this.tlpTanggalSub.SuspendLayout();
            this.pnlCari.SuspendLayout();
            this.pnlSupplier.SuspendLayout();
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
            this.pnlMainBackground.BackColor = Color.FromArgb(243, 244, 246);
            this.pnlMainBackground.Controls.Add(this.tlpMain);
            this.pnlMainBackground.Dock = DockStyle.Fill;
            this.pnlMainBackground.Location = new Point(0, 0);
            this.pnlMainBackground.Name = "pnlMainBackground";
            this.pnlMainBackground.Padding = new Padding(8, 10, 8, 10);
            this.pnlMainBackground.Size = new Size(1350, 850);
            this.pnlMainBackground.TabIndex = 0;
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.mcFilter, 0, 0);
            this.tlpMain.Controls.Add(this.pnlMetrics, 0, 1);
            this.tlpMain.Controls.Add(this.mcGrid, 0, 2);
            this.tlpMain.Controls.Add(this.pnlFooter, 0, 3);
            this.tlpMain.Dock = DockStyle.Fill;
            this.tlpMain.Location = new Point(8, 10);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 4;
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 135F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 81F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 65F));
            this.tlpMain.Size = new Size(1334, 830);
            this.tlpMain.TabIndex = 0;
            // 
            // mcFilter
            // 
            this.mcFilter.BackColor = Color.FromArgb(255, 255, 255);
            this.mcFilter.Controls.Add(this.tlpFilter);
            this.mcFilter.Depth = 0;
            this.mcFilter.Dock = DockStyle.Fill;
            this.mcFilter.Location = new Point(14, 14);
            this.mcFilter.Margin = new Padding(14);
            this.mcFilter.MouseState = MouseState.HOVER;
            this.mcFilter.Name = "mcFilter";
            this.mcFilter.Padding = new Padding(8, 10, 8, 10);
            this.mcFilter.Size = new Size(1306, 107);
            this.mcFilter.TabIndex = 0;
            // 
            // tlpFilter
            // 
            this.tlpFilter.ColumnCount = 3;
            this.tlpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 280F));
            this.tlpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 360F));
            this.tlpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpFilter.RowCount = 2;
            this.tlpFilter.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tlpFilter.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tlpFilter.Controls.Add(this.lblJudul, 0, 0);
            this.tlpFilter.SetRowSpan(this.lblJudul, 2);
            this.tlpFilter.Controls.Add(this.pnlTanggalContainer, 1, 0);
            this.tlpFilter.Controls.Add(this.pnlCari, 2, 0);
            this.tlpFilter.Controls.Add(this.pnlSupplier, 1, 1);
            this.tlpFilter.Controls.Add(this.pnlJenisDanSub, 2, 1);
            this.tlpFilter.Dock = DockStyle.Fill;
            this.tlpFilter.Location = new Point(8, 10);
            this.tlpFilter.Name = "tlpFilter";
            this.tlpFilter.Size = new Size(1290, 87);
            this.tlpFilter.TabIndex = 0;
            // 
            // lblJudul
            // 
            this.lblJudul.Dock = DockStyle.Fill;
            this.lblJudul.Font = new Font("Segoe UI", 13.8F, FontStyle.Bold);
            this.lblJudul.Location = new Point(0, 0);
            this.lblJudul.Name = "lblJudul";
            this.lblJudul.Size = new Size(280, 87);
            this.lblJudul.TabIndex = 0;
            this.lblJudul.Text = "          LAPORAN PEMBELIAN";
            this.lblJudul.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlTanggalContainer
            // 
            this.pnlTanggalContainer.Controls.Add(this.tlpTanggalSub);
            this.pnlTanggalContainer.Dock = DockStyle.Fill;
            this.pnlTanggalContainer.Location = new Point(280, 0);
            this.pnlTanggalContainer.Margin = new Padding(0);
            this.pnlTanggalContainer.Name = "pnlTanggalContainer";
            this.pnlTanggalContainer.Padding = new Padding(0, 10, 10, 0);
            this.pnlTanggalContainer.Size = new Size(360, 43);
            this.pnlTanggalContainer.TabIndex = 1;
            // 
            // tlpTanggalSub
            // 
            this.tlpTanggalSub.ColumnCount = 3;
            this.tlpTanggalSub.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpTanggalSub.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tlpTanggalSub.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpTanggalSub.Controls.Add(this.dtpAwal, 0, 0);
            this.tlpTanggalSub.Controls.Add(this.lblSampai, 1, 0);
            this.tlpTanggalSub.Controls.Add(this.dtpAkhir, 2, 0);
            this.tlpTanggalSub.Dock = DockStyle.Fill;
            this.tlpTanggalSub.Location = new Point(0, 10);
            this.tlpTanggalSub.Name = "tlpTanggalSub";
            this.tlpTanggalSub.RowCount = 1;
            this.tlpTanggalSub.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpTanggalSub.Size = new Size(350, 33);
            this.tlpTanggalSub.TabIndex = 0;
            // 
            // dtpAwal
            // 
            this.dtpAwal.Dock = DockStyle.Fill;
            this.dtpAwal.CustomFormat = "dd MMM yyyy";
            this.dtpAwal.Font = new Font("Segoe UI", 9.5F);
            this.dtpAwal.Format = DateTimePickerFormat.Custom;
            this.dtpAwal.Name = "dtpAwal";
            // 
            // lblSampai
            // 
            this.lblSampai.Dock = DockStyle.Fill;
            this.lblSampai.Font = new Font("Segoe UI", 11F, FontStyle.Bold);
            this.lblSampai.Text = "-";
            this.lblSampai.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // dtpAkhir
            // 
            this.dtpAkhir.Dock = DockStyle.Fill;
            this.dtpAkhir.CustomFormat = "dd MMM yyyy";
            this.dtpAkhir.Font = new Font("Segoe UI", 9.5F);
            this.dtpAkhir.Format = DateTimePickerFormat.Custom;
            this.dtpAkhir.Name = "dtpAkhir";
            // 
            // pnlCari
            // 
            this.pnlCari.Controls.Add(this.txtCari);
            this.pnlCari.Controls.Add(this.lblCari);
            this.pnlCari.Dock = DockStyle.Fill;
            this.pnlCari.Location = new Point(640, 0);
            this.pnlCari.Margin = new Padding(0);
            this.pnlCari.Name = "pnlCari";
            this.pnlCari.Padding = new Padding(0, 10, 20, 0);
            this.pnlCari.Size = new Size(650, 43);
            this.pnlCari.TabIndex = 2;
            // 
            // lblCari
            // 
            this.lblCari.Dock = DockStyle.Left;
            this.lblCari.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            this.lblCari.ForeColor = Color.DimGray;
            this.lblCari.Text = "Cari";
            this.lblCari.TextAlign = ContentAlignment.MiddleRight;
            this.lblCari.Width = 45;
            this.lblCari.Padding = new Padding(0, 0, 5, 0);
            // 
            // txtCari
            // 
            this.txtCari.Dock = DockStyle.Fill;
            this.txtCari.Font = new Font("Segoe UI", 9.5F);
            this.txtCari.Name = "txtCari";
            // 
            // pnlSupplier
            // 
            this.pnlSupplier.Controls.Add(this.cmbSupplier);
            this.pnlSupplier.Controls.Add(this.lblFilterSupplier);
            this.pnlSupplier.Dock = DockStyle.Fill;
            this.pnlSupplier.Location = new Point(280, 43);
            this.pnlSupplier.Margin = new Padding(0);
            this.pnlSupplier.Name = "pnlSupplier";
            this.pnlSupplier.Padding = new Padding(0, 15, 10, 0);
            this.pnlSupplier.Size = new Size(360, 44);
            this.pnlSupplier.TabIndex = 4;
            // 
            // lblFilterSupplier
            // 
            this.lblFilterSupplier.Dock = DockStyle.Left;
            this.lblFilterSupplier.Font = new Font("Segoe UI", 9.5F, FontStyle.Bold);
            this.lblFilterSupplier.ForeColor = Color.DimGray;
            this.lblFilterSupplier.Text = "Supplier";
            this.lblFilterSupplier.TextAlign = ContentAlignment.MiddleRight;
            this.lblFilterSupplier.Width = 75;
            this.lblFilterSupplier.Padding = new Padding(0, 0, 5, 0);
            // 
            // cmbSupplier
            // 
            this.cmbSupplier.Dock = DockStyle.Left;
            this.cmbSupplier.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSupplier.Font = new Font("Segoe UI", 9.5F);
            this.cmbSupplier.Name = "cmbSupplier";
            this.cmbSupplier.Width = 265;
            // 
            // pnlJenisDanSub
            // 
            this.pnlJenisDanSub.Controls.Add(this.pnlSubFilter);
            this.pnlJenisDanSub.Controls.Add(this.cmbJenisLaporan);
            this.pnlJenisDanSub.Controls.Add(this.lblJenisLap);
            this.pnlJenisDanSub.Dock = DockStyle.Fill;
            this.pnlJenisDanSub.Location = new Point(640, 43);
            this.pnlJenisDanSub.Margin = new Padding(0);
            this.pnlJenisDanSub.Name = "pnlJenisDanSub";
            this.pnlJenisDanSub.Padding = new Padding(0, 15, 0, 0);
            this.pnlJenisDanSub.Size = new Size(650, 44);
            this.pnlJenisDanSub.TabIndex = 3;
            // 
            // lblJenisLap
            // 
            this.lblJenisLap.Dock = DockStyle.Left;
            this.lblJenisLap.Font = new Font("Segoe UI", 9.5F, FontStyle.Bold);
            this.lblJenisLap.ForeColor = Color.DimGray;
            this.lblJenisLap.Text = "Jenis";
            this.lblJenisLap.TextAlign = ContentAlignment.MiddleRight;
            this.lblJenisLap.Width = 45;
            this.lblJenisLap.Padding = new Padding(0, 0, 5, 0);
            // 
            // cmbJenisLaporan
            // 
            this.cmbJenisLaporan.Dock = DockStyle.Left;
            this.cmbJenisLaporan.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbJenisLaporan.Font = new Font("Segoe UI", 9.5F);
            this.cmbJenisLaporan.Name = "cmbJenisLaporan";
            this.cmbJenisLaporan.Width = 190;
            // 
            // pnlSubFilter
            // 
            this.pnlSubFilter.Controls.Add(this.cmbSubFilter);
            this.pnlSubFilter.Controls.Add(this.lblSubFilter);
            this.pnlSubFilter.Dock = DockStyle.Fill;
            this.pnlSubFilter.Location = new Point(235, 15);
            this.pnlSubFilter.Name = "pnlSubFilter";
            this.pnlSubFilter.Padding = new Padding(10, 0, 20, 0);
            this.pnlSubFilter.Size = new Size(415, 29);
            this.pnlSubFilter.TabIndex = 5;
            this.pnlSubFilter.Visible = false;
            // 
            // lblSubFilter
            // 
            this.lblSubFilter.Dock = DockStyle.Left;
            this.lblSubFilter.Font = new Font("Segoe UI", 9.5F, FontStyle.Bold);
            this.lblSubFilter.ForeColor = Color.DimGray;
            this.lblSubFilter.Text = "Filter";
            this.lblSubFilter.TextAlign = ContentAlignment.MiddleRight;
            this.lblSubFilter.Width = 85;
            this.lblSubFilter.Padding = new Padding(10, 0, 5, 0);
            // 
            // cmbSubFilter
            // 
            this.cmbSubFilter.Dock = DockStyle.Fill;
            this.cmbSubFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSubFilter.Font = new Font("Segoe UI", 9.5F);
            this.cmbSubFilter.Name = "cmbSubFilter";
            // 
            // pnlMetrics
            // 
            this.pnlMetrics.Controls.Add(this.tlpCards);
            this.pnlMetrics.Dock = DockStyle.Fill;
            this.pnlMetrics.Location = new Point(0, 135);
            this.pnlMetrics.Margin = new Padding(0);
            this.pnlMetrics.Name = "pnlMetrics";
            this.pnlMetrics.Padding = new Padding(3, 4, 3, 4);
            this.pnlMetrics.Size = new Size(1334, 81);
            this.pnlMetrics.TabIndex = 1;
            // 
            // tlpCards
            // 
            this.tlpCards.ColumnCount = 5;
            this.tlpCards.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tlpCards.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tlpCards.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tlpCards.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tlpCards.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tlpCards.Controls.Add(this.pnlCard1_Container, 0, 0);
            this.tlpCards.Controls.Add(this.pnlCard2_Container, 1, 0);
            this.tlpCards.Controls.Add(this.pnlCard3_Container, 2, 0);
            this.tlpCards.Controls.Add(this.pnlCard4_Container, 3, 0);
            this.tlpCards.Controls.Add(this.pnlCard5_Container, 4, 0);
            this.tlpCards.Dock = DockStyle.Fill;
            this.tlpCards.Location = new Point(3, 4);
            this.tlpCards.Name = "tlpCards";
            this.tlpCards.RowCount = 1;
            this.tlpCards.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpCards.Size = new Size(1328, 73);
            this.tlpCards.TabIndex = 0;
            // 
            // pnlCard1_Container
            // 
            this.pnlCard1_Container.Controls.Add(this.mcCard1);
            this.pnlCard1_Container.Dock = DockStyle.Fill;
            this.pnlCard1_Container.Padding = new Padding(2);
            this.mcCard1.Controls.Add(this.lblVal1);
            this.mcCard1.Controls.Add(this.lblTit1);
            this.mcCard1.Dock = DockStyle.Fill;
            this.mcCard1.Padding = new Padding(4);
            this.lblVal1.Dock = DockStyle.Fill;
            this.lblVal1.Font = new Font("Segoe UI", 20F, FontStyle.Bold);
            this.lblVal1.ForeColor = Color.FromArgb(52, 152, 219);
            this.lblVal1.TextAlign = ContentAlignment.TopCenter;
            this.lblTit1.Dock = DockStyle.Top;
            this.lblTit1.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.lblTit1.ForeColor = Color.DimGray;
            this.lblTit1.TextAlign = ContentAlignment.BottomCenter;
            // 
            // pnlCard2_Container
            // 
            this.pnlCard2_Container.Controls.Add(this.mcCard2);
            this.pnlCard2_Container.Dock = DockStyle.Fill;
            this.pnlCard2_Container.Padding = new Padding(2);
            this.mcCard2.Controls.Add(this.lblVal2);
            this.mcCard2.Controls.Add(this.lblTit2);
            this.mcCard2.Dock = DockStyle.Fill;
            this.mcCard2.Padding = new Padding(4);
            this.lblVal2.Dock = DockStyle.Fill;
            this.lblVal2.Font = new Font("Segoe UI", 20F, FontStyle.Bold);
            this.lblVal2.ForeColor = Color.FromArgb(31, 41, 55);
            this.lblVal2.TextAlign = ContentAlignment.TopCenter;
            this.lblTit2.Dock = DockStyle.Top;
            this.lblTit2.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.lblTit2.ForeColor = Color.DimGray;
            this.lblTit2.TextAlign = ContentAlignment.BottomCenter;
            // 
            // pnlCard3_Container
            // 
            this.pnlCard3_Container.Controls.Add(this.mcCard3);
            this.pnlCard3_Container.Dock = DockStyle.Fill;
            this.pnlCard3_Container.Padding = new Padding(2);
            this.mcCard3.Controls.Add(this.lblVal3);
            this.mcCard3.Controls.Add(this.lblTit3);
            this.mcCard3.Dock = DockStyle.Fill;
            this.mcCard3.Padding = new Padding(4);
            this.lblVal3.Dock = DockStyle.Fill;
            this.lblVal3.Font = new Font("Segoe UI", 20F, FontStyle.Bold);
            this.lblVal3.ForeColor = Color.FromArgb(231, 76, 60);
            this.lblVal3.TextAlign = ContentAlignment.TopCenter;
            this.lblTit3.Dock = DockStyle.Top;
            this.lblTit3.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.lblTit3.ForeColor = Color.DimGray;
            this.lblTit3.TextAlign = ContentAlignment.BottomCenter;
            // 
            // pnlCard4_Container
            // 
            this.pnlCard4_Container.Controls.Add(this.mcCard4);
            this.pnlCard4_Container.Dock = DockStyle.Fill;
            this.pnlCard4_Container.Padding = new Padding(2);
            this.mcCard4.Controls.Add(this.lblVal4);
            this.mcCard4.Controls.Add(this.lblTit4);
            this.mcCard4.Dock = DockStyle.Fill;
            this.mcCard4.Padding = new Padding(4);
            this.lblVal4.Dock = DockStyle.Fill;
            this.lblVal4.Font = new Font("Segoe UI", 20F, FontStyle.Bold);
            this.lblVal4.ForeColor = Color.DimGray;
            this.lblVal4.TextAlign = ContentAlignment.TopCenter;
            this.lblTit4.Dock = DockStyle.Top;
            this.lblTit4.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.lblTit4.ForeColor = Color.DimGray;
            this.lblTit4.TextAlign = ContentAlignment.BottomCenter;
            // 
            // pnlCard5_Container
            // 
            this.pnlCard5_Container.Controls.Add(this.mcCard5);
            this.pnlCard5_Container.Dock = DockStyle.Fill;
            this.pnlCard5_Container.Padding = new Padding(2);
            this.mcCard5.Controls.Add(this.lblVal5);
            this.mcCard5.Controls.Add(this.lblTit5);
            this.mcCard5.Dock = DockStyle.Fill;
            this.mcCard5.Padding = new Padding(4);
            this.lblVal5.Dock = DockStyle.Fill;
            this.lblVal5.Font = new Font("Segoe UI", 20F, FontStyle.Bold);
            this.lblVal5.ForeColor = Color.FromArgb(46, 204, 113);
            this.lblVal5.TextAlign = ContentAlignment.TopCenter;
            this.lblTit5.Dock = DockStyle.Top;
            this.lblTit5.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.lblTit5.ForeColor = Color.DimGray;
            this.lblTit5.TextAlign = ContentAlignment.BottomCenter;
            // 
            // mcGrid
            // 
            this.mcGrid.Controls.Add(this.dgvLaporan);
            this.mcGrid.Controls.Add(this.chartLaporan);
            this.mcGrid.Depth = 0;
            this.mcGrid.Dock = DockStyle.Fill;
            this.mcGrid.Location = new Point(14, 230);
            this.mcGrid.Margin = new Padding(14);
            this.mcGrid.MouseState = MouseState.HOVER;
            this.mcGrid.Name = "mcGrid";
            this.mcGrid.Padding = new Padding(8, 9, 8, 9);
            this.mcGrid.Size = new Size(1306, 521);
            this.mcGrid.TabIndex = 2;
            // 
            // dgvLaporan
            // 
            this.dgvLaporan.AllowUserToAddRows = false;
            this.dgvLaporan.AllowUserToDeleteRows = false;
            this.dgvLaporan.BackgroundColor = Color.White;
            this.dgvLaporan.BorderStyle = BorderStyle.None;
            this.dgvLaporan.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvLaporan.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = Color.FromArgb(44, 51, 56);
            headerStyle.Font = new Font("Segoe UI", 10.5F, FontStyle.Bold);
            headerStyle.ForeColor = Color.White;
            headerStyle.SelectionBackColor = Color.FromArgb(48, 63, 159);
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.False;
            this.dgvLaporan.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgvLaporan.ColumnHeadersHeight = 50;
            this.dgvLaporan.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = Color.White;
            cellStyle.Font = new Font("Segoe UI", 10F);
            cellStyle.ForeColor = Color.FromArgb(222, 0, 0, 0);
            cellStyle.SelectionBackColor = Color.FromArgb(227, 242, 253);
            cellStyle.SelectionForeColor = Color.Black;
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.dgvLaporan.DefaultCellStyle = cellStyle;
            this.dgvLaporan.Dock = DockStyle.Fill;
            this.dgvLaporan.EnableHeadersVisualStyles = false;
            this.dgvLaporan.Location = new Point(8, 9);
            this.dgvLaporan.Name = "dgvLaporan";
            this.dgvLaporan.ReadOnly = true;
            this.dgvLaporan.RowHeadersVisible = false;
            this.dgvLaporan.RowTemplate.Height = 38;
            this.dgvLaporan.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvLaporan.Size = new Size(1290, 503);
            this.dgvLaporan.TabIndex = 0;
            // 
            // chartLaporan
            // 
            chartArea1.AxisX.MajorGrid.Enabled = false;
            chartArea1.AxisY.MajorGrid.LineColor = Color.LightGray;
            this.chartLaporan.ChartAreas.Add(chartArea1);
            this.chartLaporan.Dock = DockStyle.Fill;
            legend1.Name = "Legend1";
            this.chartLaporan.Legends.Add(legend1);
            this.chartLaporan.Location = new Point(8, 9);
            this.chartLaporan.Name = "chartLaporan";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.chartLaporan.Series.Add(series1);
            this.chartLaporan.Size = new Size(1290, 503);
            this.chartLaporan.TabIndex = 1;
            this.chartLaporan.Visible = false;
            // 
            // pnlFooter
            // 
            this.pnlFooter.BackColor = Color.WhiteSmoke;
            this.pnlFooter.Controls.Add(this.tlpFooterButtons);
            this.pnlFooter.Dock = DockStyle.Fill;
            this.pnlFooter.Location = new Point(3, 768);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new Size(1328, 59);
            this.pnlFooter.TabIndex = 3;
            // 
            // tlpFooterButtons
            // 
            this.tlpFooterButtons.ColumnCount = 6;
            this.tlpFooterButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpFooterButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 135F));
            this.tlpFooterButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 135F));
            this.tlpFooterButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            this.tlpFooterButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 135F));
            this.tlpFooterButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 135F));
            this.tlpFooterButtons.Controls.Add(this.btnCetak, 1, 0);
            this.tlpFooterButtons.Controls.Add(this.btnPreview, 2, 0);
            this.tlpFooterButtons.Controls.Add(this.btnExcel, 3, 0);
            this.tlpFooterButtons.Controls.Add(this.btnPDF, 4, 0);
            this.tlpFooterButtons.Controls.Add(this.btnWhatsApp, 5, 0);
            this.tlpFooterButtons.Dock = DockStyle.Fill;
            this.tlpFooterButtons.Location = new Point(0, 0);
            this.tlpFooterButtons.Name = "tlpFooterButtons";
            this.tlpFooterButtons.RowCount = 1;
            this.tlpFooterButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpFooterButtons.Size = new Size(1328, 59);
            this.tlpFooterButtons.TabIndex = 0;
            // 
            // btnCetak
            // 
            this.btnCetak.AutoSize = false;
            this.btnCetak.Dock = DockStyle.Fill;
            this.btnCetak.Margin = new Padding(4, 6, 4, 6);
            this.btnCetak.Text = "🖨\uFE0F CETAK";
            this.btnCetak.Type = MaterialButton.MaterialButtonType.Contained;
            // 
            // btnPreview
            // 
            this.btnPreview.AutoSize = false;
            this.btnPreview.Dock = DockStyle.Fill;
            this.btnPreview.Margin = new Padding(4, 6, 4, 6);
            this.btnPreview.Text = "👁\uFE0F PREVIEW";
            this.btnPreview.Type = MaterialButton.MaterialButtonType.Contained;
            // 
            // btnExcel
            // 
            this.btnExcel.AutoSize = false;
            this.btnExcel.Dock = DockStyle.Fill;
            this.btnExcel.Margin = new Padding(4, 6, 4, 6);
            this.btnExcel.Text = "📊 EXPORT EXCEL";
            this.btnExcel.Type = MaterialButton.MaterialButtonType.Outlined;
            // 
            // btnPDF
            // 
            this.btnPDF.AutoSize = false;
            this.btnPDF.Dock = DockStyle.Fill;
            this.btnPDF.Margin = new Padding(4, 6, 4, 6);
            this.btnPDF.Text = "📄 SAVE PDF";
            this.btnPDF.Type = MaterialButton.MaterialButtonType.Contained;
            // 
            // btnWhatsApp
            // 
            this.btnWhatsApp.AutoSize = false;
            this.btnWhatsApp.Dock = DockStyle.Fill;
            this.btnWhatsApp.Margin = new Padding(4, 6, 4, 6);
            this.btnWhatsApp.Text = "🌐 KIRIM WA";
            this.btnWhatsApp.Type = MaterialButton.MaterialButtonType.Outlined;
            // 
            // Frm_LaporanPembelian_Baru
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(243, 244, 246);
            this.ClientSize = new Size(1350, 850);
            this.Controls.Add(this.pnlMainBackground);
            this.Name = "Frm_LaporanPembelian_Baru";
            this.Padding = new Padding(0);
            this.Text = "Pusat Laporan Pembelian GalsaNo";
            this.WindowState = FormWindowState.Maximized;
            this.pnlMainBackground.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.mcFilter.ResumeLayout(false);
            this.tlpFilter.ResumeLayout(false);
            this.pnlTanggalContainer.ResumeLayout(false);
            this.tlpTanggalSub.ResumeLayout(false);
            this.pnlCari.ResumeLayout(false);
            this.pnlCari.PerformLayout();
            this.pnlSupplier.ResumeLayout(false);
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
    }
}
