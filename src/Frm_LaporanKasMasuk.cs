/*
 * Shows incoming cash-book entries (Tipe 'IN') for a date range, an optional category and search
 * text. The same query feeds a grid, five summary cards, an Excel file, a PDF, a paginated print
 * or preview, and a WhatsApp share link. GetKasMasukData builds the one SQL query every output
 * uses, so each export re-reads the database with whatever filters are on screen at click time.
 * LoadDataLaporan fills the grid and splits the total into sales, receivable and other-income
 * buckets; changing any filter reloads it, and typing in the search box is debounced by a timer.
 * Printing keeps its progress in instance fields that ResetPrintEngine clears at the start of
 * every print run and FormatKertasPrint advances page by page.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using ClosedXML.Excel;
using MaterialSkin.Controls;
using GalsaNo.Helpers;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace GalsaNo
{
    /// <summary>
    /// A MaterialSkin form whose controls are built in InitializeComponent, while colours, grid
    /// columns and the title icon are applied again in code afterwards.
    /// </summary>
    public class Frm_LaporanKasMasuk : MaterialForm
    {
        /// <summary>
        /// Store name used in report titles and file names; AmbilNamaToko replaces it with the
        /// uppercased SettingToko value, and it stays as is if that query fails or returns no row.
        /// </summary>
        private string namaTokoDinamis = "MITARA APOTEK";

        /// <summary>
        /// Rows captured by PreparePrintData for the current print run; FormatKertasPrint reads
        /// them by index across pages.
        /// </summary>
        private List<DataRow> printDataList;
        /// <summary>
        /// 1-based page counter shown in the page footer, advanced each time a page ends with more
        /// to come.
        /// </summary>
        private int printPageNumber = 1;
        /// <summary>
        /// Index of the next row to draw; it persists between PrintPage calls so each page resumes
        /// where the previous one stopped.
        /// </summary>
        private int printCurrentRowIndex = 0;
        /// <summary>
        /// Zero means not yet counted; the first PrintPage call of a run computes it by replaying
        /// the row layout.
        /// </summary>
        private int printTotalPages = 0;
        /// <summary>
        /// Set once the total row has been drawn, so the summary appears on exactly one page.
        /// </summary>
        private bool isSummaryPrinted = false;
        /// <summary>
        /// Sum of Nominal over printDataList, drawn in the total row of the last printed page.
        /// </summary>
        private double totalKasMasukPrint = 0;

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

        public Frm_LaporanKasMasuk()
        {
            // InitializeComponent must run first so the controls wired below exist.
            InitializeComponent();

            // Hides MaterialSkin's status and action bar so the layout starts at the top edge of
            // the form.
            this.FormStyle = FormStyles.StatusAndActionBar_None;
            this.Padding = new Padding(0);

            // Colours and the title icon are re-applied whenever the form becomes visible or is
            // activated, not only once at load.
            this.VisibleChanged += (s, e) => { if (this.Visible) KunciWarnaHeader(); };
            this.Activated += (s, e) => KunciWarnaHeader();
            this.Load += Frm_LaporanKasMasuk_Load;

            // Any date or category change reloads the grid at once, so setting these values in the
            // Load handler also triggers reloads.
            dtpAwal.ValueChanged += (s, e) => LoadDataLaporan();
            dtpAkhir.ValueChanged += (s, e) => LoadDataLaporan();
            cmbKategori.SelectedIndexChanged += (s, e) => LoadDataLaporan();

            // Debounce for the search box: each keystroke restarts a 300 ms timer, and only a
            // pause that long lets Tick stop the timer and run one reload.
            System.Windows.Forms.Timer tmr = new System.Windows.Forms.Timer { Interval = 300 };
            tmr.Tick += (s, e) => { tmr.Stop(); LoadDataLaporan(); };
            txtCari.TextChanged += (s, e) => { tmr.Stop(); tmr.Start(); };
            // Enter skips the wait by cancelling the pending tick and reloading now; Handled keeps
            // the text box from processing the key further.
            txtCari.KeyDown += (s, e) => { if (e.KeyCode == Keys.Return) { e.Handled = true; tmr.Stop(); LoadDataLaporan(); } };

            this.btnExcel.Click += BtnExcel_Click;
            this.btnWhatsApp.Click += BtnWhatsApp_Click;
            this.btnPreview.Click += BtnPreview_Click;
            this.btnCetak.Click += BtnCetak_Click;
            this.btnPDF.Click += BtnPdf_Click;
            // Custom painting draws header dividers and the 'Rp' plus amount layout in the Nominal
            // column.
            this.dgvLaporan.CellPainting += new DataGridViewCellPaintingEventHandler(this.DgvLaporan_CellPainting);
        }

        /// <summary>
        /// Reapplies the light background, white cards, title text and icon; called from the
        /// visibility and activation events and at the end of Load.
        /// </summary>
        public void KunciWarnaHeader()
        {
            Color bgSoftTemplate = Color.FromArgb(243, 244, 246);
            this.BackColor = bgSoftTemplate;
            if (this.pnlMainBackground != null) this.pnlMainBackground.BackColor = bgSoftTemplate;

            this.mcFilter.BackColor = Color.White;
            this.mcGrid.BackColor = Color.White;
            this.pnlFooter.BackColor = Color.FromArgb(248, 249, 250);
            if (this.dgvLaporan != null) this.dgvLaporan.BackgroundColor = Color.White;
            this.mcCard1.BackColor = Color.White;
            this.mcCard2.BackColor = Color.White;
            this.mcCard3.BackColor = Color.White;
            this.mcCard4.BackColor = Color.White;
            this.mcCard5.BackColor = Color.White;

            this.lblJudul.BackColor = Color.Transparent;
            this.lblJudul.ForeColor = Color.FromArgb(31, 41, 55);
            this.lblJudul.Font = new System.Drawing.Font("Roboto", 13.8f, System.Drawing.FontStyle.Bold);
            // The leading spaces shift the title right so it does not overlap the 48-pixel icon,
            // which is also aligned middle-left.
            this.lblJudul.Text = "            LAPORAN KAS MASUK";
            this.lblJudul.TextAlign = ContentAlignment.MiddleLeft;
            this.lblJudul.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblJudul.Padding = new Padding(0);

            try
            {
                // The icon is looked up in an Icons folder beside the executable; if the file is
                // absent the label keeps whatever image it already had.
                string iconFolder = Path.Combine(Application.StartupPath, "Icons");
                string weatherIcon = Path.Combine(iconFolder, "icon_lapkasmasuk.png");
                if (File.Exists(weatherIcon))
                    using (System.Drawing.Image sumberIcon = System.Drawing.Image.FromFile(weatherIcon))
                    {
                        System.Drawing.Image iconLama = this.lblJudul.Image;
                        // A resized Bitmap copy is kept so the loaded source image can be disposed
                        // at the end of the using block, which also releases the file opened by
                        // Image.FromFile.
                        this.lblJudul.Image = new Bitmap(sumberIcon, new Size(48, 48));
                        // The old image is disposed only after the new one is assigned, so the
                        // label never holds a disposed image and repeated calls on every
                        // activation do not pile up bitmaps.
                        if (iconLama != null) iconLama.Dispose();
                    }
            }
            catch { }
        }

        /// <summary>
        /// Order matters: the grid columns must exist before any reload adds five-value rows, and
        /// the combo and date setters below fire their change events, which call LoadDataLaporan.
        /// </summary>
        private void Frm_LaporanKasMasuk_Load(object sender, EventArgs e)
        {
            SetupGridAesthetic();
            AmbilNamaToko();
            // Selecting index 0 inside LoadComboBoxes raises SelectedIndexChanged and runs a first
            // reload with the pickers' initial dates.
            LoadComboBoxes();

            dtpAwal.Format = DateTimePickerFormat.Custom; dtpAwal.CustomFormat = "dd MMM yyyy";
            dtpAkhir.Format = DateTimePickerFormat.Custom; dtpAkhir.CustomFormat = "dd MMM yyyy";

            // The default range is the first of the current month through today; on the 17th, for
            // instance, it covers days 1 to 17.
            dtpAwal.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtpAkhir.Value = DateTime.Now.Date;

            // This explicit reload covers the case where the date setters matched the existing
            // values and raised no event.
            LoadDataLaporan();
            KunciWarnaHeader();
        }

        private void AmbilNamaToko()
        {
            try
            {
                // LIMIT 1 takes only the first settings row.
                DataTable dt = DatabaseHelper.ExecuteQuery("SELECT NamaToko FROM SettingToko LIMIT 1");
                if (dt.Rows.Count > 0) namaTokoDinamis = dt.Rows[0]["NamaToko"].ToString().ToUpper();
            }
            catch { }
        }

        /// <summary>
        /// The first item is the 'all categories' sentinel that GetKasMasukData compares against;
        /// real categories follow in ascending order, distinct and non-null, taken from incoming
        /// entries only.
        /// </summary>
        private void LoadComboBoxes()
        {
            cmbKategori.Items.Clear();
            cmbKategori.Items.Add("SEMUA KATEGORI");
            try
            {
                DataTable dt = DatabaseHelper.ExecuteQuery("SELECT DISTINCT Kategori FROM CashBook WHERE Tipe = 'IN' AND Kategori IS NOT NULL ORDER BY Kategori ASC");
                foreach (DataRow r in dt.Rows) cmbKategori.Items.Add(r[0].ToString());
                // When the query succeeds this selects the sentinel. If the query throws, the list
                // holds only the sentinel with nothing selected, which GetKasMasukData also treats
                // as all categories through its null fallback.
                if (cmbKategori.Items.Count > 0) cmbKategori.SelectedIndex = 0;
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds the grid's five unbound columns in code. The CellPainting handler relies on
        /// their names (Tanggal, NoBukti, Kategori, Keterangan, Nominal), and the row arrays in
        /// LoadDataLaporan rely on this order.
        /// </summary>
        private void SetupGridAesthetic()
        {
            // Clearing first makes the method repeatable; several settings here replace designer
            // values, such as row height 40 instead of 38.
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
            dgvLaporan.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            dgvLaporan.ColumnHeadersHeight = 50;
            dgvLaporan.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvLaporan.RowHeadersVisible = false;
            dgvLaporan.RowTemplate.Height = 40;
            dgvLaporan.DefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 10F);
            dgvLaporan.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(248, 249, 250);
            dgvLaporan.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            dgvLaporan.Columns.Add("Tanggal", "Tanggal");
            // 200 * 0.8 gives a fixed width of 160 pixels.
            dgvLaporan.Columns["Tanggal"].Width = (int)(200 * 0.8);
            dgvLaporan.Columns["Tanggal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvLaporan.Columns.Add("NoBukti", "No Bukti");
            dgvLaporan.Columns["NoBukti"].Width = (int)(200 * 0.8);
            dgvLaporan.Columns["NoBukti"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvLaporan.Columns.Add("Kategori", "Kategori");
            dgvLaporan.Columns["Kategori"].Width = 200;

            dgvLaporan.Columns.Add("Keterangan", "Keterangan");
            // Keterangan takes whatever width remains after the fixed columns.
            dgvLaporan.Columns["Keterangan"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            dgvLaporan.Columns.Add("Nominal", "Nominal (Rp)");
            dgvLaporan.Columns["Nominal"].Width = 180;
            dgvLaporan.Columns["Nominal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvLaporan.Columns["Nominal"].DefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Bold);
        }

        /// <summary>
        /// Builds and runs the one query behind the grid, the exports and printing, reading the
        /// filters straight from the controls.
        /// </summary>
        private DataTable GetKasMasukData()
        {
            // Dates are rendered with the invariant culture so the SQL text is the same under any
            // Windows locale. The start is pinned to midnight and the end to 23:59:59, so picking
            // the same day in both pickers still covers that whole day with BETWEEN.
            string tglAwal = dtpAwal.Value.ToString("yyyy-MM-dd 00:00:00", CultureInfo.InvariantCulture);
            string tglAkhir = dtpAkhir.Value.ToString("yyyy-MM-dd 23:59:59", CultureInfo.InvariantCulture);
            string keyword = txtCari.Text.Trim();
            // A missing selection falls back to the sentinel, meaning no category filter.
            string selCat = cmbKategori.SelectedItem?.ToString() ?? "SEMUA KATEGORI";

            // COALESCE gives '-' for a missing receipt number and 'LAIN-LAIN' for a missing
            // category, so the grid, exports and grouping logic see these placeholders instead of
            // empty values.
            string query = @"
                SELECT 
                    Tanggal, 
                    COALESCE(NomorBukti, '-') AS NoBukti, 
                    COALESCE(Kategori, 'LAIN-LAIN') AS Kategori, 
                    Keterangan, 
                    Nominal 
                FROM CashBook 
                WHERE Tipe = 'IN' AND Tanggal BETWEEN '" + tglAwal + "' AND '" + tglAkhir + "' ";

            if (selCat != "SEMUA KATEGORI")
            {
                // Category values go through SqlLiteral rather than being pasted in raw.
                query += " AND Kategori = " + SqlLiteral(selCat) + " ";
            }

            if (!string.IsNullOrEmpty(keyword))
            {
                // The keyword is wrapped in % for a contains-match and then quoted; 'abc' becomes
                // E'%abc%'.
                string pola = SqlLiteral("%" + keyword + "%");
                // ILIKE is PostgreSQL's case-insensitive match, applied to the receipt number
                // (with null treated as empty text) or to the description.
                query += " AND (COALESCE(NomorBukti, '') ILIKE " + pola + " OR Keterangan ILIKE " + pola + ") ";
            }

            // Ascending date order fixes the row order used by every output and the running row
            // numbers in exports and print.
            query += " ORDER BY Tanggal ASC";

            return DatabaseHelper.ExecuteQuery(query);
        }

        /// <summary>
        /// Quotes a string as a PostgreSQL escape-string literal (E'...'), in which backslash acts
        /// as an escape character.
        /// </summary>
        private static string SqlLiteral(string value)
        {
            // NUL characters are dropped, backslashes are doubled because of the E prefix, and
            // single quotes are doubled; O'Neil\x becomes E'O''Neil\\x'. Null input is treated as
            // empty.
            string isi = (value ?? string.Empty).Replace("\0", string.Empty).Replace("\\", "\\\\").Replace("'", "''");
            return "E'" + isi + "'";
        }

        /// <summary>
        /// Reloads the grid and the five summary cards from a fresh query, so the cards are always
        /// computed from exactly the rows shown.
        /// </summary>
        private void LoadDataLaporan()
        {
            DataTable dt = GetKasMasukData();
            // Rows are cleared and re-added, so the previous selection and scroll position are not
            // kept.
            dgvLaporan.Rows.Clear();
            int trCt = 0;
            double sumPenjualan = 0, sumPiutang = 0, sumLain = 0, grandTotal = 0;

            foreach (DataRow r in dt.Rows)
            {
                // Nominal is read once and reused for the grid cell, the bucket sums and the grand
                // total.
                double val = Convert.ToDouble(r["Nominal"]);
                // Uppercasing both strings makes the Contains, StartsWith and EndsWith checks
                // below case-insensitive.
                string kategoriTampil = r["Kategori"].ToString().ToUpper();
                string noBukti = r["NoBukti"].ToString().ToUpper();

                trCt++;
                grandTotal += val;

                // PENGELOMPOKAN KATEGORI SECARA OTOMATIS MENGGUNAKAN ToUpper()
                bool isDebtOrPPN = noBukti.EndsWith("-PBL") || noBukti.EndsWith("-KMK") || noBukti.EndsWith("-MDK") || noBukti.EndsWith("-PPN");
                // Buckets are exclusive and tested in order, so the first match wins. A row is
                // sales if its category contains PENJUALAN, its receipt ends in -RGL, or it starts
                // with RKP-IN without ending in -PBL, -KMK, -MDK or -PPN. Otherwise it is a
                // receivable if the category contains PIUTANG, and otherwise other income.
                // RKP-IN-07-PPN with category PIUTANG lands in receivables, while category
                // 'PENJUALAN PIUTANG' lands in sales.
                if (kategoriTampil.Contains("PENJUALAN") || noBukti.EndsWith("-RGL") || (noBukti.StartsWith("RKP-IN") && !isDebtOrPPN))
                {
                    sumPenjualan += val;
                }
                else if (kategoriTampil.Contains("PIUTANG"))
                {
                    sumPiutang += val;
                }
                else
                {
                    // Everything unmatched, including the 'LAIN-LAIN' placeholder, counts as other
                    // income, so cards 2 to 4 always add up to the grand total.
                    sumLain += val;
                }

                // The date is stored as formatted text, but Nominal stays a double so the
                // CellPainting handler can format it itself.
                dgvLaporan.Rows.Add(new object[] {
                    Convert.ToDateTime(r["Tanggal"]).ToString("dd-MMM-yyyy HH:mm"),
                    r["NoBukti"],
                    r["Kategori"],
                    r["Keterangan"],
                    val
                });
            }

            // Clearing the selection keeps the first row from showing as highlighted after each
            // reload.
            dgvLaporan.ClearSelection();
            lblVal1.Text = trCt.ToString() + " Trx";
            // id-ID uses dots for thousands, so 1250000 shows as 'Rp 1.250.000'; the grid, PDF and
            // print instead apply N0 in the current culture.
            lblVal2.Text = "Rp " + sumPenjualan.ToString("N0", CultureInfo.GetCultureInfo("id-ID"));
            lblVal3.Text = "Rp " + sumPiutang.ToString("N0", CultureInfo.GetCultureInfo("id-ID"));
            lblVal4.Text = "Rp " + sumLain.ToString("N0", CultureInfo.GetCultureInfo("id-ID"));
            lblVal5.Text = "Rp " + grandTotal.ToString("N0", CultureInfo.GetCultureInfo("id-ID"));
        }

        /// <summary>
        /// Takes over painting for header cells and Nominal cells; all other cells use default
        /// painting.
        /// </summary>
        private void DgvLaporan_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Header row (index -1): default background and text, plus a short white vertical
            // divider on every column except the last, inset 10 pixels from top and bottom.
            // Setting Handled stops the grid from painting the cell again over this.
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                e.PaintBackground(e.CellBounds, true);
                e.PaintContent(e.CellBounds);
                if (e.ColumnIndex < dgvLaporan.Columns.Count - 1)
                    using (Pen dividerPen = new Pen(Color.White, 1f)) e.Graphics.DrawLine(dividerPen, e.CellBounds.Right - 1, e.CellBounds.Top + 10, e.CellBounds.Right - 1, e.CellBounds.Bottom - 10);
                e.Handled = true;
                return;
            }
            // The top-left corner cell (row and column -1) falls through to default painting.
            if (e.RowIndex < 0) return;
            // Empty Nominal cells keep default painting.
            if (dgvLaporan.Columns[e.ColumnIndex].Name == "Nominal" && e.Value != null)
            {
                e.PaintBackground(e.CellBounds, true);
                // The value is the double stored by LoadDataLaporan.
                double val = Convert.ToDouble(e.Value);
                string sNilai = val.ToString("N0");
                // 'Rp' sits left in a 30-pixel box 5 pixels in, while the amount is right-aligned
                // in the cell width minus 10, so in the 180-pixel column the number ends 10 pixels
                // before the right edge.
                System.Drawing.Rectangle ctSym = new System.Drawing.Rectangle(e.CellBounds.X + 5, e.CellBounds.Y, 30, e.CellBounds.Height);
                System.Drawing.Rectangle amnt = new System.Drawing.Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 10, e.CellBounds.Height);
                Color cNilai = Color.FromArgb(46, 204, 113);
                TextRenderer.DrawText(e.Graphics, "Rp", e.CellStyle.Font, ctSym, cNilai, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
                TextRenderer.DrawText(e.Graphics, sNilai, new System.Drawing.Font(e.CellStyle.Font, System.Drawing.FontStyle.Bold), amnt, cNilai, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                // Only the border is painted by the grid afterwards, so the horizontal cell line
                // still shows under the custom text.
                e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Uses Indonesian month names via id-ID, uppercased and joined by 's/d'; the Excel, PDF,
        /// print and WhatsApp outputs all share it.
        /// </summary>
        private string GetPeriodeText() => "PERIODE : " + dtpAwal.Value.ToString("d MMMM yyyy", new CultureInfo("id-ID")).ToUpper() + " s/d " + dtpAkhir.Value.ToString("d MMMM yyyy", new CultureInfo("id-ID")).ToUpper();

        /// <summary>
        /// Spaces are removed from the store name. For example, "MITARA APOTEK" from 1 Mar to 5
        /// Mar 2024 gives Lap_KasMasuk_GALSANOPOTEK_1-3-24_sd_5-3-24.xlsx.
        /// </summary>
        private string GenerateNamaFile(string formatExt)
        {
            // Only spaces are stripped, and any other characters in the store name pass into the
            // suggested file name unchanged; the d-M-yy format drops leading zeros.
            string cleanToko = namaTokoDinamis.Replace(" ", "");
            string fStart = dtpAwal.Value.ToString("d-M-yy");
            string fEnd = dtpAkhir.Value.ToString("d-M-yy");
            return $"Lap_KasMasuk_{cleanToko}_{fStart}_sd_{fEnd}{formatExt}";
        }

        /// <summary>
        /// Re-queries with the current filters instead of reading the grid, so the file matches the
        /// database at click time.
        /// </summary>
        private void BtnExcel_Click(object sender, EventArgs e)
        {
            DataTable dt = GetKasMasukData();
            // Empty results stop here with a message, before any file dialog opens.
            if (dt.Rows.Count == 0) { MessageBox.Show("Tidak ada data untuk diexport!"); return; }

            using (SaveFileDialog sfd = new SaveFileDialog { Filter = "Excel Workbook|*.xlsx", FileName = GenerateNamaFile(".xlsx") })
            {
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        using (var workbook = new XLWorkbook())
                        {
                            var ws = workbook.Worksheets.Add("Laporan Kas Masuk");
                            ws.Cell(1, 1).Value = $"LAPORAN KAS MASUK ({namaTokoDinamis})";
                            // Rows 1 and 2 hold the title and period, each merged across the six
                            // table columns; row 3 stays blank.
                            ws.Range(1, 1, 1, 6).Merge().Style.Font.SetBold().Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                            ws.Cell(2, 1).Value = GetPeriodeText();
                            ws.Range(2, 1, 2, 6).Merge().Style.Font.SetBold().Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);

                            // The header goes on row 4 and data starts on row 5; with three data
                            // rows they fill rows 5 to 7 and the total goes on row 8.
                            int rowPtr = 4;
                            string[] headers = { "NO", "TANGGAL", "NO BUKTI", "KATEGORI", "KETERANGAN", "NOMINAL (Rp)" };
                            for (int i = 0; i < headers.Length; i++) ws.Cell(rowPtr, i + 1).Value = headers[i];
                            ws.Range(rowPtr, 1, rowPtr, 6).Style.Font.SetBold().Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center).Alignment.SetVertical(XLAlignmentVerticalValues.Center).Fill.SetBackgroundColor(XLColor.LightGray);
                            ws.Range(rowPtr, 1, rowPtr, 6).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin).Border.SetInsideBorder(XLBorderStyleValues.Thin);

                            rowPtr = 5;
                            int xNo = 1; double grdTot = 0;

                            foreach (DataRow r in dt.Rows)
                            {
                                double val = Convert.ToDouble(r["Nominal"]);
                                grdTot += val;
                                // Row numbers restart at 1 in each export and follow the query's
                                // date order.
                                ws.Cell(rowPtr, 1).Value = xNo++; ws.Cell(rowPtr, 1).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                                // The date is written as text, not as an Excel date value.
                                ws.Cell(rowPtr, 2).Value = Convert.ToDateTime(r["Tanggal"]).ToString("dd-MM-yyyy HH:mm"); ws.Cell(rowPtr, 2).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                                ws.Cell(rowPtr, 3).Value = r["NoBukti"].ToString(); ws.Cell(rowPtr, 3).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                                ws.Cell(rowPtr, 4).Value = r["Kategori"].ToString();
                                ws.Cell(rowPtr, 5).Value = r["Keterangan"].ToString();
                                // Nominal is written as a number and shown through an
                                // accounting-style format with an Rp prefix, so the cell can still
                                // be summed in Excel.
                                ws.Cell(rowPtr, 6).Value = val; ws.Cell(rowPtr, 6).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-"; ws.Cell(rowPtr, 6).Style.Font.FontColor = XLColor.Green;
                                rowPtr++;
                            }

                            // After the loop rowPtr points at the first free row; its columns 1 to
                            // 5 are merged for the label and column 6 holds the total.
                            ws.Range(rowPtr, 1, rowPtr, 5).Merge().Value = "TOTAL KAS MASUK KESELURUHAN";
                            ws.Cell(rowPtr, 6).Value = grdTot; ws.Cell(rowPtr, 6).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-"; ws.Cell(rowPtr, 6).Style.Font.FontColor = XLColor.DarkGreen;
                            ws.Range(rowPtr, 1, rowPtr, 6).Style.Font.SetBold().Fill.SetBackgroundColor(XLColor.LightGray);
                            // Borders and vertical centring cover the header through the total row
                            // in one range.
                            ws.Range(4, 1, rowPtr, 6).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin).Border.SetInsideBorder(XLBorderStyleValues.Thin);
                            ws.Range(4, 1, rowPtr, 6).Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                            // Column widths are fitted after all content is written, so the total
                            // row and long descriptions are taken into account.
                            ws.Columns().AdjustToContents();
                            workbook.SaveAs(sfd.FileName);
                        }
                        MessageBox.Show("Sukses Export ke Excel!", "Berhasil", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Any exception from building, saving or opening the file lands in the
                        // catch below and is shown as a message.
                        Process.Start(sfd.FileName);
                    }
                    catch (Exception ex) { MessageBox.Show("Error Excel: " + ex.Message, "Error"); }
                }
            }
        }

        /// <summary>
        /// Uses the same query and columns as the Excel export, written as an A4 landscape PDF
        /// through iTextSharp; empty results return without any message.
        /// </summary>
        private void BtnPdf_Click(object sender, EventArgs e)
        {
            DataTable dt = GetKasMasukData();
            if (dt.Rows.Count == 0) return;

            using (SaveFileDialog sfd = new SaveFileDialog { Filter = "PDF Document|*.pdf", FileName = GenerateNamaFile(".pdf") })
            {
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // Margins are left 20, right 20, top 30 and bottom 30 points.
                        Document doc = new Document(PageSize.A4.Rotate(), 20f, 20f, 30f, 30f);
                        // The writer writes into this stream as content is added, and doc.Close
                        // finalises the PDF.
                        PdfWriter.GetInstance(doc, new FileStream(sfd.FileName, FileMode.Create));
                        doc.Open();

                        iTextSharp.text.Paragraph pTitle = new iTextSharp.text.Paragraph($"LAPORAN KAS MASUK ({namaTokoDinamis})", FontFactory.GetFont("Helvetica-Bold", 14)); pTitle.Alignment = Element.ALIGN_CENTER; doc.Add(pTitle);
                        iTextSharp.text.Paragraph pPeriode = new iTextSharp.text.Paragraph(GetPeriodeText() + "\n\n", FontFactory.GetFont("Helvetica-Bold", 12)); pPeriode.Alignment = Element.ALIGN_CENTER; doc.Add(pPeriode);

                        PdfPTable tbl = new PdfPTable(6) { WidthPercentage = 100 };
                        // Relative widths sum to 17, so KETERANGAN gets 5/17 of the table width
                        // and NO gets 1/17.
                        tbl.SetWidths(new float[] { 1f, 2.5f, 3f, 3f, 5f, 2.5f });
                        iTextSharp.text.Font fHead = FontFactory.GetFont("Helvetica-Bold", 8f);
                        iTextSharp.text.Font fBody = FontFactory.GetFont("Helvetica", 8f);
                        string[] ph = { "NO", "TANGGAL", "NO BUKTI", "KATEGORI", "KETERANGAN", "NOMINAL (Rp)" };
                        // PdfPTable fills cells left to right and wraps every six, so each data
                        // row below must add exactly six cells.
                        foreach (var hh in ph) { tbl.AddCell(new PdfPCell(new Phrase(hh, fHead)) { BackgroundColor = iTextSharp.text.BaseColor.LIGHT_GRAY, HorizontalAlignment = Element.ALIGN_CENTER, VerticalAlignment = Element.ALIGN_MIDDLE, Padding = 6f }); }

                        int pxNo = 1; double grdP = 0;
                        foreach (DataRow r in dt.Rows)
                        {
                            double valP = Convert.ToDouble(r["Nominal"]);
                            grdP += valP;

                            tbl.AddCell(new PdfPCell(new Phrase(pxNo.ToString(), fBody)) { HorizontalAlignment = Element.ALIGN_CENTER });
                            tbl.AddCell(new PdfPCell(new Phrase(Convert.ToDateTime(r["Tanggal"]).ToString("dd-MMM-yy HH:mm"), fBody)) { HorizontalAlignment = Element.ALIGN_CENTER });
                            tbl.AddCell(new PdfPCell(new Phrase(r["NoBukti"].ToString(), fBody)) { HorizontalAlignment = Element.ALIGN_CENTER });
                            tbl.AddCell(new PdfPCell(new Phrase(r["Kategori"].ToString(), fBody)));
                            tbl.AddCell(new PdfPCell(new Phrase(r["Keterangan"].ToString(), fBody)));
                            // Amounts use N0 in the current culture without an Rp prefix, which
                            // the header text carries instead.
                            tbl.AddCell(new PdfPCell(new Phrase(valP.ToString("N0"), fBody)) { HorizontalAlignment = Element.ALIGN_RIGHT });
                            pxNo++;
                        }

                        // Colspan 5 plus the total cell completes one six-cell row.
                        tbl.AddCell(new PdfPCell(new Phrase("TOTAL KAS MASUK KESELURUHAN (Rp)", fHead)) { Colspan = 5, HorizontalAlignment = Element.ALIGN_RIGHT, Padding = 6f, BackgroundColor = iTextSharp.text.BaseColor.LIGHT_GRAY });
                        tbl.AddCell(new PdfPCell(new Phrase(grdP.ToString("N0"), fHead)) { HorizontalAlignment = Element.ALIGN_RIGHT, Padding = 6f, BackgroundColor = iTextSharp.text.BaseColor.LIGHT_GRAY });

                        doc.Add(tbl);
                        // The print timestamp follows the table and so appears only on the last
                        // page.
                        iTextSharp.text.Paragraph pTgl = new iTextSharp.text.Paragraph("\nDicetak tanggal: " + DateTime.Now.ToString("dd MMMM yyyy HH:mm", new CultureInfo("id-ID")), FontFactory.GetFont("Helvetica-Oblique", 8)); doc.Add(pTgl);
                        doc.Close();
                        Process.Start(sfd.FileName);
                    }
                    catch (Exception ex) { MessageBox.Show("Error PDF: " + ex.Message, "Error"); }
                }
            }
        }

        /// <summary>
        /// Snapshots the query result with the current filters and precomputes the total; called
        /// before each preview or print.
        /// </summary>
        private void PreparePrintData()
        {
            printDataList = GetKasMasukData().AsEnumerable().ToList();
            // On an empty result the sum is skipped, and both callers check the count and stop.
            if (printDataList.Count == 0) return;
            totalKasMasukPrint = printDataList.Sum(r => Convert.ToDouble(r["Nominal"]));
        }

        /// <summary>
        /// Draws one printed page per call: title, period, column headers, then rows from
        /// printCurrentRowIndex until the page is full, and finally the total row. It returns with
        /// HasMorePages true whenever rows or the total remain, and the print framework calls it
        /// again for the next page.
        /// </summary>
        private void FormatKertasPrint(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            System.Drawing.Font fontHeader = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            System.Drawing.Font fontTableHead = new System.Drawing.Font("Segoe UI", 8.5F, System.Drawing.FontStyle.Bold);
            System.Drawing.Font fontTableBody = new System.Drawing.Font("Segoe UI", 8.5F, System.Drawing.FontStyle.Regular);
            System.Drawing.StringFormat centerF = new System.Drawing.StringFormat { Alignment = System.Drawing.StringAlignment.Center, LineAlignment = System.Drawing.StringAlignment.Center, Trimming = System.Drawing.StringTrimming.EllipsisCharacter, FormatFlags = System.Drawing.StringFormatFlags.NoWrap };
            System.Drawing.StringFormat leftF = new System.Drawing.StringFormat { Alignment = System.Drawing.StringAlignment.Near, LineAlignment = System.Drawing.StringAlignment.Center, Trimming = System.Drawing.StringTrimming.EllipsisCharacter, FormatFlags = System.Drawing.StringFormatFlags.NoWrap };
            System.Drawing.StringFormat rightF = new System.Drawing.StringFormat { Alignment = System.Drawing.StringAlignment.Far, LineAlignment = System.Drawing.StringAlignment.Center, Trimming = System.Drawing.StringTrimming.EllipsisCharacter, FormatFlags = System.Drawing.StringFormatFlags.NoWrap };

            // tw is the sum of colWidths (40+120+150+180+475+150 = 1115), so the table is centred;
            // on a 1169-wide page, left is (1169 - 1115) / 2 = 27.
            int tw = 1115;
            int left = (e.PageBounds.Width - tw) / 2;
            // The title is at 40, the period at 65 and the headers span 100 to 135, so rows start
            // at 135 on every page.
            int y = 40;

            // Counts pages once per run by replaying the row loop: 25 per row from 135, a new page
            // when y passes Bottom - 40 with rows left, and one more page if the last page has no
            // room for the total. With Bottom 800 a page takes 26 rows (785 > 760); 50 rows split
            // 26 + 24, ending at 735, so two pages.
            if (printTotalPages == 0)
            {
                int ty = 135; printTotalPages = 1;
                for (int i = 0; i < printDataList.Count; i++)
                {
                    ty += 25;
                    if (ty > (e.MarginBounds.Bottom - 40) && i < printDataList.Count - 1) { printTotalPages++; ty = 135; }
                }
                if (ty > (e.MarginBounds.Bottom - 65)) printTotalPages++;
            }

            // Title and period are drawn on every page, centred on the page width.
            g.DrawString($"LAPORAN KAS MASUK ({namaTokoDinamis})", fontHeader, Brushes.Black, e.PageBounds.Width / 2, y, centerF);
            g.DrawString(GetPeriodeText(), fontHeader, Brushes.Black, e.PageBounds.Width / 2, y + 25, centerF);
            y += 60;

            int[] colWidths = { 40, 120, 150, 180, 475, 150 };
            string[] colHeaders = { "NO", "TANGGAL", "NO BUKTI", "KATEGORI", "KETERANGAN", "NOMINAL (RP)" };

            // The column header band is repeated on each page.
            g.FillRectangle(Brushes.LightGray, left, y, tw, 35);
            int x = left;
            for (int i = 0; i < colHeaders.Length; i++)
            {
                g.DrawRectangle(Pens.Black, x, y, colWidths[i], 35);
                g.DrawString(colHeaders[i], fontTableHead, Brushes.Black, new RectangleF(x, y, colWidths[i], 35), centerF);
                x += colWidths[i];
            }
            y += 35;

            // Rows continue from the shared index, so the numbering (index + 1) runs on across
            // pages.
            while (printCurrentRowIndex < printDataList.Count)
            {
                DataRow r = printDataList[printCurrentRowIndex];
                x = left;
                string[] values = { (printCurrentRowIndex + 1).ToString(), Convert.ToDateTime(r["Tanggal"]).ToString("dd-MM-yy HH:mm"), r["NoBukti"].ToString(), r["Kategori"].ToString(), r["Keterangan"].ToString(), Convert.ToDouble(r["Nominal"]).ToString("N0") };

                for (int i = 0; i < 6; i++)
                {
                    g.DrawRectangle(Pens.Black, x, y, colWidths[i], 25);
                    System.Drawing.StringFormat alignF = leftF;
                    // NO, TANGGAL and NO BUKTI are centred, NOMINAL is right-aligned, and KATEGORI
                    // and KETERANGAN are left-aligned; text is inset 3 pixels each side and cut
                    // with an ellipsis instead of wrapping.
                    if (i == 0 || i == 1 || i == 2) alignF = centerF; else if (i == 5) alignF = rightF;
                    RectangleF textArea = new RectangleF(x + 3, y, colWidths[i] - 6, 25);
                    Brush txtBrush = Brushes.Black;
                    g.DrawString(values[i], fontTableBody, txtBrush, textArea, alignF);
                    x += colWidths[i];
                }
                printCurrentRowIndex++; y += 25;

                // The break test runs after a row is drawn, so the row that crosses Bottom - 40 is
                // still drawn in full. No break is taken after the final row, which leaves the
                // total row to the check below.
                if (y > (e.MarginBounds.Bottom - 40) && printCurrentRowIndex < printDataList.Count)
                {
                    // The footer with print time and 'Page n of N' sits 30 pixels above the
                    // physical page bottom, outside the margin area.
                    g.DrawString("Dicetak tanggal: " + DateTime.Now.ToString("dd MMMM yyyy HH:mm", new CultureInfo("id-ID")), fontTableBody, Brushes.Gray, left, e.PageBounds.Height - 30);
                    g.DrawString($"Page {printPageNumber} of {printTotalPages}", fontTableBody, Brushes.Gray, new RectangleF(left, e.PageBounds.Height - 30, tw, 20), new System.Drawing.StringFormat { Alignment = System.Drawing.StringAlignment.Far });
                    // Returning here leaves printCurrentRowIndex pointing at the next row for the
                    // following call.
                    printPageNumber++; e.HasMorePages = true; return;
                }
            }

            // Reached once all rows are drawn; the flag keeps the total from being drawn twice.
            if (printCurrentRowIndex >= printDataList.Count && !isSummaryPrinted)
            {
                // The 30-pixel total row needs y at or below Bottom - 65. Otherwise this page
                // closes, and the next page carries only the headers and the total, which matches
                // the extra page counted above.
                if (y > (e.MarginBounds.Bottom - 65))
                {
                    g.DrawString("Dicetak tanggal: " + DateTime.Now.ToString("dd MMMM yyyy HH:mm", new CultureInfo("id-ID")), fontTableBody, Brushes.Gray, left, e.PageBounds.Height - 30);
                    g.DrawString($"Page {printPageNumber} of {printTotalPages}", fontTableBody, Brushes.Gray, new RectangleF(left, e.PageBounds.Height - 30, tw, 20), new System.Drawing.StringFormat { Alignment = System.Drawing.StringAlignment.Far });
                    printPageNumber++; e.HasMorePages = true; return;
                }

                g.FillRectangle(Brushes.LightGray, left, y, tw, 30);
                g.DrawRectangle(Pens.Black, left, y, tw, 30);
                // The label spans the first five columns (965 pixels), right-aligned, and the
                // amount sits in the last 150-pixel cell.
                g.DrawString("TOTAL KAS MASUK KESELURUHAN (RP)", fontTableHead, Brushes.Black, new RectangleF(left, y, colWidths.Take(5).Sum(), 30), rightF);
                int xVal = left + colWidths.Take(5).Sum(); g.DrawRectangle(Pens.Black, xVal, y, colWidths[5], 30);
                g.DrawString(totalKasMasukPrint.ToString("N0"), fontTableHead, Brushes.Black, new RectangleF(xVal, y, colWidths[5] - 3, 30), rightF);

                isSummaryPrinted = true;
                g.DrawString("Dicetak tanggal: " + DateTime.Now.ToString("dd MMMM yyyy HH:mm", new CultureInfo("id-ID")), fontTableBody, Brushes.Gray, left, e.PageBounds.Height - 30);
                g.DrawString($"Page {printPageNumber} of {printTotalPages}", fontTableBody, Brushes.Gray, new RectangleF(left, e.PageBounds.Height - 30, tw, 20), new System.Drawing.StringFormat { Alignment = System.Drawing.StringAlignment.Far });
                // Ends the job; ResetPrintEngine has to run before this document is printed again.
                e.HasMorePages = false;
            }
        }

        /// <summary>
        /// Hooked to BeginPrint, so every run starts at row 0 and page 1 and recounts pages over
        /// the rows captured by PreparePrintData. This includes a print started from the preview
        /// window after the preview has rendered.
        /// </summary>
        private void ResetPrintEngine(object sender, PrintEventArgs e)
        {
            printCurrentRowIndex = 0;
            printPageNumber = 1;
            printTotalPages = 0;
            isSummaryPrinted = false;
        }

        /// <summary>
        /// Creates a new landscape PrintDocument per click, with the reset handler wired alongside
        /// the page handler.
        /// </summary>
        private void BtnPreview_Click(object sender, EventArgs e)
        {
            PreparePrintData();
            if (printDataList == null || printDataList.Count == 0) return;

            PrintDocument pd = new PrintDocument();
            pd.DefaultPageSettings.Landscape = true;
            pd.BeginPrint += new PrintEventHandler(ResetPrintEngine);
            pd.PrintPage += new PrintPageEventHandler(FormatKertasPrint);
            // Opens a modal, maximised preview that renders every page through FormatKertasPrint.
            new PrintPreviewDialog { Document = pd, WindowState = FormWindowState.Maximized }.ShowDialog();
        }

        private void BtnCetak_Click(object sender, EventArgs e)
        {
            PreparePrintData();
            if (printDataList == null || printDataList.Count == 0) return;

            PrintDocument pd = new PrintDocument();
            pd.DefaultPageSettings.Landscape = true;
            pd.BeginPrint += new PrintEventHandler(ResetPrintEngine);
            pd.PrintPage += new PrintPageEventHandler(FormatKertasPrint);

            PrintDialog pdlg = new PrintDialog { Document = pd };
            // Printing runs only if the user confirms the printer dialog, whose choices are
            // applied to pd through its Document property.
            if (pdlg.ShowDialog() == DialogResult.OK) pd.Print();
        }

        /// <summary>
        /// Shares only the period and the grand total, taking the total text from the card filled
        /// by the last grid load rather than re-querying; nothing happens when the grid is empty.
        /// </summary>
        private void BtnWhatsApp_Click(object sender, EventArgs e)
        {
            if (dgvLaporan.Rows.Count == 0) return;
            StringBuilder txt = new StringBuilder();
            // Asterisks mark bold text in WhatsApp messages.
            txt.AppendLine("*LAPORAN KAS MASUK " + namaTokoDinamis + "*");
            txt.AppendLine(GetPeriodeText());
            txt.AppendLine("-----------------------------------");
            txt.AppendLine("*TOTAL KAS MASUK: " + lblVal5.Text + "*");
            txt.AppendLine("-----------------------------------");
            // The message is URL-escaped into a wa.me link and opened through the shell, so the
            // system's handler for https links receives it.
            Process.Start(new ProcessStartInfo("https://wa.me/?text=" + Uri.EscapeDataString(txt.ToString())) { UseShellExecute = true });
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
        /// Lays out a four-row table holding the filter card, the five metric cards, the grid card
        /// and the button footer. Several values here, such as grid fonts, row height, header
        /// alignment and title styling, are replaced later by SetupGridAesthetic and
        /// KunciWarnaHeader.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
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
            this.cmbKategori = new ComboBox();
            this.txtCari = new TextBox();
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
            this.tlpMain.Controls.Add(this.mcGrid, 0, 2);
            this.tlpMain.Controls.Add(this.pnlFooter, 0, 3);
            this.tlpMain.Dock = DockStyle.Fill;
            this.tlpMain.Location = new Point(8, 10);
            this.tlpMain.Margin = new Padding(2);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 4;
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 81F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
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
            this.mcFilter.Location = new Point(14, 14);
            this.mcFilter.Margin = new Padding(14);
            this.mcFilter.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcFilter.Name = "mcFilter";
            this.mcFilter.Padding = new Padding(8, 9, 8, 9);
            this.mcFilter.Size = new Size(968, 45);
            this.mcFilter.TabIndex = 0;
            // 
            // tlpFilter
            // 
            this.tlpFilter.ColumnCount = 4;
            this.tlpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 380F));
            this.tlpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 350F));
            this.tlpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180F));
            this.tlpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpFilter.Controls.Add(this.lblJudul, 0, 0);
            this.tlpFilter.Controls.Add(this.pnlTanggalContainer, 1, 0);
            this.tlpFilter.Controls.Add(this.cmbKategori, 2, 0);
            this.tlpFilter.Controls.Add(this.txtCari, 3, 0);
            this.tlpFilter.Dock = DockStyle.Fill;
            this.tlpFilter.Location = new Point(8, 9);
            this.tlpFilter.Name = "tlpFilter";
            this.tlpFilter.RowCount = 1;
            this.tlpFilter.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpFilter.Size = new Size(952, 27);
            this.tlpFilter.TabIndex = 0;
            // 
            // lblJudul
            // 
            this.lblJudul.Dock = DockStyle.Fill;
            this.lblJudul.Font = new System.Drawing.Font("Roboto", 13.8F, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblJudul.ForeColor = Color.FromArgb(31, 41, 55);
            this.lblJudul.Location = new Point(15, 0);
            this.lblJudul.Margin = new Padding(15, 0, 0, 0);
            this.lblJudul.Name = "lblJudul";
            this.lblJudul.Size = new Size(365, 27);
            this.lblJudul.TabIndex = 0;
            this.lblJudul.Text = "            LAPORAN KAS MASUK";
            this.lblJudul.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlTanggalContainer
            // 
            this.pnlTanggalContainer.Controls.Add(this.tlpTanggalSub);
            this.pnlTanggalContainer.Dock = DockStyle.Fill;
            this.pnlTanggalContainer.Location = new Point(380, 0);
            this.pnlTanggalContainer.Margin = new Padding(0);
            this.pnlTanggalContainer.Name = "pnlTanggalContainer";
            this.pnlTanggalContainer.Padding = new Padding(4, 0, 4, 0);
            this.pnlTanggalContainer.Size = new Size(350, 27);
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
            this.tlpTanggalSub.Size = new Size(342, 27);
            this.tlpTanggalSub.TabIndex = 0;
            // 
            // dtpAwal
            // 
            this.dtpAwal.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.dtpAwal.CalendarFont = new System.Drawing.Font("Segoe UI", 10F);
            this.dtpAwal.CustomFormat = "dd MMM yyyy";
            this.dtpAwal.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.dtpAwal.Format = DateTimePickerFormat.Custom;
            this.dtpAwal.Location = new Point(2, 2);
            this.dtpAwal.Margin = new Padding(2);
            this.dtpAwal.Name = "dtpAwal";
            this.dtpAwal.Size = new Size(159, 25);
            this.dtpAwal.TabIndex = 0;
            // 
            // lblSampai
            // 
            this.lblSampai.Dock = DockStyle.Fill;
            this.lblSampai.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.lblSampai.Location = new Point(165, 0);
            this.lblSampai.Margin = new Padding(2, 0, 2, 0);
            this.lblSampai.Name = "lblSampai";
            this.lblSampai.Size = new Size(11, 27);
            this.lblSampai.TabIndex = 1;
            this.lblSampai.Text = "-";
            this.lblSampai.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // dtpAkhir
            // 
            this.dtpAkhir.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.dtpAkhir.CalendarFont = new System.Drawing.Font("Segoe UI", 10F);
            this.dtpAkhir.CustomFormat = "dd MMM yyyy";
            this.dtpAkhir.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.dtpAkhir.Format = DateTimePickerFormat.Custom;
            this.dtpAkhir.Location = new Point(180, 2);
            this.dtpAkhir.Margin = new Padding(2);
            this.dtpAkhir.Name = "dtpAkhir";
            this.dtpAkhir.Size = new Size(160, 25);
            this.dtpAkhir.TabIndex = 2;
            // 
            // cmbKategori
            // 
            this.cmbKategori.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cmbKategori.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbKategori.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cmbKategori.FormattingEnabled = true;
            this.cmbKategori.Location = new Point(733, 14);
            this.cmbKategori.Margin = new Padding(3, 0, 10, 0);
            this.cmbKategori.Name = "cmbKategori";
            this.cmbKategori.Size = new Size(167, 27);
            this.cmbKategori.TabIndex = 2;
            // 
            // txtCari
            // 
            this.txtCari.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtCari.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.txtCari.Location = new Point(920, 14);
            this.txtCari.Margin = new Padding(10, 0, 25, 0);
            this.txtCari.Name = "txtCari";
            this.txtCari.Size = new Size(7, 26);
            this.txtCari.TabIndex = 3;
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
            this.mcCard1.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcCard1.Name = "mcCard1";
            this.mcCard1.Padding = new Padding(4);
            this.mcCard1.Size = new Size(190, 65);
            this.mcCard1.TabIndex = 0;
            // 
            // lblVal1
            // 
            this.lblVal1.Dock = DockStyle.Fill;
            this.lblVal1.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold);
            this.lblVal1.ForeColor = Color.FromArgb(52, 152, 219);
            this.lblVal1.Location = new Point(4, 27);
            this.lblVal1.Margin = new Padding(2, 0, 2, 0);
            this.lblVal1.Name = "lblVal1";
            this.lblVal1.Size = new Size(182, 34);
            this.lblVal1.TabIndex = 1;
            this.lblVal1.Text = "0 Trx";
            this.lblVal1.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblTit1
            // 
            this.lblTit1.Dock = DockStyle.Top;
            this.lblTit1.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblTit1.ForeColor = Color.DimGray;
            this.lblTit1.Location = new Point(4, 4);
            this.lblTit1.Margin = new Padding(2, 0, 2, 0);
            this.lblTit1.Name = "lblTit1";
            this.lblTit1.Size = new Size(182, 23);
            this.lblTit1.TabIndex = 0;
            this.lblTit1.Text = "TOTAL TRANSAKSI";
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
            this.mcCard2.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcCard2.Name = "mcCard2";
            this.mcCard2.Padding = new Padding(4);
            this.mcCard2.Size = new Size(190, 65);
            this.mcCard2.TabIndex = 0;
            // 
            // lblVal2
            // 
            this.lblVal2.Dock = DockStyle.Fill;
            this.lblVal2.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold);
            this.lblVal2.ForeColor = Color.FromArgb(46, 204, 113);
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
            this.lblTit2.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblTit2.ForeColor = Color.DimGray;
            this.lblTit2.Location = new Point(4, 4);
            this.lblTit2.Margin = new Padding(2, 0, 2, 0);
            this.lblTit2.Name = "lblTit2";
            this.lblTit2.Size = new Size(182, 23);
            this.lblTit2.TabIndex = 0;
            this.lblTit2.Text = "KAS PENJUALAN";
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
            this.mcCard3.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcCard3.Name = "mcCard3";
            this.mcCard3.Padding = new Padding(4);
            this.mcCard3.Size = new Size(190, 65);
            this.mcCard3.TabIndex = 0;
            // 
            // lblVal3
            // 
            this.lblVal3.Dock = DockStyle.Fill;
            this.lblVal3.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold);
            this.lblVal3.ForeColor = Color.FromArgb(243, 156, 18);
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
            this.lblTit3.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblTit3.ForeColor = Color.DimGray;
            this.lblTit3.Location = new Point(4, 4);
            this.lblTit3.Margin = new Padding(2, 0, 2, 0);
            this.lblTit3.Name = "lblTit3";
            this.lblTit3.Size = new Size(182, 23);
            this.lblTit3.TabIndex = 0;
            this.lblTit3.Text = "PELUNASAN PIUTANG";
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
            this.mcCard4.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcCard4.Name = "mcCard4";
            this.mcCard4.Padding = new Padding(4);
            this.mcCard4.Size = new Size(190, 65);
            this.mcCard4.TabIndex = 0;
            // 
            // lblVal4
            // 
            this.lblVal4.Dock = DockStyle.Fill;
            this.lblVal4.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold);
            this.lblVal4.ForeColor = Color.FromArgb(142, 68, 173);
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
            this.lblTit4.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblTit4.ForeColor = Color.DimGray;
            this.lblTit4.Location = new Point(4, 4);
            this.lblTit4.Margin = new Padding(2, 0, 2, 0);
            this.lblTit4.Name = "lblTit4";
            this.lblTit4.Size = new Size(182, 23);
            this.lblTit4.TabIndex = 0;
            this.lblTit4.Text = "PENDAPATAN LAIN";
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
            this.mcCard5.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcCard5.Name = "mcCard5";
            this.mcCard5.Padding = new Padding(4);
            this.mcCard5.Size = new Size(190, 65);
            this.mcCard5.TabIndex = 0;
            // 
            // lblVal5
            // 
            this.lblVal5.Dock = DockStyle.Fill;
            this.lblVal5.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold);
            this.lblVal5.ForeColor = Color.FromArgb(41, 128, 185);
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
            this.lblTit5.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblTit5.ForeColor = Color.DimGray;
            this.lblTit5.Location = new Point(4, 4);
            this.lblTit5.Margin = new Padding(2, 0, 2, 0);
            this.lblTit5.Name = "lblTit5";
            this.lblTit5.Size = new Size(182, 23);
            this.lblTit5.TabIndex = 0;
            this.lblTit5.Text = "TOTAL KAS MASUK";
            this.lblTit5.TextAlign = ContentAlignment.BottomCenter;
            // 
            // mcGrid
            // 
            this.mcGrid.BackColor = Color.FromArgb(255, 255, 255);
            this.mcGrid.Controls.Add(this.dgvLaporan);
            this.mcGrid.Depth = 0;
            this.mcGrid.Dock = DockStyle.Fill;
            this.mcGrid.ForeColor = Color.FromArgb(222, 0, 0, 0);
            this.mcGrid.Location = new Point(14, 168);
            this.mcGrid.Margin = new Padding(14);
            this.mcGrid.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcGrid.Name = "mcGrid";
            this.mcGrid.Padding = new Padding(8, 9, 8, 9);
            this.mcGrid.Size = new Size(968, 373);
            this.mcGrid.TabIndex = 1;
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
            headerStyle.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Bold);
            headerStyle.ForeColor = Color.White;
            headerStyle.SelectionBackColor = Color.FromArgb(48, 63, 159);
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.False;
            this.dgvLaporan.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgvLaporan.ColumnHeadersHeight = 50;
            this.dgvLaporan.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = Color.White;
            cellStyle.Font = new System.Drawing.Font("Segoe UI", 10F);
            cellStyle.ForeColor = Color.FromArgb(222, 0, 0, 0);
            cellStyle.SelectionBackColor = Color.FromArgb(227, 242, 253);
            cellStyle.SelectionForeColor = Color.Black;
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.dgvLaporan.DefaultCellStyle = cellStyle;
            this.dgvLaporan.Dock = DockStyle.Fill;
            this.dgvLaporan.EnableHeadersVisualStyles = false;
            this.dgvLaporan.Location = new Point(8, 9);
            this.dgvLaporan.Margin = new Padding(2);
            this.dgvLaporan.Name = "dgvLaporan";
            this.dgvLaporan.ReadOnly = true;
            this.dgvLaporan.RowHeadersVisible = false;
            this.dgvLaporan.RowHeadersWidth = 51;
            this.dgvLaporan.RowTemplate.Height = 38;
            this.dgvLaporan.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvLaporan.Size = new Size(952, 355);
            this.dgvLaporan.TabIndex = 0;
            // 
            // pnlFooter
            // 
            this.pnlFooter.BackColor = Color.WhiteSmoke;
            this.pnlFooter.Controls.Add(this.tlpFooterButtons);
            this.pnlFooter.Dock = DockStyle.Fill;
            this.pnlFooter.Location = new Point(3, 558);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new Size(990, 59);
            this.pnlFooter.TabIndex = 3;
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
            this.btnCetak.MouseState = MaterialSkin.MouseState.HOVER;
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
            this.btnPreview.MouseState = MaterialSkin.MouseState.HOVER;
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
            this.btnExcel.MouseState = MaterialSkin.MouseState.HOVER;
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
            this.btnPDF.MouseState = MaterialSkin.MouseState.HOVER;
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
            this.btnWhatsApp.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnWhatsApp.Name = "btnWhatsApp";
            this.btnWhatsApp.NoAccentTextColor = Color.Empty;
            this.btnWhatsApp.Size = new Size(127, 43);
            this.btnWhatsApp.TabIndex = 4;
            this.btnWhatsApp.Text = "🟢 KIRIM WA";
            this.btnWhatsApp.Type = MaterialButton.MaterialButtonType.Outlined;
            this.btnWhatsApp.UseAccentColor = false;
            this.btnWhatsApp.UseVisualStyleBackColor = true;
            // 
            // Frm_LaporanKasMasuk
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(243, 244, 246);
            this.ClientSize = new Size(1012, 640);
            this.Controls.Add(this.pnlMainBackground);
            this.Margin = new Padding(2);
            this.Name = "Frm_LaporanKasMasuk";
            this.Padding = new Padding(0);
            this.Text = "Laporan Kas Masuk GalsaNo";
            this.WindowState = FormWindowState.Maximized;
            this.pnlMainBackground.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.mcFilter.ResumeLayout(false);
            this.tlpFilter.ResumeLayout(false);
            this.tlpFilter.PerformLayout();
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
    }
}
