/*
 * Builds a profit-and-loss report for the date range chosen in two pickers. It shows the report on
 * screen and can export it to Excel or PDF, print it, or send it as WhatsApp text. LoadDataLaporan
 * reads each account's debit and credit sums from BukuBesar and sorts every account into revenue,
 * cost of goods sold, operating cost or tax tables. It then derives gross profit, profit before
 * tax and net profit into fields. The export and print handlers read those tables and fields
 * rather than querying again, so they reflect the last load; every picker change triggers a
 * reload. Printing keeps its position in fields that ResetPrintEngine clears at the start of each
 * print job, so a single PrintPage handler can spread the rows over several pages.
 */
using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Diagnostics;
using ClosedXML.Excel;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Npgsql;
using MaterialSkin;
using MaterialSkin.Controls;
using GalsaNo.Helpers;
using Font = System.Drawing.Font;
using Image = System.Drawing.Image;
using Rectangle = System.Drawing.Rectangle;

namespace GalsaNo
{
    /// <summary>
    /// Report form that owns the section tables, the totals and the print cursor shared by its
    /// handlers.
    /// </summary>
    public class Frm_LaporanLabaRugi : MaterialForm
    {
        /// <summary>
        /// Per-section rows built by LoadDataLaporan, each with Kode (string), Nama (string) and
        /// Saldo (double) columns; they are null until the first load and are replaced with new
        /// tables on every reload.
        /// </summary>
        private DataTable dtPendapatanPrint;
        private DataTable dtHppPrint;
        private DataTable dtBiayaPrint;
        private DataTable dtPajakPrint;

        /// <summary>
        /// Section totals and the profit figures derived from them; LoadDataLaporan resets the four
        /// section totals and then overwrites the three profit values from them.
        /// </summary>
        private double nominalTotalPendapatan = 0;
        private double nominalTotalHPP = 0;
        private double nominalLabaKotor = 0;
        private double nominalTotalBiayaOpr = 0;
        private double nominalTotalPajak = 0;
        private double nominalLabaSblmPajak = 0;
        private double nominalLabaBersih = 0;

        /// <summary>
        /// Print cursor shared across PrintPage calls: an index into the four tables viewed as one
        /// sequence in revenue, HPP, operating cost, tax order.
        /// </summary>
        private int printCurrentRowIndex = 0;
        private int printPageNumber = 1;
        private int printTotalPages = 0;
        /// <summary>
        /// Ensures the summary block is drawn once per print job, on the page that holds the last
        /// row.
        /// </summary>
        private bool isSummaryPrinted = false;
        /// <summary>
        /// Shop name used in titles, file names and the WhatsApp text; it keeps this default when
        /// the SettingToko query fails or returns no row.
        /// </summary>
        private string namaTokoDinamis = "TOKO CONTOH";

        /// <summary>
        /// Designer container, disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel pnlMainBackground;
        private TableLayoutPanel tlpMain;
        private MaterialCard mcFilter;
        private TableLayoutPanel tlpFilter;
        private Panel pnlFilterLeft;
        private Panel pnlFilterRight;
        private Label lblJudul;
        private Panel pnlTanggalContainer;
        private TableLayoutPanel tlpTanggalSub;
        private DateTimePicker dtpAwal;
        private Label lblSampai;
        private DateTimePicker dtpAkhir;
        private Panel pnlMetrics;
        private TableLayoutPanel tlpCards;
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
        private TableLayoutPanel tlpGrids;
        private MaterialCard mcPendapatan;
        private MaterialCard mcBiaya;
        private Label lblPendapatan;
        private Label lblBiaya;
        private DataGridView dgvPendapatan;
        private DataGridView dgvBiaya;
        private TableLayoutPanel tlpTotals;
        private Panel pnlTotalPendapatan;
        private Label lblJudulTotalPendapatan;
        private Label lblTotalPendapatan;
        private Panel pnlTotalBiaya;
        private Label lblJudulTotalBiaya;
        private Label lblTotalBiaya;
        private Panel pnlFooter;
        private TableLayoutPanel tlpFooterButtons;
        private MaterialButton btnWhatsApp;
        private MaterialButton btnExcel;
        private MaterialButton btnPDF;
        private MaterialButton btnPreview;
        private MaterialButton btnCetak;

        /// <summary>
        /// Handlers are wired after InitializeComponent so the controls already exist; because of
        /// the picker handlers, each assignment in the Load handler that changes a date also
        /// triggers a reload.
        /// </summary>
        public Frm_LaporanLabaRugi()
        {
            InitializeComponent();

            this.FormStyle = MaterialSkin.Controls.MaterialForm.FormStyles.StatusAndActionBar_None;
            this.Padding = new Padding(0);

            // KunciWarnaHeader runs on every show and every activation, not just once, so the
            // colours, title and icon are set again each time.
            this.VisibleChanged += (s, e) => { if (this.Visible) KunciWarnaHeader(); };
            this.Activated += (s, e) => KunciWarnaHeader();
            this.Load += Frm_LaporanLabaRugi_Load;

            // Any change to either end of the range recomputes the whole report immediately.
            dtpAwal.ValueChanged += (s, e) => LoadDataLaporan();
            dtpAkhir.ValueChanged += (s, e) => LoadDataLaporan();

            this.btnExcel.Click += BtnExcel_Click;
            this.btnWhatsApp.Click += BtnWhatsApp_Click;
            this.btnPreview.Click += BtnPreview_Click;
            this.btnCetak.Click += BtnCetak_Click;
            this.btnPDF.Click += BtnPdf_Click;

            // Both grids share one painting handler, which relies on each having a column named
            // Saldo.
            this.dgvPendapatan.CellPainting += Dgv_CellPainting;
            this.dgvBiaya.CellPainting += Dgv_CellPainting;
        }

