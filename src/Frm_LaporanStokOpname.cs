/*
 * Shows a report of posted stock-opname documents within a date range, optionally narrowed by a
 * search text, as a grid with one row per document, five summary cards and a footer net total.
 * Both date pickers and a debounced search box rerun LoadDataLaporan. LoadDataLaporan runs an
 * aggregate query and refills the grid and the cards, and the eye button in each row opens a modal
 * grid with that document's items. The Excel, PDF, preview and print paths all call
 * GetMasterDetailData, which returns one row per counted item, and they group those rows by
 * document number. Printing keeps its state in fields between calls: PreparePrintData loads the
 * rows and totals, ResetPrintEngine clears the page cursor at BeginPrint, and FormatKertasPrint
 * draws one page per call and moves that shared cursor forward. The share button sends the net
 * total the form already shows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Npgsql;
using NpgsqlTypes;
using MaterialSkin;
using MaterialSkin.Controls;
using GalsaNo.Helpers;
using ClosedXML.Excel;

namespace GalsaNo
{
    /// <summary>
    /// One form holds the on-screen report, the detail pop-up, three export paths and the print
    /// engine. They share the two date pickers, the search box text and the store name read at load
    /// time.
    /// </summary>
    public class Frm_LaporanStokOpname : MaterialForm
    {
        /// <summary>
        /// Store name used in every report title and in export file names. AmbilNamaToko replaces
        /// it with the upper-cased value from SettingToko. If that query fails or returns no row,
        /// this default stays.
        /// </summary>
        private string namaTokoDinamis = "APOTEK SEJAHTERA";

        // Variabel untuk mesin cetak
        private List<DataRow> printDataList;
        /// <summary>
        /// Index of the next item row FormatKertasPrint will draw. It survives between PrintPage
        /// calls, so each page continues where the previous one stopped. ResetPrintEngine sets it
        /// back to zero at every BeginPrint, so a preview followed by a real print starts from the
        /// first row again.
        /// </summary>
        private int printCurrentRowIndex = 0;
        /// <summary>
        /// Document number of the group being printed. It is compared with each row's No_Opname to
        /// detect where a new group starts.
        /// </summary>
        private string currentOpnamePrint = "";
        /// <summary>
        /// List index where the current group began. The row's position inside its group is the
        /// cursor minus this value, and position 0 is the only row that prints NO, date, number and
        /// description.
        /// </summary>
        private int groupStartIndexPrint = 0;
        /// <summary>
        /// Running document number shown in the NO column. It goes up by one each time a new group
        /// starts.
        /// </summary>
        private int printGroupNumber = 0;
        /// <summary>
        /// Page shown in the "Page X of Y" footer. It starts at 1 and goes up by one each time a
        /// page ends with more to follow.
        /// </summary>
        private int printPageNumber = 1;
        /// <summary>
        /// Zero means the page count is not known yet. The first FormatKertasPrint call of a print
        /// run fills it by simulating the row layout.
        /// </summary>
        private int printTotalPages = 0;
        /// <summary>
        /// Makes sure the net footer is drawn only once. When the footer does not fit below the
        /// last row, the page ends without it and the next call draws it.
        /// </summary>
        private bool isSummaryPrinted = false;
        /// <summary>
        /// Print totals set by PreparePrintData from the sign of each item's quantity difference.
        /// The net total is the surplus plus the (negative) defisit sum.
        /// </summary>
        private double totalSurplusPrint = 0;
        private double totalDefisitPrint = 0;
        private double totalNetSelisihPrint = 0;

        private System.ComponentModel.IContainer components = null;
        private Panel pnlMainBackground;
        private TableLayoutPanel tlpMain;
        private MaterialCard mcFilter;
        private TableLayoutPanel tlpFilter;
        private Panel pnlMetrics;
        private TableLayoutPanel tlpCards;
        private MaterialCard mcGrid;
        private Panel pnlFooter;
        private Label lblJudul;
        private Panel pnlTanggalContainer;
        private TableLayoutPanel tlpTanggalSub;
        /// <summary>
        /// The pickers bound the report period. Every query uses only their Date part and BETWEEN,
        /// so both end days are included.
        /// </summary>
        private DateTimePicker dtpAwal;
        private Label lblSampai;
        private DateTimePicker dtpAkhir;
        private Label lblCari;
        private TextBox txtCari;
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
        /// The five summary card values, all written by LoadDataLaporan: document count, item
        /// count, surplus, defisit and net.
        /// </summary>
        private Label lblVal1;
        private Label lblVal2;
        private Label lblVal3;
        private Label lblVal4;
        private Label lblVal5;
        private DataGridView dgvLaporan;
        private TableLayoutPanel tlpFooterButtons;
        private Panel pnlTotal;
        private Label lblTitleTotal;
        /// <summary>
        /// Footer net total. BtnWhatsApp_Click copies this label's text as it stands, so the
        /// message matches the last load.
        /// </summary>
        private Label lblTotalOpname;
        private MaterialButton btnWhatsApp;
        private MaterialButton btnExcel;
        private MaterialButton btnPDF;
        private MaterialButton btnPreview;
        private MaterialButton btnCetak;

        public Frm_LaporanStokOpname()
        {
            InitializeComponent();

            // Removes the MaterialSkin status and action bar and the form padding, so the
            // designer's background panel fills the whole client area.
            this.FormStyle = FormStyles.StatusAndActionBar_None;
            this.Padding = new Padding(0);

            // Header colours, fonts and icon are reapplied each time the form becomes visible or
            // is activated, not only once at start-up.
            this.VisibleChanged += (s, e) => { if (this.Visible) KunciWarnaHeader(); };
            this.Activated += (s, e) => { KunciWarnaHeader(); };

            // Setup that needs the built controls and the database runs in Load rather than in the
            // constructor.
            this.Load += Frm_LaporanStokOpname_Load;

            // A change to either date reruns the query at once. Setting the picker values in Load
            // also fires these handlers, which is why the grid columns must be created before
            // that.
            dtpAwal.ValueChanged += (s, e) => LoadDataLaporan();
            dtpAkhir.ValueChanged += (s, e) => LoadDataLaporan();

            // Debounce for the search box. Each keystroke restarts the 300 ms timer, so the query
            // runs once, 300 ms after typing stops. The tick handler stops the timer first so it
            // does not fire again.
            var debounceTimer = new System.Windows.Forms.Timer { Interval = 300 };
            debounceTimer.Tick += (s, e) => { debounceTimer.Stop(); LoadDataLaporan(); };
            txtCari.TextChanged += (s, e) => { debounceTimer.Stop(); debounceTimer.Start(); };
            // Enter cancels any pending tick and loads immediately. Handled marks the key as
            // processed by this handler.
            txtCari.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.Handled = true; debounceTimer.Stop(); LoadDataLaporan(); } };

            btnExcel.Click += BtnExcel_Click;
            btnWhatsApp.Click += BtnWhatsApp_Click;
            btnPreview.Click += BtnPreview_Click;
            btnCetak.Click += BtnCetak_Click;
            btnPDF.Click += BtnPdf_Click;

            // Custom painting draws the header separators, the "Rp" money column and the rounded
            // "Lihat" buttons. The click handler opens the detail view.
            dgvLaporan.CellPainting += DgvLaporan_CellPainting;
            dgvLaporan.CellContentClick += DgvLaporan_CellContentClick;
        }

        /// <summary>
        /// Sets the form's fixed colours, title text, fonts and icon. It runs on Load, on every
        /// activation and whenever the form becomes visible. Because of that, it has to tolerate
        /// repeated calls.
        /// </summary>
        public void KunciWarnaHeader()
        {
            Color bgUnified = Color.FromArgb(243, 244, 246);
            this.BackColor = bgUnified; pnlMainBackground.BackColor = bgUnified;
            mcFilter.BackColor = Color.White; mcGrid.BackColor = Color.White; pnlFooter.BackColor = Color.FromArgb(248, 249, 250);
            dgvLaporan.BackgroundColor = Color.White;
            mcCard1.BackColor = Color.White; mcCard2.BackColor = Color.White; mcCard3.BackColor = Color.White; mcCard4.BackColor = Color.White; mcCard5.BackColor = Color.White;

            lblJudul.BackColor = Color.Transparent; lblJudul.ForeColor = Color.FromArgb(31, 41, 55); lblJudul.Font = new Font("Roboto", 13.8f, FontStyle.Bold);

            // The leading spaces leave room on the left for the icon, which is drawn at the same
            // left alignment on this label.
            lblJudul.Text = "          LAPORAN STOK OPNAME";
            lblJudul.TextAlign = ContentAlignment.MiddleLeft;
            lblJudul.ImageAlign = ContentAlignment.MiddleLeft;
            lblJudul.Padding = new Padding(0);

            try
            {
                // The icon is read from an Icons folder next to the executable. If the file is
                // missing, the label keeps whatever image it already has.
                string pathIkon = Path.Combine(Path.Combine(Application.StartupPath, "Icons"), "icon_lapso.png");
                if (File.Exists(pathIkon))
                {
                    // The file image is copied into a new Bitmap, and then a 48x48 scaled copy is
                    // made. Both temporaries are disposed, and the label keeps only the scaled
                    // bitmap.
                    using (Image sumberIcon = Image.FromFile(pathIkon))
                    using (Bitmap originalImg = new Bitmap(sumberIcon))
                    {
                        // The previous icon is disposed only after the new one is assigned, so
                        // repeated activations do not keep building up bitmaps. Any exception is
                        // swallowed and leaves the old icon in place.
                        Image iconLama = lblJudul.Image;
                        lblJudul.Image = new Bitmap(originalImg, new Size(48, 48));
                        if (iconLama != null) iconLama.Dispose();
                    }
                }
            }
            catch { }

            // New Font objects are created on every call. The size-24 total label is styled here
            // together with its caption.
            lblTitleTotal.BackColor = Color.Transparent; lblTitleTotal.ForeColor = Color.DimGray; lblTitleTotal.Font = new Font("Segoe UI", 12f, FontStyle.Bold);
            lblTotalOpname.BackColor = Color.Transparent; lblTotalOpname.Font = new Font("Roboto", 24f, FontStyle.Bold);
        }

        /// <summary>
        /// Load order matters. The grid columns must exist before the picker values change, because
        /// those changes trigger LoadDataLaporan, which adds rows by position.
        /// </summary>
        private void Frm_LaporanStokOpname_Load(object sender, EventArgs e)
        {
            SetupGridAesthetic();
            AmbilNamaToko();

            // These formats replace the shorter month format set in the designer.
            dtpAwal.Format = DateTimePickerFormat.Custom; dtpAwal.CustomFormat = "dd MMMM yyyy";
            dtpAkhir.Format = DateTimePickerFormat.Custom; dtpAkhir.CustomFormat = "dd MMMM yyyy";

            dtpAwal.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtpAkhir.Value = DateTime.Now.Date;
            LoadDataLaporan();
            KunciWarnaHeader();
        }

        /// <summary>
        /// Reads the first SettingToko row and upper-cases NamaToko. An empty table or any error
        /// leaves namaTokoDinamis unchanged.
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
        /// Rebuilds the grid columns in a fixed order. LoadDataLaporan calls Rows.Add with values
        /// by position: OpnameID, Tanggal, NoOpname, Keterangan, NetSelisih and an empty button
        /// cell. Reordering columns here means changing that call too.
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
            dgvLaporan.RowHeadersVisible = false;
            dgvLaporan.RowTemplate.Height = 40;
            dgvLaporan.DefaultCellStyle.Font = new Font("Segoe UI", 10F);
            dgvLaporan.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(248, 249, 250);
            dgvLaporan.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // The hidden first column carries the database ID. The detail view needs this ID, but
            // the user never sees it.
            dgvLaporan.Columns.Add("OpnameID", "OpnameID");
            dgvLaporan.Columns[0].Visible = false;

            dgvLaporan.Columns.Add("Tanggal", "Tanggal");
            dgvLaporan.Columns[1].Width = 130;

            dgvLaporan.Columns.Add("NoOpname", "No Opname");
            dgvLaporan.Columns[2].Width = 160;

            dgvLaporan.Columns.Add("Keterangan", "Keterangan");
            dgvLaporan.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            // KOLOM NET SELISIH
            dgvLaporan.Columns.Add("NetSelisih", "Net Selisih (Rp)");
            // The net column width only sizes the cell. Its content is drawn by CellPainting,
            // which puts "Rp" on the left and the number on the right.
            dgvLaporan.Columns[4].Width = 200;
            dgvLaporan.Columns[4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // The "Lihat" button column's default button look is never shown, because CellPainting
            // replaces it with a drawn rounded rectangle.
            var btnLihat = new DataGridViewButtonColumn { Name = "Lihat", HeaderText = "Lihat", Width = 80 };
            dgvLaporan.Columns.Add(btnLihat);
            dgvLaporan.Columns[5].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Loads one aggregated row per posted document in the period, fills the grid, and
        /// recomputes the five cards and the footer total from those same rows.
        /// </summary>
        private void LoadDataLaporan()
        {
            string key = txtCari.Text.Trim();

            // SQL Agregasi
            string query = @"
                SELECT 
                    so.OpnameID, so.Tanggal, so.No_Opname, so.Keterangan,
                    COALESCE(SUM(sod.Nominal_Selisih), 0) AS Net_Selisih,
                    SUM(CASE WHEN sod.Selisih > 0 THEN sod.Nominal_Selisih ELSE 0 END) AS Surplus,
                    SUM(CASE WHEN sod.Selisih < 0 THEN sod.Nominal_Selisih ELSE 0 END) AS Defisit,
                    COUNT(sod.DetailID) AS Jml_Item
                FROM StockOpname so
                LEFT JOIN StockOpnameDetails sod ON so.OpnameID = sod.OpnameID
                WHERE so.Tanggal BETWEEN @awal AND @akhir AND so.Status = 'POSTED' ";

            // The search matches the document number or the description without regard to case.
            // The text is wrapped in % so it can appear anywhere, and any % or _ typed by the user
            // also act as wildcards.
            if (!string.IsNullOrEmpty(key)) query += " AND (so.No_Opname ILIKE @key OR so.Keterangan ILIKE @key) ";
            // The LEFT JOIN with COALESCE and COUNT means a document with no detail rows still
            // appears, with net 0 and 0 items. Surplus and defisit split the nominal by the sign
            // of the quantity difference Selisih.
            query += " GROUP BY so.OpnameID, so.Tanggal, so.No_Opname, so.Keterangan ORDER BY so.Tanggal ASC, so.OpnameID ASC";

            // Both parameters use the Date type and the Date part of the picker values, so the
            // time of day cannot exclude rows on the boundary days.
            List<NpgsqlParameter> parameters = new List<NpgsqlParameter> {
                new NpgsqlParameter("@awal", NpgsqlDbType.Date) { Value = dtpAwal.Value.Date },
                new NpgsqlParameter("@akhir", NpgsqlDbType.Date) { Value = dtpAkhir.Value.Date }
            };
            if (!string.IsNullOrEmpty(key)) parameters.Add(new NpgsqlParameter("@key", "%" + key + "%"));

            // The grid is cleared only after the query returns, so the old rows stay on screen
            // while the query is running.
            DataTable dt = DatabaseHelper.ExecuteQuery(query, parameters.ToArray());
            dgvLaporan.Rows.Clear();

            int totalDokumen = 0;
            int totalItem = 0;
            double totalSurplus = 0;
            double totalDefisit = 0;
            double totalNet = 0;

            // Every card total comes from this loop. For example, two documents with nets of
            // -50,000 and +20,000 give a totalNet of -30,000, and the id-ID format shows it as "Rp
            // -30.000".
            foreach (DataRow row in dt.Rows)
            {
                DateTime tgl = Convert.ToDateTime(row["Tanggal"]);
                double netSelisih = Convert.ToDouble(row["Net_Selisih"]);
                // A NULL Surplus or Defisit is read as 0, so a document without matching items
                // adds nothing to those totals.
                double surplus = row["Surplus"] != DBNull.Value ? Convert.ToDouble(row["Surplus"]) : 0;
                double defisit = row["Defisit"] != DBNull.Value ? Convert.ToDouble(row["Defisit"]) : 0;
                int jmlItem = Convert.ToInt32(row["Jml_Item"]);

                totalDokumen++;
                totalItem += jmlItem;
                totalSurplus += surplus;
                totalDefisit += defisit;
                totalNet += netSelisih;

                // The net value goes into the grid as a raw double, and CellPainting formats it.
                // The date is shortened to a day-month-two-digit-year string. The final empty
                // string fills the button column.
                dgvLaporan.Rows.Add(row["OpnameID"], tgl.ToString("dd-MM-yy"), row["No_Opname"], row["Keterangan"], netSelisih, "");
            }

            dgvLaporan.ClearSelection();

            // The card texts are rebuilt from this query's totals, so they always describe exactly
            // the rows shown.
            lblVal1.Text = totalDokumen.ToString() + " Dok"; lblVal2.Text = totalItem.ToString() + " Item";
            lblVal3.Text = "Rp " + totalSurplus.ToString("N0", System.Globalization.CultureInfo.GetCultureInfo("id-ID"));
            lblVal4.Text = "Rp " + totalDefisit.ToString("N0", System.Globalization.CultureInfo.GetCultureInfo("id-ID"));
            lblVal5.Text = "Rp " + totalNet.ToString("N0", System.Globalization.CultureInfo.GetCultureInfo("id-ID"));

            // The net card colour is chosen by sign: one colour below zero, one above zero, and a
            // third for exactly zero. The footer total below uses the same three colours.
            if (totalNet < 0) lblVal5.ForeColor = Color.FromArgb(231, 76, 60);
            else if (totalNet > 0) lblVal5.ForeColor = Color.FromArgb(46, 204, 113);
            else lblVal5.ForeColor = Color.FromArgb(41, 128, 185);

            lblTotalOpname.Text = "Rp " + totalNet.ToString("N0", System.Globalization.CultureInfo.GetCultureInfo("id-ID"));
            if (totalNet < 0) lblTotalOpname.ForeColor = Color.FromArgb(231, 76, 60);
            else if (totalNet > 0) lblTotalOpname.ForeColor = Color.FromArgb(46, 204, 113);
            else lblTotalOpname.ForeColor = Color.FromArgb(41, 128, 185);
        }

        /// <summary>
        /// Header cells (row -1) get a thin white separator inset 10 px at the top and bottom, on
        /// every column except the last. The top-left corner cell (column -1) is skipped.
        /// </summary>
        private void DgvLaporan_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                e.PaintBackground(e.CellBounds, true);
                e.PaintContent(e.CellBounds);
                if (e.ColumnIndex < dgvLaporan.Columns.Count - 1)
                {
                    using (Pen borderPen = new Pen(Color.White, 1)) { e.Graphics.DrawLine(borderPen, e.CellBounds.Right - 1, e.CellBounds.Top + 10, e.CellBounds.Right - 1, e.CellBounds.Bottom - 10); }
                }
                // Handled stops the grid's own header painting from drawing over the custom
                // separator.
                e.Handled = true;
                return;
            }

            if (e.RowIndex >= 0)
            {
                // The net cell draws "Rp" in a 30 px box on the left and the bold number
                // right-aligned 10 px short of the right edge. The number uses the current
                // culture's N0 format, not id-ID. Negative values use one colour, positive values
                // another, and zero stays black.
                if (dgvLaporan.Columns[e.ColumnIndex].Name == "NetSelisih" && e.Value != null)
                {
                    e.PaintBackground(e.CellBounds, true);
                    double val = Convert.ToDouble(e.Value);
                    string strVal = val.ToString("N0");
                    Rectangle rectRp = new Rectangle(e.CellBounds.X + 5, e.CellBounds.Y, 30, e.CellBounds.Height);
                    Rectangle rectAngka = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 10, e.CellBounds.Height);

                    Color txtColor = Color.Black;
                    if (val < 0) txtColor = Color.FromArgb(231, 76, 60);
                    else if (val > 0) txtColor = Color.FromArgb(46, 204, 113);

                    TextRenderer.DrawText(e.Graphics, "Rp", e.CellStyle.Font, rectRp, txtColor, TextFormatFlags.VerticalCenter);
                    TextRenderer.DrawText(e.Graphics, strVal, new Font(e.CellStyle.Font, FontStyle.Bold), rectAngka, txtColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);

                    // The border is repainted after the custom text, and Handled stops the default
                    // painting, which would otherwise draw the raw double over this content.
                    e.Paint(e.CellBounds, DataGridViewPaintParts.Border); e.Handled = true;
                }

                // Each button cell gets a filled rounded rectangle, inset 10 px left and right and
                // 6 px top and bottom. The rectangle is built from four 5 px corner arcs, which
                // the path joins with straight lines, and an eye glyph is centred on it.
                if (dgvLaporan.Columns[e.ColumnIndex].Name == "Lihat")
                {
                    e.PaintBackground(e.CellBounds, true);
                    Rectangle btnRect = new Rectangle(e.CellBounds.X + 10, e.CellBounds.Y + 6, e.CellBounds.Width - 20, e.CellBounds.Height - 12);
                    using (GraphicsPath path = new GraphicsPath())
                    {
                        int radius = 5; path.AddArc(btnRect.X, btnRect.Y, radius, radius, 180, 90); path.AddArc(btnRect.Right - radius, btnRect.Y, radius, radius, 270, 90);
                        path.AddArc(btnRect.Right - radius, btnRect.Bottom - radius, radius, radius, 0, 90); path.AddArc(btnRect.X, btnRect.Bottom - radius, radius, radius, 90, 90);
                        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                        using (SolidBrush btnBrush = new SolidBrush(Color.FromArgb(52, 152, 219))) { e.Graphics.FillPath(btnBrush, path); }
                    }
                    TextRenderer.DrawText(e.Graphics, "👁\uFE0F", new Font("Segoe UI Emoji", 10), btnRect, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                    e.Paint(e.CellBounds, DataGridViewPaintParts.Border); e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Only clicks on the "Lihat" column in a data row open the detail view. Header clicks have
        /// RowIndex -1 and are ignored.
        /// </summary>
        private void DgvLaporan_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (dgvLaporan.Columns[e.ColumnIndex].Name == "Lihat")
            {
                // The ID and document number are read by column name from the clicked row, so they
                // do not depend on column order.
                long opnID = Convert.ToInt64(dgvLaporan.Rows[e.RowIndex].Cells["OpnameID"].Value);
                string noOpn = dgvLaporan.Rows[e.RowIndex].Cells["NoOpname"].Value.ToString();
                TampilkanDetailOpname(opnID, noOpn);
            }
        }

        private void TampilkanDetailOpname(long opnID, string noOpn)
        {
            Form frmDetail = new Form { Text = $"Detail Stok Opname: {noOpn}", Size = new Size(1100, 450), StartPosition = FormStartPosition.CenterParent, ShowIcon = false };
            Panel pnlInner = new Panel { Dock = DockStyle.Fill, Padding = new Padding(20, 10, 20, 20), BackColor = Color.White };
            frmDetail.Controls.Add(pnlInner);

            DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, BackgroundColor = Color.White, EnableHeadersVisualStyles = false, BorderStyle = BorderStyle.None };
            grid.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56);
            grid.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            grid.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Bold);
            grid.ColumnHeadersHeight = 40;
            grid.DefaultCellStyle.Font = new Font("Segoe UI", 10F);
            grid.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(248, 249, 250);

            DataTable dtDetail = DatabaseHelper.ExecuteQuery($@"
                SELECT 
                    i.Kode_Barang AS ""Kode Barang"", 
                    i.Nama_Barang AS ""Nama Barang"", 
                    i.Kemasan_Jual AS ""Satuan"", 
                    sod.Stok_Sistem AS ""Stok Sistem"", 
                    sod.Stok_Fisik AS ""Stok Fisik"", 
                    sod.Selisih AS ""Selisih"", 
                    sod.Nominal_Selisih AS ""Nominal Selisih (Rp)"", 
                    sod.Catatan AS ""Catatan"" 
                FROM StockOpnameDetails sod 
                JOIN Items i ON sod.ItemID = i.ItemID 
                WHERE sod.OpnameID = {opnID}", null);

            grid.DataSource = dtDetail;
            pnlInner.Controls.Add(grid);
            // BringToFront puts the grid and the panel above any other control in the window
            // before it is shown.
            grid.BringToFront(); pnlInner.BringToFront();

            // Each column tweak is guarded by Contains, so a query that returns different columns
            // skips the tweak instead of throwing.
            if (grid.Columns.Contains("Nama Barang")) grid.Columns["Nama Barang"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            if (grid.Columns.Contains("Catatan")) grid.Columns["Catatan"].Width = 300;
            if (grid.Columns.Contains("Satuan")) grid.Columns["Satuan"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            if (grid.Columns.Contains("Stok Sistem")) grid.Columns["Stok Sistem"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            if (grid.Columns.Contains("Stok Fisik")) grid.Columns["Stok Fisik"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            if (grid.Columns.Contains("Selisih")) grid.Columns["Selisih"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            if (grid.Columns.Contains("Nominal Selisih (Rp)")) grid.Columns["Nominal Selisih (Rp)"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Selisih and Nominal Selisih are coloured by sign. Only the nominal is reformatted,
            // as id-ID N0; for example, 12500 is shown as "12.500". FormattingApplied tells the
            // grid to use that string as it is.
            grid.CellFormatting += (s, e) => {
                if (e.RowIndex >= 0 && e.Value != null)
                {
                    string colName = grid.Columns[e.ColumnIndex].Name;
                    if (colName == "Selisih" || colName == "Nominal Selisih (Rp)")
                    {
                        double val = Convert.ToDouble(e.Value);
                        if (colName == "Nominal Selisih (Rp)")
                        {
                            e.Value = val.ToString("N0", new System.Globalization.CultureInfo("id-ID")); e.FormattingApplied = true;
                        }
                        if (val < 0) e.CellStyle.ForeColor = Color.Red;
                        else if (val > 0) e.CellStyle.ForeColor = Color.Green;
                    }
                }
            };
            // ShowDialog blocks until the detail window is closed.
            frmDetail.ShowDialog();
        }

        /// <summary>
        /// Returns one row per counted item for the same period, status and search filter as the
        /// on-screen grid. The inner joins drop documents that have no details. Rows are sorted by
        /// date and then ID, so each document's items are next to each other, which the Excel and
        /// print grouping rely on.
        /// </summary>
        private DataTable GetMasterDetailData()
        {
            string key = txtCari.Text.Trim();
            string q = @"
                SELECT 
                    so.Tanggal, so.No_Opname, so.Keterangan,
                    i.Kode_Barang, i.Nama_Barang, i.Kemasan_Jual AS Satuan,
                    sod.Stok_Sistem, sod.Stok_Fisik, sod.Selisih, sod.Nominal_Selisih, sod.Catatan AS Catatan_Detail
                FROM StockOpname so
                JOIN StockOpnameDetails sod ON so.OpnameID = sod.OpnameID
                JOIN Items i ON sod.ItemID = i.ItemID
                WHERE so.Tanggal BETWEEN @awal AND @akhir AND so.Status = 'POSTED' ";
            if (!string.IsNullOrEmpty(key)) q += " AND (so.No_Opname ILIKE @key OR so.Keterangan ILIKE @key) ";
            q += " ORDER BY so.Tanggal ASC, so.OpnameID ASC";

            List<NpgsqlParameter> parameters = new List<NpgsqlParameter> {
                new NpgsqlParameter("@awal", NpgsqlDbType.Date) { Value = dtpAwal.Value.Date },
                new NpgsqlParameter("@akhir", NpgsqlDbType.Date) { Value = dtpAkhir.Value.Date }
            };
            if (!string.IsNullOrEmpty(key)) parameters.Add(new NpgsqlParameter("@key", "%" + key + "%"));

            return DatabaseHelper.ExecuteQuery(q, parameters.ToArray());
        }

        /// <summary>
        /// Builds the "PERIODE : start s/d end" line in Indonesian month names, all upper case. It
        /// is shared by the Excel, PDF, print and share outputs.
        /// </summary>
        private string GetPeriodeText()
        {
            return "PERIODE : " + dtpAwal.Value.ToString("d MMMM yyyy", new System.Globalization.CultureInfo("id-ID")).ToUpper() + " s/d " + dtpAkhir.Value.ToString("d MMMM yyyy", new System.Globalization.CultureInfo("id-ID")).ToUpper();
        }

        /// <summary>
        /// Suggests a file name of the form
        /// Lap_StokOpname_&lt;store&gt;_&lt;start&gt;_sd_&lt;end&gt;&lt;ext&gt;. Spaces are removed
        /// from the store name, so the default name becomes APOTEKSEJAHTERA, and the dates use a
        /// d-M-yy pattern.
        /// </summary>
        private string GenerateNamaFile(string formatExt)
        {
            string cleanToko = namaTokoDinamis.Replace(" ", "");
            string tglAwal = dtpAwal.Value.ToString("d-M-yy");
            string tglAkhir = dtpAkhir.Value.ToString("d-M-yy");
            return $"Lap_StokOpname_{cleanToko}_{tglAwal}_sd_{tglAkhir}{formatExt}";
        }

        /// <summary>
        /// Writes an 11-column sheet. Titles are on rows 1 and 2, a two-row header is on rows 4 and
        /// 5, and data starts on row 6. Three total rows follow the data, and then the file is
        /// opened. An empty result shows a message and stops before the save dialog.
        /// </summary>
        private void BtnExcel_Click(object sender, EventArgs e)
        {
            DataTable dt = GetMasterDetailData();
            if (dt.Rows.Count == 0) { MessageBox.Show("Tidak ada data untuk diexport!"); return; }

            SaveFileDialog sfd = new SaveFileDialog { Filter = "Excel Workbook|*.xlsx", FileName = GenerateNamaFile(".xlsx") };
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    using (var wb = new XLWorkbook())
                    {
                        var ws = wb.Worksheets.Add("Laporan Stok Opname");

                        ws.Cell(1, 1).Value = $"LAPORAN STOK OPNAME ({namaTokoDinamis})";
                        ws.Range(1, 1, 1, 11).Merge().Style.Font.SetBold().Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                        ws.Cell(2, 1).Value = GetPeriodeText();
                        ws.Range(2, 1, 2, 11).Merge().Style.Font.SetBold().Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);

                        // In the two-row header, the first four columns are each merged across
                        // both rows. "DETAIL ITEM OPNAME" spans columns 5 to 11 on row 4, and the
                        // item sub-headers sit below it on row 5.
                        int headRow = 4;
                        string[] headers1 = { "NO", "TANGGAL", "NO OPNAME", "KETERANGAN" };
                        for (int i = 0; i < headers1.Length; i++)
                        {
                            ws.Cell(headRow, i + 1).Value = headers1[i];
                            ws.Range(headRow, i + 1, headRow + 1, i + 1).Merge();
                        }

                        ws.Cell(headRow, 5).Value = "DETAIL ITEM OPNAME";
                        ws.Range(headRow, 5, headRow, 11).Merge();

                        string[] headers2 = { "Nama Produk", "Satuan", "Sistem", "Fisik", "Selisih", "Nominal Selisih (Rp)", "Catatan" };
                        for (int i = 0; i < headers2.Length; i++)
                            ws.Cell(headRow + 1, i + 5).Value = headers2[i];

                        ws.Range(headRow, 1, headRow + 1, 11).Style.Font.SetBold().Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center).Alignment.SetVertical(XLAlignmentVerticalValues.Center).Fill.SetBackgroundColor(XLColor.LightGray);
                        ws.Range(headRow, 1, headRow + 1, 11).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin).Border.SetInsideBorder(XLBorderStyleValues.Thin);

                        int curRow = headRow + 2;
                        int no = 1;
                        string lastOpname = "";

                        double totalSurplus = 0;
                        double totalDefisit = 0;
                        double totalNet = 0;

                        // A row whose document number differs from the previous row starts a
                        // group. Only that first row gets NO, date, number and description. Those
                        // cells are left blank on the group's other rows, not merged.
                        foreach (DataRow dr in dt.Rows)
                        {
                            string opn = dr["No_Opname"].ToString();
                            if (opn != lastOpname)
                            {
                                lastOpname = opn;
                                ws.Cell(curRow, 1).Value = no++;
                                ws.Cell(curRow, 1).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                                ws.Cell(curRow, 2).Value = Convert.ToDateTime(dr["Tanggal"]).ToString("dd-MM-yy");
                                ws.Cell(curRow, 2).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                                ws.Cell(curRow, 3).Value = opn;
                                ws.Cell(curRow, 4).Value = dr["Keterangan"].ToString();
                            }

                            ws.Cell(curRow, 5).Value = dr["Nama_Barang"].ToString();
                            ws.Cell(curRow, 6).Value = dr["Satuan"].ToString();
                            ws.Cell(curRow, 6).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                            ws.Cell(curRow, 7).Value = Convert.ToDouble(dr["Stok_Sistem"]);
                            ws.Cell(curRow, 7).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                            ws.Cell(curRow, 8).Value = Convert.ToDouble(dr["Stok_Fisik"]);
                            ws.Cell(curRow, 8).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);

                            double selisih = Convert.ToDouble(dr["Selisih"]);
                            ws.Cell(curRow, 9).Value = selisih;
                            ws.Cell(curRow, 9).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                            // Pewarnaan SELISIH Excel
                            if (selisih > 0) ws.Cell(curRow, 9).Style.Font.FontColor = XLColor.Green; else if (selisih < 0) ws.Cell(curRow, 9).Style.Font.FontColor = XLColor.Red;

                            double nominal = Convert.ToDouble(dr["Nominal_Selisih"]);
                            ws.Cell(curRow, 10).Value = nominal;
                            // This accounting format shows "Rp" aligned to the left of the cell
                            // and the amount with thousands separators and no decimals.
                            ws.Cell(curRow, 10).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-";

                            // Pewarnaan NOMINAL Excel & Perhitungan Total
                            if (nominal > 0)
                            {
                                ws.Cell(curRow, 10).Style.Font.FontColor = XLColor.Green;
                                totalSurplus += nominal;
                            }
                            else if (nominal < 0)
                            {
                                ws.Cell(curRow, 10).Style.Font.FontColor = XLColor.Red;
                                totalDefisit += nominal;
                            }
                            totalNet += nominal;

                            ws.Cell(curRow, 11).Value = dr["Catatan_Detail"].ToString();
                            curRow++;
                        }

                        // --- BLOK FOOTER TOTAL EXCEL ---
                        ws.Range(curRow, 1, curRow, 9).Merge().Value = "TOTAL SURPLUS (+)";
                        ws.Cell(curRow, 10).Value = totalSurplus;
                        ws.Cell(curRow, 10).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-";
                        ws.Cell(curRow, 10).Style.Font.FontColor = XLColor.Green;
                        ws.Range(curRow, 1, curRow, 10).Style.Font.SetBold().Fill.SetBackgroundColor(XLColor.LightGray);
                        curRow++;

                        ws.Range(curRow, 1, curRow, 9).Merge().Value = "TOTAL DEFISIT (-)";
                        ws.Cell(curRow, 10).Value = totalDefisit;
                        ws.Cell(curRow, 10).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-";
                        ws.Cell(curRow, 10).Style.Font.FontColor = XLColor.Red;
                        ws.Range(curRow, 1, curRow, 10).Style.Font.SetBold().Fill.SetBackgroundColor(XLColor.LightGray);
                        curRow++;

                        ws.Range(curRow, 1, curRow, 9).Merge().Value = "NET SELISIH";
                        ws.Cell(curRow, 10).Value = totalNet;
                        ws.Cell(curRow, 10).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-";
                        ws.Range(curRow, 1, curRow, 10).Style.Font.SetBold().Fill.SetBackgroundColor(XLColor.LightGray);

                        // Borders and vertical centring are applied from the first data row down
                        // to the net row. The columns are then auto-fitted before saving.
                        ws.Range(6, 1, curRow, 11).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin).Border.SetInsideBorder(XLBorderStyleValues.Thin);
                        ws.Range(6, 1, curRow, 11).Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                        ws.Columns().AdjustToContents();
                        wb.SaveAs(sfd.FileName);
                    }
                    MessageBox.Show("Sukses Export ke Excel!", "Berhasil", MessageBoxButtons.OK, MessageBoxIcon.Information); Process.Start(sfd.FileName);
                }
                catch (Exception ex) { MessageBox.Show("Error Excel: " + ex.Message, "Error"); }
            }
        }

        /// <summary>
        /// Writes a landscape A4 PDF with a 10-column table, without the item notes, and then opens
        /// it. An empty result returns silently.
        /// </summary>
        private void BtnPdf_Click(object sender, EventArgs e)
        {
            DataTable dt = GetMasterDetailData();
            if (dt.Rows.Count == 0) return;

            SaveFileDialog sfd = new SaveFileDialog { Filter = "PDF Document|*.pdf", FileName = GenerateNamaFile(".pdf") };
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    iTextSharp.text.Document doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4.Rotate(), 20f, 20f, 30f, 30f);
                    iTextSharp.text.pdf.PdfWriter.GetInstance(doc, new FileStream(sfd.FileName, FileMode.Create)); doc.Open();

                    iTextSharp.text.Paragraph pTitle = new iTextSharp.text.Paragraph($"LAPORAN STOK OPNAME ({namaTokoDinamis})", iTextSharp.text.FontFactory.GetFont("Helvetica-Bold", 14f)) { Alignment = 1 }; doc.Add(pTitle);
                    iTextSharp.text.Paragraph pPeriode = new iTextSharp.text.Paragraph(GetPeriodeText() + "\n\n", iTextSharp.text.FontFactory.GetFont("Helvetica-Bold", 12f)) { Alignment = 1 }; doc.Add(pPeriode);

                    // The relative widths give the item name the widest column. The 10 headers
                    // below must match the 10 cells added for each item row.
                    iTextSharp.text.pdf.PdfPTable table = new iTextSharp.text.pdf.PdfPTable(10) { WidthPercentage = 100 }; table.SetWidths(new float[] { 1f, 1.8f, 2.5f, 3.5f, 4f, 1f, 1.5f, 1.5f, 1.5f, 2.5f });
                    iTextSharp.text.Font fontHead = iTextSharp.text.FontFactory.GetFont("Helvetica-Bold", 7f); iTextSharp.text.Font fontBody = iTextSharp.text.FontFactory.GetFont("Helvetica", 7f);
                    string[] h = { "NO", "TANGGAL", "NO OPNAME", "KETERANGAN", "Nama Produk", "Sat", "Sys", "Fisik", "Selisih", "Nominal Selisih (Rp)" };
                    // The iText alignment codes used here are 1 for centred, 2 for right-aligned
                    // and 5 for vertically middle.
                    foreach (string t in h) { var cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(t, fontHead)) { BackgroundColor = iTextSharp.text.BaseColor.LIGHT_GRAY, HorizontalAlignment = 1, VerticalAlignment = 5, Padding = 4 }; table.AddCell(cell); }

                    // GroupBy collects every row with the same document number, in order of first
                    // appearance. Each group's first four cells use Rowspan equal to its item
                    // count, so they cover all of that group's item rows.
                    var groupedByOpname = dt.AsEnumerable().GroupBy(r => r["No_Opname"].ToString());
                    int no = 1;
                    double totalSurplus = 0;
                    double totalDefisit = 0;
                    double totalNet = 0;

                    foreach (var group in groupedByOpname)
                    {
                        int jumlahItem = group.Count();
                        DataRow firstRow = group.First();
                        table.AddCell(new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(no.ToString(), fontBody)) { Rowspan = jumlahItem, HorizontalAlignment = 1, VerticalAlignment = 5 });
                        table.AddCell(new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(Convert.ToDateTime(firstRow["Tanggal"]).ToString("dd-MM-yy"), fontBody)) { Rowspan = jumlahItem, HorizontalAlignment = 1, VerticalAlignment = 5 });
                        table.AddCell(new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(firstRow["No_Opname"].ToString(), fontBody)) { Rowspan = jumlahItem, VerticalAlignment = 5 });
                        table.AddCell(new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(firstRow["Keterangan"].ToString(), fontBody)) { Rowspan = jumlahItem, VerticalAlignment = 5 });

                        // Each item adds six cells, which together with the four spanning cells
                        // complete a 10-column row.
                        foreach (DataRow dr in group)
                        {
                            table.AddCell(new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(dr["Nama_Barang"].ToString(), fontBody)));
                            table.AddCell(new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(dr["Satuan"].ToString(), fontBody)) { HorizontalAlignment = 1 });
                            table.AddCell(new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(dr["Stok_Sistem"].ToString(), fontBody)) { HorizontalAlignment = 1 });
                            table.AddCell(new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(dr["Stok_Fisik"].ToString(), fontBody)) { HorizontalAlignment = 1 });
                            table.AddCell(new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(dr["Selisih"].ToString(), fontBody)) { HorizontalAlignment = 1 });
                            double nominal = Convert.ToDouble(dr["Nominal_Selisih"]);
                            table.AddCell(new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(nominal.ToString("N0"), fontBody)) { HorizontalAlignment = 2 });

                            if (nominal > 0) totalSurplus += nominal; else if (nominal < 0) totalDefisit += nominal;
                            totalNet += nominal;
                        }
                        no++;
                    }

                    // Blok Footer Total PDF
                    iTextSharp.text.pdf.PdfPCell labNet = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("NET SELISIH", fontHead)) { Colspan = 9, HorizontalAlignment = 2, Padding = 5 }; labNet.BackgroundColor = iTextSharp.text.BaseColor.LIGHT_GRAY; table.AddCell(labNet);
                    iTextSharp.text.pdf.PdfPCell valNet = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(totalNet.ToString("N0"), fontHead)) { HorizontalAlignment = 2, Padding = 5 }; valNet.BackgroundColor = iTextSharp.text.BaseColor.LIGHT_GRAY; table.AddCell(valNet);

                    doc.Add(table);
                    // The print timestamp comes after the table, in a smaller oblique font.
                    iTextSharp.text.Paragraph footer = new iTextSharp.text.Paragraph("\nDicetak tanggal: " + DateTime.Now.ToString("dd MMMM yyyy HH:mm", new System.Globalization.CultureInfo("id-ID")), iTextSharp.text.FontFactory.GetFont("Helvetica-Oblique", 8f));
                    doc.Add(footer);

                    doc.Close(); Process.Start(sfd.FileName);
                }
                catch (Exception ex) { MessageBox.Show("Error PDF: " + ex.Message, "Error"); }
            }
        }

        // ==========================================
        // PRINT ENGINE
        // ==========================================
        private void PreparePrintData()
        {
            // Loads the rows for printing and computes the totals before the print dialog runs.
            // The caller returns early when no rows come back, so no PrintDocument is created.
            printDataList = GetMasterDetailData().AsEnumerable().ToList();
            if (printDataList.Count == 0) return;

            // Hitung Total Surplus dan Defisit untuk Print
            totalSurplusPrint = printDataList.Where(r => Convert.ToDouble(r["Selisih"]) > 0).Sum(r => Convert.ToDouble(r["Nominal_Selisih"]));
            totalDefisitPrint = printDataList.Where(r => Convert.ToDouble(r["Selisih"]) < 0).Sum(r => Convert.ToDouble(r["Nominal_Selisih"]));
            totalNetSelisihPrint = totalSurplusPrint + totalDefisitPrint;
        }

        /// <summary>
        /// Draws one page per call. Each page gets the title, the period, the column header and
        /// then item rows from the shared cursor until the page is full. The net footer comes after
        /// the last row, and HasMorePages is set whenever more remains.
        /// </summary>
        private void FormatKertasPrint(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            Font fontJudul = new Font("Segoe UI", 12f, FontStyle.Bold);
            Font fontBold = new Font("Segoe UI", 7.5f, FontStyle.Bold);
            Font fontRegular = new Font("Segoe UI", 7.5f);
            StringFormat sfCenter = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };
            StringFormat sfLeft = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };
            StringFormat sfRight = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };

            // tableWidth equals the sum of colWidths (1115). startX centres the table on the page
            // width; for example, a page 1169 wide gives a left edge at 27.
            int tableWidth = 1115; int startX = (e.PageBounds.Width - tableWidth) / 2; int yPos = 40;

            // On the first page only, the layout is simulated to find the total page count. The
            // header block ends at y = 40 + 60 + 35 = 135, and each row adds 22. A new page starts
            // when y passes MarginBounds.Bottom - 40 and rows remain, and one extra page is added
            // if the footer will not fit.
            if (printTotalPages == 0)
            {
                int simulatedY = 40 + 60 + 35;
                printTotalPages = 1;
                for (int i = 0; i < printDataList.Count; i++)
                {
                    simulatedY += 22;
                    if (simulatedY > e.MarginBounds.Bottom - 40 && i < printDataList.Count - 1) { printTotalPages++; simulatedY = 40 + 60 + 35; }
                }
                if (simulatedY > e.MarginBounds.Bottom - 65) printTotalPages++;
            }

            // The title and period lines take 25 + 35 = 60 units, and the column header adds 35.
            // This matches the 135 that the page-count simulation assumes.
            g.DrawString("LAPORAN STOK OPNAME (" + namaTokoDinamis + ")", fontJudul, Brushes.Black, e.PageBounds.Width / 2, yPos, sfCenter); yPos += 25;
            g.DrawString(GetPeriodeText(), fontJudul, Brushes.Black, e.PageBounds.Width / 2, yPos, sfCenter); yPos += 35;

            int[] colWidths = { 30, 75, 140, 210, 240, 50, 70, 70, 60, 170 };
            string[] headers = { "NO", "TANGGAL", "NO OPNAME", "KETERANGAN", "NAMA PRODUK", "SAT", "SISTEM", "FISIK", "SELISIH", "NOMINAL SELISIH (RP)" };

            g.FillRectangle(Brushes.LightGray, startX, yPos, tableWidth, 35);
            int curX = startX;
            for (int i = 0; i < headers.Length; i++) { g.DrawRectangle(Pens.Black, curX, yPos, colWidths[i], 35); g.DrawString(headers[i], fontBold, Brushes.Black, new RectangleF(curX, yPos, colWidths[i], 35), sfCenter); curX += colWidths[i]; }
            yPos += 35;

            while (printCurrentRowIndex < printDataList.Count)
            {
                DataRow row = printDataList[printCurrentRowIndex];
                string opn = row["No_Opname"].ToString();
                // A new document number marks the start of a group. It records where the group
                // began and increases the printed group number.
                if (currentOpnamePrint != opn) { currentOpnamePrint = opn; groupStartIndexPrint = printCurrentRowIndex; printGroupNumber++; }

                // The count covers every row with this number in the whole list. It is used to
                // find the group's last row, where the bottom border of the merged block is drawn.
                int rowsInGroup = printDataList.Count(d => d["No_Opname"].ToString() == opn);
                int localIndex = printCurrentRowIndex - groupStartIndexPrint;

                curX = startX;
                string[] cells = new string[10];
                // Only the first row of a group fills the four document columns. On its other rows
                // those cells stay empty and are not drawn.
                cells[0] = localIndex == 0 ? printGroupNumber.ToString() : "";
                cells[1] = localIndex == 0 ? Convert.ToDateTime(row["Tanggal"]).ToString("dd-MM-yy") : "";
                cells[2] = localIndex == 0 ? row["No_Opname"].ToString() : "";
                cells[3] = localIndex == 0 ? row["Keterangan"].ToString() : "";
                cells[4] = row["Nama_Barang"].ToString();
                cells[5] = row["Satuan"].ToString();
                cells[6] = row["Stok_Sistem"].ToString();
                cells[7] = row["Stok_Fisik"].ToString();
                cells[8] = row["Selisih"].ToString();
                cells[9] = Convert.ToDouble(row["Nominal_Selisih"]).ToString("N0");

                for (int i = 0; i < 10; i++)
                {
                    // The first four columns look merged. Each row draws only their side lines,
                    // with a top line on the group's first row and a bottom line on its last row,
                    // so the block reads as one cell.
                    bool isMerged = (i <= 3);
                    if (!isMerged) { g.DrawRectangle(Pens.Black, curX, yPos, colWidths[i], 22); }
                    else
                    {
                        g.DrawLine(Pens.Black, curX, yPos, curX, yPos + 22); g.DrawLine(Pens.Black, curX + colWidths[i], yPos, curX + colWidths[i], yPos + 22);
                        if (localIndex == 0) g.DrawLine(Pens.Black, curX, yPos, curX + colWidths[i], yPos);
                        if (localIndex == rowsInGroup - 1) g.DrawLine(Pens.Black, curX, yPos + 22, curX + colWidths[i], yPos + 22);
                    }

                    if (!string.IsNullOrEmpty(cells[i]))
                    {
                        StringFormat sf = sfLeft;
                        // NO, date, unit and the three quantity columns are centred, the nominal
                        // is right-aligned, and the text columns are left-aligned.
                        if (i == 0 || i == 1 || i == 5 || i == 6 || i == 7 || i == 8) sf = sfCenter; else if (i == 9) sf = sfRight;
                        RectangleF r = new RectangleF(curX + 3, yPos, colWidths[i] - 6, 22);
                        // The merged text is centred on the part of the group block that fits on
                        // this page. For example, with 3 rows the offset is 3*22/2 - 11 = 22, so
                        // the text lands on the second row. This only happens when the text is
                        // drawn, which is on the first row of the group.
                        if (isMerged) r = new RectangleF(curX + 3, yPos + (Math.Min(rowsInGroup, Math.Max(1, (e.MarginBounds.Bottom - 40 - yPos) / 22 + 1)) * 22 / 2) - 11, colWidths[i] - 6, 22);

                        // Pewarnaan Kolom Selisih (8) dan Nominal Selisih (9)
                        Brush txtBrush = Brushes.Black;
                        if (i == 8 || i == 9)
                        {
                            // The colour comes from the formatted text. A leading minus sign is
                            // red, exactly "0" stays black, and anything else is dark green.
                            if (cells[i].StartsWith("-")) txtBrush = Brushes.Red;
                            else if (cells[i] != "0") txtBrush = Brushes.DarkGreen;
                        }

                        g.DrawString(cells[i], fontRegular, txtBrush, r, sf);
                    }
                    curX += colWidths[i];
                }

                printCurrentRowIndex++; yPos += 22;
                // If a row ends below Bottom - 40 and more rows remain, the page footer is drawn
                // 30 units above the page bottom, with the timestamp on the left and "Page X of Y"
                // on the right. The page number then goes up and the page ends. For example, with
                // Bottom at 727 the limit is 687, so 26 rows fit, because 135 + 26 × 22 = 707.
                if (yPos > e.MarginBounds.Bottom - 40 && printCurrentRowIndex < printDataList.Count) { g.DrawString("Dicetak tanggal: " + DateTime.Now.ToString("dd MMMM yyyy HH:mm", new System.Globalization.CultureInfo("id-ID")), fontRegular, Brushes.Gray, startX, e.PageBounds.Height - 30); g.DrawString($"Page {printPageNumber} of {printTotalPages}", fontRegular, Brushes.Gray, new RectangleF(startX, e.PageBounds.Height - 30, tableWidth, 20), new StringFormat { Alignment = StringAlignment.Far }); printPageNumber++; e.HasMorePages = true; return; }
            }

            // After the last row, the net footer needs 25 units plus space for the page footer. If
            // y is past Bottom - 65, the page ends first. The next call finds no rows left and
            // draws the net footer right under the repeated column header.
            if (printCurrentRowIndex >= printDataList.Count && !isSummaryPrinted)
            {
                if (yPos > e.MarginBounds.Bottom - 65) { g.DrawString("Dicetak tanggal: " + DateTime.Now.ToString("dd MMMM yyyy HH:mm", new System.Globalization.CultureInfo("id-ID")), fontRegular, Brushes.Gray, startX, e.PageBounds.Height - 30); g.DrawString($"Page {printPageNumber} of {printTotalPages}", fontRegular, Brushes.Gray, new RectangleF(startX, e.PageBounds.Height - 30, tableWidth, 20), new StringFormat { Alignment = StringAlignment.Far }); printPageNumber++; e.HasMorePages = true; return; }

                // Footer Print Engine
                g.FillRectangle(Brushes.LightGray, startX, yPos, tableWidth, 25); g.DrawRectangle(Pens.Black, startX, yPos, tableWidth, 25); g.DrawString("NET SELISIH", fontBold, Brushes.Black, new RectangleF(startX, yPos, colWidths.Take(9).Sum(), 25), sfCenter);
                int netX = startX + colWidths.Take(9).Sum(); g.DrawRectangle(Pens.Black, netX, yPos, colWidths[9], 25);

                Brush netBrush = Brushes.Black;
                if (totalNetSelisihPrint < 0) netBrush = Brushes.Red; else if (totalNetSelisihPrint > 0) netBrush = Brushes.DarkGreen;
                g.DrawString(totalNetSelisihPrint.ToString("N0"), fontBold, netBrush, new RectangleF(netX, yPos, colWidths[9] - 3, 25), sfRight);

                isSummaryPrinted = true; g.DrawString("Dicetak tanggal: " + DateTime.Now.ToString("dd MMMM yyyy HH:mm", new System.Globalization.CultureInfo("id-ID")), fontRegular, Brushes.Gray, startX, e.PageBounds.Height - 30);
                g.DrawString($"Page {printPageNumber} of {printTotalPages}", fontRegular, Brushes.Gray, new RectangleF(startX, e.PageBounds.Height - 30, tableWidth, 20), new StringFormat { Alignment = StringAlignment.Far });

                // HasMorePages false ends the print run after the page with the net footer.
                e.HasMorePages = false;
            }
        }

        /// <summary>
        /// Runs at BeginPrint of every print run, so a preview and a later real print from the same
        /// PrintDocument both start at the first row and count pages again. Rows and totals are
        /// left alone here because PreparePrintData supplies them.
        /// </summary>
        private void ResetPrintEngine(object sender, PrintEventArgs e) { printCurrentRowIndex = 0; currentOpnamePrint = ""; groupStartIndexPrint = 0; printGroupNumber = 0; printPageNumber = 1; printTotalPages = 0; isSummaryPrinted = false; }
        /// <summary>
        /// Shows a maximised print preview. If the dialog's toolbar has the standard print button,
        /// it is replaced by a button with the same image at the front of the toolbar. That button
        /// opens a PrintDialog, so the user picks a printer before printing.
        /// </summary>
        private void BtnPreview_Click(object sender, EventArgs e)
        {
            PreparePrintData(); if (printDataList == null || printDataList.Count == 0) return;
            PrintDocument pd = new PrintDocument(); pd.DefaultPageSettings.Landscape = true;
            pd.BeginPrint += ResetPrintEngine; pd.PrintPage += FormatKertasPrint; PrintPreviewDialog pp = new PrintPreviewDialog { Document = pd, WindowState = FormWindowState.Maximized }; ToolStrip ts = pp.Controls.OfType<Control>().FirstOrDefault(c => c is ToolStrip) as ToolStrip;
            // pd.Print raises BeginPrint again, so ResetPrintEngine rewinds the cursor that the
            // preview has already moved to the end.
            if (ts != null) { ToolStripItem printBtn = ts.Items["printToolStripButton"]; if (printBtn != null) { Image originalIcon = printBtn.Image; ts.Items.Remove(printBtn); ToolStripButton customBtn = new ToolStripButton("", originalIcon); customBtn.ToolTipText = "Cetak Dokumen & Pilih Printer"; customBtn.Click += (s, ev) => { PrintDialog dialog = new PrintDialog { Document = pd }; if (dialog.ShowDialog() == DialogResult.OK) pd.Print(); }; ts.Items.Insert(0, customBtn); } }
            pp.ShowDialog();
        }

        /// <summary>
        /// Prints directly after the printer dialog, with the same data preparation and page
        /// handlers as the preview.
        /// </summary>
        private void BtnCetak_Click(object sender, EventArgs e)
        {
            PreparePrintData(); if (printDataList == null || printDataList.Count == 0) return;
            PrintDocument pd = new PrintDocument(); pd.DefaultPageSettings.Landscape = true;
            pd.BeginPrint += ResetPrintEngine; pd.PrintPage += FormatKertasPrint;
            PrintDialog dialog = new PrintDialog { Document = pd }; if (dialog.ShowDialog() == DialogResult.OK) pd.Print();
        }

        /// <summary>
        /// Builds a short text with the store name, the period and the net total label,
        /// percent-encodes it, and opens the wa.me share address through the shell. If the grid has
        /// no rows, nothing is sent.
        /// </summary>
        private void BtnWhatsApp_Click(object sender, EventArgs e)
        {
            if (dgvLaporan.Rows.Count == 0) return;
            StringBuilder sb = new StringBuilder(); sb.AppendLine($"*LAPORAN STOK OPNAME {namaTokoDinamis}*"); sb.AppendLine(GetPeriodeText()); sb.AppendLine("-----------------------------------");
            sb.AppendLine("*NET SELISIH: " + lblTotalOpname.Text + "*"); sb.AppendLine("-----------------------------------");
            ProcessStartInfo psi = new ProcessStartInfo { FileName = "https://wa.me/?text=" + Uri.EscapeDataString(sb.ToString()), UseShellExecute = true }; Process.Start(psi);
        }

        /// <summary>
        /// Disposes the designer container before the base form disposes its controls.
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
        /// Builds the layout as a four-row table: filter bar (100), metric cards (81), grid (fills
        /// the rest) and footer (65). The footer holds the net total on the left and five 135-wide
        /// buttons. The Load and KunciWarnaHeader code later overrides several of these values,
        /// such as the date formats, the title text and the grid columns.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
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
            this.lblCari = new Label();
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
            this.pnlTotal = new Panel();
            this.lblTitleTotal = new Label();
            this.lblTotalOpname = new Label();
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
            this.pnlTotal.SuspendLayout();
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
            this.tlpMain.Margin = new Padding(2);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 4;
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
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
            this.mcFilter.ForeColor = Color.FromArgb(222, 0, 0, 0);
            this.mcFilter.Location = new Point(14, 14);
            this.mcFilter.Margin = new Padding(14);
            this.mcFilter.MouseState = MouseState.HOVER;
            this.mcFilter.Name = "mcFilter";
            this.mcFilter.Padding = new Padding(8, 9, 8, 9);
            this.mcFilter.Size = new Size(1306, 72);
            this.mcFilter.TabIndex = 0;
            // 
            // tlpFilter
            // 
            this.tlpFilter.ColumnCount = 4;
            this.tlpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 380F));
            this.tlpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 350F));
            this.tlpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            this.tlpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpFilter.Controls.Add(this.lblJudul, 0, 0);
            this.tlpFilter.Controls.Add(this.pnlTanggalContainer, 1, 0);
            this.tlpFilter.Controls.Add(this.lblCari, 2, 0);
            this.tlpFilter.Controls.Add(this.txtCari, 3, 0);
            this.tlpFilter.Dock = DockStyle.Fill;
            this.tlpFilter.Location = new Point(8, 9);
            this.tlpFilter.Margin = new Padding(2);
            this.tlpFilter.Name = "tlpFilter";
            this.tlpFilter.RowCount = 1;
            this.tlpFilter.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpFilter.Size = new Size(1290, 54);
            this.tlpFilter.TabIndex = 0;
            // 
            // lblJudul
            // 
            this.lblJudul.Dock = DockStyle.Fill;
            this.lblJudul.Font = new Font("Roboto", 13.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblJudul.ForeColor = Color.FromArgb(31, 41, 55);
            this.lblJudul.Location = new Point(15, 0);
            this.lblJudul.Margin = new Padding(15, 0, 0, 0);
            this.lblJudul.Name = "lblJudul";
            this.lblJudul.Size = new Size(365, 54);
            this.lblJudul.TabIndex = 0;
            this.lblJudul.Text = "            LAPORAN STOK OPNAME";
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
            this.pnlTanggalContainer.Size = new Size(350, 54);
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
            this.tlpTanggalSub.Size = new Size(342, 54);
            this.tlpTanggalSub.TabIndex = 0;
            // 
            // dtpAwal
            // 
            this.dtpAwal.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.dtpAwal.CalendarFont = new Font("Segoe UI", 10F);
            this.dtpAwal.CustomFormat = "dd MMM yyyy";
            this.dtpAwal.Font = new Font("Segoe UI", 10F);
            this.dtpAwal.Format = DateTimePickerFormat.Custom;
            this.dtpAwal.Location = new Point(2, 14);
            this.dtpAwal.Margin = new Padding(2);
            this.dtpAwal.Name = "dtpAwal";
            this.dtpAwal.Size = new Size(159, 25);
            this.dtpAwal.TabIndex = 0;
            // 
            // lblSampai
            // 
            this.lblSampai.Dock = DockStyle.Fill;
            this.lblSampai.Font = new Font("Segoe UI", 11F, FontStyle.Bold);
            this.lblSampai.Location = new Point(165, 0);
            this.lblSampai.Margin = new Padding(2, 0, 2, 0);
            this.lblSampai.Name = "lblSampai";
            this.lblSampai.Size = new Size(11, 54);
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
            this.dtpAkhir.Location = new Point(180, 14);
            this.dtpAkhir.Margin = new Padding(2);
            this.dtpAkhir.Name = "dtpAkhir";
            this.dtpAkhir.Size = new Size(160, 25);
            this.dtpAkhir.TabIndex = 2;
            // 
            // lblCari
            // 
            this.lblCari.Dock = DockStyle.Fill;
            this.lblCari.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.lblCari.ForeColor = Color.DimGray;
            this.lblCari.Location = new Point(733, 0);
            this.lblCari.Name = "lblCari";
            this.lblCari.Size = new Size(124, 54);
            this.lblCari.TabIndex = 2;
            this.lblCari.Text = "Pencarian :";
            this.lblCari.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtCari
            // 
            this.txtCari.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtCari.Font = new Font("Segoe UI", 10.5F);
            this.txtCari.Location = new Point(863, 14);
            this.txtCari.Margin = new Padding(3, 0, 25, 0);
            this.txtCari.Name = "txtCari";
            this.txtCari.Size = new Size(402, 26);
            this.txtCari.TabIndex = 3;
            // 
            // pnlMetrics
            // 
            this.pnlMetrics.Controls.Add(this.tlpCards);
            this.pnlMetrics.Dock = DockStyle.Fill;
            this.pnlMetrics.Location = new Point(0, 100);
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
            this.tlpCards.Margin = new Padding(0);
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
            this.pnlCard1_Container.Location = new Point(2, 2);
            this.pnlCard1_Container.Margin = new Padding(2);
            this.pnlCard1_Container.Name = "pnlCard1_Container";
            this.pnlCard1_Container.Padding = new Padding(2);
            this.pnlCard1_Container.Size = new Size(261, 69);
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
            this.mcCard1.Size = new Size(257, 65);
            this.mcCard1.TabIndex = 0;
            // 
            // lblVal1
            // 
            this.lblVal1.Dock = DockStyle.Fill;
            this.lblVal1.Font = new Font("Segoe UI", 20F, FontStyle.Bold);
            this.lblVal1.ForeColor = Color.FromArgb(33, 150, 243);
            this.lblVal1.Location = new Point(4, 27);
            this.lblVal1.Margin = new Padding(2, 0, 2, 0);
            this.lblVal1.Name = "lblVal1";
            this.lblVal1.Size = new Size(249, 34);
            this.lblVal1.TabIndex = 1;
            this.lblVal1.Text = "0 Dok";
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
            this.lblTit1.Size = new Size(249, 23);
            this.lblTit1.TabIndex = 0;
            this.lblTit1.Text = "TOTAL DOKUMEN";
            this.lblTit1.TextAlign = ContentAlignment.BottomCenter;
            // 
            // pnlCard2_Container
            // 
            this.pnlCard2_Container.Controls.Add(this.mcCard2);
            this.pnlCard2_Container.Dock = DockStyle.Fill;
            this.pnlCard2_Container.Location = new Point(267, 2);
            this.pnlCard2_Container.Margin = new Padding(2);
            this.pnlCard2_Container.Name = "pnlCard2_Container";
            this.pnlCard2_Container.Padding = new Padding(2);
            this.pnlCard2_Container.Size = new Size(261, 69);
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
            this.mcCard2.Size = new Size(257, 65);
            this.mcCard2.TabIndex = 0;
            // 
            // lblVal2
            // 
            this.lblVal2.Dock = DockStyle.Fill;
            this.lblVal2.Font = new Font("Segoe UI", 20F, FontStyle.Bold);
            this.lblVal2.ForeColor = Color.FromArgb(52, 73, 94);
            this.lblVal2.Location = new Point(4, 27);
            this.lblVal2.Margin = new Padding(2, 0, 2, 0);
            this.lblVal2.Name = "lblVal2";
            this.lblVal2.Size = new Size(249, 34);
            this.lblVal2.TabIndex = 1;
            this.lblVal2.Text = "0 Item";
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
            this.lblTit2.Size = new Size(249, 23);
            this.lblTit2.TabIndex = 0;
            this.lblTit2.Text = "TOTAL ITEM";
            this.lblTit2.TextAlign = ContentAlignment.BottomCenter;
            // 
            // pnlCard3_Container
            // 
            this.pnlCard3_Container.Controls.Add(this.mcCard3);
            this.pnlCard3_Container.Dock = DockStyle.Fill;
            this.pnlCard3_Container.Location = new Point(532, 2);
            this.pnlCard3_Container.Margin = new Padding(2);
            this.pnlCard3_Container.Name = "pnlCard3_Container";
            this.pnlCard3_Container.Padding = new Padding(2);
            this.pnlCard3_Container.Size = new Size(261, 69);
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
            this.mcCard3.Size = new Size(257, 65);
            this.mcCard3.TabIndex = 0;
            // 
            // lblVal3
            // 
            this.lblVal3.Dock = DockStyle.Fill;
            this.lblVal3.Font = new Font("Segoe UI", 20F, FontStyle.Bold);
            this.lblVal3.ForeColor = Color.FromArgb(46, 204, 113);
            this.lblVal3.Location = new Point(4, 27);
            this.lblVal3.Margin = new Padding(2, 0, 2, 0);
            this.lblVal3.Name = "lblVal3";
            this.lblVal3.Size = new Size(249, 34);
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
            this.lblTit3.Size = new Size(249, 23);
            this.lblTit3.TabIndex = 0;
            this.lblTit3.Text = "NILAI SURPLUS (+)";
            this.lblTit3.TextAlign = ContentAlignment.BottomCenter;
            // 
            // pnlCard4_Container
            // 
            this.pnlCard4_Container.Controls.Add(this.mcCard4);
            this.pnlCard4_Container.Dock = DockStyle.Fill;
            this.pnlCard4_Container.Location = new Point(797, 2);
            this.pnlCard4_Container.Margin = new Padding(2);
            this.pnlCard4_Container.Name = "pnlCard4_Container";
            this.pnlCard4_Container.Padding = new Padding(2);
            this.pnlCard4_Container.Size = new Size(261, 69);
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
            this.mcCard4.Size = new Size(257, 65);
            this.mcCard4.TabIndex = 0;
            // 
            // lblVal4
            // 
            this.lblVal4.Dock = DockStyle.Fill;
            this.lblVal4.Font = new Font("Segoe UI", 20F, FontStyle.Bold);
            this.lblVal4.ForeColor = Color.FromArgb(231, 76, 60);
            this.lblVal4.Location = new Point(4, 27);
            this.lblVal4.Margin = new Padding(2, 0, 2, 0);
            this.lblVal4.Name = "lblVal4";
            this.lblVal4.Size = new Size(249, 34);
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
            this.lblTit4.Size = new Size(249, 23);
            this.lblTit4.TabIndex = 0;
            this.lblTit4.Text = "NILAI DEFISIT (-)";
            this.lblTit4.TextAlign = ContentAlignment.BottomCenter;
            // 
            // pnlCard5_Container
            // 
            this.pnlCard5_Container.Controls.Add(this.mcCard5);
            this.pnlCard5_Container.Dock = DockStyle.Fill;
            this.pnlCard5_Container.Location = new Point(1062, 2);
            this.pnlCard5_Container.Margin = new Padding(2);
            this.pnlCard5_Container.Name = "pnlCard5_Container";
            this.pnlCard5_Container.Padding = new Padding(2);
            this.pnlCard5_Container.Size = new Size(264, 69);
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
            this.mcCard5.Size = new Size(260, 65);
            this.mcCard5.TabIndex = 0;
            // 
            // lblVal5
            // 
            this.lblVal5.Dock = DockStyle.Fill;
            this.lblVal5.Font = new Font("Segoe UI", 20F, FontStyle.Bold);
            this.lblVal5.ForeColor = Color.FromArgb(41, 128, 185);
            this.lblVal5.Location = new Point(4, 27);
            this.lblVal5.Margin = new Padding(2, 0, 2, 0);
            this.lblVal5.Name = "lblVal5";
            this.lblVal5.Size = new Size(252, 34);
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
            this.lblTit5.Size = new Size(252, 23);
            this.lblTit5.TabIndex = 0;
            this.lblTit5.Text = "NET SELISIH (+/-)";
            this.lblTit5.TextAlign = ContentAlignment.BottomCenter;
            // 
            // mcGrid
            // 
            this.mcGrid.BackColor = Color.FromArgb(255, 255, 255);
            this.mcGrid.Controls.Add(this.dgvLaporan);
            this.mcGrid.Depth = 0;
            this.mcGrid.Dock = DockStyle.Fill;
            this.mcGrid.ForeColor = Color.FromArgb(222, 0, 0, 0);
            this.mcGrid.Location = new Point(14, 195);
            this.mcGrid.Margin = new Padding(14);
            this.mcGrid.MouseState = MouseState.HOVER;
            this.mcGrid.Name = "mcGrid";
            this.mcGrid.Padding = new Padding(8, 9, 8, 9);
            this.mcGrid.Size = new Size(1306, 556);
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
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(44, 51, 56);
            dataGridViewCellStyle1.Font = new Font("Segoe UI", 10.5F, FontStyle.Bold);
            dataGridViewCellStyle1.ForeColor = Color.White;
            dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(48, 63, 159);
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            this.dgvLaporan.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvLaporan.ColumnHeadersHeight = 50;
            this.dgvLaporan.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.White;
            dataGridViewCellStyle2.Font = new Font("Segoe UI", 10F);
            dataGridViewCellStyle2.ForeColor = Color.FromArgb(222, 0, 0, 0);
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(227, 242, 253);
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgvLaporan.DefaultCellStyle = dataGridViewCellStyle2;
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
            this.dgvLaporan.Size = new Size(1290, 538);
            this.dgvLaporan.TabIndex = 0;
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
            this.tlpFooterButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 135F));
            this.tlpFooterButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 135F));
            this.tlpFooterButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 135F));
            this.tlpFooterButtons.Controls.Add(this.pnlTotal, 0, 0);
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
            this.tlpFooterButtons.Size = new Size(1328, 59);
            this.tlpFooterButtons.TabIndex = 0;
            // 
            // pnlTotal
            // 
            this.pnlTotal.Controls.Add(this.lblTitleTotal);
            this.pnlTotal.Controls.Add(this.lblTotalOpname);
            this.pnlTotal.Dock = DockStyle.Fill;
            this.pnlTotal.Location = new Point(0, 0);
            this.pnlTotal.Margin = new Padding(0);
            this.pnlTotal.Name = "pnlTotal";
            this.pnlTotal.Size = new Size(653, 59);
            this.pnlTotal.TabIndex = 0;
            // 
            // lblTitleTotal
            // 
            this.lblTitleTotal.AutoSize = true;
            this.lblTitleTotal.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.lblTitleTotal.ForeColor = Color.DimGray;
            this.lblTitleTotal.Location = new Point(10, 15);
            this.lblTitleTotal.Margin = new Padding(2, 0, 2, 0);
            this.lblTitleTotal.Name = "lblTitleTotal";
            this.lblTitleTotal.Size = new Size(146, 28);
            this.lblTitleTotal.TabIndex = 0;
            this.lblTitleTotal.Text = "NET SELISIH:";
            // 
            // lblTotalOpname
            // 
            this.lblTotalOpname.AutoSize = true;
            this.lblTotalOpname.Font = new Font("Roboto", 24F, FontStyle.Bold);
            this.lblTotalOpname.ForeColor = Color.FromArgb(41, 128, 185);
            this.lblTotalOpname.Location = new Point(150, 5);
            this.lblTotalOpname.Margin = new Padding(2, 0, 2, 0);
            this.lblTotalOpname.Name = "lblTotalOpname";
            this.lblTotalOpname.Size = new Size(102, 48);
            this.lblTotalOpname.TabIndex = 1;
            this.lblTotalOpname.Text = "Rp 0";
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
            this.btnCetak.Location = new Point(657, 8);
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
            this.btnPreview.Location = new Point(792, 8);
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
            this.btnExcel.Location = new Point(927, 8);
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
            this.btnPDF.Location = new Point(1062, 8);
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
            this.btnWhatsApp.Location = new Point(1197, 8);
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
            // Frm_LaporanStokOpname
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(243, 244, 246);
            this.ClientSize = new Size(1350, 850);
            this.Controls.Add(this.pnlMainBackground);
            this.Margin = new Padding(2);
            this.Name = "Frm_LaporanStokOpname";
            this.Padding = new Padding(0);
            this.Text = "Laporan Stok Opname GalsaNo";
            this.WindowState = FormWindowState.Maximized;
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
            this.pnlCard5_Container.ResumeLayout(false);
            this.mcCard5.ResumeLayout(false);
            this.mcGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLaporan)).EndInit();
            this.pnlFooter.ResumeLayout(false);
            this.tlpFooterButtons.ResumeLayout(false);
            this.pnlTotal.ResumeLayout(false);
            this.pnlTotal.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
