/*
 * Builds a sales report screen backed by PostgreSQL through Npgsql. Every filter (the two date
 * pickers, the operator combo, the sub-filter combo and the debounced search box) calls
 * LoadDataDinamis. That method rebuilds the grid columns for the selected report type, runs one
 * parameterised query, fills the grid or the trend chart, and totals five summary cards. The
 * report-type index 0 to 7 drives the columns in SetupGridDinamis, the query branch in
 * LoadDataDinamis and the sub-filter in CmbJenisLaporan_SelectedIndexChanged, so all three must
 * follow the item order added in the Load handler. Excel, PDF, preview and print read back the
 * rows currently in the grid and find money columns by substrings of the column names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using MaterialSkin.Controls;
using Npgsql;
using NpgsqlTypes;
using ClosedXML.Excel;
using iTextSharp.text;
using iTextSharp.text.pdf;
using GalsaNo.Helpers;
using Font = System.Drawing.Font;
using Image = System.Drawing.Image;
using Rectangle = System.Drawing.Rectangle;

namespace GalsaNo
{
    public partial class Frm_LaporanPenjualan : MaterialForm
    {
        /// <summary>
        /// Row cursor shared across PrintPage calls; each page resumes drawing from this row, and
        /// ResetPrintEngine sets it back to 0 before every print or preview run.
        /// </summary>
        private int printCurrentRowIndex = 0;
        /// <summary>
        /// Zero means the page count has not been worked out yet; the first PrintPage call of a run
        /// computes it once.
        /// </summary>
        private int printTotalPages = 0;
        private bool isSummaryPrinted = false;
        /// <summary>
        /// Default store name, replaced by the upper-cased SettingToko value in AmbilNamaToko and
        /// used in the print, PDF and WhatsApp titles.
        /// </summary>
        private string namaTokoDinamis = "GALSANO APOTEK";
        /// <summary>
        /// One-based page number shown in the "Page n of m" footer.
        /// </summary>
        private int printPageNumber = 1;

        public Frm_LaporanPenjualan()
        {
            InitializeComponent();
            this.FormStyle = MaterialSkin.Controls.MaterialForm.FormStyles.ActionBar_None;
            // Padding is cleared after the style change so the docked background panel covers the
            // whole client area.
            this.Padding = new Padding(0);

            // DoubleBuffered is a protected property of DataGridView, so it can only be switched
            // on through reflection; this reduces flicker when the custom CellPainting redraws
            // cells.
            typeof(DataGridView).InvokeMember("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.SetProperty, null, dgvLaporan, new object[] { true });

            // Pewarnaan judul diulang saat form tampil, aktif, dan selesai dimuat
            this.VisibleChanged += (s, e) => { if (this.Visible) { KunciWarnaHeader(); } };
            // This fires every time the form regains focus, so KunciWarnaHeader must give the same
            // result however often it runs.
            this.Activated += (s, e) => { KunciWarnaHeader(); };
            this.Load += Frm_LaporanPenjualan_Load;

            // Each of these handlers reloads at once. During Load, setting the dates fires them
            // before any report type is selected, and LoadDataDinamis then returns early.
            dtpAwal.ValueChanged += (s, e) => { LoadDataDinamis(); };
            dtpAkhir.ValueChanged += (s, e) => { LoadDataDinamis(); };
            cmbKasir.SelectedIndexChanged += (s, e) => { LoadDataDinamis(); };
            cmbSubFilter.SelectedIndexChanged += (s, e) => { LoadDataDinamis(); };
            // A report-type change does not reload directly. The handler ends by setting
            // cmbSubFilter.SelectedIndex to 0, which raises the sub-filter event, and that event
            // triggers the reload for the new type.
            cmbJenisLaporan.SelectedIndexChanged += CmbJenisLaporan_SelectedIndexChanged;

            // Timer debounce pencarian langsung
            Timer searchTimer = new Timer { Interval = 300 };
            // Tick stops the timer before reloading, so one pause in typing causes one query
            // rather than one every 300 ms.
            searchTimer.Tick += (s, e) => {
                searchTimer.Stop();
                LoadDataDinamis();
            };
            // Each keystroke restarts the 300 ms countdown. Typing four letters quickly gives a
            // single query after the last letter instead of four.
            txtCari.TextChanged += (s, e) => {
                searchTimer.Stop();
                searchTimer.Start();
            };
            txtCari.KeyDown += (s, e) => {
                // Enter skips the wait. Stopping the timer first keeps the pending tick from
                // running the same search again.
                if (e.KeyCode == Keys.Return)
                {
                    e.Handled = true;
                    searchTimer.Stop();
                    LoadDataDinamis();
                }
            };

            // Koneksi Tombol
            this.btnExcel.Click += BtnExcel_Click;
            this.btnPreview.Click += BtnPreview_Click;
            this.btnCetak.Click += BtnCetak_Click;
            this.btnPDF.Click += BtnPdf_Click;
            this.btnWhatsApp.Click += BtnWhatsApp_Click;

            // Gambar header dan kolom nominal DataGridView
            dgvLaporan.CellPainting += DgvLaporan_CellPainting;
        }

        // Pewarnaan latar, kartu, dan judul form
        public void KunciWarnaHeader()
        {
            // The same grey is used for the form, the background panel and the card containers, so
            // the white cards stand out as separate tiles.
            Color premiumBgColor = Color.FromArgb(243, 244, 246);

            this.BackColor = premiumBgColor;
            pnlMainBackground.BackColor = premiumBgColor;

            mcFilter.BackColor = Color.White;
            mcGrid.BackColor = Color.White;
            pnlFooter.BackColor = Color.FromArgb(248, 249, 250);
            dgvLaporan.BackgroundColor = Color.White;

            // The card containers take the page grey; their 3 px and 2 px padding leaves a grey
            // rim around each white card.
            Panel[] parentCards = { pnlCard1_Container, pnlCard2_Container, pnlCard3_Container, pnlCard4_Container, pnlCard5_Container };
            foreach (var pnl in parentCards)
            {
                pnl.BackColor = premiumBgColor;
            }

            // Transparent lets the white filter card show through behind the title text and icon.
            lblJudul.BackColor = Color.Transparent; // 🔥 Wajib Transparan!
            lblJudul.ForeColor = Color.FromArgb(31, 41, 55);
            lblJudul.Font = new Font("Roboto", 13.8f, FontStyle.Bold);
            lblJudul.TextAlign = ContentAlignment.MiddleLeft;
            lblJudul.ImageAlign = ContentAlignment.MiddleLeft;
            lblJudul.Padding = new Padding(0);
            // The leading spaces keep the text clear of the 48x48 icon, which is drawn at the left
            // edge through ImageAlign MiddleLeft.
            lblJudul.Text = "          LAPORAN PENJUALAN";

            try
            {
                // The icon path is relative to the executable's folder. A missing file, or any
                // exception while loading it, leaves the title as text only because the catch is
                // empty.
                string iconPath = Path.Combine(Application.StartupPath, "Icons", "icon_lappenjualan.png");
                if (File.Exists(iconPath))
                {
                    // Image.FromFile holds the file open until it is disposed. Copying into a new
                    // 48x48 Bitmap lets the source be released at once, and the previous icon is
                    // disposed so repeated Activated calls do not keep old bitmaps alive.
                    using (Image sumberIcon = Image.FromFile(iconPath))
                    {
                        Image iconLama = lblJudul.Image;
                        lblJudul.Image = new Bitmap(sumberIcon, 48, 48);
                        if (iconLama != null) iconLama.Dispose();
                    }
                }
            }
            catch { }
        }

        // === INITIAL LOADER ===
        private void Frm_LaporanPenjualan_Load(object sender, EventArgs e)
        {
            // The store name and the operator list are filled first; setting cmbKasir to index 0
            // raises a reload that returns early because no report type is selected yet.
            AmbilNamaToko();
            LoadComboKasir();

            // Daftar Pilihan Laporan
            cmbJenisLaporan.Items.Clear();
            // The position of each item is the report-type index tested throughout this form, from
            // 0 for the nota recap to 7 for the chart. Inserting an item in the middle would shift
            // every branch after it.
            cmbJenisLaporan.Items.Add("Rekapitulasi Umum (Nota)");
            cmbJenisLaporan.Items.Add("Detail Penjualan Per Barang");
            cmbJenisLaporan.Items.Add("Rekapitulasi Per Kategori");
            cmbJenisLaporan.Items.Add("Rekapitulasi Per Golongan");
            cmbJenisLaporan.Items.Add("Laporan Resep Dokter");
            cmbJenisLaporan.Items.Add("Laporan Metode Bayar");
            cmbJenisLaporan.Items.Add("Laporan Penjualan Pajak");
            cmbJenisLaporan.Items.Add("Grafik Tren Penjualan");

            // The default range runs from the first of the current month to today.
            dtpAwal.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtpAkhir.Value = DateTime.Now.Date;
            // Selecting type 0 hides the sub-filter and, through the sub-filter's selection
            // change, performs the first data load.
            cmbJenisLaporan.SelectedIndex = 0;

            // Pewarnaan ulang setelah form siap ditampilkan ke layar
            KunciWarnaHeader();
        }

        private void AmbilNamaToko()
        {
            try
            {
                // LIMIT 1 takes the first settings row. No rows, or a failed query, keeps the
                // default name.
                DataTable dtT = DatabaseHelper.ExecuteQuery(@"SELECT NamaToko FROM SettingToko LIMIT 1", null);
                if (dtT.Rows.Count > 0) { namaTokoDinamis = dtT.Rows[0]["NamaToko"].ToString().ToUpper(); }
            }
            catch { }
        }

        private void LoadComboKasir()
        {
            // Index 0 means no operator filter; LoadDataDinamis tests SelectedIndex > 0 rather
            // than comparing this text.
            cmbKasir.Items.Clear();
            cmbKasir.Items.Add("SEMUA KASIR");
            try
            {
                // Names come from the transactions themselves, so the list holds only operators
                // who have recorded sales. Rows with no matching user show as 'Sistem', the same
                // COALESCE used by the operator filter in LoadDataDinamis, so the chosen text
                // matches in both places.
                DataTable dt = DatabaseHelper.ExecuteQuery(@"SELECT DISTINCT COALESCE(u.Nama, 'Sistem') AS NamaKasir FROM Transactions t LEFT JOIN Users u ON t.UserID = u.UserID ORDER BY NamaKasir ASC", null);
                foreach (DataRow r in dt.Rows) { cmbKasir.Items.Add(r["NamaKasir"].ToString()); }
            }
            catch { }
            // The selection is reset even when the query failed, which leaves only the
            // all-operators entry.
            cmbKasir.SelectedIndex = 0;
        }

        private void CmbJenisLaporan_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Types 2, 3, 5 and 6 show a sub-filter; every other type hides it.
            int jenis = cmbJenisLaporan.SelectedIndex;
            cmbSubFilter.Items.Clear();
            // "SEMUA" at index 0 means no sub-filter; LoadDataDinamis turns index 0 into an empty
            // subFil.
            cmbSubFilter.Items.Add("SEMUA");

            if (jenis == 2)
            {
                pnlSubFilter.Visible = true;
                lblSubFilter.Text = "Kategori ";
                try
                {
                    // These names are later compared for exact equality with the item's category
                    // expression (empty or NULL mapped to 'Lain-lain'), so only matching text
                    // finds rows.
                    DataTable dtK = DatabaseHelper.ExecuteQuery("SELECT Nama_Kategori FROM Kategori", null);
                    foreach (DataRow r in dtK.Rows) { cmbSubFilter.Items.Add(r[0].ToString()); }
                }
                catch { }
            }
            else if (jenis == 3)
            {
                pnlSubFilter.Visible = true;
                lblSubFilter.Text = "Golongan ";
                try
                {
                    DataTable dtG = DatabaseHelper.ExecuteQuery("SELECT Nama_Golongan FROM Golongan", null);
                    foreach (DataRow r in dtG.Rows) { cmbSubFilter.Items.Add(r[0].ToString()); }
                }
                catch { }
            }
            else if (jenis == 5)
            {
                pnlSubFilter.Visible = true;
                lblSubFilter.Text = "Metode ";
                // These fixed strings are compared with t.Metode_Bayar using plain equality, so
                // the stored values must match exactly, including case.
                cmbSubFilter.Items.AddRange(new string[] { "TUNAI", "QRIS", "DEBIT", "TRANSFER", "HUTANG" });
            }
            else if (jenis == 6)
            {
                pnlSubFilter.Visible = true;
                lblSubFilter.Text = "Pajak ";
                // LoadDataDinamis compares these two texts literally in its type 6 branch.
                cmbSubFilter.Items.AddRange(new string[] { "DENGAN PPN", "NON PPN" });
            }
            else
            {
                // LoadDataDinamis reads the sub-filter only while this panel is visible, so a
                // hidden panel means no sub-filter is applied.
                pnlSubFilter.Visible = false;
            }
            // Setting the index here is what triggers the reload for the newly chosen report type.
            cmbSubFilter.SelectedIndex = 0;
        }

        private void SetupGridDinamis(int jenis)
        {
            // Columns are rebuilt on every reload, which also drops all rows. The column names
            // matter: painting, Excel, print and PDF format a column as money when its name
            // contains Total, Diskon or Grand, and print right-aligns names containing Qty.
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
            // Replaces the designer's horizontal-only cell borders with full borders.
            dgvLaporan.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            dgvLaporan.GridColor = Color.FromArgb(220, 225, 230);
            dgvLaporan.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(240, 246, 250);

            dgvLaporan.DefaultCellStyle.SelectionBackColor = Color.FromArgb(232, 240, 254);
            dgvLaporan.DefaultCellStyle.SelectionForeColor = Color.Black;

            // In chart mode the grid is hidden with no columns at all; the export and print
            // buttons check chartLaporan.Visible before touching the grid.
            if (jenis == 7)
            {
                dgvLaporan.Visible = false;
                chartLaporan.Visible = true;
                return;
            }
            dgvLaporan.Visible = true;
            chartLaporan.Visible = false;

            // Types 0 and 6 share these seven columns. Their order must match the value array
            // passed to SetValues in LoadDataDinamis.
            if (jenis == 0 || jenis == 6)
            {
                dgvLaporan.Columns.Add("Tanggal", "Tanggal"); dgvLaporan.Columns[0].Width = 110;
                dgvLaporan.Columns.Add("Invoice", "No Invoice"); dgvLaporan.Columns[1].Width = 140;
                // The Fill column takes whatever width the fixed-width columns leave.
                dgvLaporan.Columns.Add("Pelanggan", "Pelanggan"); dgvLaporan.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgvLaporan.Columns.Add("Kasir", "Kasir"); dgvLaporan.Columns[3].Width = 120;
                dgvLaporan.Columns.Add("Metode", "Metode"); dgvLaporan.Columns[4].Width = 100;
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
                // The name "Qty" contains no money substring, so its values are shown as they are,
                // right-aligned in print and centred in the PDF.
                dgvLaporan.Columns.Add("Qty", "Total Qty"); dgvLaporan.Columns[3].Width = 100;
                dgvLaporan.Columns.Add("Total", "Omzet Penjualan"); dgvLaporan.Columns[4].Width = 150;
                dgvLaporan.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvLaporan.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else if (jenis == 2 || jenis == 3)
            {
                dgvLaporan.Columns.Add("Grup", jenis == 2 ? "Nama Kategori" : "Nama Golongan"); dgvLaporan.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                // "JmlItem" contains neither a money substring nor Qty, so every export shows it
                // as plain text.
                dgvLaporan.Columns.Add("JmlItem", "Total Item Terjual"); dgvLaporan.Columns[1].Width = 180;
                dgvLaporan.Columns.Add("Total", "Total Omzet"); dgvLaporan.Columns[2].Width = 180;
                dgvLaporan.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvLaporan.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else if (jenis == 4)
            {
                dgvLaporan.Columns.Add("Tanggal", "Tanggal"); dgvLaporan.Columns[0].Width = 110;
                dgvLaporan.Columns.Add("Invoice", "No Invoice"); dgvLaporan.Columns[1].Width = 140;
                dgvLaporan.Columns.Add("Resep", "No Resep"); dgvLaporan.Columns[2].Width = 120;
                dgvLaporan.Columns.Add("Dokter", "Nama Dokter"); dgvLaporan.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgvLaporan.Columns.Add("Pasien", "Nama Pasien"); dgvLaporan.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgvLaporan.Columns.Add("Total", "Total Nilai Resep"); dgvLaporan.Columns[5].Width = 150;
                dgvLaporan.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else if (jenis == 5)
            {
                dgvLaporan.Columns.Add("Metode", "Metode Pembayaran"); dgvLaporan.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                // "Trx" holds a transaction count; its name keeps it out of Rupiah formatting.
                dgvLaporan.Columns.Add("Trx", "Jumlah Transaksi (Nota)"); dgvLaporan.Columns[1].Width = 200;
                dgvLaporan.Columns.Add("Total", "Total Nominal (Rp)"); dgvLaporan.Columns[2].Width = 200;
                dgvLaporan.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvLaporan.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
        }

        private void LoadDataDinamis()
        {
            // This guard covers events raised during Load before any report type is selected.
            if (cmbJenisLaporan.SelectedIndex < 0) return;

            int jenis = cmbJenisLaporan.SelectedIndex;
            string keyword = txtCari.Text.Trim();
            // An empty string means no sub-filter; otherwise it holds the selected item text.
            string subFil = (pnlSubFilter.Visible && cmbSubFilter.SelectedIndex > 0) ? cmbSubFilter.SelectedItem.ToString() : "";

            // The grid is reset before the query runs, so a failed query leaves an empty grid with
            // this type's columns.
            SetupGridDinamis(jenis);

            List<NpgsqlParameter> lp = new List<NpgsqlParameter>();
            // Parameters of type Date drop the time of day. Comparing against t.Tanggal::date
            // therefore includes the whole end day: with an end date of the 15th, a sale at 21:30
            // on the 15th is still counted.
            lp.Add(new NpgsqlParameter("@awal", NpgsqlDbType.Date) { Value = dtpAwal.Value.Date });
            lp.Add(new NpgsqlParameter("@akhir", NpgsqlDbType.Date) { Value = dtpAkhir.Value.Date });

            // Only COMPLETED transactions are counted. Every branch appends to this clause, and
            // each query joins Users as u so the operator condition can refer to it.
            string wr = " WHERE t.Tanggal::date BETWEEN @awal AND @akhir AND t.Status = 'COMPLETED' ";

            if (cmbKasir.SelectedIndex > 0)
            {
                // This uses the same expression as LoadComboKasir, so choosing 'Sistem' selects
                // transactions that have no user.
                wr += " AND COALESCE(u.Nama, 'Sistem') = @kasir ";
                lp.Add(new NpgsqlParameter("@kasir", cmbKasir.SelectedItem.ToString()));
            }

            try
            {
                string q = "";
                DataTable dtR = new DataTable();
                // Totals for the cards. sT counts rows; sG holds gross, quantity or nota count
                // depending on the type; sD holds discount; sP holds PPN; sGT holds the final
                // total.
                double sT = 0, sG = 0, sD = 0, sP = 0, sGT = 0;

                // Judul kartu ringkasan bawaan
                lblTit1.Text = "TOTAL DATA"; lblTit2.Text = "GROSS (TOTAL KOTOR)"; lblTit3.Text = "TOTAL DISKON"; lblTit4.Text = "TOTAL PPN"; lblTit5.Text = "GRAND TOTAL";

                // Tahan layout selama data diisi
                dgvLaporan.SuspendLayout();
                // The grid is hidden while rows are prepared; the finally block shows it again.
                dgvLaporan.Visible = false; // Sembunyikan grid biar perender grafis tidur total

                // Rows are built apart from the grid and added in one AddRange call rather than
                // one Add per row.
                List<DataGridViewRow> gridRowsBatch = new List<DataGridViewRow>();

                // 👉 LOGIKA JENIS 0 & 6: REKAP NOTA
                if (jenis == 0 || jenis == 6)
                {
                    // For type 6, "DENGAN PPN" requires PPN above zero, so NULL is excluded. "NON
                    // PPN" treats NULL as 0, so transactions without a PPN value count as non-PPN.
                    if (jenis == 6) { if (subFil == "DENGAN PPN") { wr += " AND t.PPN_Nominal > 0 "; } else if (subFil == "NON PPN") { wr += " AND COALESCE(t.PPN_Nominal, 0) <= 0 "; } }
                    // Gross is each detail's subtotal minus its PPN, summed, plus the
                    // transaction's Tuslah, Embalase and Pembulatan. For example, details of
                    // 10,000 (PPN 1,000) and 5,000 (no PPN) with Tuslah 2,000 give 9,000 + 5,000 +
                    // 2,000 = 16,000. The LEFT JOIN lets a transaction with no details still
                    // appear, with gross equal to its extras.
                    q = @"SELECT t.Tanggal, t.InvoiceNo, COALESCE(c.Nama_Pelanggan, 'UMUM') as Pelanggan, 
                            COALESCE(u.Nama, 'Sistem') as Kasir, t.Metode_Bayar, t.Diskon_Global, 
                            t.PPN_Nominal, t.Total_Belanja, 
                            COALESCE(SUM(d.Subtotal - COALESCE(d.PPN_Nominal, 0)), 0) + COALESCE(t.Tuslah,0) + COALESCE(t.Embalase,0) + COALESCE(t.Pembulatan,0) AS Gross
                            FROM Transactions t
                            LEFT JOIN TransactionDetails d ON t.TransactionID = d.TransactionID
                            LEFT JOIN Customers c ON t.CustomerID = c.CustomerID LEFT JOIN Users u ON t.UserID = u.UserID" + wr;
                    // The search condition must be appended after the WHERE text and before GROUP
                    // BY; it matches the invoice number or the customer name, case-insensitively
                    // and anywhere in the text.
                    if (!string.IsNullOrEmpty(keyword)) { q += " AND (t.InvoiceNo ILIKE @key OR COALESCE(c.Nama_Pelanggan, 'UMUM') ILIKE @key) "; lp.Add(new NpgsqlParameter("@key", "%" + keyword + "%")); }
                    // Grouping by TransactionID collapses the detail join back to one row per
                    // nota. The other selected transaction columns are listed so that they remain
                    // valid to select.
                    q += " GROUP BY t.TransactionID, t.Tanggal, t.InvoiceNo, c.Nama_Pelanggan, u.Nama, t.Metode_Bayar, t.Diskon_Global, t.PPN_Nominal, t.Total_Belanja ORDER BY t.Tanggal ASC";

                    dtR = DatabaseHelper.ExecuteQuery(q, lp.ToArray());
                    foreach (DataRow r in dtR.Rows)
                    {
                        DataGridViewRow dRow = new DataGridViewRow();
                        dRow.CreateCells(dgvLaporan);
                        // Values follow the column order from SetupGridDinamis. Discount and total
                        // are converted to double so CellPainting and the exports can format them
                        // as numbers.
                        dRow.SetValues(new object[] { Convert.ToDateTime(r["Tanggal"]).ToString("dd-MMM-yy"), r["InvoiceNo"], r["Pelanggan"], r["Kasir"], r["Metode_Bayar"], Convert.ToDouble(r["Diskon_Global"]), Convert.ToDouble(r["Total_Belanja"]) });
                        gridRowsBatch.Add(dRow);

                        // PPN is the only field checked for DBNull before adding; sG takes the
                        // computed Gross.
                        sT += 1; sG += Convert.ToDouble(r["Gross"]); sD += Convert.ToDouble(r["Diskon_Global"]); sP += (r["PPN_Nominal"] == DBNull.Value) ? 0 : Convert.ToDouble(r["PPN_Nominal"]); sGT += Convert.ToDouble(r["Total_Belanja"]);
                    }
                    lblTit1.Text = "TOTAL TRANSAKSI (NOTA)";
                }
                // 👉 LOGIKA JENIS 1: DETAIL PER BARANG
                else if (jenis == 1)
                {
                    // Quantity uses Qty_UI where it is present and falls back to Qty_Pcs. A
                    // category that is NULL or empty is shown as 'Tanpa Kategori'.
                    q = @"SELECT i.Kode_Barang, i.Nama_Barang, COALESCE(NULLIF(i.Kategori, ''), 'Tanpa Kategori') as Kategori, 
                            SUM(COALESCE(d.Qty_UI, d.Qty_Pcs)) as TotalQty, 
                            SUM(d.Subtotal) as TotalOmzet
                            FROM TransactionDetails d JOIN Transactions t ON d.TransactionID = t.TransactionID JOIN Items i ON d.ItemID = i.ItemID 
                            LEFT JOIN Users u ON t.UserID = u.UserID " + wr;
                    if (!string.IsNullOrEmpty(keyword)) { q += " AND (i.Nama_Barang ILIKE @key OR i.Kode_Barang ILIKE @key) "; lp.Add(new NpgsqlParameter("@key", "%" + keyword + "%")); }
                    // One row per product, highest revenue first.
                    q += " GROUP BY i.Kode_Barang, i.Nama_Barang, i.Kategori ORDER BY TotalOmzet DESC";

                    dtR = DatabaseHelper.ExecuteQuery(q, lp.ToArray());
                    foreach (DataRow r in dtR.Rows)
                    {
                        DataGridViewRow dRow = new DataGridViewRow();
                        dRow.CreateCells(dgvLaporan);
                        dRow.SetValues(new object[] { r["Kode_Barang"], r["Nama_Barang"], r["Kategori"], r["TotalQty"], Convert.ToDouble(r["TotalOmzet"]) });
                        gridRowsBatch.Add(dRow);

                        // Here sG sums quantities, which is why lblVal2 omits the Rp prefix for
                        // type 1.
                        sT += 1; sG += Convert.ToDouble(r["TotalQty"]); sGT += Convert.ToDouble(r["TotalOmzet"]);
                    }
                    lblTit1.Text = "MACAM OBAT TERJUAL"; lblTit2.Text = "TOTAL QTY FISIK (PCS)"; lblTit3.Text = "-"; lblTit4.Text = "-"; lblTit5.Text = "TOTAL OMZET BARANG";
                }
                // 👉 LOGIKA JENIS 2 & 3: KATEGORI / GOLONGAN
                else if (jenis == 2 || jenis == 3)
                {
                    // fld is one of two fixed SQL expressions, never user text, and the same
                    // expression is reused in SELECT, WHERE and GROUP BY. As a result, NULL and
                    // empty values are grouped together under 'Lain-lain'.
                    string fld = (jenis == 2) ? "COALESCE(NULLIF(i.Kategori, ''), 'Lain-lain')" : "COALESCE(NULLIF(i.Golongan_Obat, ''), 'Lain-lain')";
                    q = $@"SELECT {fld} as GrupLabel, SUM(COALESCE(d.Qty_UI, d.Qty_Pcs)) as TotalQty, SUM(d.Subtotal) as TotalOmzet
                             FROM TransactionDetails d JOIN Transactions t ON d.TransactionID = t.TransactionID JOIN Items i ON d.ItemID = i.ItemID 
                             LEFT JOIN Users u ON t.UserID = u.UserID " + wr;
                    // The chosen name is passed as a parameter and compared with the grouped
                    // expression, not with the raw column.
                    if (!string.IsNullOrEmpty(subFil)) { q += $" AND {fld} = @sub "; lp.Add(new NpgsqlParameter("@sub", subFil)); }
                    // In this mode the search matches only the group label.
                    if (!string.IsNullOrEmpty(keyword)) { q += $" AND {fld} ILIKE @key "; lp.Add(new NpgsqlParameter("@key", "%" + keyword + "%")); }
                    q += $" GROUP BY {fld} ORDER BY TotalOmzet DESC";

                    dtR = DatabaseHelper.ExecuteQuery(q, lp.ToArray());
                    foreach (DataRow r in dtR.Rows)
                    {
                        DataGridViewRow dRow = new DataGridViewRow();
                        dRow.CreateCells(dgvLaporan);
                        dRow.SetValues(new object[] { r["GrupLabel"], r["TotalQty"], Convert.ToDouble(r["TotalOmzet"]) });
                        gridRowsBatch.Add(dRow);

                        sT += 1; sG += Convert.ToDouble(r["TotalQty"]); sGT += Convert.ToDouble(r["TotalOmzet"]);
                    }
                    lblTit1.Text = (jenis == 2) ? "TOTAL KATEGORI" : "TOTAL GOLONGAN"; lblTit2.Text = "TOTAL QTY FISIK (PCS)"; lblTit3.Text = "-"; lblTit4.Text = "-"; lblTit5.Text = "TOTAL OMZET GRUP";
                }
                // 👉 LOGIKA JENIS 4: RESEP DOKTER
                else if (jenis == 4)
                {
                    // Only prescription transactions (Is_Resep = 1) are kept; the condition is
                    // added to the shared WHERE text before the query is built.
                    wr += " AND t.Is_Resep = 1 ";
                    q = @"SELECT t.Tanggal, t.InvoiceNo, t.No_Resep, t.Nama_Dokter, t.Nama_Pasien, t.Total_Belanja 
                            FROM Transactions t LEFT JOIN Users u ON t.UserID = u.UserID " + wr;
                    if (!string.IsNullOrEmpty(keyword)) { q += " AND (t.Nama_Dokter ILIKE @key OR t.Nama_Pasien ILIKE @key OR t.No_Resep ILIKE @key) "; lp.Add(new NpgsqlParameter("@key", "%" + keyword + "%")); }
                    q += " ORDER BY t.Tanggal ASC";

                    dtR = DatabaseHelper.ExecuteQuery(q, lp.ToArray());
                    foreach (DataRow r in dtR.Rows)
                    {
                        DataGridViewRow dRow = new DataGridViewRow();
                        dRow.CreateCells(dgvLaporan);
                        dRow.SetValues(new object[] { Convert.ToDateTime(r["Tanggal"]).ToString("dd-MMM-yy"), r["InvoiceNo"], r["No_Resep"], r["Nama_Dokter"], r["Nama_Pasien"], Convert.ToDouble(r["Total_Belanja"]) });
                        gridRowsBatch.Add(dRow);

                        sT += 1; sGT += Convert.ToDouble(r["Total_Belanja"]);
                    }
                    lblTit1.Text = "TOTAL LEMBAR RESEP"; lblTit2.Text = "-"; lblTit3.Text = "-"; lblTit4.Text = "-"; lblTit5.Text = "NILAI PENEBUSAN RESEP";
                }
                // 👉 LOGIKA JENIS 5: METODE PEMBAYARAN
                else if (jenis == 5)
                {
                    // The method filter is added to the WHERE text before the query string is
                    // assembled.
                    if (!string.IsNullOrEmpty(subFil)) { wr += " AND t.Metode_Bayar = @sub "; lp.Add(new NpgsqlParameter("@sub", subFil)); }
                    // One row per payment method, with its nota count and total amount.
                    q = @"SELECT t.Metode_Bayar, COUNT(t.TransactionID) as JmlTrx, SUM(t.Total_Belanja) as TotalUang 
                            FROM Transactions t LEFT JOIN Users u ON t.UserID = u.UserID " + wr;
                    if (!string.IsNullOrEmpty(keyword)) { q += " AND t.Metode_Bayar ILIKE @key "; lp.Add(new NpgsqlParameter("@key", "%" + keyword + "%")); }
                    q += " GROUP BY t.Metode_Bayar ORDER BY TotalUang DESC";

                    dtR = DatabaseHelper.ExecuteQuery(q, lp.ToArray());
                    foreach (DataRow r in dtR.Rows)
                    {
                        DataGridViewRow dRow = new DataGridViewRow();
                        dRow.CreateCells(dgvLaporan);
                        dRow.SetValues(new object[] { r["Metode_Bayar"], r["JmlTrx"], Convert.ToDouble(r["TotalUang"]) });
                        gridRowsBatch.Add(dRow);

                        // Here sG sums the nota counts across methods.
                        sT += 1; sG += Convert.ToDouble(r["JmlTrx"]); sGT += Convert.ToDouble(r["TotalUang"]);
                    }
                    lblTit1.Text = "MACAM METODE"; lblTit2.Text = "TOTAL TRANSAKSI (NOTA)"; lblTit3.Text = "-"; lblTit4.Text = "-"; lblTit5.Text = "TOTAL UANG MASUK";
                }
                // 👉 LOGIKA JENIS 7: GRAFIK TREN HARIAN
                else if (jenis == 7)
                {
                    // One chart point per calendar day that had sales; days without sales are
                    // simply absent, so sT counts only days with at least one sale.
                    q = @"SELECT t.Tanggal::date as Tgl, SUM(t.Total_Belanja) as TotalOmzet 
                            FROM Transactions t LEFT JOIN Users u ON t.UserID = u.UserID " + wr;
                    q += " GROUP BY t.Tanggal::date ORDER BY Tgl ASC";
                    dtR = DatabaseHelper.ExecuteQuery(q, lp.ToArray());

                    chartLaporan.Titles.Clear();
                    // The title shows the picker dates as day and short month, without the year.
                    chartLaporan.Titles.Add(new System.Windows.Forms.DataVisualization.Charting.Title("Tren Penjualan (" + dtpAwal.Value.ToString("dd MMM") + " - " + dtpAkhir.Value.ToString("dd MMM") + ")", System.Windows.Forms.DataVisualization.Charting.Docking.Top, new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Bold), System.Drawing.Color.FromArgb(64, 64, 64)));
                    // Points are cleared on every reload, and labels show whole numbers with
                    // thousands separators.
                    chartLaporan.Series[0].Points.Clear(); chartLaporan.Series[0].IsValueShownAsLabel = true; chartLaporan.Series[0].LabelFormat = "N0"; chartLaporan.Series[0].Color = System.Drawing.Color.FromArgb(46, 204, 113);

                    foreach (DataRow r in dtR.Rows)
                    {
                        chartLaporan.Series[0].Points.AddXY(Convert.ToDateTime(r["Tgl"]).ToString("dd MMM"), Convert.ToDouble(r["TotalOmzet"]));
                        sT += 1; sGT += Convert.ToDouble(r["TotalOmzet"]);
                    }
                    lblTit1.Text = "HARI EFEKTIF TERJUAL"; lblTit2.Text = "-"; lblTit3.Text = "-"; lblTit4.Text = "-"; lblTit5.Text = "TOTAL OMZET PERIODE";
                }

                // In chart mode the grid never receives rows and stays hidden.
                if (jenis != 7)
                {
                    dgvLaporan.Rows.AddRange(gridRowsBatch.ToArray());
                    dgvLaporan.Visible = true;
                }

                dgvLaporan.ResumeLayout();

                // Card values use N0, so fractions are rounded away in the display.
                lblVal1.Text = sT.ToString("N0");
                // lblVal2 is printed without Rp for the per-item type and when its total is zero.
                lblVal2.Text = (sG > 0 && jenis != 1) ? "Rp " + sG.ToString("N0") : sG.ToString("N0");
                // The discount is shown as a negative Rupiah amount, or a dash when there is none.
                lblVal3.Text = sD > 0 ? "Rp -" + sD.ToString("N0") : "-";
                lblVal4.Text = sP > 0 ? "Rp " + sP.ToString("N0") : "-";
                lblVal5.Text = "Rp " + sGT.ToString("N0");
                // Types 1 to 5 blank cards 3 and 4; only the 0/6 branch fills sD and sP.
                if (jenis > 0 && jenis < 7 && jenis != 6) { lblVal3.Text = "-"; lblVal4.Text = "-"; }
            }
            catch (Exception ex) { MessageBox.Show("Gagal memuat Data: " + ex.Message); }
            finally
            {
                // Running in finally makes sure that an exception partway through still resumes
                // layout and shows the grid again, except in chart mode.
                dgvLaporan.ResumeLayout();
                if (cmbJenisLaporan.SelectedIndex != 7)
                {
                    dgvLaporan.Visible = true;
                }
            }
        }

        // Gambar header dengan garis pemisah dan kolom nominal dengan label Rupiah
        private void DgvLaporan_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // RowIndex -1 is the header row. Background and text are painted first, then a
            // separator line, and Handled stops the default header drawing from painting over
            // them.
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                e.PaintBackground(e.CellBounds, true);
                e.PaintContent(e.CellBounds);

                // Garis pemisah tipis putih transparan antar header
                if (e.ColumnIndex < dgvLaporan.Columns.Count - 1)
                {
                    // Alpha 150 gives a faint white line on the dark header colour.
                    using (Pen pen = new Pen(Color.FromArgb(150, 255, 255, 255), 1F))
                    {
                        // The line sits one pixel inside the cell's right edge, inset 10 px from
                        // the top and bottom. The last column gets no line.
                        int x = e.CellBounds.Right - 1;
                        int ty = e.CellBounds.Top + 10;
                        int by = e.CellBounds.Bottom - 10;
                        e.Graphics.DrawLine(pen, x, ty, x, by);
                    }
                }
                e.Handled = true; return;
            }

            // This skips the row-header column and any other negative index.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            string colName = dgvLaporan.Columns[e.ColumnIndex].Name;

            if (colName.Contains("Total") || colName.Contains("Diskon") || colName.Contains("Grand"))
            {
                // Null cells fall through to the grid's default painting.
                if (e.Value != null)
                {
                    e.PaintBackground(e.CellBounds, true);
                    string nVal = Convert.ToDouble(e.Value).ToString("N0");

                    // "Rp" goes in a 30 px box 5 px from the left, and the number is right-aligned
                    // 10 px inside the right edge, giving an accounting layout such as "Rp
                    // 12,500".
                    Rectangle rS = new Rectangle(e.CellBounds.X + 5, e.CellBounds.Y, 30, e.CellBounds.Height);
                    Rectangle rN = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 10, e.CellBounds.Height);

                    // Only positive discounts are drawn in red.
                    Color txtCol = (colName.Contains("Diskon") && Convert.ToDouble(e.Value) > 0) ? Color.Red : Color.Black;
                    System.Windows.Forms.TextRenderer.DrawText(e.Graphics, "Rp", e.CellStyle.Font, rS, txtCol, TextFormatFlags.VerticalCenter);
                    System.Windows.Forms.TextRenderer.DrawText(e.Graphics, nVal, new Font(e.CellStyle.Font, FontStyle.Bold), rN, txtCol, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);

                    // Because Handled is set, the grid draws nothing else, so the border has to be
                    // painted here after the text.
                    e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Month names follow the current culture and are upper-cased; the same text heads the
        /// Excel sheet, the print pages, the PDF and the WhatsApp message.
        /// </summary>
        private string GetPeriodeText() { return "PERIODE : " + dtpAwal.Value.ToString("dd MMM yyyy").ToUpper() + " s/d " + dtpAkhir.Value.ToString("dd MMM yyyy").ToUpper(); }

        private void BtnExcel_Click(object sender, EventArgs e)
        {
            // In chart mode the grid has no rows, so the chart check runs second and explains why
            // nothing was exported.
            if (dgvLaporan.Rows.Count == 0 && !chartLaporan.Visible) { MessageBox.Show("Tidak ada data untuk diexport!"); return; }
            if (chartLaporan.Visible) { MessageBox.Show("Mode Grafik tidak dapat diekspor. Silakan ubah ke mode tabel."); return; }

            // The suggested file name uses only the start date in ddMMyy form.
            SaveFileDialog s = new SaveFileDialog { Filter = "Excel Workbook|*.xlsx", FileName = "Lap_Penjualan_" + dtpAwal.Value.ToString("ddMMyy") + ".xlsx" };
            if (s.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    using (XLWorkbook wb = new XLWorkbook()) {
                        var ws = wb.Worksheets.Add("Laporan");
                        // Row 1 holds the title and row 2 the period, each merged across all grid
                        // columns. Row 3 is left empty, headers go in row 4, and data starts at
                        // row 5, which is why the loop writes to i + 5.
                        ws.Cell(1, 1).Value = "LAPORAN " + cmbJenisLaporan.Text.ToUpper();
                        ws.Cell(2, 1).Value = GetPeriodeText();
                        ws.Range(1, 1, 1, dgvLaporan.Columns.Count).Merge().Style.Font.SetBold().Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                        ws.Range(2, 1, 2, dgvLaporan.Columns.Count).Merge().Style.Font.SetBold().Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                        for (int i = 0; i < dgvLaporan.Columns.Count; i++) { ws.Cell(4, i + 1).Value = dgvLaporan.Columns[i].HeaderText; ws.Cell(4, i + 1).Style.Font.SetBold().Fill.SetBackgroundColor(XLColor.LightGray); }
                        for (int i = 0; i < dgvLaporan.Rows.Count; i++) { for (int j = 0; j < dgvLaporan.Columns.Count; j++) { var v = dgvLaporan.Rows[i].Cells[j].Value; string cN = dgvLaporan.Columns[j].Name; if (cN.Contains("Total") || cN.Contains("Diskon") || cN.Contains("Grand")) { ws.Cell(i + 5, j + 1).Value = Convert.ToDouble(v); ws.Cell(i + 5, j + 1).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-"; } else { ws.Cell(i + 5, j + 1).Value = v?.ToString(); } } }
                        ws.Columns().AdjustToContents(); wb.SaveAs(s.FileName);
                    }
                    MessageBox.Show("Export Sukses!"); Process.Start(s.FileName);
                }
                catch (Exception ex) { MessageBox.Show("Error: " + ex.Message); }
            }
        }

        /// <summary>
        /// BeginPrint runs before the first page of each print or preview. Without this reset, a
        /// second run would start past the last row and print no rows.
        /// </summary>
        private void ResetPrintEngine(object sender, PrintEventArgs e) { printCurrentRowIndex = 0; printPageNumber = 1; printTotalPages = 0; isSummaryPrinted = false; }

        private void FormatKertasPrintDinamis(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            Font fP = new Font("Segoe UI", 12, FontStyle.Bold), fH = new Font("Segoe UI", 8, FontStyle.Bold), fR = new Font("Segoe UI", 8);

            StringFormat sfC = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };
            StringFormat sfL = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };
            StringFormat sfR = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };

            int colCount = dgvLaporan.Columns.Count;
            // Pages keep a 50-unit side margin and give every column an equal width. For example,
            // a width of 1100 with 7 columns leaves 1000 / 7 = 142 units each, so integer division
            // loses 6 units.
            int tW = e.PageBounds.Width - 100;
            int[] wts = new int[colCount];
            for (int i = 0; i < colCount; i++) { wts[i] = tW / colCount; }

            int cL = 50, cY = 40;

            // The page count is simulated once per run using the same 25-unit row height and break
            // rule as the drawing loop. If MarginBounds.Bottom is 750, the limit is 710, and both
            // the simulation and the real loop fit 24 rows on a page.
            if (printTotalPages == 0)
            {
                int tmpH = 135; printTotalPages = 1;
                for (int i = 0; i < dgvLaporan.Rows.Count; i++) { tmpH += 25; if (tmpH > e.MarginBounds.Bottom - 40 && i < dgvLaporan.Rows.Count - 1) { printTotalPages++; tmpH = 135; } }
            }

            // The title, period and column headers are redrawn at the top of every page.
            g.DrawString("LAPORAN PENJUALAN (" + namaTokoDinamis + ") - " + cmbJenisLaporan.Text, fP, Brushes.Black, e.PageBounds.Width / 2, cY, sfC); cY += 25;
            g.DrawString(GetPeriodeText(), fP, Brushes.Black, e.PageBounds.Width / 2, cY, sfC); cY += 35;

            g.FillRectangle(Brushes.LightGray, cL, cY, tW, 30);
            int hX = cL; for (int c = 0; c < colCount; c++) { g.DrawRectangle(Pens.Black, hX, cY, wts[c], 30); g.DrawString(dgvLaporan.Columns[c].HeaderText, fH, Brushes.Black, new RectangleF(hX, cY, wts[c], 30), sfC); hX += wts[c]; }
            cY += 30;

            // The loop continues from the row where the previous page stopped.
            while (printCurrentRowIndex < dgvLaporan.Rows.Count) {
                int dX = cL;
                for (int c = 0; c < colCount; c++) {
                    string tV = ""; var cO = dgvLaporan.Rows[printCurrentRowIndex].Cells[c].Value; string cO_N = dgvLaporan.Columns[c].Name;
                    // Money cells are printed with N0 and no Rp prefix; null cells print as empty.
                    if ((cO_N.Contains("Total") || cO_N.Contains("Diskon") || cO_N.Contains("Grand")) && cO != null) { tV = Convert.ToDouble(cO).ToString("N0"); } else { tV = cO?.ToString() ?? ""; }

                    g.DrawRectangle(Pens.Black, dX, cY, wts[c], 25);
                    // Money and Qty columns are right-aligned; all others are left-aligned.
                    StringFormat shfT = sfL; if (cO_N.Contains("Total") || cO_N.Contains("Diskon") || cO_N.Contains("Grand") || cO_N.Contains("Qty")) { shfT = sfR; }

                    g.DrawString(tV, fR, Brushes.Black, new RectangleF(dX + 3, cY, wts[c] - 6, 25), shfT);
                    dX += wts[c];
                }
                printCurrentRowIndex++; cY += 25;
                // When a page is full and rows remain, the footer is drawn and HasMorePages is
                // set, so PrintDocument calls this method again for the next page.
                if (cY > e.MarginBounds.Bottom - 40 && printCurrentRowIndex < dgvLaporan.Rows.Count)
                {
                    g.DrawString(string.Format("Page {0} of {1}", printPageNumber, printTotalPages), fR, Brushes.Gray, new RectangleF(cL, e.PageBounds.Height - 30, tW, 20), new StringFormat { Alignment = StringAlignment.Far });
                    printPageNumber++; e.HasMorePages = true; return;
                }
            }

            // The final page gets its footer here, and HasMorePages is cleared to end the run.
            if (printCurrentRowIndex >= dgvLaporan.Rows.Count) { g.DrawString(string.Format("Page {0} of {1}", printPageNumber, printTotalPages), fR, Brushes.Gray, new RectangleF(cL, e.PageBounds.Height - 30, tW, 20), new StringFormat { Alignment = StringAlignment.Far }); e.HasMorePages = false; }
        }

        private void BtnPreview_Click(object sender, EventArgs e)
        {
            if (chartLaporan.Visible) { MessageBox.Show("Mode Grafik tidak dapat dicetak."); return; }
            if (dgvLaporan.Rows.Count == 0) return;
            // Each click builds a new landscape document. Attaching ResetPrintEngine to BeginPrint
            // resets the shared counters before any page is drawn.
            PrintDocument pd = new PrintDocument(); pd.DefaultPageSettings.Landscape = true;
            pd.BeginPrint += new PrintEventHandler(ResetPrintEngine);
            pd.PrintPage += new PrintPageEventHandler(FormatKertasPrintDinamis);
            // The preview dialog renders the pages by running the document, using the same reset
            // and page handlers as a real print.
            new PrintPreviewDialog { Document = pd, WindowState = FormWindowState.Maximized }.ShowDialog();
        }

        private void BtnCetak_Click(object sender, EventArgs e) {
            if (chartLaporan.Visible || dgvLaporan.Rows.Count == 0) return;
            PrintDocument pd = new PrintDocument(); pd.DefaultPageSettings.Landscape = true;
            pd.BeginPrint += new PrintEventHandler(ResetPrintEngine);
            pd.PrintPage += new PrintPageEventHandler(FormatKertasPrintDinamis);
            // Print runs only if the dialog returns OK; the printer chosen in the dialog applies
            // to the document it was given.
            if (new PrintDialog { Document = pd }.ShowDialog() == DialogResult.OK) { pd.Print(); }
        }

        private void BtnPdf_Click(object sender, EventArgs e)
        {
            if (chartLaporan.Visible || dgvLaporan.Rows.Count == 0) { MessageBox.Show("Data tidak bisa diekspor dalam mode ini."); return; }
            SaveFileDialog s = new SaveFileDialog { Filter = "PDF Document|*.pdf", FileName = "Lap_Penjualan_" + dtpAwal.Value.ToString("ddMMyy") + ".pdf" };
            if (s.ShowDialog() == DialogResult.OK) {
                try {
                    // A4 landscape, with 20-point side margins and 30-point top and bottom
                    // margins.
                    iTextSharp.text.Document doc = new iTextSharp.text.Document(PageSize.A4.Rotate(), 20f, 20f, 30f, 30f);
                    PdfWriter.GetInstance(doc, new FileStream(s.FileName, FileMode.Create)); doc.Open();
                    iTextSharp.text.Paragraph judul = new iTextSharp.text.Paragraph("LAPORAN PENJUALAN (" + namaTokoDinamis + ") - " + cmbJenisLaporan.Text, FontFactory.GetFont("Helvetica-Bold", 14)) { Alignment = Element.ALIGN_CENTER }; doc.Add(judul);
                    iTextSharp.text.Paragraph pr = new iTextSharp.text.Paragraph(GetPeriodeText() + "\n\n", FontFactory.GetFont("Helvetica-Bold", 12)) { Alignment = Element.ALIGN_CENTER }; doc.Add(pr);
                    // The table has one PDF column per grid column, with equal widths across the
                    // full page width.
                    PdfPTable tb = new PdfPTable(dgvLaporan.Columns.Count) { WidthPercentage = 100 };
                    iTextSharp.text.Font fH = FontFactory.GetFont("Helvetica-Bold", 9), fR = FontFactory.GetFont("Helvetica", 8);
                    // A HorizontalAlignment of 1 centres text; the row loop below also uses 0 for
                    // left and 2 for right.
                    for (int i = 0; i < dgvLaporan.Columns.Count; i++) { tb.AddCell(new PdfPCell(new Phrase(dgvLaporan.Columns[i].HeaderText, fH)) { BackgroundColor = BaseColor.LIGHT_GRAY, HorizontalAlignment = 1, Padding = 5f }); }
                    // Money cells are right-aligned with N0 formatting, Qty cells are centred, and
                    // everything else is left-aligned.
                    for (int i = 0; i < dgvLaporan.Rows.Count; i++) { for (int j = 0; j < dgvLaporan.Columns.Count; j++) { var v = dgvLaporan.Rows[i].Cells[j].Value; string c = dgvLaporan.Columns[j].Name; string tx = ""; int al = 0; if ((c.Contains("Total") || c.Contains("Diskon") || c.Contains("Grand")) && v != null) { tx = Convert.ToDouble(v).ToString("N0"); al = 2; } else { tx = v?.ToString() ?? ""; if (c.Contains("Qty")) al = 1; } tb.AddCell(new PdfPCell(new Phrase(tx, fR)) { HorizontalAlignment = al, Padding = 4f }); } }
                    // Closing the document writes it out before the file is opened with its
                    // default application.
                    doc.Add(tb); doc.Close(); Process.Start(s.FileName);
                }
                catch (Exception ex) { MessageBox.Show("Error PDF: " + ex.Message); }
            }
        }

        private void BtnWhatsApp_Click(object sender, EventArgs e)
        {
            // The message carries only the report title, the period and the grand-total card text,
            // so it reflects the last load that completed. Asterisks mark bold text in WhatsApp.
            StringBuilder sb = new StringBuilder(); sb.AppendLine("*LAPORAN " + cmbJenisLaporan.Text.ToUpper() + " - " + namaTokoDinamis + "*"); sb.AppendLine(GetPeriodeText());
            sb.AppendLine("-----------------------------------");
            sb.AppendLine("*GRAND TOTAL: " + lblVal5.Text + "*");
            sb.AppendLine("-----------------------------------");
            // The text is escaped so spaces, new lines and asterisks survive inside the WhatsApp
            // share URL. The shell opens it in the default handler, where the user chooses the
            // recipient.
            Process.Start(new ProcessStartInfo("https://wa.me/?text=" + Uri.EscapeDataString(sb.ToString())) { UseShellExecute = true });
        }
    }
}
