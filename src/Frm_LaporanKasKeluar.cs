/*
 * Shows a cash-out report for a chosen period: CashBook rows with Tipe 'OUT' are queried by date
 * range, category and search text, listed in a styled grid and summed into five metric cards.
 * Every filter change reruns LoadDataLaporan, while the Excel, PDF, preview and print actions each
 * call GetKasKeluarData again, so they export the same filtered set instead of reading the grid.
 * Printing is a paged renderer. PreparePrintData caches the rows and their total, ResetPrintEngine
 * clears the page counters when each print run begins, and FormatKertasPrint runs once per page,
 * resuming from the shared row index. The share action builds its message only from the period
 * text and the total already shown on the last card.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using MaterialSkin.Controls;
using GalsaNo.Helpers;
using System.Globalization;
using System.Linq;
using System.Text;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Font = System.Drawing.Font;
using Image = System.Drawing.Image;
using Rectangle = System.Drawing.Rectangle;

namespace GalsaNo
{
    /// <summary>
    /// Layout comes from InitializeComponent, and all event wiring happens in the constructor after
    /// it, so every control must already exist before any handler is attached.
    /// </summary>
    public class Frm_LaporanKasKeluar : MaterialForm
    {
        /// <summary>
        /// Store name used in titles, file names and the share message. It keeps this default when
        /// the settings query fails or returns no rows; otherwise AmbilNamaToko replaces it with
        /// the upper-cased NamaToko.
        /// </summary>
        string namaTokoDinamis = "APOTEK CONTOH";

        // VARIABEL CACHE PRINT
        private List<DataRow> printDataList;
        /// <summary>
        /// Index into printDataList of the next row to draw. It persists between PrintPage calls,
        /// so each page continues where the previous page stopped.
        /// </summary>
        private int printCurrentRowIndex = 0;
        /// <summary>
        /// 1-based number of the page being drawn, shown in the footer as "Page n of m".
        /// </summary>
        private int printPageNumber = 1;
        /// <summary>
        /// Total page count. Zero means it has not yet been estimated, which makes the first
        /// PrintPage call of a run compute it once.
        /// </summary>
        private int printTotalPages = 0;
        /// <summary>
        /// Set once the total row is drawn, so that a further PrintPage call does not draw it
        /// again.
        /// </summary>
        private bool isSummaryPrinted = false;
        /// <summary>
        /// Sum of Nominal over printDataList. PreparePrintData fills it only when the list is
        /// non-empty.
        /// </summary>
        private double totalKasKeluarPrint = 0;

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
        /// <summary>
        /// Holds "SEMUA KATEGORI" at index 0, followed by the distinct categories. GetKasKeluarData
        /// compares that sentinel text literally, so both places must use the same string.
        /// </summary>
        private ComboBox cmbKategori;
        private TextBox txtCari;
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
        /// <summary>
        /// Card values: lblVal1 shows the transaction count, lblVal2 purchases, lblVal3 operating
        /// costs, lblVal4 other spending and lblVal5 the grand total, all written by
        /// LoadDataLaporan. The share action reads lblVal5 back as text.
        /// </summary>
        private Label lblVal1;
        private Label lblVal2;
        private Label lblVal3;
        private Label lblVal4;
        private Label lblVal5;
        private MaterialCard mcGrid;
        private DataGridView dgvLaporan;
        private Panel pnlFooter;
        private TableLayoutPanel tlpFooterButtons;
        private MaterialButton btnWhatsApp;
        private MaterialButton btnExcel;
        private MaterialButton btnPDF;
        private MaterialButton btnPreview;
        private MaterialButton btnCetak;

        public Frm_LaporanKasKeluar()
        {
            InitializeComponent();
            this.FormStyle = MaterialForm.FormStyles.StatusAndActionBar_None;

            this.Padding = new Padding(0);
            // Colours and the title icon are applied again each time the form is shown or brought
            // to the front, not only once at load.
            this.VisibleChanged += (s, e) => { if (this.Visible) KunciWarnaHeader(); };
            this.Activated += (s, e) => KunciWarnaHeader();
            this.Load += Frm_LaporanKasKeluar_Load;

            // Any change to the period or category reloads the grid and cards immediately. These
            // handlers also fire when Load assigns the default range and when LoadComboBoxes
            // selects index 0.
            dtpAwal.ValueChanged += (s, e) => LoadDataLaporan();
            dtpAkhir.ValueChanged += (s, e) => LoadDataLaporan();
            cmbKategori.SelectedIndexChanged += (s, e) => LoadDataLaporan();

            // Debounces the search box. Each keystroke restarts a 300 ms timer, so the query runs
            // only after typing pauses for 300 ms, and the Tick handler stops the timer first so
            // it fires once per pause. Enter skips the wait, cancels any pending tick, reloads at
            // once and marks the key as handled.
            System.Windows.Forms.Timer timerCari = new System.Windows.Forms.Timer { Interval = 300 };
            timerCari.Tick += (s, e) => { timerCari.Stop(); LoadDataLaporan(); };
            txtCari.TextChanged += (s, e) => { timerCari.Stop(); timerCari.Start(); };
            txtCari.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.Handled = true; timerCari.Stop(); LoadDataLaporan(); } };

            btnExcel.Click += BtnExcel_Click;
            btnWhatsApp.Click += BtnWhatsApp_Click;
            btnPreview.Click += BtnPreview_Click;
            btnCetak.Click += BtnCetak_Click;
            btnPDF.Click += BtnPdf_Click;
            // Custom painting draws the header dividers and the red Rp amounts.
            dgvLaporan.CellPainting += DgvLaporan_CellPainting;
        }

        /// <summary>
        /// Applies the fixed light-gray page, white cards and off-white footer, overriding the
        /// colours set in InitializeComponent, then restyles the title and loads its icon.
        /// </summary>
        public void KunciWarnaHeader()
        {
            Color abuSoft = Color.FromArgb(243, 244, 246);
            this.BackColor = abuSoft;
            pnlMainBackground.BackColor = abuSoft;
            mcFilter.BackColor = Color.White;
            mcGrid.BackColor = Color.White;
            pnlFooter.BackColor = Color.FromArgb(248, 249, 250);

            dgvLaporan.BackgroundColor = Color.White;
            mcCard1.BackColor = Color.White;
            mcCard2.BackColor = Color.White;
            mcCard3.BackColor = Color.White;
            mcCard4.BackColor = Color.White;
            mcCard5.BackColor = Color.White;

            // PENGATURAN KHUSUS JUDUL + TRANSPARANSI ANTI ERROR + IKON SEJAJAR
            lblJudul.BackColor = Color.Transparent;
            lblJudul.ForeColor = Color.FromArgb(31, 41, 55);
            lblJudul.Font = new Font("Roboto", 13.8F, FontStyle.Bold);
            lblJudul.Text = "            LAPORAN KAS KELUAR"; // Jarak ikon dan teks lega
            lblJudul.Padding = new Padding(0);
            lblJudul.TextAlign = ContentAlignment.MiddleLeft;
            lblJudul.ImageAlign = ContentAlignment.MiddleLeft;

            // The icon is optional. A missing file is skipped and any load error is swallowed by
            // the empty catch, leaving only the title text.
            try
            {
                string iconPath = Path.Combine(Path.Combine(Application.StartupPath, "Icons"), "icon_lapkaskeluar.png");
                if (File.Exists(iconPath))
                {
                    // The image loaded from the file is disposed when the using block ends, so the
                    // label keeps a 38x38 Bitmap copy instead. The previous icon is disposed only
                    // after the new one is assigned, so the label never holds a disposed image
                    // when this runs again on activation.
                    using (Image sumberIcon = Image.FromFile(iconPath))
                    {
                        Image iconLama = lblJudul.Image;
                        lblJudul.Image = new Bitmap(sumberIcon, 38, 38);
                        if (iconLama != null) iconLama.Dispose();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Order matters here: the columns must exist before LoadDataLaporan adds rows by position,
        /// the store name must be read before any title is built, and the category list must be
        /// filled before the first query reads its selection.
        /// </summary>
        private void Frm_LaporanKasKeluar_Load(object sender, EventArgs e)
        {
            SetupGridAesthetic();
            AmbilNamaToko();
            LoadComboBoxes();

            dtpAwal.Format = DateTimePickerFormat.Custom;
            dtpAwal.CustomFormat = "dd MMM yyyy";
            dtpAkhir.Format = DateTimePickerFormat.Custom;
            dtpAkhir.CustomFormat = "dd MMM yyyy";

            // The default period runs from the first day of the current month through today. If a
            // picker already holds the assigned value, no ValueChanged event is raised, and the
            // explicit LoadDataLaporan below still fills the grid.
            dtpAwal.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtpAkhir.Value = DateTime.Now.Date;

            LoadDataLaporan();
            KunciWarnaHeader();
        }

        /// <summary>
        /// Reads only the first SettingToko row; any database error keeps the default name.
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
        /// Rebuilds the category list from the distinct non-null OUT categories in ascending order,
        /// after the "SEMUA KATEGORI" entry. If the query throws, index 0 is never selected, so
        /// SelectedItem stays null, and GetKasKeluarData then treats that as all categories.
        /// </summary>
        private void LoadComboBoxes()
        {
            cmbKategori.Items.Clear();
            cmbKategori.Items.Add("SEMUA KATEGORI");
            try
            {
                DataTable dt = DatabaseHelper.ExecuteQuery("SELECT DISTINCT Kategori FROM CashBook WHERE Tipe = 'OUT' AND Kategori IS NOT NULL ORDER BY Kategori ASC", null);
                foreach (DataRow row in dt.Rows) cmbKategori.Items.Add(row[0].ToString());
                if (cmbKategori.Items.Count > 0) cmbKategori.SelectedIndex = 0;
            }
            catch { }
        }

        /// <summary>
        /// Replaces the designer columns with five unbound text columns whose order matches the
        /// values passed to Rows.Add in LoadDataLaporan. It also overrides the designer header font
        /// and alignment and raises the row height from 38 to 40.
        /// </summary>
        private void SetupGridAesthetic()
        {
            dgvLaporan.Columns.Clear();
            dgvLaporan.AutoGenerateColumns = false;
            dgvLaporan.AllowUserToAddRows = false;
            dgvLaporan.ReadOnly = true;
            dgvLaporan.BackgroundColor = Color.White;
            dgvLaporan.BorderStyle = BorderStyle.None;

            dgvLaporan.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dgvLaporan.EnableHeadersVisualStyles = false;
            dgvLaporan.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;

            dgvLaporan.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56);
            dgvLaporan.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgvLaporan.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Bold);
            dgvLaporan.ColumnHeadersHeight = 50;
            dgvLaporan.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvLaporan.RowHeadersVisible = false;
            dgvLaporan.RowTemplate.Height = 40;
            dgvLaporan.DefaultCellStyle.Font = new Font("Segoe UI", 10F);
            dgvLaporan.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(248, 249, 250);
            dgvLaporan.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            dgvLaporan.Columns.Add("Tanggal", "Tanggal"); dgvLaporan.Columns["Tanggal"].Width = 160; dgvLaporan.Columns["Tanggal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvLaporan.Columns.Add("NoBukti", "No Bukti"); dgvLaporan.Columns["NoBukti"].Width = 160; dgvLaporan.Columns["NoBukti"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvLaporan.Columns.Add("Kategori", "Kategori"); dgvLaporan.Columns["Kategori"].Width = 200;
            dgvLaporan.Columns.Add("Keterangan", "Keterangan"); dgvLaporan.Columns["Keterangan"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // Only Keterangan uses Fill, so it takes whatever width is left after the fixed
            // 160+160+200+180 = 700 pixels.
            dgvLaporan.Columns.Add("Nominal", "Nominal (Rp)"); dgvLaporan.Columns["Nominal"].Width = 180; dgvLaporan.Columns["Nominal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; dgvLaporan.Columns["Nominal"].DefaultCellStyle.Font = new Font("Segoe UI", 10.5f, FontStyle.Bold);
        }

        /// <summary>
        /// Builds the report query from the current filters and returns the rows ordered by
        /// Tanggal. The date bounds are formatted with the invariant culture as the picked day at
        /// 00:00:00 and at 23:59:59, so BETWEEN includes both end days in full, and the time part
        /// of the picker values is ignored.
        /// </summary>
        private DataTable GetKasKeluarData()
        {
            string tglAwal = dtpAwal.Value.ToString("yyyy-MM-dd 00:00:00", CultureInfo.InvariantCulture);
            string tglAkhir = dtpAkhir.Value.ToString("yyyy-MM-dd 23:59:59", CultureInfo.InvariantCulture);
            // Single quotes are doubled in the search text, and in the category below, before
            // either is placed inside a SQL string literal.
            string kataKunci = txtCari.Text.Trim().Replace("'", "''");
            string kategoriDipilih = cmbKategori.SelectedItem?.ToString() ?? "SEMUA KATEGORI";

            // COALESCE turns a null NomorBukti into "-" and a null Kategori into "LAIN-LAIN".
            // Callers can therefore call ToString and ToUpper on these columns without null
            // checks.
            string q = $@"
                SELECT 
                    Tanggal, 
                    COALESCE(NomorBukti, '-') AS NoBukti, 
                    COALESCE(Kategori, 'LAIN-LAIN') AS Kategori, 
                    Keterangan, 
                    Nominal 
                FROM CashBook 
                WHERE Tipe = 'OUT' AND Tanggal BETWEEN '{tglAwal}' AND '{tglAkhir}' ";

            // Selecting the sentinel entry adds no category condition at all.
            if (kategoriDipilih != "SEMUA KATEGORI")
            {
                q += $" AND Kategori = '{kategoriDipilih.Replace("'", "''")}' ";
            }

            // ILIKE matches case-insensitively, and the search text may appear anywhere in
            // NomorBukti (a null value is treated as empty) or in Keterangan.
            if (!string.IsNullOrEmpty(kataKunci))
            {
                q += $" AND (COALESCE(NomorBukti, '') ILIKE '%{kataKunci}%' OR Keterangan ILIKE '%{kataKunci}%') ";
            }

            q += " ORDER BY Tanggal ASC";

            return DatabaseHelper.ExecuteQuery(q, null);
        }

        /// <summary>
        /// Refreshes the grid and cards from a single query. Every row is added to the grand total
        /// and to exactly one of three buckets, so the purchase, operating and other cards add up
        /// to the total card, apart from display rounding.
        /// </summary>
        private void LoadDataLaporan()
        {
            DataTable dt = GetKasKeluarData();
            dgvLaporan.Rows.Clear();

            int totalTrx = 0;
            double totalPembelian = 0, totalOperasional = 0, totalLainLain = 0, totalSemua = 0;

            foreach (DataRow row in dt.Rows)
            {
                double nominal = Convert.ToDouble(row["Nominal"]);
                string kat = row["Kategori"].ToString().ToUpper();
                string noBukti = row["NoBukti"].ToString().ToUpper();

                totalTrx++;
                totalSemua += nominal;

                // The first match wins, and the tests run on upper-cased text. A category
                // containing PEMBELIAN, or a receipt number starting with "BKK-", counts as a
                // purchase even if the category also names a cost, so "BIAYA PEMBELIAN" goes to
                // purchases. "GAJI KARYAWAN" matches GAJI and goes to operating costs, and
                // anything else, including the "LAIN-LAIN" default, goes to other.
                if (kat.Contains("PEMBELIAN") || noBukti.StartsWith("BKK-"))
                    totalPembelian += nominal;
                else if (kat.Contains("OPERASIONAL") || kat.Contains("BIAYA") || kat.Contains("GAJI") || kat.Contains("LISTRIK"))
                    totalOperasional += nominal;
                else
                    totalLainLain += nominal;

                // Nominal is stored in the cell as a double, which DgvLaporan_CellPainting
                // converts back and formats itself; the date is stored as preformatted text.
                dgvLaporan.Rows.Add(
                    Convert.ToDateTime(row["Tanggal"]).ToString("dd-MMM-yyyy HH:mm"),
                    row["NoBukti"], row["Kategori"], row["Keterangan"], nominal
                );
            }

            // The cards use id-ID grouping, so 1250000 is shown as "Rp 1.250.000".
            dgvLaporan.ClearSelection();
            lblVal1.Text = totalTrx + " Trx";
            lblVal2.Text = "Rp " + totalPembelian.ToString("N0", CultureInfo.GetCultureInfo("id-ID"));
            lblVal3.Text = "Rp " + totalOperasional.ToString("N0", CultureInfo.GetCultureInfo("id-ID"));
            lblVal4.Text = "Rp " + totalLainLain.ToString("N0", CultureInfo.GetCultureInfo("id-ID"));
            lblVal5.Text = "Rp " + totalSemua.ToString("N0", CultureInfo.GetCultureInfo("id-ID"));
        }

        /// <summary>
        /// Takes over drawing for two kinds of cells and leaves all others to the grid. Header
        /// cells get the default background and text plus a short white divider on their right
        /// edge, inset 10 pixels at top and bottom and left off the last column. Setting Handled
        /// stops the grid from painting over this.
        /// </summary>
        private void DgvLaporan_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                e.PaintBackground(e.CellBounds, true);
                e.PaintContent(e.CellBounds);

                if (e.ColumnIndex < dgvLaporan.Columns.Count - 1)
                {
                    using (Pen whitePen = new Pen(Color.White, 1f))
                        e.Graphics.DrawLine(whitePen, e.CellBounds.Right - 1, e.CellBounds.Top + 10, e.CellBounds.Right - 1, e.CellBounds.Bottom - 10);
                }
                e.Handled = true;
            }
            else if (e.RowIndex >= 0 && dgvLaporan.Columns[e.ColumnIndex].Name == "Nominal" && e.Value != null)
            {
                e.PaintBackground(e.CellBounds, true);
                double val = Convert.ToDouble(e.Value);
                string valStr = val.ToString("N0");

                Rectangle rcRp = new Rectangle(e.CellBounds.X + 5, e.CellBounds.Y, 30, e.CellBounds.Height);
                Rectangle rcVal = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 10, e.CellBounds.Height);
                Color cRed = Color.FromArgb(231, 76, 60);

                TextRenderer.DrawText(e.Graphics, "Rp", e.CellStyle.Font, rcRp, cRed, TextFormatFlags.VerticalCenter);
                TextRenderer.DrawText(e.Graphics, valStr, new Font(e.CellStyle.Font, FontStyle.Bold), rcVal, cRed, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Formats both picker dates with Indonesian month names in upper case, giving "PERIODE : D
        /// MONTH YYYY s/d D MONTH YYYY". The Excel, PDF, print and share outputs all use this text.
        /// </summary>
        private string GetPeriodeText()
        {
            string aw = dtpAwal.Value.ToString("d MMMM yyyy", new CultureInfo("id-ID")).ToUpper();
            string ak = dtpAkhir.Value.ToString("d MMMM yyyy", new CultureInfo("id-ID")).ToUpper();
            return $"PERIODE : {aw} s/d {ak}";
        }

        /// <summary>
        /// Builds the suggested file name from the store name with spaces removed (for example
        /// "APOTEK CONTOH" becomes "APOTEKCONTOH"), both dates as day-month-two-digit-year, and the
        /// given extension including its dot.
        /// </summary>
        private string GenerateNamaFile(string formatExt)
        {
            string namaTokoBersih = namaTokoDinamis.Replace(" ", "");
            string tglMulai = dtpAwal.Value.ToString("d-M-yy");
            string tglSelesai = dtpAkhir.Value.ToString("d-M-yy");
            return $"Lap_KasKeluar_{namaTokoBersih}_{tglMulai}_sd_{tglSelesai}{formatExt}";
        }

        /// <summary>
        /// Queries again with the current filters instead of reading the grid, so the file matches
        /// what a reload would show. An empty result stops with a message before the save dialog
        /// opens.
        /// </summary>
        private void BtnExcel_Click(object sender, EventArgs e)
        {
            DataTable dt = GetKasKeluarData();
            if (dt.Rows.Count == 0) { MessageBox.Show("Tidak ada data untuk diexport!"); return; }

            SaveFileDialog sfd = new SaveFileDialog { Filter = "Excel Workbook|*.xlsx", FileName = GenerateNamaFile(".xlsx") };
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    using (var wb = new ClosedXML.Excel.XLWorkbook())
                    {
                        var ws = wb.Worksheets.Add("Laporan Kas Keluar");
                        // Rows 1 and 2 hold the title and the period, each merged across columns A
                        // to F. Row 3 stays blank, and the header goes in row 4.
                        ws.Cell(1, 1).Value = "LAPORAN KAS KELUAR (" + namaTokoDinamis + ")"; ws.Range(1, 1, 1, 6).Merge().Style.Font.SetBold().Alignment.SetHorizontal(ClosedXML.Excel.XLAlignmentHorizontalValues.Center);
                        ws.Cell(2, 1).Value = GetPeriodeText(); ws.Range(2, 1, 2, 6).Merge().Style.Font.SetBold().Alignment.SetHorizontal(ClosedXML.Excel.XLAlignmentHorizontalValues.Center);

                        int r = 4;
                        string[] hdrs = { "NO", "TANGGAL", "NO BUKTI", "KATEGORI", "KETERANGAN", "NOMINAL (Rp)" };
                        for (int i = 0; i < hdrs.Length; i++) ws.Cell(r, i + 1).Value = hdrs[i];

                        ws.Range(r, 1, r, 6).Style.Font.SetBold().Alignment.SetHorizontal(ClosedXML.Excel.XLAlignmentHorizontalValues.Center).Alignment.SetVertical(ClosedXML.Excel.XLAlignmentVerticalValues.Center).Fill.SetBackgroundColor(ClosedXML.Excel.XLColor.LightGray);
                        ws.Range(r, 1, r, 6).Style.Border.SetOutsideBorder(ClosedXML.Excel.XLBorderStyleValues.Thin).Border.SetInsideBorder(ClosedXML.Excel.XLBorderStyleValues.Thin);

                        // Data starts at row 5, and r ends one past the last data row. With 3
                        // rows, the data fills rows 5 to 7 and the total goes in row 8.
                        r++;
                        int no = 1;
                        double totalKasKeluarKeseluruhan = 0;

                        foreach (DataRow rw in dt.Rows)
                        {
                            double nominal = Convert.ToDouble(rw["Nominal"]);
                            totalKasKeluarKeseluruhan += nominal;

                            ws.Cell(r, 1).Value = no++; ws.Cell(r, 1).Style.Alignment.SetHorizontal(ClosedXML.Excel.XLAlignmentHorizontalValues.Center);
                            ws.Cell(r, 2).Value = Convert.ToDateTime(rw["Tanggal"]).ToString("dd-MM-yyyy HH:mm"); ws.Cell(r, 2).Style.Alignment.SetHorizontal(ClosedXML.Excel.XLAlignmentHorizontalValues.Center);
                            ws.Cell(r, 3).Value = rw["NoBukti"].ToString(); ws.Cell(r, 3).Style.Alignment.SetHorizontal(ClosedXML.Excel.XLAlignmentHorizontalValues.Center);
                            ws.Cell(r, 4).Value = rw["Kategori"].ToString();
                            ws.Cell(r, 5).Value = rw["Keterangan"].ToString();
                            // Amounts stay numeric, shown with an accounting-style Rp format, so
                            // the sheet can still calculate with them.
                            ws.Cell(r, 6).Value = nominal; ws.Cell(r, 6).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-"; ws.Cell(r, 6).Style.Font.FontColor = ClosedXML.Excel.XLColor.Red;
                            r++;
                        }

                        ws.Range(r, 1, r, 5).Merge().Value = "TOTAL KAS KELUAR KESELURUHAN";
                        ws.Cell(r, 6).Value = totalKasKeluarKeseluruhan; ws.Cell(r, 6).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-"; ws.Cell(r, 6).Style.Font.FontColor = ClosedXML.Excel.XLColor.DarkRed;
                        ws.Range(r, 1, r, 6).Style.Font.SetBold().Fill.SetBackgroundColor(ClosedXML.Excel.XLColor.LightGray);

                        // Borders and vertical centring cover everything from the header row
                        // through the total row. AdjustToContents runs last so the column widths
                        // account for all the text.
                        ws.Range(4, 1, r, 6).Style.Border.SetOutsideBorder(ClosedXML.Excel.XLBorderStyleValues.Thin).Border.SetInsideBorder(ClosedXML.Excel.XLBorderStyleValues.Thin);
                        ws.Range(4, 1, r, 6).Style.Alignment.SetVertical(ClosedXML.Excel.XLAlignmentVerticalValues.Center);
                        ws.Columns().AdjustToContents();
                        // The workbook is saved inside the using block, and the saved file is then
                        // opened with the system's default handler. Any error while building,
                        // saving or opening is shown in a message box.
                        wb.SaveAs(sfd.FileName);
                    }
                    MessageBox.Show("Sukses Export ke Excel!", "Berhasil", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Process.Start(sfd.FileName);
                }
                catch (Exception ex) { MessageBox.Show("Error Excel: " + ex.Message, "Error"); }
            }
        }

        /// <summary>
        /// Writes the same filtered rows to a landscape A4 PDF; an empty result returns without a
        /// message. The relative widths 1:2.5:3:3:5:2.5 sum to 17, so NO gets 1/17 of the table
        /// width and KETERANGAN gets 5/17.
        /// </summary>
        private void BtnPdf_Click(object sender, EventArgs e)
        {
            DataTable dt = GetKasKeluarData(); if (dt.Rows.Count == 0) return;
            SaveFileDialog sfd = new SaveFileDialog { Filter = "PDF Document|*.pdf", FileName = GenerateNamaFile(".pdf") };
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Document doc = new Document(PageSize.A4.Rotate(), 20f, 20f, 30f, 30f);
                    PdfWriter.GetInstance(doc, new FileStream(sfd.FileName, FileMode.Create)); doc.Open();
                    Paragraph p = new Paragraph("LAPORAN KAS KELUAR (" + namaTokoDinamis + ")", FontFactory.GetFont("Helvetica-Bold", 14)) { Alignment = Element.ALIGN_CENTER }; doc.Add(p);
                    Paragraph sub = new Paragraph(GetPeriodeText() + "\n\n", FontFactory.GetFont("Helvetica-Bold", 12)) { Alignment = Element.ALIGN_CENTER }; doc.Add(sub);

                    PdfPTable pt = new PdfPTable(6) { WidthPercentage = 100 }; pt.SetWidths(new float[] { 1f, 2.5f, 3f, 3f, 5f, 2.5f });
                    iTextSharp.text.Font fH = FontFactory.GetFont("Helvetica-Bold", 8), fB = FontFactory.GetFont("Helvetica", 8);
                    // HorizontalAlignment 1 centres and 2 right-aligns, matching iTextSharp's
                    // Element.ALIGN_CENTER and ALIGN_RIGHT values.
                    foreach (string c in new[] { "NO", "TANGGAL", "NO BUKTI", "KATEGORI", "KETERANGAN", "NOMINAL (Rp)" }) { pt.AddCell(new PdfPCell(new Phrase(c, fH)) { BackgroundColor = BaseColor.LIGHT_GRAY, HorizontalAlignment = 1, VerticalAlignment = Element.ALIGN_MIDDLE, Padding = 6f }); }

                    int no = 1; double grandCashOut = 0;

                    foreach (DataRow r in dt.Rows)
                    {
                        double nom = Convert.ToDouble(r["Nominal"]);
                        grandCashOut += nom;

                        pt.AddCell(new PdfPCell(new Phrase((no++).ToString(), fB)) { HorizontalAlignment = 1 });
                        pt.AddCell(new PdfPCell(new Phrase(Convert.ToDateTime(r["Tanggal"]).ToString("dd-MMM-yy HH:mm"), fB)) { HorizontalAlignment = 1 });
                        pt.AddCell(new PdfPCell(new Phrase(r["NoBukti"].ToString(), fB)) { HorizontalAlignment = 1 });
                        pt.AddCell(new PdfPCell(new Phrase(r["Kategori"].ToString(), fB)));
                        pt.AddCell(new PdfPCell(new Phrase(r["Keterangan"].ToString(), fB)));
                        pt.AddCell(new PdfPCell(new Phrase(nom.ToString("N0"), fB)) { HorizontalAlignment = 2 });
                    }

                    // The label cell spans the first five columns so that the sum lands under
                    // NOMINAL.
                    pt.AddCell(new PdfPCell(new Phrase("TOTAL KAS KELUAR KESELURUHAN (Rp)", fH)) { Colspan = 5, HorizontalAlignment = 2, BackgroundColor = BaseColor.LIGHT_GRAY, Padding = 6f });
                    pt.AddCell(new PdfPCell(new Phrase(grandCashOut.ToString("N0"), fH)) { HorizontalAlignment = 2, BackgroundColor = BaseColor.LIGHT_GRAY, Padding = 6f });

                    doc.Add(pt);
                    Paragraph footer = new Paragraph("\nDicetak tanggal: " + DateTime.Now.ToString("dd MMMM yyyy HH:mm", new CultureInfo("id-ID")), FontFactory.GetFont("Helvetica-Oblique", 8));
                    doc.Add(footer);
                    // Close finishes the PDF and releases the output stream, so it has to come
                    // before the saved file is opened.
                    doc.Close();
                    Process.Start(sfd.FileName);
                }
                catch (Exception ex) { MessageBox.Show("Error PDF: " + ex.Message, "Error"); }
            }
        }

        /// <summary>
        /// Takes a snapshot of the filtered rows for a print run and totals their Nominal. The
        /// preview and print buttons stop when the list is empty, so FormatKertasPrint always has
        /// at least one row.
        /// </summary>
        private void PreparePrintData()
        {
            printDataList = GetKasKeluarData().AsEnumerable().ToList();
            if (printDataList.Count == 0) return;
            totalKasKeluarPrint = printDataList.Sum(r => Convert.ToDouble(r["Nominal"]));
        }

        /// <summary>
        /// Draws one page per call and sets HasMorePages when content remains. State between calls
        /// lives in the print fields, so the required order is BeginPrint (ResetPrintEngine)
        /// followed by repeated PrintPage calls.
        /// </summary>
        private void FormatKertasPrint(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            Font boldF = new Font("Segoe UI", 12, FontStyle.Bold), headF = new Font("Segoe UI", 8.5f, FontStyle.Bold), textF = new Font("Segoe UI", 8.5f);
            StringFormat cF = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };
            StringFormat lF = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };
            StringFormat rF = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };

            // The six column widths below sum to 1115 (40+120+150+180+475+150), and startX centres
            // that width on the page.
            int pageContentWidth = 1115; int startX = (e.PageBounds.Width - pageContentWidth) / 2; int startY = 40;

            // Pre-counts the pages by replaying the row loop's layout: the header ends at y 135
            // (40 + 60 + 35) and each row adds 25. With MarginBounds.Bottom at 750, a break comes
            // when y passes 710, that is after every 24 rows, and the last row never starts a new
            // page. A final y past Bottom - 65 means the total row needs its own page: 20 rows end
            // at 635 and fit on one page, while 24 rows end at 735 and push the total to page 2.
            if (printTotalPages == 0)
            {
                int tempY = 135; printTotalPages = 1;
                for (int i = 0; i < printDataList.Count; i++)
                {
                    tempY += 25;
                    if (tempY > e.MarginBounds.Bottom - 40 && i < printDataList.Count - 1) { printTotalPages++; tempY = 135; }
                }
                if (tempY > e.MarginBounds.Bottom - 65) printTotalPages++;
            }

            // The title, period and column header repeat on every page, which is why each page's
            // rows start at y 135.
            g.DrawString("LAPORAN KAS KELUAR (" + namaTokoDinamis + ")", boldF, Brushes.Black, e.PageBounds.Width / 2, startY, cF);
            g.DrawString(GetPeriodeText(), boldF, Brushes.Black, e.PageBounds.Width / 2, startY + 25, cF);
            startY += 60;

            int[] widths = { 40, 120, 150, 180, 475, 150 };
            string[] hdrs = { "NO", "TANGGAL", "NO BUKTI", "KATEGORI", "KETERANGAN", "NOMINAL (RP)" };

            g.FillRectangle(Brushes.LightGray, startX, startY, pageContentWidth, 35);
            int cX = startX;
            for (int i = 0; i < hdrs.Length; i++)
            {
                g.DrawRectangle(Pens.Black, cX, startY, widths[i], 35);
                g.DrawString(hdrs[i], headF, Brushes.Black, new RectangleF(cX, startY, widths[i], 35), cF);
                cX += widths[i];
            }
            startY += 35;

            // Continues from printCurrentRowIndex. The NO column shows index + 1, so numbering
            // carries on across pages.
            while (printCurrentRowIndex < printDataList.Count)
            {
                DataRow r = printDataList[printCurrentRowIndex];
                cX = startX;
                string[] v = { (printCurrentRowIndex + 1).ToString(), Convert.ToDateTime(r["Tanggal"]).ToString("dd-MM-yy HH:mm"), r["NoBukti"].ToString(), r["Kategori"].ToString(), r["Keterangan"].ToString(), Convert.ToDouble(r["Nominal"]).ToString("N0") };

                for (int i = 0; i < 6; i++)
                {
                    g.DrawRectangle(Pens.Black, cX, startY, widths[i], 25);
                    StringFormat f = lF;
                    // NO, TANGGAL and NO BUKTI are centred, NOMINAL is right-aligned and the rest
                    // are left-aligned. Text is inset 3 pixels on each side and kept to one line,
                    // cut with an ellipsis.
                    if (i == 0 || i == 1 || i == 2) f = cF; else if (i == 5) f = rF;
                    g.DrawString(v[i], textF, Brushes.Black, new RectangleF(cX + 3, startY, widths[i] - 6, 25), f);
                    cX += widths[i];
                }
                printCurrentRowIndex++; startY += 25;

                // Breaks the page after the row that pushes y past Bottom - 40, but only while
                // rows remain. The footer with the print time and the page count is drawn before
                // returning.
                if (startY > e.MarginBounds.Bottom - 40 && printCurrentRowIndex < printDataList.Count)
                {
                    g.DrawString("Dicetak tanggal: " + DateTime.Now.ToString("dd MMMM yyyy HH:mm", new CultureInfo("id-ID")), textF, Brushes.Gray, startX, e.PageBounds.Height - 30);
                    g.DrawString($"Page {printPageNumber} of {printTotalPages}", textF, Brushes.Gray, new RectangleF(startX, e.PageBounds.Height - 30, pageContentWidth, 20), new StringFormat { Alignment = StringAlignment.Far });
                    printPageNumber++; e.HasMorePages = true; return;
                }
            }

            // Reached once all rows are drawn. If less than 65 pixels remain above the bottom
            // margin, the total row moves to a fresh page, which then shows only the titles, the
            // header and the total.
            if (printCurrentRowIndex >= printDataList.Count && !isSummaryPrinted)
            {
                if (startY > e.MarginBounds.Bottom - 65)
                {
                    g.DrawString("Dicetak tanggal: " + DateTime.Now.ToString("dd MMMM yyyy HH:mm", new CultureInfo("id-ID")), textF, Brushes.Gray, startX, e.PageBounds.Height - 30);
                    g.DrawString($"Page {printPageNumber} of {printTotalPages}", textF, Brushes.Gray, new RectangleF(startX, e.PageBounds.Height - 30, pageContentWidth, 20), new StringFormat { Alignment = StringAlignment.Far });
                    printPageNumber++; e.HasMorePages = true; return;
                }

                g.FillRectangle(Brushes.LightGray, startX, startY, pageContentWidth, 30);
                g.DrawRectangle(Pens.Black, startX, startY, pageContentWidth, 30);

                // The label spans the first five widths (965 pixels), right-aligned, and the
                // amount sits in the NOMINAL column starting at startX + 965.
                g.DrawString("TOTAL KAS KELUAR KESELURUHAN (RP)", headF, Brushes.Black, new RectangleF(startX, startY, widths.Take(5).Sum(), 30), rF);

                int totX = startX + widths.Take(5).Sum();
                g.DrawRectangle(Pens.Black, totX, startY, widths[5], 30);
                g.DrawString(totalKasKeluarPrint.ToString("N0"), headF, Brushes.Black, new RectangleF(totX, startY, widths[5] - 3, 30), rF);

                isSummaryPrinted = true;
                g.DrawString("Dicetak tanggal: " + DateTime.Now.ToString("dd MMMM yyyy HH:mm", new CultureInfo("id-ID")), textF, Brushes.Gray, startX, e.PageBounds.Height - 30);
                g.DrawString($"Page {printPageNumber} of {printTotalPages}", textF, Brushes.Gray, new RectangleF(startX, e.PageBounds.Height - 30, pageContentWidth, 20), new StringFormat { Alignment = StringAlignment.Far });
                e.HasMorePages = false;
            }
        }

        /// <summary>
        /// Attached to BeginPrint, so every run, whether a preview render or a real print, starts
        /// at row 0 and page 1, recounts the pages and draws the total again. printDataList and its
        /// total are left as PreparePrintData set them.
        /// </summary>
        private void ResetPrintEngine(object sender, PrintEventArgs e)
        {
            printCurrentRowIndex = 0; printPageNumber = 1; printTotalPages = 0; isSummaryPrinted = false;
        }

        /// <summary>
        /// Preview and print share the same landscape PrintDocument setup. The preview dialog opens
        /// maximised, so its width and height apply only when it is restored.
        /// </summary>
        private void BtnPreview_Click(object sender, EventArgs e)
        {
            PreparePrintData(); if (printDataList == null || printDataList.Count == 0) return;
            PrintDocument pd = new PrintDocument(); pd.DefaultPageSettings.Landscape = true;
            pd.BeginPrint += ResetPrintEngine; pd.PrintPage += FormatKertasPrint;
            new PrintPreviewDialog { Document = pd, Width = 1100, Height = 700, WindowState = FormWindowState.Maximized }.ShowDialog();
        }

        private void BtnCetak_Click(object sender, EventArgs e)
        {
            PreparePrintData(); if (printDataList == null || printDataList.Count == 0) return;
            PrintDocument pd = new PrintDocument(); pd.DefaultPageSettings.Landscape = true;
            pd.BeginPrint += ResetPrintEngine; pd.PrintPage += FormatKertasPrint;
            // Printing starts only when the dialog is confirmed, using the printer and settings
            // chosen there.
            PrintDialog dlg = new PrintDialog { Document = pd }; if (dlg.ShowDialog() == DialogResult.OK) pd.Print();
        }

        /// <summary>
        /// Sends only the period and the total text from lblVal5, so it reflects the last grid load
        /// rather than a new query, and it does nothing when the grid has no rows. The message is
        /// URL-escaped into a share link, which the shell opens with its default handler.
        /// </summary>
        private void BtnWhatsApp_Click(object sender, EventArgs e)
        {
            if (dgvLaporan.Rows.Count == 0) return;
            StringBuilder sb = new StringBuilder();
            sb.AppendLine($"*LAPORAN KAS KELUAR {namaTokoDinamis}*");
            sb.AppendLine($"{GetPeriodeText()}");
            sb.AppendLine("-----------------------------------");
            sb.AppendLine($"*TOTAL KAS KELUAR: {lblVal5.Text}*");
            sb.AppendLine("-----------------------------------");
            Process.Start(new ProcessStartInfo($"https://wa.me/?text={Uri.EscapeDataString(sb.ToString())}") { UseShellExecute = true });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree: a background panel holds a four-row table for the filter card
        /// (100 px), the five metric cards (81 px), the grid (the remaining height) and the footer
        /// buttons (65 px). Some values set here are replaced at runtime: SetupGridAesthetic
        /// rebuilds the grid columns and header style, KunciWarnaHeader resets the colours and the
        /// title, and Load sets the date formats again.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            pnlMainBackground = new Panel();
            tlpMain = new TableLayoutPanel();
            mcFilter = new MaterialCard();
            tlpFilter = new TableLayoutPanel();
            lblJudul = new Label();
            pnlTanggalContainer = new Panel();
            tlpTanggalSub = new TableLayoutPanel();
            dtpAwal = new DateTimePicker();
            lblSampai = new Label();
            dtpAkhir = new DateTimePicker();
            cmbKategori = new ComboBox();
            txtCari = new TextBox();
            pnlMetrics = new Panel();
            tlpCards = new TableLayoutPanel();
            pnlCard1_Container = new Panel();
            mcCard1 = new MaterialCard();
            lblVal1 = new Label();
            lblTit1 = new Label();
            pnlCard2_Container = new Panel();
            mcCard2 = new MaterialCard();
            lblVal2 = new Label();
            lblTit2 = new Label();
            pnlCard3_Container = new Panel();
            mcCard3 = new MaterialCard();
            lblVal3 = new Label();
            lblTit3 = new Label();
            pnlCard4_Container = new Panel();
            mcCard4 = new MaterialCard();
            lblVal4 = new Label();
            lblTit4 = new Label();
            pnlCard5_Container = new Panel();
            mcCard5 = new MaterialCard();
            lblVal5 = new Label();
            lblTit5 = new Label();
            mcGrid = new MaterialCard();
            dgvLaporan = new DataGridView();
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
            pnlTanggalContainer.SuspendLayout();
            tlpTanggalSub.SuspendLayout();
            pnlMetrics.SuspendLayout();
            tlpCards.SuspendLayout();
            pnlCard1_Container.SuspendLayout();
            mcCard1.SuspendLayout();
            pnlCard2_Container.SuspendLayout();
            mcCard2.SuspendLayout();
            pnlCard3_Container.SuspendLayout();
            mcCard3.SuspendLayout();
            pnlCard4_Container.SuspendLayout();
            mcCard4.SuspendLayout();
            pnlCard5_Container.SuspendLayout();
            mcCard5.SuspendLayout();
            mcGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvLaporan).BeginInit();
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
            pnlMainBackground.Size = new Size(1012, 640);
            pnlMainBackground.TabIndex = 0;
            // 
            // tlpMain
            // 
            tlpMain.ColumnCount = 1;
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMain.Controls.Add(mcFilter, 0, 0);
            tlpMain.Controls.Add(pnlMetrics, 0, 1);
            tlpMain.Controls.Add(mcGrid, 0, 2);
            tlpMain.Controls.Add(pnlFooter, 0, 3);
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Location = new Point(8, 10);
            tlpMain.Margin = new Padding(2);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 4;
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 81F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 65F));
            tlpMain.Size = new Size(996, 620);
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
            mcFilter.Size = new Size(968, 45);
            mcFilter.TabIndex = 0;
            // 
            // tlpFilter
            // 
            tlpFilter.ColumnCount = 4;
            tlpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 380F));
            tlpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 350F));
            tlpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180F));
            tlpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpFilter.Controls.Add(lblJudul, 0, 0);
            tlpFilter.Controls.Add(pnlTanggalContainer, 1, 0);
            tlpFilter.Controls.Add(cmbKategori, 2, 0);
            tlpFilter.Controls.Add(txtCari, 3, 0);
            tlpFilter.Dock = DockStyle.Fill;
            tlpFilter.Location = new Point(8, 9);
            tlpFilter.Name = "tlpFilter";
            tlpFilter.RowCount = 1;
            tlpFilter.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpFilter.Size = new Size(952, 27);
            tlpFilter.TabIndex = 0;
            // 
            // lblJudul
            // 
            lblJudul.Dock = DockStyle.Fill;
            lblJudul.Font = new Font("Roboto", 13.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblJudul.ForeColor = Color.FromArgb(31, 41, 55);
            lblJudul.Location = new Point(15, 0);
            lblJudul.Margin = new Padding(15, 0, 0, 0);
            lblJudul.Name = "lblJudul";
            lblJudul.Size = new Size(365, 27);
            lblJudul.TabIndex = 0;
            lblJudul.Text = "            LAPORAN KAS KELUAR";
            lblJudul.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlTanggalContainer
            // 
            pnlTanggalContainer.Controls.Add(tlpTanggalSub);
            pnlTanggalContainer.Dock = DockStyle.Fill;
            pnlTanggalContainer.Location = new Point(380, 0);
            pnlTanggalContainer.Margin = new Padding(0);
            pnlTanggalContainer.Name = "pnlTanggalContainer";
            pnlTanggalContainer.Padding = new Padding(4, 0, 4, 0);
            pnlTanggalContainer.Size = new Size(350, 27);
            pnlTanggalContainer.TabIndex = 1;
            // 
            // tlpTanggalSub
            // 
            tlpTanggalSub.ColumnCount = 3;
            tlpTanggalSub.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpTanggalSub.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 15F));
            tlpTanggalSub.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpTanggalSub.Controls.Add(dtpAwal, 0, 0);
            tlpTanggalSub.Controls.Add(lblSampai, 1, 0);
            tlpTanggalSub.Controls.Add(dtpAkhir, 2, 0);
            tlpTanggalSub.Dock = DockStyle.Fill;
            tlpTanggalSub.Location = new Point(4, 0);
            tlpTanggalSub.Margin = new Padding(2);
            tlpTanggalSub.Name = "tlpTanggalSub";
            tlpTanggalSub.RowCount = 1;
            tlpTanggalSub.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpTanggalSub.Size = new Size(342, 27);
            tlpTanggalSub.TabIndex = 0;
            // 
            // dtpAwal
            // 
            dtpAwal.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            dtpAwal.CalendarFont = new Font("Segoe UI", 10F);
            dtpAwal.CustomFormat = "dd MMM yyyy";
            dtpAwal.Font = new Font("Segoe UI", 10F);
            dtpAwal.Format = DateTimePickerFormat.Custom;
            dtpAwal.Location = new Point(2, 2);
            dtpAwal.Margin = new Padding(2);
            dtpAwal.Name = "dtpAwal";
            dtpAwal.Size = new Size(159, 25);
            dtpAwal.TabIndex = 0;
            // 
            // lblSampai
            // 
            lblSampai.Dock = DockStyle.Fill;
            lblSampai.Font = new Font("Segoe UI", 11F, FontStyle.Bold);
            lblSampai.Location = new Point(165, 0);
            lblSampai.Margin = new Padding(2, 0, 2, 0);
            lblSampai.Name = "lblSampai";
            lblSampai.Size = new Size(11, 27);
            lblSampai.TabIndex = 1;
            lblSampai.Text = "-";
            lblSampai.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // dtpAkhir
            // 
            dtpAkhir.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            dtpAkhir.CalendarFont = new Font("Segoe UI", 10F);
            dtpAkhir.CustomFormat = "dd MMM yyyy";
            dtpAkhir.Font = new Font("Segoe UI", 10F);
            dtpAkhir.Format = DateTimePickerFormat.Custom;
            dtpAkhir.Location = new Point(180, 2);
            dtpAkhir.Margin = new Padding(2);
            dtpAkhir.Name = "dtpAkhir";
            dtpAkhir.Size = new Size(160, 25);
            dtpAkhir.TabIndex = 2;
            // 
            // cmbKategori
            // 
            cmbKategori.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cmbKategori.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbKategori.Font = new Font("Segoe UI", 10.5F);
            cmbKategori.FormattingEnabled = true;
            cmbKategori.Location = new Point(733, 14);
            cmbKategori.Margin = new Padding(3, 0, 10, 0);
            cmbKategori.Name = "cmbKategori";
            cmbKategori.Size = new Size(167, 27);
            cmbKategori.TabIndex = 2;
            // 
            // txtCari
            // 
            txtCari.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtCari.Font = new Font("Segoe UI", 10.5F);
            txtCari.Location = new Point(920, 14);
            txtCari.Margin = new Padding(10, 0, 25, 0);
            txtCari.Name = "txtCari";
            txtCari.Size = new Size(7, 26);
            txtCari.TabIndex = 3;
            // 
            // pnlMetrics
            // 
            pnlMetrics.Controls.Add(tlpCards);
            pnlMetrics.Dock = DockStyle.Fill;
            pnlMetrics.Location = new Point(0, 73);
            pnlMetrics.Margin = new Padding(0);
            pnlMetrics.Name = "pnlMetrics";
            pnlMetrics.Padding = new Padding(3, 4, 3, 4);
            pnlMetrics.Size = new Size(996, 81);
            pnlMetrics.TabIndex = 1;
            // 
            // tlpCards
            // 
            tlpCards.ColumnCount = 5;
            tlpCards.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tlpCards.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tlpCards.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tlpCards.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tlpCards.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tlpCards.Controls.Add(pnlCard1_Container, 0, 0);
            tlpCards.Controls.Add(pnlCard2_Container, 1, 0);
            tlpCards.Controls.Add(pnlCard3_Container, 2, 0);
            tlpCards.Controls.Add(pnlCard4_Container, 3, 0);
            tlpCards.Controls.Add(pnlCard5_Container, 4, 0);
            tlpCards.Dock = DockStyle.Fill;
            tlpCards.Location = new Point(3, 4);
            tlpCards.Margin = new Padding(0);
            tlpCards.Name = "tlpCards";
            tlpCards.RowCount = 1;
            tlpCards.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpCards.Size = new Size(990, 73);
            tlpCards.TabIndex = 0;
            // 
            // pnlCard1_Container
            // 
            pnlCard1_Container.Controls.Add(mcCard1);
            pnlCard1_Container.Dock = DockStyle.Fill;
            pnlCard1_Container.Location = new Point(2, 2);
            pnlCard1_Container.Margin = new Padding(2);
            pnlCard1_Container.Name = "pnlCard1_Container";
            pnlCard1_Container.Padding = new Padding(2);
            pnlCard1_Container.Size = new Size(194, 69);
            pnlCard1_Container.TabIndex = 0;
            // 
            // mcCard1
            // 
            mcCard1.BackColor = Color.FromArgb(255, 255, 255);
            mcCard1.Controls.Add(lblVal1);
            mcCard1.Controls.Add(lblTit1);
            mcCard1.Depth = 0;
            mcCard1.Dock = DockStyle.Fill;
            mcCard1.ForeColor = Color.FromArgb(222, 0, 0, 0);
            mcCard1.Location = new Point(2, 2);
            mcCard1.Margin = new Padding(4);
            mcCard1.MouseState = MaterialSkin.MouseState.HOVER;
            mcCard1.Name = "mcCard1";
            mcCard1.Padding = new Padding(4);
            mcCard1.Size = new Size(190, 65);
            mcCard1.TabIndex = 0;
            // 
            // lblVal1
            // 
            lblVal1.Dock = DockStyle.Fill;
            lblVal1.Font = new Font("Segoe UI", 20F, FontStyle.Bold);
            lblVal1.ForeColor = Color.FromArgb(52, 152, 219);
            lblVal1.Location = new Point(4, 27);
            lblVal1.Margin = new Padding(2, 0, 2, 0);
            lblVal1.Name = "lblVal1";
            lblVal1.Size = new Size(182, 34);
            lblVal1.TabIndex = 1;
            lblVal1.Text = "0 Trx";
            lblVal1.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblTit1
            // 
            lblTit1.Dock = DockStyle.Top;
            lblTit1.Font = new Font("Segoe UI", 10.5F, FontStyle.Bold);
            lblTit1.ForeColor = Color.DimGray;
            lblTit1.Location = new Point(4, 4);
            lblTit1.Margin = new Padding(2, 0, 2, 0);
            lblTit1.Name = "lblTit1";
            lblTit1.Size = new Size(182, 23);
            lblTit1.TabIndex = 0;
            lblTit1.Text = "TOTAL TRANSAKSI";
            lblTit1.TextAlign = ContentAlignment.BottomCenter;
            // 
            // pnlCard2_Container
            // 
            pnlCard2_Container.Controls.Add(mcCard2);
            pnlCard2_Container.Dock = DockStyle.Fill;
            pnlCard2_Container.Location = new Point(200, 2);
            pnlCard2_Container.Margin = new Padding(2);
            pnlCard2_Container.Name = "pnlCard2_Container";
            pnlCard2_Container.Padding = new Padding(2);
            pnlCard2_Container.Size = new Size(194, 69);
            pnlCard2_Container.TabIndex = 1;
            // 
            // mcCard2
            // 
            mcCard2.BackColor = Color.FromArgb(255, 255, 255);
            mcCard2.Controls.Add(lblVal2);
            mcCard2.Controls.Add(lblTit2);
            mcCard2.Depth = 0;
            mcCard2.Dock = DockStyle.Fill;
            mcCard2.ForeColor = Color.FromArgb(222, 0, 0, 0);
            mcCard2.Location = new Point(2, 2);
            mcCard2.Margin = new Padding(4);
            mcCard2.MouseState = MaterialSkin.MouseState.HOVER;
            mcCard2.Name = "mcCard2";
            mcCard2.Padding = new Padding(4);
            mcCard2.Size = new Size(190, 65);
            mcCard2.TabIndex = 0;
            // 
            // lblVal2
            // 
            lblVal2.Dock = DockStyle.Fill;
            lblVal2.Font = new Font("Segoe UI", 20F, FontStyle.Bold);
            lblVal2.ForeColor = Color.FromArgb(46, 204, 113);
            lblVal2.Location = new Point(4, 27);
            lblVal2.Margin = new Padding(2, 0, 2, 0);
            lblVal2.Name = "lblVal2";
            lblVal2.Size = new Size(182, 34);
            lblVal2.TabIndex = 1;
            lblVal2.Text = "Rp 0";
            lblVal2.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblTit2
            // 
            lblTit2.Dock = DockStyle.Top;
            lblTit2.Font = new Font("Segoe UI", 10.5F, FontStyle.Bold);
            lblTit2.ForeColor = Color.DimGray;
            lblTit2.Location = new Point(4, 4);
            lblTit2.Margin = new Padding(2, 0, 2, 0);
            lblTit2.Name = "lblTit2";
            lblTit2.Size = new Size(182, 23);
            lblTit2.TabIndex = 0;
            lblTit2.Text = "KAS PEMBELIAN";
            lblTit2.TextAlign = ContentAlignment.BottomCenter;
            // 
            // pnlCard3_Container
            // 
            pnlCard3_Container.Controls.Add(mcCard3);
            pnlCard3_Container.Dock = DockStyle.Fill;
            pnlCard3_Container.Location = new Point(398, 2);
            pnlCard3_Container.Margin = new Padding(2);
            pnlCard3_Container.Name = "pnlCard3_Container";
            pnlCard3_Container.Padding = new Padding(2);
            pnlCard3_Container.Size = new Size(194, 69);
            pnlCard3_Container.TabIndex = 2;
            // 
            // mcCard3
            // 
            mcCard3.BackColor = Color.FromArgb(255, 255, 255);
            mcCard3.Controls.Add(lblVal3);
            mcCard3.Controls.Add(lblTit3);
            mcCard3.Depth = 0;
            mcCard3.Dock = DockStyle.Fill;
            mcCard3.ForeColor = Color.FromArgb(222, 0, 0, 0);
            mcCard3.Location = new Point(2, 2);
            mcCard3.Margin = new Padding(4);
            mcCard3.MouseState = MaterialSkin.MouseState.HOVER;
            mcCard3.Name = "mcCard3";
            mcCard3.Padding = new Padding(4);
            mcCard3.Size = new Size(190, 65);
            mcCard3.TabIndex = 0;
            // 
            // lblVal3
            // 
            lblVal3.Dock = DockStyle.Fill;
            lblVal3.Font = new Font("Segoe UI", 20F, FontStyle.Bold);
            lblVal3.ForeColor = Color.FromArgb(243, 156, 18);
            lblVal3.Location = new Point(4, 27);
            lblVal3.Margin = new Padding(2, 0, 2, 0);
            lblVal3.Name = "lblVal3";
            lblVal3.Size = new Size(182, 34);
            lblVal3.TabIndex = 1;
            lblVal3.Text = "Rp 0";
            lblVal3.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblTit3
            // 
            lblTit3.Dock = DockStyle.Top;
            lblTit3.Font = new Font("Segoe UI", 10.5F, FontStyle.Bold);
            lblTit3.ForeColor = Color.DimGray;
            lblTit3.Location = new Point(4, 4);
            lblTit3.Margin = new Padding(2, 0, 2, 0);
            lblTit3.Name = "lblTit3";
            lblTit3.Size = new Size(182, 23);
            lblTit3.TabIndex = 0;
            lblTit3.Text = "BIAYA OPERASIONAL";
            lblTit3.TextAlign = ContentAlignment.BottomCenter;
            // 
            // pnlCard4_Container
            // 
            pnlCard4_Container.Controls.Add(mcCard4);
            pnlCard4_Container.Dock = DockStyle.Fill;
            pnlCard4_Container.Location = new Point(596, 2);
            pnlCard4_Container.Margin = new Padding(2);
            pnlCard4_Container.Name = "pnlCard4_Container";
            pnlCard4_Container.Padding = new Padding(2);
            pnlCard4_Container.Size = new Size(194, 69);
            pnlCard4_Container.TabIndex = 3;
            // 
            // mcCard4
            // 
            mcCard4.BackColor = Color.FromArgb(255, 255, 255);
            mcCard4.Controls.Add(lblVal4);
            mcCard4.Controls.Add(lblTit4);
            mcCard4.Depth = 0;
            mcCard4.Dock = DockStyle.Fill;
            mcCard4.ForeColor = Color.FromArgb(222, 0, 0, 0);
            mcCard4.Location = new Point(2, 2);
            mcCard4.Margin = new Padding(4);
            mcCard4.MouseState = MaterialSkin.MouseState.HOVER;
            mcCard4.Name = "mcCard4";
            mcCard4.Padding = new Padding(4);
            mcCard4.Size = new Size(190, 65);
            mcCard4.TabIndex = 0;
            // 
            // lblVal4
            // 
            lblVal4.Dock = DockStyle.Fill;
            lblVal4.Font = new Font("Segoe UI", 20F, FontStyle.Bold);
            lblVal4.ForeColor = Color.FromArgb(142, 68, 173);
            lblVal4.Location = new Point(4, 27);
            lblVal4.Margin = new Padding(2, 0, 2, 0);
            lblVal4.Name = "lblVal4";
            lblVal4.Size = new Size(182, 34);
            lblVal4.TabIndex = 1;
            lblVal4.Text = "Rp 0";
            lblVal4.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblTit4
            // 
            lblTit4.Dock = DockStyle.Top;
            lblTit4.Font = new Font("Segoe UI", 10.5F, FontStyle.Bold);
            lblTit4.ForeColor = Color.DimGray;
            lblTit4.Location = new Point(4, 4);
            lblTit4.Margin = new Padding(2, 0, 2, 0);
            lblTit4.Name = "lblTit4";
            lblTit4.Size = new Size(182, 23);
            lblTit4.TabIndex = 0;
            lblTit4.Text = "PENGELUARAN LAIN";
            lblTit4.TextAlign = ContentAlignment.BottomCenter;
            // 
            // pnlCard5_Container
            // 
            pnlCard5_Container.Controls.Add(mcCard5);
            pnlCard5_Container.Dock = DockStyle.Fill;
            pnlCard5_Container.Location = new Point(794, 2);
            pnlCard5_Container.Margin = new Padding(2);
            pnlCard5_Container.Name = "pnlCard5_Container";
            pnlCard5_Container.Padding = new Padding(2);
            pnlCard5_Container.Size = new Size(194, 69);
            pnlCard5_Container.TabIndex = 4;
            // 
            // mcCard5
            // 
            mcCard5.BackColor = Color.FromArgb(255, 255, 255);
            mcCard5.Controls.Add(lblVal5);
            mcCard5.Controls.Add(lblTit5);
            mcCard5.Depth = 0;
            mcCard5.Dock = DockStyle.Fill;
            mcCard5.ForeColor = Color.FromArgb(222, 0, 0, 0);
            mcCard5.Location = new Point(2, 2);
            mcCard5.Margin = new Padding(4);
            mcCard5.MouseState = MaterialSkin.MouseState.HOVER;
            mcCard5.Name = "mcCard5";
            mcCard5.Padding = new Padding(4);
            mcCard5.Size = new Size(190, 65);
            mcCard5.TabIndex = 0;
            // 
            // lblVal5
            // 
            lblVal5.Dock = DockStyle.Fill;
            lblVal5.Font = new Font("Segoe UI", 20F, FontStyle.Bold);
            lblVal5.ForeColor = Color.Firebrick;
            lblVal5.Location = new Point(4, 27);
            lblVal5.Margin = new Padding(2, 0, 2, 0);
            lblVal5.Name = "lblVal5";
            lblVal5.Size = new Size(182, 34);
            lblVal5.TabIndex = 1;
            lblVal5.Text = "Rp 0";
            lblVal5.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblTit5
            // 
            lblTit5.Dock = DockStyle.Top;
            lblTit5.Font = new Font("Segoe UI", 10.5F, FontStyle.Bold);
            lblTit5.ForeColor = Color.DimGray;
            lblTit5.Location = new Point(4, 4);
            lblTit5.Margin = new Padding(2, 0, 2, 0);
            lblTit5.Name = "lblTit5";
            lblTit5.Size = new Size(182, 23);
            lblTit5.TabIndex = 0;
            lblTit5.Text = "TOTAL KAS KELUAR";
            lblTit5.TextAlign = ContentAlignment.BottomCenter;
            // 
            // mcGrid
            // 
            mcGrid.BackColor = Color.FromArgb(255, 255, 255);
            mcGrid.Controls.Add(dgvLaporan);
            mcGrid.Depth = 0;
            mcGrid.Dock = DockStyle.Fill;
            mcGrid.ForeColor = Color.FromArgb(222, 0, 0, 0);
            mcGrid.Location = new Point(14, 168);
            mcGrid.Margin = new Padding(14);
            mcGrid.MouseState = MaterialSkin.MouseState.HOVER;
            mcGrid.Name = "mcGrid";
            mcGrid.Padding = new Padding(8, 9, 8, 9);
            mcGrid.Size = new Size(968, 373);
            mcGrid.TabIndex = 1;
            // 
            // dgvLaporan
            // 
            dgvLaporan.AllowUserToAddRows = false;
            dgvLaporan.AllowUserToDeleteRows = false;
            dgvLaporan.BackgroundColor = Color.White;
            dgvLaporan.BorderStyle = BorderStyle.None;
            dgvLaporan.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dgvLaporan.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = Color.FromArgb(44, 51, 56);
            headerStyle.Font = new Font("Segoe UI", 10.5F, FontStyle.Bold);
            headerStyle.ForeColor = Color.White;
            headerStyle.SelectionBackColor = Color.FromArgb(48, 63, 159);
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.False;
            dgvLaporan.ColumnHeadersDefaultCellStyle = headerStyle;
            dgvLaporan.ColumnHeadersHeight = 50;
            dgvLaporan.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = Color.White;
            cellStyle.Font = new Font("Segoe UI", 10F);
            cellStyle.ForeColor = Color.FromArgb(222, 0, 0, 0);
            cellStyle.SelectionBackColor = Color.FromArgb(227, 242, 253);
            cellStyle.SelectionForeColor = Color.Black;
            cellStyle.WrapMode = DataGridViewTriState.False;
            dgvLaporan.DefaultCellStyle = cellStyle;
            dgvLaporan.Dock = DockStyle.Fill;
            dgvLaporan.EnableHeadersVisualStyles = false;
            dgvLaporan.Location = new Point(8, 9);
            dgvLaporan.Margin = new Padding(2);
            dgvLaporan.Name = "dgvLaporan";
            dgvLaporan.ReadOnly = true;
            dgvLaporan.RowHeadersVisible = false;
            dgvLaporan.RowHeadersWidth = 51;
            dgvLaporan.RowTemplate.Height = 38;
            dgvLaporan.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvLaporan.Size = new Size(952, 355);
            dgvLaporan.TabIndex = 0;
            // 
            // pnlFooter
            // 
            pnlFooter.BackColor = Color.WhiteSmoke;
            pnlFooter.Controls.Add(tlpFooterButtons);
            pnlFooter.Dock = DockStyle.Fill;
            pnlFooter.Location = new Point(3, 558);
            pnlFooter.Name = "pnlFooter";
            pnlFooter.Size = new Size(990, 59);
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
            tlpFooterButtons.Size = new Size(990, 59);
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
            btnCetak.Location = new Point(319, 8);
            btnCetak.Margin = new Padding(4, 8, 4, 8);
            btnCetak.MouseState = MaterialSkin.MouseState.HOVER;
            btnCetak.Name = "btnCetak";
            btnCetak.NoAccentTextColor = Color.Empty;
            btnCetak.Size = new Size(127, 43);
            btnCetak.TabIndex = 0;
            btnCetak.Text = "🖨\uFE0F CETAK";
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
            btnPreview.Location = new Point(454, 8);
            btnPreview.Margin = new Padding(4, 8, 4, 8);
            btnPreview.MouseState = MaterialSkin.MouseState.HOVER;
            btnPreview.Name = "btnPreview";
            btnPreview.NoAccentTextColor = Color.Empty;
            btnPreview.Size = new Size(127, 43);
            btnPreview.TabIndex = 1;
            btnPreview.Text = "👁\uFE0F PREVIEW";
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
            btnExcel.Location = new Point(589, 8);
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
            btnPDF.Location = new Point(724, 8);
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
            btnWhatsApp.Location = new Point(859, 8);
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
            // Frm_LaporanKasKeluar
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(243, 244, 246);
            ClientSize = new Size(1012, 640);
            Controls.Add(pnlMainBackground);
            Margin = new Padding(2);
            Name = "Frm_LaporanKasKeluar";
            Padding = new Padding(0);
            Text = "Laporan Kas Keluar GalsaNo";
            WindowState = FormWindowState.Maximized;
            pnlMainBackground.ResumeLayout(false);
            tlpMain.ResumeLayout(false);
            mcFilter.ResumeLayout(false);
            tlpFilter.ResumeLayout(false);
            tlpFilter.PerformLayout();
            pnlTanggalContainer.ResumeLayout(false);
            tlpTanggalSub.ResumeLayout(false);
            pnlMetrics.ResumeLayout(false);
            tlpCards.ResumeLayout(false);
            pnlCard1_Container.ResumeLayout(false);
            mcCard1.ResumeLayout(false);
            pnlCard2_Container.ResumeLayout(false);
            mcCard2.ResumeLayout(false);
            pnlCard3_Container.ResumeLayout(false);
            mcCard3.ResumeLayout(false);
            pnlCard4_Container.ResumeLayout(false);
            mcCard4.ResumeLayout(false);
            pnlCard5_Container.ResumeLayout(false);
            mcCard5.ResumeLayout(false);
            mcGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvLaporan).EndInit();
            pnlFooter.ResumeLayout(false);
            tlpFooterButtons.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
