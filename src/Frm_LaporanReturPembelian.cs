/*
 * Shows a report of purchase returns for a date range and an optional supplier, with one grid row
 * per return and five summary cards. Load builds the grid columns, reads the store name and the
 * supplier list, and then loads data; only after that does it attach the filter handlers that
 * reload the grid. A second query returns one row per returned item, and the Excel, PDF and paper
 * outputs all build from it. Paper printing keeps its progress in form fields: PreparePrintData
 * fills them, ResetPrintEngine clears them at BeginPrint, and FormatKertasPrint carries on from
 * them for each page.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Font = System.Drawing.Font;
using Rectangle = System.Drawing.Rectangle;
using Image = System.Drawing.Image;
using MaterialSkin.Controls;
using Npgsql;
using ClosedXML.Excel;
using GalsaNo.Helpers;

namespace GalsaNo
{
    public partial class Frm_LaporanReturPembelian : MaterialForm
    {
        /// <summary>
        /// Wires up the visual refresh, the Load handler, the footer buttons and the grid events.
        /// Data loading happens later, in Load.
        /// </summary>
        public Frm_LaporanReturPembelian()
        {
            // Must run first, because every line below refers to controls it creates.
            InitializeComponent();

            this.FormStyle = FormStyles.StatusAndActionBar_None;
            this.Padding = new Padding(0);

            // Colours and the title are applied again each time the form becomes visible, as well
            // as on Load and on activation.
            this.VisibleChanged += (s, e) => {
                if (this.Visible) KunciWarnaHeader();
            };

            // Runs on every activation, so KunciWarnaHeader must stay cheap and safe to repeat.
            this.Activated += (s, e) => KunciWarnaHeader();
            // Grid setup and data loading are left to Load rather than the constructor.
            this.Load += Frm_LaporanReturPembelian_Load;

            // Injeksi Event ke Tombol Footer Bar
            btnExcel.Click += BtnExcel_Click;
            // Every footer button handler reads the current filter controls when it runs, so
            // exports follow whatever is shown in the filters.
            btnWhatsApp.Click += BtnWhatsApp_Click;
            btnPreview.Click += BtnPreview_Click;
            btnCetak.Click += BtnCetak_Click;
            btnPDF.Click += BtnPdf_Click;

            // Hubungkan event grid
            dgvLaporan.CellPainting += DgvLaporan_CellPainting;
            // Content clicks are what open the detail popup, and only from the "Lihat" column.
            dgvLaporan.CellContentClick += DgvLaporan_CellContentClick;
        }

        // ==========================================
        // VARIABEL GLOBAL KERTAS (WAJIB DI ATAS)
        // ==========================================
        private List<DataRow> printDataList;
        /// <summary>
        /// Index into printDataList of the next row to draw. It survives between PrintPage calls,
        /// which is how a later page continues where the earlier one stopped.
        /// </summary>
        private int printCurrentRowIndex = 0;
        /// <summary>
        /// Index of the first list row of the return now being printed. The row's offset inside its
        /// group is printCurrentRowIndex minus this value.
        /// </summary>
        private int groupStartIndexPrint;
        /// <summary>
        /// Zero means the page count has not been worked out yet, and the first PrintPage call then
        /// simulates it.
        /// </summary>
        private int printTotalPages = 0;
        /// <summary>
        /// Ensures the TOTAL row is drawn only once, even when it is pushed onto an extra page.
        /// </summary>
        private bool isSummaryPrinted = false;
        /// <summary>
        /// Grand total for paper printing, counted once per return rather than once per item line.
        /// Set by PreparePrintData.
        /// </summary>
        private double totalGrandReturPrint = 0;
        /// <summary>
        /// Store name used in titles and file names. It keeps this default when the settings query
        /// fails or returns no row.
        /// </summary>
        private string namaTokoDinamis = "SEHAT SENTOSA"; 
        /// <summary>
        /// No_Retur of the group being printed. An empty value makes the first row always start a
        /// new group.
        /// </summary>
        private string currentReturPrint = "";
        /// <summary>
        /// Page number printed in the footer. It goes up each time a page ends with HasMorePages.
        /// </summary>
        private int printPageNumber = 1;
        /// <summary>
        /// Running sequence number for the NO column, raised once per new return group.
        /// </summary>
        private int printNomorUrut = 0;

        // ==========================================
        // EVENT FORM LOAD & UI INIT
        // ==========================================
        private void Frm_LaporanReturPembelian_Load(object sender, EventArgs e)
        {
            // The columns must exist before LoadDataLaporan adds rows, because rows are added by
            // position.
            SetupGridAesthetic();
            // Read before any export, so titles and file names use the stored name.
            AmbilNamaToko();

            dtpAwal.Format = DateTimePickerFormat.Custom;
            dtpAwal.CustomFormat = "dd MMM yyyy";
            dtpAkhir.Format = DateTimePickerFormat.Custom;
            dtpAkhir.CustomFormat = "dd MMM yyyy";
            
            // The default range runs from the first day of the current month to today. The
            // ValueChanged handlers are not attached yet, so these assignments do not trigger
            // loads.
            dtpAwal.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtpAkhir.Value = DateTime.Now.Date;

            // Fills the supplier list and selects the "SEMUA" entry before any load. Setting
            // SelectedIndex here does not reload, because the SelectedIndexChanged handler is
            // attached below.
            LoadComboBoxSupplier();
            // The single initial load, done with the default dates and no supplier filter.
            LoadDataLaporan();

            // From here on, each change to a date or to the supplier reloads the grid and the
            // cards.
            dtpAwal.ValueChanged += (s, ev) => LoadDataLaporan();
            dtpAkhir.ValueChanged += (s, ev) => LoadDataLaporan();
            cmbSupplier.SelectedIndexChanged += (s, ev) => LoadDataLaporan();
            
            // Applies the colours and title once more after the grid has been rebuilt.
            KunciWarnaHeader();
        }

        /// <summary>
        /// Reads the first row of SettingToko and stores its NamaToko upper-cased. Any exception is
        /// swallowed, so the default name is kept.
        /// </summary>
        private void AmbilNamaToko()
        {
            // A query failure must not stop the form from opening.
            try
            {
                // LIMIT 1 means only one settings row is ever used.
                DataTable dtSetting = DatabaseHelper.ExecuteQuery("SELECT NamaToko FROM SettingToko LIMIT 1");
                // With no rows, namaTokoDinamis keeps its previous value.
                if (dtSetting.Rows.Count > 0)
                {
                    // Upper-cased so titles such as "LAPORAN RETUR PEMBELIAN (NAME)" are
                    // consistent.
                    namaTokoDinamis = dtSetting.Rows[0]["NamaToko"].ToString().ToUpper();
                }
            }
            catch { }
        }

        /// <summary>
        /// Clears and rebuilds the grid's eight columns in a fixed order. LoadDataLaporan adds
        /// values by position, so this order and the order of the Rows.Add arguments must match.
        /// </summary>
        private void SetupGridAesthetic()
        {
            dgvLaporan.Columns.Clear();
            // Columns are defined here by hand, so automatic generation is turned off.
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
            dgvLaporan.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 10, FontStyle.Bold);
            dgvLaporan.ColumnHeadersHeight = 50;
            dgvLaporan.RowHeadersVisible = false;
            dgvLaporan.RowTemplate.Height = 40;
            dgvLaporan.DefaultCellStyle.Font = new Font("Segoe UI", 10);
            dgvLaporan.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(248, 249, 250);
            dgvLaporan.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // Kolom Utama
            dgvLaporan.Columns.Add("ReturID", "ReturID"); dgvLaporan.Columns[0].Visible = false;
            // Column indices used here follow the Add order: 0 ReturID, 1 Tanggal, and so on up to
            // 7 Lihat.
            dgvLaporan.Columns.Add("Tanggal", "Tanggal"); dgvLaporan.Columns[1].Width = 120;
            dgvLaporan.Columns.Add("NoRetur", "No Retur"); dgvLaporan.Columns[2].Width = 160;
            dgvLaporan.Columns.Add("Supplier", "Supplier"); dgvLaporan.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvLaporan.Columns.Add("NoFaktur", "Faktur Asli"); dgvLaporan.Columns[4].Width = 160;
            dgvLaporan.Columns.Add("Catatan", "Catatan"); dgvLaporan.Columns[5].Width = 200;
            // Holds the raw double total; DgvLaporan_CellPainting draws its "Rp" and digit text.
            dgvLaporan.Columns.Add("GrandTotal", "Total Retur"); dgvLaporan.Columns[6].Width = 160;
            dgvLaporan.Columns[6].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Button column whose cells are painted as blue pills, and whose clicks open the
            // detail popup.
            dgvLaporan.Columns.Add(new DataGridViewButtonColumn { Name = "Lihat", HeaderText = "Lihat", Width = 80 });
            dgvLaporan.Columns[7].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Fills the supplier filter. The first entry is the "SEMUA" sentinel, which means no
        /// supplier condition.
        /// </summary>
        private void LoadComboBoxSupplier()
        {
            // Cleared so that calling this again does not duplicate entries.
            cmbSupplier.Items.Clear();
            // LoadDataLaporan and GetMasterDetailData compare against this Value to decide whether
            // to add the supplier filter.
            cmbSupplier.Items.Add(new DropdownItem("SEMUA", "-- SEMUA SUPPLIER --"));

            try
            {
                // Lists only suppliers that have at least one return, sorted by name, with no
                // duplicates.
                string q = "SELECT DISTINCT p.Supplier_Nama FROM PurchaseReturns pr JOIN Purchases p ON pr.FakturID = p.FakturID ORDER BY p.Supplier_Nama ASC";
                DataTable dt = DatabaseHelper.ExecuteQuery(q);
                foreach (DataRow row in dt.Rows)
                {
                    // Value and Text are both the supplier name, and the name is what the report
                    // queries filter on.
                    cmbSupplier.Items.Add(new DropdownItem(row["Supplier_Nama"].ToString(), row["Supplier_Nama"].ToString()));
                }
            }
            catch { }

            // Always true here, since the sentinel was added; it selects "SEMUA".
            if (cmbSupplier.Items.Count > 0) cmbSupplier.SelectedIndex = 0;
        }

        /// <summary>
        /// Reloads the grid with one row per return, then fills the five cards: documents, item
        /// lines, boxes, distinct invoices and grand total.
        /// </summary>
        private void LoadDataLaporan()
        {
            // Falls back to "SEMUA" when nothing is selected, so the query then runs without a
            // supplier filter.
            string sup = cmbSupplier.SelectedItem != null ? ((DropdownItem)cmbSupplier.SelectedItem).Value : "SEMUA";

            // The LEFT JOIN keeps returns that have no detail lines; COUNT over DetailID gives 0
            // for them. The ::DATE cast drops the time part, and BETWEEN includes both end days.
            string query = @"
                SELECT 
                    pr.ReturID AS ""ReturID"", 
                    pr.Tanggal_Retur AS ""Tanggal_Retur"", 
                    pr.No_Retur AS ""No_Retur"", 
                    p.Supplier_Nama AS ""Supplier_Nama"", 
                    p.No_Faktur AS ""No_Faktur"", 
                    pr.Alasan AS ""Alasan"", 
                    pr.Total_Nilai_Retur AS ""Total_Nilai_Retur"",
                    COALESCE(COUNT(prd.DetailID), 0) AS ""Jml_Item"",
                    COALESCE(SUM(prd.Qty_Retur_Box), 0) AS ""Total_Qty""
                FROM PurchaseReturns pr 
                JOIN Purchases p ON pr.FakturID = p.FakturID 
                LEFT JOIN PurchaseReturnDetails prd ON pr.ReturID = prd.ReturID
                WHERE pr.Tanggal_Retur::DATE BETWEEN @awal AND @akhir ";

            // The supplier condition is added only for a real supplier, and the parameter array
            // below must match it.
            if (sup != "SEMUA") query += " AND p.Supplier_Nama = @supp ";

            // Groups by every selected header column, so each return produces exactly one row with
            // its item count and box sum.
            query += " GROUP BY pr.ReturID, pr.Tanggal_Retur, pr.No_Retur, p.Supplier_Nama, p.No_Faktur, pr.Alasan, pr.Total_Nilai_Retur ";
            query += " ORDER BY pr.Tanggal_Retur ASC";

            // Two parameter sets. The one with @supp is used only when the query text contains the
            // supplier condition.
            NpgsqlParameter[] pAktif = sup != "SEMUA" ? 
                new NpgsqlParameter[] { 
                    new NpgsqlParameter("@awal", NpgsqlTypes.NpgsqlDbType.Date) { Value = dtpAwal.Value.Date }, 
                    new NpgsqlParameter("@akhir", NpgsqlTypes.NpgsqlDbType.Date) { Value = dtpAkhir.Value.Date }, 
                    new NpgsqlParameter("@supp", sup) 
                } : 
                new NpgsqlParameter[] { 
                    new NpgsqlParameter("@awal", NpgsqlTypes.NpgsqlDbType.Date) { Value = dtpAwal.Value.Date }, 
                    new NpgsqlParameter("@akhir", NpgsqlTypes.NpgsqlDbType.Date) { Value = dtpAkhir.Value.Date } 
                };

            // Query first, then clear the grid, so rows are replaced in one pass.
            DataTable dt = DatabaseHelper.ExecuteQuery(query, pAktif);
            dgvLaporan.Rows.Clear();

            int totalDokumen = 0, macamItem = 0, totalQty = 0;
            // Distinct invoice numbers, found by linear search. For example, returns against
            // invoices A, A and B give "2 Faktur".
            List<string> fakturUnik = new List<string>();
            double grandTotalSeluruh = 0;

            foreach (DataRow row in dt.Rows)
            {
                DateTime tgl = Convert.ToDateTime(row["Tanggal_Retur"]);
                // Uses the header total stored on the return, not the sum of its detail lines.
                double netRetur = Convert.ToDouble(row["Total_Nilai_Retur"]);

                totalDokumen++;
                macamItem += Convert.ToInt32(row["Jml_Item"]);
                totalQty += Convert.ToInt32(row["Total_Qty"]);
                
                string fKode = row["No_Faktur"].ToString();
                if (!fakturUnik.Contains(fKode)) fakturUnik.Add(fKode);
                grandTotalSeluruh += netRetur;

                // The values follow the column order from SetupGridAesthetic. The date is shown as
                // dd-MM-yy, and the Lihat cell gets an empty value because its content is painted.
                dgvLaporan.Rows.Add(
                    row["ReturID"], tgl.ToString("dd-MM-yy"), row["No_Retur"], row["Supplier_Nama"],
                    fKode, row["Alasan"].ToString(), netRetur, ""
                );
            }

            dgvLaporan.ClearSelection();
            lblVal1.Text = totalDokumen.ToString() + " Dok";
            lblVal2.Text = macamItem.ToString() + " Item";
            lblVal3.Text = totalQty.ToString() + " Box";
            lblVal4.Text = fakturUnik.Count.ToString() + " Faktur";
            // Formatted with Indonesian grouping, so 1250000 is shown as "Rp 1.250.000". WhatsApp
            // sharing reads this label text.
            lblVal5.Text = "Rp " + grandTotalSeluruh.ToString("N0", CultureInfo.GetCultureInfo("id-ID"));
        }

        /// <summary>
        /// Custom drawing for header cells, the total column and the Lihat button. Each branch sets
        /// Handled so the default drawing does not paint over it.
        /// </summary>
        private void DgvLaporan_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Aesthetic pada Header Kolom
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                // The header branch paints the default background and text first, then adds a
                // white divider.
                e.PaintBackground(e.CellBounds, true);
                e.PaintContent(e.CellBounds);
                // No divider is drawn after the last column. The line is inset 10px from the top
                // and bottom of the cell.
                if (e.ColumnIndex < dgvLaporan.Columns.Count - 1)
                {
                    using (Pen separatorLine = new Pen(Color.White, 1))
                        e.Graphics.DrawLine(separatorLine, e.CellBounds.Right - 1, e.CellBounds.Top + 10, e.CellBounds.Right - 1, e.CellBounds.Bottom - 10);
                }
                e.Handled = true;
            }
            else if (e.RowIndex >= 0)
            {
                // Draws "Rp" on the left in a 30px box and the bold number on the right, 10px in
                // from the edge. The N0 format uses the current thread culture.
                if (dgvLaporan.Columns[e.ColumnIndex].Name == "GrandTotal" && e.Value != null)
                {
                    e.PaintBackground(e.CellBounds, true);
                    string digitValue = Convert.ToDouble(e.Value).ToString("N0");
                    Rectangle rpRect = new Rectangle(e.CellBounds.X + 5, e.CellBounds.Y, 30, e.CellBounds.Height);
                    Rectangle digitRect = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 10, e.CellBounds.Height);
                    TextRenderer.DrawText(e.Graphics, "Rp", e.CellStyle.Font, rpRect, Color.Black, TextFormatFlags.VerticalCenter);
                    TextRenderer.DrawText(e.Graphics, digitValue, new Font(e.CellStyle.Font, FontStyle.Bold), digitRect, Color.Black, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                    e.Paint(e.CellBounds, DataGridViewPaintParts.Border); e.Handled = true;
                }

                // Draws a rounded blue pill inset 10px left and right and 6px top and bottom, with
                // an eye glyph centred on it.
                if (dgvLaporan.Columns[e.ColumnIndex].Name == "Lihat")
                {
                    e.PaintBackground(e.CellBounds, true);
                    Rectangle pillRect = new Rectangle(e.CellBounds.X + 10, e.CellBounds.Y + 6, e.CellBounds.Width - 20, e.CellBounds.Height - 12);
                    using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                    {
                        int r = 5;
                        // Each arc's bounding box is r by r, so the corner radius works out to
                        // 2.5px.
                        path.AddArc(pillRect.X, pillRect.Y, r, r, 180, 90);
                        path.AddArc(pillRect.Right - r, pillRect.Y, r, r, 270, 90);
                        path.AddArc(pillRect.Right - r, pillRect.Bottom - r, r, r, 0, 90);
                        path.AddArc(pillRect.X, pillRect.Bottom - r, r, r, 90, 90);
                        e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        using (SolidBrush fillBrush = new SolidBrush(Color.FromArgb(52, 152, 219)))
                            e.Graphics.FillPath(fillBrush, path);
                    }
                    // A new Font object is created on each paint of this cell.
                    TextRenderer.DrawText(e.Graphics, "👁️", new Font("Segoe UI Emoji", 10), pillRect, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                    e.Paint(e.CellBounds, DataGridViewPaintParts.Border); e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Opens the detail popup for the clicked return. Header clicks (RowIndex -1) and other
        /// columns are ignored.
        /// </summary>
        private void DgvLaporan_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && dgvLaporan.Columns[e.ColumnIndex].Name == "Lihat")
            {
                // Reads the hidden ReturID column, which LoadDataLaporan filled from the query.
                long r = Convert.ToInt64(dgvLaporan.Rows[e.RowIndex].Cells["ReturID"].Value);
                string noR = dgvLaporan.Rows[e.RowIndex].Cells["NoRetur"].Value.ToString();
                TampilkanDetailRetur(r, noR);
            }
        }

        /// <summary>
        /// Public and safe to call again. It resets the background colours, the title text and
        /// font, the title icon and the card titles.
        /// </summary>
        public void KunciWarnaHeader()
        {
            Color bgApp = Color.FromArgb(243, 244, 246);
            this.BackColor = bgApp; pnlMainBackground.BackColor = bgApp;
            mcFilter.BackColor = Color.White; mcGrid.BackColor = Color.White;
            pnlFooter.BackColor = Color.FromArgb(248, 249, 250);
            dgvLaporan.BackgroundColor = Color.White;
            mcCard1.BackColor = Color.White; mcCard2.BackColor = Color.White; mcCard3.BackColor = Color.White; mcCard4.BackColor = Color.White; mcCard5.BackColor = Color.White;

            lblJudul.BackColor = Color.Transparent; lblJudul.ForeColor = Color.FromArgb(31, 41, 55); lblJudul.Font = new Font("Roboto", 13.8f, FontStyle.Bold);
            // The leading spaces leave room for the icon, which is drawn to the left of the text
            // with the same MiddleLeft alignment.
            lblJudul.Text = "          LAPORAN RETUR PEMBELIAN";
            lblJudul.TextAlign = ContentAlignment.MiddleLeft; lblJudul.ImageAlign = ContentAlignment.MiddleLeft; lblJudul.Padding = new Padding(0);
            
            try
            {
                // The icon is optional. If the file is missing nothing changes, and any load error
                // is swallowed.
                string pIcon = Path.Combine(Path.Combine(Application.StartupPath, "Icons"), "icon_lapreturpembelian.png");
                if (File.Exists(pIcon))
                    using (Image sumberIcon = Image.FromFile(pIcon))
                    {
                        // The old bitmap is held and disposed only after the new one is assigned.
                        // Since this method runs on every activation, each call would otherwise
                        // leave a bitmap behind.
                        Image iconLama = lblJudul.Image;
                        // The icon is copied into a new 48x48 Bitmap, so the source image can be
                        // disposed when the using block ends.
                        lblJudul.Image = new Bitmap(sumberIcon, 48, 48);
                        if (iconLama != null) iconLama.Dispose();
                    }
            }
            catch { }

            // Card titles are set again here, matching the units LoadDataLaporan puts in the
            // values.
            lblTit1.Text = "TOTAL DOKUMEN"; lblTit2.Text = "MACAM ITEM RETUR"; lblTit3.Text = "TOTAL QTY BOKS"; lblTit4.Text = "FAKTUR TERDAMPAK"; lblTit5.Text = "GRAND TOTAL RETUR";
        }

        /// <summary>
        /// Opens a modal window, 75% of this form's size, listing one return's item lines. The grid
        /// columns are generated from the query's aliases, so each tweak below is keyed by alias
        /// and skipped if that column is absent.
        /// </summary>
        private void TampilkanDetailRetur(long returID, string noRetur)
        {
            // The window is created per call and shown with ShowDialog, so the caller waits until
            // it closes.
            Form pop = new Form
            {
                Text = "🔍 Detail Retur Pembelian: " + noRetur,
                Width = (int)(this.Width * 0.75), Height = (int)(this.Height * 0.75),
                StartPosition = FormStartPosition.CenterParent, ShowIcon = false, BackColor = Color.White,
                FormBorderStyle = FormBorderStyle.Sizable, MinimizeBox = false, MaximizeBox = true
            };

            Panel pnlInfo = new Panel { Dock = DockStyle.Top, Height = 70, BackColor = Color.FromArgb(243, 244, 246) };
            Label lblInfo = new Label { Text = "NO. RETUR: " + noRetur, Font = new Font("Segoe UI", 11, FontStyle.Bold), ForeColor = Color.FromArgb(41, 128, 185), Location = new Point(20, 15), AutoSize = true };
            Label lblSubInfo = new Label { Text = "Arsitektur Item Matriks Retur PBF", Font = new Font("Segoe UI", 9.5f, FontStyle.Italic), ForeColor = Color.DimGray, Location = new Point(20, 40), AutoSize = true };
            pnlInfo.Controls.AddRange(new Control[] { lblInfo, lblSubInfo });

            Panel pnlGridContainer = new Panel { Dock = DockStyle.Fill, Padding = new Padding(20) };
            DataGridView dgvDetail = new DataGridView
            {
                Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, BackgroundColor = Color.White, EnableHeadersVisualStyles = false,
                BorderStyle = BorderStyle.None, CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            dgvDetail.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56);
            dgvDetail.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgvDetail.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 9.5f, FontStyle.Bold);
            dgvDetail.ColumnHeadersHeight = 40;
            dgvDetail.RowTemplate.Height = 32;
            dgvDetail.DefaultCellStyle.Font = new Font("Segoe UI", 9.5f);
            dgvDetail.DefaultCellStyle.SelectionBackColor = Color.FromArgb(232, 240, 254);
            dgvDetail.DefaultCellStyle.SelectionForeColor = Color.Black;
            dgvDetail.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(249, 251, 254);
            
            pnlGridContainer.Controls.Add(dgvDetail);
            // The Fill panel is added first and the Top panel second, so the info bar docks along
            // the top and the grid fills the space left over.
            pop.Controls.AddRange(new Control[] { pnlGridContainer, pnlInfo });

            // returID is a long and is placed into the SQL text as a number. The packaging falls
            // back to the item's Kemasan_Beli when the detail has no Satuan_Retur.
            string qDetail = $@"
                SELECT 
                    i.Nama_Barang AS ""Nama Obat"", 
                    COALESCE(pd.Satuan_Retur, i.Kemasan_Beli) AS ""Kemasan"", 
                    pd.Qty_Retur_Box AS ""Qty Retur"", 
                    pd.Harga_Box AS ""Harga Box"", 
                    pd.Subtotal_Retur AS ""Subtotal"", 
                    pd.Alasan AS ""Alasan"" 
                FROM PurchaseReturnDetails pd 
                JOIN Items i ON pd.ItemID = i.ItemID 
                WHERE pd.ReturID = {returID}";
            DataTable dtPops = DatabaseHelper.ExecuteQuery(qDetail);
            // Binding the DataTable creates one column per alias, such as "Nama Obat" and "Qty
            // Retur".
            dgvDetail.DataSource = dtPops;

            // FillWeight values are relative shares of the width, because AutoSizeColumnsMode is
            // Fill.
            if (dgvDetail.Columns.Contains("Nama Obat")) { dgvDetail.Columns["Nama Obat"].HeaderText = "NAMA BARANG OBAT"; dgvDetail.Columns["Nama Obat"].FillWeight = 180; }
            if (dgvDetail.Columns.Contains("Kemasan")) { dgvDetail.Columns["Kemasan"].HeaderText = "KEMASAN"; dgvDetail.Columns["Kemasan"].FillWeight = 80; dgvDetail.Columns["Kemasan"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; }
            if (dgvDetail.Columns.Contains("Qty Retur")) { dgvDetail.Columns["Qty Retur"].HeaderText = "QTY RETUR"; dgvDetail.Columns["Qty Retur"].FillWeight = 80; dgvDetail.Columns["Qty Retur"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; }
            if (dgvDetail.Columns.Contains("Harga Box")) { dgvDetail.Columns["Harga Box"].HeaderText = "HARGA BOX"; dgvDetail.Columns["Harga Box"].FillWeight = 110; }
            if (dgvDetail.Columns.Contains("Subtotal")) { dgvDetail.Columns["Subtotal"].HeaderText = "SUBTOTAL AKHIR"; dgvDetail.Columns["Subtotal"].FillWeight = 130; }
            if (dgvDetail.Columns.Contains("Alasan")) { dgvDetail.Columns["Alasan"].HeaderText = "CATATAN ALASAN"; dgvDetail.Columns["Alasan"].FillWeight = 150; }

            // Money columns get N0 grouping and right alignment. Qty keeps its centred,
            // unformatted value.
            foreach (string numCol in new[] { "Harga Box", "Subtotal" })
            {
                if (dgvDetail.Columns.Contains(numCol)) { dgvDetail.Columns[numCol].DefaultCellStyle.Format = "N0"; dgvDetail.Columns[numCol].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; }
            }

            // With KeyPreview on, the form sees Escape before the focused grid does, so Escape
            // closes the window from anywhere.
            pop.KeyDown += (s, ev) => { if (ev.KeyCode == Keys.Escape) pop.Close(); };
            pop.KeyPreview = true;
            pop.ShowDialog();
        }

        /// <summary>
        /// Returns one row per returned item, with its return's header fields repeated on each row.
        /// Inner joins leave out returns that have no detail lines, unlike the grid query. Ordering
        /// by date and then ReturID keeps each return's lines together, which the Excel merge and
        /// the paper printer rely on.
        /// </summary>
        private DataTable GetMasterDetailData()
        {
            // Uses the same filter sentinel rule as LoadDataLaporan, so exports match the
            // on-screen filter.
            string sup = cmbSupplier.SelectedItem != null ? ((DropdownItem)cmbSupplier.SelectedItem).Value : "SEMUA";

            string query = @"
                SELECT 
                    pr.Tanggal_Retur AS ""Tanggal_Retur"", 
                    pr.No_Retur AS ""No_Retur"", 
                    p.Supplier_Nama AS ""Supplier_Nama"", 
                    p.No_Faktur AS ""No_Faktur"", 
                    pr.Total_Nilai_Retur AS ""Total_Nilai_Retur"", 
                    pr.Alasan AS ""Catatan_Global"",
                    i.Nama_Barang AS ""Nama_Barang"", 
                    COALESCE(pd.Satuan_Retur, i.Kemasan_Beli) AS ""Kemasan_Beli"", 
                    pd.Qty_Retur_Box AS ""Qty_Retur_Box"", 
                    pd.Harga_Box AS ""Harga_Box"", 
                    pd.Subtotal_Retur AS ""Subtotal_Retur"", 
                    pd.Alasan AS ""Catatan_Detail""
                FROM PurchaseReturns pr
                JOIN Purchases p ON pr.FakturID = p.FakturID
                JOIN PurchaseReturnDetails pd ON pr.ReturID = pd.ReturID
                JOIN Items i ON pd.ItemID = i.ItemID
                WHERE pr.Tanggal_Retur::DATE BETWEEN @awal AND @akhir ";

            // Same pairing as the grid query: this condition and the @supp parameter are added
            // together or not at all.
            if (sup != "SEMUA") query += " AND p.Supplier_Nama = @supp ";

            // ReturID is the tie-breaker, so two returns on the same day never interleave their
            // lines.
            query += " ORDER BY pr.Tanggal_Retur ASC, pr.ReturID ASC";

            NpgsqlParameter[] pAktif = sup != "SEMUA" ?
                new NpgsqlParameter[] { 
                    new NpgsqlParameter("@awal", NpgsqlTypes.NpgsqlDbType.Date) { Value = dtpAwal.Value.Date }, 
                    new NpgsqlParameter("@akhir", NpgsqlTypes.NpgsqlDbType.Date) { Value = dtpAkhir.Value.Date }, 
                    new NpgsqlParameter("@supp", sup) 
                } :
                new NpgsqlParameter[] { 
                    new NpgsqlParameter("@awal", NpgsqlTypes.NpgsqlDbType.Date) { Value = dtpAwal.Value.Date }, 
                    new NpgsqlParameter("@akhir", NpgsqlTypes.NpgsqlDbType.Date) { Value = dtpAkhir.Value.Date } 
                };

            // The caller gets the table directly. An empty table means nothing matched the filter.
            return DatabaseHelper.ExecuteQuery(query, pAktif);
        }

        /// <summary>
        /// Builds the period line with Indonesian month names in d MMMM yyyy form, upper-cased,
        /// joined by "s/d". It is shared by Excel, PDF, print and WhatsApp.
        /// </summary>
        private string GetPeriodeText()
        {
            string awl = dtpAwal.Value.ToString("d MMMM yyyy", new CultureInfo("id-ID"));
            string akh = dtpAkhir.Value.ToString("d MMMM yyyy", new CultureInfo("id-ID"));
            return "PERIODE : " + awl.ToUpper() + " s/d " + akh.ToUpper();
        }

        /// <summary>
        /// Builds the default save name from the store name with spaces removed and both dates in
        /// d-M-yy form. For example, the default store gives "Lap_ReturPembelian_SEHATSENTOSA_"
        /// followed by the dates and the extension.
        /// </summary>
        private string GenerateNamaFile(string formatExt)
        {
            string safeNamaToko = namaTokoDinamis.Replace(" ", "");
            string hari = dtpAwal.Value.ToString("d-M-yy");
            string bulan = dtpAkhir.Value.ToString("d-M-yy");
            return "Lap_ReturPembelian_" + safeNamaToko + "_" + hari + "_sd_" + bulan + formatExt;
        }

        /// <summary>
        /// Writes a merged master-detail sheet. Rows 1–2 hold the title and period, rows 4–5 a
        /// two-level header, and data starts at row 6. Each return's header cells are merged down
        /// across its item rows, and a TOTAL row closes the table.
        /// </summary>
        private void BtnExcel_Click(object sender, EventArgs e)
        {
            DataTable dt = GetMasterDetailData();
            // Stops with a message when nothing matches, before the save dialog is shown.
            if (dt.Rows.Count == 0) { MessageBox.Show("Tidak ada data untuk diexport!"); return; }
            
            SaveFileDialog sfd = new SaveFileDialog { Filter = "Excel Workbook|*.xlsx", FileName = GenerateNamaFile(".xlsx") };
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    using (XLWorkbook wb = new XLWorkbook())
                    {
                        IXLWorksheet ws = wb.Worksheets.Add("Laporan Retur Pembelian");
                        ws.Cell(1, 1).Value = "LAPORAN RETUR PEMBELIAN (" + namaTokoDinamis + ")"; 
                        // The title and period are merged across all 12 columns used by the table.
                        ws.Range(1, 1, 1, 12).Merge().Style.Font.SetBold().Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                        ws.Cell(2, 1).Value = GetPeriodeText(); 
                        ws.Range(2, 1, 2, 12).Merge().Style.Font.SetBold().Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);

                        int row = 4;
                        string[] headerUtama = { "NO", "TGL RETUR", "NO RETUR", "SUPPLIER", "FAKTUR ASLI" };
                        // Columns 1–5 are header-level fields, so each header is merged across
                        // both header rows.
                        for (int i = 0; i < headerUtama.Length; i++) { ws.Cell(row, i + 1).Value = headerUtama[i]; ws.Range(row, i + 1, row + 1, i + 1).Merge(); }
                        
                        // Columns 6–11 share one "DETAIL PRODUK RETUR" caption on row 4, with item
                        // captions under it on row 5.
                        ws.Cell(row, 6).Value = "DETAIL PRODUK RETUR"; ws.Range(row, 6, row, 11).Merge();
                        string[] headerDetail = { "Nama Produk", "Kemasan", "Qty Retur", "Harga (Rp)", "Subtotal (Rp)", "Catatan Item" };
                        for (int j = 0; j < headerDetail.Length; j++) { ws.Cell(row + 1, j + 6).Value = headerDetail[j]; }
                        
                        ws.Cell(row, 12).Value = "TOTAL RETUR"; ws.Range(row, 12, row + 1, 12).Merge();

                        ws.Range(row, 1, row + 1, 12).Style.Font.SetBold().Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center).Alignment.SetVertical(XLAlignmentVerticalValues.Center).Fill.SetBackgroundColor(XLColor.LightGray);
                        ws.Range(row, 1, row + 1, 12).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin).Border.SetInsideBorder(XLBorderStyleValues.Thin);

                        // mergeStartRow is the first sheet row of the current return. lastReturNo
                        // starts empty so the first data row always opens a group.
                        int currentRow = 6; int counter = 1; string lastReturNo = ""; int mergeStartRow = 6; double grandSum = 0;

                        foreach (DataRow r in dt.Rows)
                        {
                            string currentReturNo = r["No_Retur"].ToString();
                            // Item columns 6–11 are written on every row. Header columns are
                            // written only on a group's first row, below.
                            ws.Cell(currentRow, 6).Value = r["Nama_Barang"].ToString();
                            ws.Cell(currentRow, 7).Value = r["Kemasan_Beli"].ToString(); ws.Cell(currentRow, 7).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                            ws.Cell(currentRow, 8).Value = Convert.ToDouble(r["Qty_Retur_Box"]); ws.Cell(currentRow, 8).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                            ws.Cell(currentRow, 9).Value = Convert.ToDouble(r["Harga_Box"]); ws.Cell(currentRow, 9).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-";
                            ws.Cell(currentRow, 10).Value = Convert.ToDouble(r["Subtotal_Retur"]); ws.Cell(currentRow, 10).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-";
                            ws.Cell(currentRow, 11).Value = r["Catatan_Detail"].ToString();

                            // A new return closes the previous group's merges and then writes the
                            // new header values once.
                            if (currentReturNo != lastReturNo)
                            {
                                // Merges are only needed when the previous group spans more than
                                // one row. Example: a group starts at row 6 with items on rows
                                // 6–8; when the next return arrives at row 9, endRow 8 is greater
                                // than 6, so columns 1–5 and 12 are merged over rows 6–8.
                                if (lastReturNo != "" && (currentRow - 1) > mergeStartRow)
                                {
                                    int endRow = currentRow - 1;
                                    ws.Range(mergeStartRow, 1, endRow, 1).Merge(); ws.Range(mergeStartRow, 2, endRow, 2).Merge();
                                    ws.Range(mergeStartRow, 3, endRow, 3).Merge(); ws.Range(mergeStartRow, 4, endRow, 4).Merge();
                                    ws.Range(mergeStartRow, 5, endRow, 5).Merge(); ws.Range(mergeStartRow, 12, endRow, 12).Merge();
                                }
                                lastReturNo = currentReturNo; mergeStartRow = currentRow;
                                ws.Cell(currentRow, 1).Value = counter++; ws.Cell(currentRow, 1).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                                ws.Cell(currentRow, 2).Value = Convert.ToDateTime(r["Tanggal_Retur"]).ToString("dd-MM-yy"); ws.Cell(currentRow, 2).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                                ws.Cell(currentRow, 3).Value = currentReturNo;
                                ws.Cell(currentRow, 4).Value = r["Supplier_Nama"].ToString();
                                ws.Cell(currentRow, 5).Value = r["No_Faktur"].ToString();
                                ws.Cell(currentRow, 12).Value = Convert.ToDouble(r["Total_Nilai_Retur"]); ws.Cell(currentRow, 12).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-";
                                // Added once per return, so the grand total uses each return's
                                // stored total and not the item subtotals.
                                grandSum += Convert.ToDouble(r["Total_Nilai_Retur"]);
                            }
                            currentRow++;
                        }

                        // The loop only closes a group when the next one starts, so the last group
                        // is merged here.
                        if (lastReturNo != "" && (currentRow - 1) > mergeStartRow)
                        {
                            int endRow = currentRow - 1;
                            ws.Range(mergeStartRow, 1, endRow, 1).Merge(); ws.Range(mergeStartRow, 2, endRow, 2).Merge();
                            ws.Range(mergeStartRow, 3, endRow, 3).Merge(); ws.Range(mergeStartRow, 4, endRow, 4).Merge();
                            ws.Range(mergeStartRow, 5, endRow, 5).Merge(); ws.Range(mergeStartRow, 12, endRow, 12).Merge();
                        }

                        // After the loop, currentRow is one past the last data row, so the TOTAL
                        // row goes right under the data.
                        ws.Range(currentRow, 1, currentRow, 11).Merge().Value = "TOTAL"; ws.Cell(currentRow, 12).Value = grandSum; ws.Cell(currentRow, 12).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-";
                        ws.Range(currentRow, 1, currentRow, 12).Style.Font.SetBold().Fill.SetBackgroundColor(XLColor.LightGray);
                        // Borders cover all data rows and the TOTAL row, from row 6 on.
                        ws.Range(6, 1, currentRow, 12).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin).Border.SetInsideBorder(XLBorderStyleValues.Thin);
                        ws.Range(6, 1, currentRow, 12).Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                        ws.Columns().AdjustToContents();
                        wb.SaveAs(sfd.FileName);
                    }
                    MessageBox.Show("Sukses Export ke Excel!", "Berhasil", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Opens the saved workbook with the system's default program for .xlsx.
                    System.Diagnostics.Process.Start(sfd.FileName);
                }
                catch (Exception ex) { MessageBox.Show("Error Excel: " + ex.Message, "Error"); }
            }
        }

        /// <summary>
        /// Writes the same 12-column report to a landscape A4 PDF, using rowspans in place of
        /// merges. With no data it returns without a message.
        /// </summary>
        private void BtnPdf_Click(object sender, EventArgs e)
        {
            DataTable dt = GetMasterDetailData(); if (dt.Rows.Count == 0) return;
            SaveFileDialog sfd = new SaveFileDialog { Filter = "PDF Document|*.pdf", FileName = GenerateNamaFile(".pdf") };
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Document doc = new Document(PageSize.A4.Rotate(), 20f, 20f, 30f, 30f);
                    // The writer takes the FileStream; closing the document at the end finishes
                    // and writes the file.
                    PdfWriter.GetInstance(doc, new FileStream(sfd.FileName, FileMode.Create));
                    doc.Open();
                    Paragraph title = new Paragraph("LAPORAN RETUR PEMBELIAN (" + namaTokoDinamis + ")", FontFactory.GetFont("Helvetica-Bold", 14f)); title.Alignment = Element.ALIGN_CENTER; doc.Add(title);
                    Paragraph subTitle = new Paragraph(GetPeriodeText() + "\n\n", FontFactory.GetFont("Helvetica-Bold", 12f)); subTitle.Alignment = Element.ALIGN_CENTER; doc.Add(subTitle);

                    PdfPTable table = new PdfPTable(12) { WidthPercentage = 100 }; 
                    // Relative widths, the same values as the paper printout's colWidths.
                    table.SetWidths(new float[] { 30f, 70f, 110f, 140f, 110f, 180f, 60f, 60f, 80f, 80f, 105f, 90f });
                    iTextSharp.text.Font headerFont = FontFactory.GetFont("Helvetica-Bold", 7f), cellFont = FontFactory.GetFont("Helvetica", 7f);
                    string[] headers = { "NO", "TGL RETUR", "NO RETUR", "SUPPLIER", "FAKTUR ASLI", "Nama Produk", "KEMASAN", "Qty Retur", "HARGA (RP)", "SUBTOTAL (RP)", "Catatan Item", "TOTAL RETUR" };
                    foreach (var h in headers) { PdfPCell cell = new PdfPCell(new Phrase(h, headerFont)); cell.BackgroundColor = BaseColor.LIGHT_GRAY; cell.HorizontalAlignment = Element.ALIGN_CENTER; cell.VerticalAlignment = Element.ALIGN_MIDDLE; cell.Padding = 4f; table.AddCell(cell); }
                    
                    // Groups by No_Retur across the whole table, in the order each return first
                    // appears.
                    var grouped = dt.AsEnumerable().GroupBy(r => r["No_Retur"].ToString());
                    int routP = 1; double sumA = 0;
                    foreach (var g in grouped)
                    {
                        int rowCount = g.Count(); DataRow head = g.First();
                        // The five header cells are added with Rowspan equal to the group's line
                        // count, before that group's first item cells.
                        table.AddCell(new PdfPCell(new Phrase(routP.ToString(), cellFont)) { Rowspan = rowCount, HorizontalAlignment = Element.ALIGN_CENTER, VerticalAlignment = Element.ALIGN_MIDDLE });
                        table.AddCell(new PdfPCell(new Phrase(Convert.ToDateTime(head["Tanggal_Retur"]).ToString("dd-MM-yy"), cellFont)) { Rowspan = rowCount, HorizontalAlignment = Element.ALIGN_CENTER, VerticalAlignment = Element.ALIGN_MIDDLE });
                        table.AddCell(new PdfPCell(new Phrase(head["No_Retur"].ToString(), cellFont)) { Rowspan = rowCount, VerticalAlignment = Element.ALIGN_MIDDLE });
                        table.AddCell(new PdfPCell(new Phrase(head["Supplier_Nama"].ToString(), cellFont)) { Rowspan = rowCount, VerticalAlignment = Element.ALIGN_MIDDLE });
                        table.AddCell(new PdfPCell(new Phrase(head["No_Faktur"].ToString(), cellFont)) { Rowspan = rowCount, VerticalAlignment = Element.ALIGN_MIDDLE });
                        
                        bool isFirstInside = true;
                        foreach (DataRow item in g)
                        {
                            table.AddCell(new PdfPCell(new Phrase(item["Nama_Barang"].ToString(), cellFont)));
                            table.AddCell(new PdfPCell(new Phrase(item["Kemasan_Beli"].ToString(), cellFont)) { HorizontalAlignment = Element.ALIGN_CENTER });
                            table.AddCell(new PdfPCell(new Phrase(item["Qty_Retur_Box"].ToString(), cellFont)) { HorizontalAlignment = Element.ALIGN_CENTER });
                            table.AddCell(new PdfPCell(new Phrase(Convert.ToDouble(item["Harga_Box"]).ToString("N0"), cellFont)) { HorizontalAlignment = Element.ALIGN_RIGHT });
                            table.AddCell(new PdfPCell(new Phrase(Convert.ToDouble(item["Subtotal_Retur"]).ToString("N0"), cellFont)) { HorizontalAlignment = Element.ALIGN_RIGHT });
                            table.AddCell(new PdfPCell(new Phrase(item["Catatan_Detail"].ToString(), cellFont)));
                            // The total cell goes in after the first line's six detail cells, so
                            // it lands in column 12 and spans down. Later lines then need only
                            // their six detail cells, because columns 1–5 and 12 are already
                            // taken.
                            if (isFirstInside) { table.AddCell(new PdfPCell(new Phrase(Convert.ToDouble(head["Total_Nilai_Retur"]).ToString("N0"), cellFont)) { Rowspan = rowCount, HorizontalAlignment = Element.ALIGN_RIGHT, VerticalAlignment = Element.ALIGN_MIDDLE }); isFirstInside = false; }
                        }
                        // Each return's stored total is counted once.
                        sumA += Convert.ToDouble(head["Total_Nilai_Retur"]); routP++;
                    }

                    // TOTAL spans the first 11 columns, leaving column 12 for the sum.
                    PdfPCell tgC = new PdfPCell(new Phrase("TOTAL", headerFont)) { Colspan = 11, HorizontalAlignment = Element.ALIGN_RIGHT, Padding = 5f }; tgC.BackgroundColor = BaseColor.LIGHT_GRAY; table.AddCell(tgC);
                    PdfPCell tsC = new PdfPCell(new Phrase(sumA.ToString("N0"), headerFont)) { HorizontalAlignment = Element.ALIGN_RIGHT, Padding = 5f }; tsC.BackgroundColor = BaseColor.LIGHT_GRAY; table.AddCell(tsC);
                    
                    doc.Add(table);
                    doc.Add(new Paragraph("\nDicetak tanggal: " + DateTime.Now.ToString("dd MMMM yyyy HH:mm", new CultureInfo("id-ID")), FontFactory.GetFont("Helvetica-Oblique", 8f)));
                    // The document must be closed before the file can be opened.
                    doc.Close(); System.Diagnostics.Process.Start(sfd.FileName);
                }
                catch (Exception ex) { MessageBox.Show("Error PDF: " + ex.Message, "Error"); }
            }
        }

        // ==========================================
        // LOGIKA CETAK KERTAS
        // ==========================================
        private void PreparePrintData()
        {
            // Copies the master-detail rows into a list that FormatKertasPrint indexes page by
            // page. An empty list makes the callers return before printing.
            this.printDataList = GetMasterDetailData().AsEnumerable().ToList();
            if (printDataList == null || printDataList.Count == 0) return;
            // Takes the first row of each return so its total is counted once. Example: return R1
            // with three lines totalling 300 and R2 with one line of 50 give 350, not 950.
            var distinctRetur = printDataList.GroupBy(r => r["No_Retur"].ToString()).Select(g => g.First());
            this.totalGrandReturPrint = distinctRetur.Sum(r => Convert.ToDouble(r["Total_Nilai_Retur"]));
        }

        /// <summary>
        /// Draws one page. It resumes at printCurrentRowIndex, repeats the title and column header
        /// on every page, and sets HasMorePages to request another call. The TOTAL row comes last,
        /// on a new page if there is no room.
        /// </summary>
        private void FormatKertasPrint(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            System.Drawing.Font fontJudul = new System.Drawing.Font("Segoe UI", 12, FontStyle.Bold), fontHeader = new System.Drawing.Font("Segoe UI", 7.5f, FontStyle.Bold), fontData = new System.Drawing.Font("Segoe UI", 7.5f);
            StringFormat alignCenter = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap }, alignLeft = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap }, alignRight = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };

            // 1115 is the sum of colWidths below, so the table is centred on the page. Rows start
            // under a 60px title block and a 35px header.
            int tableWidth = 1115, startX = (e.PageBounds.Width - tableWidth) / 2, startY = 40;
            // On the first page only, the number of pages is simulated from y=135, which is
            // 40+60+35 where the first row begins. Each row adds 22. The page-break tests mirror
            // the ones in the loop below, so both must change together.
            if (printTotalPages == 0)
            {
                int sim = 135; printTotalPages = 1;
                // A page break happens only when the row limit is passed and more rows remain, the
                // same rule the main loop uses.
                for (int i = 0; i < printDataList.Count; i++) { sim += 22; if (sim > e.MarginBounds.Bottom - 40 && i < printDataList.Count - 1) { printTotalPages++; sim = 135; } }
                // One more page is counted when the space left after the last row is below the
                // 65px the summary needs.
                if (sim > (e.MarginBounds.Bottom - 65)) printTotalPages++;
            }

            // Titles are centred on the page's horizontal middle.
            g.DrawString("LAPORAN RETUR PEMBELIAN (" + namaTokoDinamis + ")", fontJudul, Brushes.Black, e.PageBounds.Width / 2, startY, alignCenter);
            g.DrawString(GetPeriodeText(), fontJudul, Brushes.Black, e.PageBounds.Width / 2, startY + 25, alignCenter);
            startY += 60;

            int[] colWidths = { 30, 70, 110, 140, 110, 180, 60, 60, 80, 80, 105, 90 };
            string[] headers = { "NO", "TGL RETUR", "NO RETUR", "SUPPLIER", "FAKTUR ASLI", "NAMA PRODUK", "KEMASAN", "QTY RETUR", "HARGA (RP)", "SUBTOTAL (RP)", "CATATAN ITEM", "TOTAL RETUR" };
            // The grey header band is drawn on every page before the first row.
            g.FillRectangle(Brushes.LightGray, startX, startY, tableWidth, 35);
            int tempX = startX;
            for (int i = 0; i < headers.Length; i++) { g.DrawRectangle(Pens.Black, tempX, startY, colWidths[i], 35); g.DrawString(headers[i], fontHeader, Brushes.Black, new RectangleF(tempX, startY, colWidths[i], 35), alignCenter); tempX += colWidths[i]; }
            startY += 35;

            // Each pass draws one 22px item row. It returns early when the page fills and rows
            // remain.
            while (printCurrentRowIndex < printDataList.Count)
            {
                DataRow row = printDataList[printCurrentRowIndex]; string returNo = row["No_Retur"].ToString();
                // Rows are grouped by comparing consecutive No_Retur values, which depends on
                // GetMasterDetailData keeping each return's lines together.
                if (currentReturPrint != returNo) { currentReturPrint = returNo; groupStartIndexPrint = printCurrentRowIndex; printNomorUrut++; }
                // Counts all lines of this return across the whole list. This is used to place the
                // bottom border and to centre the header text over the group.
                int rowSpanCount = printDataList.Count(d => d["No_Retur"].ToString() == returNo);
                int itemIndex = printCurrentRowIndex - groupStartIndexPrint; tempX = startX;
                string[] cellContents = new string[12];
                // Header columns get text only on a group's first line. Other lines leave them
                // empty so the group reads as one cell.
                cellContents[0] = itemIndex == 0 ? printNomorUrut.ToString() : "";
                cellContents[1] = itemIndex == 0 ? Convert.ToDateTime(row["Tanggal_Retur"]).ToString("dd-MM-yy") : "";
                cellContents[2] = itemIndex == 0 ? row["No_Retur"].ToString() : "";
                cellContents[3] = itemIndex == 0 ? row["Supplier_Nama"].ToString() : "";
                cellContents[4] = itemIndex == 0 ? row["No_Faktur"].ToString() : "";
                cellContents[5] = row["Nama_Barang"].ToString();
                cellContents[6] = row["Kemasan_Beli"].ToString();
                cellContents[7] = row["Qty_Retur_Box"].ToString();
                cellContents[8] = Convert.ToDouble(row["Harga_Box"]).ToString("N0");
                cellContents[9] = Convert.ToDouble(row["Subtotal_Retur"]).ToString("N0");
                cellContents[10] = row["Catatan_Detail"].ToString();
                cellContents[11] = itemIndex == 0 ? Convert.ToDouble(row["Total_Nilai_Retur"]).ToString("N0") : "";

                for (int i = 0; i < 12; i++)
                {
                    // Header columns 0–4 and 11 draw only their side lines, with a top line on the
                    // group's first row and a bottom line on its last, so the group looks like one
                    // tall cell.
                    bool isMergeColumn = (i <= 4 || i == 11);
                    if (!isMergeColumn) { g.DrawRectangle(Pens.Black, tempX, startY, colWidths[i], 22); }
                    else { g.DrawLine(Pens.Black, tempX, startY, tempX, startY + 22); g.DrawLine(Pens.Black, tempX + colWidths[i], startY, tempX + colWidths[i], startY + 22); if (itemIndex == 0) g.DrawLine(Pens.Black, tempX, startY, tempX + colWidths[i], startY); if (itemIndex == rowSpanCount - 1) g.DrawLine(Pens.Black, tempX, startY + 22, tempX + colWidths[i], startY + 22); }
                    if (!string.IsNullOrEmpty(cellContents[i]))
                    {
                        StringFormat txtStyle = alignLeft;
                        if (i == 0 || i == 1 || i == 6 || i == 7) txtStyle = alignCenter; else if (i == 8 || i == 9 || i == 11) txtStyle = alignRight;
                        // Moves the header text to the middle of the group's full height. With 3
                        // lines the offset is (66/2)−11 = 22, one row down. With 1 line it is 0.
                        int dyOffset = isMergeColumn ? ((rowSpanCount * 22) / 2) - 11 : 0; RectangleF renderBounds = new RectangleF(tempX + 3, isMergeColumn ? startY + dyOffset : startY, colWidths[i] - 6, 22);
                        g.DrawString(cellContents[i], fontData, Brushes.Black, renderBounds, txtStyle);
                    }
                    tempX += colWidths[i];
                }
                printCurrentRowIndex++; startY += 22;
                // After a row, if the next row would pass the limit and rows remain, the footer
                // with the print time and "Page n of total" is drawn and another page is
                // requested.
                if (startY > e.MarginBounds.Bottom - 40 && printCurrentRowIndex < printDataList.Count) { g.DrawString("Dicetak tanggal: " + DateTime.Now.ToString("dd MMMM yyyy HH:mm", new CultureInfo("id-ID")), fontData, Brushes.Gray, startX, e.PageBounds.Height - 30); g.DrawString(string.Format("Page {0} of {1}", printPageNumber, printTotalPages), fontData, Brushes.Gray, new RectangleF(startX, e.PageBounds.Height - 30, tableWidth, 20), new StringFormat { Alignment = StringAlignment.Far }); printPageNumber++; e.HasMorePages = true; return; }
            }

            // Reached once all rows are drawn. The summary is printed here if it has not been
            // printed yet.
            if (printCurrentRowIndex >= printDataList.Count && !isSummaryPrinted)
            {
                // Fewer than 65px left pushes the summary to a new page. The next call draws the
                // header, skips the row loop and prints only the summary.
                if (startY > e.MarginBounds.Bottom - 65)
                {
                    g.DrawString("Dicetak tanggal: " + DateTime.Now.ToString("dd MMMM yyyy HH:mm", new CultureInfo("id-ID")), fontData, Brushes.Gray, startX, e.PageBounds.Height - 30); g.DrawString(string.Format("Page {0} of {1}", printPageNumber, printTotalPages), fontData, Brushes.Gray, new RectangleF(startX, e.PageBounds.Height - 30, tableWidth, 20), new StringFormat { Alignment = StringAlignment.Far });
                    printPageNumber++; e.HasMorePages = true; return;
                }
                g.FillRectangle(Brushes.LightGray, startX, startY, tableWidth, 25); g.DrawRectangle(Pens.Black, startX, startY, tableWidth, 25) ;
                // "TOTAL" is centred across the first 11 columns (1025px). The amount goes in the
                // 90px last column.
                g.DrawString("TOTAL", fontHeader, Brushes.Black, new RectangleF(startX, startY, colWidths.Take(11).Sum(), 25), alignCenter);
                int sumXPos = startX + colWidths.Take(11).Sum(); g.DrawRectangle(Pens.Black, sumXPos, startY, colWidths[11], 25); g.DrawString(this.totalGrandReturPrint.ToString("N0"), fontHeader, Brushes.Black, new RectangleF(sumXPos, startY, colWidths[11] - 3, 25), alignRight);
                this.isSummaryPrinted = true; g.DrawString("Dicetak tanggal: " + DateTime.Now.ToString("dd MMMM yyyy HH:mm", new CultureInfo("id-ID")), fontData, Brushes.Gray, startX, e.PageBounds.Height - 30); g.DrawString(string.Format("Page {0} of {1}", printPageNumber, printTotalPages), fontData, Brushes.Gray, new RectangleF(startX, e.PageBounds.Height - 30, tableWidth, 20), new StringFormat { Alignment = StringAlignment.Far });
                // Ends the print job after the page that holds the summary.
                e.HasMorePages = false;
            }
        }

        /// <summary>
        /// Runs at BeginPrint so each preview or print starts again from the first row, page 1 and
        /// an uncomputed page count. The row list and grand total come from PreparePrintData and
        /// are not touched here.
        /// </summary>
        private void ResetPrintEngine(object sender, PrintEventArgs e) { printCurrentRowIndex = 0; currentReturPrint = ""; groupStartIndexPrint = 0; printPageNumber = 1; printTotalPages = 0; isSummaryPrinted = false; printNomorUrut = 0; }

        /// <summary>
        /// Loads fresh data, then renders it in a maximised preview using the same page handler as
        /// printing.
        /// </summary>
        private void BtnPreview_Click(object sender, EventArgs e)
        {
            PreparePrintData();
            if (printDataList == null || printDataList.Count == 0) return;
            // Landscape orientation is what gives the 1115px table room on the page.
            PrintDocument pd = new PrintDocument(); pd.DefaultPageSettings.Landscape = true;
            pd.BeginPrint += ResetPrintEngine; pd.PrintPage += FormatKertasPrint;
            new PrintPreviewDialog { Document = pd, WindowState = FormWindowState.Maximized }.ShowDialog();
        }

        /// <summary>
        /// Loads fresh data and prints only if the user confirms the print dialog.
        /// </summary>
        private void BtnCetak_Click(object sender, EventArgs e)
        {
            PreparePrintData();
            if (printDataList == null || printDataList.Count == 0) return;
            PrintDocument pd = new PrintDocument(); pd.DefaultPageSettings.Landscape = true;
            pd.BeginPrint += ResetPrintEngine; pd.PrintPage += FormatKertasPrint;
            if (new PrintDialog { Document = pd }.ShowDialog() == DialogResult.OK) pd.Print();
        }

        /// <summary>
        /// Opens a wa.me link whose text holds the store name, the period and the grand-total label
        /// text. The asterisks mark bold text in WhatsApp formatting.
        /// </summary>
        private void BtnWhatsApp_Click(object sender, EventArgs e)
        {
            // Checks the grid rows, not a fresh query, since the message uses the figures already
            // shown.
            if (dgvLaporan.Rows.Count == 0) return;
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("*LAPORAN RETUR PEMBELIAN " + namaTokoDinamis + "*");
            sb.AppendLine(GetPeriodeText());
            sb.AppendLine("-----------------------------------");
            sb.AppendLine("*TOTAL RETUR: " + lblVal5.Text + "*");
            sb.AppendLine("-----------------------------------");
            // The whole message is URL-escaped and opened through the shell, so the default
            // browser or handler takes the link.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("https://wa.me/?text=" + Uri.EscapeDataString(sb.ToString())) { UseShellExecute = true });
        }

        // ==========================================
        // WINDOWS FORM DESIGNER
        // ==========================================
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
        private Label lblFilterSupplier;
        private ComboBox cmbSupplier;
        private Panel pnlMetrics;
        private TableLayoutPanel tlpCards;
        private MaterialCard mcGrid;
        private Panel pnlFooter;
        private TableLayoutPanel tlpFooterButtons;
        /// <summary>
        /// Five card containers. Each holds a MaterialCard with a title label (lblTitN) and a value
        /// label (lblValN).
        /// </summary>
        private Panel pnlCard1_Container, pnlCard2_Container, pnlCard3_Container, pnlCard4_Container, pnlCard5_Container;
        private MaterialCard mcCard1, mcCard2, mcCard3, mcCard4, mcCard5;
        /// <summary>
        /// lblVal1 to lblVal5 get their values in LoadDataLaporan. BtnWhatsApp_Click reads lblVal5.
        /// </summary>
        private Label lblTit1, lblTit2, lblTit3, lblTit4, lblTit5, lblVal1, lblVal2, lblVal3, lblVal4, lblVal5;
        private DataGridView dgvLaporan;
        private MaterialButton btnWhatsApp, btnExcel, btnPDF, btnPreview, btnCetak;

        /// <summary>
        /// Disposes the designer container when it was created, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a filter bar, a row of five cards, the grid card and a footer of
        /// buttons in a four-row table. Some values set here, such as the title text and the grid
        /// fonts and row height, are overwritten at runtime by KunciWarnaHeader and
        /// SetupGridAesthetic.
        /// </summary>
        private void InitializeComponent()
        {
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
            this.lblFilterSupplier = new Label();
            this.cmbSupplier = new ComboBox();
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

            // pnlMainBackground
            this.pnlMainBackground.BackColor = Color.FromArgb(243, 244, 246);
            this.pnlMainBackground.Controls.Add(this.tlpMain);
            this.pnlMainBackground.Dock = DockStyle.Fill;
            this.pnlMainBackground.Location = new Point(0, 0);
            this.pnlMainBackground.Margin = new Padding(2, 2, 2, 2);
            this.pnlMainBackground.Name = "pnlMainBackground";
            this.pnlMainBackground.Padding = new Padding(8, 10, 8, 10);
            this.pnlMainBackground.Size = new Size(1012, 640);
            this.pnlMainBackground.TabIndex = 0;

            // tlpMain
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.mcFilter, 0, 0);
            this.tlpMain.Controls.Add(this.pnlMetrics, 0, 1);
            this.tlpMain.Controls.Add(this.mcGrid, 0, 2);
            this.tlpMain.Controls.Add(this.pnlFooter, 0, 3);
            this.tlpMain.Dock = DockStyle.Fill;
            this.tlpMain.Location = new Point(8, 10);
            this.tlpMain.Margin = new Padding(2, 2, 2, 2);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 4;
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 81F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 65F));
            this.tlpMain.Size = new Size(996, 620);
            this.tlpMain.TabIndex = 0;

            // mcFilter
            this.mcFilter.BackColor = Color.White;
            this.mcFilter.Controls.Add(this.tlpFilter);
            this.mcFilter.Depth = 0;
            this.mcFilter.Dock = DockStyle.Fill;
            this.mcFilter.ForeColor = Color.FromArgb(222, 0, 0, 0);
            this.mcFilter.Location = new Point(14, 14);
            this.mcFilter.Margin = new Padding(14, 14, 14, 14);
            this.mcFilter.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcFilter.Name = "mcFilter";
            this.mcFilter.Padding = new Padding(8, 9, 8, 9);
            this.mcFilter.Size = new Size(968, 45);
            this.mcFilter.TabIndex = 0;

            // tlpFilter
            this.tlpFilter.ColumnCount = 4;
            this.tlpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 380F));
            this.tlpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 350F));
            this.tlpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            this.tlpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpFilter.Controls.Add(this.lblJudul, 0, 0);
            this.tlpFilter.Controls.Add(this.pnlTanggalContainer, 1, 0);
            this.tlpFilter.Controls.Add(this.lblFilterSupplier, 2, 0);
            this.tlpFilter.Controls.Add(this.cmbSupplier, 3, 0);
            this.tlpFilter.Dock = DockStyle.Fill;
            this.tlpFilter.Location = new Point(8, 9);
            this.tlpFilter.Margin = new Padding(2, 2, 2, 2);
            this.tlpFilter.Name = "tlpFilter";
            this.tlpFilter.RowCount = 1;
            this.tlpFilter.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpFilter.Size = new Size(952, 27);
            this.tlpFilter.TabIndex = 0;

            // lblJudul
            this.lblJudul.Dock = DockStyle.Fill;
            this.lblJudul.Font = new Font("Roboto", 13.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblJudul.ForeColor = Color.FromArgb(31, 41, 55);
            this.lblJudul.Location = new Point(15, 0);
            this.lblJudul.Margin = new Padding(15, 0, 0, 0);
            this.lblJudul.Name = "lblJudul";
            this.lblJudul.Size = new Size(365, 27);
            this.lblJudul.TabIndex = 0;
            this.lblJudul.Text = "            LAPORAN RETUR PBF";
            this.lblJudul.TextAlign = ContentAlignment.MiddleLeft;

            // pnlTanggalContainer
            this.pnlTanggalContainer.Controls.Add(this.tlpTanggalSub);
            this.pnlTanggalContainer.Dock = DockStyle.Fill;
            this.pnlTanggalContainer.Location = new Point(380, 0);
            this.pnlTanggalContainer.Margin = new Padding(0);
            this.pnlTanggalContainer.Name = "pnlTanggalContainer";
            this.pnlTanggalContainer.Padding = new Padding(4, 0, 4, 0);
            this.pnlTanggalContainer.Size = new Size(350, 27);
            this.pnlTanggalContainer.TabIndex = 1;

            // tlpTanggalSub
            this.tlpTanggalSub.ColumnCount = 3;
            this.tlpTanggalSub.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpTanggalSub.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 15F));
            this.tlpTanggalSub.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpTanggalSub.Controls.Add(this.dtpAwal, 0, 0);
            this.tlpTanggalSub.Controls.Add(this.lblSampai, 1, 0);
            this.tlpTanggalSub.Controls.Add(this.dtpAkhir, 2, 0);
            this.tlpTanggalSub.Dock = DockStyle.Fill;
            this.tlpTanggalSub.Location = new Point(4, 0);
            this.tlpTanggalSub.Margin = new Padding(2, 2, 2, 2);
            this.tlpTanggalSub.Name = "tlpTanggalSub";
            this.tlpTanggalSub.RowCount = 1;
            this.tlpTanggalSub.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpTanggalSub.Size = new Size(342, 27);
            this.tlpTanggalSub.TabIndex = 0;

            // dtpAwal
            this.dtpAwal.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.dtpAwal.CalendarFont = new Font("Segoe UI", 10F);
            this.dtpAwal.CustomFormat = "dd MMM yyyy";
            this.dtpAwal.Font = new Font("Segoe UI", 10F);
            this.dtpAwal.Format = DateTimePickerFormat.Custom;
            this.dtpAwal.Location = new Point(2, 2);
            this.dtpAwal.Margin = new Padding(2, 2, 2, 2);
            this.dtpAwal.Name = "dtpAwal";
            this.dtpAwal.Size = new Size(159, 25);
            this.dtpAwal.TabIndex = 0;

            // lblSampai
            this.lblSampai.Dock = DockStyle.Fill;
            this.lblSampai.Font = new Font("Segoe UI", 11F, FontStyle.Bold);
            this.lblSampai.Location = new Point(165, 0);
            this.lblSampai.Margin = new Padding(2, 0, 2, 0);
            this.lblSampai.Name = "lblSampai";
            this.lblSampai.Size = new Size(11, 27);
            this.lblSampai.TabIndex = 1;
            this.lblSampai.Text = "-";
            this.lblSampai.TextAlign = ContentAlignment.MiddleCenter;

            // dtpAkhir
            this.dtpAkhir.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.dtpAkhir.CalendarFont = new Font("Segoe UI", 10F);
            this.dtpAkhir.CustomFormat = "dd MMM yyyy";
            this.dtpAkhir.Font = new Font("Segoe UI", 10F);
            this.dtpAkhir.Format = DateTimePickerFormat.Custom;
            this.dtpAkhir.Location = new Point(180, 2);
            this.dtpAkhir.Margin = new Padding(2, 2, 2, 2);
            this.dtpAkhir.Name = "dtpAkhir";
            this.dtpAkhir.Size = new Size(160, 25);
            this.dtpAkhir.TabIndex = 2;

            // lblFilterSupplier
            this.lblFilterSupplier.Dock = DockStyle.Fill;
            this.lblFilterSupplier.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.lblFilterSupplier.ForeColor = Color.DimGray;
            this.lblFilterSupplier.Location = new Point(733, 0);
            this.lblFilterSupplier.Name = "lblFilterSupplier";
            this.lblFilterSupplier.Size = new Size(124, 27);
            this.lblFilterSupplier.TabIndex = 2;
            this.lblFilterSupplier.Text = "Filter Supplier :";
            this.lblFilterSupplier.TextAlign = ContentAlignment.MiddleRight;

            // cmbSupplier
            this.cmbSupplier.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cmbSupplier.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSupplier.Font = new Font("Segoe UI", 10.5F);
            this.cmbSupplier.FormattingEnabled = true;
            this.cmbSupplier.Location = new Point(863, 14);
            this.cmbSupplier.Margin = new Padding(3, 0, 25, 0);
            this.cmbSupplier.Name = "cmbSupplier";
            this.cmbSupplier.Size = new Size(64, 27);
            this.cmbSupplier.TabIndex = 3;

            // pnlMetrics
            this.pnlMetrics.Controls.Add(this.tlpCards);
            this.pnlMetrics.Dock = DockStyle.Fill;
            this.pnlMetrics.Location = new Point(0, 73);
            this.pnlMetrics.Margin = new Padding(0, 0, 0, 0);
            this.pnlMetrics.Name = "pnlMetrics";
            this.pnlMetrics.Padding = new Padding(3, 4, 3, 4);
            this.pnlMetrics.Size = new Size(996, 81);
            this.pnlMetrics.TabIndex = 1;

            // tlpCards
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
            this.tlpCards.Margin = new Padding(0, 0, 0, 0);
            this.tlpCards.Name = "tlpCards";
            this.tlpCards.RowCount = 1;
            this.tlpCards.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpCards.Size = new Size(990, 73);
            this.tlpCards.TabIndex = 0;

            // pnlCard1_Container
            this.pnlCard1_Container.Controls.Add(this.mcCard1);
            this.pnlCard1_Container.Dock = DockStyle.Fill;
            this.pnlCard1_Container.Location = new Point(2, 2);
            this.pnlCard1_Container.Margin = new Padding(2, 2, 2, 2);
            this.pnlCard1_Container.Name = "pnlCard1_Container";
            this.pnlCard1_Container.Padding = new Padding(2, 2, 2, 2);
            this.pnlCard1_Container.Size = new Size(194, 69);
            this.pnlCard1_Container.TabIndex = 0;

            // mcCard1
            this.mcCard1.BackColor = Color.White;
            this.mcCard1.Controls.Add(this.lblVal1);
            this.mcCard1.Controls.Add(this.lblTit1);
            this.mcCard1.Depth = 0;
            this.mcCard1.Dock = DockStyle.Fill;
            this.mcCard1.ForeColor = Color.FromArgb(222, 0, 0, 0);
            this.mcCard1.Location = new Point(2, 2);
            this.mcCard1.Margin = new Padding(4, 4, 4, 4);
            this.mcCard1.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcCard1.Name = "mcCard1";
            this.mcCard1.Padding = new Padding(4, 4, 4, 4);
            this.mcCard1.Size = new Size(190, 65);
            this.mcCard1.TabIndex = 0;

            // lblVal1
            this.lblVal1.Dock = DockStyle.Fill;
            this.lblVal1.Font = new Font("Segoe UI", 20F, FontStyle.Bold);
            this.lblVal1.ForeColor = Color.FromArgb(52, 152, 219);
            this.lblVal1.Location = new Point(4, 27);
            this.lblVal1.Margin = new Padding(2, 0, 2, 0);
            this.lblVal1.Name = "lblVal1";
            this.lblVal1.Size = new Size(182, 34);
            this.lblVal1.TabIndex = 1;
            this.lblVal1.Text = "0 Dok";
            this.lblVal1.TextAlign = ContentAlignment.TopCenter;

            // lblTit1
            this.lblTit1.Dock = DockStyle.Top;
            this.lblTit1.Font = new Font("Segoe UI", 10.5F, FontStyle.Bold);
            this.lblTit1.ForeColor = Color.DimGray;
            this.lblTit1.Location = new Point(4, 4);
            this.lblTit1.Margin = new Padding(2, 0, 2, 0);
            this.lblTit1.Name = "lblTit1";
            this.lblTit1.Size = new Size(182, 23);
            this.lblTit1.TabIndex = 0;
            this.lblTit1.Text = "TOTAL DOKUMEN";
            this.lblTit1.TextAlign = ContentAlignment.BottomCenter;

            // pnlCard2_Container
            this.pnlCard2_Container.Controls.Add(this.mcCard2);
            this.pnlCard2_Container.Dock = DockStyle.Fill;
            this.pnlCard2_Container.Location = new Point(200, 2);
            this.pnlCard2_Container.Margin = new Padding(2, 2, 2, 2);
            this.pnlCard2_Container.Name = "pnlCard2_Container";
            this.pnlCard2_Container.Padding = new Padding(2, 2, 2, 2);
            this.pnlCard2_Container.Size = new Size(194, 69);
            this.pnlCard2_Container.TabIndex = 1;

            // mcCard2
            this.mcCard2.BackColor = Color.White;
            this.mcCard2.Controls.Add(this.lblVal2);
            this.mcCard2.Controls.Add(this.lblTit2);
            this.mcCard2.Depth = 0;
            this.mcCard2.Dock = DockStyle.Fill;
            this.mcCard2.ForeColor = Color.FromArgb(222, 0, 0, 0);
            this.mcCard2.Location = new Point(2, 2);
            this.mcCard2.Margin = new Padding(4, 4, 4, 4);
            this.mcCard2.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcCard2.Name = "mcCard2";
            this.mcCard2.Padding = new Padding(4, 4, 4, 4);
            this.mcCard2.Size = new Size(190, 65);
            this.mcCard2.TabIndex = 0;

            // lblVal2
            this.lblVal2.Dock = DockStyle.Fill;
            this.lblVal2.Font = new Font("Segoe UI", 20F, FontStyle.Bold);
            this.lblVal2.ForeColor = Color.FromArgb(31, 41, 55);
            this.lblVal2.Location = new Point(4, 27);
            this.lblVal2.Margin = new Padding(2, 0, 2, 0);
            this.lblVal2.Name = "lblVal2";
            this.lblVal2.Size = new Size(182, 34);
            this.lblVal2.TabIndex = 1;
            this.lblVal2.Text = "0 Item";
            this.lblVal2.TextAlign = ContentAlignment.TopCenter;

            // lblTit2
            this.lblTit2.Dock = DockStyle.Top;
            this.lblTit2.Font = new Font("Segoe UI", 10.5F, FontStyle.Bold);
            this.lblTit2.ForeColor = Color.DimGray;
            this.lblTit2.Location = new Point(4, 4);
            this.lblTit2.Margin = new Padding(2, 0, 2, 0);
            this.lblTit2.Name = "lblTit2";
            this.lblTit2.Size = new Size(182, 23);
            this.lblTit2.TabIndex = 0;
            this.lblTit2.Text = "MACAM ITEM RETUR";
            this.lblTit2.TextAlign = ContentAlignment.BottomCenter;

            // pnlCard3_Container
            this.pnlCard3_Container.Controls.Add(this.mcCard3);
            this.pnlCard3_Container.Dock = DockStyle.Fill;
            this.pnlCard3_Container.Location = new Point(398, 2);
            this.pnlCard3_Container.Margin = new Padding(2, 2, 2, 2);
            this.pnlCard3_Container.Name = "pnlCard3_Container";
            this.pnlCard3_Container.Padding = new Padding(2, 2, 2, 2);
            this.pnlCard3_Container.Size = new Size(194, 69);
            this.pnlCard3_Container.TabIndex = 2;

            // mcCard3
            this.mcCard3.BackColor = Color.White;
            this.mcCard3.Controls.Add(this.lblVal3);
            this.mcCard3.Controls.Add(this.lblTit3);
            this.mcCard3.Depth = 0;
            this.mcCard3.Dock = DockStyle.Fill;
            this.mcCard3.ForeColor = Color.FromArgb(222, 0, 0, 0);
            this.mcCard3.Location = new Point(2, 2);
            this.mcCard3.Margin = new Padding(4, 4, 4, 4);
            this.mcCard3.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcCard3.Name = "mcCard3";
            this.mcCard3.Padding = new Padding(4, 4, 4, 4);
            this.mcCard3.Size = new Size(190, 65);
            this.mcCard3.TabIndex = 0;

            // lblVal3
            this.lblVal3.Dock = DockStyle.Fill;
            this.lblVal3.Font = new Font("Segoe UI", 20F, FontStyle.Bold);
            this.lblVal3.ForeColor = Color.FromArgb(230, 126, 34);
            this.lblVal3.Location = new Point(4, 27);
            this.lblVal3.Margin = new Padding(2, 0, 2, 0);
            this.lblVal3.Name = "lblVal3";
            this.lblVal3.Size = new Size(182, 34);
            this.lblVal3.TabIndex = 1;
            this.lblVal3.Text = "0 Box";
            this.lblVal3.TextAlign = ContentAlignment.TopCenter;

            // lblTit3
            this.lblTit3.Dock = DockStyle.Top;
            this.lblTit3.Font = new Font("Segoe UI", 10.5F, FontStyle.Bold);
            this.lblTit3.ForeColor = Color.DimGray;
            this.lblTit3.Location = new Point(4, 4);
            this.lblTit3.Margin = new Padding(2, 0, 2, 0);
            this.lblTit3.Name = "lblTit3";
            this.lblTit3.Size = new Size(182, 23);
            this.lblTit3.TabIndex = 0;
            this.lblTit3.Text = "TOTAL QTY BOKS";
            this.lblTit3.TextAlign = ContentAlignment.BottomCenter;

            // pnlCard4_Container
            this.pnlCard4_Container.Controls.Add(this.mcCard4);
            this.pnlCard4_Container.Dock = DockStyle.Fill;
            this.pnlCard4_Container.Location = new Point(596, 2);
            this.pnlCard4_Container.Margin = new Padding(2, 2, 2, 2);
            this.pnlCard4_Container.Name = "pnlCard4_Container";
            this.pnlCard4_Container.Padding = new Padding(2, 2, 2, 2);
            this.pnlCard4_Container.Size = new Size(194, 69);
            this.pnlCard4_Container.TabIndex = 3;

            // mcCard4
            this.mcCard4.BackColor = Color.White;
            this.mcCard4.Controls.Add(this.lblVal4);
            this.mcCard4.Controls.Add(this.lblTit4);
            this.mcCard4.Depth = 0;
            this.mcCard4.Dock = DockStyle.Fill;
            this.mcCard4.ForeColor = Color.FromArgb(222, 0, 0, 0);
            this.mcCard4.Location = new Point(2, 2);
            this.mcCard4.Margin = new Padding(4, 4, 4, 4);
            this.mcCard4.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcCard4.Name = "mcCard4";
            this.mcCard4.Padding = new Padding(4, 4, 4, 4);
            this.mcCard4.Size = new Size(190, 65);
            this.mcCard4.TabIndex = 0;

            // lblVal4
            this.lblVal4.Dock = DockStyle.Fill;
            this.lblVal4.Font = new Font("Segoe UI", 20F, FontStyle.Bold);
            this.lblVal4.ForeColor = Color.DimGray;
            this.lblVal4.Location = new Point(4, 27);
            this.lblVal4.Margin = new Padding(2, 0, 2, 0);
            this.lblVal4.Name = "lblVal4";
            this.lblVal4.Size = new Size(182, 34);
            this.lblVal4.TabIndex = 1;
            this.lblVal4.Text = "0 Faktur";
            this.lblVal4.TextAlign = ContentAlignment.TopCenter;

            // lblTit4
            this.lblTit4.Dock = DockStyle.Top;
            this.lblTit4.Font = new Font("Segoe UI", 10.5F, FontStyle.Bold);
            this.lblTit4.ForeColor = Color.DimGray;
            this.lblTit4.Location = new Point(4, 4);
            this.lblTit4.Margin = new Padding(2, 0, 2, 0);
            this.lblTit4.Name = "lblTit4";
            this.lblTit4.Size = new Size(182, 23);
            this.lblTit4.TabIndex = 0;
            this.lblTit4.Text = "FAKTUR TERDAMPAK";
            this.lblTit4.TextAlign = ContentAlignment.BottomCenter;

            // pnlCard5_Container
            this.pnlCard5_Container.Controls.Add(this.mcCard5);
            this.pnlCard5_Container.Dock = DockStyle.Fill;
            this.pnlCard5_Container.Location = new Point(794, 2);
            this.pnlCard5_Container.Margin = new Padding(2, 2, 2, 2);
            this.pnlCard5_Container.Name = "pnlCard5_Container";
            this.pnlCard5_Container.Padding = new Padding(2, 2, 2, 2);
            this.pnlCard5_Container.Size = new Size(194, 69);
            this.pnlCard5_Container.TabIndex = 4;

            // mcCard5
            this.mcCard5.BackColor = Color.White;
            this.mcCard5.Controls.Add(this.lblVal5);
            this.mcCard5.Controls.Add(this.lblTit5);
            this.mcCard5.Depth = 0;
            this.mcCard5.Dock = DockStyle.Fill;
            this.mcCard5.ForeColor = Color.FromArgb(222, 0, 0, 0);
            this.mcCard5.Location = new Point(2, 2);
            this.mcCard5.Margin = new Padding(4, 4, 4, 4);
            this.mcCard5.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcCard5.Name = "mcCard5";
            this.mcCard5.Padding = new Padding(4, 4, 4, 4);
            this.mcCard5.Size = new Size(190, 65);
            this.mcCard5.TabIndex = 0;

            // lblVal5
            this.lblVal5.Dock = DockStyle.Fill;
            this.lblVal5.Font = new Font("Segoe UI", 20F, FontStyle.Bold);
            this.lblVal5.ForeColor = Color.FromArgb(46, 204, 113);
            this.lblVal5.Location = new Point(4, 27);
            this.lblVal5.Margin = new Padding(2, 0, 2, 0);
            this.lblVal5.Name = "lblVal5";
            this.lblVal5.Size = new Size(182, 34);
            this.lblVal5.TabIndex = 1;
            this.lblVal5.Text = "Rp 0";
            this.lblVal5.TextAlign = ContentAlignment.TopCenter;

            // lblTit5
            this.lblTit5.Dock = DockStyle.Top;
            this.lblTit5.Font = new Font("Segoe UI", 10.5F, FontStyle.Bold);
            this.lblTit5.ForeColor = Color.DimGray;
            this.lblTit5.Location = new Point(4, 4);
            this.lblTit5.Margin = new Padding(2, 0, 2, 0);
            this.lblTit5.Name = "lblTit5";
            this.lblTit5.Size = new Size(182, 23);
            this.lblTit5.TabIndex = 0;
            this.lblTit5.Text = "GRAND TOTAL RETUR";
            this.lblTit5.TextAlign = ContentAlignment.BottomCenter;

            // mcGrid
            this.mcGrid.BackColor = Color.White;
            this.mcGrid.Controls.Add(this.dgvLaporan);
            this.mcGrid.Depth = 0;
            this.mcGrid.Dock = DockStyle.Fill;
            this.mcGrid.ForeColor = Color.FromArgb(222, 0, 0, 0);
            this.mcGrid.Location = new Point(14, 168);
            this.mcGrid.Margin = new Padding(14, 14, 14, 14);
            this.mcGrid.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcGrid.Name = "mcGrid";
            this.mcGrid.Padding = new Padding(8, 9, 8, 9);
            this.mcGrid.Size = new Size(968, 373);
            this.mcGrid.TabIndex = 1;

            // dgvLaporan
            this.dgvLaporan.AllowUserToAddRows = false;
            this.dgvLaporan.AllowUserToDeleteRows = false;
            this.dgvLaporan.BackgroundColor = Color.White;
            this.dgvLaporan.BorderStyle = BorderStyle.None;
            this.dgvLaporan.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvLaporan.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            DataGridViewCellStyle dgvHeaderStyle = new DataGridViewCellStyle();
            dgvHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgvHeaderStyle.BackColor = Color.FromArgb(44, 51, 56);
            dgvHeaderStyle.Font = new Font("Segoe UI", 10.5F, FontStyle.Bold);
            dgvHeaderStyle.ForeColor = Color.White;
            dgvHeaderStyle.SelectionBackColor = Color.FromArgb(48, 63, 159);
            dgvHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            dgvHeaderStyle.WrapMode = DataGridViewTriState.False;
            this.dgvLaporan.ColumnHeadersDefaultCellStyle = dgvHeaderStyle;
            this.dgvLaporan.ColumnHeadersHeight = 50;
            this.dgvLaporan.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            DataGridViewCellStyle dgvCellStyle = new DataGridViewCellStyle();
            dgvCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgvCellStyle.BackColor = Color.White;
            dgvCellStyle.Font = new Font("Segoe UI", 10F);
            dgvCellStyle.ForeColor = Color.FromArgb(222, 0, 0, 0);
            dgvCellStyle.SelectionBackColor = Color.FromArgb(227, 242, 253);
            dgvCellStyle.SelectionForeColor = Color.Black;
            dgvCellStyle.WrapMode = DataGridViewTriState.False;
            this.dgvLaporan.DefaultCellStyle = dgvCellStyle;
            this.dgvLaporan.Dock = DockStyle.Fill;
            this.dgvLaporan.EnableHeadersVisualStyles = false;
            this.dgvLaporan.Location = new Point(8, 9);
            this.dgvLaporan.Margin = new Padding(2, 2, 2, 2);
            this.dgvLaporan.Name = "dgvLaporan";
            this.dgvLaporan.ReadOnly = true;
            this.dgvLaporan.RowHeadersVisible = false;
            this.dgvLaporan.RowHeadersWidth = 51;
            this.dgvLaporan.RowTemplate.Height = 38;
            this.dgvLaporan.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvLaporan.Size = new Size(952, 355);
            this.dgvLaporan.TabIndex = 0;

            // pnlFooter
            this.pnlFooter.BackColor = Color.WhiteSmoke;
            this.pnlFooter.Controls.Add(this.tlpFooterButtons);
            this.pnlFooter.Dock = DockStyle.Fill;
            this.pnlFooter.Location = new Point(3, 558);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new Size(990, 59);
            this.pnlFooter.TabIndex = 3;

            // tlpFooterButtons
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

            // btnCetak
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
            this.btnCetak.Text = "🖨️ CETAK";
            this.btnCetak.Type = MaterialButton.MaterialButtonType.Contained;
            this.btnCetak.UseAccentColor = false;
            this.btnCetak.UseVisualStyleBackColor = true;

            // btnPreview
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
            this.btnPreview.Text = "👁️ PREVIEW";
            this.btnPreview.Type = MaterialButton.MaterialButtonType.Contained;
            this.btnPreview.UseAccentColor = false;
            this.btnPreview.UseVisualStyleBackColor = true;

            // btnExcel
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

            // btnPDF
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

            // btnWhatsApp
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

            // Form Main Structure Assembly
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(243, 244, 246);
            this.ClientSize = new Size(1012, 640);
            this.Controls.Add(this.pnlMainBackground);
            this.Margin = new Padding(2, 2, 2, 2);
            this.Name = "Frm_LaporanReturPembelian";
            this.Padding = new Padding(0);
            this.Text = "Laporan Retur Pembelian GalsaNo";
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
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Supplier combo entry pairing a filter value with display text.
        /// </summary>
        private class DropdownItem
        {
            public string Value { get; set; } public string Text { get; set; }
            public DropdownItem(string val, string txt) { Value = val; Text = txt; }
            /// <summary>
            /// The combo has no DisplayMember, so it shows each entry's ToString, which is Text.
            /// </summary>
            public override string ToString() { return Text; }
        }
    }
}
