/*
 * Shows general-journal entries from the BukuBesar ledger for a chosen date range and search text,
 * and exports, prints or shares the same result. LoadDataLaporan runs the query and copies each
 * row into dtPrint, a formatted table that holds the running debit and credit totals. The grid,
 * the four summary cards, the Excel and PDF exports and the paged print routine all read from
 * dtPrint and those totals. Any date change reloads the data straight away, and typing in the
 * search box reloads it after a short pause. Printing keeps its page position in fields between
 * PrintPage calls, so ResetPrintEngine must run at the start of every print job.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Text;
using MaterialSkin.Controls;
using ClosedXML.Excel;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Npgsql;
using GalsaNo.Helpers;

namespace GalsaNo
{
    /// <summary>
    /// A MaterialSkin form built in InitializeComponent, then restyled and filled with data at
    /// Load. The header colours are set again each time the form is shown or activated.
    /// </summary>
    public class Frm_LaporanJurnal : MaterialForm
    {
        /// <summary>
        /// The latest query result with formatted dates and numeric Debit/Kredit columns. It is
        /// rebuilt on every LoadDataLaporan call and is null until the first load. The export and
        /// print handlers use it, and each one stops when it is null or empty.
        /// </summary>
        private DataTable dtPrint;
        /// <summary>
        /// Index of the next dtPrint row to print. It carries over between PrintPage calls, so each
        /// page starts where the last one stopped.
        /// </summary>
        private int printCurrentRowIndex = 0;
        /// <summary>
        /// Page count, estimated on the first PrintPage call of a job. Zero means it has not been
        /// computed yet for this job.
        /// </summary>
        private int printTotalPages = 0;
        /// <summary>
        /// Set once the total row has been drawn, so the final page does not draw it a second time.
        /// </summary>
        private bool isSummaryPrinted = false;
        /// <summary>
        /// Sum of all Debit values in the current dtPrint. The cards, exports and print total row
        /// all show this value.
        /// </summary>
        private double totalDebitPrint = 0;
        /// <summary>
        /// Sum of all Kredit values in the current dtPrint. It is reset together with
        /// totalDebitPrint on each load.
        /// </summary>
        private double totalKreditPrint = 0;
        /// <summary>
        /// Upper-cased shop name used in titles and file names. It keeps this default when the
        /// SettingToko lookup returns no row or fails.
        /// </summary>
        private string namaTokoDinamis = "TOKO OBAT CONTOH";
        /// <summary>
        /// One-based number of the page being drawn, shown in the print footer as "Page n of
        /// total".
        /// </summary>
        private int printPageNumber = 1;

        /// <summary>
        /// Designer component container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlMainBackground;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private MaterialSkin.Controls.MaterialCard mcFilter;
        private System.Windows.Forms.TableLayoutPanel tlpFilter;
        private System.Windows.Forms.Panel pnlMetrics;
        private System.Windows.Forms.TableLayoutPanel tlpCards;
        private MaterialSkin.Controls.MaterialCard mcGrid;
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Label lblJudul;
        private System.Windows.Forms.Panel pnlTanggalContainer;
        private System.Windows.Forms.TableLayoutPanel tlpTanggalSub;
        private System.Windows.Forms.DateTimePicker dtpAwal;
        private System.Windows.Forms.Label lblSampai;
        private System.Windows.Forms.DateTimePicker dtpAkhir;
        private System.Windows.Forms.TextBox txtCari;
        private System.Windows.Forms.Panel pnlCard1_Container;
        private System.Windows.Forms.Panel pnlCard2_Container;
        private System.Windows.Forms.Panel pnlCard3_Container;
        private System.Windows.Forms.Panel pnlCard4_Container;
        private MaterialSkin.Controls.MaterialCard mcCard1;
        private MaterialSkin.Controls.MaterialCard mcCard2;
        private MaterialSkin.Controls.MaterialCard mcCard3;
        private MaterialSkin.Controls.MaterialCard mcCard4;
        private System.Windows.Forms.Label lblTit1;
        private System.Windows.Forms.Label lblTit2;
        private System.Windows.Forms.Label lblTit3;
        private System.Windows.Forms.Label lblTit4;
        /// <summary>
        /// The four value labels show, in order, the row count, total debit, total kredit and
        /// balance status. BtnWhatsApp_Click copies the text of the last three into its message.
        /// </summary>
        private System.Windows.Forms.Label lblVal1;
        private System.Windows.Forms.Label lblVal2;
        private System.Windows.Forms.Label lblVal3;
        private System.Windows.Forms.Label lblVal4;
        private System.Windows.Forms.DataGridView dgvLaporan;
        private System.Windows.Forms.TableLayoutPanel tlpFooterButtons;
        private MaterialSkin.Controls.MaterialButton btnWhatsApp;
        private MaterialSkin.Controls.MaterialButton btnExcel;
        private MaterialSkin.Controls.MaterialButton btnPDF;
        private MaterialSkin.Controls.MaterialButton btnPreview;
        private MaterialSkin.Controls.MaterialButton btnCetak;

        /// <summary>
        /// Wires every event before Load runs. Because the date pickers are hooked here, setting
        /// their values in Load already triggers data loads.
        /// </summary>
        public Frm_LaporanJurnal()
        {
            // Must come first, because every handler below refers to controls it creates.
            InitializeComponent();
            this.FormStyle = MaterialSkin.Controls.MaterialForm.FormStyles.StatusAndActionBar_None;
            this.Padding = new Padding(0);

            // Colours and the title icon are applied again whenever the form becomes visible or
            // gains focus, so any colour changes made in between are overwritten.
            this.VisibleChanged += (s, e) => { if (this.Visible) KunciWarnaHeader(); };
            this.Activated += (s, e) => { KunciWarnaHeader(); };
            this.Load += new EventHandler(Frm_LaporanJurnal_Load);

            dtpAwal.ValueChanged += (s, e) => LoadDataLaporan();
            dtpAkhir.ValueChanged += (s, e) => LoadDataLaporan();

            // Debounce timer for the search box. Every keystroke restarts the 300 ms wait, so a
            // burst of typing causes one query, 300 ms after the last key.
            System.Windows.Forms.Timer tmr = new System.Windows.Forms.Timer { Interval = 300 };
            tmr.Tick += (s, e) => { tmr.Stop(); LoadDataLaporan(); };
            txtCari.TextChanged += (s, e) => { tmr.Stop(); tmr.Start(); };

            // Enter searches at once. Stopping the timer here keeps the pending tick from running
            // the same query a second time. Marking the key handled suppresses the default Enter
            // processing.
            txtCari.KeyDown += (s, e) => { if (e.KeyCode == Keys.Return) { e.Handled = true; tmr.Stop(); LoadDataLaporan(); } };

            // --- REGISTRASI EVENT HANDLERS ---
            this.btnExcel.Click += new EventHandler(this.BtnExcel_Click);
            this.btnWhatsApp.Click += new EventHandler(this.BtnWhatsApp_Click);
            this.btnPreview.Click += new EventHandler(this.BtnPreview_Click);
            this.btnCetak.Click += new EventHandler(this.BtnCetak_Click);
            this.btnPDF.Click += new EventHandler(this.BtnPdf_Click);
            
            // The custom painter draws the header dividers and the Rp-formatted Debit/Kredit
            // cells.
            this.dgvLaporan.CellPainting += new DataGridViewCellPaintingEventHandler(this.DgvLaporan_CellPainting);
        }

        /// <summary>
        /// Sets the page, card, footer and grid backgrounds and the title label's font and text. It
        /// then loads the title icon if the file exists.
        /// </summary>
        public void KunciWarnaHeader()
        {
            Color bgUtama = Color.FromArgb(243, 244, 246);
            this.BackColor = bgUtama;
            pnlMainBackground.BackColor = bgUtama;

            mcFilter.BackColor = Color.White;
            mcGrid.BackColor = Color.White;

            pnlFooter.BackColor = Color.FromArgb(248, 249, 250);
            dgvLaporan.BackgroundColor = Color.White;
            mcCard1.BackColor = Color.White;
            mcCard2.BackColor = Color.White;
            mcCard3.BackColor = Color.White;
            mcCard4.BackColor = Color.White;

            lblJudul.BackColor = System.Drawing.Color.Transparent;
            lblJudul.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            lblJudul.Font = new System.Drawing.Font("Roboto", 13.8F, System.Drawing.FontStyle.Bold);
            // The leading spaces push the text to the right so it does not overlap the 48x48 icon
            // drawn at the left of the label.
            lblJudul.Text = "            JURNAL UMUM";
            lblJudul.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblJudul.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblJudul.Padding = new Padding(0);

            try
            {
                string jalurIkon = System.IO.Path.Combine(System.IO.Path.Combine(Application.StartupPath, "Icons"), "icon_lapjurnal.png");
                if (System.IO.File.Exists(jalurIkon))
                {
                    // The image is copied into a new 48x48 Bitmap, so the source image (and the
                    // file it was loaded from) can be disposed at the end of this block. The
                    // previous icon is disposed only after the new one is assigned, so an image is
                    // not built up on every activation.
                    using (System.Drawing.Image sumberIcon = System.Drawing.Image.FromFile(jalurIkon))
                    {
                        System.Drawing.Image iconLama = lblJudul.Image;
                        lblJudul.Image = new Bitmap(sumberIcon, new Size(48, 48));
                        if (iconLama != null) iconLama.Dispose();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Order matters: SetupGridAesthetic must create the grid columns before the date values
        /// are set. Each date assignment fires ValueChanged, which calls LoadDataLaporan, and that
        /// adds rows to the grid.
        /// </summary>
        private void Frm_LaporanJurnal_Load(object sender, EventArgs e)
        {
            SetupGridAesthetic();
            AmbilNamaToko();
            
            // These formats replace the designer's "dd MMM yyyy" with full month names.
            dtpAwal.Format = DateTimePickerFormat.Custom;
            dtpAwal.CustomFormat = "dd MMMM yyyy";
            dtpAkhir.Format = DateTimePickerFormat.Custom;
            dtpAkhir.CustomFormat = "dd MMMM yyyy";

            // Default range runs from the first day of the current month to today. Each of the two
            // assignments may trigger its own reload before the explicit call below.
            dtpAwal.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtpAkhir.Value = DateTime.Now.Date;
            
            LoadDataLaporan();
            KunciWarnaHeader();
        }

        /// <summary>
        /// Reads the first SettingToko row's NamaToko and upper-cases it. An empty result or any
        /// error leaves the default name unchanged.
        /// </summary>
        private void AmbilNamaToko()
        {
            try
            {
                DataTable dtToko = DatabaseHelper.ExecuteQuery("SELECT NamaToko FROM SettingToko LIMIT 1", null);
                if (dtToko.Rows.Count > 0) namaTokoDinamis = dtToko.Rows[0]["NamaToko"].ToString().ToUpper();
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds the seven grid columns in code and overrides several designer settings, such as
        /// header font 9.5 and row height 35 instead of 40. Column names here must match the names
        /// checked in DgvLaporan_CellPainting, and the column order must match the value order in
        /// LoadDataLaporan's Rows.Add.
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
            dgvLaporan.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            dgvLaporan.ColumnHeadersHeight = 50;
            dgvLaporan.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvLaporan.RowHeadersVisible = false;
            dgvLaporan.RowTemplate.Height = 35;
            dgvLaporan.DefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            dgvLaporan.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(248, 249, 250);
            dgvLaporan.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            dgvLaporan.Columns.Add("Tanggal", "Tanggal");
            dgvLaporan.Columns["Tanggal"].Width = 140;
            dgvLaporan.Columns["Tanggal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvLaporan.Columns.Add("NoBukti", "No Bukti");
            dgvLaporan.Columns["NoBukti"].Width = 160;
            dgvLaporan.Columns["NoBukti"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvLaporan.Columns.Add("KodeAkun", "Kode Akun");
            dgvLaporan.Columns["KodeAkun"].Width = 100;
            dgvLaporan.Columns["KodeAkun"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvLaporan.Columns.Add("NamaAkun", "Nama Akun");
            dgvLaporan.Columns["NamaAkun"].Width = 200;

            dgvLaporan.Columns.Add("Keterangan", "Keterangan");
            // Keterangan takes all width left over after the fixed-width columns, so it is the
            // only column that grows with the form.
            dgvLaporan.Columns["Keterangan"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvLaporan.Columns["Keterangan"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgvLaporan.Columns.Add("Debit", "Debit (Rp)");
            dgvLaporan.Columns["Debit"].Width = 140;
            dgvLaporan.Columns["Debit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            dgvLaporan.Columns.Add("Kredit", "Kredit (Rp)");
            dgvLaporan.Columns["Kredit"].Width = 140;
            dgvLaporan.Columns["Kredit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Queries the ledger for the selected range and search text. It rebuilds dtPrint and the
        /// totals, refills the grid, and updates the four summary cards. It runs on every date
        /// change, on the debounced search, on Enter, and once in Load.
        /// </summary>
        private void LoadDataLaporan()
        {
            // The range is widened to whole days. The start date begins at 00:00:00 and the end
            // date runs to 23:59:59, so entries made later on the end date are still included.
            string tglAwal = dtpAwal.Value.ToString("yyyy-MM-dd 00:00:00", CultureInfo.InvariantCulture);
            string tglAkhir = dtpAkhir.Value.ToString("yyyy-MM-dd 23:59:59", CultureInfo.InvariantCulture);
            // The search text is placed directly inside the SQL as an E'...' literal. Backslashes
            // and single quotes are doubled here to match that literal's syntax.
            string kataCari = txtCari.Text.Trim().Replace("\\", "\\\\").Replace("'", "''");

            // The LEFT JOIN keeps ledger rows whose account code has no COA entry and labels them
            // with a fixed name. A null NoBukti is shown as "-".
            string query = $@"
                SELECT b.Tanggal, COALESCE(b.NoBukti, '-') AS NoBukti, b.Kode_Akun, COALESCE(c.Nama_Akun, 'AKUN TIDAK DIKENAL') AS Nama_Akun, b.Keterangan, b.Debit, b.Kredit 
                FROM BukuBesar b
                LEFT JOIN COA c ON b.Kode_Akun = c.Kode_Akun
                WHERE b.Tanggal BETWEEN '{tglAwal}' AND '{tglAkhir}' ";

            // With search text present, one ILIKE pattern (case-insensitive, PostgreSQL) is
            // matched against voucher number, description, account name and account code. A row
            // matches if any one of them contains the text.
            if (!string.IsNullOrEmpty(kataCari))
            {
                query += $" AND (COALESCE(b.NoBukti, '') ILIKE E'%{kataCari}%' OR b.Keterangan ILIKE E'%{kataCari}%' OR c.Nama_Akun ILIKE E'%{kataCari}%' OR b.Kode_Akun ILIKE E'%{kataCari}%') ";
            }
            // Sorted by date and then voucher number, so the lines of one voucher stay together in
            // time order.
            query += " ORDER BY b.Tanggal ASC, b.NoBukti ASC";

            DataTable dt = DatabaseHelper.ExecuteQuery(query, null);

            dtPrint = new DataTable();
            dtPrint.Columns.Add("Tanggal", typeof(string));
            dtPrint.Columns.Add("NoBukti", typeof(string));
            dtPrint.Columns.Add("KodeAkun", typeof(string));
            dtPrint.Columns.Add("NamaAkun", typeof(string));
            dtPrint.Columns.Add("Keterangan", typeof(string));
            dtPrint.Columns.Add("Debit", typeof(double));
            dtPrint.Columns.Add("Kredit", typeof(double));

            // The totals must be cleared before the loop, because they accumulate across rows.
            totalDebitPrint = 0;
            totalKreditPrint = 0;

            foreach (DataRow row in dt.Rows)
            {
                double db = Convert.ToDouble(row["Debit"]);
                double kd = Convert.ToDouble(row["Kredit"]);
                totalDebitPrint += db;
                totalKreditPrint += kd;

                // Dates are stored as text in "dd-MMM-yy HH:mm" form. The grid, Excel, PDF and
                // print output therefore all show this formatted string, not a date value.
                dtPrint.Rows.Add(
                    Convert.ToDateTime(row["Tanggal"]).ToString("dd-MMM-yy HH:mm"),
                    row["NoBukti"],
                    row["Kode_Akun"],
                    row["Nama_Akun"],
                    row["Keterangan"],
                    db,
                    kd
                );
            }

            // The grid is filled from dtPrint rather than bound to it. The values are passed in
            // column order: Tanggal, NoBukti, KodeAkun, NamaAkun, Keterangan, Debit, Kredit.
            dgvLaporan.Rows.Clear();
            foreach (DataRow row in dtPrint.Rows)
            {
                dgvLaporan.Rows.Add(
                    row["Tanggal"],
                    row["NoBukti"],
                    row["KodeAkun"],
                    row["NamaAkun"],
                    row["Keterangan"],
                    row["Debit"],
                    row["Kredit"]
                );
            }
            dgvLaporan.ClearSelection();

            // The cards use Indonesian grouping. For example, 1234 rows shows "1.234 Baris" and
            // 2500000 shows "Rp 2.500.000".
            lblVal1.Text = dt.Rows.Count.ToString("N0", CultureInfo.GetCultureInfo("id-ID")) + " Baris";
            lblVal2.Text = "Rp " + totalDebitPrint.ToString("N0", CultureInfo.GetCultureInfo("id-ID"));
            lblVal3.Text = "Rp " + totalKreditPrint.ToString("N0", CultureInfo.GetCultureInfo("id-ID"));
            
            // Up to 1.0 of difference still counts as balanced. For example, debit 1,000,000.50
            // against credit 1,000,000 gives a difference of 0.5, so the status is BALANCE, while
            // a difference of 2 gives TIDAK BALANCE. An empty result is checked here first, so
            // zero rows never show BALANCE even though both totals are 0.
            if (Math.Abs(totalDebitPrint - totalKreditPrint) <= 1.0 && dt.Rows.Count > 0)
            {
                lblVal4.Text = "BALANCE";
                lblVal4.ForeColor = Color.FromArgb(46, 204, 113);
            }
            else if (dt.Rows.Count == 0)
            {
                lblVal4.Text = "KOSONG";
                lblVal4.ForeColor = Color.FromArgb(44, 62, 80);
            }
            else
            {
                lblVal4.Text = "TIDAK BALANCE";
                lblVal4.ForeColor = Color.FromArgb(231, 76, 60);
            }
        }

        /// <summary>
        /// Paints column headers and the Debit/Kredit cells. All other data cells keep default
        /// painting.
        /// </summary>
        private void DgvLaporan_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Header cells get their normal background and text plus a thin white divider on the
            // right edge. The divider is inset 10 px top and bottom and is skipped after the last
            // column.
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                e.PaintBackground(e.CellBounds, true);
                e.PaintContent(e.CellBounds);
                if (e.ColumnIndex < dgvLaporan.Columns.Count - 1)
                {
                    using (Pen pen = new Pen(Color.White, 1f)) e.Graphics.DrawLine(pen, e.CellBounds.Right - 1, e.CellBounds.Top + 10, e.CellBounds.Right - 1, e.CellBounds.Bottom - 10);
                }
                e.Handled = true;
                return;
            }

            // RowIndex -1 with ColumnIndex -1 is the top-left corner cell. It, and any other
            // negative row index, is left to default painting.
            if (e.RowIndex < 0) return;
            string colName = dgvLaporan.Columns[e.ColumnIndex].Name;
            if (colName == "Debit" || colName == "Kredit")
            {
                // A null value falls back to default painting. Otherwise the background is drawn
                // here and the text is painted manually.
                if (e.Value == null) return;
                e.PaintBackground(e.CellBounds, true);

                // A value that fails to parse leaves nilai at 0, so it shows as the grey "-" like
                // a real zero.
                double.TryParse(e.Value.ToString(), out double nilai);
                if (nilai != 0)
                {
                    // "Rp" goes in a 30 px box 5 px from the left edge, and the whole-number
                    // amount is right-aligned within 10 px of the right edge. For example, 1500000
                    // shows as "Rp" on the left and "1,500,000" (current-culture grouping) on the
                    // right, in dark green for Debit and red for Kredit.
                    string angkaBulat = nilai.ToString("N0"); 
                    System.Drawing.Rectangle rectRp = new System.Drawing.Rectangle(e.CellBounds.X + 5, e.CellBounds.Y, 30, e.CellBounds.Height);
                    System.Drawing.Rectangle rectAngka = new System.Drawing.Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 10, e.CellBounds.Height);

                    Color warnaTeks = colName == "Debit" ? Color.DarkGreen : Color.Red;
                    TextRenderer.DrawText(e.Graphics, "Rp", e.CellStyle.Font, rectRp, warnaTeks, TextFormatFlags.VerticalCenter);
                    TextRenderer.DrawText(e.Graphics, angkaBulat, new System.Drawing.Font(e.CellStyle.Font, System.Drawing.FontStyle.Bold), rectAngka, warnaTeks, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                }
                else TextRenderer.DrawText(e.Graphics, "-", e.CellStyle.Font, e.CellBounds, Color.Gray, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);

                // Only the border is painted afterwards. Setting Handled stops the grid from
                // drawing its default text over the custom text.
                e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Builds the period line from both pickers, with Indonesian month names upper-cased. It is
        /// used by Excel, PDF, print and the WhatsApp message.
        /// </summary>
        private string GetPeriodeText()
        {
            string aw = dtpAwal.Value.ToString("d MMMM yyyy", new CultureInfo("id-ID")).ToUpper();
            string ak = dtpAkhir.Value.ToString("d MMMM yyyy", new CultureInfo("id-ID")).ToUpper();
            return $"PERIODE : {aw} s/d {ak}";
        }

        /// <summary>
        /// Spaces are removed from the shop name and the current time is added. "TOKO OBAT CONTOH"
        /// becomes "JurnalUmum_TOKOOBATCONTOH_" plus a ddMMyy_HHmm stamp and the given extension.
        /// </summary>
        private string GenerateNamaFile(string formatExt)
        {
            string namaTokoFile = namaTokoDinamis.Replace(" ", "");
            return $"JurnalUmum_{namaTokoFile}_{DateTime.Now.ToString("ddMMyy_HHmm")}{formatExt}";
        }

        /// <summary>
        /// Writes dtPrint to a single-sheet workbook at the chosen path and then opens it. Only
        /// this export shows a message when there is no data.
        /// </summary>
        private void BtnExcel_Click(object sender, EventArgs e)
        {
            if (dtPrint == null || dtPrint.Rows.Count == 0) { MessageBox.Show("Tidak ada data untuk diexport!"); return; }
            SaveFileDialog sfd = new SaveFileDialog { Filter = "Excel Workbook|*.xlsx", FileName = GenerateNamaFile(".xlsx") };
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    using (var wb = new XLWorkbook())
                    {
                        var ws = wb.Worksheets.Add("Jurnal Umum");
                        ws.Cell(1, 1).Value = $"LAPORAN JURNAL UMUM (GENERAL JOURNAL) - {namaTokoDinamis}";
                        // Rows 1 and 2 (title and period) are each merged across the seven data
                        // columns A–G and centred.
                        ws.Range(1, 1, 1, 7).Merge().Style.Font.SetBold().Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                        
                        ws.Cell(2, 1).Value = GetPeriodeText();
                        ws.Range(2, 1, 2, 7).Merge().Style.Font.SetBold().Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);

                        // Headers are on row 4, data starts on row 5, and the total row follows
                        // the last data row. With 3 data rows, the data uses rows 5–7, the total
                        // is on row 8, and the border range covers rows 4–8.
                        int row = 4;
                        string[] headers = { "TANGGAL", "NO BUKTI", "KODE AKUN", "NAMA AKUN", "KETERANGAN", "DEBIT (Rp)", "KREDIT (Rp)" };
                        for (int i = 0; i < headers.Length; i++) ws.Cell(row, i + 1).Value = headers[i];
                        ws.Range(row, 1, row, 7).Style.Font.SetBold().Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center).Alignment.SetVertical(XLAlignmentVerticalValues.Center).Fill.SetBackgroundColor(XLColor.LightGray);
                        ws.Range(row, 1, row, 7).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin).Border.SetInsideBorder(XLBorderStyleValues.Thin);

                        row++;
                        foreach (DataRow dr in dtPrint.Rows)
                        {
                            ws.Cell(row, 1).Value = dr["Tanggal"].ToString(); ws.Cell(row, 1).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                            ws.Cell(row, 2).Value = dr["NoBukti"].ToString(); ws.Cell(row, 2).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                            ws.Cell(row, 3).Value = dr["KodeAkun"].ToString(); ws.Cell(row, 3).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                            ws.Cell(row, 4).Value = dr["NamaAkun"].ToString();
                            ws.Cell(row, 5).Value = dr["Keterangan"].ToString();
                            double db = Convert.ToDouble(dr["Debit"]); ws.Cell(row, 6).Value = db;
                            // The Rp currency format is applied only to values above zero, so zero
                            // cells show a plain 0 without the symbol.
                            if (db > 0) ws.Cell(row, 6).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-";
                            double kd = Convert.ToDouble(dr["Kredit"]); ws.Cell(row, 7).Value = kd;
                            if (kd > 0) ws.Cell(row, 7).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-";
                            row++;
                        }

                        // The label is merged across columns 1–5 so the two totals line up under
                        // the Debit and Kredit columns.
                        ws.Range(row, 1, row, 5).Merge().Value = "TOTAL KESELURUHAN";
                        ws.Range(row, 1, row, 5).Style.Font.SetBold().Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);
                        ws.Cell(row, 6).Value = totalDebitPrint; ws.Cell(row, 6).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-"; ws.Cell(row, 6).Style.Font.SetBold();
                        ws.Cell(row, 7).Value = totalKreditPrint; ws.Cell(row, 7).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-"; ws.Cell(row, 7).Style.Font.SetBold();

                        ws.Range(4, 1, row, 7).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin).Border.SetInsideBorder(XLBorderStyleValues.Thin);
                        ws.Range(4, 1, row, 7).Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                        // Column widths are fitted after all content is written, so the total row
                        // and titles are included in the measurement.
                        ws.Columns().AdjustToContents();

                        wb.SaveAs(sfd.FileName);
                    }
                    MessageBox.Show("Sukses Export ke Excel!", "Berhasil", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The file is opened only after the workbook has been saved and disposed.
                    Process.Start(sfd.FileName);
                }
                catch (Exception ex) { MessageBox.Show("Error Excel: " + ex.Message, "Error"); }
            }
        }

        /// <summary>
        /// Builds an A4 landscape PDF with a title, period, seven-column table, total row and print
        /// timestamp, then opens it. With no data it returns without any message.
        /// </summary>
        private void BtnPdf_Click(object sender, EventArgs e)
        {
            if (dtPrint == null || dtPrint.Rows.Count == 0) return;
            SaveFileDialog sfd = new SaveFileDialog { Filter = "PDF Document|*.pdf", FileName = GenerateNamaFile(".pdf") };
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Document doc = new Document(PageSize.A4.Rotate(), 20, 20, 30, 30);
                    // The writer is attached to a new file stream. The file is complete only once
                    // doc.Close runs below.
                    PdfWriter.GetInstance(doc, new FileStream(sfd.FileName, FileMode.Create));
                    doc.Open();
                    Paragraph title = new Paragraph($"LAPORAN JURNAL UMUM ({namaTokoDinamis})", FontFactory.GetFont("Helvetica-Bold", 14)) { Alignment = Element.ALIGN_CENTER };
                    doc.Add(title);
                    Paragraph sub = new Paragraph(GetPeriodeText() + "\n\n", FontFactory.GetFont("Helvetica-Bold", 12)) { Alignment = Element.ALIGN_CENTER };
                    doc.Add(sub);

                    PdfPTable tbl = new PdfPTable(7) { WidthPercentage = 100 };
                    // Relative column weights: Keterangan (4) and Nama Akun (3.5) get the most of
                    // the 100% table width.
                    tbl.SetWidths(new float[] { 2.5f, 2.5f, 1.5f, 3.5f, 4f, 2f, 2f });
                    
                    iTextSharp.text.Font fHead = FontFactory.GetFont("Helvetica-Bold", 8);
                    iTextSharp.text.Font fNormal = FontFactory.GetFont("Helvetica", 8);
                    iTextSharp.text.Font fBold = FontFactory.GetFont("Helvetica-Bold", 8);

                    string[] headers = { "TANGGAL", "NO BUKTI", "KODE", "NAMA AKUN", "KETERANGAN", "DEBIT (Rp)", "KREDIT (Rp)" };
                    // Per iText alignment constants, 1 is centre, 2 is right and 5 is vertical
                    // middle.
                    foreach (var h in headers) tbl.AddCell(new PdfPCell(new Phrase(h, fHead)) { BackgroundColor = BaseColor.LIGHT_GRAY, HorizontalAlignment = 1, VerticalAlignment = 5, Padding = 6 });
                    
                    foreach (DataRow dr in dtPrint.Rows)
                    {
                        double db = Convert.ToDouble(dr["Debit"]); double kd = Convert.ToDouble(dr["Kredit"]);
                        tbl.AddCell(new PdfPCell(new Phrase(dr["Tanggal"].ToString(), fNormal)) { HorizontalAlignment = 1 });
                        tbl.AddCell(new PdfPCell(new Phrase(dr["NoBukti"].ToString(), fNormal)) { HorizontalAlignment = 1 });
                        tbl.AddCell(new PdfPCell(new Phrase(dr["KodeAkun"].ToString(), fNormal)) { HorizontalAlignment = 1 });
                        tbl.AddCell(new PdfPCell(new Phrase(dr["NamaAkun"].ToString(), fNormal)));
                        tbl.AddCell(new PdfPCell(new Phrase(dr["Keterangan"].ToString(), fNormal)));
                        // Zero (or negative) amounts are printed as "-", the same as in the print
                        // routine.
                        tbl.AddCell(new PdfPCell(new Phrase(db > 0 ? db.ToString("N0") : "-", fNormal)) { HorizontalAlignment = 2 });
                        tbl.AddCell(new PdfPCell(new Phrase(kd > 0 ? kd.ToString("N0") : "-", fNormal)) { HorizontalAlignment = 2 });
                    }
                    // A colspan of 5 places the two totals under the Debit and Kredit columns.
                    tbl.AddCell(new PdfPCell(new Phrase("TOTAL KESELURUHAN", fBold)) { Colspan = 5, HorizontalAlignment = 2, BackgroundColor = BaseColor.LIGHT_GRAY, Padding = 6 });
                    tbl.AddCell(new PdfPCell(new Phrase(totalDebitPrint.ToString("N0"), fBold)) { HorizontalAlignment = 2, BackgroundColor = BaseColor.LIGHT_GRAY, Padding = 6 });
                    tbl.AddCell(new PdfPCell(new Phrase(totalKreditPrint.ToString("N0"), fBold)) { HorizontalAlignment = 2, BackgroundColor = BaseColor.LIGHT_GRAY, Padding = 6 });
                    doc.Add(tbl);

                    // Baris tanggal cetak di bawah tabel
                    Paragraph pCetak = new Paragraph($"\nDicetak tanggal: {DateTime.Now.ToString("dd MMMM yyyy HH:mm", new CultureInfo("id-ID"))}", FontFactory.GetFont("Helvetica-Oblique", 8)) { };
                    doc.Add(pCetak);

                    // Closing finishes the PDF, so it must come before Process.Start opens the
                    // file.
                    doc.Close();
                    Process.Start(sfd.FileName);
                }
                catch (Exception ex) { MessageBox.Show("Error PDF: " + ex.Message, "Error"); }
            }
        }

        /// <summary>
        /// PrintPage handler, called once per page. It draws the title, the column header and as
        /// many rows as fit. It then either asks for another page or draws the total row and ends
        /// the job. State kept in the print fields carries the row position across calls.
        /// </summary>
        private void FormatKertasPrint(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            System.Drawing.Font fontTitle = new System.Drawing.Font("Segoe UI", 12, System.Drawing.FontStyle.Bold);
            System.Drawing.Font fontHeader = new System.Drawing.Font("Segoe UI", 8.5f, System.Drawing.FontStyle.Bold);
            System.Drawing.Font fontRow = new System.Drawing.Font("Segoe UI", 8.5f, System.Drawing.FontStyle.Regular);
            
            StringFormat sfCenter = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };
            StringFormat sfLeft = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };
            StringFormat sfRight = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };

            // tableWidth must equal the sum of colWidths: 120+130+80+200+365+110+110 = 1115. The
            // table is centred on the page, so a page width of 1169 gives startX = 27.
            int tableWidth = 1115;
            int startX = (e.PageBounds.Width - tableWidth) / 2;
            int startY = 40;

            // On the first page only, the page count is estimated by stepping 25 px per row from y
            // = 160. A new page starts when the next row would pass MarginBounds.Bottom - 40 and
            // rows remain. Another page is added when the last page has no room (65 px) left for
            // the total row.
            if (printTotalPages == 0)
            {
                int tempY = 160;
                printTotalPages = 1;
                for (int i = 0; i < dtPrint.Rows.Count; i++)
                {
                    tempY += 25;
                    if (tempY > e.MarginBounds.Bottom - 40 && i < dtPrint.Rows.Count - 1) { printTotalPages++; tempY = 160; }
                }
                if (tempY > e.MarginBounds.Bottom - 65) printTotalPages++;
            }

            // Title and period are drawn centred on the page at y = 40 and 65 on every page. The
            // table header then starts at y = 100.
            g.DrawString($"LAPORAN JURNAL UMUM ({namaTokoDinamis})", fontTitle, System.Drawing.Brushes.Black, e.PageBounds.Width / 2, startY, sfCenter);
            g.DrawString(GetPeriodeText(), fontTitle, System.Drawing.Brushes.Black, e.PageBounds.Width / 2, startY + 25, sfCenter);
            startY += 60; 
            
            int[] colWidths = { 120, 130, 80, 200, 365, 110, 110 };
            string[] headers = { "TANGGAL", "NO BUKTI", "KODE", "NAMA AKUN", "KETERANGAN", "DEBIT (RP)", "KREDIT (RP)" };
            
            // Header row is 35 px high. Rows then start at y = 135, so with MarginBounds.Bottom at
            // 727 a page holds rows until startY passes 687, which is 23 rows (135 + 23*25 = 710).
            g.FillRectangle(System.Drawing.Brushes.LightGray, startX, startY, tableWidth, 35);
            int curX = startX;
            for (int i = 0; i < headers.Length; i++)
            {
                g.DrawRectangle(System.Drawing.Pens.Black, curX, startY, colWidths[i], 35); 
                g.DrawString(headers[i], fontHeader, System.Drawing.Brushes.Black, new RectangleF(curX, startY, colWidths[i], 35), sfCenter);
                curX += colWidths[i];
            }
            startY += 35;

            // Continues from printCurrentRowIndex, which was left where the previous page stopped.
            while (printCurrentRowIndex < dtPrint.Rows.Count)
            {
                DataRow row = dtPrint.Rows[printCurrentRowIndex];
                curX = startX;
                string[] cols = {
                    row["Tanggal"].ToString(), row["NoBukti"].ToString(), row["KodeAkun"].ToString(), row["NamaAkun"].ToString(), row["Keterangan"].ToString(),
                    (Convert.ToDouble(row["Debit"])) > 0 ? Convert.ToDouble(row["Debit"]).ToString("N0") : "-",
                    (Convert.ToDouble(row["Kredit"])) > 0 ? Convert.ToDouble(row["Kredit"]).ToString("N0") : "-"
                };
                
                // Nama Akun and Keterangan are left-aligned, the amounts right-aligned and the
                // rest centred. Text is trimmed with an ellipsis and never wraps, so every row
                // stays 25 px high.
                for (int i = 0; i < 7; i++)
                {
                    g.DrawRectangle(System.Drawing.Pens.Black, curX, startY, colWidths[i], 25); 
                    StringFormat activeSF = sfCenter;
                    if (i == 3 || i == 4) activeSF = sfLeft;
                    else if (i >= 5) activeSF = sfRight;
                    
                    RectangleF rect = new RectangleF(curX + 3, startY, colWidths[i] - 6, 25);
                    // The "-" used for zero amounts is drawn in grey.
                    System.Drawing.Brush txtColor = (cols[i] == "-") ? System.Drawing.Brushes.Gray : System.Drawing.Brushes.Black;
                    g.DrawString(cols[i], fontRow, txtColor, rect, activeSF);
                    curX += colWidths[i];
                }
                printCurrentRowIndex++;
                startY += 25;

                // A page break happens only if more rows remain. After the last row the loop ends
                // on this page, even past the threshold, so the total row follows it here.
                if (startY > e.MarginBounds.Bottom - 40 && printCurrentRowIndex < dtPrint.Rows.Count)
                {
                    g.DrawString($"Dicetak tanggal: {DateTime.Now.ToString("dd MMMM yyyy HH:mm", new CultureInfo("id-ID"))}", fontRow, System.Drawing.Brushes.Gray, startX, e.PageBounds.Height - 30);
                    g.DrawString($"Page {printPageNumber} of {printTotalPages}", fontRow, System.Drawing.Brushes.Gray, new RectangleF(startX, e.PageBounds.Height - 30, tableWidth, 20), new StringFormat { Alignment = StringAlignment.Far });
                    // Returning with HasMorePages set makes the print system call this handler
                    // again for the next page.
                    printPageNumber++; e.HasMorePages = true; return;
                }
            }
            
            // After all rows are drawn, the total row spans the first five columns for its label
            // and puts the totals under Debit and Kredit.
            if (printCurrentRowIndex >= dtPrint.Rows.Count && !isSummaryPrinted)
            {
                int sumWidth = colWidths[0] + colWidths[1] + colWidths[2] + colWidths[3] + colWidths[4];
                g.FillRectangle(System.Drawing.Brushes.LightGray, startX, startY, tableWidth, 30);
                g.DrawRectangle(System.Drawing.Pens.Black, startX, startY, sumWidth, 30);
                g.DrawString("TOTAL KESELURUHAN (RP)", fontHeader, System.Drawing.Brushes.Black, new RectangleF(startX, startY, sumWidth - 5, 30), sfRight);
                g.DrawRectangle(System.Drawing.Pens.Black, startX + sumWidth, startY, colWidths[5], 30);
                g.DrawString(totalDebitPrint.ToString("N0"), fontHeader, System.Drawing.Brushes.Black, new RectangleF(startX + sumWidth, startY, colWidths[5] - 3, 30), sfRight);
                g.DrawRectangle(System.Drawing.Pens.Black, startX + sumWidth + colWidths[5], startY, colWidths[6], 30);
                g.DrawString(totalKreditPrint.ToString("N0"), fontHeader, System.Drawing.Brushes.Black, new RectangleF(startX + sumWidth + colWidths[5], startY, colWidths[6] - 3, 30), sfRight);
                isSummaryPrinted = true;
                
                // === FOOTER CETAK DI BAWAH ---
                g.DrawString($"Dicetak tanggal: {DateTime.Now.ToString("dd MMMM yyyy HH:mm", new CultureInfo("id-ID"))}", fontRow, System.Drawing.Brushes.Gray, startX, e.PageBounds.Height - 30);
                g.DrawString($"Page {printPageNumber} of {printTotalPages}", fontRow, System.Drawing.Brushes.Gray, new RectangleF(startX, e.PageBounds.Height - 30, tableWidth, 20), new StringFormat { Alignment = StringAlignment.Far });
                e.HasMorePages = false;
            }
        }

        /// <summary>
        /// BeginPrint handler that clears the page position, page number, page count and total
        /// flag. Without it, a second job on the same document (such as printing from the preview)
        /// would start past the last row.
        /// </summary>
        private void ResetPrintEngine(object sender, System.Drawing.Printing.PrintEventArgs e) { printCurrentRowIndex = 0; printPageNumber = 1; printTotalPages = 0; isSummaryPrinted = false; }

        /// <summary>
        /// Shows a maximised preview of the same print routine. The preview's own print button is
        /// swapped for one that opens a printer dialog first.
        /// </summary>
        private void BtnPreview_Click(object sender, EventArgs e)
        {
            if (dtPrint == null || dtPrint.Rows.Count == 0) return;
            System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
            pd.DefaultPageSettings.Landscape = true;
            pd.BeginPrint += ResetPrintEngine; pd.PrintPage += FormatKertasPrint;

            PrintPreviewDialog pp = new PrintPreviewDialog { Document = pd, WindowState = FormWindowState.Maximized };
            
            // The preview dialog's toolbar is found among its child controls. If the toolbar or
            // its "printToolStripButton" item is not found, the default button stays.
            ToolStrip toolStrip = (ToolStrip)pp.Controls.OfType<Control>().FirstOrDefault(c => c is ToolStrip);
            if (toolStrip != null)
            {
                ToolStripItem origBtn = toolStrip.Items["printToolStripButton"];
                if (origBtn != null)
                {
                    System.Drawing.Image iconPrint = origBtn.Image;
                    toolStrip.Items.Remove(origBtn);
                    
                    // The new button reuses the original icon and is inserted first. It prints the
                    // same document, so ResetPrintEngine restarts it from the first row.
                    ToolStripButton newBtn = new ToolStripButton("", iconPrint);
                    newBtn.ToolTipText = "Cetak Dokumen & Pilih Printer";
                    newBtn.Click += (s, ev) => {
                        PrintDialog printDialog = new PrintDialog { Document = pd };
                        if (printDialog.ShowDialog() == DialogResult.OK) pd.Print();
                    };
                    
                    toolStrip.Items.Insert(0, newBtn);
                }
            }
            
            pp.ShowDialog();
        }

        /// <summary>
        /// Prints directly after a printer dialog, using the same landscape document setup and
        /// handlers as the preview.
        /// </summary>
        private void BtnCetak_Click(object sender, EventArgs e)
        {
            if (dtPrint == null || dtPrint.Rows.Count == 0) return;
            System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument { }; 
            pd.DefaultPageSettings.Landscape = true;
            pd.BeginPrint += ResetPrintEngine; pd.PrintPage += FormatKertasPrint;
            PrintDialog pDlg = new PrintDialog { Document = pd };
            if (pDlg.ShowDialog() == DialogResult.OK) pd.Print();
        }

        /// <summary>
        /// Builds a short summary from the shop name, period and current card texts, with asterisks
        /// for WhatsApp bold. It opens a WhatsApp share link through the shell with the text
        /// URL-escaped. It does nothing when the grid has no rows.
        /// </summary>
        private void BtnWhatsApp_Click(object sender, EventArgs e)
        {
            if (dgvLaporan.Rows.Count == 0) return;
            StringBuilder sb = new StringBuilder();
            sb.AppendLine($"*JURNAL UMUM {namaTokoDinamis}*");
            sb.AppendLine($"{GetPeriodeText()}");
            sb.AppendLine($"-----------------------------------");
            sb.AppendLine($"*TOTAL DEBIT: {lblVal2.Text}*");
            sb.AppendLine($"*TOTAL KREDIT: {lblVal3.Text}*");
            sb.AppendLine($"*STATUS: {lblVal4.Text}*");
            sb.AppendLine($"-----------------------------------");
            string urlWA = "https://wa.me/?text=" + Uri.EscapeDataString(sb.ToString());
            Process.Start(new ProcessStartInfo(urlWA) { UseShellExecute = true });
        }

        /// <summary>
        /// Standard designer dispose. It releases the component container and then the base form.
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
        /// Creates and lays out all controls: filter bar, four summary cards, the grid card and the
        /// footer buttons. SetupGridAesthetic and Load later replace some of these settings,
        /// including the grid columns, row height, header font and date formats.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlMainBackground = new System.Windows.Forms.Panel();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.mcFilter = new MaterialSkin.Controls.MaterialCard();
            this.tlpFilter = new System.Windows.Forms.TableLayoutPanel();
            this.lblJudul = new System.Windows.Forms.Label();
            this.pnlTanggalContainer = new System.Windows.Forms.Panel();
            this.tlpTanggalSub = new System.Windows.Forms.TableLayoutPanel();
            this.dtpAwal = new System.Windows.Forms.DateTimePicker();
            this.lblSampai = new System.Windows.Forms.Label();
            this.dtpAkhir = new System.Windows.Forms.DateTimePicker();
            this.txtCari = new System.Windows.Forms.TextBox();
            this.pnlMetrics = new System.Windows.Forms.Panel();
            this.tlpCards = new System.Windows.Forms.TableLayoutPanel();
            this.pnlCard1_Container = new System.Windows.Forms.Panel();
            this.mcCard1 = new MaterialSkin.Controls.MaterialCard();
            this.lblVal1 = new System.Windows.Forms.Label();
            this.lblTit1 = new System.Windows.Forms.Label();
            this.pnlCard2_Container = new System.Windows.Forms.Panel();
            this.mcCard2 = new MaterialSkin.Controls.MaterialCard();
            this.lblVal2 = new System.Windows.Forms.Label();
            this.lblTit2 = new System.Windows.Forms.Label();
            this.pnlCard3_Container = new System.Windows.Forms.Panel();
            this.mcCard3 = new MaterialSkin.Controls.MaterialCard();
            this.lblVal3 = new System.Windows.Forms.Label();
            this.lblTit3 = new System.Windows.Forms.Label();
            this.pnlCard4_Container = new System.Windows.Forms.Panel();
            this.mcCard4 = new MaterialSkin.Controls.MaterialCard();
            this.lblVal4 = new System.Windows.Forms.Label();
            this.lblTit4 = new System.Windows.Forms.Label();
            this.mcGrid = new MaterialSkin.Controls.MaterialCard();
            this.dgvLaporan = new System.Windows.Forms.DataGridView();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.tlpFooterButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnCetak = new MaterialSkin.Controls.MaterialButton();
            this.btnPreview = new MaterialSkin.Controls.MaterialButton();
            this.btnExcel = new MaterialSkin.Controls.MaterialButton();
            this.btnPDF = new MaterialSkin.Controls.MaterialButton();
            this.btnWhatsApp = new MaterialSkin.Controls.MaterialButton();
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
            this.mcGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLaporan)).BeginInit();
            this.pnlFooter.SuspendLayout();
            this.tlpFooterButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMainBackground
            // 
            this.pnlMainBackground.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.pnlMainBackground.Controls.Add(this.tlpMain);
            this.pnlMainBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainBackground.Location = new System.Drawing.Point(0, 0);
            this.pnlMainBackground.Margin = new System.Windows.Forms.Padding(2);
            this.pnlMainBackground.Name = "pnlMainBackground";
            this.pnlMainBackground.Padding = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.pnlMainBackground.Size = new System.Drawing.Size(1350, 788);
            this.pnlMainBackground.TabIndex = 0;
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.mcFilter, 0, 0);
            this.tlpMain.Controls.Add(this.pnlMetrics, 0, 1);
            this.tlpMain.Controls.Add(this.mcGrid, 0, 2);
            this.tlpMain.Controls.Add(this.pnlFooter, 0, 3);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(8, 10);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(2);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 4;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tlpMain.Size = new System.Drawing.Size(1334, 768);
            this.tlpMain.TabIndex = 0;
            // 
            // mcFilter
            // 
            this.mcFilter.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.mcFilter.Controls.Add(this.tlpFilter);
            this.mcFilter.Depth = 0;
            this.mcFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcFilter.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.mcFilter.Location = new System.Drawing.Point(14, 14);
            this.mcFilter.Margin = new System.Windows.Forms.Padding(14);
            this.mcFilter.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcFilter.Name = "mcFilter";
            this.mcFilter.Padding = new System.Windows.Forms.Padding(8, 9, 8, 9);
            this.mcFilter.Size = new System.Drawing.Size(1306, 72);
            this.mcFilter.TabIndex = 0;
            // 
            // tlpFilter
            // 
            this.tlpFilter.ColumnCount = 3;
            this.tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 280F));
            this.tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 350F));
            this.tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFilter.Controls.Add(this.lblJudul, 0, 0);
            this.tlpFilter.Controls.Add(this.pnlTanggalContainer, 1, 0);
            this.tlpFilter.Controls.Add(this.txtCari, 2, 0);
            this.tlpFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpFilter.Location = new System.Drawing.Point(8, 9);
            this.tlpFilter.Margin = new System.Windows.Forms.Padding(2);
            this.tlpFilter.Name = "tlpFilter";
            this.tlpFilter.RowCount = 1;
            this.tlpFilter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFilter.Size = new System.Drawing.Size(1290, 54);
            this.tlpFilter.TabIndex = 0;
            // 
            // lblJudul
            // 
            this.lblJudul.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblJudul.Font = new System.Drawing.Font("Roboto", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblJudul.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lblJudul.Location = new System.Drawing.Point(15, 0);
            this.lblJudul.Margin = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.lblJudul.Name = "lblJudul";
            this.lblJudul.Size = new System.Drawing.Size(265, 54);
            this.lblJudul.TabIndex = 0;
            this.lblJudul.Text = "            JURNAL UMUM";
            this.lblJudul.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlTanggalContainer
            // 
            this.pnlTanggalContainer.Controls.Add(this.tlpTanggalSub);
            this.pnlTanggalContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTanggalContainer.Location = new System.Drawing.Point(280, 0);
            this.pnlTanggalContainer.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTanggalContainer.Name = "pnlTanggalContainer";
            this.pnlTanggalContainer.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.pnlTanggalContainer.Size = new System.Drawing.Size(350, 54);
            this.pnlTanggalContainer.TabIndex = 1;
            // 
            // tlpTanggalSub
            // 
            this.tlpTanggalSub.ColumnCount = 3;
            this.tlpTanggalSub.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpTanggalSub.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpTanggalSub.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpTanggalSub.Controls.Add(this.dtpAwal, 0, 0);
            this.tlpTanggalSub.Controls.Add(this.lblSampai, 1, 0);
            this.tlpTanggalSub.Controls.Add(this.dtpAkhir, 2, 0);
            this.tlpTanggalSub.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTanggalSub.Location = new System.Drawing.Point(4, 0);
            this.tlpTanggalSub.Margin = new System.Windows.Forms.Padding(2);
            this.tlpTanggalSub.Name = "tlpTanggalSub";
            this.tlpTanggalSub.RowCount = 1;
            this.tlpTanggalSub.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTanggalSub.Size = new System.Drawing.Size(342, 54);
            this.tlpTanggalSub.TabIndex = 0;
            // 
            // dtpAwal
            // 
            this.dtpAwal.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dtpAwal.CalendarFont = new System.Drawing.Font("Segoe UI", 10F);
            this.dtpAwal.CustomFormat = "dd MMM yyyy";
            this.dtpAwal.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.dtpAwal.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpAwal.Location = new System.Drawing.Point(2, 14);
            this.dtpAwal.Margin = new System.Windows.Forms.Padding(2);
            this.dtpAwal.Name = "dtpAwal";
            this.dtpAwal.Size = new System.Drawing.Size(159, 25);
            this.dtpAwal.TabIndex = 0;
            // 
            // lblSampai
            // 
            this.lblSampai.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSampai.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.lblSampai.Location = new System.Drawing.Point(165, 0);
            this.lblSampai.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSampai.Name = "lblSampai";
            this.lblSampai.Size = new System.Drawing.Size(11, 54);
            this.lblSampai.TabIndex = 1;
            this.lblSampai.Text = "-";
            this.lblSampai.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dtpAkhir
            // 
            this.dtpAkhir.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dtpAkhir.CalendarFont = new System.Drawing.Font("Segoe UI", 10F);
            this.dtpAkhir.CustomFormat = "dd MMM yyyy";
            this.dtpAkhir.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.dtpAkhir.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpAkhir.Location = new System.Drawing.Point(180, 14);
            this.dtpAkhir.Margin = new System.Windows.Forms.Padding(2);
            this.dtpAkhir.Name = "dtpAkhir";
            this.dtpAkhir.Size = new System.Drawing.Size(160, 25);
            this.dtpAkhir.TabIndex = 2;
            // 
            // txtCari
            // 
            this.txtCari.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtCari.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.txtCari.Location = new System.Drawing.Point(645, 14);
            this.txtCari.Margin = new System.Windows.Forms.Padding(15, 0, 20, 0);
            this.txtCari.Name = "txtCari";
            this.txtCari.Size = new System.Drawing.Size(625, 26);
            this.txtCari.TabIndex = 3;
            // 
            // pnlMetrics
            // 
            this.pnlMetrics.Controls.Add(this.tlpCards);
            this.pnlMetrics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMetrics.Location = new System.Drawing.Point(0, 100);
            this.pnlMetrics.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMetrics.Name = "pnlMetrics";
            this.pnlMetrics.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlMetrics.Size = new System.Drawing.Size(1334, 81);
            this.pnlMetrics.TabIndex = 1;
            // 
            // tlpCards
            // 
            this.tlpCards.ColumnCount = 4;
            this.tlpCards.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpCards.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpCards.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpCards.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpCards.Controls.Add(this.pnlCard1_Container, 0, 0);
            this.tlpCards.Controls.Add(this.pnlCard2_Container, 1, 0);
            this.tlpCards.Controls.Add(this.pnlCard3_Container, 2, 0);
            this.tlpCards.Controls.Add(this.pnlCard4_Container, 3, 0);
            this.tlpCards.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCards.Location = new System.Drawing.Point(3, 4);
            this.tlpCards.Margin = new System.Windows.Forms.Padding(0);
            this.tlpCards.Name = "tlpCards";
            this.tlpCards.RowCount = 1;
            this.tlpCards.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCards.Size = new System.Drawing.Size(1328, 73);
            this.tlpCards.TabIndex = 0;
            // 
            // pnlCard1_Container
            // 
            this.pnlCard1_Container.Controls.Add(this.mcCard1);
            this.pnlCard1_Container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCard1_Container.Location = new System.Drawing.Point(2, 2);
            this.pnlCard1_Container.Margin = new System.Windows.Forms.Padding(2);
            this.pnlCard1_Container.Name = "pnlCard1_Container";
            this.pnlCard1_Container.Padding = new System.Windows.Forms.Padding(2);
            this.pnlCard1_Container.Size = new System.Drawing.Size(328, 69);
            this.pnlCard1_Container.TabIndex = 0;
            // 
            // mcCard1
            // 
            this.mcCard1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.mcCard1.Controls.Add(this.lblVal1);
            this.mcCard1.Controls.Add(this.lblTit1);
            this.mcCard1.Depth = 0;
            this.mcCard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcCard1.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.mcCard1.Location = new System.Drawing.Point(2, 2);
            this.mcCard1.Margin = new System.Windows.Forms.Padding(4);
            this.mcCard1.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcCard1.Name = "mcCard1";
            this.mcCard1.Padding = new System.Windows.Forms.Padding(4);
            this.mcCard1.Size = new System.Drawing.Size(324, 65);
            this.mcCard1.TabIndex = 0;
            // 
            // lblVal1
            // 
            this.lblVal1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVal1.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold);
            this.lblVal1.ForeColor = System.Drawing.Color.FromArgb(52, 152, 219);
            this.lblVal1.Location = new System.Drawing.Point(4, 27);
            this.lblVal1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblVal1.Name = "lblVal1";
            this.lblVal1.Size = new System.Drawing.Size(316, 34);
            this.lblVal1.TabIndex = 1;
            this.lblVal1.Text = "0 Baris";
            this.lblVal1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblTit1
            // 
            this.lblTit1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTit1.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblTit1.ForeColor = System.Drawing.Color.DimGray;
            this.lblTit1.Location = new System.Drawing.Point(4, 4);
            this.lblTit1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTit1.Name = "lblTit1";
            this.lblTit1.Size = new System.Drawing.Size(316, 23);
            this.lblTit1.TabIndex = 0;
            this.lblTit1.Text = "TOTAL TRANSAKSI";
            this.lblTit1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // pnlCard2_Container
            // 
            this.pnlCard2_Container.Controls.Add(this.mcCard2);
            this.pnlCard2_Container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCard2_Container.Location = new System.Drawing.Point(334, 2);
            this.pnlCard2_Container.Margin = new System.Windows.Forms.Padding(2);
            this.pnlCard2_Container.Name = "pnlCard2_Container";
            this.pnlCard2_Container.Padding = new System.Windows.Forms.Padding(2);
            this.pnlCard2_Container.Size = new System.Drawing.Size(328, 69);
            this.pnlCard2_Container.TabIndex = 1;
            // 
            // mcCard2
            // 
            this.mcCard2.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.mcCard2.Controls.Add(this.lblVal2);
            this.mcCard2.Controls.Add(this.lblTit2);
            this.mcCard2.Depth = 0;
            this.mcCard2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcCard2.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.mcCard2.Location = new System.Drawing.Point(2, 2);
            this.mcCard2.Margin = new System.Windows.Forms.Padding(4);
            this.mcCard2.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcCard2.Name = "mcCard2";
            this.mcCard2.Padding = new System.Windows.Forms.Padding(4);
            this.mcCard2.Size = new System.Drawing.Size(324, 65);
            this.mcCard2.TabIndex = 0;
            // 
            // lblVal2
            // 
            this.lblVal2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVal2.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold);
            this.lblVal2.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lblVal2.Location = new System.Drawing.Point(4, 27);
            this.lblVal2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblVal2.Name = "lblVal2";
            this.lblVal2.Size = new System.Drawing.Size(316, 34);
            this.lblVal2.TabIndex = 1;
            this.lblVal2.Text = "Rp 0";
            this.lblVal2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblTit2
            // 
            this.lblTit2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTit2.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblTit2.ForeColor = System.Drawing.Color.DimGray;
            this.lblTit2.Location = new System.Drawing.Point(4, 4);
            this.lblTit2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTit2.Name = "lblTit2";
            this.lblTit2.Size = new System.Drawing.Size(316, 23);
            this.lblTit2.TabIndex = 0;
            this.lblTit2.Text = "TOTAL DEBIT";
            this.lblTit2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // pnlCard3_Container
            // 
            this.pnlCard3_Container.Controls.Add(this.mcCard3);
            this.pnlCard3_Container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCard3_Container.Location = new System.Drawing.Point(666, 2);
            this.pnlCard3_Container.Margin = new System.Windows.Forms.Padding(2);
            this.pnlCard3_Container.Name = "pnlCard3_Container";
            this.pnlCard3_Container.Padding = new System.Windows.Forms.Padding(2);
            this.pnlCard3_Container.Size = new System.Drawing.Size(328, 69);
            this.pnlCard3_Container.TabIndex = 2;
            // 
            // mcCard3
            // 
            this.mcCard3.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.mcCard3.Controls.Add(this.lblVal3);
            this.mcCard3.Controls.Add(this.lblTit3);
            this.mcCard3.Depth = 0;
            this.mcCard3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcCard3.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.mcCard3.Location = new System.Drawing.Point(2, 2);
            this.mcCard3.Margin = new System.Windows.Forms.Padding(4);
            this.mcCard3.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcCard3.Name = "mcCard3";
            this.mcCard3.Padding = new System.Windows.Forms.Padding(4);
            this.mcCard3.Size = new System.Drawing.Size(324, 65);
            this.mcCard3.TabIndex = 0;
            // 
            // lblVal3
            // 
            this.lblVal3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVal3.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold);
            this.lblVal3.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lblVal3.Location = new System.Drawing.Point(4, 27);
            this.lblVal3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblVal3.Name = "lblVal3";
            this.lblVal3.Size = new System.Drawing.Size(316, 34);
            this.lblVal3.TabIndex = 1;
            this.lblVal3.Text = "Rp 0";
            this.lblVal3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblTit3
            // 
            this.lblTit3.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTit3.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblTit3.ForeColor = System.Drawing.Color.DimGray;
            this.lblTit3.Location = new System.Drawing.Point(4, 4);
            this.lblTit3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTit3.Name = "lblTit3";
            this.lblTit3.Size = new System.Drawing.Size(316, 23);
            this.lblTit3.TabIndex = 0;
            this.lblTit3.Text = "TOTAL KREDIT";
            this.lblTit3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // pnlCard4_Container
            // 
            this.pnlCard4_Container.Controls.Add(this.mcCard4);
            this.pnlCard4_Container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCard4_Container.Location = new System.Drawing.Point(998, 2);
            this.pnlCard4_Container.Margin = new System.Windows.Forms.Padding(2);
            this.pnlCard4_Container.Name = "pnlCard4_Container";
            this.pnlCard4_Container.Padding = new System.Windows.Forms.Padding(2);
            this.pnlCard4_Container.Size = new System.Drawing.Size(328, 69);
            this.pnlCard4_Container.TabIndex = 3;
            // 
            // mcCard4
            // 
            this.mcCard4.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.mcCard4.Controls.Add(this.lblVal4);
            this.mcCard4.Controls.Add(this.lblTit4);
            this.mcCard4.Depth = 0;
            this.mcCard4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcCard4.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.mcCard4.Location = new System.Drawing.Point(2, 2);
            this.mcCard4.Margin = new System.Windows.Forms.Padding(4);
            this.mcCard4.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcCard4.Name = "mcCard4";
            this.mcCard4.Padding = new System.Windows.Forms.Padding(4);
            this.mcCard4.Size = new System.Drawing.Size(324, 65);
            this.mcCard4.TabIndex = 0;
            // 
            // lblVal4
            // 
            this.lblVal4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVal4.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Bold);
            this.lblVal4.ForeColor = System.Drawing.Color.FromArgb(46, 204, 113);
            this.lblVal4.Location = new System.Drawing.Point(4, 27);
            this.lblVal4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblVal4.Name = "lblVal4";
            this.lblVal4.Size = new System.Drawing.Size(316, 34);
            this.lblVal4.TabIndex = 1;
            this.lblVal4.Text = "BALANCE";
            this.lblVal4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblTit4
            // 
            this.lblTit4.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTit4.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblTit4.ForeColor = System.Drawing.Color.DimGray;
            this.lblTit4.Location = new System.Drawing.Point(4, 4);
            this.lblTit4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTit4.Name = "lblTit4";
            this.lblTit4.Size = new System.Drawing.Size(316, 23);
            this.lblTit4.TabIndex = 0;
            this.lblTit4.Text = "STATUS JURNAL";
            this.lblTit4.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // mcGrid
            // 
            this.mcGrid.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.mcGrid.Controls.Add(this.dgvLaporan);
            this.mcGrid.Depth = 0;
            this.mcGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcGrid.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.mcGrid.Location = new System.Drawing.Point(14, 195);
            this.mcGrid.Margin = new System.Windows.Forms.Padding(14);
            this.mcGrid.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcGrid.Name = "mcGrid";
            this.mcGrid.Padding = new System.Windows.Forms.Padding(8, 9, 8, 9);
            this.mcGrid.Size = new System.Drawing.Size(1306, 494);
            this.mcGrid.TabIndex = 2;
            // 
            // dgvLaporan
            // 
            this.dgvLaporan.AllowUserToAddRows = false;
            this.dgvLaporan.AllowUserToDeleteRows = false;
            this.dgvLaporan.BackgroundColor = System.Drawing.Color.White;
            this.dgvLaporan.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvLaporan.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvLaporan.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(44, 51, 56);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(48, 63, 159);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvLaporan.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvLaporan.ColumnHeadersHeight = 50;
            this.dgvLaporan.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(227, 242, 253);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvLaporan.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvLaporan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLaporan.EnableHeadersVisualStyles = false;
            this.dgvLaporan.Location = new System.Drawing.Point(8, 9);
            this.dgvLaporan.Margin = new System.Windows.Forms.Padding(2);
            this.dgvLaporan.Name = "dgvLaporan";
            this.dgvLaporan.ReadOnly = true;
            this.dgvLaporan.RowHeadersVisible = false;
            this.dgvLaporan.RowHeadersWidth = 51;
            this.dgvLaporan.RowTemplate.Height = 40;
            this.dgvLaporan.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLaporan.Size = new System.Drawing.Size(1290, 476);
            this.dgvLaporan.TabIndex = 0;
            // 
            // pnlFooter
            // 
            this.pnlFooter.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlFooter.Controls.Add(this.tlpFooterButtons);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFooter.Location = new System.Drawing.Point(3, 706);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(1328, 59);
            this.pnlFooter.TabIndex = 3;
            // 
            // tlpFooterButtons
            // 
            this.tlpFooterButtons.ColumnCount = 6;
            this.tlpFooterButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFooterButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.tlpFooterButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.tlpFooterButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.tlpFooterButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.tlpFooterButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.tlpFooterButtons.Controls.Add(this.btnCetak, 1, 0);
            this.tlpFooterButtons.Controls.Add(this.btnPreview, 2, 0);
            this.tlpFooterButtons.Controls.Add(this.btnExcel, 3, 0);
            this.tlpFooterButtons.Controls.Add(this.btnPDF, 4, 0);
            this.tlpFooterButtons.Controls.Add(this.btnWhatsApp, 5, 0);
            this.tlpFooterButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpFooterButtons.Location = new System.Drawing.Point(0, 0);
            this.tlpFooterButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tlpFooterButtons.Name = "tlpFooterButtons";
            this.tlpFooterButtons.RowCount = 1;
            this.tlpFooterButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFooterButtons.Size = new System.Drawing.Size(1328, 59);
            this.tlpFooterButtons.TabIndex = 0;
            // 
            // btnCetak
            // 
            this.btnCetak.AutoSize = false;
            this.btnCetak.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCetak.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnCetak.Depth = 0;
            this.btnCetak.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCetak.HighEmphasis = true;
            this.btnCetak.Icon = null;
            this.btnCetak.Location = new System.Drawing.Point(657, 8);
            this.btnCetak.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.btnCetak.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnCetak.Name = "btnCetak";
            this.btnCetak.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnCetak.Size = new System.Drawing.Size(127, 43);
            this.btnCetak.TabIndex = 0;
            this.btnCetak.Text = "🖨\uFE0F CETAK";
            this.btnCetak.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnCetak.UseAccentColor = false;
            this.btnCetak.UseVisualStyleBackColor = true;
            // 
            // btnPreview
            // 
            this.btnPreview.AutoSize = false;
            this.btnPreview.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnPreview.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnPreview.Depth = 0;
            this.btnPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPreview.HighEmphasis = true;
            this.btnPreview.Icon = null;
            this.btnPreview.Location = new System.Drawing.Point(792, 8);
            this.btnPreview.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.btnPreview.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnPreview.Size = new System.Drawing.Size(127, 43);
            this.btnPreview.TabIndex = 1;
            this.btnPreview.Text = "👁\uFE0F PREVIEW";
            this.btnPreview.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnPreview.UseAccentColor = false;
            this.btnPreview.UseVisualStyleBackColor = true;
            // 
            // btnExcel
            // 
            this.btnExcel.AutoSize = false;
            this.btnExcel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnExcel.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnExcel.Depth = 0;
            this.btnExcel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExcel.HighEmphasis = true;
            this.btnExcel.Icon = null;
            this.btnExcel.Location = new System.Drawing.Point(927, 8);
            this.btnExcel.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.btnExcel.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnExcel.Size = new System.Drawing.Size(127, 43);
            this.btnExcel.TabIndex = 2;
            this.btnExcel.Text = "📊 EXPORT EXCEL";
            this.btnExcel.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            this.btnExcel.UseAccentColor = false;
            this.btnExcel.UseVisualStyleBackColor = true;
            // 
            // btnPDF
            // 
            this.btnPDF.AutoSize = false;
            this.btnPDF.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnPDF.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnPDF.Depth = 0;
            this.btnPDF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPDF.HighEmphasis = true;
            this.btnPDF.Icon = null;
            this.btnPDF.Location = new System.Drawing.Point(1062, 8);
            this.btnPDF.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.btnPDF.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnPDF.Name = "btnPDF";
            this.btnPDF.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnPDF.Size = new System.Drawing.Size(127, 43);
            this.btnPDF.TabIndex = 3;
            this.btnPDF.Text = "📄 SAVE PDF";
            this.btnPDF.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnPDF.UseAccentColor = false;
            this.btnPDF.UseVisualStyleBackColor = true;
            // 
            // btnWhatsApp
            // 
            this.btnWhatsApp.AutoSize = false;
            this.btnWhatsApp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnWhatsApp.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnWhatsApp.Depth = 0;
            this.btnWhatsApp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnWhatsApp.HighEmphasis = true;
            this.btnWhatsApp.Icon = null;
            this.btnWhatsApp.Location = new System.Drawing.Point(1197, 8);
            this.btnWhatsApp.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.btnWhatsApp.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnWhatsApp.Name = "btnWhatsApp";
            this.btnWhatsApp.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnWhatsApp.Size = new System.Drawing.Size(127, 43);
            this.btnWhatsApp.TabIndex = 4;
            this.btnWhatsApp.Text = "🟢 KIRIM WA";
            this.btnWhatsApp.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            this.btnWhatsApp.UseAccentColor = false;
            this.btnWhatsApp.UseVisualStyleBackColor = true;
            // 
            // Frm_LaporanJurnal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.ClientSize = new System.Drawing.Size(1350, 850);
            this.Controls.Add(this.pnlMainBackground);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "Frm_LaporanJurnal";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "Laporan Jurnal Umum GalsaNo";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.pnlMainBackground.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.mcFilter.ResumeLayout(false);
            this.tlpFilter.ResumeLayout(false);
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
            this.mcGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLaporan)).EndInit();
            this.pnlFooter.ResumeLayout(false);
            this.tlpFooterButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