        /// <summary>
        /// Applies fixed background colours, the title font and text, and a 48x48 title icon loaded
        /// from the Icons folder beside the executable.
        /// </summary>
        public void KunciWarnaHeader()
        {
            Color bgUtama = Color.FromArgb(243, 244, 246);
            this.BackColor = bgUtama;
            pnlMainBackground.BackColor = bgUtama;

            mcFilter.BackColor = Color.White;
            mcPendapatan.BackColor = Color.White;
            mcBiaya.BackColor = Color.White;
            pnlTotalPendapatan.BackColor = Color.White;
            pnlTotalBiaya.BackColor = Color.White;
            pnlFooter.BackColor = Color.FromArgb(248, 249, 250);

            dgvPendapatan.BackgroundColor = Color.White;
            dgvBiaya.BackgroundColor = Color.White;

            mcCard1.BackColor = Color.White;
            mcCard2.BackColor = Color.White;
            mcCard3.BackColor = Color.White;
            mcCard4.BackColor = Color.White;
            mcCard5.BackColor = Color.White;

            lblJudul.BackColor = Color.Transparent;
            lblJudul.ForeColor = Color.FromArgb(31, 41, 55);
            lblJudul.Font = new Font("Roboto", 13.8F, FontStyle.Bold);
            // The leading spaces push the text right; the icon is aligned to the same left edge,
            // so the spaces keep the title from drawing over it.
            lblJudul.Text = "            LAPORAN LABA RUGI"; 
            lblJudul.TextAlign = ContentAlignment.MiddleLeft;
            lblJudul.ImageAlign = ContentAlignment.MiddleLeft;
            lblJudul.Padding = new Padding(0);

            // Any failure while loading the icon is swallowed, and the label then keeps whatever
            // image it already had.
            try
            {
                string iconPath = Path.Combine(Path.Combine(Application.StartupPath, "Icons"), "icon_laplabarugi.png");
                if (File.Exists(iconPath))
                {
                    // The source image is opened in a using block and copied into a new 48x48
                    // Bitmap, so the file is released and the label keeps its own copy.
                    using (Image sumberIcon = Image.FromFile(iconPath))
                    {
                        // The previous icon is disposed only after the new one is assigned; this
                        // method runs on every activation, so each call replaces one bitmap rather
                        // than adding another.
                        Image iconLama = lblJudul.Image;
                        lblJudul.Image = new Bitmap(sumberIcon, new Size(48, 48));
                        if (iconLama != null) iconLama.Dispose();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Ensures COA has a Tipe_Akun column and fills in blank types from the account code
        /// prefix. It then builds the grid columns, reads the shop name, sets a default range and
        /// loads the report.
        /// </summary>
        private void Frm_LaporanLabaRugi_Load(object sender, EventArgs e)
        {
            // Each schema step has its own empty catch, so a failing ALTER neither stops the
            // UPDATEs nor the rest of loading.
            try { DatabaseHelper.ExecuteNonQuery("ALTER TABLE COA ADD COLUMN IF NOT EXISTS Tipe_Akun VARCHAR DEFAULT '-'", null); } catch { }
            try
            {
                // Only rows whose type is null, '-' or empty are overwritten, so types already set
                // survive; codes starting with 4 become PENDAPATAN and codes starting with 5
                // become BIAYA.
                DatabaseHelper.ExecuteNonQuery("UPDATE COA SET Tipe_Akun = 'PENDAPATAN' WHERE Kode_Akun LIKE '4%' AND (Tipe_Akun IS NULL OR Tipe_Akun = '-' OR Tipe_Akun = '')", null);
                DatabaseHelper.ExecuteNonQuery("UPDATE COA SET Tipe_Akun = 'BIAYA' WHERE Kode_Akun LIKE '5%' AND (Tipe_Akun IS NULL OR Tipe_Akun = '-' OR Tipe_Akun = '')", null);
            }
            catch { }

            // The grid columns must exist before LoadDataLaporan adds rows by position, and the
            // picker assignments below can already trigger that load.
            SetupGridAesthetic();
            AmbilNamaToko();

            dtpAwal.Format = DateTimePickerFormat.Custom;
            dtpAwal.CustomFormat = "dd MMM yyyy";
            dtpAkhir.Format = DateTimePickerFormat.Custom;
            dtpAkhir.CustomFormat = "dd MMM yyyy";

            // The default range runs from the first day of the current month to today's date at
            // midnight.
            dtpAwal.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtpAkhir.Value = DateTime.Now.Date;

            // Explicit reload in case neither assignment changed a picker value and so no
            // ValueChanged fired.
            LoadDataLaporan();
            KunciWarnaHeader();
        }

        /// <summary>
        /// Reads NamaToko from the first SettingToko row and upper-cases it; on an error or when
        /// there are no rows, the default name stays.
        /// </summary>
        private void AmbilNamaToko()
        {
            try
            {
                DataTable dt = DatabaseHelper.ExecuteQuery("SELECT NamaToko FROM SettingToko LIMIT 1", null);
                if (dt.Rows.Count > 0) namaTokoDinamis = dt.Rows[0]["NamaToko"].ToString().ToUpper();
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds both grids with one shared lambda, so the income and expense grids look
        /// identical. The column names Kode, Nama and Saldo are what Dgv_CellPainting looks up.
        /// </summary>
        private void SetupGridAesthetic()
        {
            Action<DataGridView> FormatGrid = (dgv) =>
            {
                // Clearing the columns first replaces the designer columns and lets the method run
                // again without duplicating columns.
                dgv.Columns.Clear();
                dgv.AutoGenerateColumns = false;
                dgv.AllowUserToAddRows = false;
                dgv.ReadOnly = true;

                dgv.BackgroundColor = Color.White;
                dgv.BorderStyle = BorderStyle.None;
                dgv.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;

                dgv.EnableHeadersVisualStyles = false;
                dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                dgv.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56);
                dgv.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
                dgv.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 9.5F, FontStyle.Bold);
                dgv.ColumnHeadersHeight = 45;
                dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                dgv.RowHeadersVisible = false;
                dgv.RowTemplate.Height = 35;
                dgv.DefaultCellStyle.Font = new Font("Segoe UI", 9.5F);
                dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(248, 249, 250);
                dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

                // Columns are added in Kode, Nama, Saldo order, and the Rows.Add calls in
                // LoadDataLaporan pass their values by position in that same order.
                dgv.Columns.Add("Kode", "Kode"); dgv.Columns["Kode"].Width = 80;
                dgv.Columns["Kode"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgv.Columns.Add("Nama", "Nama Akun"); dgv.Columns["Nama"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgv.Columns.Add("Saldo", "Nominal (Rp)"); dgv.Columns["Saldo"].Width = 150;
                dgv.Columns["Saldo"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgv.Columns["Saldo"].DefaultCellStyle.Font = new Font("Segoe UI", 9.5F, FontStyle.Bold);
            };

            FormatGrid(dgvPendapatan);
            FormatGrid(dgvBiaya);
        }

        /// <summary>
        /// Recomputes every table, total and label from the ledger for the picked range; all
        /// exports and printing depend on the state it leaves behind.
        /// </summary>
        private void LoadDataLaporan()
        {
            // The range is widened to whole days, from 00:00:00 on the start date to 23:59:59 on
            // the end date. The invariant culture keeps the yyyy-MM-dd text and colon separators
            // whatever the machine's locale.
            string tglAwal = dtpAwal.Value.ToString("yyyy-MM-dd 00:00:00", CultureInfo.InvariantCulture);
            string tglAkhir = dtpAkhir.Value.ToString("yyyy-MM-dd 23:59:59", CultureInfo.InvariantCulture);

            // The HPP account code comes from the HPP_JUAL row of Setting_Akun. It stays empty
            // when that row is missing, its code is null or the query fails.
            string kodeAkunHPP = "";
            try
            {
                DataTable dtHPPSetting = DatabaseHelper.ExecuteQuery("SELECT Kode_Akun FROM Setting_Akun WHERE Jenis_Transaksi = 'HPP_JUAL'", null);
                if (dtHPPSetting.Rows.Count > 0 && dtHPPSetting.Rows[0]["Kode_Akun"] != DBNull.Value)
                {
                    kodeAkunHPP = dtHPPSetting.Rows[0]["Kode_Akun"].ToString().Trim();
                }
            }
            catch { }

            // The LEFT JOIN keeps every selected COA account even when it has no ledger lines, and
            // COALESCE turns those into zero sums. The date filter sits in the join condition
            // rather than WHERE, so out-of-range entries drop out without dropping the account.
            // Accounts are chosen by Pos_Laporan 'LR' or a code starting with 4 through 8 and
            // ordered by code.
            string querySaldo = $@"
                SELECT c.Kode_Akun, c.Nama_Akun, COALESCE(c.Tipe_Akun, '-') AS Tipe_Akun, 
                       SUM(COALESCE(b.Debit, 0)) AS TotalDebit,
                       SUM(COALESCE(b.Kredit, 0)) AS TotalKredit
                FROM COA c
                LEFT JOIN BukuBesar b ON c.Kode_Akun = b.Kode_Akun AND b.Tanggal BETWEEN '{tglAwal}' AND '{tglAkhir}'
                WHERE c.Pos_Laporan = 'LR' OR c.Kode_Akun LIKE '4%' OR c.Kode_Akun LIKE '5%' OR c.Kode_Akun LIKE '6%' OR c.Kode_Akun LIKE '7%' OR c.Kode_Akun LIKE '8%'
                GROUP BY c.Kode_Akun, c.Nama_Akun, c.Tipe_Akun
                ORDER BY c.Kode_Akun ASC";

            DataTable dtData = DatabaseHelper.ExecuteQuery(querySaldo, null);

            // New tables on every load, so exports never mix rows from an earlier range.
            dtPendapatanPrint = new DataTable();
            dtPendapatanPrint.Columns.Add("Kode", typeof(string));
            dtPendapatanPrint.Columns.Add("Nama", typeof(string));
            dtPendapatanPrint.Columns.Add("Saldo", typeof(double));

            dtHppPrint = new DataTable();
            dtHppPrint.Columns.Add("Kode", typeof(string));
            dtHppPrint.Columns.Add("Nama", typeof(string));
            dtHppPrint.Columns.Add("Saldo", typeof(double));

            dtBiayaPrint = new DataTable();
            dtBiayaPrint.Columns.Add("Kode", typeof(string));
            dtBiayaPrint.Columns.Add("Nama", typeof(string));
            dtBiayaPrint.Columns.Add("Saldo", typeof(double));

            dtPajakPrint = new DataTable();
            dtPajakPrint.Columns.Add("Kode", typeof(string));
            dtPajakPrint.Columns.Add("Nama", typeof(string));
            dtPajakPrint.Columns.Add("Saldo", typeof(double));

            // Only the four section totals are reset here; the three profit figures are
            // overwritten after the classification loop.
            nominalTotalPendapatan = 0; nominalTotalHPP = 0; nominalTotalBiayaOpr = 0; nominalTotalPajak = 0;

            // Each account goes to the first section whose test it passes, so the order of the
            // tests settles overlaps. A code starting with 4 is always revenue, and an account
            // named HARGA POKOK with a code starting with 5 goes to HPP because that test runs
            // before the expense test.
            foreach (DataRow row in dtData.Rows)
            {
                // Type and name are upper-cased so the Contains tests ignore case; the code is
                // compared exactly as stored.
                string tipe = (row["Tipe_Akun"].ToString()).ToUpper();
                string kode = row["Kode_Akun"].ToString();
                string nama = row["Nama_Akun"].ToString().ToUpper();
                double debitSaldo = Convert.ToDouble(row["TotalDebit"]);
                double kreditSaldo = Convert.ToDouble(row["TotalKredit"]);

                // Revenue is credit minus debit, so a normal credit balance comes out positive;
                // for example, credit 5,000,000 and debit 200,000 give 4,800,000.
                if (tipe.Contains("PENDAPATAN") || tipe.Contains("REVENUE") || tipe.Contains("SALES") || kode.StartsWith("4"))
                {
                    double jumlah = kreditSaldo - debitSaldo;
                    // Accounts with no movement are skipped, and the extra debit and credit tests
                    // keep an account whose entries cancel out, such as debit 100 and credit 100.
                    if (jumlah != 0 || debitSaldo != 0 || kreditSaldo != 0) { dtPendapatanPrint.Rows.Add(kode, nama, jumlah); nominalTotalPendapatan += jumlah; }
                }
                else if (kode == kodeAkunHPP || tipe.Contains("HPP") || nama.Contains("HPP") || nama.Contains("HARGA POKOK"))
                {
                    // HPP is debit minus credit, and accounts with no movement are skipped as for
                    // revenue.
                    double jumlah = debitSaldo - kreditSaldo;
                    if (jumlah != 0 || debitSaldo != 0 || kreditSaldo != 0) { dtHppPrint.Rows.Add(kode, nama, jumlah); nominalTotalHPP += jumlah; }
                }
                else if (tipe.Contains("BIAYA") || tipe.Contains("BEBAN") || tipe.Contains("EXPENSE") || kode.StartsWith("6") || kode.StartsWith("7") || kode.StartsWith("8") || kode.StartsWith("5"))
                {
                    // Expense and tax are debit minus credit; unlike revenue and HPP, accounts
                    // with no movement are still added, so they show up with 0.
                    double jumlah = debitSaldo - kreditSaldo;
                    // Tax is recognised by name only: an expense-side account whose name contains
                    // PPH, PENGHASILAN, TAX EXPENSE or FINAL goes to the tax table, and every
                    // other one goes to operating cost.
                    if (nama.Contains("PPH") || nama.Contains("PENGHASILAN") || nama.Contains("TAX EXPENSE") || nama.Contains("FINAL"))
                    { dtPajakPrint.Rows.Add(kode, nama, jumlah); nominalTotalPajak += jumlah; }
                    else { dtBiayaPrint.Rows.Add(kode, nama, jumlah); nominalTotalBiayaOpr += jumlah; }
                }
            }

            // When the ledger yields no HPP for the range, including HPP accounts that net to
            // exactly zero, the cost is taken from sales instead. It is the sum of
            // Modal_HPP_Satuan times Qty_Pcs over COMPLETED transactions in the same range; for
            // example, 10 pieces at 3,000 plus 4 at 5,000 give 50,000.
            if (nominalTotalHPP == 0)
            {
                try
                {
                    string queryHPPRiil = $@"
                        SELECT COALESCE(SUM(d.Modal_HPP_Satuan * d.Qty_Pcs), 0)
                        FROM TransactionDetails d
                        JOIN Transactions t ON d.TransactionID = t.TransactionID
                        WHERE t.Status = 'COMPLETED' AND t.Tanggal BETWEEN '{tglAwal}' AND '{tglAkhir}'";
                    // An aggregate without GROUP BY, wrapped in COALESCE, returns exactly one row
                    // with a non-null value, so Rows[0][0] always exists.
                    double hppFallback = Convert.ToDouble(DatabaseHelper.ExecuteQuery(queryHPPRiil, null).Rows[0][0]);
                    // Only a positive result replaces the total and adds a single HPP row, coded
                    // with the Setting_Akun code or '-' when none is set; zero leaves HPP at 0 and
                    // adds no row.
                    if (hppFallback > 0)
                    {
                        nominalTotalHPP = hppFallback;
                        string displayKodeHPP = string.IsNullOrEmpty(kodeAkunHPP) ? "-" : kodeAkunHPP;
                        dtHppPrint.Rows.Add(displayKodeHPP, "HARGA POKOK PENJUALAN (HPP)", hppFallback);
                    }
                }
                catch { }
            }

            // Gross profit is revenue minus HPP, profit before tax is gross minus operating cost,
            // and net profit is that minus tax. For example, revenue 10,000,000, HPP 6,000,000,
            // operating cost 2,500,000 and tax 300,000 give 4,000,000, 1,500,000 and 1,200,000.
            nominalLabaKotor = nominalTotalPendapatan - nominalTotalHPP;
            nominalLabaSblmPajak = nominalLabaKotor - nominalTotalBiayaOpr;
            nominalLabaBersih = nominalLabaSblmPajak - nominalTotalPajak;

            // The grids are filled by copying values, not by binding them. The expense grid stacks
            // the HPP, operating cost and tax rows in that order with no section headings between
            // them.
            dgvPendapatan.Rows.Clear();
            foreach (DataRow row in dtPendapatanPrint.Rows)
                dgvPendapatan.Rows.Add(row["Kode"], row["Nama"], row["Saldo"]);
            dgvPendapatan.ClearSelection();

            dgvBiaya.Rows.Clear();
            foreach (DataRow row in dtHppPrint.Rows)
                dgvBiaya.Rows.Add(row["Kode"], row["Nama"], row["Saldo"]);
            foreach (DataRow row in dtBiayaPrint.Rows)
                dgvBiaya.Rows.Add(row["Kode"], row["Nama"], row["Saldo"]);
            foreach (DataRow row in dtPajakPrint.Rows)
                dgvBiaya.Rows.Add(row["Kode"], row["Nama"], row["Saldo"]);
            dgvBiaya.ClearSelection();

            // Totals use id-ID grouping with dots as thousand separators and N0 rounding. The
            // expense label sums all three cost sections, while card 2 leaves tax out because card
            // 4 shows it separately.
            lblTotalPendapatan.Text = "Rp " + nominalTotalPendapatan.ToString("N0", CultureInfo.GetCultureInfo("id-ID"));
            lblTotalBiaya.Text = "Rp " + (nominalTotalHPP + nominalTotalBiayaOpr + nominalTotalPajak).ToString("N0", CultureInfo.GetCultureInfo("id-ID"));

            lblVal1.Text = "Rp " + nominalTotalPendapatan.ToString("N0", CultureInfo.GetCultureInfo("id-ID"));
            lblVal2.Text = "Rp " + (nominalTotalHPP + nominalTotalBiayaOpr).ToString("N0", CultureInfo.GetCultureInfo("id-ID"));
            lblVal3.Text = "Rp " + nominalLabaSblmPajak.ToString("N0", CultureInfo.GetCultureInfo("id-ID"));
            lblVal4.Text = "Rp " + nominalTotalPajak.ToString("N0", CultureInfo.GetCultureInfo("id-ID"));
            lblVal5.Text = "Rp " + nominalLabaBersih.ToString("N0", CultureInfo.GetCultureInfo("id-ID"));
        }

        /// <summary>
        /// Paints header cells with a faint divider, and Saldo cells with 'Rp' on the left and a
        /// bold right-aligned number that turns red when negative; all other cells use the default
        /// painting.
        /// </summary>
        private void Dgv_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            DataGridView grid = sender as DataGridView;
            if (grid == null) return;

            // For header cells, the normal background and text are painted first, then a thin
            // semi-transparent white line at the right edge, inset 8 px top and bottom, on every
            // column except the last.
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                e.PaintBackground(e.CellBounds, true);
                e.PaintContent(e.CellBounds);
                if (e.ColumnIndex < grid.Columns.Count - 1)
                {
                    using (Pen p = new Pen(Color.FromArgb(50, 255, 255, 255), 1))
                        e.Graphics.DrawLine(p, e.CellBounds.Right - 1, e.CellBounds.Top + 8, e.CellBounds.Right - 1, e.CellBounds.Bottom - 8);
                }
                // Handled stops the grid from painting over the custom drawing.
                e.Handled = true; return;
            }

            // Row index -1 with column index -1 is the top-left corner cell, which is left to the
            // default painting.
            if (e.RowIndex < 0) return;

            if (grid.Columns[e.ColumnIndex].Name == "Saldo" && e.Value != null)
            {
                e.PaintBackground(e.CellBounds, true);
                // The value is parsed back from its text, and one that does not parse paints as 0.
                // N0 here uses the current culture, not the id-ID culture of the labels.
                double val = 0; double.TryParse(e.Value.ToString(), out val);
                string formattedVal = val.ToString("N0");

                // 'Rp' gets a fixed 30 px box 5 px in from the left edge; the number box spans the
                // cell minus 10 px, leaving a right margin.
                Rectangle rcRp = new Rectangle(e.CellBounds.X + 5, e.CellBounds.Y, 30, e.CellBounds.Height);
                Rectangle rcNum = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 10, e.CellBounds.Height);
                Color fontColor = Color.FromArgb(31, 41, 55);
                if (val < 0) fontColor = Color.Red;

                TextRenderer.DrawText(e.Graphics, "Rp", e.CellStyle.Font, rcRp, fontColor, TextFormatFlags.VerticalCenter);
                TextRenderer.DrawText(e.Graphics, formattedVal, new Font(e.CellStyle.Font, FontStyle.Bold), rcNum, fontColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                // Only the border is painted back over the custom text, so the horizontal
                // gridlines stay.
                e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Formats both dates as day, Indonesian month name and year, upper-cased and joined by
        /// 's/d'; the Excel, PDF, print and WhatsApp headers all use this text.
        /// </summary>
        private string GetPeriodeText()
        {
            return $"PERIODE: {dtpAwal.Value.ToString("d MMMM yyyy", new CultureInfo("id-ID")).ToUpper()} s/d {dtpAkhir.Value.ToString("d MMMM yyyy", new CultureInfo("id-ID")).ToUpper()}";
        }

        /// <summary>
        /// Builds LabaRugi_&lt;shop name&gt;_&lt;start ddMMyy&gt;_sd_&lt;end ddMMyy&gt;&lt;ext&gt;;
        /// only the spaces are removed from the shop name, and every other character passes
        /// through.
        /// </summary>
        private string GenerateNamaFile(string formatExt)
        {
            string cleanNamaToko = namaTokoDinamis.Replace(" ", "");
            return $"LabaRugi_{cleanNamaToko}_{dtpAwal.Value.ToString("ddMMyy")}_sd_{dtpAkhir.Value.ToString("ddMMyy")}{formatExt}";
        }

        /// <summary>
        /// Writes the current tables and totals to one sheet. Rows 1 and 2 hold the title and
        /// period merged over three columns and row 4 the column headings. From row 5, each section
        /// has a shaded heading, its account rows, a bold total and a blank row.
        /// </summary>
        private void BtnExcel_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog { Filter = "Excel Workbook|*.xlsx", FileName = GenerateNamaFile(".xlsx") };
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    using (XLWorkbook wb = new XLWorkbook())
                    {
                        var ws = wb.Worksheets.Add("Laporan Laba Rugi");
                        ws.Cell(1, 1).Value = "LAPORAN LABA RUGI (INCOME STATEMENT) - " + namaTokoDinamis;
                        ws.Range(1, 1, 1, 3).Merge().Style.Font.SetBold().Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                        ws.Cell(2, 1).Value = GetPeriodeText();
                        ws.Range(2, 1, 2, 3).Merge().Style.Font.SetBold().Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);

                        ws.Cell(4, 1).Value = "KODE"; ws.Cell(4, 2).Value = "NAMA AKUN"; ws.Cell(4, 3).Value = "NOMINAL (Rp)";
                        ws.Range(4, 1, 4, 3).Style.Font.SetBold().Fill.SetBackgroundColor(XLColor.LightGray).Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);

                        // row tracks the next free sheet row, and each block ends with row += 2 to
                        // leave a blank line. With two revenue rows, they fill rows 6 and 7, the
                        // total lands on 8 and the HPP heading on 10.
                        int row = 5;
                        ws.Cell(row, 1).Value = "PENDAPATAN USAHA (REVENUE)";
                        ws.Range(row, 1, row, 3).Merge().Style.Font.SetBold().Fill.SetBackgroundColor(XLColor.WhiteSmoke);
                        row++;
                        foreach (DataRow r in dtPendapatanPrint.Rows)
                        {
                            ws.Cell(row, 1).Value = r["Kode"].ToString(); ws.Cell(row, 1).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                            ws.Cell(row, 2).Value = r["Nama"].ToString();
                            // Amounts are stored as numbers with an accounting-style Rp format, so
                            // the cells stay numeric for formulas.
                            ws.Cell(row, 3).Value = Convert.ToDouble(r["Saldo"]); ws.Cell(row, 3).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-";
                            row++;
                        }
                        ws.Cell(row, 1).Value = "TOTAL PENDAPATAN"; ws.Range(row, 1, row, 2).Merge().Style.Font.SetBold();
                        ws.Cell(row, 3).Value = nominalTotalPendapatan; ws.Cell(row, 3).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-"; ws.Cell(row, 3).Style.Font.SetBold();
                        row += 2;

                        ws.Cell(row, 1).Value = "HARGA POKOK PENJUALAN (COGS)";
                        ws.Range(row, 1, row, 3).Merge().Style.Font.SetBold().Fill.SetBackgroundColor(XLColor.WhiteSmoke);
                        row++;
                        foreach (DataRow r in dtHppPrint.Rows)
                        {
                            ws.Cell(row, 1).Value = r["Kode"].ToString(); ws.Cell(row, 1).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                            ws.Cell(row, 2).Value = r["Nama"].ToString();
                            ws.Cell(row, 3).Value = Convert.ToDouble(r["Saldo"]); ws.Cell(row, 3).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-";
                            row++;
                        }
                        ws.Cell(row, 1).Value = "TOTAL HPP"; ws.Range(row, 1, row, 2).Merge().Style.Font.SetBold();
                        ws.Cell(row, 3).Value = nominalTotalHPP; ws.Cell(row, 3).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-"; ws.Cell(row, 3).Style.Font.SetBold();
                        row += 2;

                        // The profit rows merge only columns 1 and 2 so that column 3 can hold the
                        // figure with its own style.
                        var rngLK = ws.Range(row, 1, row, 2).Merge();
                        rngLK.Value = "LABA KOTOR (GROSS PROFIT)"; rngLK.Style.Font.SetBold(); rngLK.Style.Fill.SetBackgroundColor(XLColor.LightSlateGray); rngLK.Style.Font.FontColor = XLColor.White;
                        var cellLK = ws.Cell(row, 3);
                        cellLK.Value = nominalLabaKotor; cellLK.Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-"; cellLK.Style.Font.SetBold(); cellLK.Style.Fill.SetBackgroundColor(XLColor.LightSlateGray); cellLK.Style.Font.FontColor = XLColor.White;
                        row += 2;

                        ws.Cell(row, 1).Value = "BIAYA OPERASIONAL";
                        ws.Range(row, 1, row, 3).Merge().Style.Font.SetBold().Fill.SetBackgroundColor(XLColor.WhiteSmoke);
                        row++;
                        foreach (DataRow r in dtBiayaPrint.Rows)
                        {
                            ws.Cell(row, 1).Value = r["Kode"].ToString(); ws.Cell(row, 1).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                            ws.Cell(row, 2).Value = r["Nama"].ToString();
                            ws.Cell(row, 3).Value = Convert.ToDouble(r["Saldo"]); ws.Cell(row, 3).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-";
                            row++;
                        }
                        ws.Cell(row, 1).Value = "TOTAL BIAYA OPERASIONAL"; ws.Range(row, 1, row, 2).Merge().Style.Font.SetBold();
                        ws.Cell(row, 3).Value = nominalTotalBiayaOpr; ws.Cell(row, 3).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-"; ws.Cell(row, 3).Style.Font.SetBold();
                        row += 2;

                        ws.Cell(row, 1).Value = "LABA SEBELUM PAJAK (EBT)"; ws.Range(row, 1, row, 2).Merge().Style.Font.SetBold().Fill.SetBackgroundColor(XLColor.LightGray);
                        ws.Cell(row, 3).Value = nominalLabaSblmPajak; ws.Cell(row, 3).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-"; ws.Cell(row, 3).Style.Font.SetBold().Fill.SetBackgroundColor(XLColor.LightGray);
                        row += 2;

                        ws.Cell(row, 1).Value = "BEBAN PAJAK";
                        ws.Range(row, 1, row, 3).Merge().Style.Font.SetBold().Fill.SetBackgroundColor(XLColor.WhiteSmoke);
                        row++;
                        foreach (DataRow r in dtPajakPrint.Rows)
                        {
                            ws.Cell(row, 1).Value = r["Kode"].ToString(); ws.Cell(row, 1).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                            ws.Cell(row, 2).Value = r["Nama"].ToString();
                            ws.Cell(row, 3).Value = Convert.ToDouble(r["Saldo"]); ws.Cell(row, 3).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-";
                            row++;
                        }
                        ws.Cell(row, 1).Value = "TOTAL PAJAK"; ws.Range(row, 1, row, 2).Merge().Style.Font.SetBold();
                        ws.Cell(row, 3).Value = nominalTotalPajak; ws.Cell(row, 3).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-"; ws.Cell(row, 3).Style.Font.SetBold();
                        row += 2;

                        ws.Cell(row, 1).Value = "LABA BERSIH (NET INCOME)"; ws.Range(row, 1, row, 2).Merge().Style.Font.SetBold().Fill.SetBackgroundColor(XLColor.LightGray);
                        ws.Cell(row, 3).Value = nominalLabaBersih; ws.Cell(row, 3).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-"; ws.Cell(row, 3).Style.Font.SetBold().Fill.SetBackgroundColor(XLColor.LightGray);

                        // Column widths are fitted only after every cell is written; the file is
                        // then saved to the chosen path and opened through Process.Start.
                        ws.Columns().AdjustToContents();
                        wb.SaveAs(sfd.FileName);
                    }
                    MessageBox.Show("Sukses Export ke Excel!", "Berhasil", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Process.Start(sfd.FileName);
                }
                catch (Exception ex) { MessageBox.Show("Error Excel: " + ex.Message, "Error"); }
            }
        }

        /// <summary>
        /// Renders the same sections into a three-column A4 table with iTextSharp. It has a gray
        /// heading row, a light section row spanning all three columns, the account rows and a
        /// right-aligned total spanning two columns; the profit rows are shaded gray.
        /// </summary>
        private void BtnPdf_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog { Filter = "PDF Document|*.pdf", FileName = GenerateNamaFile(".pdf") };
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Document doc = new Document(PageSize.A4, 30, 30, 40, 40);
                    // The writer streams into the chosen file, and doc.Close at the end completes
                    // the PDF before it is opened.
                    PdfWriter.GetInstance(doc, new FileStream(sfd.FileName, FileMode.Create));
                    doc.Open();

                    Paragraph title = new Paragraph("LAPORAN LABA RUGI (" + namaTokoDinamis + ")", FontFactory.GetFont("Helvetica-Bold", 14)) { Alignment = Element.ALIGN_CENTER };
                    doc.Add(title);
                    Paragraph periode = new Paragraph(GetPeriodeText() + "\n\n", FontFactory.GetFont("Helvetica-Bold", 12)) { Alignment = Element.ALIGN_CENTER };
                    doc.Add(periode);

                    // The relative widths 2:5:3 split the full page width into 20%, 50% and 30%
                    // columns.
                    PdfPTable table = new PdfPTable(3) { WidthPercentage = 100 };
                    table.SetWidths(new float[] { 2f, 5f, 3f });
                    iTextSharp.text.Font fontHeader = FontFactory.GetFont("Helvetica-Bold", 9);
                    iTextSharp.text.Font fontRow = FontFactory.GetFont("Helvetica", 9);
                    iTextSharp.text.Font fontSummary = FontFactory.GetFont("Helvetica-Bold", 9);

                    table.AddCell(new PdfPCell(new Phrase("KODE", fontHeader)) { BackgroundColor = BaseColor.LIGHT_GRAY, HorizontalAlignment = Element.ALIGN_CENTER, Padding = 5 });
                    table.AddCell(new PdfPCell(new Phrase("NAMA AKUN", fontHeader)) { BackgroundColor = BaseColor.LIGHT_GRAY, HorizontalAlignment = Element.ALIGN_CENTER, Padding = 5 });
                    table.AddCell(new PdfPCell(new Phrase("NOMINAL (Rp)", fontHeader)) { BackgroundColor = BaseColor.LIGHT_GRAY, HorizontalAlignment = Element.ALIGN_CENTER, Padding = 5 });

                    table.AddCell(new PdfPCell(new Phrase("PENDAPATAN USAHA (REVENUE)", fontHeader)) { Colspan = 3, BackgroundColor = new BaseColor(245, 245, 245), Padding = 5 });
                    foreach (DataRow r in dtPendapatanPrint.Rows)
                    {
                        table.AddCell(new PdfPCell(new Phrase(r["Kode"].ToString(), fontRow)) { HorizontalAlignment = Element.ALIGN_CENTER });
                        table.AddCell(new PdfPCell(new Phrase(r["Nama"].ToString(), fontRow)));
                        // PDF amounts are formatted with N0 in the current culture and carry no Rp
                        // prefix; the column heading gives the currency.
                        table.AddCell(new PdfPCell(new Phrase(Convert.ToDouble(r["Saldo"]).ToString("N0"), fontRow)) { HorizontalAlignment = Element.ALIGN_RIGHT });
                    }
                    table.AddCell(new PdfPCell(new Phrase("TOTAL PENDAPATAN", fontSummary)) { Colspan = 2, HorizontalAlignment = Element.ALIGN_RIGHT, Padding = 5 });
                    table.AddCell(new PdfPCell(new Phrase(nominalTotalPendapatan.ToString("N0"), fontSummary)) { HorizontalAlignment = Element.ALIGN_RIGHT, Padding = 5 });

                    table.AddCell(new PdfPCell(new Phrase("HARGA POKOK PENJUALAN (HPP)", fontHeader)) { Colspan = 3, BackgroundColor = new BaseColor(245, 245, 245), Padding = 5 });
                    foreach (DataRow r in dtHppPrint.Rows)
                    {
                        table.AddCell(new PdfPCell(new Phrase(r["Kode"].ToString(), fontRow)) { HorizontalAlignment = Element.ALIGN_CENTER });
                        table.AddCell(new PdfPCell(new Phrase(r["Nama"].ToString(), fontRow)));
                        table.AddCell(new PdfPCell(new Phrase(Convert.ToDouble(r["Saldo"]).ToString("N0"), fontRow)) { HorizontalAlignment = Element.ALIGN_RIGHT });
                    }
                    table.AddCell(new PdfPCell(new Phrase("TOTAL HPP", fontSummary)) { Colspan = 2, HorizontalAlignment = Element.ALIGN_RIGHT, Padding = 5 });
                    table.AddCell(new PdfPCell(new Phrase(nominalTotalHPP.ToString("N0"), fontSummary)) { HorizontalAlignment = Element.ALIGN_RIGHT, Padding = 5 });

                    table.AddCell(new PdfPCell(new Phrase("LABA KOTOR (GROSS PROFIT)", fontHeader)) { Colspan = 2, BackgroundColor = BaseColor.LIGHT_GRAY, HorizontalAlignment = Element.ALIGN_RIGHT, Padding = 6 });
                    table.AddCell(new PdfPCell(new Phrase(nominalLabaKotor.ToString("N0"), fontHeader)) { BackgroundColor = BaseColor.LIGHT_GRAY, HorizontalAlignment = Element.ALIGN_RIGHT, Padding = 6 });

                    table.AddCell(new PdfPCell(new Phrase("BIAYA OPERASIONAL", fontHeader)) { Colspan = 3, BackgroundColor = new BaseColor(245, 245, 245), Padding = 5 });
                    foreach (DataRow r in dtBiayaPrint.Rows)
                    {
                        table.AddCell(new PdfPCell(new Phrase(r["Kode"].ToString(), fontRow)) { HorizontalAlignment = Element.ALIGN_CENTER });
                        table.AddCell(new PdfPCell(new Phrase(r["Nama"].ToString(), fontRow)));
                        table.AddCell(new PdfPCell(new Phrase(Convert.ToDouble(r["Saldo"]).ToString("N0"), fontRow)) { HorizontalAlignment = Element.ALIGN_RIGHT });
                    }
                    table.AddCell(new PdfPCell(new Phrase("TOTAL BIAYA OPERASIONAL", fontSummary)) { Colspan = 2, HorizontalAlignment = Element.ALIGN_RIGHT, Padding = 5 });
                    table.AddCell(new PdfPCell(new Phrase(nominalTotalBiayaOpr.ToString("N0"), fontSummary)) { HorizontalAlignment = Element.ALIGN_RIGHT, Padding = 5 });

                    table.AddCell(new PdfPCell(new Phrase("LABA SEBELUM PAJAK (EBT)", fontHeader)) { Colspan = 2, BackgroundColor = BaseColor.LIGHT_GRAY, HorizontalAlignment = Element.ALIGN_RIGHT, Padding = 6 });
                    table.AddCell(new PdfPCell(new Phrase(nominalLabaSblmPajak.ToString("N0"), fontHeader)) { BackgroundColor = BaseColor.LIGHT_GRAY, HorizontalAlignment = Element.ALIGN_RIGHT, Padding = 6 });

                    table.AddCell(new PdfPCell(new Phrase("BEBAN PAJAK", fontHeader)) { Colspan = 3, BackgroundColor = new BaseColor(245, 245, 245), Padding = 5 });
                    foreach (DataRow r in dtPajakPrint.Rows)
                    {
                        table.AddCell(new PdfPCell(new Phrase(r["Kode"].ToString(), fontRow)) { HorizontalAlignment = Element.ALIGN_CENTER });
                        table.AddCell(new PdfPCell(new Phrase(r["Nama"].ToString(), fontRow)));
                        table.AddCell(new PdfPCell(new Phrase(Convert.ToDouble(r["Saldo"]).ToString("N0"), fontRow)) { HorizontalAlignment = Element.ALIGN_RIGHT });
                    }
                    table.AddCell(new PdfPCell(new Phrase("TOTAL PAJAK", fontSummary)) { Colspan = 2, HorizontalAlignment = Element.ALIGN_RIGHT, Padding = 5 });
                    table.AddCell(new PdfPCell(new Phrase(nominalTotalPajak.ToString("N0"), fontSummary)) { HorizontalAlignment = Element.ALIGN_RIGHT, Padding = 5 });

                    table.AddCell(new PdfPCell(new Phrase("LABA BERSIH (NET INCOME)", fontHeader)) { Colspan = 2, BackgroundColor = BaseColor.LIGHT_GRAY, HorizontalAlignment = Element.ALIGN_RIGHT, Padding = 7 });
                    table.AddCell(new PdfPCell(new Phrase(nominalLabaBersih.ToString("N0"), fontHeader)) { BackgroundColor = BaseColor.LIGHT_GRAY, HorizontalAlignment = Element.ALIGN_RIGHT, Padding = 7 });

                    doc.Add(table);
                    // A small italic footer records when the PDF was made, in the id-ID date
                    // format.
                    Paragraph footer = new Paragraph("\nDicetak tanggal: " + DateTime.Now.ToString("dd MMMM yyyy HH:mm", new CultureInfo("id-ID")), FontFactory.GetFont("Helvetica-Oblique", 8));
                    doc.Add(footer);
                    doc.Close();
                    Process.Start(sfd.FileName);
                }
                catch (Exception ex) { MessageBox.Show("Error PDF: " + ex.Message, "Error"); }
            }
        }

