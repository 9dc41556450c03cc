/*
 * Shows a balance sheet as of one chosen date in a Windows Forms window, and sends the same
 * figures to Excel, PDF, a printer or a WhatsApp share link. LoadDataLaporan adds up each
 * account's ledger debits and credits up to the end of the picked day and sorts the accounts into
 * the two sides. It folds income-statement accounts into one current-profit line on the pasiva
 * side, then stores the result in two DataTables and two totals. Those fields feed the grids, the
 * total labels and every export, so each export reflects the last load. A load runs when the form
 * loads and on every date change. Printing is a stateful page loop whose counters are reset at the
 * start of each print run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using MaterialSkin.Controls;
using ClosedXML.Excel;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Text;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.Windows.Forms.DataVisualization.Charting;
using System.Globalization;
using System.Linq;
using GalsaNo.Helpers;
using Font = System.Drawing.Font;
using Image = System.Drawing.Image;
using Rectangle = System.Drawing.Rectangle;

namespace GalsaNo
{
    public class Frm_LaporanNeraca : MaterialForm
    {
        /// <summary>
        /// Rebuilt by each LoadDataLaporan call; each table has Kode, Nama and a double Saldo
        /// column, and the grids, Excel, PDF and print output all read them.
        /// </summary>
        DataTable dtAktivaPrint;
        DataTable dtPasivaPrint;
        /// <summary>
        /// Sums of the Saldo values in the two tables; the pasiva total includes the current profit
        /// line.
        /// </summary>
        double nominalTotalAktiva, nominalTotalPasiva;

        /// <summary>
        /// Store name used in titles and file names; it keeps this default unless AmbilNamaToko
        /// reads a row from SettingToko.
        /// </summary>
        private string namaTokoDinamis = "MITARA APOTEK";
        /// <summary>
        /// Position in the combined row sequence (aktiva rows first, then pasiva rows) where the
        /// next printed page resumes; ResetPrintEngine sets it back to 0 at the start of every
        /// print run.
        /// </summary>
        private int printCurrentRowIndex = 0;
        private int printPageNumber = 1;
        /// <summary>
        /// 0 means not yet computed for the current run; FormatKertasPrint fills it on its first
        /// page.
        /// </summary>
        private int printTotalPages = 0;
        /// <summary>
        /// Makes sure the closing TOTAL PASIVA and status block is drawn only once per print run.
        /// </summary>
        private bool isSummaryPrinted = false;

        // --- DEKLARASI KOMPONEN UI TATA LETAK RAPI ---
        private System.ComponentModel.IContainer components = null;
        private Panel pnlMainBackground;
        private TableLayoutPanel tlpMain;
        private MaterialCard mcFilter;
        private TableLayoutPanel tlpFilter;
        private Label lblJudul;
        private DateTimePicker dtpTanggal;
        private TableLayoutPanel tlpGrids;
        private MaterialCard mcAktiva, mcPasiva;
        private Label lblAktiva, lblPasiva;
        private DataGridView dgvAktiva, dgvPasiva;
        private TableLayoutPanel tlpTotals;
        private Panel pnlTotalAktiva;
        private Label lblJudulTotalAktiva, lblTotalAktiva;
        private Panel pnlTotalPasiva;
        private Label lblJudulTotalPasiva, lblTotalPasiva;
        private Label lblStatusBalance;
        private Panel pnlFooter;
        private TableLayoutPanel tlpFooterButtons;

        // --- KOMPONEN TOMBOL BARU ---
        private MaterialButton btnWhatsApp, btnExcel, btnPDF, btnPreview, btnCetak;

        /// <summary>
        /// Handlers are wired after InitializeComponent because the controls only exist from then
        /// on. KunciWarnaHeader is hooked to both visibility and activation, so the colors and icon
        /// are reapplied each time the form is shown or focused.
        /// </summary>
        public Frm_LaporanNeraca()
        {
            InitializeComponent();

            // Removes the MaterialSkin status and action bars so the content panel starts at the
            // top edge of the form.
            this.FormStyle = MaterialForm.FormStyles.StatusAndActionBar_None;
            this.Padding = new Padding(0);

            this.VisibleChanged += (s, e) =>
            {
                if (this.Visible) KunciWarnaHeader();
            };
            this.Activated += (s, e) => KunciWarnaHeader();


            this.Load += Frm_LaporanNeraca_Load;
            // Every date change reloads the whole report; because this is wired before Load sets
            // the date, that assignment can also trigger a load.
            dtpTanggal.ValueChanged += (s, e) => LoadDataLaporan();

            // --- PENAUTAN EVENT TOMBOL ---
            btnExcel.Click += BtnExcel_Click;
            btnWhatsApp.Click += BtnWhatsApp_Click;
            btnPreview.Click += BtnPreview_Click;
            btnCetak.Click += BtnCetak_Click;
            btnPDF.Click += BtnPdf_Click;

            // Kedua tabel menggunakan gaya header sama dengan Laba Rugi
            dgvAktiva.CellPainting += Dgv_CellPainting;
            dgvPasiva.CellPainting += Dgv_CellPainting;
        }

        /// <summary>
        /// Reapplies the light palette, title text and title icon; it can run many times, so the
        /// icon swap disposes the image it replaces. Any error while loading the icon is swallowed,
        /// and the title then shows its text only.
        /// </summary>
        public void KunciWarnaHeader()
        {
            // --- PALET WARNA PUTIH BERSIH MODERN ---
            Color bgColor = Color.FromArgb(243, 244, 246);

            this.BackColor = bgColor;
            pnlMainBackground.BackColor = bgColor;

            // Warna Card & Panel Putih Bersih
            mcFilter.BackColor = Color.White;
            mcAktiva.BackColor = Color.White;
            mcPasiva.BackColor = Color.White;
            pnlTotalAktiva.BackColor = Color.White;
            pnlTotalPasiva.BackColor = Color.White;
            pnlFooter.BackColor = Color.FromArgb(248, 249, 250);

            // Warna Area Grid Putih
            dgvAktiva.BackgroundColor = Color.White;
            dgvPasiva.BackgroundColor = Color.White;

            // --- HEADER JUDUL ELEGAN LEFT-ALIGN DENGAN ICON ---
            lblJudul.BackColor = Color.Transparent;
            lblJudul.ForeColor = Color.FromArgb(31, 41, 55);
            lblJudul.Font = new Font("Roboto", 13.8f, FontStyle.Bold);
            lblJudul.Text = "            LAPORAN NERACA"; // Spasi di depan agar teks tetap indah di samping icon

            // Pengaturan Alignment Kiri agar Icon otomatis serasi dan menempel di KIRI
            lblJudul.TextAlign = ContentAlignment.MiddleLeft;
            lblJudul.ImageAlign = ContentAlignment.MiddleLeft;
            lblJudul.Padding = new Padding(0);

            // --- PEMUATAN ICON DI SAMPING TULISAN JUDUL ---
            try
            {
                string folderIcons = Path.Combine(Application.StartupPath, "Icons");
                string pathIconJudul = Path.Combine(folderIcons, "icon_lapneraca.png");

                // The icon is looked up in an Icons folder next to the executable; when the file
                // is missing, the label keeps whatever image it already had.
                if (File.Exists(pathIconJudul))
                {
                    using (Image imgJudul = Image.FromFile(pathIconJudul))
                    {
                        Image iconLama = lblJudul.Image;
                        // A 48x48 Bitmap copy is kept so the image loaded from the file can be
                        // disposed by the using block, which releases the file; the old label
                        // image is disposed only after the new one is in place.
                        lblJudul.Image = new Bitmap(imgJudul, new Size(48, 48));
                        if (iconLama != null) iconLama.Dispose();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Order matters here: grid columns must exist before any load adds rows, and the store
        /// name must be read before titles use it. Setting Value may itself fire ValueChanged and
        /// load once; the explicit LoadDataLaporan call makes sure a load runs even when the date
        /// did not change.
        /// </summary>
        private void Frm_LaporanNeraca_Load(object sender, EventArgs e)
        {
            SetupGridAesthetic();
            AmbilNamaToko();
            // This short month format replaces the longer one set in the designer.
            dtpTanggal.Format = DateTimePickerFormat.Custom;
            dtpTanggal.CustomFormat = "dd MMM yyyy";
            dtpTanggal.Value = DateTime.Now.Date; // Default tanggal hari ini

            LoadDataLaporan();
            KunciWarnaHeader();
        }

        /// <summary>
        /// Reads the first SettingToko row and upper-cases its name; if the query fails or returns
        /// no rows, the default name stays.
        /// </summary>
        private void AmbilNamaToko()
        {
            try
            {
                DataTable dt = DatabaseHelper.ExecuteQuery("SELECT NamaToko FROM SettingToko LIMIT 1");
                if (dt.Rows.Count > 0) namaTokoDinamis = dt.Rows[0]["NamaToko"].ToString().ToUpper();
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds both grids' columns in code and replaces the designer's green and red header
        /// styles with one dark header style. The column names Kode, Nama and Saldo matter:
        /// Dgv_CellPainting finds the Saldo column by name, and LoadDataLaporan adds rows by
        /// position in this same order.
        /// </summary>
        private void SetupGridAesthetic()
        {
            void FormatGrid(DataGridView dgv)
            {
                // Clearing first means repeated calls do not create duplicate columns.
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
                dgv.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 9.5f, FontStyle.Bold);
                dgv.ColumnHeadersHeight = 45;
                dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                dgv.RowHeadersVisible = false;
                dgv.RowTemplate.Height = 35;
                dgv.DefaultCellStyle.Font = new Font("Segoe UI", 9.5f);
                dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(248, 249, 250);
                dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

                dgv.Columns.Add("Kode", "Kode");
                dgv.Columns["Kode"].Width = 80;
                dgv.Columns["Kode"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                dgv.Columns.Add("Nama", "Nama Akun");
                dgv.Columns["Nama"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                dgv.Columns.Add("Saldo", "Saldo Akhir (Rp)");
                dgv.Columns["Saldo"].Width = 150;
                dgv.Columns["Saldo"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgv.Columns["Saldo"].DefaultCellStyle.Font = new Font("Segoe UI", 9.5f, FontStyle.Bold);
            }

            FormatGrid(dgvAktiva);
            FormatGrid(dgvPasiva);
        }

        // ==============================================================================
        // MESIN PENGUMPUL DATA NERACA ASLI DARI DATABASE
        // ==============================================================================
        private void LoadDataLaporan()
        {
            // Cutoff waktu sampai jam 23:59:59 pada tanggal yang dipilih
            string tglAkhir = dtpTanggal.Value.ToString("yyyy-MM-dd 23:59:59", CultureInfo.InvariantCulture);

            // Tarik perputaran debit & kredit kumulatif dari seluruh riwayat (Mulai sisa awal dari ledger)
            string sqlSaldo = @"
                SELECT c.Kode_Akun, c.Nama_Akun, 
                       COALESCE(c.Tipe_Akun, '-') AS Tipe_Akun, 
                       COALESCE(c.Pos_Laporan, '-') AS Pos_Laporan, 
                       COALESCE(c.Saldo_Normal, 'DB') AS Saldo_Normal,
                       SUM(COALESCE(b.Debit, 0)) AS TotalDebit,
                       SUM(COALESCE(b.Kredit, 0)) AS TotalKredit
                FROM COA c
                LEFT JOIN BukuBesar b ON c.Kode_Akun = b.Kode_Akun AND b.Tanggal <= '" + tglAkhir + @"'
                GROUP BY c.Kode_Akun, c.Nama_Akun, c.Tipe_Akun, c.Pos_Laporan, c.Saldo_Normal
                ORDER BY c.Kode_Akun ASC";
            // The query returns one row per COA account, including accounts with no ledger entries
            // in range, because the date filter sits in the LEFT JOIN's ON clause; such accounts
            // get 0 debit and 0 credit through COALESCE inside SUM. Null type, report position and
            // normal side default to '-', '-' and 'DB'. The cutoff ends at 23:59:59 of the chosen
            // day, so entries made during that day are counted.
            DataTable dtSaldo = DatabaseHelper.ExecuteQuery(sqlSaldo);

            // Fresh tables and zeroed totals on each load, so the totals and exports never mix
            // results from an earlier date.
            dtAktivaPrint = new DataTable();
            dtAktivaPrint.Columns.Add("Kode", typeof(string));
            dtAktivaPrint.Columns.Add("Nama", typeof(string));
            dtAktivaPrint.Columns.Add("Saldo", typeof(double));

            dtPasivaPrint = new DataTable();
            dtPasivaPrint.Columns.Add("Kode", typeof(string));
            dtPasivaPrint.Columns.Add("Nama", typeof(string));
            dtPasivaPrint.Columns.Add("Saldo", typeof(double));

            nominalTotalAktiva = 0;
            nominalTotalPasiva = 0;

            // Running revenue and expense sums from LR accounts; only their difference reaches the
            // balance sheet.
            double totalPendapatan = 0;
            double totalBeban = 0;

            // Accounts whose Pos_Laporan is neither LR nor NRC, including the '-' default, are
            // shown nowhere and change neither total.
            foreach (DataRow dr in dtSaldo.Rows)
            {
                // Upper-casing makes every match below case-insensitive. Tipe_Akun is matched by
                // substring, so a type such as 'KAS KECIL' falls into the aktiva group.
                string posLap = dr["Pos_Laporan"].ToString().ToUpper();
                string tipe = dr["Tipe_Akun"].ToString().ToUpper();
                string saldoNormal = dr["Saldo_Normal"].ToString().ToUpper();
                string kode = dr["Kode_Akun"].ToString();
                string nama = dr["Nama_Akun"].ToString();

                double db = Convert.ToDouble(dr["TotalDebit"]);
                double kr = Convert.ToDouble(dr["TotalKredit"]);

                // JIKA AKUN LABA RUGI (Berada di pos LR), kalkulasikan Total Laba/Rugi Berjalan-nya saja
                if (posLap == "LR")
                {
                    // Revenue types count credit minus debit, and every other LR type counts as
                    // expense (debit minus credit). Example: sales with 0 debit and 1,000,000
                    // credit, plus expenses with 600,000 debit and 0 credit, give 1,000,000 -
                    // 600,000 = 400,000 current profit.
                    if (tipe.Contains("PENDAPATAN") || tipe.Contains("REVENUE") || tipe.Contains("SALES"))
                        totalPendapatan += (kr - db);
                    else
                        totalBeban += (db - kr);
                }
                // JIKA AKUN NERACA (Berada di pos NRC), masukkan elemen Aktiva dan Pasiva aslinya
                else if (posLap == "NRC")
                {
                    // 1. KELOMPOK AKTIVA (HARTA / ASET)
                    if (tipe.Contains("KAS") || tipe.Contains("BANK") || tipe.Contains("PIUTANG") || tipe.Contains("PERSEDIAAN") || tipe.Contains("AKTIVA") || tipe.Contains("PENYUSUTAN"))
                    {
                        // Aktiva balances are debit minus credit, so an account in this group
                        // whose credits exceed its debits shows a negative amount that lowers the
                        // aktiva total. Zero balances are left out of both the table and the grid.
                        double saldoAkhir = db - kr;
                        if (saldoAkhir != 0)
                        {
                            dtAktivaPrint.Rows.Add(kode, nama, saldoAkhir);
                            nominalTotalAktiva += saldoAkhir;
                        }
                    }
                    // 2. KELOMPOK PASIVA (HUTANG & MODAL)
                    else if (tipe.Contains("HUTANG") || tipe.Contains("KEWAJIBAN") || tipe.Contains("MODAL") || tipe.Contains("EKUITAS"))
                    {
                        // Liability and equity balances are credit minus debit; for example,
                        // 5,000,000 credit and 1,000,000 debit give 4,000,000.
                        double saldoAkhir = kr - db;
                        if (saldoAkhir != 0)
                        {
                            dtPasivaPrint.Rows.Add(kode, nama, saldoAkhir);
                            nominalTotalPasiva += saldoAkhir;
                        }
                    }
                    // 3. PENANGANAN AKUN CUSTOM TAMBAHAN LAINNYA (DINAMIS)
                    else
                    {
                        // Types that match neither keyword list fall back to the normal-side
                        // field: DB, DEBET or DEBIT go to aktiva, and any other value goes to
                        // pasiva.
                        if (saldoNormal == "DB" || saldoNormal == "DEBET" || saldoNormal == "DEBIT")
                        {
                            double saldoAkhir = db - kr;
                            if (saldoAkhir != 0)
                            {
                                dtAktivaPrint.Rows.Add(kode, nama, saldoAkhir);
                                nominalTotalAktiva += saldoAkhir;
                            }
                        }
                        else
                        {
                            double saldoAkhir = kr - db;
                            if (saldoAkhir != 0)
                            {
                                dtPasivaPrint.Rows.Add(kode, nama, saldoAkhir);
                                nominalTotalPasiva += saldoAkhir;
                            }
                        }
                    }
                }
            }

            // Tarik sisa laba rugi berjalan (periode ini yang belum ditutup ke akun modal)
            double sisaLabaRugi = totalPendapatan - totalBeban;
            // A net loss is added as a negative row and lowers the pasiva total; zero profit adds
            // no row. The row's code is '-' because it is not a COA account.
            if (sisaLabaRugi != 0)
            {
                dtPasivaPrint.Rows.Add("-", "LABA/RUGI BERJALAN", sisaLabaRugi);
                nominalTotalPasiva += sisaLabaRugi;
            }

            // Grid rows are copied from the tables by position (Kode, Nama, Saldo). Saldo stays a
            // double so the painting handler can format and color it.
            dgvAktiva.Rows.Clear();
            foreach (DataRow dr in dtAktivaPrint.Rows)
            {
                dgvAktiva.Rows.Add(dr["Kode"], dr["Nama"], dr["Saldo"]);
            }
            // Clearing the selection keeps the first row from showing as highlighted after a
            // reload.
            dgvAktiva.ClearSelection();

            dgvPasiva.Rows.Clear();
            foreach (DataRow dr in dtPasivaPrint.Rows)
            {
                dgvPasiva.Rows.Add(dr["Kode"], dr["Nama"], dr["Saldo"]);
            }
            dgvPasiva.ClearSelection();

            // Update Kotak Total di bawah
            lblTotalAktiva.Text = "Rp " + nominalTotalAktiva.ToString("N0", CultureInfo.GetCultureInfo("id-ID"));
            // Both labels use Indonesian digit grouping, so 1234567 shows as Rp 1.234.567; the
            // WhatsApp text reuses these strings as they are.
            lblTotalPasiva.Text = "Rp " + nominalTotalPasiva.ToString("N0", CultureInfo.GetCultureInfo("id-ID"));

            // Periksa apakah seimbang
            if (Math.Abs(nominalTotalAktiva - nominalTotalPasiva) <= 1)
            {
                // The totals count as balanced when they differ by at most 1, which absorbs small
                // double rounding; for example, 10,000,000 against 10,000,000.4 counts as
                // balanced. The result sets green or red on the status badge and on both totals.
                lblStatusBalance.Text = "BALANCE (SEIMBANG)";
                lblStatusBalance.BackColor = Color.FromArgb(46, 204, 113);
                lblTotalAktiva.ForeColor = Color.FromArgb(46, 204, 113);
                lblTotalPasiva.ForeColor = Color.FromArgb(46, 204, 113);
            }
            else
            {
                lblStatusBalance.Text = "TIDAK BALANCE!";
                lblStatusBalance.BackColor = Color.FromArgb(231, 76, 60);
                lblTotalAktiva.ForeColor = Color.FromArgb(231, 76, 60);
                lblTotalPasiva.ForeColor = Color.FromArgb(231, 76, 60);
            }
        }

        // ==============================================================================
        // LUKISAN ESTETIKA GARIS HEADER DATAGRIDVIEW (SAMA SEPERTI LABA RUGI)
        // ==============================================================================
        private void Dgv_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Draws the column headers and the Saldo cells itself and leaves all other cells to
            // the grid; setting Handled stops the default painting for the cells it draws.
            DataGridView dgv = sender as DataGridView;
            if (dgv == null) return;

            // KONFIGURASI KOR HITAM ABU-ABU (Tinggi 45px)
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                // Header row (RowIndex -1): the background and text are painted normally. A faint
                // semi-transparent white divider, 8 pixels short at each end, is then drawn on the
                // right edge of every column except the last.
                e.PaintBackground(e.CellBounds, true);
                e.PaintContent(e.CellBounds);
                using (Pen p = new Pen(Color.FromArgb(50, 255, 255, 255), 1f))
                {
                    if (e.ColumnIndex < dgv.Columns.Count - 1)
                        e.Graphics.DrawLine(p, e.CellBounds.Right - 1, e.CellBounds.Top + 8, e.CellBounds.Right - 1, e.CellBounds.Bottom - 8);
                }
                e.Handled = true;
            }
            // Isi Kolom Saldo dengan format Angka Merah jika minus
            else if (e.RowIndex >= 0)
            {
                // The cell value is the double stored by LoadDataLaporan; it is turned into text
                // and parsed back under the current culture, and a value that fails to parse shows
                // as 0.
                if (dgv.Columns[e.ColumnIndex].Name == "Saldo" && e.Value != null)
                {
                    e.PaintBackground(e.CellBounds, true);

                    double nominal = 0;
                    double.TryParse(e.Value.ToString(), out nominal);
                    string angka = nominal.ToString("N0");

                    // 'Rp' is drawn in a 30-pixel box 5 pixels from the left, and the number is
                    // right-aligned 10 pixels in from the right; both turn red when the amount is
                    // negative. The border is painted last so it sits on top.
                    var areaRp = new Rectangle(e.CellBounds.X + 5, e.CellBounds.Y, 30, e.CellBounds.Height);
                    var areaAngka = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 10, e.CellBounds.Height);

                    Color warnaTeks = Color.Black;
                    if (nominal < 0) warnaTeks = Color.Red;

                    TextRenderer.DrawText(e.Graphics, "Rp", e.CellStyle.Font, areaRp, warnaTeks, TextFormatFlags.VerticalCenter);
                    TextRenderer.DrawText(e.Graphics, angka, new Font(e.CellStyle.Font, FontStyle.Bold), areaAngka, warnaTeks, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                    e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                    e.Handled = true;
                }
            }
        }

        // ==============================================================================
        // AKSI CETAK, PDF, EXCEL, PREVIEW, DAN WA
        // ==============================================================================
        private string GenerateNamaFile(string formatExt)
        {
            // Spaces are removed from the store name so it can be used in the file name. Example:
            // "MITARA APOTEK" on 5 March 2025 gives Neraca_GALSANOPOTEK_050325.xlsx.
            string cleanToko = namaTokoDinamis.Replace(" ", "");
            return "Neraca_" + cleanToko + "_" + dtpTanggal.Value.ToString("ddMMyy") + formatExt;
        }

        private void BtnExcel_Click(object sender, EventArgs e)
        {
            // Nothing is written unless the user confirms the dialog. The worksheet copies the two
            // print tables and totals from the last load, not the grid contents.
            SaveFileDialog sfd = new SaveFileDialog { Filter = "Excel Workbook|*.xlsx", FileName = GenerateNamaFile(".xlsx") };
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    using (var workbook = new XLWorkbook())
                    {
                        var ws = workbook.Worksheets.Add("Laporan Neraca");
                        ws.Cell(1, 1).Value = "LAPORAN NERACA (BALANCE SHEET) - " + namaTokoDinamis;
                        ws.Range(1, 1, 1, 3).Merge().Style.Font.SetBold().Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                        ws.Cell(2, 1).Value = "Per Tanggal: " + dtpTanggal.Value.ToString("dd MMMM yyyy");
                        ws.Range(2, 1, 2, 3).Merge().Style.Font.SetBold().Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);

                        ws.Cell(4, 1).Value = "KODE"; ws.Cell(4, 2).Value = "NAMA AKUN"; ws.Cell(4, 3).Value = "SALDO (Rp)";
                        ws.Range(4, 1, 4, 3).Style.Font.SetBold().Fill.SetBackgroundColor(XLColor.LightGray).Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);

                        // Layout: title in row 1, date in row 2, column headers in row 4, the
                        // AKTIVA label in row 5, then one row per account. Example: with 3 aktiva
                        // rows they fill rows 6 to 8, TOTAL AKTIVA lands in row 9, row 10 stays
                        // blank and the PASIVA label goes in row 11.
                        int row = 5;
                        ws.Cell(row, 1).Value = "AKTIVA (HARTA)";
                        ws.Range(row, 1, row, 3).Merge().Style.Font.SetBold().Fill.SetBackgroundColor(XLColor.LightGray);
                        row++;

                        foreach (DataRow dr in dtAktivaPrint.Rows)
                        {
                            ws.Cell(row, 1).Value = dr["Kode"].ToString();
                            ws.Cell(row, 1).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                            ws.Cell(row, 2).Value = dr["Nama"].ToString();
                            ws.Cell(row, 3).Value = Convert.ToDouble(dr["Saldo"]);
                            // Saldo is stored as a number with an accounting-style Rp format, so
                            // the values stay usable in sheet formulas.
                            ws.Cell(row, 3).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-";
                            row++;
                        }
                        ws.Cell(row, 1).Value = "TOTAL AKTIVA";
                        ws.Range(row, 1, row, 2).Merge().Style.Font.SetBold();
                        ws.Cell(row, 3).Value = nominalTotalAktiva;
                        ws.Cell(row, 3).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-";
                        ws.Cell(row, 3).Style.Font.SetBold();
                        row += 2;

                        ws.Cell(row, 1).Value = "PASIVA (HUTANG & MODAL)";
                        ws.Range(row, 1, row, 3).Merge().Style.Font.SetBold().Fill.SetBackgroundColor(XLColor.LightGray);
                        row++;

                        foreach (DataRow dr in dtPasivaPrint.Rows)
                        {
                            ws.Cell(row, 1).Value = dr["Kode"].ToString();
                            ws.Cell(row, 1).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                            ws.Cell(row, 2).Value = dr["Nama"].ToString();
                            ws.Cell(row, 3).Value = Convert.ToDouble(dr["Saldo"]);
                            ws.Cell(row, 3).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-";
                            row++;
                        }
                        ws.Cell(row, 1).Value = "TOTAL PASIVA";
                        ws.Range(row, 1, row, 2).Merge().Style.Font.SetBold();
                        ws.Cell(row, 3).Value = nominalTotalPasiva;
                        ws.Cell(row, 3).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-";
                        ws.Cell(row, 3).Style.Font.SetBold();

                        // Column widths are fitted after all rows are written, so the longest
                        // account name sets the width of column B.
                        ws.Columns().AdjustToContents();
                        workbook.SaveAs(sfd.FileName);
                    }
                    MessageBox.Show("Sukses Export ke Excel!", "Berhasil", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Opens the saved file with its associated program; if that fails, the same
                    // error box reports it even though the file was already saved.
                    Process.Start(sfd.FileName);
                }
                catch (Exception ex) { MessageBox.Show("Error Excel: " + ex.Message, "Error"); }
            }
        }
        private void BtnPdf_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog { Filter = "PDF Document|*.pdf", FileName = GenerateNamaFile(".pdf") };
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // A4 page with 30-point side margins and 40-point top and bottom margins.
                    Document doc = new Document(PageSize.A4, 30f, 30f, 40f, 40f);
                    PdfWriter.GetInstance(doc, new FileStream(sfd.FileName, FileMode.Create));
                    doc.Open();

                    Paragraph title = new Paragraph("LAPORAN NERACA (" + namaTokoDinamis + ")", FontFactory.GetFont("Helvetica-Bold", 14)); title.Alignment = Element.ALIGN_CENTER; doc.Add(title);
                    Paragraph subTitle = new Paragraph("Per Tanggal: " + dtpTanggal.Value.ToString("dd MMMM yyyy") + "\n\n", FontFactory.GetFont("Helvetica-Bold", 12)); subTitle.Alignment = Element.ALIGN_CENTER; doc.Add(subTitle);

                    PdfPTable table = new PdfPTable(3) { WidthPercentage = 100 };
                    // Relative widths 2:5:3 give the three columns 20%, 50% and 30% of the table
                    // width.
                    table.SetWidths(new float[] { 2f, 5f, 3f });
                    iTextSharp.text.Font fontH = FontFactory.GetFont("Helvetica-Bold", 9);
                    iTextSharp.text.Font fontN = FontFactory.GetFont("Helvetica", 9);
                    iTextSharp.text.Font fontAmt = FontFactory.GetFont("Helvetica-Bold", 9);

                    // HorizontalAlignment 1 centers the cell text and 2 right-aligns it.
                    table.AddCell(new PdfPCell(new Phrase("KODE", fontH)) { BackgroundColor = BaseColor.LIGHT_GRAY, HorizontalAlignment = 1, Padding = 5 });
                    table.AddCell(new PdfPCell(new Phrase("NAMA AKUN", fontH)) { BackgroundColor = BaseColor.LIGHT_GRAY, HorizontalAlignment = 1, Padding = 5 });
                    table.AddCell(new PdfPCell(new Phrase("SALDO (Rp)", fontH)) { BackgroundColor = BaseColor.LIGHT_GRAY, HorizontalAlignment = 1, Padding = 5 });

                    table.AddCell(new PdfPCell(new Phrase("AKTIVA (HARTA)", fontH)) { Colspan = 3, BackgroundColor = BaseColor.LIGHT_GRAY, Padding = 5 });
                    foreach (DataRow dr in dtAktivaPrint.Rows)
                    {
                        table.AddCell(new PdfPCell(new Phrase(dr["Kode"].ToString(), fontN)) { HorizontalAlignment = 1 });
                        table.AddCell(new PdfPCell(new Phrase(dr["Nama"].ToString(), fontN)));
                        // Amounts use N0 under the current culture, which can differ from the
                        // id-ID grouping shown in the on-screen totals.
                        table.AddCell(new PdfPCell(new Phrase(Convert.ToDouble(dr["Saldo"]).ToString("N0"), fontN)) { HorizontalAlignment = 2 });
                    }
                    table.AddCell(new PdfPCell(new Phrase("TOTAL AKTIVA", fontAmt)) { Colspan = 2, HorizontalAlignment = 2, Padding = 5 });
                    table.AddCell(new PdfPCell(new Phrase(nominalTotalAktiva.ToString("N0"), fontAmt)) { HorizontalAlignment = 2, Padding = 5 });

                    table.AddCell(new PdfPCell(new Phrase("PASIVA (HUTANG & MODAL)", fontH)) { Colspan = 3, BackgroundColor = BaseColor.LIGHT_GRAY, Padding = 5 });
                    foreach (DataRow dr in dtPasivaPrint.Rows)
                    {
                        table.AddCell(new PdfPCell(new Phrase(dr["Kode"].ToString(), fontN)) { HorizontalAlignment = 1 });
                        table.AddCell(new PdfPCell(new Phrase(dr["Nama"].ToString(), fontN)));
                        table.AddCell(new PdfPCell(new Phrase(Convert.ToDouble(dr["Saldo"]).ToString("N0"), fontN)) { HorizontalAlignment = 2 });
                    }
                    table.AddCell(new PdfPCell(new Phrase("TOTAL PASIVA", fontAmt)) { Colspan = 2, HorizontalAlignment = 2, Padding = 5 });
                    table.AddCell(new PdfPCell(new Phrase(nominalTotalPasiva.ToString("N0"), fontAmt)) { HorizontalAlignment = 2, Padding = 5 });

                    doc.Add(table);
                    // This status compares the two totals for exact equality, while the on-screen
                    // badge allows a difference of up to 1, so the two can disagree when the
                    // difference is tiny.
                    string statusTxt = (nominalTotalAktiva == nominalTotalPasiva) ? "STATUS: BALANCE" : "STATUS: TIDAK BALANCE";
                    Paragraph foot = new Paragraph("\n" + statusTxt, FontFactory.GetFont("Helvetica-Bold", 10)); foot.Alignment = Element.ALIGN_RIGHT; doc.Add(foot);
                    Paragraph prnTime = new Paragraph("\nDicetak tanggal: " + DateTime.Now.ToString("dd MMMM yyyy HH:mm", new CultureInfo("id-ID")), FontFactory.GetFont("Helvetica-Oblique", 8)); doc.Add(prnTime);

                    // Closing the document completes the PDF before it is opened with the
                    // associated program.
                    doc.Close();
                    Process.Start(sfd.FileName);
                }
                catch (Exception ex) { MessageBox.Show("Error PDF: " + ex.Message, "Error"); }
            }
        }

        // ==============================================================================
        // MESIN LUKISAN KERTAS PRINTER, PREVIEW, DAN CETAK LANGSUNG MULTI-HALAMAN
        // ==============================================================================
        private void FormatKertasPrint(object sender, PrintPageEventArgs e)
        {
            // Called once per page by PrintDocument. It resumes at printCurrentRowIndex and
            // returns with HasMorePages set to true when the page fills. Every page repeats the
            // three-column header. The report title appears on the first page only, the AKTIVA
            // label only before row 0, and TOTAL AKTIVA with the PASIVA label only just before the
            // first pasiva row.
            Graphics g = e.Graphics;
            Font fontTitle = new Font("Segoe UI", 12, FontStyle.Bold);
            Font fontHeader = new Font("Segoe UI", 9, FontStyle.Bold);
            Font fontBody = new Font("Segoe UI", 9f, FontStyle.Regular);

            StringFormat sfCenter = new StringFormat
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center,
                Trimming = StringTrimming.EllipsisCharacter
            };
            StringFormat sfLeft = new StringFormat
            {
                Alignment = StringAlignment.Near,
                LineAlignment = StringAlignment.Center,
                Trimming = StringTrimming.EllipsisCharacter
            };
            StringFormat sfRight = new StringFormat
            {
                Alignment = StringAlignment.Far,
                LineAlignment = StringAlignment.Center,
                Trimming = StringTrimming.EllipsisCharacter
            };

            int tableWidth = 700;
            // The 700-unit-wide table is centered using the full page width, not the margins.
            int startX = (e.PageBounds.Width - tableWidth) / 2;
            int startY = 50;

            // Computed once per run as data rows plus 4, at 35 rows per page, rounded up. Example:
            // 40 aktiva and 30 pasiva rows give 74 / 35 = 2.11, so 3 pages.
            if (printTotalPages == 0)
            {
                int totalRowsRaw = dtAktivaPrint.Rows.Count + dtPasivaPrint.Rows.Count + 4;
                printTotalPages = (int)Math.Ceiling(totalRowsRaw / 35.0);
                if (printTotalPages < 1) printTotalPages = 1;
            }

            // Header Utama HANYA dicetak di halaman pertama
            if (printPageNumber == 1 && printCurrentRowIndex == 0)
            {
                // Both title lines are centered on the page's horizontal middle; the table then
                // starts 60 units lower.
                g.DrawString("LAPORAN NERACA (" + namaTokoDinamis + ")", fontTitle, Brushes.Black, e.PageBounds.Width / 2, startY, sfCenter);
                g.DrawString("Per Tanggal: " + dtpTanggal.Value.ToString("dd MMMM yyyy"), fontTitle, Brushes.Black, e.PageBounds.Width / 2, startY + 25, sfCenter);
                startY += 60;
            }

            int[] colWidths = { 100, 450, 150 };
            string[] headers = { "KODE", "NAMA AKUN", "SALDO (RP)" };

            // Header Table
            g.FillRectangle(Brushes.LightGray, startX, startY, tableWidth, 30);
            int x = startX;
            for (int i = 0; i < headers.Length; i++)
            {
                g.DrawRectangle(Pens.Black, x, startY, colWidths[i], 30);
                g.DrawString(headers[i], fontHeader, Brushes.Black, new RectangleF(x, startY, colWidths[i], 30), sfCenter);
                x += colWidths[i];
            }
            startY += 30;

            // --- LOGIKA LOOPING ROW MULTI PAGE ---
            if (printCurrentRowIndex == 0)
            {
                g.FillRectangle(Brushes.LightGray, startX, startY, tableWidth, 25);
                g.DrawRectangle(Pens.Black, startX, startY, tableWidth, 25);
                g.DrawString("AKTIVA (HARTA)", fontHeader, Brushes.Black, new RectangleF(startX + 5, startY, tableWidth, 25), sfLeft);
                startY += 25;
            }

            // Aktiva and pasiva rows are walked as one sequence: indices below the aktiva count
            // read aktiva rows, and the rest read pasiva rows offset by that count. Example: with
            // 40 aktiva rows, index 42 reads pasiva row 2.
            while (printCurrentRowIndex < dtAktivaPrint.Rows.Count + dtPasivaPrint.Rows.Count)
            {
                // Cek jika baris sudah melebihi batas aktiva dan ingin mulai pasiva
                if (printCurrentRowIndex == dtAktivaPrint.Rows.Count)
                {
                    // Gambar Total Aktiva sebelum pasiva
                    g.DrawRectangle(Pens.Black, startX, startY, colWidths[0] + colWidths[1], 25);
                    g.DrawString("TOTAL AKTIVA", fontHeader, Brushes.Black, new RectangleF(startX, startY, colWidths[0] + colWidths[1] - 5, 25), sfRight);
                    g.DrawRectangle(Pens.Black, startX + colWidths[0] + colWidths[1], startY, colWidths[2], 25);
                    g.DrawString(nominalTotalAktiva.ToString("N0"), fontHeader, Brushes.Black, new RectangleF(startX + colWidths[0] + colWidths[1], startY, colWidths[2] - 3, 25), sfRight);
                    // The extra 10 units beyond the 25-unit row leave a gap before the pasiva
                    // section.
                    startY += 35;

                    // Header Pasiva
                    g.FillRectangle(Brushes.LightGray, startX, startY, tableWidth, 25);
                    g.DrawRectangle(Pens.Black, startX, startY, tableWidth, 25);
                    g.DrawString("PASIVA (HUTANG & MODAL)", fontHeader, Brushes.Black, new RectangleF(startX + 5, startY, tableWidth, 25), sfLeft);
                    startY += 25;
                }

                // Ambil baris data dari Aktiva atau Pasiva
                DataRow dr;
                if (printCurrentRowIndex < dtAktivaPrint.Rows.Count)
                    dr = dtAktivaPrint.Rows[printCurrentRowIndex];
                else
                    dr = dtPasivaPrint.Rows[printCurrentRowIndex - dtAktivaPrint.Rows.Count];

                x = startX;
                string[] rowData = { dr["Kode"].ToString(), dr["Nama"].ToString(), Convert.ToDouble(dr["Saldo"]).ToString("N0") };

                for (int i = 0; i < 3; i++)
                {
                    g.DrawRectangle(Pens.Black, x, startY, colWidths[i], 25);
                    // Kode is centered, Nama is left-aligned and the amount is right-aligned; text
                    // is inset 3 units on each side and cut with an ellipsis if it is too long.
                    StringFormat curFmt = sfLeft;
                    if (i == 0) curFmt = sfCenter;
                    if (i == 2) curFmt = sfRight;
                    RectangleF cellRectDetail = new RectangleF(x + 3, startY, colWidths[i] - 6, 25);
                    g.DrawString(rowData[i], fontBody, Brushes.Black, cellRectDetail, curFmt);
                    x += colWidths[i];
                }
                printCurrentRowIndex++;
                startY += 25;

                // Jeda Hard Break Halaman (Sisakan Margin 40px untuk Summary / Total)
                if (startY > e.MarginBounds.Bottom - 40 && printCurrentRowIndex < dtAktivaPrint.Rows.Count + dtPasivaPrint.Rows.Count)
                {
                    // The page breaks only while rows remain, so when the last row fills a page,
                    // the closing totals are drawn right after it on the same page. The next call
                    // resumes at the saved index and redraws the table header.
                    printPageNumber++;
                    e.HasMorePages = true;
                    return;
                }
            }

            // --- CETAK TEPAT DI BAGIAN BAWAH DATAGRID (SETELAH BARIS TERAKHIR SELESAI) ---
            if (printCurrentRowIndex >= dtAktivaPrint.Rows.Count + dtPasivaPrint.Rows.Count && !isSummaryPrinted)
            {
                // Runs once all rows are done; the summary flag keeps this block to one drawing
                // per run.
                g.DrawRectangle(Pens.Black, startX, startY, colWidths[0] + colWidths[1], 25);
                g.DrawString("TOTAL PASIVA", fontHeader, Brushes.Black, new RectangleF(startX, startY, colWidths[0] + colWidths[1] - 5, 25), sfRight);
                g.DrawRectangle(Pens.Black, startX + colWidths[0] + colWidths[1], startY, colWidths[2], 25);
                g.DrawString(nominalTotalPasiva.ToString("N0"), fontHeader, Brushes.Black, new RectangleF(startX + colWidths[0] + colWidths[1], startY, colWidths[2] - 3, 25), sfRight);
                startY += 35;

                // As in the PDF, this status uses exact equality between the two totals.
                string statusTxt = (nominalTotalAktiva == nominalTotalPasiva) ? "STATUS: BALANCE (SEIMBANG)" : "STATUS: TIDAK BALANCE";
                Brush tBal = Brushes.Black;
                g.DrawString(statusTxt, fontHeader, tBal, new RectangleF(startX, startY, tableWidth, 25), sfRight);

                isSummaryPrinted = true;
                e.HasMorePages = false;
            }
        }

        /// <summary>
        /// Hooked to BeginPrint, so every run starts from the first row with fresh counters,
        /// including a print started from the preview window. Without it, a second run would begin
        /// past the last row.
        /// </summary>
        private void ResetPrintEngine(object sender, PrintEventArgs e)
        {
            printCurrentRowIndex = 0;
            printPageNumber = 1;
            printTotalPages = 0;
            isSummaryPrinted = false;
        }

        private void BtnPreview_Click(object sender, EventArgs e)
        {
            // Creates a new PrintDocument on each click; FormatKertasPrint renders the pages and
            // ResetPrintEngine prepares each run.
            PrintDocument prnDoc = new PrintDocument();
            prnDoc.DefaultPageSettings.Landscape = false;
            prnDoc.BeginPrint += ResetPrintEngine;
            prnDoc.PrintPage += FormatKertasPrint;

            PrintPreviewDialog prnPrev = new PrintPreviewDialog { Document = prnDoc, WindowState = FormWindowState.Maximized };
            // The preview's own print button is looked up by name in the dialog's ToolStrip and
            // replaced with one that opens a PrintDialog first, so the user can choose a printer.
            // If the button is not found, the preview keeps its default button.
            var toolStrip = prnPrev.Controls.OfType<Control>().FirstOrDefault(c => c is ToolStrip) as ToolStrip;
            if (toolStrip != null)
            {
                var defaultPrintButton = toolStrip.Items["printToolStripButton"];
                if (defaultPrintButton != null)
                {
                    Image printImg = defaultPrintButton.Image;
                    toolStrip.Items.Remove(defaultPrintButton);
                    ToolStripButton customPrintBtn = new ToolStripButton("", printImg);
                    customPrintBtn.ToolTipText = "Cetak Dokumen & Pilih Printer";
                    customPrintBtn.Click += (s, ev) =>
                    {
                        PrintDialog prd = new PrintDialog { Document = prnDoc };
                        // Printing here reuses the PrintDocument the preview rendered; BeginPrint
                        // resets its page state first.
                        if (prd.ShowDialog() == DialogResult.OK) prnDoc.Print();
                    };
                    toolStrip.Items.Insert(0, customPrintBtn);
                }
            }
            prnPrev.ShowDialog();
        }

        private void BtnCetak_Click(object sender, EventArgs e)
        {
            // Uses the same page setup as the preview and prints only when the printer dialog is
            // confirmed.
            PrintDocument prnDoc = new PrintDocument();
            prnDoc.DefaultPageSettings.Landscape = false;
            prnDoc.BeginPrint += ResetPrintEngine;
            prnDoc.PrintPage += FormatKertasPrint;
            PrintDialog prd = new PrintDialog { Document = prnDoc };
            if (prd.ShowDialog() == DialogResult.OK) prnDoc.Print();
        }

        /// <summary>
        /// Builds a short summary from the current total and status labels, so it reflects the last
        /// load; the asterisks mark bold text in WhatsApp.
        /// </summary>
        private void BtnWhatsApp_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("*LAPORAN NERACA " + namaTokoDinamis + "*");
            sb.AppendLine("Per Tanggal: " + dtpTanggal.Value.ToString("dd MMMM yyyy"));
            sb.AppendLine("-----------------------------------");
            sb.AppendLine("*TOTAL AKTIVA: " + lblTotalAktiva.Text + "*");
            sb.AppendLine("*TOTAL PASIVA: " + lblTotalPasiva.Text + "*");
            sb.AppendLine("*STATUS: " + lblStatusBalance.Text + "*");
            sb.AppendLine("-----------------------------------");

            // The text is URL-encoded into the wa.me text parameter and opened through the shell,
            // which passes it to the default browser or handler. No recipient is set, so the user
            // picks one.
            Process.Start(new ProcessStartInfo("https://wa.me/?text=" + Uri.EscapeDataString(sb.ToString())) { UseShellExecute = true });
        }

        // ==============================================================================
        // DESAIN LAYOUT FORM
        // ==============================================================================
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout: a main table with a 100-unit filter row, a grid row that takes
        /// the remaining height, then 65-unit totals and button rows. The grid styles set here are
        /// replaced by SetupGridAesthetic on load. The button row's first column takes all spare
        /// width, which pushes the five buttons to the right. The status badge is added first to
        /// the pasiva total panel so it stays in front of the docked labels there, and the doubled
        /// ampersand in the pasiva label shows as a single ampersand.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            pnlMainBackground = new Panel();
            tlpMain = new TableLayoutPanel();
            mcFilter = new MaterialCard();
            tlpFilter = new TableLayoutPanel();
            lblJudul = new Label();
            dtpTanggal = new DateTimePicker();
            tlpGrids = new TableLayoutPanel();
            mcAktiva = new MaterialCard();
            dgvAktiva = new DataGridView();
            lblAktiva = new Label();
            mcPasiva = new MaterialCard();
            dgvPasiva = new DataGridView();
            lblPasiva = new Label();
            tlpTotals = new TableLayoutPanel();
            pnlTotalAktiva = new Panel();
            lblTotalAktiva = new Label();
            lblJudulTotalAktiva = new Label();
            pnlTotalPasiva = new Panel();
            lblStatusBalance = new Label();
            lblTotalPasiva = new Label();
            lblJudulTotalPasiva = new Label();
            pnlFooter = new Panel();
            tlpFooterButtons = new TableLayoutPanel();
            btnCetak = new MaterialButton();
            btnPreview = new MaterialButton();
            btnExcel = new MaterialButton();
            btnPDF = new MaterialButton();
            btnWhatsApp = new MaterialButton();
            pnlMainBackground.SuspendLayout();
            tlpMain.SuspendLayout();
            mcFilter.SuspendLayout();
            tlpFilter.SuspendLayout();
            tlpGrids.SuspendLayout();
            mcAktiva.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvAktiva).BeginInit();
            mcPasiva.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvPasiva).BeginInit();
            tlpTotals.SuspendLayout();
            pnlTotalAktiva.SuspendLayout();
            pnlTotalPasiva.SuspendLayout();
            pnlFooter.SuspendLayout();
            tlpFooterButtons.SuspendLayout();
            SuspendLayout();
            // 
            // pnlMainBackground
            // 
            pnlMainBackground.BackColor = Color.FromArgb(243, 244, 246);
            pnlMainBackground.Controls.Add(tlpMain);
            pnlMainBackground.Dock = DockStyle.Fill;
            pnlMainBackground.Location = new Point(0, 0);
            pnlMainBackground.Margin = new Padding(2);
            pnlMainBackground.Name = "pnlMainBackground";
            pnlMainBackground.Padding = new Padding(8, 10, 8, 10);
            pnlMainBackground.Size = new Size(1350, 850);
            pnlMainBackground.TabIndex = 0;
            // 
            // tlpMain
            // 
            tlpMain.ColumnCount = 1;
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMain.Controls.Add(mcFilter, 0, 0);
            tlpMain.Controls.Add(tlpGrids, 0, 1);
            tlpMain.Controls.Add(tlpTotals, 0, 2);
            tlpMain.Controls.Add(pnlFooter, 0, 3);
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Location = new Point(8, 10);
            tlpMain.Margin = new Padding(2);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 4;
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 65F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 65F));
            tlpMain.Size = new Size(1334, 830);
            tlpMain.TabIndex = 0;
            // 
            // mcFilter
            // 
            mcFilter.BackColor = Color.FromArgb(255, 255, 255);
            mcFilter.Controls.Add(tlpFilter);
            mcFilter.Depth = 0;
            mcFilter.Dock = DockStyle.Fill;
            mcFilter.ForeColor = Color.FromArgb(222, 0, 0, 0);
            mcFilter.Location = new Point(14, 14);
            mcFilter.Margin = new Padding(14);
            mcFilter.MouseState = MaterialSkin.MouseState.HOVER;
            mcFilter.Name = "mcFilter";
            mcFilter.Padding = new Padding(8, 9, 8, 9);
            mcFilter.Size = new Size(1306, 72);
            mcFilter.TabIndex = 0;
            // 
            // tlpFilter
            // 
            tlpFilter.ColumnCount = 2;
            tlpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 350F));
            tlpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpFilter.Controls.Add(lblJudul, 0, 0);
            tlpFilter.Controls.Add(dtpTanggal, 1, 0);
            tlpFilter.Dock = DockStyle.Fill;
            tlpFilter.Location = new Point(8, 9);
            tlpFilter.Name = "tlpFilter";
            tlpFilter.RowCount = 1;
            tlpFilter.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpFilter.Size = new Size(1290, 54);
            tlpFilter.TabIndex = 0;
            // 
            // lblJudul
            // 
            lblJudul.Dock = DockStyle.Fill;
            lblJudul.Font = new Font("Roboto", 13.8f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblJudul.ForeColor = Color.FromArgb(31, 41, 55);
            lblJudul.Location = new Point(15, 0);
            lblJudul.Margin = new Padding(15, 0, 0, 0);
            lblJudul.Name = "lblJudul";
            lblJudul.Size = new Size(335, 54);
            lblJudul.TabIndex = 0;
            lblJudul.Text = "            LAPORAN NERACA";
            lblJudul.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // dtpTanggal
            // 
            dtpTanggal.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            dtpTanggal.CustomFormat = "dd MMMM yyyy";
            dtpTanggal.Font = new Font("Segoe UI", 10.5f);
            dtpTanggal.Format = DateTimePickerFormat.Custom;
            dtpTanggal.Location = new Point(970, 14);
            dtpTanggal.Margin = new Padding(620, 2, 25, 2);
            dtpTanggal.Name = "dtpTanggal";
            dtpTanggal.Size = new Size(295, 26);
            dtpTanggal.TabIndex = 2;
            // 
            // tlpGrids
            // 
            tlpGrids.ColumnCount = 2;
            tlpGrids.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpGrids.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpGrids.Controls.Add(mcAktiva, 0, 0);
            tlpGrids.Controls.Add(mcPasiva, 1, 0);
            tlpGrids.Dock = DockStyle.Fill;
            tlpGrids.Location = new Point(0, 100);
            tlpGrids.Margin = new Padding(0);
            tlpGrids.Name = "tlpGrids";
            tlpGrids.RowCount = 1;
            tlpGrids.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpGrids.Size = new Size(1334, 600);
            tlpGrids.TabIndex = 1;
            // 
            // mcAktiva
            // 
            mcAktiva.BackColor = Color.FromArgb(255, 255, 255);
            mcAktiva.Controls.Add(dgvAktiva);
            mcAktiva.Controls.Add(lblAktiva);
            mcAktiva.Depth = 0;
            mcAktiva.Dock = DockStyle.Fill;
            mcAktiva.ForeColor = Color.FromArgb(222, 0, 0, 0);
            mcAktiva.Location = new Point(14, 4);
            mcAktiva.Margin = new Padding(14, 4, 7, 4);
            mcAktiva.MouseState = MaterialSkin.MouseState.HOVER;
            mcAktiva.Name = "mcAktiva";
            mcAktiva.Padding = new Padding(10, 11, 10, 11);
            mcAktiva.Size = new Size(646, 592);
            mcAktiva.TabIndex = 0;
            // 
            // dgvAktiva
            // 
            dgvAktiva.AllowUserToAddRows = false;
            dgvAktiva.AllowUserToDeleteRows = false;
            dgvAktiva.BackgroundColor = Color.White;
            dgvAktiva.BorderStyle = BorderStyle.None;
            dgvAktiva.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dgvAktiva.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(46, 204, 113);
            dataGridViewCellStyle1.Font = new Font("Segoe UI", 10.5f, FontStyle.Bold);
            dataGridViewCellStyle1.ForeColor = Color.White;
            dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(46, 204, 113);
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            dgvAktiva.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dgvAktiva.ColumnHeadersHeight = 45;
            dgvAktiva.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.White;
            dataGridViewCellStyle2.Font = new Font("Segoe UI", 10F);
            dataGridViewCellStyle2.ForeColor = Color.FromArgb(222, 0, 0, 0);
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(227, 242, 253);
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            dgvAktiva.DefaultCellStyle = dataGridViewCellStyle2;
            dgvAktiva.Dock = DockStyle.Fill;
            dgvAktiva.EnableHeadersVisualStyles = false;
            dgvAktiva.Location = new Point(10, 51);
            dgvAktiva.Margin = new Padding(2);
            dgvAktiva.Name = "dgvAktiva";
            dgvAktiva.ReadOnly = true;
            dgvAktiva.RowHeadersVisible = false;
            dgvAktiva.RowHeadersWidth = 51;
            dgvAktiva.RowTemplate.Height = 35;
            dgvAktiva.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvAktiva.Size = new Size(626, 530);
            dgvAktiva.TabIndex = 1;
            // 
            // lblAktiva
            // 
            lblAktiva.Dock = DockStyle.Top;
            lblAktiva.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            lblAktiva.ForeColor = Color.FromArgb(39, 174, 96);
            lblAktiva.Location = new Point(10, 11);
            lblAktiva.Name = "lblAktiva";
            lblAktiva.Size = new Size(626, 40);
            lblAktiva.TabIndex = 0;
            lblAktiva.Text = "AKTIVA (HARTA / ASET)";
            lblAktiva.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // mcPasiva
            // 
            mcPasiva.BackColor = Color.FromArgb(255, 255, 255);
            mcPasiva.Controls.Add(dgvPasiva);
            mcPasiva.Controls.Add(lblPasiva);
            mcPasiva.Depth = 0;
            mcPasiva.Dock = DockStyle.Fill;
            mcPasiva.ForeColor = Color.FromArgb(222, 0, 0, 0);
            mcPasiva.Location = new Point(674, 4);
            mcPasiva.Margin = new Padding(7, 4, 14, 4);
            mcPasiva.MouseState = MaterialSkin.MouseState.HOVER;
            mcPasiva.Name = "mcPasiva";
            mcPasiva.Padding = new Padding(10, 11, 10, 11);
            mcPasiva.Size = new Size(646, 592);
            mcPasiva.TabIndex = 1;
            // 
            // dgvPasiva
            // 
            dgvPasiva.AllowUserToAddRows = false;
            dgvPasiva.AllowUserToDeleteRows = false;
            dgvPasiva.BackgroundColor = Color.White;
            dgvPasiva.BorderStyle = BorderStyle.None;
            dgvPasiva.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dgvPasiva.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.FromArgb(231, 76, 60);
            dataGridViewCellStyle3.Font = new Font("Segoe UI", 10.5f, FontStyle.Bold);
            dataGridViewCellStyle3.ForeColor = Color.White;
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(231, 76, 60);
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            dgvPasiva.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dgvPasiva.ColumnHeadersHeight = 45;
            dgvPasiva.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = Color.White;
            dataGridViewCellStyle4.Font = new Font("Segoe UI", 10F);
            dataGridViewCellStyle4.ForeColor = Color.FromArgb(222, 0, 0, 0);
            dataGridViewCellStyle4.SelectionBackColor = Color.FromArgb(227, 242, 253);
            dataGridViewCellStyle4.SelectionForeColor = Color.Black;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.False;
            dgvPasiva.DefaultCellStyle = dataGridViewCellStyle4;
            dgvPasiva.Dock = DockStyle.Fill;
            dgvPasiva.EnableHeadersVisualStyles = false;
            dgvPasiva.Location = new Point(10, 51);
            dgvPasiva.Margin = new Padding(2);
            dgvPasiva.Name = "dgvPasiva";
            dgvPasiva.ReadOnly = true;
            dgvPasiva.RowHeadersVisible = false;
            dgvPasiva.RowHeadersWidth = 51;
            dgvPasiva.RowTemplate.Height = 35;
            dgvPasiva.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvPasiva.Size = new Size(626, 530);
            dgvPasiva.TabIndex = 2;
            // 
            // lblPasiva
            // 
            lblPasiva.Dock = DockStyle.Top;
            lblPasiva.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            lblPasiva.ForeColor = Color.FromArgb(192, 57, 43);
            lblPasiva.Location = new Point(10, 11);
            lblPasiva.Name = "lblPasiva";
            lblPasiva.Size = new Size(626, 40);
            lblPasiva.TabIndex = 1;
            lblPasiva.Text = "PASIVA (HUTANG && MODAL)";
            lblPasiva.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tlpTotals
            // 
            tlpTotals.ColumnCount = 2;
            tlpTotals.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpTotals.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpTotals.Controls.Add(pnlTotalAktiva, 0, 0);
            tlpTotals.Controls.Add(pnlTotalPasiva, 1, 0);
            tlpTotals.Dock = DockStyle.Fill;
            tlpTotals.Location = new Point(0, 700);
            tlpTotals.Margin = new Padding(0);
            tlpTotals.Name = "tlpTotals";
            tlpTotals.RowCount = 1;
            tlpTotals.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpTotals.Size = new Size(1334, 65);
            tlpTotals.TabIndex = 2;
            // 
            // pnlTotalAktiva
            // 
            pnlTotalAktiva.BackColor = Color.White;
            pnlTotalAktiva.Controls.Add(lblTotalAktiva);
            pnlTotalAktiva.Controls.Add(lblJudulTotalAktiva);
            pnlTotalAktiva.Dock = DockStyle.Fill;
            pnlTotalAktiva.Location = new Point(14, 4);
            pnlTotalAktiva.Margin = new Padding(14, 4, 7, 4);
            pnlTotalAktiva.Name = "pnlTotalAktiva";
            pnlTotalAktiva.Size = new Size(646, 57);
            pnlTotalAktiva.TabIndex = 0;
            // 
            // lblTotalAktiva
            // 
            lblTotalAktiva.Dock = DockStyle.Fill;
            lblTotalAktiva.Font = new Font("Roboto", 18F, FontStyle.Bold);
            lblTotalAktiva.ForeColor = Color.FromArgb(46, 204, 113);
            lblTotalAktiva.Location = new Point(200, 0);
            lblTotalAktiva.Name = "lblTotalAktiva";
            lblTotalAktiva.Size = new Size(446, 57);
            lblTotalAktiva.TabIndex = 1;
            lblTotalAktiva.Text = "Rp 0";
            lblTotalAktiva.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblJudulTotalAktiva
            // 
            lblJudulTotalAktiva.Dock = DockStyle.Left;
            lblJudulTotalAktiva.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            lblJudulTotalAktiva.ForeColor = Color.DimGray;
            lblJudulTotalAktiva.Location = new Point(0, 0);
            lblJudulTotalAktiva.Name = "lblJudulTotalAktiva";
            lblJudulTotalAktiva.Size = new Size(200, 57);
            lblJudulTotalAktiva.TabIndex = 0;
            lblJudulTotalAktiva.Text = "TOTAL AKTIVA:";
            lblJudulTotalAktiva.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlTotalPasiva
            // 
            pnlTotalPasiva.BackColor = Color.White;
            pnlTotalPasiva.Controls.Add(lblStatusBalance);
            pnlTotalPasiva.Controls.Add(lblTotalPasiva);
            pnlTotalPasiva.Controls.Add(lblJudulTotalPasiva);
            pnlTotalPasiva.Dock = DockStyle.Fill;
            pnlTotalPasiva.Location = new Point(674, 4);
            pnlTotalPasiva.Margin = new Padding(7, 4, 14, 4);
            pnlTotalPasiva.Name = "pnlTotalPasiva";
            pnlTotalPasiva.Size = new Size(646, 57);
            pnlTotalPasiva.TabIndex = 1;
            // 
            // lblStatusBalance
            // 
            lblStatusBalance.AutoSize = true;
            lblStatusBalance.BackColor = Color.FromArgb(46, 204, 113);
            lblStatusBalance.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            lblStatusBalance.ForeColor = Color.White;
            lblStatusBalance.Location = new Point(215, 14);
            lblStatusBalance.Name = "lblStatusBalance";
            lblStatusBalance.Padding = new Padding(10, 2, 10, 2);
            lblStatusBalance.Size = new Size(107, 27);
            lblStatusBalance.TabIndex = 3;
            lblStatusBalance.Text = "BALANCE";
            // 
            // lblTotalPasiva
            // 
            lblTotalPasiva.Dock = DockStyle.Fill;
            lblTotalPasiva.Font = new Font("Roboto", 18F, FontStyle.Bold);
            lblTotalPasiva.ForeColor = Color.FromArgb(46, 204, 113);
            lblTotalPasiva.Location = new Point(200, 0);
            lblTotalPasiva.Name = "lblTotalPasiva";
            lblTotalPasiva.Size = new Size(446, 57);
            lblTotalPasiva.TabIndex = 2;
            lblTotalPasiva.Text = "Rp 0";
            lblTotalPasiva.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblJudulTotalPasiva
            // 
            lblJudulTotalPasiva.Dock = DockStyle.Left;
            lblJudulTotalPasiva.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            lblJudulTotalPasiva.ForeColor = Color.DimGray;
            lblJudulTotalPasiva.Location = new Point(0, 0);
            lblJudulTotalPasiva.Name = "lblJudulTotalPasiva";
            lblJudulTotalPasiva.Size = new Size(200, 57);
            lblJudulTotalPasiva.TabIndex = 1;
            lblJudulTotalPasiva.Text = "TOTAL PASIVA:";
            lblJudulTotalPasiva.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlFooter
            // 
            pnlFooter.BackColor = Color.WhiteSmoke;
            pnlFooter.Controls.Add(tlpFooterButtons);
            pnlFooter.Dock = DockStyle.Fill;
            pnlFooter.Location = new Point(3, 768);
            pnlFooter.Name = "pnlFooter";
            pnlFooter.Size = new Size(1328, 59);
            pnlFooter.TabIndex = 3;
            // 
            // tlpFooterButtons
            // 
            tlpFooterButtons.ColumnCount = 6;
            tlpFooterButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpFooterButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 135F));
            tlpFooterButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 135F));
            tlpFooterButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 135F));
            tlpFooterButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 135F));
            tlpFooterButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 135F));
            tlpFooterButtons.Controls.Add(btnCetak, 1, 0);
            tlpFooterButtons.Controls.Add(btnPreview, 2, 0);
            tlpFooterButtons.Controls.Add(btnExcel, 3, 0);
            tlpFooterButtons.Controls.Add(btnPDF, 4, 0);
            tlpFooterButtons.Controls.Add(btnWhatsApp, 5, 0);
            tlpFooterButtons.Dock = DockStyle.Fill;
            tlpFooterButtons.Location = new Point(0, 0);
            tlpFooterButtons.Margin = new Padding(0);
            tlpFooterButtons.Name = "tlpFooterButtons";
            tlpFooterButtons.RowCount = 1;
            tlpFooterButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpFooterButtons.Size = new Size(1328, 59);
            tlpFooterButtons.TabIndex = 0;
            // 
            // btnCetak
            // 
            btnCetak.AutoSize = false;
            btnCetak.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnCetak.Density = MaterialButton.MaterialButtonDensity.Default;
            btnCetak.Depth = 0;
            btnCetak.Dock = DockStyle.Fill;
            btnCetak.HighEmphasis = true;
            btnCetak.Icon = null;
            btnCetak.Location = new Point(657, 8);
            btnCetak.Margin = new Padding(4, 8, 4, 8);
            btnCetak.MouseState = MaterialSkin.MouseState.HOVER;
            btnCetak.Name = "btnCetak";
            btnCetak.NoAccentTextColor = Color.Empty;
            btnCetak.Size = new Size(127, 43);
            btnCetak.TabIndex = 0;
            btnCetak.Text = "🖨️ CETAK";
            btnCetak.Type = MaterialButton.MaterialButtonType.Contained;
            btnCetak.UseAccentColor = false;
            btnCetak.UseVisualStyleBackColor = true;
            // 
            // btnPreview
            // 
            btnPreview.AutoSize = false;
            btnPreview.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnPreview.Density = MaterialButton.MaterialButtonDensity.Default;
            btnPreview.Depth = 0;
            btnPreview.Dock = DockStyle.Fill;
            btnPreview.HighEmphasis = true;
            btnPreview.Icon = null;
            btnPreview.Location = new Point(792, 8);
            btnPreview.Margin = new Padding(4, 8, 4, 8);
            btnPreview.MouseState = MaterialSkin.MouseState.HOVER;
            btnPreview.Name = "btnPreview";
            btnPreview.NoAccentTextColor = Color.Empty;
            btnPreview.Size = new Size(127, 43);
            btnPreview.TabIndex = 1;
            btnPreview.Text = "👁️ PREVIEW";
            btnPreview.Type = MaterialButton.MaterialButtonType.Contained;
            btnPreview.UseAccentColor = false;
            btnPreview.UseVisualStyleBackColor = true;
            // 
            // btnExcel
            // 
            btnExcel.AutoSize = false;
            btnExcel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnExcel.Density = MaterialButton.MaterialButtonDensity.Default;
            btnExcel.Depth = 0;
            btnExcel.Dock = DockStyle.Fill;
            btnExcel.HighEmphasis = true;
            btnExcel.Icon = null;
            btnExcel.Location = new Point(927, 8);
            btnExcel.Margin = new Padding(4, 8, 4, 8);
            btnExcel.MouseState = MaterialSkin.MouseState.HOVER;
            btnExcel.Name = "btnExcel";
            btnExcel.NoAccentTextColor = Color.Empty;
            btnExcel.Size = new Size(127, 43);
            btnExcel.TabIndex = 2;
            btnExcel.Text = "📊 EXPORT EXCEL";
            btnExcel.Type = MaterialButton.MaterialButtonType.Outlined;
            btnExcel.UseAccentColor = false;
            btnExcel.UseVisualStyleBackColor = true;
            // 
            // btnPDF
            // 
            btnPDF.AutoSize = false;
            btnPDF.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnPDF.Density = MaterialButton.MaterialButtonDensity.Default;
            btnPDF.Depth = 0;
            btnPDF.Dock = DockStyle.Fill;
            btnPDF.HighEmphasis = true;
            btnPDF.Icon = null;
            btnPDF.Location = new Point(1062, 8);
            btnPDF.Margin = new Padding(4, 8, 4, 8);
            btnPDF.MouseState = MaterialSkin.MouseState.HOVER;
            btnPDF.Name = "btnPDF";
            btnPDF.NoAccentTextColor = Color.Empty;
            btnPDF.Size = new Size(127, 43);
            btnPDF.TabIndex = 3;
            btnPDF.Text = "📄 SAVE PDF";
            btnPDF.Type = MaterialButton.MaterialButtonType.Contained;
            btnPDF.UseAccentColor = false;
            btnPDF.UseVisualStyleBackColor = true;
            // 
            // btnWhatsApp
            // 
            btnWhatsApp.AutoSize = false;
            btnWhatsApp.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnWhatsApp.Density = MaterialButton.MaterialButtonDensity.Default;
            btnWhatsApp.Depth = 0;
            btnWhatsApp.Dock = DockStyle.Fill;
            btnWhatsApp.HighEmphasis = true;
            btnWhatsApp.Icon = null;
            btnWhatsApp.Location = new Point(1197, 8);
            btnWhatsApp.Margin = new Padding(4, 8, 4, 8);
            btnWhatsApp.MouseState = MaterialSkin.MouseState.HOVER;
            btnWhatsApp.Name = "btnWhatsApp";
            btnWhatsApp.NoAccentTextColor = Color.Empty;
            btnWhatsApp.Size = new Size(127, 43);
            btnWhatsApp.TabIndex = 4;
            btnWhatsApp.Text = "🟢 KIRIM WA";
            btnWhatsApp.Type = MaterialButton.MaterialButtonType.Outlined;
            btnWhatsApp.UseAccentColor = false;
            btnWhatsApp.UseVisualStyleBackColor = true;
            // 
            // Frm_LaporanNeraca
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(243, 244, 246);
            ClientSize = new Size(1350, 850);
            Controls.Add(pnlMainBackground);
            Margin = new Padding(2);
            Name = "Frm_LaporanNeraca";
            Padding = new Padding(0);
            Text = "Laporan Neraca GalsaNo";
            WindowState = FormWindowState.Maximized;
            pnlMainBackground.ResumeLayout(false);
            tlpMain.ResumeLayout(false);
            mcFilter.ResumeLayout(false);
            tlpFilter.ResumeLayout(false);
            tlpGrids.ResumeLayout(false);
            mcAktiva.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvAktiva).EndInit();
            mcPasiva.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvPasiva).EndInit();
            tlpTotals.ResumeLayout(false);
            pnlTotalAktiva.ResumeLayout(false);
            pnlTotalPasiva.ResumeLayout(false);
            pnlTotalPasiva.PerformLayout();
            pnlFooter.ResumeLayout(false);
            tlpFooterButtons.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
