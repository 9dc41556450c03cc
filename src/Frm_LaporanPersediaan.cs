/*
 * Builds an inventory report screen that runs one of four PostgreSQL queries, picked by the
 * report-type combo box index, fills a grid with the rows and shows up to five summary totals on
 * cards. Changes to the dates, the category or the report type, and the search text after a 300 ms
 * pause, all lead into LoadDataDinamis. That method rebuilds the grid columns with
 * SetupGridDinamis before each query. The grid column names then drive the custom cell painting
 * and the Excel, PDF and printed output, which all choose money formatting by substrings of those
 * names. Printing keeps its page position in fields that ResetPrintEngine clears at the start of
 * each print run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using ClosedXML.Excel;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Diagnostics;
using MaterialSkin.Controls;
using System.Text;
using System.Drawing.Drawing2D;
using Npgsql;
using Font = System.Drawing.Font;
using Rectangle = System.Drawing.Rectangle;

namespace GalsaNo
{
    /// <summary>
    /// Each report index has one meaning: 0 is current stock valuation, 1 is best sellers in the
    /// period, 2 is stocked items with no sales in the period, and 3 is batches near or past
    /// expiry. SetupGridDinamis, CmbJenisLaporan_SelectedIndexChanged, LoadDataDinamis and
    /// GetPeriodeText all switch on these same numbers, so they must change together.
    /// </summary>
    public class Frm_LaporanPersediaan : MaterialForm
    {
        /// <summary>
        /// Store name used in the print and PDF titles and in the WhatsApp header. It keeps this
        /// default when the settings query fails or returns no row.
        /// </summary>
        private string namaTokoDinamis = "GALSANO APOTEK";
        private List<DataRow> printDataList;
        /// <summary>
        /// Index of the next grid row to print. It carries over between PrintPage calls, so each
        /// page resumes where the previous one stopped.
        /// </summary>
        private int printCurrentRowIndex = 0;
        /// <summary>
        /// Page number of the page being printed, starting at 1, shown in the page footer.
        /// </summary>
        private int printPageNumber = 1;
        /// <summary>
        /// Zero means the page count is not computed yet. The first PrintPage call of a run counts
        /// the pages, and later pages reuse that count.
        /// </summary>
        private int printTotalPages = 0;
        private bool isSummaryPrinted = false;

        /// <summary>
        /// Money totals of the current report, reset at the start of each load. Report 0 uses all
        /// three: asset value, potential turnover and estimated profit. The other reports use only
        /// sumGlobal1.
        /// </summary>
        private double sumGlobal1 = 0, sumGlobal2 = 0, sumGlobal3 = 0;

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
        private Panel pnlJenis;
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
        private MaterialButton btnWhatsApp;
        private MaterialButton btnExcel;
        private MaterialButton btnPDF;
        private MaterialButton btnPreview;
        private MaterialButton btnCetak;

        public Frm_LaporanPersediaan()
        {
            // The controls must exist before any handler below is attached, because every handler
            // works on them.
            InitializeComponent();

            // ========================================================
            // [ANTI-FLICKER ENGINE & AUTO-THEME ENFORCER]
            // ========================================================
            this.FormStyle = MaterialForm.FormStyles.StatusAndActionBar_None;
            // Zero padding lets the background panel fill the form. Just below, DoubleBuffered,
            // which DataGridView keeps protected, is switched on through reflection to cut flicker
            // when the custom-painted grid scrolls.
            this.Padding = new Padding(0);

            // Aktifkan Double Buffering agar scroll halus
            typeof(DataGridView).InvokeMember("DoubleBuffered", System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, dgvLaporan, new object[] { true });

            // KunciWarnaHeader runs again whenever the form becomes visible or is activated, so
            // the fixed colours and the title icon are reapplied each time the form comes back.
            this.VisibleChanged += (s, e) => { if (this.Visible) KunciWarnaHeader(); };
            this.Activated += (s, e) => KunciWarnaHeader();
            this.Load += Frm_LaporanPersediaan_Load;

            // Each filter change triggers a full reload. During Load these events fire before any
            // report type is selected, so LoadDataDinamis returns at once.
            dtpAwal.ValueChanged += (s, e) => LoadDataDinamis();
            dtpAkhir.ValueChanged += (s, e) => LoadDataDinamis();
            cmbJenisLaporan.SelectedIndexChanged += CmbJenisLaporan_SelectedIndexChanged;
            cmbSubFilter.SelectedIndexChanged += (s, e) => LoadDataDinamis();

            // Debounce for the search box: each keystroke restarts the 300 ms timer, so the query
            // runs only once typing pauses. The tick stops the timer first, so it fires once per
            // pause.
            System.Windows.Forms.Timer tmr = new System.Windows.Forms.Timer { Interval = 300 };
            tmr.Tick += (s, e) => { tmr.Stop(); LoadDataDinamis(); };
            txtCari.TextChanged += (s, e) => { tmr.Stop(); tmr.Start(); };
            // Enter skips the wait. It cancels any pending tick and reloads at once, and Handled
            // stops further processing of the key.
            txtCari.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.Handled = true; tmr.Stop(); LoadDataDinamis(); } };

            // Event Tombol & Grid
            btnExcel.Click += BtnExcel_Click;
            btnPreview.Click += BtnPreview_Click;
            btnCetak.Click += BtnCetak_Click;
            btnPDF.Click += BtnPdf_Click;
            btnWhatsApp.Click += BtnWhatsApp_Click;

            // CellPainting draws the dark column headers with separators and the money cells with
            // an Rp label.
            dgvLaporan.CellPainting += DgvLaporan_CellPainting;
        }

        // ========================================================
        // [TITIK KUNCI] KUNCI WARNA HEADER (ANTI-MERAH MERONA)
        // ========================================================
        public void KunciWarnaHeader()
        {
            // Reapplies a fixed light palette to the form, cards, footer and grid, and rebuilds
            // the title label with its icon. It is called from Load and from the VisibleChanged
            // and Activated events, so it has to stay cheap and safe to repeat.
            Color warnaFormBackground = Color.FromArgb(243, 244, 246);
            this.BackColor = warnaFormBackground;
            pnlMainBackground.BackColor = warnaFormBackground;

            mcFilter.BackColor = Color.White;
            mcGrid.BackColor = Color.White;
            pnlFooter.BackColor = Color.FromArgb(248, 249, 250);
            dgvLaporan.BackgroundColor = Color.White;

            // The five card containers share the form background, so only the white cards inside
            // them stand out.
            Panel[] containers = { pnlCard1_Container, pnlCard2_Container, pnlCard3_Container, pnlCard4_Container, pnlCard5_Container };
            foreach (var con in containers) con.BackColor = warnaFormBackground;

            lblJudul.BackColor = Color.Transparent;
            lblJudul.ForeColor = Color.FromArgb(31, 41, 55);
            // On every call this replaces the Segoe UI title font that InitializeComponent sets.
            lblJudul.Font = new Font("Roboto", 13.8f, FontStyle.Bold);
            lblJudul.TextAlign = ContentAlignment.MiddleLeft;
            lblJudul.ImageAlign = ContentAlignment.MiddleLeft;
            lblJudul.Padding = new Padding(0);

            // The leading spaces push the text to the right so it clears the icon, which is drawn
            // at the same MiddleLeft position.
            lblJudul.Text = "          LAPORAN PERSEDIAAN";

            try
            {
                // The icon is optional. If the file is missing nothing changes, and any error
                // while loading it is swallowed by the empty catch.
                string pathIkon = System.IO.Path.Combine(Application.StartupPath, "Icons", "icon_lappersediaan.png");
                if (System.IO.File.Exists(pathIkon))
                {
                    using (System.Drawing.Image sumberIcon = System.Drawing.Image.FromFile(pathIkon))
                    {
                        // The old image is disposed only after the new one is assigned, so the
                        // label never points at a disposed bitmap and repeated calls do not pile
                        // up bitmaps. The using block disposes the file image, leaving only the
                        // 48×48 copy on the label.
                        System.Drawing.Image iconLama = lblJudul.Image;
                        lblJudul.Image = new Bitmap(sumberIcon, new Size(48, 48));
                        if (iconLama != null) iconLama.Dispose();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Order matters here. The store name is read first, the report list is filled, and the
        /// dates are set from the first day of the current month to today. Only then is index 0
        /// selected, which runs through CmbJenisLaporan_SelectedIndexChanged into the first
        /// LoadDataDinamis call.
        /// </summary>
        private void Frm_LaporanPersediaan_Load(object sender, EventArgs e)
        {
            AmbilNamaToko();

            cmbJenisLaporan.Items.Clear();
            cmbJenisLaporan.Items.Add("Laporan Stok Saat Ini (Aset)");
            cmbJenisLaporan.Items.Add("Laporan Obat Terlaris");
            cmbJenisLaporan.Items.Add("Laporan Obat Tidak Laku");
            cmbJenisLaporan.Items.Add("Laporan Obat Hampir Expired");

            // Setting the dates raises their ValueChanged handlers, but no report is selected yet,
            // so LoadDataDinamis returns without querying.
            dtpAwal.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtpAkhir.Value = DateTime.Now.Date;
            cmbJenisLaporan.SelectedIndex = 0;

            KunciWarnaHeader();
        }

        /// <summary>
        /// Reads the first SettingToko row and upper-cases its NamaToko. An empty table or a query
        /// error leaves the default name in place.
        /// </summary>
        private void AmbilNamaToko()
        {
            try
            {
                DataTable dtToko = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery("SELECT NamaToko FROM SettingToko LIMIT 1");
                if (dtToko.Rows.Count > 0)
                {
                    namaTokoDinamis = dtToko.Rows[0]["NamaToko"].ToString().ToUpper();
                }
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds the category list for the chosen report and enables or disables the date range.
        /// It ends by selecting the first category, which raises the sub-filter change event and
        /// reloads the data.
        /// </summary>
        private void CmbJenisLaporan_SelectedIndexChanged(object sender, EventArgs e)
        {
            int jenis = cmbJenisLaporan.SelectedIndex;

            cmbSubFilter.Items.Clear();
            // Index 0 means all categories. LoadDataDinamis treats any index above 0 as a real
            // category filter.
            cmbSubFilter.Items.Add("SEMUA KATEGORI");
            pnlSubFilter.Visible = true;
            lblSubFilter.Text = "Kategori";

            try
            {
                // Category names come from the Kategori table in alphabetical order. If the query
                // fails, only the all-categories entry remains.
                DataTable dtKat = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery("SELECT Nama_Kategori FROM Kategori ORDER BY Nama_Kategori ASC");
                foreach (DataRow r in dtKat.Rows) cmbSubFilter.Items.Add(r["Nama_Kategori"].ToString());
            }
            catch { }

            // Report 3 checks expiry against today plus a month limit, not against the picked
            // range, so the date pickers are disabled for it.
            if (jenis == 3)
            {
                dtpAwal.Enabled = false;
                dtpAkhir.Enabled = false;
            }
            else
            {
                dtpAwal.Enabled = true;
                dtpAkhir.Enabled = true;
            }

            // The list was just cleared, so selecting index 0 counts as a change and reloads the
            // grid for the new report type.
            cmbSubFilter.SelectedIndex = 0;
        }

        /// <summary>
        /// Drops all columns and recreates the ones for the given report with fixed styling;
        /// LoadDataDinamis calls it before every query. Column Names matter beyond display: the
        /// painter and the exports choose money formatting by substrings such as Aset, Harga, Laba,
        /// Rugi and Total, and they skip names containing Qty. Renaming a column therefore changes
        /// how it is rendered.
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
            dgvLaporan.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 10, FontStyle.Bold);

            dgvLaporan.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(240, 246, 250);
            dgvLaporan.DefaultCellStyle.SelectionBackColor = Color.FromArgb(232, 240, 254);
            dgvLaporan.DefaultCellStyle.SelectionForeColor = Color.Black;

            dgvLaporan.ColumnHeadersHeight = 50;

            dgvLaporan.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            dgvLaporan.GridColor = Color.FromArgb(220, 225, 230);

            if (jenis == 0)
            {
                dgvLaporan.Columns.Add("Kode", "Kode Barang"); dgvLaporan.Columns[0].Width = 80;
                dgvLaporan.Columns.Add("Nama", "Nama Produk"); dgvLaporan.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgvLaporan.Columns.Add("Kategori", "Kategori"); dgvLaporan.Columns[2].Width = 110;
                dgvLaporan.Columns.Add("Satuan", "Sat"); dgvLaporan.Columns[3].Width = 55;
                dgvLaporan.Columns.Add("Qty", "Qty"); dgvLaporan.Columns[4].Width = 60;
                dgvLaporan.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvLaporan.Columns.Add("HPP", "Modal (HPP)"); dgvLaporan.Columns[5].Width = 110;
                dgvLaporan.Columns.Add("NilaiAset", "Nilai Aset (Rp)"); dgvLaporan.Columns[6].Width = 120;
                dgvLaporan.Columns.Add("HargaJual", "H. Jual Ecer"); dgvLaporan.Columns[7].Width = 110;
                dgvLaporan.Columns.Add("PotensiOmset", "Potensi Omset (Rp)"); dgvLaporan.Columns[8].Width = 125;
                dgvLaporan.Columns.Add("EstLaba", "Est. Laba (Rp)"); dgvLaporan.Columns[9].Width = 115;

                // Columns 5 to 9 are the money columns of report 0, HPP through EstLaba, and are
                // right-aligned.
                for (int i = 5; i <= 9; i++) dgvLaporan.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else if (jenis == 1)
            {
                dgvLaporan.Columns.Add("Kode", "Kode Barang"); dgvLaporan.Columns[0].Width = 120;
                dgvLaporan.Columns.Add("Nama", "Nama Obat/Barang"); dgvLaporan.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgvLaporan.Columns.Add("Kategori", "Kategori"); dgvLaporan.Columns[2].Width = 150;
                dgvLaporan.Columns.Add("QtyTerjual", "Total Terjual (Pcs)"); dgvLaporan.Columns[3].Width = 150;
                dgvLaporan.Columns.Add("TotalOmzet", "Total Omzet (Rp)"); dgvLaporan.Columns[4].Width = 160;
                dgvLaporan.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvLaporan.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else if (jenis == 2)
            {
                dgvLaporan.Columns.Add("Kode", "Kode Barang"); dgvLaporan.Columns[0].Width = 120;
                dgvLaporan.Columns.Add("Nama", "Nama Obat/Barang"); dgvLaporan.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgvLaporan.Columns.Add("Kategori", "Kategori"); dgvLaporan.Columns[2].Width = 150;
                dgvLaporan.Columns.Add("SisaStok", "Stok Mati / Menganggur"); dgvLaporan.Columns[3].Width = 200;
                dgvLaporan.Columns.Add("NilaiAsetMati", "Uang Yang Terhenti (Rp)"); dgvLaporan.Columns[4].Width = 200;
                dgvLaporan.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvLaporan.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else if (jenis == 3)
            {
                dgvLaporan.Columns.Add("Kode", "Kode Barang"); dgvLaporan.Columns[0].Width = 100;
                dgvLaporan.Columns.Add("Nama", "Nama Obat/Barang"); dgvLaporan.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgvLaporan.Columns.Add("Kategori", "Kategori"); dgvLaporan.Columns[2].Width = 120;
                dgvLaporan.Columns.Add("NoBatch", "No. Batch"); dgvLaporan.Columns[3].Width = 120;
                dgvLaporan.Columns.Add("ExpDate", "Tgl Expired"); dgvLaporan.Columns[4].Width = 110;
                dgvLaporan.Columns.Add("Qty", "Sisa Stok"); dgvLaporan.Columns[5].Width = 100;
                dgvLaporan.Columns.Add("PotensiRugi", "Potensi Kerugian (Rp)"); dgvLaporan.Columns[6].Width = 180;
                dgvLaporan.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvLaporan.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvLaporan.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
        }

        private void LoadDataDinamis()
        {
            // No report is selected yet, as during form load, so there is nothing to run.
            if (cmbJenisLaporan.SelectedIndex < 0) return;

            int jenis = cmbJenisLaporan.SelectedIndex;
            string keyword = txtCari.Text.Trim();
            // The category filter applies only when the sub-filter panel is visible and a real
            // category (index above 0) is chosen. Otherwise it stays empty and no category clause
            // is added.
            string subFilter = pnlSubFilter.Visible && cmbSubFilter.SelectedIndex > 0 ? cmbSubFilter.SelectedItem.ToString() : "";

            SetupGridDinamis(jenis);

            List<NpgsqlParameter> pars = new List<NpgsqlParameter>();
            // The date parameters are cut to the day. Reports 1 and 2 compare them with
            // Tanggal::date using BETWEEN, which includes both end dates.
            pars.Add(new NpgsqlParameter("@awal", NpgsqlTypes.NpgsqlDbType.Date) { Value = dtpAwal.Value.Date });
            pars.Add(new NpgsqlParameter("@akhir", NpgsqlTypes.NpgsqlDbType.Date) { Value = dtpAkhir.Value.Date });

            try
            {
                string sql = "";
                DataTable dt = new DataTable();
                // Row count and quantity sum for cards 1 and 2, rebuilt on each load along with
                // the money sums.
                double totalItem = 0, totalQty = 0;
                sumGlobal1 = 0; sumGlobal2 = 0; sumGlobal3 = 0;

                if (jenis == 0)
                {
                    // Report 0 lists active, non-consignment items with values derived per row.
                    // Example: Stok_Total 10, HPP 5,000 and retail price 7,000 give Nilai_Aset
                    // 50,000, Potensi_Omset 70,000 and Est_Laba 20,000. A NULL or empty Kategori
                    // is shown as '-'.
                    sql = @"SELECT Kode_Barang, Nama_Barang, COALESCE(NULLIF(Kategori, ''), '-') AS Kategori, Kemasan_Jual AS Satuan,
                    Stok_Total AS Qty, Harga_Modal_Average AS HPP, Harga_Jual_Ecer AS Harga_Jual,
                    (Stok_Total * Harga_Modal_Average) AS Nilai_Aset,
                    (Stok_Total * Harga_Jual_Ecer) AS Potensi_Omset,
                    ((Stok_Total * Harga_Jual_Ecer) - (Stok_Total * Harga_Modal_Average)) AS Est_Laba
                    FROM Items WHERE Is_Active = 1 AND COALESCE(Is_Konsinyasi, 0) = 0 ";
                    // The category must match exactly. The search keyword is wrapped in %, so
                    // ILIKE finds it anywhere in the code or name, ignoring case.
                    if (!string.IsNullOrEmpty(subFilter)) { sql += " AND Kategori = @kat "; pars.Add(new NpgsqlParameter("@kat", subFilter)); }
                    if (!string.IsNullOrEmpty(keyword)) { sql += " AND (Kode_Barang ILIKE @key OR Nama_Barang ILIKE @key) "; pars.Add(new NpgsqlParameter("@key", "%" + keyword + "%")); }
                    sql += " ORDER BY Nama_Barang ASC";

                    dt = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery(sql, pars.ToArray());

                    // [ULTRA-OPTIMASI ANTI-LAG] Bypass DataBinding & Batch Memory Allocation
                    dgvLaporan.SuspendLayout();
                    dgvLaporan.Visible = false;
                    // Rows are built off-screen and added in one AddRange while the grid is
                    // hidden, so the grid lays out once rather than once per row.
                    var gridRows = new List<DataGridViewRow>();
                    foreach (DataRow row in dt.Rows)
                    {
                        DataGridViewRow dRow = new DataGridViewRow();
                        // CreateCells gives the row one cell per current column, so
                        // SetupGridDinamis must already have run. The values must follow the
                        // column order set there.
                        dRow.CreateCells(dgvLaporan);
                        dRow.SetValues(new object[] {
                    row["Kode_Barang"], row["Nama_Barang"], row["Kategori"], row["Satuan"],
                    row["Qty"], row["HPP"], row["Nilai_Aset"], row["Harga_Jual"], row["Potensi_Omset"], row["Est_Laba"]
                });
                        gridRows.Add(dRow);

                        totalItem++;
                        totalQty += Convert.ToDouble(row["Qty"]);
                        sumGlobal1 += Convert.ToDouble(row["Nilai_Aset"]);
                        sumGlobal2 += Convert.ToDouble(row["Potensi_Omset"]);
                        sumGlobal3 += Convert.ToDouble(row["Est_Laba"]);
                    }
                    dgvLaporan.Rows.AddRange(gridRows.ToArray());
                    dgvLaporan.ResumeLayout();
                    dgvLaporan.Visible = true;

                    // These card titles match report 0, the only report that fills all five cards.
                    lblTit1.Text = "TOTAL ITEM OBAT"; lblTit2.Text = "TOTAL QTY FISIK"; lblTit3.Text = "NILAI ASET (MODAL)";
                    lblTit4.Text = "POTENSI OMZET"; lblTit5.Text = "ESTIMASI LABA KOTOR";
                }
                else if (jenis == 1)
                {
                    // Report 1 sums the sold quantity per item over completed transactions in the
                    // date range. It uses Qty_UI and falls back to Qty_Pcs when Qty_UI is NULL,
                    // and it adds the summed Subtotal as turnover. The largest quantity comes
                    // first.
                    sql = @"SELECT i.Kode_Barang, i.Nama_Barang, COALESCE(NULLIF(i.Kategori, ''), '-') AS Kategori,
                    SUM(COALESCE(d.Qty_UI, d.Qty_Pcs)) AS TotalQty, SUM(d.Subtotal) AS TotalOmzet
                    FROM TransactionDetails d JOIN Transactions t ON d.TransactionID = t.TransactionID JOIN Items i ON d.ItemID = i.ItemID
                    WHERE t.Tanggal::date BETWEEN @awal AND @akhir AND t.Status = 'COMPLETED' AND COALESCE(i.Is_Konsinyasi, 0) = 0 ";

                    if (!string.IsNullOrEmpty(subFilter)) { sql += " AND i.Kategori = @kat "; pars.Add(new NpgsqlParameter("@kat", subFilter)); }
                    if (!string.IsNullOrEmpty(keyword)) { sql += " AND (i.Kode_Barang ILIKE @key OR i.Nama_Barang ILIKE @key) "; pars.Add(new NpgsqlParameter("@key", "%" + keyword + "%")); }
                    sql += " GROUP BY i.Kode_Barang, i.Nama_Barang, i.Kategori ORDER BY TotalQty DESC";

                    dt = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery(sql, pars.ToArray());

                    // [ULTRA-OPTIMASI ANTI-LAG] Bypass DataBinding & Batch Memory Allocation
                    dgvLaporan.SuspendLayout();
                    dgvLaporan.Visible = false;
                    var gridRows = new List<DataGridViewRow>();
                    foreach (DataRow row in dt.Rows)
                    {
                        DataGridViewRow dRow = new DataGridViewRow();
                        dRow.CreateCells(dgvLaporan);
                        dRow.SetValues(new object[] {
                    row["Kode_Barang"], row["Nama_Barang"], row["Kategori"], row["TotalQty"], row["TotalOmzet"]
                });
                        gridRows.Add(dRow);

                        totalItem++;
                        totalQty += Convert.ToDouble(row["TotalQty"]);
                        sumGlobal1 += Convert.ToDouble(row["TotalOmzet"]);
                    }
                    dgvLaporan.Rows.AddRange(gridRows.ToArray());
                    dgvLaporan.ResumeLayout();
                    dgvLaporan.Visible = true;

                    // Reports 1 to 3 fill only cards 1, 2 and 5; cards 3 and 4 show '-'.
                    lblTit1.Text = "MACAM OBAT TERJUAL"; lblTit2.Text = "TOTAL ITEM TERJUAL"; lblTit3.Text = "-"; lblTit4.Text = "-"; lblTit5.Text = "TOTAL OMZET BARANG";
                }
                else if (jenis == 2)
                {
                    // Report 2 lists active, non-consignment items still in stock whose ItemID
                    // appears in no completed transaction within the period. The money tied up is
                    // stock times average cost.
                    sql = @"SELECT i.Kode_Barang, i.Nama_Barang, COALESCE(NULLIF(i.Kategori, ''), '-') AS Kategori,
                    i.Stok_Total, (i.Stok_Total * i.Harga_Modal_Average) AS Nilai_Aset
                    FROM Items i WHERE i.Is_Active = 1 AND COALESCE(i.Is_Konsinyasi, 0) = 0 AND i.Stok_Total > 0
                    AND i.ItemID NOT IN (SELECT d.ItemID FROM TransactionDetails d JOIN Transactions t ON d.TransactionID = t.TransactionID WHERE t.Tanggal::date BETWEEN @awal AND @akhir AND t.Status = 'COMPLETED') ";

                    if (!string.IsNullOrEmpty(subFilter)) { sql += " AND i.Kategori = @kat "; pars.Add(new NpgsqlParameter("@kat", subFilter)); }
                    if (!string.IsNullOrEmpty(keyword)) { sql += " AND (i.Kode_Barang ILIKE @key OR i.Nama_Barang ILIKE @key) "; pars.Add(new NpgsqlParameter("@key", "%" + keyword + "%")); }
                    sql += " ORDER BY i.Nama_Barang ASC";

                    dt = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery(sql, pars.ToArray());

                    // [ULTRA-OPTIMASI ANTI-LAG] Bypass DataBinding & Batch Memory Allocation
                    dgvLaporan.SuspendLayout();
                    dgvLaporan.Visible = false;
                    var gridRows = new List<DataGridViewRow>();
                    foreach (DataRow row in dt.Rows)
                    {
                        DataGridViewRow dRow = new DataGridViewRow();
                        dRow.CreateCells(dgvLaporan);
                        dRow.SetValues(new object[] {
                    row["Kode_Barang"], row["Nama_Barang"], row["Kategori"], row["Stok_Total"], row["Nilai_Aset"]
                });
                        gridRows.Add(dRow);

                        totalItem++;
                        totalQty += Convert.ToDouble(row["Stok_Total"]);
                        sumGlobal1 += Convert.ToDouble(row["Nilai_Aset"]);
                    }
                    dgvLaporan.Rows.AddRange(gridRows.ToArray());
                    dgvLaporan.ResumeLayout();
                    dgvLaporan.Visible = true;

                    lblTit1.Text = "ITEM STOK MATI"; lblTit2.Text = "TOTAL QTY MENGANGGUR"; lblTit3.Text = "-"; lblTit4.Text = "-"; lblTit5.Text = "UANG YANG TERHENTI";
                }
                else if (jenis == 3)
                {
                    // Number of months ahead to look for expiry. It defaults to 6 and is replaced
                    // by BatasBulan from the first active SettingExpired row; a query failure
                    // keeps 6.
                    int bulan = 6;
                    try
                    {
                        DataTable dtSkema = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery("SELECT BatasBulan FROM SettingExpired WHERE Is_Active = 1 LIMIT 1");
                        if (dtSkema.Rows.Count > 0) bulan = Convert.ToInt32(dtSkema.Rows[0][0]);
                    }
                    catch { }

                    // Report 3 lists batches with stock left whose expiry falls on or before today
                    // plus the month limit, which also takes in batches already past expiry. With
                    // a limit of 6, a batch expiring five months from today is listed and one
                    // expiring seven months out is not. Potential loss is the remaining batch
                    // quantity times the item's average cost, and the earliest expiry comes first.
                    sql = @"SELECT i.Kode_Barang, i.Nama_Barang, COALESCE(NULLIF(i.Kategori, ''), '-') AS Kategori, b.No_Batch, b.Tanggal_Expired, b.Stok_Sisa_Batch AS Qty, (b.Stok_Sisa_Batch * i.Harga_Modal_Average) AS Potensi_Rugi
                     FROM Item_Batches b JOIN Items i ON b.ItemID = i.ItemID
                     WHERE b.Stok_Sisa_Batch > 0 AND COALESCE(i.Is_Konsinyasi, 0) = 0 AND b.Tanggal_Expired <= CURRENT_DATE + (@bulan * INTERVAL '1 month') ";
                    pars.Add(new NpgsqlParameter("@bulan", bulan));

                    if (!string.IsNullOrEmpty(subFilter)) { sql += " AND i.Kategori = @kat "; pars.Add(new NpgsqlParameter("@kat", subFilter)); }
                    if (!string.IsNullOrEmpty(keyword)) { sql += " AND (i.Kode_Barang ILIKE @key OR i.Nama_Barang ILIKE @key) "; pars.Add(new NpgsqlParameter("@key", "%" + keyword + "%")); }
                    sql += " ORDER BY b.Tanggal_Expired ASC";

                    dt = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery(sql, pars.ToArray());

                    // [ULTRA-OPTIMASI ANTI-LAG] Bypass DataBinding & Batch Memory Allocation
                    dgvLaporan.SuspendLayout();
                    dgvLaporan.Visible = false;
                    var gridRows = new List<DataGridViewRow>();
                    foreach (DataRow row in dt.Rows)
                    {
                        DataGridViewRow dRow = new DataGridViewRow();
                        dRow.CreateCells(dgvLaporan);
                        // The expiry date goes into the grid as dd-MMM-yy text, so the exports and
                        // the printout carry that string rather than a date value.
                        dRow.SetValues(new object[] {
                    row["Kode_Barang"], row["Nama_Barang"], row["Kategori"], row["No_Batch"],
                    Convert.ToDateTime(row["Tanggal_Expired"]).ToString("dd-MMM-yy"), row["Qty"], row["Potensi_Rugi"]
                });
                        gridRows.Add(dRow);

                        totalItem++;
                        totalQty += Convert.ToDouble(row["Qty"]);
                        sumGlobal1 += Convert.ToDouble(row["Potensi_Rugi"]);
                    }
                    dgvLaporan.Rows.AddRange(gridRows.ToArray());
                    dgvLaporan.ResumeLayout();
                    dgvLaporan.Visible = true;

                    lblTit1.Text = "TOTAL ITEM EXPIRED"; lblTit2.Text = "TOTAL QTY RUSAK"; lblTit3.Text = "-"; lblTit4.Text = "-"; lblTit5.Text = "POTENSI KERUGIAN ASET";
                }

                // Cards 1 and 2 show counts with the current culture's thousand separators. The
                // money cards get an 'Rp ' prefix.
                lblVal1.Text = totalItem.ToString("N0");
                lblVal2.Text = totalQty.ToString("N0");
                if (jenis == 0)
                {
                    lblVal3.Text = "Rp " + sumGlobal1.ToString("N0");
                    lblVal4.Text = "Rp " + sumGlobal2.ToString("N0");
                    lblVal5.Text = "Rp " + sumGlobal3.ToString("N0");
                }
                else
                {
                    // Only report 0 fills cards 3 and 4. The other reports put their single money
                    // total on card 5.
                    lblVal3.Text = "-"; lblVal4.Text = "-";
                    lblVal5.Text = "Rp " + sumGlobal1.ToString("N0");
                }
            }
            catch (Exception ex) { MessageBox.Show("Gagal memuat Data: " + ex.Message); }
        }

        /// <summary>
        /// Owner-draws two kinds of cell and leaves all others to default painting: column headers,
        /// and money cells picked by column name. Setting Handled stops the grid from painting over
        /// the custom drawing.
        /// </summary>
        private void DgvLaporan_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // This is the header row (index -1) but not the top-left corner cell (column -1).
            // Background and text are painted normally, then a separator is added.
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                e.PaintBackground(e.CellBounds, true);
                e.PaintContent(e.CellBounds);
                // The last column gets no separator. The line is semi-transparent white, one pixel
                // inside the right edge and inset 10 pixels from top and bottom, so on a 50-pixel
                // header it is 30 pixels long.
                if (e.ColumnIndex < dgvLaporan.Columns.Count - 1)
                {
                    using (Pen linePen = new Pen(Color.FromArgb(150, 255, 255, 255), 1f))
                    {
                        int lineX = e.CellBounds.Right - 1; int lineY1 = e.CellBounds.Top + 10; int lineY2 = e.CellBounds.Bottom - 10;
                        e.Graphics.DrawLine(linePen, lineX, lineY1, lineX, lineY2);
                    }
                }
                e.Handled = true;
                return;
            }

            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            string colName = dgvLaporan.Columns[e.ColumnIndex].Name;

            // Money columns are found by substrings of the column name: NilaiAsetMati matches
            // Aset, and PotensiOmset matches Omset. A name that also contains Qty is left to
            // normal painting.
            if (colName.Contains("HPP") || colName.Contains("Aset") || colName.Contains("Harga") ||
                colName.Contains("Omzet") || colName.Contains("Omset") || colName.Contains("Laba") ||
                colName.Contains("Rugi") || colName.Contains("Total"))
            {
                // A cell with no value falls back to default painting.
                if (e.Value == null) return;
                if (colName.Contains("Qty")) return;

                e.PaintBackground(e.CellBounds, true);
                // The value is drawn with no decimals, so 1234567.8 becomes 1,234,568 in an
                // English culture. The Rp label sits in a 30-pixel box at the left, and the bold
                // amount is right-aligned 10 pixels in from the right edge.
                string isiAngka = Convert.ToDouble(e.Value).ToString("N0");
                Rectangle drawRectSimbol = new Rectangle(e.CellBounds.X + 5, e.CellBounds.Y, 30, e.CellBounds.Height);
                Rectangle drawRectAngka = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 10, e.CellBounds.Height);
                Color warnaCustom = Color.Black;

                // Exact names are tested first. NilaiAsetMati fails the exact NilaiAset test and
                // reaches the Mati check, so it turns red; HPP and HargaJual stay black.
                if (colName == "NilaiAset" || colName == "TotalOmzet") warnaCustom = Color.FromArgb(46, 204, 113);
                else if (colName == "PotensiOmset") warnaCustom = Color.FromArgb(52, 152, 219);
                else if (colName == "EstLaba") warnaCustom = Color.FromArgb(243, 156, 18);
                else if (colName.Contains("Rugi") || colName.Contains("Mati")) warnaCustom = Color.Red;

                TextRenderer.DrawText(e.Graphics, "Rp", e.CellStyle.Font, drawRectSimbol, warnaCustom, TextFormatFlags.VerticalCenter);
                TextRenderer.DrawText(e.Graphics, isiAngka, new Font(e.CellStyle.Font, FontStyle.Bold), drawRectAngka, warnaCustom, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                // Only the border is painted afterwards, because the background and content were
                // drawn by hand above.
                e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Reports 0 and 3 show stock as it is now, so they are labelled with the current date and
        /// time. Reports 1 and 2 show the chosen date range. The Excel, print, PDF and WhatsApp
        /// outputs all use this text.
        /// </summary>
        private string GetPeriodeText()
        {
            if (cmbJenisLaporan.SelectedIndex == 0 || cmbJenisLaporan.SelectedIndex == 3)
                return "Sisa Stok (Real-Time) : " + DateTime.Now.ToString("dd MMM yyyy HH:mm").ToUpper();
            return $"PERIODE : {dtpAwal.Value.ToString("dd MMM yyyy").ToUpper()} s/d {dtpAkhir.Value.ToString("dd MMM yyyy").ToUpper()}";
        }

        /// <summary>
        /// Writes the grid to a workbook. The report title goes in row 1 and the period in row 2,
        /// each merged across all columns; headers go in row 4 and data starts in row 5, leaving
        /// row 3 empty. The default file name carries today's date.
        /// </summary>
        private void BtnExcel_Click(object sender, EventArgs e)
        {
            if (dgvLaporan.Rows.Count == 0) { MessageBox.Show("Tidak ada data untuk diexport!"); return; }
            SaveFileDialog sfd = new SaveFileDialog { Filter = "Excel Workbook|*.xlsx", FileName = "Lap_Persediaan_" + DateTime.Now.ToString("ddMMyy") + ".xlsx" };
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    using (XLWorkbook wb = new XLWorkbook())
                    {
                        var ws = wb.Worksheets.Add("Laporan");
                        ws.Cell(1, 1).Value = $"LAPORAN {cmbJenisLaporan.Text.ToUpper()}";
                        ws.Cell(2, 1).Value = GetPeriodeText();
                        ws.Range(1, 1, 1, dgvLaporan.Columns.Count).Merge().Style.Font.SetBold().Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                        ws.Range(2, 1, 2, dgvLaporan.Columns.Count).Merge().Style.Font.SetBold().Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);

                        for (int j = 0; j < dgvLaporan.Columns.Count; j++)
                        {
                            ws.Cell(4, j + 1).Value = dgvLaporan.Columns[j].HeaderText;
                            ws.Cell(4, j + 1).Style.Font.SetBold().Fill.SetBackgroundColor(XLColor.LightGray);
                        }

                        for (int i = 0; i < dgvLaporan.Rows.Count; i++)
                        {
                            for (int j = 0; j < dgvLaporan.Columns.Count; j++)
                            {
                                var val = dgvLaporan.Rows[i].Cells[j].Value;
                                string colName = dgvLaporan.Columns[j].Name;
                                // Money columns, found by the painter's name rules, are written as
                                // numbers with an Rp accounting format, so the sheet can still add
                                // them up. Every other cell is written as text.
                                if (colName.Contains("HPP") || colName.Contains("Aset") || colName.Contains("Harga") || colName.Contains("Omzet") || colName.Contains("Omset") || colName.Contains("Laba") || colName.Contains("Rugi") || colName.Contains("Total"))
                                {
                                    if (!colName.Contains("Qty")) { ws.Cell(i + 5, j + 1).Value = Convert.ToDouble(val); ws.Cell(i + 5, j + 1).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-"; continue; }
                                }
                                ws.Cell(i + 5, j + 1).Value = val?.ToString();
                            }
                        }
                        // Columns are sized to fit once all the data is in. The saved file is then
                        // opened.
                        ws.Columns().AdjustToContents();
                        wb.SaveAs(sfd.FileName);
                    }
                    MessageBox.Show("Export Sukses!"); Process.Start(sfd.FileName);
                }
                catch (Exception ex) { MessageBox.Show("Error: " + ex.Message); }
            }
        }

        /// <summary>
        /// PrintPage handler, called once per page. It draws the title, period and header row on
        /// every page, then prints rows from printCurrentRowIndex. Once a row ends more than 40
        /// units above the bottom margin and rows remain, it writes the page footer, sets
        /// HasMorePages and returns, keeping the index for the next call.
        /// </summary>
        private void FormatKertasPrintDinamis(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            Font fontJudul = new Font("Segoe UI", 12, FontStyle.Bold);
            Font fontHeader = new Font("Segoe UI", 8, FontStyle.Bold);
            Font fontIsi = new Font("Segoe UI", 8);

            StringFormat sfCenter = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };
            StringFormat sfLeft = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };
            StringFormat sfRight = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };

            int colCount = dgvLaporan.Columns.Count;
            // The printable width keeps 50 units on each side and is split evenly by integer
            // division. A width of 1000 across 7 columns gives 142 each and leaves 6 unused on the
            // right.
            int printWidth = e.PageBounds.Width - 100;
            int[] colWidths = new int[colCount];
            for (int i = 0; i < colCount; i++) colWidths[i] = printWidth / colCount;

            int x = 50;
            int y = 40;

            // The page count is computed once per run by replaying the row loop: rows are 25 tall
            // from a start of 135, and a new page starts when the height passes the limit and rows
            // remain. With a margin bottom of 750 the limit is 710, so 24 rows fit per page and 50
            // rows make 3 pages.
            if (printTotalPages == 0)
            {
                int virtualY = 135; printTotalPages = 1;
                for (int i = 0; i < dgvLaporan.Rows.Count; i++)
                {
                    virtualY += 25;
                    if (virtualY > e.MarginBounds.Bottom - 40 && i < dgvLaporan.Rows.Count - 1) { printTotalPages++; virtualY = 135; }
                }
            }

            // The title and period are centred on the page width. y then moves down to 100 for the
            // header row.
            g.DrawString("LAPORAN GUDANG (" + namaTokoDinamis + ") - " + cmbJenisLaporan.Text, fontJudul, Brushes.Black, e.PageBounds.Width / 2, y, sfCenter);
            g.DrawString(GetPeriodeText(), fontJudul, Brushes.Black, e.PageBounds.Width / 2, y + 25, sfCenter); y += 60;

            g.FillRectangle(Brushes.LightGray, x, y, printWidth, 30);
            int colX = x;
            for (int col = 0; col < colCount; col++)
            {
                g.DrawRectangle(Pens.Black, colX, y, colWidths[col], 30);
                g.DrawString(dgvLaporan.Columns[col].HeaderText, fontHeader, Brushes.Black, new RectangleF(colX, y, colWidths[col], 30), sfCenter);
                colX += colWidths[col];
            }
            y += 30;

            while (printCurrentRowIndex < dgvLaporan.Rows.Count)
            {
                colX = x;
                for (int col = 0; col < colCount; col++)
                {
                    string cellVal = "";
                    object rawVal = dgvLaporan.Rows[printCurrentRowIndex].Cells[col].Value;
                    string colName = dgvLaporan.Columns[col].Name;

                    // Money columns print as whole numbers without the Rp label. Other values
                    // print as their string form, and a null prints as empty.
                    if (colName.Contains("HPP") || colName.Contains("Aset") || colName.Contains("Harga") || colName.Contains("Omzet") || colName.Contains("Laba") || colName.Contains("Rugi") || colName.Contains("Total"))
                    {
                        if (!colName.Contains("Qty") && rawVal != null) cellVal = Convert.ToDouble(rawVal).ToString("N0");
                        else cellVal = rawVal?.ToString() ?? "";
                    }
                    else cellVal = rawVal?.ToString() ?? "";

                    g.DrawRectangle(Pens.Black, colX, y, colWidths[col], 25);
                    StringFormat sfIsi = sfLeft;
                    // Alignment uses its own list of names: numeric-looking columns, quantities
                    // included, are right-aligned and the rest left-aligned. Text is inset 3 units
                    // on each side and cut with an ellipsis.
                    if (colName.Contains("Total") || colName.Contains("Diskon") || colName.Contains("Grand") || colName.Contains("Qty") || colName.Contains("Aset") || colName.Contains("Laba") || colName.Contains("Rugi") || colName.Contains("Harga") || colName.Contains("Omzet")) sfIsi = sfRight;

                    g.DrawString(cellVal, fontIsi, Brushes.Black, new RectangleF(colX + 3, y, colWidths[col] - 6, 25), sfIsi);
                    colX += colWidths[col];
                }
                printCurrentRowIndex++;
                y += 25;

                // The page breaks only when more rows remain, so a page filled exactly by the last
                // row does not add an empty page.
                if (y > e.MarginBounds.Bottom - 40 && printCurrentRowIndex < dgvLaporan.Rows.Count)
                {
                    g.DrawString(string.Format("Page {0} of {1}", printPageNumber, printTotalPages), fontIsi, Brushes.Gray, new RectangleF(x, e.PageBounds.Height - 30, printWidth, 20), new StringFormat { Alignment = StringAlignment.Far });
                    printPageNumber++; e.HasMorePages = true; return;
                }
            }

            // All rows are printed, so the final footer is written and the run stops.
            if (printCurrentRowIndex >= dgvLaporan.Rows.Count)
            {
                g.DrawString(string.Format("Page {0} of {1}", printPageNumber, printTotalPages), fontIsi, Brushes.Gray, new RectangleF(x, e.PageBounds.Height - 30, printWidth, 20), new StringFormat { Alignment = StringAlignment.Far });
                e.HasMorePages = false;
            }
        }

        /// <summary>
        /// BeginPrint handler. It clears the paging state so each preview or print starts from the
        /// first row and counts the pages again. Without it, a second run would start after the
        /// last printed row.
        /// </summary>
        private void ResetPrintEngine(object sender, PrintEventArgs e)
        {
            printCurrentRowIndex = 0; printPageNumber = 1; printTotalPages = 0; isSummaryPrinted = false;
        }

        private void BtnPreview_Click(object sender, EventArgs e)
        {
            if (dgvLaporan.Rows.Count == 0) return;
            // Landscape page. The preview dialog renders the document itself, which raises
            // BeginPrint and so resets the paging state.
            PrintDocument pd = new PrintDocument { DefaultPageSettings = { Landscape = true } };
            pd.BeginPrint += ResetPrintEngine; pd.PrintPage += FormatKertasPrintDinamis;
            new PrintPreviewDialog { Document = pd, WindowState = FormWindowState.Maximized }.ShowDialog();
        }

        private void BtnCetak_Click(object sender, EventArgs e)
        {
            if (dgvLaporan.Rows.Count == 0) return;
            PrintDocument pd = new PrintDocument { DefaultPageSettings = { Landscape = true } };
            pd.BeginPrint += ResetPrintEngine; pd.PrintPage += FormatKertasPrintDinamis;
            // Printing happens only if the user confirms the print dialog.
            if (new PrintDialog { Document = pd }.ShowDialog() == DialogResult.OK) pd.Print();
        }

        /// <summary>
        /// Exports the grid to a landscape A4 PDF, with a centred title and period above a table
        /// whose columns share the full width equally. The default file name uses the start date of
        /// the period, while the Excel export uses today.
        /// </summary>
        private void BtnPdf_Click(object sender, EventArgs e)
        {
            if (dgvLaporan.Rows.Count == 0) { MessageBox.Show("Tidak ada data."); return; }

            SaveFileDialog sfd = new SaveFileDialog
            {
                Filter = "PDF Document|*.pdf",
                FileName = "Lap_Persediaan_" + dtpAwal.Value.ToString("ddMMyy") + ".pdf"
            };

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Document doc = new Document(PageSize.A4.Rotate(), 20f, 20f, 30f, 30f);
                    // The writer is bound to a new file stream. Closing the document at the end
                    // finishes the file before it is opened.
                    PdfWriter.GetInstance(doc, new FileStream(sfd.FileName, FileMode.Create));
                    doc.Open();
                    iTextSharp.text.Paragraph judul = new iTextSharp.text.Paragraph("LAPORAN GUDANG (" + namaTokoDinamis + ") - " + cmbJenisLaporan.Text, FontFactory.GetFont("Helvetica-Bold", 14)) { Alignment = Element.ALIGN_CENTER };
                    doc.Add(judul);
                    iTextSharp.text.Paragraph periode = new iTextSharp.text.Paragraph(GetPeriodeText() + "\n\n", FontFactory.GetFont("Helvetica-Bold", 12)) { Alignment = Element.ALIGN_CENTER };
                    doc.Add(periode);

                    PdfPTable pdfTable = new PdfPTable(dgvLaporan.Columns.Count) { WidthPercentage = 100 };
                    iTextSharp.text.Font headerFont = FontFactory.GetFont("Helvetica-Bold", 9);
                    iTextSharp.text.Font isiFont = FontFactory.GetFont("Helvetica", 8);

                    for (int j = 0; j < dgvLaporan.Columns.Count; j++)
                    {
                        pdfTable.AddCell(new PdfPCell(new Phrase(dgvLaporan.Columns[j].HeaderText, headerFont)) { BackgroundColor = BaseColor.LIGHT_GRAY, HorizontalAlignment = Element.ALIGN_CENTER, Padding = 5 });
                    }

                    for (int i = 0; i < dgvLaporan.Rows.Count; i++)
                    {
                        for (int j = 0; j < dgvLaporan.Columns.Count; j++)
                        {
                            var cellRaw = dgvLaporan.Rows[i].Cells[j].Value;
                            string colName = dgvLaporan.Columns[j].Name;
                            string valStr = ""; int align = Element.ALIGN_LEFT;

                            // Money columns become whole numbers aligned right, columns whose name
                            // contains Qty are centred, and everything else is left-aligned text.
                            if (colName.Contains("HPP") || colName.Contains("Aset") || colName.Contains("Harga") || colName.Contains("Omzet") || colName.Contains("Laba") || colName.Contains("Rugi") || colName.Contains("Total"))
                            {
                                if (!colName.Contains("Qty") && cellRaw != null) { valStr = Convert.ToDouble(cellRaw).ToString("N0"); align = Element.ALIGN_RIGHT; }
                                else { valStr = cellRaw?.ToString() ?? ""; if (colName.Contains("Qty")) align = Element.ALIGN_CENTER; }
                            }
                            else { valStr = cellRaw?.ToString() ?? ""; if (colName.Contains("Qty")) align = Element.ALIGN_CENTER; }

                            pdfTable.AddCell(new PdfPCell(new Phrase(valStr, isiFont)) { HorizontalAlignment = align, Padding = 4 });
                        }
                    }

                    doc.Add(pdfTable); doc.Close();
                    Process.Start(sfd.FileName);
                }
                catch (Exception ex) { MessageBox.Show("Error PDF: " + ex.Message); }
            }
        }

        /// <summary>
        /// Builds a short message with the report name, store, period and the card 5 title and
        /// value. It URL-escapes the message into a WhatsApp share link and opens that through the
        /// shell. Card 5 is the money total that every report fills.
        /// </summary>
        private void BtnWhatsApp_Click(object sender, EventArgs e)
        {
            if (dgvLaporan.Rows.Count == 0) return;
            StringBuilder sb = new StringBuilder();
            sb.AppendLine($"*LAPORAN {cmbJenisLaporan.Text.ToUpper()} - {namaTokoDinamis}*");
            sb.AppendLine($"{GetPeriodeText()}");
            sb.AppendLine("-----------------------------------");
            sb.AppendLine($"*{lblTit5.Text}: {lblVal5.Text}*");
            sb.AppendLine("-----------------------------------");
            Process.Start(new ProcessStartInfo { FileName = "https://wa.me/?text=" + Uri.EscapeDataString(sb.ToString()), UseShellExecute = true });
        }

        /// <summary>
        /// Disposes the designer component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. A four-row layout holds the filter card (166 px), the row of
        /// metric cards (100 px), the grid card (the rest of the height) and the footer buttons (80
        /// px). The sub-filter panel starts hidden until a report type is chosen, and
        /// SetupGridDinamis overwrites part of the grid styling set here on each load.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle isiCellStyle = new DataGridViewCellStyle();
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
            this.txtCari = new TextBox();
            this.lblCari = new Label();
            this.pnlJenis = new Panel();
            this.cmbJenisLaporan = new ComboBox();
            this.lblJenisLap = new Label();
            this.pnlSubFilter = new Panel();
            this.cmbSubFilter = new ComboBox();
            this.lblSubFilter = new Label();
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
            this.pnlJenis.SuspendLayout();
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
            this.pnlMainBackground.Margin = new Padding(4);
            this.pnlMainBackground.Name = "pnlMainBackground";
            this.pnlMainBackground.Padding = new Padding(11, 12, 11, 12);
            this.pnlMainBackground.Size = new Size(1800, 1046);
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
            this.tlpMain.Location = new Point(11, 12);
            this.tlpMain.Margin = new Padding(4);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 4;
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 166F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 80F));
            this.tlpMain.Size = new Size(1778, 1022);
            this.tlpMain.TabIndex = 0;
            // 
            // mcFilter
            // 
            this.mcFilter.BackColor = Color.FromArgb(255, 255, 255);
            this.mcFilter.Controls.Add(this.tlpFilter);
            this.mcFilter.Depth = 0;
            this.mcFilter.Dock = DockStyle.Fill;
            this.mcFilter.ForeColor = Color.FromArgb(222, 0, 0, 0);
            this.mcFilter.Location = new Point(19, 17);
            this.mcFilter.Margin = new Padding(19, 17, 19, 17);
            this.mcFilter.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcFilter.Name = "mcFilter";
            this.mcFilter.Padding = new Padding(11, 12, 11, 12);
            this.mcFilter.Size = new Size(1740, 132);
            this.mcFilter.TabIndex = 0;
            // 
            // tlpFilter
            // 
            this.tlpFilter.ColumnCount = 3;
            this.tlpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 373F));
            this.tlpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 480F));
            this.tlpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpFilter.Controls.Add(this.lblJudul, 0, 0);
            this.tlpFilter.Controls.Add(this.pnlTanggalContainer, 1, 0);
            this.tlpFilter.Controls.Add(this.pnlCari, 2, 0);
            this.tlpFilter.Controls.Add(this.pnlJenis, 1, 1);
            this.tlpFilter.Controls.Add(this.pnlSubFilter, 2, 1);
            this.tlpFilter.Dock = DockStyle.Fill;
            this.tlpFilter.Location = new Point(11, 12);
            this.tlpFilter.Margin = new Padding(4);
            this.tlpFilter.Name = "tlpFilter";
            this.tlpFilter.RowCount = 2;
            this.tlpFilter.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tlpFilter.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tlpFilter.Size = new Size(1718, 108);
            this.tlpFilter.TabIndex = 0;
            // 
            // lblJudul
            // 
            this.lblJudul.Dock = DockStyle.Fill;
            this.lblJudul.Font = new Font("Segoe UI", 13.8F, FontStyle.Bold);
            this.lblJudul.Location = new Point(4, 0);
            this.lblJudul.Margin = new Padding(4, 0, 4, 0);
            this.lblJudul.Name = "lblJudul";
            this.tlpFilter.SetRowSpan(this.lblJudul, 2);
            this.lblJudul.Size = new Size(365, 108);
            this.lblJudul.TabIndex = 0;
            this.lblJudul.Text = "          LAPORAN PERSEDIAAN";
            this.lblJudul.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlTanggalContainer
            // 
            this.pnlTanggalContainer.Controls.Add(this.tlpTanggalSub);
            this.pnlTanggalContainer.Dock = DockStyle.Fill;
            this.pnlTanggalContainer.Location = new Point(373, 0);
            this.pnlTanggalContainer.Margin = new Padding(0);
            this.pnlTanggalContainer.Name = "pnlTanggalContainer";
            this.pnlTanggalContainer.Padding = new Padding(0, 12, 13, 0);
            this.pnlTanggalContainer.Size = new Size(480, 54);
            this.pnlTanggalContainer.TabIndex = 1;
            // 
            // tlpTanggalSub
            // 
            this.tlpTanggalSub.ColumnCount = 3;
            this.tlpTanggalSub.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpTanggalSub.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            this.tlpTanggalSub.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpTanggalSub.Controls.Add(this.dtpAwal, 0, 0);
            this.tlpTanggalSub.Controls.Add(this.lblSampai, 1, 0);
            this.tlpTanggalSub.Controls.Add(this.dtpAkhir, 2, 0);
            this.tlpTanggalSub.Dock = DockStyle.Fill;
            this.tlpTanggalSub.Location = new Point(0, 12);
            this.tlpTanggalSub.Margin = new Padding(4);
            this.tlpTanggalSub.Name = "tlpTanggalSub";
            this.tlpTanggalSub.RowCount = 1;
            this.tlpTanggalSub.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpTanggalSub.Size = new Size(467, 42);
            this.tlpTanggalSub.TabIndex = 0;
            // 
            // dtpAwal
            // 
            this.dtpAwal.CustomFormat = "dd MMM yyyy";
            this.dtpAwal.Dock = DockStyle.Fill;
            this.dtpAwal.Font = new Font("Segoe UI", 9.5F);
            this.dtpAwal.Format = DateTimePickerFormat.Custom;
            this.dtpAwal.Location = new Point(4, 4);
            this.dtpAwal.Margin = new Padding(4);
            this.dtpAwal.Name = "dtpAwal";
            this.dtpAwal.Size = new Size(212, 29);
            this.dtpAwal.TabIndex = 0;
            // 
            // lblSampai
            // 
            this.lblSampai.Dock = DockStyle.Fill;
            this.lblSampai.Font = new Font("Segoe UI", 11F, FontStyle.Bold);
            this.lblSampai.Location = new Point(224, 0);
            this.lblSampai.Margin = new Padding(4, 0, 4, 0);
            this.lblSampai.Name = "lblSampai";
            this.lblSampai.Size = new Size(19, 42);
            this.lblSampai.TabIndex = 1;
            this.lblSampai.Text = "-";
            this.lblSampai.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // dtpAkhir
            // 
            this.dtpAkhir.CustomFormat = "dd MMM yyyy";
            this.dtpAkhir.Dock = DockStyle.Fill;
            this.dtpAkhir.Font = new Font("Segoe UI", 9.5F);
            this.dtpAkhir.Format = DateTimePickerFormat.Custom;
            this.dtpAkhir.Location = new Point(251, 4);
            this.dtpAkhir.Margin = new Padding(4);
            this.dtpAkhir.Name = "dtpAkhir";
            this.dtpAkhir.Size = new Size(212, 29);
            this.dtpAkhir.TabIndex = 2;
            // 
            // pnlCari
            // 
            this.pnlCari.Controls.Add(this.txtCari);
            this.pnlCari.Controls.Add(this.lblCari);
            this.pnlCari.Dock = DockStyle.Fill;
            this.pnlCari.Location = new Point(853, 0);
            this.pnlCari.Margin = new Padding(0);
            this.pnlCari.Name = "pnlCari";
            this.pnlCari.Padding = new Padding(0, 12, 27, 0);
            this.pnlCari.Size = new Size(865, 54);
            this.pnlCari.TabIndex = 2;
            // 
            // txtCari
            // 
            this.txtCari.Dock = DockStyle.Fill;
            this.txtCari.Font = new Font("Segoe UI", 9.5F);
            this.txtCari.Location = new Point(60, 12);
            this.txtCari.Margin = new Padding(4);
            this.txtCari.Name = "txtCari";
            this.txtCari.Size = new Size(778, 29);
            this.txtCari.TabIndex = 0;
            // 
            // lblCari
            // 
            this.lblCari.Dock = DockStyle.Left;
            this.lblCari.Font = new Font("Segoe UI", 9.5F, FontStyle.Bold);
            this.lblCari.ForeColor = Color.DimGray;
            this.lblCari.Location = new Point(0, 12);
            this.lblCari.Margin = new Padding(4, 0, 4, 0);
            this.lblCari.Name = "lblCari";
            this.lblCari.Padding = new Padding(0, 0, 7, 0);
            this.lblCari.Size = new Size(60, 42);
            this.lblCari.TabIndex = 1;
            this.lblCari.Text = "Cari";
            this.lblCari.TextAlign = ContentAlignment.MiddleRight;
            // 
            // pnlJenis
            // 
            this.pnlJenis.Controls.Add(this.cmbJenisLaporan);
            this.pnlJenis.Controls.Add(this.lblJenisLap);
            this.pnlJenis.Dock = DockStyle.Fill;
            this.pnlJenis.Location = new Point(373, 54);
            this.pnlJenis.Margin = new Padding(0);
            this.pnlJenis.Name = "pnlJenis";
            this.pnlJenis.Padding = new Padding(0, 18, 13, 0);
            this.pnlJenis.Size = new Size(480, 54);
            this.pnlJenis.TabIndex = 4;
            // 
            // cmbJenisLaporan
            // 
            this.cmbJenisLaporan.Dock = DockStyle.Left;
            this.cmbJenisLaporan.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbJenisLaporan.Font = new Font("Segoe UI", 9.5F);
            this.cmbJenisLaporan.Location = new Point(60, 18);
            this.cmbJenisLaporan.Margin = new Padding(4);
            this.cmbJenisLaporan.Name = "cmbJenisLaporan";
            this.cmbJenisLaporan.Size = new Size(352, 29);
            this.cmbJenisLaporan.TabIndex = 0;
            // 
            // lblJenisLap
            // 
            this.lblJenisLap.Dock = DockStyle.Left;
            this.lblJenisLap.Font = new Font("Segoe UI", 9.5F, FontStyle.Bold);
            this.lblJenisLap.ForeColor = Color.DimGray;
            this.lblJenisLap.Location = new Point(0, 18);
            this.lblJenisLap.Margin = new Padding(4, 0, 4, 0);
            this.lblJenisLap.Name = "lblJenisLap";
            this.lblJenisLap.Padding = new Padding(0, 0, 7, 0);
            this.lblJenisLap.Size = new Size(60, 36);
            this.lblJenisLap.TabIndex = 1;
            this.lblJenisLap.Text = "Jenis";
            this.lblJenisLap.TextAlign = ContentAlignment.MiddleRight;
            // 
            // pnlSubFilter
            // 
            this.pnlSubFilter.Controls.Add(this.cmbSubFilter);
            this.pnlSubFilter.Controls.Add(this.lblSubFilter);
            this.pnlSubFilter.Dock = DockStyle.Fill;
            this.pnlSubFilter.Location = new Point(853, 54);
            this.pnlSubFilter.Margin = new Padding(0);
            this.pnlSubFilter.Name = "pnlSubFilter";
            this.pnlSubFilter.Padding = new Padding(0, 18, 27, 0);
            this.pnlSubFilter.Size = new Size(865, 54);
            this.pnlSubFilter.TabIndex = 5;
            this.pnlSubFilter.Visible = false;
            // 
            // cmbSubFilter
            // 
            this.cmbSubFilter.Dock = DockStyle.Fill;
            this.cmbSubFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSubFilter.Font = new Font("Segoe UI", 9.5F);
            this.cmbSubFilter.Location = new Point(113, 18);
            this.cmbSubFilter.Margin = new Padding(4);
            this.cmbSubFilter.Name = "cmbSubFilter";
            this.cmbSubFilter.Size = new Size(725, 29);
            this.cmbSubFilter.TabIndex = 0;
            // 
            // lblSubFilter
            // 
            this.lblSubFilter.Dock = DockStyle.Left;
            this.lblSubFilter.Font = new Font("Segoe UI", 9.5F, FontStyle.Bold);
            this.lblSubFilter.ForeColor = Color.DimGray;
            this.lblSubFilter.Location = new Point(0, 18);
            this.lblSubFilter.Margin = new Padding(4, 0, 4, 0);
            this.lblSubFilter.Name = "lblSubFilter";
            this.lblSubFilter.Padding = new Padding(13, 0, 7, 0);
            this.lblSubFilter.Size = new Size(113, 36);
            this.lblSubFilter.TabIndex = 1;
            this.lblSubFilter.Text = "Filter";
            this.lblSubFilter.TextAlign = ContentAlignment.MiddleRight;
            // 
            // pnlMetrics
            // 
            this.pnlMetrics.Controls.Add(this.tlpCards);
            this.pnlMetrics.Dock = DockStyle.Fill;
            this.pnlMetrics.Location = new Point(0, 166);
            this.pnlMetrics.Margin = new Padding(0);
            this.pnlMetrics.Name = "pnlMetrics";
            this.pnlMetrics.Padding = new Padding(4, 5, 4, 5);
            this.pnlMetrics.Size = new Size(1778, 100);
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
            this.tlpCards.Location = new Point(4, 5);
            this.tlpCards.Margin = new Padding(4);
            this.tlpCards.Name = "tlpCards";
            this.tlpCards.RowCount = 1;
            this.tlpCards.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpCards.Size = new Size(1770, 90);
            this.tlpCards.TabIndex = 0;
            // 
            // pnlCard1_Container
            // 
            this.pnlCard1_Container.Controls.Add(this.mcCard1);
            this.pnlCard1_Container.Dock = DockStyle.Fill;
            this.pnlCard1_Container.Location = new Point(4, 4);
            this.pnlCard1_Container.Margin = new Padding(4);
            this.pnlCard1_Container.Name = "pnlCard1_Container";
            this.pnlCard1_Container.Padding = new Padding(3, 2, 3, 2);
            this.pnlCard1_Container.Size = new Size(346, 82);
            this.pnlCard1_Container.TabIndex = 0;
            // 
            // mcCard1
            // 
            this.mcCard1.BackColor = Color.FromArgb(255, 255, 255);
            this.mcCard1.Controls.Add(this.lblVal1);
            this.mcCard1.Controls.Add(this.lblTit1);
            this.mcCard1.Depth = 0;
            this.mcCard1.Dock = DockStyle.Fill;
            this.mcCard1.ForeColor = Color.FromArgb(222, 0, 0, 0);
            this.mcCard1.Location = new Point(3, 2);
            this.mcCard1.Margin = new Padding(19, 17, 19, 17);
            this.mcCard1.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcCard1.Name = "mcCard1";
            this.mcCard1.Padding = new Padding(5);
            this.mcCard1.Size = new Size(340, 78);
            this.mcCard1.TabIndex = 0;
            // 
            // lblVal1
            // 
            this.lblVal1.Dock = DockStyle.Fill;
            this.lblVal1.Font = new Font("Segoe UI", 20F, FontStyle.Bold);
            this.lblVal1.ForeColor = Color.FromArgb(52, 152, 219);
            this.lblVal1.Location = new Point(5, 33);
            this.lblVal1.Margin = new Padding(4, 0, 4, 0);
            this.lblVal1.Name = "lblVal1";
            this.lblVal1.Size = new Size(330, 40);
            this.lblVal1.TabIndex = 0;
            this.lblVal1.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblTit1
            // 
            this.lblTit1.Dock = DockStyle.Top;
            this.lblTit1.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.lblTit1.ForeColor = Color.DimGray;
            this.lblTit1.Location = new Point(5, 5);
            this.lblTit1.Margin = new Padding(4, 0, 4, 0);
            this.lblTit1.Name = "lblTit1";
            this.lblTit1.Size = new Size(330, 28);
            this.lblTit1.TabIndex = 1;
            this.lblTit1.TextAlign = ContentAlignment.BottomCenter;
            // 
            // pnlCard2_Container
            // 
            this.pnlCard2_Container.Controls.Add(this.mcCard2);
            this.pnlCard2_Container.Dock = DockStyle.Fill;
            this.pnlCard2_Container.Location = new Point(358, 4);
            this.pnlCard2_Container.Margin = new Padding(4);
            this.pnlCard2_Container.Name = "pnlCard2_Container";
            this.pnlCard2_Container.Padding = new Padding(3, 2, 3, 2);
            this.pnlCard2_Container.Size = new Size(346, 82);
            this.pnlCard2_Container.TabIndex = 1;
            // 
            // mcCard2
            // 
            this.mcCard2.BackColor = Color.FromArgb(255, 255, 255);
            this.mcCard2.Controls.Add(this.lblVal2);
            this.mcCard2.Controls.Add(this.lblTit2);
            this.mcCard2.Depth = 0;
            this.mcCard2.Dock = DockStyle.Fill;
            this.mcCard2.ForeColor = Color.FromArgb(222, 0, 0, 0);
            this.mcCard2.Location = new Point(3, 2);
            this.mcCard2.Margin = new Padding(19, 17, 19, 17);
            this.mcCard2.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcCard2.Name = "mcCard2";
            this.mcCard2.Padding = new Padding(5);
            this.mcCard2.Size = new Size(340, 78);
            this.mcCard2.TabIndex = 0;
            // 
            // lblVal2
            // 
            this.lblVal2.Dock = DockStyle.Fill;
            this.lblVal2.Font = new Font("Segoe UI", 20F, FontStyle.Bold);
            this.lblVal2.ForeColor = Color.FromArgb(31, 41, 55);
            this.lblVal2.Location = new Point(5, 33);
            this.lblVal2.Margin = new Padding(4, 0, 4, 0);
            this.lblVal2.Name = "lblVal2";
            this.lblVal2.Size = new Size(330, 40);
            this.lblVal2.TabIndex = 0;
            this.lblVal2.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblTit2
            // 
            this.lblTit2.Dock = DockStyle.Top;
            this.lblTit2.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.lblTit2.ForeColor = Color.DimGray;
            this.lblTit2.Location = new Point(5, 5);
            this.lblTit2.Margin = new Padding(4, 0, 4, 0);
            this.lblTit2.Name = "lblTit2";
            this.lblTit2.Size = new Size(330, 28);
            this.lblTit2.TabIndex = 1;
            this.lblTit2.TextAlign = ContentAlignment.BottomCenter;
            // 
            // pnlCard3_Container
            // 
            this.pnlCard3_Container.Controls.Add(this.mcCard3);
            this.pnlCard3_Container.Dock = DockStyle.Fill;
            this.pnlCard3_Container.Location = new Point(712, 4);
            this.pnlCard3_Container.Margin = new Padding(4);
            this.pnlCard3_Container.Name = "pnlCard3_Container";
            this.pnlCard3_Container.Padding = new Padding(3, 2, 3, 2);
            this.pnlCard3_Container.Size = new Size(346, 82);
            this.pnlCard3_Container.TabIndex = 2;
            // 
            // mcCard3
            // 
            this.mcCard3.BackColor = Color.FromArgb(255, 255, 255);
            this.mcCard3.Controls.Add(this.lblVal3);
            this.mcCard3.Controls.Add(this.lblTit3);
            this.mcCard3.Depth = 0;
            this.mcCard3.Dock = DockStyle.Fill;
            this.mcCard3.ForeColor = Color.FromArgb(222, 0, 0, 0);
            this.mcCard3.Location = new Point(3, 2);
            this.mcCard3.Margin = new Padding(19, 17, 19, 17);
            this.mcCard3.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcCard3.Name = "mcCard3";
            this.mcCard3.Padding = new Padding(5);
            this.mcCard3.Size = new Size(340, 78);
            this.mcCard3.TabIndex = 0;
            // 
            // lblVal3
            // 
            this.lblVal3.Dock = DockStyle.Fill;
            this.lblVal3.Font = new Font("Segoe UI", 20F, FontStyle.Bold);
            this.lblVal3.ForeColor = Color.FromArgb(46, 204, 113);
            this.lblVal3.Location = new Point(5, 33);
            this.lblVal3.Margin = new Padding(4, 0, 4, 0);
            this.lblVal3.Name = "lblVal3";
            this.lblVal3.Size = new Size(330, 40);
            this.lblVal3.TabIndex = 0;
            this.lblVal3.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblTit3
            // 
            this.lblTit3.Dock = DockStyle.Top;
            this.lblTit3.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.lblTit3.ForeColor = Color.DimGray;
            this.lblTit3.Location = new Point(5, 5);
            this.lblTit3.Margin = new Padding(4, 0, 4, 0);
            this.lblTit3.Name = "lblTit3";
            this.lblTit3.Size = new Size(330, 28);
            this.lblTit3.TabIndex = 1;
            this.lblTit3.TextAlign = ContentAlignment.BottomCenter;
            // 
            // pnlCard4_Container
            // 
            this.pnlCard4_Container.Controls.Add(this.mcCard4);
            this.pnlCard4_Container.Dock = DockStyle.Fill;
            this.pnlCard4_Container.Location = new Point(1066, 4);
            this.pnlCard4_Container.Margin = new Padding(4);
            this.pnlCard4_Container.Name = "pnlCard4_Container";
            this.pnlCard4_Container.Padding = new Padding(3, 2, 3, 2);
            this.pnlCard4_Container.Size = new Size(346, 82);
            this.pnlCard4_Container.TabIndex = 3;
            // 
            // mcCard4
            // 
            this.mcCard4.BackColor = Color.FromArgb(255, 255, 255);
            this.mcCard4.Controls.Add(this.lblVal4);
            this.mcCard4.Controls.Add(this.lblTit4);
            this.mcCard4.Depth = 0;
            this.mcCard4.Dock = DockStyle.Fill;
            this.mcCard4.ForeColor = Color.FromArgb(222, 0, 0, 0);
            this.mcCard4.Location = new Point(3, 2);
            this.mcCard4.Margin = new Padding(19, 17, 19, 17);
            this.mcCard4.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcCard4.Name = "mcCard4";
            this.mcCard4.Padding = new Padding(5);
            this.mcCard4.Size = new Size(340, 78);
            this.mcCard4.TabIndex = 0;
            // 
            // lblVal4
            // 
            this.lblVal4.Dock = DockStyle.Fill;
            this.lblVal4.Font = new Font("Segoe UI", 20F, FontStyle.Bold);
            this.lblVal4.ForeColor = Color.FromArgb(52, 152, 219);
            this.lblVal4.Location = new Point(5, 33);
            this.lblVal4.Margin = new Padding(4, 0, 4, 0);
            this.lblVal4.Name = "lblVal4";
            this.lblVal4.Size = new Size(330, 40);
            this.lblVal4.TabIndex = 0;
            this.lblVal4.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblTit4
            // 
            this.lblTit4.Dock = DockStyle.Top;
            this.lblTit4.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.lblTit4.ForeColor = Color.DimGray;
            this.lblTit4.Location = new Point(5, 5);
            this.lblTit4.Margin = new Padding(4, 0, 4, 0);
            this.lblTit4.Name = "lblTit4";
            this.lblTit4.Size = new Size(330, 28);
            this.lblTit4.TabIndex = 1;
            this.lblTit4.TextAlign = ContentAlignment.BottomCenter;
            // 
            // pnlCard5_Container
            // 
            this.pnlCard5_Container.Controls.Add(this.mcCard5);
            this.pnlCard5_Container.Dock = DockStyle.Fill;
            this.pnlCard5_Container.Location = new Point(1420, 4);
            this.pnlCard5_Container.Margin = new Padding(4);
            this.pnlCard5_Container.Name = "pnlCard5_Container";
            this.pnlCard5_Container.Padding = new Padding(3, 2, 3, 2);
            this.pnlCard5_Container.Size = new Size(346, 82);
            this.pnlCard5_Container.TabIndex = 4;
            // 
            // mcCard5
            // 
            this.mcCard5.BackColor = Color.FromArgb(255, 255, 255);
            this.mcCard5.Controls.Add(this.lblVal5);
            this.mcCard5.Controls.Add(this.lblTit5);
            this.mcCard5.Depth = 0;
            this.mcCard5.Dock = DockStyle.Fill;
            this.mcCard5.ForeColor = Color.FromArgb(222, 0, 0, 0);
            this.mcCard5.Location = new Point(3, 2);
            this.mcCard5.Margin = new Padding(19, 17, 19, 17);
            this.mcCard5.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcCard5.Name = "mcCard5";
            this.mcCard5.Padding = new Padding(5);
            this.mcCard5.Size = new Size(340, 78);
            this.mcCard5.TabIndex = 0;
            // 
            // lblVal5
            // 
            this.lblVal5.Dock = DockStyle.Fill;
            this.lblVal5.Font = new Font("Segoe UI", 20F, FontStyle.Bold);
            this.lblVal5.ForeColor = Color.FromArgb(243, 156, 18);
            this.lblVal5.Location = new Point(5, 33);
            this.lblVal5.Margin = new Padding(4, 0, 4, 0);
            this.lblVal5.Name = "lblVal5";
            this.lblVal5.Size = new Size(330, 40);
            this.lblVal5.TabIndex = 0;
            this.lblVal5.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblTit5
            // 
            this.lblTit5.Dock = DockStyle.Top;
            this.lblTit5.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.lblTit5.ForeColor = Color.DimGray;
            this.lblTit5.Location = new Point(5, 5);
            this.lblTit5.Margin = new Padding(4, 0, 4, 0);
            this.lblTit5.Name = "lblTit5";
            this.lblTit5.Size = new Size(330, 28);
            this.lblTit5.TabIndex = 1;
            this.lblTit5.TextAlign = ContentAlignment.BottomCenter;
            // 
            // mcGrid
            // 
            this.mcGrid.BackColor = Color.FromArgb(255, 255, 255);
            this.mcGrid.Controls.Add(this.dgvLaporan);
            this.mcGrid.Depth = 0;
            this.mcGrid.Dock = DockStyle.Fill;
            this.mcGrid.ForeColor = Color.FromArgb(222, 0, 0, 0);
            this.mcGrid.Location = new Point(19, 283);
            this.mcGrid.Margin = new Padding(19, 17, 19, 17);
            this.mcGrid.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcGrid.Name = "mcGrid";
            this.mcGrid.Padding = new Padding(11);
            this.mcGrid.Size = new Size(1740, 642);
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
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = Color.FromArgb(44, 51, 56);
            headerCellStyle.Font = new Font("Segoe UI", 10.5F, FontStyle.Bold);
            headerCellStyle.ForeColor = Color.White;
            headerCellStyle.SelectionBackColor = Color.FromArgb(48, 63, 159);
            headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
            headerCellStyle.WrapMode = DataGridViewTriState.False;
            this.dgvLaporan.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dgvLaporan.ColumnHeadersHeight = 50;
            this.dgvLaporan.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            isiCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            isiCellStyle.BackColor = Color.White;
            isiCellStyle.Font = new Font("Segoe UI", 10F);
            isiCellStyle.ForeColor = Color.FromArgb(222, 0, 0, 0);
            isiCellStyle.SelectionBackColor = Color.FromArgb(227, 242, 253);
            isiCellStyle.SelectionForeColor = Color.Black;
            isiCellStyle.WrapMode = DataGridViewTriState.False;
            this.dgvLaporan.DefaultCellStyle = isiCellStyle;
            this.dgvLaporan.Dock = DockStyle.Fill;
            this.dgvLaporan.EnableHeadersVisualStyles = false;
            this.dgvLaporan.Location = new Point(11, 11);
            this.dgvLaporan.Margin = new Padding(4);
            this.dgvLaporan.Name = "dgvLaporan";
            this.dgvLaporan.ReadOnly = true;
            this.dgvLaporan.RowHeadersVisible = false;
            this.dgvLaporan.RowHeadersWidth = 51;
            this.dgvLaporan.RowTemplate.Height = 38;
            this.dgvLaporan.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvLaporan.Size = new Size(1718, 620);
            this.dgvLaporan.TabIndex = 0;
            // 
            // pnlFooter
            // 
            this.pnlFooter.BackColor = Color.WhiteSmoke;
            this.pnlFooter.Controls.Add(this.tlpFooterButtons);
            this.pnlFooter.Dock = DockStyle.Fill;
            this.pnlFooter.Location = new Point(4, 946);
            this.pnlFooter.Margin = new Padding(4);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new Size(1770, 72);
            this.pnlFooter.TabIndex = 3;
            // 
            // tlpFooterButtons
            // 
            this.tlpFooterButtons.ColumnCount = 6;
            this.tlpFooterButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpFooterButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180F));
            this.tlpFooterButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180F));
            this.tlpFooterButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 213F));
            this.tlpFooterButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180F));
            this.tlpFooterButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180F));
            this.tlpFooterButtons.Controls.Add(this.btnCetak, 1, 0);
            this.tlpFooterButtons.Controls.Add(this.btnPreview, 2, 0);
            this.tlpFooterButtons.Controls.Add(this.btnExcel, 3, 0);
            this.tlpFooterButtons.Controls.Add(this.btnPDF, 4, 0);
            this.tlpFooterButtons.Controls.Add(this.btnWhatsApp, 5, 0);
            this.tlpFooterButtons.Dock = DockStyle.Fill;
            this.tlpFooterButtons.Location = new Point(0, 0);
            this.tlpFooterButtons.Margin = new Padding(4);
            this.tlpFooterButtons.Name = "tlpFooterButtons";
            this.tlpFooterButtons.RowCount = 1;
            this.tlpFooterButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpFooterButtons.Size = new Size(1770, 72);
            this.tlpFooterButtons.TabIndex = 0;
            // 
            // btnCetak
            // 
            this.btnCetak.AutoSize = false;
            this.btnCetak.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnCetak.Density = MaterialButton.MaterialButtonDensity.Default;
            this.btnCetak.Depth = 0;
            this.btnCetak.Dock = DockStyle.Fill;
            this.btnCetak.HighEmphasis = true;
            this.btnCetak.Icon = null;
            this.btnCetak.Location = new Point(842, 7);
            this.btnCetak.Margin = new Padding(5, 7, 5, 7);
            this.btnCetak.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnCetak.Name = "btnCetak";
            this.btnCetak.NoAccentTextColor = Color.Empty;
            this.btnCetak.Size = new Size(170, 58);
            this.btnCetak.TabIndex = 0;
            this.btnCetak.Text = "🖨\uFE0F CETAK";
            this.btnCetak.Type = MaterialButton.MaterialButtonType.Contained;
            this.btnCetak.UseAccentColor = false;
            // 
            // btnPreview
            // 
            this.btnPreview.AutoSize = false;
            this.btnPreview.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnPreview.Density = MaterialButton.MaterialButtonDensity.Default;
            this.btnPreview.Depth = 0;
            this.btnPreview.Dock = DockStyle.Fill;
            this.btnPreview.HighEmphasis = true;
            this.btnPreview.Icon = null;
            this.btnPreview.Location = new Point(1022, 7);
            this.btnPreview.Margin = new Padding(5, 7, 5, 7);
            this.btnPreview.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.NoAccentTextColor = Color.Empty;
            this.btnPreview.Size = new Size(170, 58);
            this.btnPreview.TabIndex = 1;
            this.btnPreview.Text = "👁\uFE0F PREVIEW";
            this.btnPreview.Type = MaterialButton.MaterialButtonType.Contained;
            this.btnPreview.UseAccentColor = false;
            // 
            // btnExcel
            // 
            this.btnExcel.AutoSize = false;
            this.btnExcel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnExcel.Density = MaterialButton.MaterialButtonDensity.Default;
            this.btnExcel.Depth = 0;
            this.btnExcel.Dock = DockStyle.Fill;
            this.btnExcel.HighEmphasis = true;
            this.btnExcel.Icon = null;
            this.btnExcel.Location = new Point(1202, 7);
            this.btnExcel.Margin = new Padding(5, 7, 5, 7);
            this.btnExcel.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.NoAccentTextColor = Color.Empty;
            this.btnExcel.Size = new Size(203, 58);
            this.btnExcel.TabIndex = 2;
            this.btnExcel.Text = "📊 EXPORT EXCEL";
            this.btnExcel.Type = MaterialButton.MaterialButtonType.Outlined;
            this.btnExcel.UseAccentColor = false;
            // 
            // btnPDF
            // 
            this.btnPDF.AutoSize = false;
            this.btnPDF.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnPDF.Density = MaterialButton.MaterialButtonDensity.Default;
            this.btnPDF.Depth = 0;
            this.btnPDF.Dock = DockStyle.Fill;
            this.btnPDF.HighEmphasis = true;
            this.btnPDF.Icon = null;
            this.btnPDF.Location = new Point(1415, 7);
            this.btnPDF.Margin = new Padding(5, 7, 5, 7);
            this.btnPDF.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnPDF.Name = "btnPDF";
            this.btnPDF.NoAccentTextColor = Color.Empty;
            this.btnPDF.Size = new Size(170, 58);
            this.btnPDF.TabIndex = 3;
            this.btnPDF.Text = "📄 SAVE PDF";
            this.btnPDF.Type = MaterialButton.MaterialButtonType.Contained;
            this.btnPDF.UseAccentColor = false;
            // 
            // btnWhatsApp
            // 
            this.btnWhatsApp.AutoSize = false;
            this.btnWhatsApp.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnWhatsApp.Density = MaterialButton.MaterialButtonDensity.Default;
            this.btnWhatsApp.Depth = 0;
            this.btnWhatsApp.Dock = DockStyle.Fill;
            this.btnWhatsApp.HighEmphasis = true;
            this.btnWhatsApp.Icon = null;
            this.btnWhatsApp.Location = new Point(1595, 7);
            this.btnWhatsApp.Margin = new Padding(5, 7, 5, 7);
            this.btnWhatsApp.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnWhatsApp.Name = "btnWhatsApp";
            this.btnWhatsApp.NoAccentTextColor = Color.Empty;
            this.btnWhatsApp.Size = new Size(170, 58);
            this.btnWhatsApp.TabIndex = 4;
            this.btnWhatsApp.Text = "🌐 KIRIM WA";
            this.btnWhatsApp.Type = MaterialButton.MaterialButtonType.Outlined;
            this.btnWhatsApp.UseAccentColor = false;
            // 
            // Frm_LaporanPersediaan
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(243, 244, 246);
            this.ClientSize = new Size(1800, 1046);
            this.Controls.Add(this.pnlMainBackground);
            this.Margin = new Padding(4);
            this.Name = "Frm_LaporanPersediaan";
            this.Padding = new Padding(0);
            this.Text = "Pusat Laporan Persediaan GalsaNo";
            this.WindowState = FormWindowState.Maximized;
            this.pnlMainBackground.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.mcFilter.ResumeLayout(false);
            this.tlpFilter.ResumeLayout(false);
            this.pnlTanggalContainer.ResumeLayout(false);
            this.tlpTanggalSub.ResumeLayout(false);
            this.pnlCari.ResumeLayout(false);
            this.pnlCari.PerformLayout();
            this.pnlJenis.ResumeLayout(false);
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
            this.pnlFooter.ResumeLayout(false);
            this.tlpFooterButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