        /// <summary>
        /// PrintPage handler that draws one page per call. The title appears on the first page
        /// only, a column header on every page, then rows from the shared cursor until the page
        /// fills, and finally a three-line summary. Setting HasMorePages and returning mid-loop
        /// makes the print system call it again for the next page.
        /// </summary>
        private void FormatKertasPrint(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            Font fontTitle = new Font("Segoe UI", 12, FontStyle.Bold);
            Font fontHeader = new Font("Segoe UI", 9, FontStyle.Bold);
            Font fontRow = new Font("Segoe UI", 9, FontStyle.Regular);

            StringFormat sfCenter = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };
            StringFormat sfLeft = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };
            StringFormat sfRight = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };

            // The table is 700 units wide (100 + 450 + 150) and centred; with a page width of 827,
            // startX is (827 − 700) / 2 = 63.
            int tableWidth = 700;
            int startX = (e.PageBounds.Width - tableWidth) / 2;
            int startY = 50;

            int[] colW = { 100, 450, 150 };
            string headerTeks = $"LAPORAN LABA RUGI ({namaTokoDinamis})";

            int totalRowsCount = dtPendapatanPrint.Rows.Count + dtHppPrint.Rows.Count + dtBiayaPrint.Rows.Count + dtPajakPrint.Rows.Count;
            // Computed once per job because ResetPrintEngine sets it back to 0. For example, 50
            // rows give ceil((50 + 12) / 35) = 2, and the result is never below 1.
            if (printTotalPages == 0)
            {
                printTotalPages = (int)Math.Ceiling((double)(totalRowsCount + 12) / 35);
                if (printTotalPages < 1) printTotalPages = 1;
            }

            // Title and period are drawn only while nothing has been printed yet, and they push
            // the table down by 60 units.
            if (printPageNumber == 1 && printCurrentRowIndex == 0)
            {
                g.DrawString(headerTeks, fontTitle, Brushes.Black, e.PageBounds.Width / 2, startY, sfCenter);
                g.DrawString(GetPeriodeText(), fontTitle, Brushes.Black, e.PageBounds.Width / 2, startY + 25, sfCenter);
                startY += 60;
            }

            string[] headers = { "KODE", "NAMA AKUN", "NOMINAL (RP)" };
            g.FillRectangle(Brushes.LightGray, startX, startY, tableWidth, 30);
            int hX = startX;
            for (int i = 0; i < headers.Length; i++)
            {
                g.DrawRectangle(Pens.Black, hX, startY, colW[i], 30);
                g.DrawString(headers[i], fontHeader, Brushes.Black, new RectangleF(hX, startY, colW[i], 30), sfCenter);
                hX += colW[i];
            }
            startY += 30;

            // Rows are read across the four tables as one sequence: revenue first, then HPP,
            // operating cost and tax. With 3 revenue rows and 2 HPP rows, index 4 is the second
            // HPP row and index 5 is the first operating row.
            while (printCurrentRowIndex < totalRowsCount)
            {
                DataRow row;
                if (printCurrentRowIndex < dtPendapatanPrint.Rows.Count)
                    row = dtPendapatanPrint.Rows[printCurrentRowIndex];
                else if (printCurrentRowIndex < dtPendapatanPrint.Rows.Count + dtHppPrint.Rows.Count)
                    row = dtHppPrint.Rows[printCurrentRowIndex - dtPendapatanPrint.Rows.Count];
                else if (printCurrentRowIndex < dtPendapatanPrint.Rows.Count + dtHppPrint.Rows.Count + dtBiayaPrint.Rows.Count)
                    row = dtBiayaPrint.Rows[printCurrentRowIndex - (dtPendapatanPrint.Rows.Count + dtHppPrint.Rows.Count)];
                else
                    row = dtPajakPrint.Rows[printCurrentRowIndex - (dtPendapatanPrint.Rows.Count + dtHppPrint.Rows.Count + dtBiayaPrint.Rows.Count)];

                int cX = startX;
                string[] vals = { row["Kode"].ToString(), row["Nama"].ToString(), Convert.ToDouble(row["Saldo"]).ToString("N0") };

                for (int i = 0; i < 3; i++)
                {
                    g.DrawRectangle(Pens.Black, cX, startY, colW[i], 25);
                    StringFormat curSf = sfLeft; if (i == 0) curSf = sfCenter; else if (i == 2) curSf = sfRight;
                    // Text is inset 3 units on each side, never wraps, and ends in an ellipsis
                    // when it is too long for its column.
                    RectangleF rect = new RectangleF(cX + 3, startY, colW[i] - 6, 25);
                    g.DrawString(vals[i], fontRow, Brushes.Black, rect, curSf);
                    cX += colW[i];
                }

                printCurrentRowIndex++;
                startY += 25;

                // A page break follows a row once the next top would pass 40 units above the
                // bottom margin, but only while rows remain. After the last row there is no break,
                // so the summary is drawn on the same page.
                if (startY > e.MarginBounds.Bottom - 40 && printCurrentRowIndex < totalRowsCount)
                {
                    // Returning here keeps printCurrentRowIndex pointing at the next row, so the
                    // next PrintPage call resumes exactly there under a fresh column header.
                    printPageNumber++;
                    e.HasMorePages = true;
                    return;
                }
            }

            // The summary prints once per job: the revenue total, HPP plus operating cost
            // combined, and net profit on a gray bar. Net profit already has tax subtracted,
            // though tax has no line of its own here.
            if (printCurrentRowIndex >= totalRowsCount && !isSummaryPrinted)
            {
                g.DrawRectangle(Pens.Black, startX, startY, colW[0] + colW[1], 25);
                g.DrawString("TOTAL PENDAPATAN", fontHeader, Brushes.Black, new RectangleF(startX, startY, colW[0] + colW[1] - 5, 25), sfRight);
                g.DrawRectangle(Pens.Black, startX + colW[0] + colW[1], startY, colW[2], 25);
                g.DrawString(nominalTotalPendapatan.ToString("N0"), fontHeader, Brushes.Black, new RectangleF(startX + colW[0] + colW[1], startY, colW[2] - 3, 25), sfRight);
                startY += 25;

                g.DrawRectangle(Pens.Black, startX, startY, colW[0] + colW[1], 25);
                g.DrawString("TOTAL HPP & BIAYA OPERASIONAL", fontHeader, Brushes.Black, new RectangleF(startX, startY, colW[0] + colW[1] - 5, 25), sfRight);
                g.DrawRectangle(Pens.Black, startX + colW[0] + colW[1], startY, colW[2], 25);
                g.DrawString((nominalTotalHPP + nominalTotalBiayaOpr).ToString("N0"), fontHeader, Brushes.Black, new RectangleF(startX + colW[0] + colW[1], startY, colW[2] - 3, 25), sfRight);
                // The 30-unit step instead of 25 leaves a 5-unit gap before the net-profit bar.
                startY += 30;

                g.FillRectangle(Brushes.LightGray, startX, startY, tableWidth, 30);
                g.DrawRectangle(Pens.Black, startX, startY, colW[0] + colW[1], 30);
                g.DrawString("LABA BERSIH (NET INCOME)", fontHeader, Brushes.Black, new RectangleF(startX, startY, colW[0] + colW[1] - 5, 30), sfRight);
                g.DrawRectangle(Pens.Black, startX + colW[0] + colW[1], startY, colW[2], 30);
                g.DrawString(nominalLabaBersih.ToString("N0"), fontHeader, Brushes.Black, new RectangleF(startX + colW[0] + colW[1], startY, colW[2] - 3, 30), sfRight);

                isSummaryPrinted = true;
                e.HasMorePages = false;
            }
        }

        /// <summary>
        /// BeginPrint handler that clears the cursor, page number, page estimate and summary flag.
        /// A preview followed by printing from its toolbar runs the document twice, and this reset
        /// makes every run start again from row 0 with the title.
        /// </summary>
        private void ResetPrintEngine(object sender, PrintEventArgs e)
        {
            printCurrentRowIndex = 0;
            printPageNumber = 1;
            printTotalPages = 0;
            isSummaryPrinted = false;
        }

        /// <summary>
        /// Shows a maximised preview of a new PrintDocument wired to the same handlers. The
        /// standard print button is replaced by one that opens a PrintDialog first, so a printer
        /// can be chosen before pd.Print.
        /// </summary>
        private void BtnPreview_Click(object sender, EventArgs e)
        {
            PrintDocument pd = new PrintDocument();
            pd.DefaultPageSettings.Landscape = false;
            pd.BeginPrint += ResetPrintEngine;
            pd.PrintPage += FormatKertasPrint;

            PrintPreviewDialog preview = new PrintPreviewDialog { Document = pd, WindowState = FormWindowState.Maximized };

            // The toolbar is found by type among the dialog's child controls and the print button
            // by the item name printToolStripButton; if either lookup fails, the dialog keeps its
            // default toolbar.
            ToolStrip ts = (ToolStrip)preview.Controls.OfType<Control>().FirstOrDefault(c => c is ToolStrip);
            if (ts != null)
            {
                ToolStripItem printBtn = ts.Items["printToolStripButton"];
                if (printBtn != null)
                {
                    // The replacement reuses the removed button's icon and is inserted at the
                    // start of the toolbar.
                    Image ico = printBtn.Image; ts.Items.Remove(printBtn);
                    ToolStripButton btnCS = new ToolStripButton("", ico) { ToolTipText = "Cetak Dokumen & Pilih Printer" };
                    btnCS.Click += (s, ev) => { PrintDialog pDialog = new PrintDialog { Document = pd }; if (pDialog.ShowDialog() == DialogResult.OK) pd.Print(); };
                    ts.Items.Insert(0, btnCS);
                }
            }
            preview.ShowDialog();
        }

        /// <summary>
        /// Prints directly after a PrintDialog; ResetPrintEngine runs at BeginPrint, so each job
        /// starts at the first row.
        /// </summary>
        private void BtnCetak_Click(object sender, EventArgs e)
        {
            PrintDocument pd = new PrintDocument();
            pd.DefaultPageSettings.Landscape = false;
            pd.BeginPrint += ResetPrintEngine;
            pd.PrintPage += FormatKertasPrint;
            PrintDialog pDialog = new PrintDialog { Document = pd };
            if (pDialog.ShowDialog() == DialogResult.OK) pd.Print();
        }

        /// <summary>
        /// Builds a short text summary from the card label texts rather than the numeric fields, so
        /// it shows the same id-ID formatted values as the screen; asterisks mark bold text in
        /// WhatsApp. Uri.EscapeDataString percent-encodes it into a wa.me link opened through the
        /// shell, which leaves the choice of recipient to WhatsApp.
        /// </summary>
        private void BtnWhatsApp_Click(object sender, EventArgs e)
        {
            StringBuilder msg = new StringBuilder();
            msg.AppendLine("*LAPORAN LABA RUGI " + namaTokoDinamis + "*");
            msg.AppendLine(GetPeriodeText()); msg.AppendLine("-----------------------------------");
            msg.AppendLine($"*TOTAL PENDAPATAN: {lblVal1.Text}*");
            msg.AppendLine($"*TOTAL HPP & BIAYA: {lblVal2.Text}*");
            msg.AppendLine($"*BEBAN PAJAK: {lblVal4.Text}*");
            msg.AppendLine($"*LABA BERSIH: {lblVal5.Text}*");
            msg.AppendLine("-----------------------------------");
            Process.Start(new ProcessStartInfo($"https://wa.me/?text={Uri.EscapeDataString(msg.ToString())}") { UseShellExecute = true });
        }

        /// <summary>
        /// Disposes the designer components container when disposing, then the base form.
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
        /// Designer layout: a five-row table holding the filter bar, five metric cards, two grids
        /// side by side, the totals bar and a footer of buttons. The constructor attaches the
        /// handlers after this runs, and SetupGridAesthetic later replaces the grid columns and
        /// several styles set here.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.pnlMainBackground = new Panel();
            this.tlpMain = new TableLayoutPanel();
            this.mcFilter = new MaterialCard();
            this.tlpFilter = new TableLayoutPanel();
            this.pnlFilterLeft = new Panel();
            this.lblJudul = new Label();
            this.pnlFilterRight = new Panel();
            this.pnlTanggalContainer = new Panel();
            this.tlpTanggalSub = new TableLayoutPanel();
            this.dtpAwal = new DateTimePicker();
            this.lblSampai = new Label();
            this.dtpAkhir = new DateTimePicker();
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
            this.tlpGrids = new TableLayoutPanel();
            this.mcPendapatan = new MaterialCard();
            this.dgvPendapatan = new DataGridView();
            this.lblPendapatan = new Label();
            this.mcBiaya = new MaterialCard();
            this.dgvBiaya = new DataGridView();
            this.lblBiaya = new Label();
            this.tlpTotals = new TableLayoutPanel();
            this.pnlTotalPendapatan = new Panel();
            this.lblTotalPendapatan = new Label();
            this.lblJudulTotalPendapatan = new Label();
            this.pnlTotalBiaya = new Panel();
            this.lblTotalBiaya = new Label();
            this.lblJudulTotalBiaya = new Label();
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
            this.pnlFilterLeft.SuspendLayout();
            this.pnlFilterRight.SuspendLayout();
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
            this.tlpGrids.SuspendLayout();
            this.mcPendapatan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPendapatan)).BeginInit();
            this.mcBiaya.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBiaya)).BeginInit();
            this.tlpTotals.SuspendLayout();
            this.pnlTotalPendapatan.SuspendLayout();
            this.pnlTotalBiaya.SuspendLayout();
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
            this.pnlMainBackground.Margin = new Padding(2);
            this.pnlMainBackground.Name = "pnlMainBackground";
            this.pnlMainBackground.Padding = new Padding(8, 10, 8, 10);
            this.pnlMainBackground.Size = new Size(1012, 640);
            this.pnlMainBackground.TabIndex = 0;
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.mcFilter, 0, 0);
            this.tlpMain.Controls.Add(this.pnlMetrics, 0, 1);
            this.tlpMain.Controls.Add(this.tlpGrids, 0, 2);
            this.tlpMain.Controls.Add(this.tlpTotals, 0, 3);
            this.tlpMain.Controls.Add(this.pnlFooter, 0, 4);
            this.tlpMain.Dock = DockStyle.Fill;
            this.tlpMain.Location = new Point(8, 10);
            this.tlpMain.Margin = new Padding(2);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 5;
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 73F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 81F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 49F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 65F));
            this.tlpMain.Size = new Size(996, 620);
            this.tlpMain.TabIndex = 0;
            // 
            // mcFilter
            // 
            this.mcFilter.BackColor = Color.FromArgb(255, 255, 255);
            this.mcFilter.Controls.Add(this.tlpFilter);
            this.mcFilter.Depth = 0;
            this.mcFilter.Dock = DockStyle.Fill;
            this.mcFilter.ForeColor = Color.FromArgb(222, 0, 0, 0);
            this.mcFilter.Location = new Point(3, 3);
            this.mcFilter.MouseState = MouseState.HOVER;
            this.mcFilter.Name = "mcFilter";
            this.mcFilter.Padding = new Padding(8, 9, 8, 9);
            this.mcFilter.Size = new Size(990, 67);
            this.mcFilter.TabIndex = 0;
            // 
            // tlpFilter
            // 
            this.tlpFilter.ColumnCount = 2;
            this.tlpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 262F));
            this.tlpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpFilter.Controls.Add(this.pnlFilterLeft, 0, 0);
            this.tlpFilter.Controls.Add(this.pnlFilterRight, 1, 0);
            this.tlpFilter.Dock = DockStyle.Fill;
            this.tlpFilter.Location = new Point(8, 9);
            this.tlpFilter.Margin = new Padding(2);
            this.tlpFilter.Name = "tlpFilter";
            this.tlpFilter.RowCount = 1;
            this.tlpFilter.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpFilter.Size = new Size(974, 49);
            this.tlpFilter.TabIndex = 0;
            // 
            // pnlFilterLeft
            // 
            this.pnlFilterLeft.Controls.Add(this.lblJudul);
            this.pnlFilterLeft.Dock = DockStyle.Fill;
            this.pnlFilterLeft.Location = new Point(0, 0);
            this.pnlFilterLeft.Margin = new Padding(0);
            this.pnlFilterLeft.Name = "pnlFilterLeft";
            this.pnlFilterLeft.Size = new Size(262, 49);
            this.pnlFilterLeft.TabIndex = 0;
            // 
            // lblJudul
            // 
            this.lblJudul.Dock = DockStyle.Fill;
            this.lblJudul.Font = new Font("Roboto", 13.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblJudul.ForeColor = Color.FromArgb(31, 41, 55);
            this.lblJudul.Location = new Point(0, 0);
            this.lblJudul.Margin = new Padding(2, 0, 2, 0);
            this.lblJudul.Name = "lblJudul";
            this.lblJudul.Size = new Size(262, 49);
            this.lblJudul.TabIndex = 0;
            this.lblJudul.Text = "LAPORAN LABA RUGI";
            this.lblJudul.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlFilterRight
            // 
            this.pnlFilterRight.Controls.Add(this.pnlTanggalContainer);
            this.pnlFilterRight.Dock = DockStyle.Fill;
            this.pnlFilterRight.Location = new Point(262, 0);
            this.pnlFilterRight.Margin = new Padding(0);
            this.pnlFilterRight.Name = "pnlFilterRight";
            this.pnlFilterRight.Size = new Size(712, 49);
            this.pnlFilterRight.TabIndex = 1;
            // 
            // pnlTanggalContainer
            // 
            this.pnlTanggalContainer.Controls.Add(this.tlpTanggalSub);
            this.pnlTanggalContainer.Dock = DockStyle.Right;
            this.pnlTanggalContainer.Location = new Point(370, 0);
            this.pnlTanggalContainer.Margin = new Padding(0);
            this.pnlTanggalContainer.Name = "pnlTanggalContainer";
            this.pnlTanggalContainer.Padding = new Padding(4, 0, 4, 0);
            this.pnlTanggalContainer.Size = new Size(342, 49);
            this.pnlTanggalContainer.TabIndex = 1;
            // 
            // tlpTanggalSub
            // 
            this.tlpTanggalSub.ColumnCount = 3;
            this.tlpTanggalSub.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpTanggalSub.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 15F));
            this.tlpTanggalSub.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpTanggalSub.Controls.Add(this.dtpAwal, 0, 0);
            this.tlpTanggalSub.Controls.Add(this.lblSampai, 1, 0);
            this.tlpTanggalSub.Controls.Add(this.dtpAkhir, 2, 0);
            this.tlpTanggalSub.Dock = DockStyle.Fill;
            this.tlpTanggalSub.Location = new Point(4, 0);
            this.tlpTanggalSub.Margin = new Padding(2);
            this.tlpTanggalSub.Name = "tlpTanggalSub";
            this.tlpTanggalSub.RowCount = 1;
            this.tlpTanggalSub.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpTanggalSub.Size = new Size(334, 49);
            this.tlpTanggalSub.TabIndex = 0;
            // 
            // dtpAwal
            // 
            this.dtpAwal.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.dtpAwal.CalendarFont = new Font("Segoe UI", 10F);
            this.dtpAwal.CustomFormat = "dd MMM yyyy";
            this.dtpAwal.Font = new Font("Segoe UI", 10F);
            this.dtpAwal.Format = DateTimePickerFormat.Custom;
            this.dtpAwal.Location = new Point(2, 12);
            this.dtpAwal.Margin = new Padding(2);
            this.dtpAwal.Name = "dtpAwal";
            this.dtpAwal.Size = new Size(155, 25);
            this.dtpAwal.TabIndex = 0;
            // 
            // lblSampai
            // 
            this.lblSampai.Dock = DockStyle.Fill;
            this.lblSampai.Font = new Font("Segoe UI", 11F, FontStyle.Bold);
            this.lblSampai.Location = new Point(161, 0);
            this.lblSampai.Margin = new Padding(2, 0, 2, 0);
            this.lblSampai.Name = "lblSampai";
            this.lblSampai.Size = new Size(11, 49);
            this.lblSampai.TabIndex = 1;
            this.lblSampai.Text = "-";
            this.lblSampai.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // dtpAkhir
            // 
            this.dtpAkhir.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.dtpAkhir.CalendarFont = new Font("Segoe UI", 10F);
            this.dtpAkhir.CustomFormat = "dd MMM yyyy";
            this.dtpAkhir.Font = new Font("Segoe UI", 10F);
            this.dtpAkhir.Format = DateTimePickerFormat.Custom;
            this.dtpAkhir.Location = new Point(176, 12);
            this.dtpAkhir.Margin = new Padding(2);
            this.dtpAkhir.Name = "dtpAkhir";
            this.dtpAkhir.Size = new Size(156, 25);
            this.dtpAkhir.TabIndex = 2;
            // 
            // pnlMetrics
            // 
            this.pnlMetrics.Controls.Add(this.tlpCards);
            this.pnlMetrics.Dock = DockStyle.Fill;
            this.pnlMetrics.Location = new Point(0, 73);
            this.pnlMetrics.Margin = new Padding(0);
            this.pnlMetrics.Name = "pnlMetrics";
            this.pnlMetrics.Padding = new Padding(3, 4, 3, 4);
            this.pnlMetrics.Size = new Size(996, 81);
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
            this.tlpCards.Margin = new Padding(0);
            this.tlpCards.Name = "tlpCards";
            this.tlpCards.RowCount = 1;
            this.tlpCards.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpCards.Size = new Size(990, 73);
            this.tlpCards.TabIndex = 0;
            // 
            // pnlCard1_Container
            // 
            this.pnlCard1_Container.Controls.Add(this.mcCard1);
            this.pnlCard1_Container.Dock = DockStyle.Fill;
            this.pnlCard1_Container.Location = new Point(2, 2);
            this.pnlCard1_Container.Margin = new Padding(2);
            this.pnlCard1_Container.Name = "pnlCard1_Container";
            this.pnlCard1_Container.Padding = new Padding(2);
            this.pnlCard1_Container.Size = new Size(194, 69);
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
            this.mcCard1.Location = new Point(2, 2);
            this.mcCard1.Margin = new Padding(4);
            this.mcCard1.MouseState = MouseState.HOVER;
            this.mcCard1.Name = "mcCard1";
            this.mcCard1.Padding = new Padding(4);
            this.mcCard1.Size = new Size(190, 65);
            this.mcCard1.TabIndex = 0;
            // 
            // lblVal1
            // 
            this.lblVal1.Dock = DockStyle.Fill;
            this.lblVal1.Font = new Font("Segoe UI", 20F, FontStyle.Bold);
            this.lblVal1.ForeColor = Color.FromArgb(52, 152, 219);
            this.lblVal1.Location = new Point(4, 27);
            this.lblVal1.Margin = new Padding(2, 0, 2, 0);
            this.lblVal1.Name = "lblVal1";
            this.lblVal1.Size = new Size(182, 34);
            this.lblVal1.TabIndex = 1;
            this.lblVal1.Text = "Rp 0";
            this.lblVal1.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblTit1
            // 
            this.lblTit1.Dock = DockStyle.Top;
            this.lblTit1.Font = new Font("Segoe UI", 10.5F, FontStyle.Bold);
            this.lblTit1.ForeColor = Color.DimGray;
            this.lblTit1.Location = new Point(4, 4);
            this.lblTit1.Margin = new Padding(2, 0, 2, 0);
            this.lblTit1.Name = "lblTit1";
            this.lblTit1.Size = new Size(182, 23);
            this.lblTit1.TabIndex = 0;
            this.lblTit1.Text = "TOTAL PENDAPATAN";
            this.lblTit1.TextAlign = ContentAlignment.BottomCenter;
            // 
            // pnlCard2_Container
            // 
            this.pnlCard2_Container.Controls.Add(this.mcCard2);
            this.pnlCard2_Container.Dock = DockStyle.Fill;
            this.pnlCard2_Container.Location = new Point(200, 2);
            this.pnlCard2_Container.Margin = new Padding(2);
            this.pnlCard2_Container.Name = "pnlCard2_Container";
            this.pnlCard2_Container.Padding = new Padding(2);
            this.pnlCard2_Container.Size = new Size(194, 69);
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
            this.mcCard2.Location = new Point(2, 2);
            this.mcCard2.Margin = new Padding(4);
            this.mcCard2.MouseState = MouseState.HOVER;
            this.mcCard2.Name = "mcCard2";
            this.mcCard2.Padding = new Padding(4);
            this.mcCard2.Size = new Size(190, 65);
            this.mcCard2.TabIndex = 0;
            // 
            // lblVal2
            // 
            this.lblVal2.Dock = DockStyle.Fill;
            this.lblVal2.Font = new Font("Segoe UI", 20F, FontStyle.Bold);
            this.lblVal2.ForeColor = Color.FromArgb(31, 41, 55);
            this.lblVal2.Location = new Point(4, 27);
            this.lblVal2.Margin = new Padding(2, 0, 2, 0);
            this.lblVal2.Name = "lblVal2";
            this.lblVal2.Size = new Size(182, 34);
            this.lblVal2.TabIndex = 1;
            this.lblVal2.Text = "Rp 0";
            this.lblVal2.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblTit2
            // 
            this.lblTit2.Dock = DockStyle.Top;
            this.lblTit2.Font = new Font("Segoe UI", 10.5F, FontStyle.Bold);
            this.lblTit2.ForeColor = Color.DimGray;
            this.lblTit2.Location = new Point(4, 4);
            this.lblTit2.Margin = new Padding(2, 0, 2, 0);
            this.lblTit2.Name = "lblTit2";
            this.lblTit2.Size = new Size(182, 23);
            this.lblTit2.TabIndex = 0;
            this.lblTit2.Text = "TOTAL BIAYA OPR.";
            this.lblTit2.TextAlign = ContentAlignment.BottomCenter;
            // 
            // pnlCard3_Container
            // 
            this.pnlCard3_Container.Controls.Add(this.mcCard3);
            this.pnlCard3_Container.Dock = DockStyle.Fill;
            this.pnlCard3_Container.Location = new Point(398, 2);
            this.pnlCard3_Container.Margin = new Padding(2);
            this.pnlCard3_Container.Name = "pnlCard3_Container";
            this.pnlCard3_Container.Padding = new Padding(2);
            this.pnlCard3_Container.Size = new Size(194, 69);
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
            this.mcCard3.Location = new Point(2, 2);
            this.mcCard3.Margin = new Padding(4);
            this.mcCard3.MouseState = MouseState.HOVER;
            this.mcCard3.Name = "mcCard3";
            this.mcCard3.Padding = new Padding(4);
            this.mcCard3.Size = new Size(190, 65);
            this.mcCard3.TabIndex = 0;
            // 
            // lblVal3
            // 
            this.lblVal3.Dock = DockStyle.Fill;
            this.lblVal3.Font = new Font("Segoe UI", 18F, FontStyle.Bold);
            this.lblVal3.ForeColor = Color.FromArgb(31, 41, 55);
            this.lblVal3.Location = new Point(4, 27);
            this.lblVal3.Margin = new Padding(2, 0, 2, 0);
            this.lblVal3.Name = "lblVal3";
            this.lblVal3.Size = new Size(182, 34);
            this.lblVal3.TabIndex = 1;
            this.lblVal3.Text = "Rp 0";
            this.lblVal3.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblTit3
            // 
            this.lblTit3.Dock = DockStyle.Top;
            this.lblTit3.Font = new Font("Segoe UI", 10.5F, FontStyle.Bold);
            this.lblTit3.ForeColor = Color.DimGray;
            this.lblTit3.Location = new Point(4, 4);
            this.lblTit3.Margin = new Padding(2, 0, 2, 0);
            this.lblTit3.Name = "lblTit3";
            this.lblTit3.Size = new Size(182, 23);
            this.lblTit3.TabIndex = 0;
            this.lblTit3.Text = "LABA SEBELUM PAJAK";
            this.lblTit3.TextAlign = ContentAlignment.BottomCenter;
            // 
            // pnlCard4_Container
            // 
            this.pnlCard4_Container.Controls.Add(this.mcCard4);
            this.pnlCard4_Container.Dock = DockStyle.Fill;
            this.pnlCard4_Container.Location = new Point(596, 2);
            this.pnlCard4_Container.Margin = new Padding(2);
            this.pnlCard4_Container.Name = "pnlCard4_Container";
            this.pnlCard4_Container.Padding = new Padding(2);
            this.pnlCard4_Container.Size = new Size(194, 69);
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
            this.mcCard4.Location = new Point(2, 2);
            this.mcCard4.Margin = new Padding(4);
            this.mcCard4.MouseState = MouseState.HOVER;
            this.mcCard4.Name = "mcCard4";
            this.mcCard4.Padding = new Padding(4);
            this.mcCard4.Size = new Size(190, 65);
            this.mcCard4.TabIndex = 0;
            // 
            // lblVal4
            // 
            this.lblVal4.Dock = DockStyle.Fill;
            this.lblVal4.Font = new Font("Segoe UI", 18F, FontStyle.Bold);
            this.lblVal4.ForeColor = Color.FromArgb(31, 41, 55);
            this.lblVal4.Location = new Point(4, 27);
            this.lblVal4.Margin = new Padding(2, 0, 2, 0);
            this.lblVal4.Name = "lblVal4";
            this.lblVal4.Size = new Size(182, 34);
            this.lblVal4.TabIndex = 1;
            this.lblVal4.Text = "Rp 0";
            this.lblVal4.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblTit4
            // 
            this.lblTit4.Dock = DockStyle.Top;
            this.lblTit4.Font = new Font("Segoe UI", 10.5F, FontStyle.Bold);
            this.lblTit4.ForeColor = Color.DimGray;
            this.lblTit4.Location = new Point(4, 4);
            this.lblTit4.Margin = new Padding(2, 0, 2, 0);
            this.lblTit4.Name = "lblTit4";
            this.lblTit4.Size = new Size(182, 23);
            this.lblTit4.TabIndex = 0;
            this.lblTit4.Text = "BEBAN PAJAK";
            this.lblTit4.TextAlign = ContentAlignment.BottomCenter;
            // 
            // pnlCard5_Container
            // 
            this.pnlCard5_Container.Controls.Add(this.mcCard5);
            this.pnlCard5_Container.Dock = DockStyle.Fill;
            this.pnlCard5_Container.Location = new Point(794, 2);
            this.pnlCard5_Container.Margin = new Padding(2);
            this.pnlCard5_Container.Name = "pnlCard5_Container";
            this.pnlCard5_Container.Padding = new Padding(2);
            this.pnlCard5_Container.Size = new Size(194, 69);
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
            this.mcCard5.Location = new Point(2, 2);
            this.mcCard5.Margin = new Padding(4);
            this.mcCard5.MouseState = MouseState.HOVER;
            this.mcCard5.Name = "mcCard5";
            this.mcCard5.Padding = new Padding(4);
            this.mcCard5.Size = new Size(190, 65);
            this.mcCard5.TabIndex = 0;
            // 
            // lblVal5
            // 
            this.lblVal5.Dock = DockStyle.Fill;
            this.lblVal5.Font = new Font("Segoe UI", 18F, FontStyle.Bold);
            this.lblVal5.ForeColor = Color.FromArgb(31, 41, 55);
            this.lblVal5.Location = new Point(4, 27);
            this.lblVal5.Margin = new Padding(2, 0, 2, 0);
            this.lblVal5.Name = "lblVal5";
            this.lblVal5.Size = new Size(182, 34);
            this.lblVal5.TabIndex = 1;
            this.lblVal5.Text = "Rp 0";
            this.lblVal5.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblTit5
            // 
            this.lblTit5.Dock = DockStyle.Top;
            this.lblTit5.Font = new Font("Segoe UI", 10.5F, FontStyle.Bold);
            this.lblTit5.ForeColor = Color.DimGray;
            this.lblTit5.Location = new Point(4, 4);
            this.lblTit5.Margin = new Padding(2, 0, 2, 0);
            this.lblTit5.Name = "lblTit5";
            this.lblTit5.Size = new Size(182, 23);
            this.lblTit5.TabIndex = 0;
            this.lblTit5.Text = "LABA BERSIH (NET INCOME)";
            this.lblTit5.TextAlign = ContentAlignment.BottomCenter;
            // 
            // tlpGrids
            // 
            this.tlpGrids.ColumnCount = 2;
            this.tlpGrids.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpGrids.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpGrids.Controls.Add(this.mcPendapatan, 0, 0);
            this.tlpGrids.Controls.Add(this.mcBiaya, 1, 0);
            this.tlpGrids.Dock = DockStyle.Fill;
            this.tlpGrids.Location = new Point(0, 154);
            this.tlpGrids.Margin = new Padding(0);
            this.tlpGrids.Name = "tlpGrids";
            this.tlpGrids.RowCount = 1;
            this.tlpGrids.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpGrids.Size = new Size(996, 352);
            this.tlpGrids.TabIndex = 2;
            // 
            // mcPendapatan
            // 
            this.mcPendapatan.BackColor = Color.FromArgb(255, 255, 255);
            this.mcPendapatan.Controls.Add(this.dgvPendapatan);
            this.mcPendapatan.Controls.Add(this.lblPendapatan);
            this.mcPendapatan.Depth = 0;
            this.mcPendapatan.Dock = DockStyle.Fill;
            this.mcPendapatan.ForeColor = Color.FromArgb(222, 0, 0, 0);
            this.mcPendapatan.Location = new Point(3, 3);
            this.mcPendapatan.Margin = new Padding(3, 3, 6, 3);
            this.mcPendapatan.MouseState = MouseState.HOVER;
            this.mcPendapatan.Name = "mcPendapatan";
            this.mcPendapatan.Padding = new Padding(8, 9, 8, 9);
            this.mcPendapatan.Size = new Size(489, 346);
            this.mcPendapatan.TabIndex = 0;
            // 
            // dgvPendapatan
            // 
            this.dgvPendapatan.AllowUserToAddRows = false;
            this.dgvPendapatan.AllowUserToDeleteRows = false;
            this.dgvPendapatan.BackgroundColor = Color.White;
            this.dgvPendapatan.BorderStyle = BorderStyle.None;
            this.dgvPendapatan.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvPendapatan.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(44, 51, 56);
            dataGridViewCellStyle1.Font = new Font("Segoe UI", 10.5F, FontStyle.Bold);
            dataGridViewCellStyle1.ForeColor = Color.White;
            dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(48, 63, 159);
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            this.dgvPendapatan.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPendapatan.ColumnHeadersHeight = 45;
            this.dgvPendapatan.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.White;
            dataGridViewCellStyle2.Font = new Font("Segoe UI", 10F);
            dataGridViewCellStyle2.ForeColor = Color.FromArgb(222, 0, 0, 0);
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(227, 242, 253);
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgvPendapatan.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvPendapatan.Dock = DockStyle.Fill;
            this.dgvPendapatan.EnableHeadersVisualStyles = false;
            this.dgvPendapatan.Location = new Point(8, 41);
            this.dgvPendapatan.Margin = new Padding(2);
            this.dgvPendapatan.Name = "dgvPendapatan";
            this.dgvPendapatan.ReadOnly = true;
            this.dgvPendapatan.RowHeadersVisible = false;
            this.dgvPendapatan.RowHeadersWidth = 51;
            this.dgvPendapatan.RowTemplate.Height = 35;
            this.dgvPendapatan.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvPendapatan.Size = new Size(473, 296);
            this.dgvPendapatan.TabIndex = 1;
            // 
            // lblPendapatan
            // 
            this.lblPendapatan.Dock = DockStyle.Top;
            this.lblPendapatan.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.lblPendapatan.ForeColor = Color.FromArgb(31, 41, 55);
            this.lblPendapatan.Location = new Point(8, 9);
            this.lblPendapatan.Margin = new Padding(2, 0, 2, 0);
            this.lblPendapatan.Name = "lblPendapatan";
            this.lblPendapatan.Size = new Size(473, 32);
            this.lblPendapatan.TabIndex = 0;
            this.lblPendapatan.Text = "PENDAPATAN USAHA (REVENUE)";
            this.lblPendapatan.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // mcBiaya
            // 
            this.mcBiaya.BackColor = Color.FromArgb(255, 255, 255);
            this.mcBiaya.Controls.Add(this.dgvBiaya);
            this.mcBiaya.Controls.Add(this.lblBiaya);
            this.mcBiaya.Depth = 0;
            this.mcBiaya.Dock = DockStyle.Fill;
            this.mcBiaya.ForeColor = Color.FromArgb(222, 0, 0, 0);
            this.mcBiaya.Location = new Point(504, 3);
            this.mcBiaya.Margin = new Padding(6, 3, 3, 3);
            this.mcBiaya.MouseState = MouseState.HOVER;
            this.mcBiaya.Name = "mcBiaya";
            this.mcBiaya.Padding = new Padding(8, 9, 8, 9);
            this.mcBiaya.Size = new Size(489, 346);
            this.mcBiaya.TabIndex = 1;
            // 
            // dgvBiaya
            // 
            this.dgvBiaya.AllowUserToAddRows = false;
            this.dgvBiaya.AllowUserToDeleteRows = false;
            this.dgvBiaya.BackgroundColor = Color.White;
            this.dgvBiaya.BorderStyle = BorderStyle.None;
            this.dgvBiaya.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvBiaya.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.FromArgb(44, 51, 56);
            dataGridViewCellStyle3.Font = new Font("Segoe UI", 10.5F, FontStyle.Bold);
            dataGridViewCellStyle3.ForeColor = Color.White;
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(48, 63, 159);
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.dgvBiaya.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvBiaya.ColumnHeadersHeight = 45;
            this.dgvBiaya.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = Color.White;
            dataGridViewCellStyle4.Font = new Font("Segoe UI", 10F);
            dataGridViewCellStyle4.ForeColor = Color.FromArgb(222, 0, 0, 0);
            dataGridViewCellStyle4.SelectionBackColor = Color.FromArgb(227, 242, 253);
            dataGridViewCellStyle4.SelectionForeColor = Color.Black;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.False;
            this.dgvBiaya.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvBiaya.Dock = DockStyle.Fill;
            this.dgvBiaya.EnableHeadersVisualStyles = false;
            this.dgvBiaya.Location = new Point(8, 41);
            this.dgvBiaya.Margin = new Padding(2);
            this.dgvBiaya.Name = "dgvBiaya";
            this.dgvBiaya.ReadOnly = true;
            this.dgvBiaya.RowHeadersVisible = false;
            this.dgvBiaya.RowHeadersWidth = 51;
            this.dgvBiaya.RowTemplate.Height = 35;
            this.dgvBiaya.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvBiaya.Size = new Size(473, 296);
            this.dgvBiaya.TabIndex = 2;
            // 
            // lblBiaya
            // 
            this.lblBiaya.Dock = DockStyle.Top;
            this.lblBiaya.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.lblBiaya.ForeColor = Color.FromArgb(31, 41, 55);
            this.lblBiaya.Location = new Point(8, 9);
            this.lblBiaya.Margin = new Padding(2, 0, 2, 0);
            this.lblBiaya.Name = "lblBiaya";
            this.lblBiaya.Size = new Size(473, 32);
            this.lblBiaya.TabIndex = 1;
            this.lblBiaya.Text = "BIAYA DAN BEBAN (EXPENSES)";
            this.lblBiaya.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tlpTotals
            // 
            this.tlpTotals.ColumnCount = 2;
            this.tlpTotals.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpTotals.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpTotals.Controls.Add(this.pnlTotalPendapatan, 0, 0);
            this.tlpTotals.Controls.Add(this.pnlTotalBiaya, 1, 0);
            this.tlpTotals.Dock = DockStyle.Fill;
            this.tlpTotals.Location = new Point(0, 506);
            this.tlpTotals.Margin = new Padding(0);
            this.tlpTotals.Name = "tlpTotals";
            this.tlpTotals.RowCount = 1;
            this.tlpTotals.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpTotals.Size = new Size(996, 49);
            this.tlpTotals.TabIndex = 3;
            // 
            // pnlTotalPendapatan
            // 
            this.pnlTotalPendapatan.BackColor = Color.White;
            this.pnlTotalPendapatan.Controls.Add(this.lblTotalPendapatan);
            this.pnlTotalPendapatan.Controls.Add(this.lblJudulTotalPendapatan);
            this.pnlTotalPendapatan.Dock = DockStyle.Fill;
            this.pnlTotalPendapatan.Location = new Point(3, 3);
            this.pnlTotalPendapatan.Margin = new Padding(3, 3, 6, 3);
            this.pnlTotalPendapatan.Name = "pnlTotalPendapatan";
            this.pnlTotalPendapatan.Size = new Size(489, 43);
            this.pnlTotalPendapatan.TabIndex = 0;
            // 
            // lblTotalPendapatan
            // 
            this.lblTotalPendapatan.Dock = DockStyle.Fill;
            this.lblTotalPendapatan.Font = new Font("Roboto", 18F, FontStyle.Bold);
            this.lblTotalPendapatan.ForeColor = Color.FromArgb(31, 41, 55);
            this.lblTotalPendapatan.Location = new Point(172, 0);
            this.lblTotalPendapatan.Margin = new Padding(2, 0, 2, 0);
            this.lblTotalPendapatan.Name = "lblTotalPendapatan";
            this.lblTotalPendapatan.Size = new Size(317, 43);
            this.lblTotalPendapatan.TabIndex = 1;
            this.lblTotalPendapatan.Text = "Rp 0";
            this.lblTotalPendapatan.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblJudulTotalPendapatan
            // 
            this.lblJudulTotalPendapatan.Dock = DockStyle.Left;
            this.lblJudulTotalPendapatan.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.lblJudulTotalPendapatan.ForeColor = Color.DimGray;
            this.lblJudulTotalPendapatan.Location = new Point(0, 0);
            this.lblJudulTotalPendapatan.Margin = new Padding(2, 0, 2, 0);
            this.lblJudulTotalPendapatan.Name = "lblJudulTotalPendapatan";
            this.lblJudulTotalPendapatan.Size = new Size(172, 43);
            this.lblJudulTotalPendapatan.TabIndex = 0;
            this.lblJudulTotalPendapatan.Text = "TOTAL PENDAPATAN:";
            this.lblJudulTotalPendapatan.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlTotalBiaya
            // 
            this.pnlTotalBiaya.BackColor = Color.White;
            this.pnlTotalBiaya.Controls.Add(this.lblTotalBiaya);
            this.pnlTotalBiaya.Controls.Add(this.lblJudulTotalBiaya);
            this.pnlTotalBiaya.Dock = DockStyle.Fill;
            this.pnlTotalBiaya.Location = new Point(504, 3);
            this.pnlTotalBiaya.Margin = new Padding(6, 3, 3, 3);
            this.pnlTotalBiaya.Name = "pnlTotalBiaya";
            this.pnlTotalBiaya.Size = new Size(489, 43);
            this.pnlTotalBiaya.TabIndex = 1;
            // 
            // lblTotalBiaya
            // 
            this.lblTotalBiaya.Dock = DockStyle.Fill;
            this.lblTotalBiaya.Font = new Font("Roboto", 18F, FontStyle.Bold);
            this.lblTotalBiaya.ForeColor = Color.FromArgb(31, 41, 55);
            this.lblTotalBiaya.Location = new Point(172, 0);
            this.lblTotalBiaya.Margin = new Padding(2, 0, 2, 0);
            this.lblTotalBiaya.Name = "lblTotalBiaya";
            this.lblTotalBiaya.Size = new Size(317, 43);
            this.lblTotalBiaya.TabIndex = 2;
            this.lblTotalBiaya.Text = "Rp 0";
            this.lblTotalBiaya.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblJudulTotalBiaya
            // 
            this.lblJudulTotalBiaya.Dock = DockStyle.Left;
            this.lblJudulTotalBiaya.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.lblJudulTotalBiaya.ForeColor = Color.DimGray;
            this.lblJudulTotalBiaya.Location = new Point(0, 0);
            this.lblJudulTotalBiaya.Margin = new Padding(2, 0, 2, 0);
            this.lblJudulTotalBiaya.Name = "lblJudulTotalBiaya";
            this.lblJudulTotalBiaya.Size = new Size(172, 43);
            this.lblJudulTotalBiaya.TabIndex = 1;
            this.lblJudulTotalBiaya.Text = "TOTAL BIAYA:";
            this.lblJudulTotalBiaya.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlFooter
            // 
            this.pnlFooter.BackColor = Color.WhiteSmoke;
            this.pnlFooter.Controls.Add(this.tlpFooterButtons);
            this.pnlFooter.Dock = DockStyle.Fill;
            this.pnlFooter.Location = new Point(3, 558);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new Size(990, 59);
            this.pnlFooter.TabIndex = 4;
            // 
            // tlpFooterButtons
            // 
            this.tlpFooterButtons.ColumnCount = 6;
            this.tlpFooterButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpFooterButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 135F));
            this.tlpFooterButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 135F));
            this.tlpFooterButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 135F));
            this.tlpFooterButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 135F));
            this.tlpFooterButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 135F));
            this.tlpFooterButtons.Controls.Add(this.btnCetak, 1, 0);
            this.tlpFooterButtons.Controls.Add(this.btnPreview, 2, 0);
            this.tlpFooterButtons.Controls.Add(this.btnExcel, 3, 0);
            this.tlpFooterButtons.Controls.Add(this.btnPDF, 4, 0);
            this.tlpFooterButtons.Controls.Add(this.btnWhatsApp, 5, 0);
            this.tlpFooterButtons.Dock = DockStyle.Fill;
            this.tlpFooterButtons.Location = new Point(0, 0);
            this.tlpFooterButtons.Margin = new Padding(0);
            this.tlpFooterButtons.Name = "tlpFooterButtons";
            this.tlpFooterButtons.RowCount = 1;
            this.tlpFooterButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpFooterButtons.Size = new Size(990, 59);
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
            this.btnCetak.Location = new Point(319, 8);
            this.btnCetak.Margin = new Padding(4, 8, 4, 8);
            this.btnCetak.MouseState = MouseState.HOVER;
            this.btnCetak.Name = "btnCetak";
            this.btnCetak.NoAccentTextColor = Color.Empty;
            this.btnCetak.Size = new Size(127, 43);
            this.btnCetak.TabIndex = 0;
            this.btnCetak.Text = "🖨\uFE0F CETAK";
            this.btnCetak.Type = MaterialButton.MaterialButtonType.Contained;
            this.btnCetak.UseAccentColor = false;
            this.btnCetak.UseVisualStyleBackColor = true;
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
            this.btnPreview.Location = new Point(454, 8);
            this.btnPreview.Margin = new Padding(4, 8, 4, 8);
            this.btnPreview.MouseState = MouseState.HOVER;
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.NoAccentTextColor = Color.Empty;
            this.btnPreview.Size = new Size(127, 43);
            this.btnPreview.TabIndex = 1;
            this.btnPreview.Text = "👁\uFE0F PREVIEW";
            this.btnPreview.Type = MaterialButton.MaterialButtonType.Contained;
            this.btnPreview.UseAccentColor = false;
            this.btnPreview.UseVisualStyleBackColor = true;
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
            this.btnExcel.Location = new Point(589, 8);
            this.btnExcel.Margin = new Padding(4, 8, 4, 8);
            this.btnExcel.MouseState = MouseState.HOVER;
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.NoAccentTextColor = Color.Empty;
            this.btnExcel.Size = new Size(127, 43);
            this.btnExcel.TabIndex = 2;
            this.btnExcel.Text = "📊 EXPORT EXCEL";
            this.btnExcel.Type = MaterialButton.MaterialButtonType.Outlined;
            this.btnExcel.UseAccentColor = false;
            this.btnExcel.UseVisualStyleBackColor = true;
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
            this.btnPDF.Location = new Point(724, 8);
            this.btnPDF.Margin = new Padding(4, 8, 4, 8);
            this.btnPDF.MouseState = MouseState.HOVER;
            this.btnPDF.Name = "btnPDF";
            this.btnPDF.NoAccentTextColor = Color.Empty;
            this.btnPDF.Size = new Size(127, 43);
            this.btnPDF.TabIndex = 3;
            this.btnPDF.Text = "📄 SAVE PDF";
            this.btnPDF.Type = MaterialButton.MaterialButtonType.Contained;
            this.btnPDF.UseAccentColor = false;
            this.btnPDF.UseVisualStyleBackColor = true;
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
            this.btnWhatsApp.Location = new Point(859, 8);
            this.btnWhatsApp.Margin = new Padding(4, 8, 4, 8);
            this.btnWhatsApp.MouseState = MouseState.HOVER;
            this.btnWhatsApp.Name = "btnWhatsApp";
            this.btnWhatsApp.NoAccentTextColor = Color.Empty;
            this.btnWhatsApp.Size = new Size(127, 43);
            this.btnWhatsApp.TabIndex = 4;
            this.btnWhatsApp.Text = "🟢 KIRIM WA";
            this.btnWhatsApp.Type = MaterialButton.MaterialButtonType.Outlined;
            this.btnWhatsApp.UseAccentColor = false;
            this.btnWhatsApp.UseVisualStyleBackColor = true;
            // 
            // Frm_LaporanLabaRugi
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(243, 244, 246);
            this.ClientSize = new Size(1012, 640);
            this.Controls.Add(this.pnlMainBackground);
            this.Margin = new Padding(2);
            this.Name = "Frm_LaporanLabaRugi";
            this.Padding = new Padding(0);
            this.Text = "Laporan Laba Rugi GalsaNo";
            this.WindowState = FormWindowState.Maximized;
            this.pnlMainBackground.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.mcFilter.ResumeLayout(false);
            this.tlpFilter.ResumeLayout(false);
            this.pnlFilterLeft.ResumeLayout(false);
            this.pnlFilterRight.ResumeLayout(false);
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
            this.tlpGrids.ResumeLayout(false);
            this.mcPendapatan.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPendapatan)).EndInit();
            this.mcBiaya.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBiaya)).EndInit();
            this.tlpTotals.ResumeLayout(false);
            this.pnlTotalPendapatan.ResumeLayout(false);
            this.pnlTotalBiaya.ResumeLayout(false);
            this.pnlFooter.ResumeLayout(false);
            this.tlpFooterButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
